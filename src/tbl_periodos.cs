/*
 * Entity for one period, storing year, month, period number, date range and day count as separate
 * columns. It also holds collections of the tbl_nomina and tbl_programar_liquidacion rows linked
 * to it, and nothing here keeps dias consistent with the dates.
 */
namespace ContabilidadDataModel
{
    using System;
    using System.Collections.Generic;
    
    public class tbl_periodos
    {
        public tbl_periodos()
        {
            this.tbl_nomina = new HashSet<tbl_nomina>();
            this.tbl_programar_liquidacion = new HashSet<tbl_programar_liquidacion>();
        }
    
        public int id { get; set; }
        public Nullable<int> anio { get; set; }
        public Nullable<int> mes { get; set; }
        public Nullable<int> periodo { get; set; }
        /// <summary>
        /// Because cerrado is nullable, cerrado == true is false for a null row, so a test written
        /// as != true counts a null period as open.
        /// </summary>
        public Nullable<bool> cerrado { get; set; }
        public Nullable<System.DateTime> fecha_inicial { get; set; }
        public Nullable<System.DateTime> fecha_final { get; set; }
        public Nullable<int> dias { get; set; }
        public string descripcion { get; set; }
    
        public virtual ICollection<tbl_nomina> tbl_nomina { get; set; }
        public virtual ICollection<tbl_programar_liquidacion> tbl_programar_liquidacion { get; set; }
    }
}
