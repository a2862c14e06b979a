/*
 * Entity with an int id, codigo, optional deduccion_id and a decimal valor, navigable to its
 * tbl_deducciones row and to tbl_personal.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_deduccionesxfuncionario
    {
        public int id { get; set; }
        public string codigo { get; set; }
        public Nullable<int> deduccion_id { get; set; }
        public Nullable<decimal> valor { get; set; }
    
        public virtual tbl_deducciones tbl_deducciones { get; set; }
        public virtual tbl_personal tbl_personal { get; set; }
    }
}
