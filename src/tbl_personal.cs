/*
 * Entity for a person record, holding identity, dates, pay, contact and account fields, plus the
 * collections of tbl_nomina, tbl_programar_liquidacion and tbl_deduccionesxfuncionario rows linked
 * to it. Some int columns, such as pension, sit beside a matching navigation, while others, such
 * as salud, riesgos and bancos, have none here.
 */
namespace ContabilidadDataModel
{
    using System;
    using System.Collections.Generic;
    
    public class tbl_personal
    {
        /// <summary>
        /// All three collections start as empty HashSets, so a new object accepts Add calls without
        /// null checks; Entity Framework can fill them when the person is loaded with related rows.
        /// </summary>
        public tbl_personal()
        {
            this.tbl_deduccionesxfuncionario = new HashSet<tbl_deduccionesxfuncionario>();
            this.tbl_nomina = new HashSet<tbl_nomina>();
            this.tbl_programar_liquidacion = new HashSet<tbl_programar_liquidacion>();
        }

        public string codigo { get; set; }
        public string nombre { get; set; }
        public string apellido { get; set; }
        public string expedida { get; set; }
        public Nullable<System.DateTime> fechaexp { get; set; }
        public string tipo { get; set; }
        public Nullable<System.DateTime> fechaing { get; set; }
        public Nullable<System.DateTime> fechaven { get; set; }
        public Nullable<System.DateTime> fecharet { get; set; }
        public Nullable<int> contrato { get; set; }
        public Nullable<int> jornada { get; set; }
        /// <summary>
        /// sueldo is a decimal while tbl_nomina.valor is a long, so moving an amount between them
        /// needs an explicit cast that drops any fraction: 1500000.75m becomes 1500000.
        /// </summary>
        public Nullable<decimal> sueldo { get; set; }
        public Nullable<int> departamento { get; set; }
        public Nullable<int> cargo { get; set; }
        /// <summary>
        /// pension holds an int and tbl_pension holds the navigation; setting one does not change
        /// the other on this object, so code that edits either should keep them in agreement.
        /// </summary>
        public Nullable<int> pension { get; set; }
        public Nullable<int> salud { get; set; }
        public Nullable<int> riesgos { get; set; }
        public Nullable<int> cesantias { get; set; }
        /// <summary>
        /// bancos is an int while banco below is a string, and the class links neither one to
        /// another entity.
        /// </summary>
        public Nullable<int> bancos { get; set; }
        public Nullable<bool> activo { get; set; }
        public Nullable<System.DateTime> fechanan { get; set; }
        public string pais { get; set; }
        public string nacidepar { get; set; }
        public string naciciud { get; set; }
        public string direccion { get; set; }
        public string telefono { get; set; }
        public string email { get; set; }
        public string libreta { get; set; }
        public string pase { get; set; }
        public string categoria { get; set; }
        public string sexo { get; set; }
        public string sangre { get; set; }
        public Nullable<int> estado { get; set; }
        /// <summary>
        /// foto is a raw byte array with no format or size limit in this class, and it may be null.
        /// </summary>
        public byte[] foto { get; set; }
        public Nullable<bool> alimentacion { get; set; }
        public Nullable<bool> transporte { get; set; }
        public string numrie { get; set; }
        /// <summary>
        /// poriesgos and porcentaje_spensional are doubles, so stored rates are binary
        /// approximations and comparing them with == can fail.
        /// </summary>
        public Nullable<double> poriesgos { get; set; }
        public Nullable<int> centro { get; set; }
        public string donde { get; set; }
        /// <summary>
        /// Stored as a plain string column; this library applies no transformation to it.
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// A plain int column, not the key (codigo is), declared mid-list; the position does not
        /// matter to Entity Framework.
        /// </summary>
        public int id { get; set; }
        public string gasto { get; set; }
        public string pasivo { get; set; }
        public string banco { get; set; }
        public Nullable<double> porcentaje_spensional { get; set; }
        public string cuenta_bancaria { get; set; }
        public Nullable<bool> renta_exenta { get; set; }
        public Nullable<bool> tiene_dependientes { get; set; }
        public string subtipo_cotizante { get; set; }
        public Nullable<bool> directivo { get; set; }
    
        public virtual tbl_cesantias tbl_cesantias { get; set; }
        public virtual tbl_costo tbl_costo { get; set; }
        public virtual ICollection<tbl_deduccionesxfuncionario> tbl_deduccionesxfuncionario { get; set; }
        public virtual ICollection<tbl_nomina> tbl_nomina { get; set; }
        public virtual tbl_pension tbl_pension { get; set; }
        public virtual ICollection<tbl_programar_liquidacion> tbl_programar_liquidacion { get; set; }
    }
}
