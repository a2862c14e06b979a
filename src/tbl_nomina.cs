/*
 * Entity for one tbl_nomina row, linking a tbl_conceptos row, a tbl_periodos row and a
 * tbl_personal record through virtual navigation properties. It also carries quantity, days,
 * percentage, amount and date columns, and every column except id is nullable.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_nomina
    {
        public int id { get; set; }
        public Nullable<int> periodo_id { get; set; }
        public string codigo { get; set; }
        public Nullable<int> concepto_id { get; set; }
        public Nullable<double> cantidad { get; set; }
        public Nullable<int> dias { get; set; }
        public Nullable<bool> imprime { get; set; }
        public Nullable<double> porcentaje { get; set; }
        public Nullable<int> tipo_id { get; set; }
        /// <summary>
        /// valor is a long, unlike the decimal valor on tbl_periocidad, so a fractional amount
        /// needs an explicit cast to come in, and the cast drops the fraction: (long)1234.56 gives
        /// 1234.
        /// </summary>
        public Nullable<long> valor { get; set; }
        public Nullable<bool> factor_salarial { get; set; }
        public Nullable<int> libranza_id { get; set; }
        public Nullable<bool> renta_exenta { get; set; }
        public Nullable<int> liquidacion_id { get; set; }
        public Nullable<System.DateTime> fecha_inicial { get; set; }
        public Nullable<System.DateTime> fecha_final { get; set; }
        public Nullable<bool> retroactivo { get; set; }
    
        public virtual tbl_conceptos tbl_conceptos { get; set; }
        public virtual tbl_personal tbl_personal { get; set; }
        public virtual tbl_periodos tbl_periodos { get; set; }
    }
}
