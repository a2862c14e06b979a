/*
 * Entity mapped to the maes set of ContabilidadEntities. It holds a string codigo and nombre, a
 * long run of optional flags and numeric settings, and the collection of tbl_centroxdevengado rows
 * that point back to it through their maes reference.
 */
namespace ContabilidadDataModel
{
    using System;
    using System.Collections.Generic;
    
    public class maes
    {
        /// <summary>
        /// Starts the collection empty so that rows can be added to a new instance without a null
        /// check.
        /// </summary>
        public maes()
        {
            this.tbl_centroxdevengado = new HashSet<tbl_centroxdevengado>();
        }
    
        public string codigo { get; set; }
        public string nombre { get; set; }
        /// <summary>
        /// Every flag is bool?, so a column holds true, false or null; a test written as if (rm)
        /// does not compile, and rm == true or GetValueOrDefault() both treat null as false.
        /// </summary>
        public Nullable<bool> rm { get; set; }
        public Nullable<bool> mt { get; set; }
        public Nullable<bool> cc { get; set; }
        public Nullable<bool> er { get; set; }
        public Nullable<bool> mb { get; set; }
        /// <summary>
        /// mbpor is double while porcentaje and porce are decimal, and C# does not convert between
        /// the two implicitly, so mixing them needs an explicit cast; decimal keeps 0.1 exact and
        /// double does not.
        /// </summary>
        public Nullable<double> mbpor { get; set; }
        public string mbnatu { get; set; }
        public Nullable<decimal> porcentaje { get; set; }
        public Nullable<bool> cuenta_corriente { get; set; }
        public Nullable<bool> tradicional { get; set; }
        public Nullable<bool> niif { get; set; }
        public string conse_exogena { get; set; }
        public Nullable<int> posicion_exogena { get; set; }
        public Nullable<decimal> porce { get; set; }
        public Nullable<bool> es_iva { get; set; }
        public Nullable<bool> exogena { get; set; }
        public Nullable<bool> cobros { get; set; }
        public Nullable<bool> impuestos { get; set; }
        public Nullable<bool> ventabienesyservicios { get; set; }
        public Nullable<bool> subvenciones { get; set; }
        public Nullable<bool> interesescobrados { get; set; }
        public Nullable<bool> otroscobros { get; set; }
        public Nullable<bool> pagos { get; set; }
        public Nullable<bool> costoslaborales { get; set; }
        public Nullable<bool> pensiones { get; set; }
        public Nullable<bool> proveedores { get; set; }
        public Nullable<bool> interesespagados { get; set; }
        public Nullable<bool> flujosnetosefectivo { get; set; }
        public Nullable<bool> compraplantaequipo { get; set; }
        public Nullable<bool> cobrosventaplantayequipo { get; set; }
        public Nullable<bool> cobrosventainversiones { get; set; }
        public Nullable<bool> flujosnetosefectivoactividadesinversion { get; set; }
        public Nullable<bool> efectivorecibidoprestamos { get; set; }
        public Nullable<bool> reembolsospagosendeudamiento { get; set; }
        public Nullable<bool> distribuciondividendos { get; set; }
        public Nullable<bool> flujosnetosefectivoactividadesfinanciacion { get; set; }
        public Nullable<bool> pagosreembolsosendeudamiento { get; set; }
    
        public virtual ICollection<tbl_centroxdevengado> tbl_centroxdevengado { get; set; }
    }
}
