/*
 * Reflection over ContabilidadEntities supplies the entity types, hand-written keys and
 * relationships complete the DbModelBuilder, and the built model is serialized as EDMX text. The
 * text then has its Code First container and namespace names replaced and its custom annotation
 * attributes removed. Only then is the Runtime section split into three files. The steps run in
 * this order because the renaming and stripping act on the whole EDMX string before it is cut
 * apart. Running without an argument fails only at the first Guardar call, after all the model
 * work.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ContabilidadDataModel
{
  /// <summary>
  /// Builds the ContabilidadModel mapping (csdl, ssdl and msl) from the entity classes with EF's own
  /// DbModelBuilder and saves the three parts into the folder given as first argument.
  /// </summary>
  public class Modelo
  {
    public static void Main(String[] args)
    {
      DbModelBuilder mb = new DbModelBuilder();
      // Without removing these two conventions, Code First would pluralize table and entity set
      // names (for example tbl_personal into tbl_personals), so the store and container names
      // would no longer match the class names.
      mb.Conventions.Remove<PluralizingTableNameConvention>();
      mb.Conventions.Remove<PluralizingEntitySetNameConvention>();
      // Only types exposed as DbSet<T> properties are registered here; types reachable only
      // through navigation properties are still picked up by the builder from those properties.
      foreach (var p in typeof(ContabilidadEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
        mb.RegisterEntityType(p.PropertyType.GetGenericArguments()[0]);

      // Claves que no son id
      mb.Entity<maes>().HasKey(x => x.codigo);
      mb.Entity<tbl_mc>().HasKey(x => x.registro_id);
      mb.Entity<tbl_personal>().HasKey(x => x.codigo);

      // Asociaciones por llave foránea
      mb.Entity<tbl_mc>().HasOptional(x => x.movimiento_docu).WithMany(x => x.tbl_mc).HasForeignKey(x => x.documento_id);
      // HasOptional makes each relationship optional, so a null foreign key is allowed, and
      // WithMany names the collection on the other end so EF builds one association per pair and
      // not two.
      mb.Entity<tbl_centroxdevengado>().HasOptional(x => x.tbl_costo).WithMany(x => x.tbl_centroxdevengado).HasForeignKey(x => x.centro_id);
      mb.Entity<tbl_centroxdevengado>().HasOptional(x => x.tbl_conceptos).WithMany(x => x.tbl_centroxdevengado).HasForeignKey(x => x.devengado_id);
      mb.Entity<tbl_centroxparafiscal>().HasOptional(x => x.tbl_costo).WithMany(x => x.tbl_centroxparafiscal).HasForeignKey(x => x.centro_id);
      mb.Entity<tbl_centroxparafiscal>().HasOptional(x => x.tbl_concefiscales).WithMany(x => x.tbl_centroxparafiscal).HasForeignKey(x => x.parafiscal_id);
      mb.Entity<tbl_centroxpension>().HasOptional(x => x.tbl_costo).WithMany(x => x.tbl_centroxpension).HasForeignKey(x => x.centro_id);
      mb.Entity<tbl_centroxpension>().HasOptional(x => x.tbl_pension).WithMany(x => x.tbl_centroxpension).HasForeignKey(x => x.pension_id);
      mb.Entity<tbl_centroxriesgos>().HasOptional(x => x.tbl_costo).WithMany(x => x.tbl_centroxriesgos).HasForeignKey(x => x.centro_id);
      mb.Entity<tbl_centroxsalud>().HasOptional(x => x.tbl_costo).WithMany(x => x.tbl_centroxsalud).HasForeignKey(x => x.centro_id);
      mb.Entity<tbl_personal>().HasOptional(x => x.tbl_cesantias).WithMany(x => x.tbl_personal).HasForeignKey(x => x.cesantias);
      mb.Entity<tbl_personal>().HasOptional(x => x.tbl_pension).WithMany(x => x.tbl_personal).HasForeignKey(x => x.pension);
      mb.Entity<tbl_personal>().HasOptional(x => x.tbl_costo).WithMany(x => x.tbl_personal).HasForeignKey(x => x.centro);
      mb.Entity<tbl_nomina>().HasOptional(x => x.tbl_conceptos).WithMany(x => x.tbl_nomina).HasForeignKey(x => x.concepto_id);
      mb.Entity<tbl_nomina>().HasOptional(x => x.tbl_personal).WithMany(x => x.tbl_nomina).HasForeignKey(x => x.codigo);
      mb.Entity<tbl_nomina>().HasOptional(x => x.tbl_periodos).WithMany(x => x.tbl_nomina).HasForeignKey(x => x.periodo_id);
      mb.Entity<tbl_programar_liquidacion>().HasOptional(x => x.tbl_personal).WithMany(x => x.tbl_programar_liquidacion).HasForeignKey(x => x.codigo);
      mb.Entity<tbl_programar_liquidacion>().HasOptional(x => x.tbl_periodos).WithMany(x => x.tbl_programar_liquidacion).HasForeignKey(x => x.periodo_id);
      mb.Entity<tbl_deduccionesxfuncionario>().HasOptional(x => x.tbl_deducciones).WithMany(x => x.tbl_deduccionesxfuncionario).HasForeignKey(x => x.deduccion_id);
      mb.Entity<tbl_deduccionesxfuncionario>().HasOptional(x => x.tbl_personal).WithMany(x => x.tbl_deduccionesxfuncionario).HasForeignKey(x => x.codigo);
      mb.Entity<tbl_parafiscalesxconcepto>().HasOptional(x => x.tbl_conceptos).WithMany(x => x.tbl_parafiscalesxconcepto).HasForeignKey(x => x.concepto_id);
      mb.Entity<tbl_parafiscalesxconcepto>().HasOptional(x => x.tbl_concefiscales).WithMany(x => x.tbl_parafiscalesxconcepto).HasForeignKey(x => x.parafiscal_id);
      mb.Entity<tbl_parametros_bsp>().HasOptional(x => x.tbl_conceptos).WithMany(x => x.tbl_parametros_bsp).HasForeignKey(x => x.concepto_bonificacion);
      mb.Entity<tbl_periocidad>().HasOptional(x => x.tbl_conceptos).WithMany(x => x.tbl_periocidad).HasForeignKey(x => x.concepto_id);

      // Asociaciones cuya columna sólo está en el mapeo
      mb.Entity<tbl_centroxdevengado>().HasOptional(x => x.maes).WithMany(x => x.tbl_centroxdevengado).Map(m => m.MapKey("cuenta"));
      // MapKey creates an independent association: the concepto_id column exists only in the ssdl
      // and msl, with no property on tbl_costo to hold it.
      mb.Entity<tbl_costo>().HasOptional(x => x.tbl_conceptos).WithMany(x => x.tbl_costo).Map(m => m.MapKey("concepto_id"));

      // Building against the SqlClient provider manifest for 2012 gives the ssdl SQL Server store
      // types without opening any connection.
      DbModel modelo = mb.Build(new DbProviderInfo("System.Data.SqlClient", "2012"));
      StringBuilder edmx = new StringBuilder();
      using (XmlWriter xw = XmlWriter.Create(edmx))
        EdmxWriter.WriteEdmx(modelo, xw);

      // Los nombres de Code First se cambian por los del modelo que nombra Context.cs
      String texto = edmx.ToString().Replace("CodeFirstContainer", "ContabilidadEntities")
        .Replace("CodeFirstNamespace", "ContabilidadModel").Replace("CodeFirstDatabaseSchema", "ContabilidadModel.Store")
        .Replace("CodeFirstDatabase", "ContabilidadModelStoreContainer");
      // The replacement of CodeFirstDatabaseSchema must run before the one of CodeFirstDatabase,
      // which is its prefix; in the other order it would become
      // ContabilidadModelStoreContainerSchema.
      XDocument doc = XDocument.Parse(texto);
      // Las anotaciones ClrType y UseClrTypes nombran este ensamblado y no el de la librería
      doc.Descendants().Attributes().Where(a => (a.IsNamespaceDeclaration ? a.Value : a.Name.NamespaceName).EndsWith("/customannotation")).Remove();

      // The edmx root namespace also qualifies Runtime and its three section elements; each
      // section holds a single Schema or Mapping element, which is what First takes.
      XNamespace e = doc.Root.Name.Namespace;
      XElement runtime = doc.Root.Element(e + "Runtime");
      Guardar(runtime.Element(e + "ConceptualModels").Elements().First(), args[0], "csdl");
      Guardar(runtime.Element(e + "StorageModels").Elements().First(), args[0], "ssdl");
      Guardar(runtime.Element(e + "Mappings").Elements().First(), args[0], "msl");
    }

    private static void Guardar(XElement parte, String carpeta, String extension)
    {
      // CreateDirectory does nothing when the folder exists, and Save replaces any earlier file
      // with the same name, so rerunning regenerates the three files in place.
      Directory.CreateDirectory(carpeta);
      parte.Save(Path.Combine(carpeta, "ContabilidadModel." + extension));
    }
  }
}
