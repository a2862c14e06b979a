/*
 * Join entity pairing one tbl_conceptos row with one tbl_concefiscales row; both ids are nullable,
 * so either side may be missing.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_parafiscalesxconcepto
    {
        public int id { get; set; }
        public Nullable<int> concepto_id { get; set; }
        public Nullable<int> parafiscal_id { get; set; }
    
        public virtual tbl_concefiscales tbl_concefiscales { get; set; }
        public virtual tbl_conceptos tbl_conceptos { get; set; }
    }
}
