/*
 * Entity tying a tbl_personal record to a period, with days, four percentage doubles, a decimal
 * sueldo, two flags and three fund ints. Its sueldo, alimentacion and transporte columns are
 * separate from those on tbl_personal, so changing the person does not change rows already stored
 * here.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_programar_liquidacion
    {
        public int id { get; set; }
        public Nullable<int> periodo_id { get; set; }
        public string codigo { get; set; }
        public Nullable<int> dias { get; set; }
        public Nullable<double> porcentaje_salud { get; set; }
        public Nullable<double> porcentaje_pension { get; set; }
        public Nullable<double> porcentaje_saludp { get; set; }
        public Nullable<double> porcentaje_pensionp { get; set; }
        public Nullable<decimal> sueldo { get; set; }
        public Nullable<bool> alimentacion { get; set; }
        public Nullable<bool> transporte { get; set; }
        /// <summary>
        /// The fund ints have no navigation properties, so nothing in this class checks that they
        /// name existing rows.
        /// </summary>
        public Nullable<int> fondo_salud { get; set; }
        public Nullable<int> fondo_pension { get; set; }
        public Nullable<int> fondo_riesgos { get; set; }
    
        public virtual tbl_personal tbl_personal { get; set; }
        public virtual tbl_periodos tbl_periodos { get; set; }
    }
}
