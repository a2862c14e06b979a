/*
 * Entity holding identifying fields and two navigation collections, tbl_centroxpension and
 * tbl_personal.
 */
namespace ContabilidadDataModel
{
    using System.Collections.Generic;
    
    public class tbl_pension
    {
        /// <summary>
        /// Both collections start as empty HashSets, so a new object accepts Add calls at once; the
        /// setters are public, so a caller can still replace either one with null.
        /// </summary>
        public tbl_pension()
        {
            this.tbl_centroxpension = new HashSet<tbl_centroxpension>();
            this.tbl_personal = new HashSet<tbl_personal>();
        }
    
        public int id { get; set; }
        public string nit { get; set; }
        public string nombre { get; set; }
        public string direccion { get; set; }
        public string telefono { get; set; }
        public string codigo { get; set; }
    
        public virtual ICollection<tbl_centroxpension> tbl_centroxpension { get; set; }
        public virtual ICollection<tbl_personal> tbl_personal { get; set; }
    }
}
