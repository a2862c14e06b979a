/*
 * Entity for one tbl_mc line, with a string codigo, optional debito and credito, a required int
 * registro_id and a movimiento_docu reference paired with that class's tbl_mc collection.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_mc
    {
        public string codigo { get; set; }
        /// <summary>
        /// debito and credito are double, so balance checks can drift: 0.1 + 0.2 - 0.3 gives
        /// 5.551115123125783E-17 in double, not 0.
        /// </summary>
        public Nullable<double> debito { get; set; }
        public Nullable<double> credito { get; set; }
        public string cheque { get; set; }
        public string descri { get; set; }
        public string nit { get; set; }
        public Nullable<int> documento_id { get; set; }
        public int registro_id { get; set; }
        public string cc { get; set; }
        public Nullable<double> valbase { get; set; }
        public Nullable<bool> eliminado { get; set; }
        public string eliminado_por { get; set; }
        public Nullable<System.DateTime> fecha_hora_eliminado { get; set; }
        public string fuente { get; set; }
        public Nullable<System.DateTime> fecha { get; set; }
        public string estado { get; set; }
        public string transito { get; set; }
        public string tip_doc { get; set; }
        public string nrodoc { get; set; }
    
        public virtual movimiento_docu movimiento_docu { get; set; }
    }
}
