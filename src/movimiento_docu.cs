/*
 * Entity for one row of the movimiento_docu set. It holds a required int id and optional number,
 * type, date, amount, authorisation, petty-cash, project and FIA_ columns. Its tbl_mc collection
 * holds the tbl_mc lines that refer back to it through their movimiento_docu reference.
 */
namespace ContabilidadDataModel
{
    using System;
    using System.Collections.Generic;
    
    public class movimiento_docu
    {
        public movimiento_docu()
        {
            // The tbl_mc collection starts empty so that lines can be added to a new instance
            // without a null check.
            this.tbl_mc = new HashSet<tbl_mc>();
        }
    
        public Nullable<int> consecutivo { get; set; }
        public string tipdoc { get; set; }
        public Nullable<System.DateTime> fecha { get; set; }
        /// <summary>
        /// valor and saldo are double while the FIA_ amounts are decimal. Sums in double drift: 0.1
        /// + 0.2 gives 0.30000000000000004 in double but 0.3 in decimal, and the two types mix only
        /// through an explicit cast.
        /// </summary>
        public Nullable<double> valor { get; set; }
        public string descri { get; set; }
        public Nullable<double> saldo { get; set; }
        /// <summary>
        /// id is the only non-nullable value-type column; consecutivo, the dates and all other
        /// numbers and flags may be null, and null differs from zero or false.
        /// </summary>
        public int id { get; set; }
        public string estado { get; set; }
        public string prefijo { get; set; }
        public string cc { get; set; }
        public Nullable<int> num_solicitud { get; set; }
        public string nit1 { get; set; }
        public string nit2 { get; set; }
        public string numero_auto { get; set; }
        public string contrato { get; set; }
        public Nullable<int> tipoaut { get; set; }
        public Nullable<int> nrorp { get; set; }
        public Nullable<int> nroca { get; set; }
        public string factura { get; set; }
        public string producto { get; set; }
        /// <summary>
        /// periodo_nomina_id is a string, unlike the other _id columns here, which are int?.
        /// </summary>
        public string periodo_nomina_id { get; set; }
        public Nullable<bool> esnif { get; set; }
        public Nullable<bool> autorizado { get; set; }
        public string autorizado_por { get; set; }
        public Nullable<System.DateTime> fecha_autorizacion { get; set; }
        public Nullable<int> usuario_id { get; set; }
        public Nullable<System.DateTime> fecha_realizacion { get; set; }
        public Nullable<bool> caja_menor { get; set; }
        public Nullable<int> nro_recibo_cm { get; set; }
        public string numero_factura_cm { get; set; }
        public string nit_cm { get; set; }
        public string contrato_manual { get; set; }
        public string codigo_bpin { get; set; }
        /// <summary>
        /// anio and mes are stored apart from fecha, and nothing in this class keeps them
        /// consistent, so code that filters by one must not assume the other matches.
        /// </summary>
        public Nullable<int> anio { get; set; }
        public Nullable<int> mes { get; set; }
        public Nullable<int> proyecto_id { get; set; }
        public Nullable<double> avance_meta { get; set; }
        public Nullable<bool> abonoca { get; set; }
        public Nullable<int> almacen_id { get; set; }
        public Nullable<System.DateTime> fecha_factura_en { get; set; }
        public Nullable<System.DateTime> fecha_vencimiento { get; set; }
        public string numero_factura_en { get; set; }
        public Nullable<int> dependencia_id { get; set; }
        public Nullable<int> responsable_id { get; set; }
        public Nullable<int> concepto_id { get; set; }
        public Nullable<int> numeroentrada { get; set; }
        public Nullable<int> entrada_id { get; set; }
        public Nullable<int> actividad_id { get; set; }
        public Nullable<int> ic_id { get; set; }
        public Nullable<bool> manejasolicitudrp { get; set; }
        public string FIA_CuotaNro { get; set; }
        public Nullable<decimal> FIA_Anticipo { get; set; }
        public Nullable<decimal> FIA_Amortizacion { get; set; }
        public string FIA_PeriodoCausado { get; set; }
        public Nullable<int> FIA_TipoPago { get; set; }
        public string FIA_Municipio { get; set; }
        public Nullable<decimal> FIA_TarifaICA { get; set; }
        public Nullable<decimal> FIA_Retefuente { get; set; }
        public string FIA_Anexo { get; set; }
    
        public virtual ICollection<tbl_mc> tbl_mc { get; set; }
    }
}
