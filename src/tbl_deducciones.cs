/*
 * Entity with an int id, a concepto text and an optional tope_uvt; its tbl_deduccionesxfuncionario
 * collection, started empty, holds the rows whose tbl_deducciones reference points here.
 */
namespace ContabilidadDataModel
{
    using System;
    using System.Collections.Generic;
    
    public class tbl_deducciones
    {
        public tbl_deducciones()
        {
            this.tbl_deduccionesxfuncionario = new HashSet<tbl_deduccionesxfuncionario>();
        }
    
        public int id { get; set; }
        public string concepto { get; set; }
        public Nullable<int> tope_uvt { get; set; }
    
        public virtual ICollection<tbl_deduccionesxfuncionario> tbl_deduccionesxfuncionario { get; set; }
    }
}
