/*
 * Entity with optional centro_id and pension_id plus rubro, fuente, gasto, pasivo and banco
 * strings; its tbl_costo reference pairs with tbl_costo.tbl_centroxpension, and it also references
 * tbl_pension.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_centroxpension
    {
        public int id { get; set; }
        public Nullable<int> centro_id { get; set; }
        public Nullable<int> pension_id { get; set; }
        public string rubro { get; set; }
        public string fuente { get; set; }
        public string gasto { get; set; }
        public string pasivo { get; set; }
        public string banco { get; set; }
    
        public virtual tbl_costo tbl_costo { get; set; }
        public virtual tbl_pension tbl_pension { get; set; }
    }
}
