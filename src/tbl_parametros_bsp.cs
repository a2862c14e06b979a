/*
 * Entity with a decimal @base, two percentage doubles and a tbl_conceptos reference. The @ prefix
 * lets the C# keyword base serve as the property name.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_parametros_bsp
    {
        public int id { get; set; }
        public Nullable<decimal> @base { get; set; }
        public Nullable<double> porcentaje_menor_que { get; set; }
        public Nullable<double> porcentaje_mayor_que { get; set; }
        public Nullable<int> concepto_bonificacion { get; set; }
    
        public virtual tbl_conceptos tbl_conceptos { get; set; }
    }
}
