/*
 * Entity for a settings row holding the entity's identity, account codes kept as strings, feature
 * flags, image blobs and signature text. Every flag is nullable, so each reader decides how a null
 * is treated.
 */
namespace ContabilidadDataModel
{
    using System;
    
    public class tbl_parametros
    {
        public string nit { get; set; }
        public string nombre_entidad { get; set; }
        public string codigo_ciudad { get; set; }
        public string direccion { get; set; }
        public string correo { get; set; }
        public string telefono { get; set; }
        public string fax { get; set; }
        /// <summary>
        /// With lifted operators, usa_permisos == true is false and usa_permisos != true is true
        /// when the column is null. Null therefore behaves as false only where callers test ==
        /// true, and the same holds for every flag below.
        /// </summary>
        public Nullable<bool> usa_permisos { get; set; }
        public Nullable<bool> rc_genera_rf { get; set; }
        public Nullable<bool> maneja_fuente { get; set; }
        public Nullable<bool> maneja_solicitud { get; set; }
        public Nullable<bool> requisitos_contrato { get; set; }
        /// <summary>
        /// Account codes are strings, so they compare as text: "110505" and "110505 " differ, and
        /// "10" sorts before "9".
        /// </summary>
        public string cuenta_caja { get; set; }
        public Nullable<bool> trabaja_saldo_en_bancos { get; set; }
        /// <summary>
        /// Image and signature columns are raw byte arrays with no format recorded here, and they
        /// may be null.
        /// </summary>
        public byte[] logo1 { get; set; }
        public byte[] logo2 { get; set; }
        public string slogan { get; set; }
        /// <summary>
        /// vigencia_actual is a string, not a number, so code that needs it as a number must parse
        /// it; an empty or non-numeric value makes int.Parse throw.
        /// </summary>
        public string vigencia_actual { get; set; }
        public Nullable<System.DateTime> operaciones_desde { get; set; }
        public Nullable<System.DateTime> reabrir_desde { get; set; }
        public Nullable<bool> numero_solicitud { get; set; }
        public Nullable<bool> numero_proyecto { get; set; }
        public string tipo_facturacion { get; set; }
        public string cuenta_pasivo { get; set; }
        public string tipo_liquidacion { get; set; }
        public Nullable<bool> firmas_reportes { get; set; }
        public byte[] firma_representante { get; set; }
        public byte[] firma_tesorero { get; set; }
        public string comentario_tesorero { get; set; }
        public string comentario_representante { get; set; }
        /// <summary>
        /// Nothing in the class bounds posiciones_decimales or supplies a default when it is null.
        /// </summary>
        public Nullable<int> posiciones_decimales { get; set; }
        public Nullable<bool> maneja_autorizacion_cdp { get; set; }
        public Nullable<bool> maneja_niif { get; set; }
        public string nombre_tesorero { get; set; }
        public Nullable<bool> maneja_abonos_egreso { get; set; }
        public Nullable<bool> correr_proceso_valor_pagado { get; set; }
        public string banco_nomina { get; set; }
        public string CuentaAjustePeso { get; set; }
        public Nullable<bool> es_fia { get; set; }
        /// <summary>
        /// The int key sits among the settings rather than first; nothing here limits the
        /// table to one row.
        /// </summary>
        public int id { get; set; }
        public Nullable<bool> es_vallecaucana { get; set; }
        public string codigoCGR { get; set; }
        public Nullable<bool> interface_causacion { get; set; }
        public Nullable<bool> interface_retencion { get; set; }
        public Nullable<bool> formato_anterior_causacion { get; set; }
        public Nullable<int> ic_id { get; set; }
        public Nullable<bool> homologacion { get; set; }
        public string capital_acciones { get; set; }
        public string perdida_ejercicio { get; set; }
        public string perdida_acumulada { get; set; }
        public string dividendos { get; set; }
        public string perdida_acumulada_periodo { get; set; }
        public Nullable<bool> TruncarConsecutivo { get; set; }
    }
}
