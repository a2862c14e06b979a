/*
 * Entity holding an int id, optional centro_id and provicion_id, and gasto and pasivo strings,
 * with no navigation properties.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_centroprovicion
    {
        public int id { get; set; }
        public Nullable<int> centro_id { get; set; }
        public Nullable<int> provicion_id { get; set; }
        public string gasto { get; set; }
        public string pasivo { get; set; }
    }
}
