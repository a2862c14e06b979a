/*
 * Entity linking rows through optional centro_id and devengado_id, with rubro, fuente, banco,
 * gasto and pasivo strings; its tbl_costo, tbl_conceptos and maes references pair with the
 * tbl_centroxdevengado collections on those classes.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_centroxdevengado
    {
        public int id { get; set; }
        public Nullable<int> centro_id { get; set; }
        public Nullable<int> devengado_id { get; set; }
        public string rubro { get; set; }
        public string fuente { get; set; }
        public string banco { get; set; }
        public string gasto { get; set; }
        public string pasivo { get; set; }
    
        public virtual tbl_costo tbl_costo { get; set; }
        public virtual tbl_conceptos tbl_conceptos { get; set; }
        public virtual maes maes { get; set; }
    }
}
