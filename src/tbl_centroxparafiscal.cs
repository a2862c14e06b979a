/*
 * Entity with optional centro_id and parafiscal_id plus gasto, pasivo, rubro, fuente and banco
 * strings; its tbl_costo and tbl_concefiscales references pair with the tbl_centroxparafiscal
 * collections on those two classes.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_centroxparafiscal
    {
        public int id { get; set; }
        public Nullable<int> centro_id { get; set; }
        public Nullable<int> parafiscal_id { get; set; }
        public string gasto { get; set; }
        public string pasivo { get; set; }
        public string rubro { get; set; }
        public string fuente { get; set; }
        public string banco { get; set; }
    
        public virtual tbl_costo tbl_costo { get; set; }
        public virtual tbl_concefiscales tbl_concefiscales { get; set; }
    }
}
