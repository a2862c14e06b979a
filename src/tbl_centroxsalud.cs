/*
 * Entity with optional centro_id and salud_id and the same five account strings; tbl_costo is its
 * only navigation, and salud_id has no reference property of its own.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_centroxsalud
    {
        public int id { get; set; }
        public Nullable<int> centro_id { get; set; }
        public Nullable<int> salud_id { get; set; }
        public string rubro { get; set; }
        public string fuente { get; set; }
        public string gasto { get; set; }
        public string pasivo { get; set; }
        public string banco { get; set; }
    
        public virtual tbl_costo tbl_costo { get; set; }
    }
}
