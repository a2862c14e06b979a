/*
 * Entity with an int id, codigo, nombre, nit, an optional porcentaje, and optional activo, sena,
 * icbf, ccf, MEN and esap flags; its two collections, started empty, hold the
 * tbl_centroxparafiscal and tbl_parafiscalesxconcepto rows that reference it.
 */
namespace ContabilidadDataModel
{
    using System;
    using System.Collections.Generic;
    
    public class tbl_concefiscales
    {
        public tbl_concefiscales()
        {
            this.tbl_centroxparafiscal = new HashSet<tbl_centroxparafiscal>();
            this.tbl_parafiscalesxconcepto = new HashSet<tbl_parafiscalesxconcepto>();
        }
    
        public int id { get; set; }
        public string codigo { get; set; }
        public string nombre { get; set; }
        /// <summary>
        /// activo is bool?, so filtering on activo == true also drops rows where it is null.
        /// </summary>
        public Nullable<bool> activo { get; set; }
        public Nullable<double> porcentaje { get; set; }
        public string nit { get; set; }
        public Nullable<bool> sena { get; set; }
        public Nullable<bool> icbf { get; set; }
        public Nullable<bool> ccf { get; set; }
        public Nullable<bool> MEN { get; set; }
        public Nullable<bool> esap { get; set; }
    
        public virtual ICollection<tbl_centroxparafiscal> tbl_centroxparafiscal { get; set; }
        public virtual ICollection<tbl_parafiscalesxconcepto> tbl_parafiscalesxconcepto { get; set; }
    }
}
