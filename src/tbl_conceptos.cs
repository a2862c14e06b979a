/*
 * Entity for one tbl_conceptos row. It holds an int id, optional tipo_concepto, modulo_id and
 * grupo_id numbers, nombre and alias, nit, formula text, pasivo and banco strings, and a long run
 * of optional flags. It is the one side of six relations, and tbl_costo and tbl_centroxdevengado
 * rows point back to it through their tbl_conceptos reference.
 */
namespace ContabilidadDataModel
{
    using System;
    using System.Collections.Generic;
    
    public class tbl_conceptos
    {
        /// <summary>
        /// All six collections start empty so that a new concept can collect related rows before it
        /// is saved, with no null checks.
        /// </summary>
        public tbl_conceptos()
        {
            this.tbl_centroxdevengado = new HashSet<tbl_centroxdevengado>();
            this.tbl_costo = new HashSet<tbl_costo>();
            this.tbl_nomina = new HashSet<tbl_nomina>();
            this.tbl_parafiscalesxconcepto = new HashSet<tbl_parafiscalesxconcepto>();
            this.tbl_parametros_bsp = new HashSet<tbl_parametros_bsp>();
            this.tbl_periocidad = new HashSet<tbl_periocidad>();
        }
    
        public int id { get; set; }
        public Nullable<int> tipo_concepto { get; set; }
        public string nombre { get; set; }
        public string alias { get; set; }
        public Nullable<bool> concepto_general { get; set; }
        public Nullable<int> modulo_id { get; set; }
        /// <summary>
        /// posiciones_decimales and aproximacion are plain optional ints; this class only stores
        /// them and applies neither to any value.
        /// </summary>
        public Nullable<int> posiciones_decimales { get; set; }
        public Nullable<bool> factor_salarial { get; set; }
        public Nullable<bool> afecta_tercero { get; set; }
        public string nit { get; set; }
        /// <summary>
        /// formula is stored as text only; this class neither parses nor checks it, so an invalid
        /// formula is saved as it is.
        /// </summary>
        public string formula { get; set; }
        public Nullable<int> aproximacion { get; set; }
        /// <summary>
        /// The flags are independent bool? values. Nothing here stops es_valor and es_cantidad, or
        /// es_salud and es_pension, from both being true, and a null flag fails a test written as
        /// flag == true.
        /// </summary>
        public Nullable<bool> es_valor { get; set; }
        public Nullable<bool> es_cantidad { get; set; }
        public Nullable<bool> vacacion { get; set; }
        public Nullable<bool> concepto_prima_servicios { get; set; }
        public Nullable<bool> cesantias { get; set; }
        public Nullable<int> grupo_id { get; set; }
        public Nullable<bool> imprimir { get; set; }
        public Nullable<bool> concepto_interes { get; set; }
        public string pasivo { get; set; }
        public string banco { get; set; }
        public Nullable<bool> tercero_personal { get; set; }
        public Nullable<bool> es_salud { get; set; }
        public Nullable<bool> es_pension { get; set; }
        public Nullable<bool> es_fondo_solidaridad_pensional { get; set; }
        public Nullable<bool> bsp { get; set; }
        public Nullable<bool> afecta_retefuente { get; set; }
        public Nullable<bool> afecta_parafiscales { get; set; }
        public Nullable<bool> reporte_retefuente { get; set; }
        public Nullable<bool> reporta_solidaridad_pensional { get; set; }
        public Nullable<bool> reporte_cesatinas { get; set; }
        public Nullable<bool> salario_basico { get; set; }
        public Nullable<bool> prima_navidad { get; set; }
        public Nullable<bool> interes_cesantias { get; set; }
        public Nullable<bool> alimentacion { get; set; }
        public Nullable<bool> transporte { get; set; }
        public Nullable<bool> fna { get; set; }
        public Nullable<bool> recargo_nocturno { get; set; }
        public Nullable<bool> prima_extralegal { get; set; }
        public Nullable<bool> prima_vacaciones { get; set; }
        public Nullable<bool> prima_antiguedad { get; set; }
        public Nullable<bool> bonificacion_recreacion { get; set; }
        public Nullable<bool> suspension_temporal { get; set; }
        public Nullable<bool> licencia_maternidad { get; set; }
        public Nullable<bool> aporte_voluntario { get; set; }
        public Nullable<bool> incapcidad_accidente_trabajo { get; set; }
        public Nullable<bool> incapacidad_general { get; set; }
        public Nullable<bool> requiere_fechas { get; set; }
        public Nullable<bool> concepto_proviciona { get; set; }
        public Nullable<bool> reajuste_salarial { get; set; }
        public Nullable<bool> vacaciones_disfrutadas { get; set; }
        public Nullable<bool> subsistencia { get; set; }
    
        public virtual ICollection<tbl_centroxdevengado> tbl_centroxdevengado { get; set; }
        /// <summary>
        /// tbl_costo is a collection here but a single tbl_conceptos reference on tbl_costo, so
        /// many tbl_costo rows can share one concept while each tbl_costo row names at most one.
        /// </summary>
        public virtual ICollection<tbl_costo> tbl_costo { get; set; }
        public virtual ICollection<tbl_nomina> tbl_nomina { get; set; }
        public virtual ICollection<tbl_parafiscalesxconcepto> tbl_parafiscalesxconcepto { get; set; }
        public virtual ICollection<tbl_parametros_bsp> tbl_parametros_bsp { get; set; }
        public virtual ICollection<tbl_periocidad> tbl_periocidad { get; set; }
    }
}
