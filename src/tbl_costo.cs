/*
 * Entity for one tbl_costo row, with an int id, nombre, cc, optional category flags and retefuente
 * settings. It is the shared end of the five tbl_centroxdevengado, tbl_centroxparafiscal,
 * tbl_centroxpension, tbl_centroxriesgos and tbl_centroxsalud links, each of which points back
 * through its tbl_costo reference.
 */
namespace ContabilidadDataModel
{
    using System;
    using System.Collections.Generic;
    
    public class tbl_costo
    {
        /// <summary>
        /// The six collections start empty so that related rows can be added to a new instance
        /// without null checks.
        /// </summary>
        public tbl_costo()
        {
            this.tbl_centroxdevengado = new HashSet<tbl_centroxdevengado>();
            this.tbl_centroxparafiscal = new HashSet<tbl_centroxparafiscal>();
            this.tbl_centroxpension = new HashSet<tbl_centroxpension>();
            this.tbl_centroxriesgos = new HashSet<tbl_centroxriesgos>();
            this.tbl_centroxsalud = new HashSet<tbl_centroxsalud>();
            this.tbl_personal = new HashSet<tbl_personal>();
        }
    
        public int id { get; set; }
        public string nombre { get; set; }
        public Nullable<bool> riesgos { get; set; }
        public Nullable<bool> parafiscales { get; set; }
        public Nullable<bool> seguridad_social { get; set; }
        public Nullable<bool> pension { get; set; }
        public Nullable<bool> honorarios { get; set; }
        public Nullable<bool> retefuente { get; set; }
        /// <summary>
        /// porcentaje_retefuente is double and concepto_retefuente is an optional int; nothing here
        /// ties either to the retefuente flag, so both may be set while the flag is false or null.
        /// </summary>
        public Nullable<double> porcentaje_retefuente { get; set; }
        public Nullable<int> concepto_retefuente { get; set; }
        public string cc { get; set; }
        public Nullable<bool> pensionados { get; set; }
    
        public virtual ICollection<tbl_centroxdevengado> tbl_centroxdevengado { get; set; }
        public virtual ICollection<tbl_centroxparafiscal> tbl_centroxparafiscal { get; set; }
        public virtual ICollection<tbl_centroxpension> tbl_centroxpension { get; set; }
        public virtual ICollection<tbl_centroxriesgos> tbl_centroxriesgos { get; set; }
        public virtual ICollection<tbl_centroxsalud> tbl_centroxsalud { get; set; }
        public virtual tbl_conceptos tbl_conceptos { get; set; }
        public virtual ICollection<tbl_personal> tbl_personal { get; set; }
    }
}
