/*
 * Entity with optional centro_id and riesgo_id plus rubro, fuente, gasto, pasivo and banco
 * strings; only tbl_costo is reachable by navigation, so riesgo_id must be followed by an explicit
 * query.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_centroxriesgos
    {
        public int id { get; set; }
        public Nullable<int> centro_id { get; set; }
        public Nullable<int> riesgo_id { get; set; }
        public string rubro { get; set; }
        public string fuente { get; set; }
        public string gasto { get; set; }
        public string pasivo { get; set; }
        public string banco { get; set; }
    
        public virtual tbl_costo tbl_costo { get; set; }
    }
}
