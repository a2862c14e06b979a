/*
 * Entity Framework context for the accounting database, exposing one DbSet per entity class so
 * that queries and SaveChanges go through a single unit of work. The model is not built from these
 * classes. OnModelCreating throws, so the context works only when its connection string names the
 * compiled csdl, ssdl and msl metadata, as the string built by Context.conectar does.
 */
namespace ContabilidadDataModel
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ContabilidadEntities : DbContext
    {
        /// <summary>
        /// Takes a complete entity connection string, with provider, store connection and metadata,
        /// such as the one Context.conectar passes in.
        /// </summary>
        public ContabilidadEntities(string CadenaConexion)
            : base(CadenaConexion)
        {
        }

        /// <summary>
        /// Resolves the named connection string ContabilidadEntities from the application's
        /// configuration file.
        /// </summary>
        public ContabilidadEntities()
            : base("name=ContabilidadEntities")
        {
        }

        /// <summary>
        /// EF calls this only when it must build the model from code; throwing
        /// UnintentionalCodeFirstException stops a mapping from being inferred from the classes
        /// instead of the metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<tbl_mc> tbl_mc { get; set; }
        public virtual DbSet<movimiento_docu> movimiento_docu { get; set; }
        public virtual DbSet<tbl_centroxdevengado> tbl_centroxdevengado { get; set; }
        public virtual DbSet<tbl_centroxparafiscal> tbl_centroxparafiscal { get; set; }
        public virtual DbSet<tbl_centroxpension> tbl_centroxpension { get; set; }
        public virtual DbSet<tbl_centroxriesgos> tbl_centroxriesgos { get; set; }
        public virtual DbSet<tbl_centroxsalud> tbl_centroxsalud { get; set; }
        public virtual DbSet<tbl_cesantias> tbl_cesantias { get; set; }
        public virtual DbSet<tbl_concefiscales> tbl_concefiscales { get; set; }
        public virtual DbSet<tbl_conceptos> tbl_conceptos { get; set; }
        public virtual DbSet<tbl_costo> tbl_costo { get; set; }
        public virtual DbSet<tbl_deducciones> tbl_deducciones { get; set; }
        public virtual DbSet<tbl_deduccionesxfuncionario> tbl_deduccionesxfuncionario { get; set; }
        public virtual DbSet<tbl_nomina> tbl_nomina { get; set; }
        public virtual DbSet<tbl_parafiscalesxconcepto> tbl_parafiscalesxconcepto { get; set; }
        public virtual DbSet<tbl_parametro> tbl_parametro { get; set; }
        public virtual DbSet<tbl_parametros_bsp> tbl_parametros_bsp { get; set; }
        public virtual DbSet<tbl_pension> tbl_pension { get; set; }
        public virtual DbSet<tbl_periocidad> tbl_periocidad { get; set; }
        public virtual DbSet<tbl_personal> tbl_personal { get; set; }
        public virtual DbSet<tbl_programar_liquidacion> tbl_programar_liquidacion { get; set; }
        public virtual DbSet<tbl_centroprovicion> tbl_centroprovicion { get; set; }
        public virtual DbSet<tbl_periodos> tbl_periodos { get; set; }
        public virtual DbSet<tbl_parametros> tbl_parametros { get; set; }
        public virtual DbSet<maes> maes { get; set; }
    }
}
