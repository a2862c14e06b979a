/*
 * Entity tying a tbl_conceptos row to quantity and decimal amount columns, along with a libranza
 * flag and a starting balance. periodos is free text, and nothing in this class defines its
 * format.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_periocidad
    {
        public int id { get; set; }
        public string codigo { get; set; }
        public Nullable<int> concepto_id { get; set; }
        public Nullable<int> tipo_id { get; set; }
        public Nullable<double> cantidad { get; set; }
        public Nullable<decimal> valor { get; set; }
        public Nullable<bool> factor_salarial { get; set; }
        public Nullable<bool> es_libranza { get; set; }
        public Nullable<decimal> saldo_inicial_libranza { get; set; }
        public string periodos { get; set; }
    
        public virtual tbl_conceptos tbl_conceptos { get; set; }
    }
}
