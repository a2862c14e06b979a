/*
 * Entity with an int id, nit, nombre, direccion, telefono and an optional fna flag; its
 * tbl_personal collection starts empty so that linked rows can be added without a null check.
 */
namespace ContabilidadDataModel
{
    using System;
    using System.Collections.Generic;
    
    public class tbl_cesantias
    {
        public tbl_cesantias()
        {
            this.tbl_personal = new HashSet<tbl_personal>();
        }
    
        public int id { get; set; }
        public string nit { get; set; }
        public string nombre { get; set; }
        public string direccion { get; set; }
        public string telefono { get; set; }
        public Nullable<bool> fna { get; set; }
    
        public virtual ICollection<tbl_personal> tbl_personal { get; set; }
    }
}
