/*
 * Settings entity made up almost entirely of nullable doubles, with a few flags, two strings and
 * an int id declared near the end. Nothing in the class limits it to one row or checks any value.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_parametro
    {
        public string IDENTIFICA { get; set; }
        /// <summary>
        /// These values are doubles, so sums are binary approximations: 0.1 + 0.2 yields
        /// 0.30000000000000004, not 0.3. Compare them with a tolerance, or round them before
        /// storing.
        /// </summary>
        public Nullable<double> MINIMO { get; set; }
        public Nullable<double> INCAPACI { get; set; }
        public Nullable<double> ALIMENTA { get; set; }
        public Nullable<double> BASEALI { get; set; }
        public Nullable<double> BASETRA { get; set; }
        public Nullable<double> TRANSPORTE { get; set; }
        public Nullable<double> SALUDTRA { get; set; }
        public Nullable<double> SALUDEM { get; set; }
        public Nullable<double> PENSIONTRA { get; set; }
        public Nullable<double> PENSIONEM { get; set; }
        public Nullable<double> BASEBONI { get; set; }
        public Nullable<double> UVT { get; set; }
        public Nullable<double> COMFAMI { get; set; }
        public Nullable<double> SENA { get; set; }
        public Nullable<double> ICBF { get; set; }
        public Nullable<double> CESANTIA { get; set; }
        public Nullable<double> INTERESES { get; set; }
        public Nullable<int> dias_laborados { get; set; }
        /// <summary>
        /// Each nullable flag has three states; bsp == true is false when bsp is null, so callers
        /// decide how null is read.
        /// </summary>
        public Nullable<bool> bsp { get; set; }
        public Nullable<bool> empresa_privada { get; set; }
        public Nullable<bool> usa_seguridad { get; set; }
        public string cod_arl { get; set; }
        public string banco { get; set; }
        public int id { get; set; }
        public Nullable<bool> empleado_excento_salud { get; set; }
    }
}
