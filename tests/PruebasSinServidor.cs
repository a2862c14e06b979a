/*
 * Checks parts that need no database: Encriptacion round trips and MD5 hex, Config parsing of
 * dbcon.conf with its empty fallback, and the loaded entity model with the SQL it generates. The
 * assembly attribute stops parallel runs for every test class, because these tests and the server
 * tests create and delete the same dbcon.conf in the working directory.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using ContabilidadDataModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ContabilidadDataModel.Pruebas
{
  public class PruebasSinServidor
  {
    [Fact]
    public void EncriptarYDesencriptarDevuelveElTexto()
    {
      Encriptacion e = new Encriptacion();
      String cifrada = e.EncriptarCadena("clave secreta ñ");
      Assert.NotEqual("clave secreta ñ", cifrada);
      Assert.Equal("clave secreta ñ", e.DesencriptarCadena(cifrada));
      // Input that is not Base64 fails with FormatException instead of returning text.
      Assert.Throws<FormatException>(() => e.DesencriptarCadena("no es base64!"));
    }

    [Fact]
    public void Md5DaElDigestoHexadecimal()
    {
      Assert.Equal("900150983cd24fb0d6963f7d28e17f72", new Encriptacion().encriptarMD5("abc"));
    }

    [Fact]
    public void ConfigLeeDbconConf()
    {
      String clave = new Encriptacion().EncriptarCadena("secreta");
      File.WriteAllText("dbcon.conf", "[{\"servidor\":\"srv\",\"usuario\":\"yo\",\"password\":\"" + clave + "\",\"db\":\"nomina\"}]");
      Config c = new Config();
      Assert.Equal(new[] { "srv", "yo", "secreta", "nomina" }, new[] { c.Servidor, c.Usuario, c.Password, c.bd });

      File.Delete("dbcon.conf");
      c = new Config();
      // When the file is missing, every field falls back to an empty string rather than null or an
      // exception.
      Assert.Equal(new[] { "", "", "", "" }, new[] { c.Servidor, c.Usuario, c.Password, c.bd });
    }

    [Fact]
    public void ElModeloCargaConSusConjuntosYNavegaciones()
    {
      // Deleting the file first shows that loading the model does not depend on it.
      File.Delete("dbcon.conf");
      using (ContabilidadEntities db = new Context().conectar())
      {
        MetadataWorkspace mw = ((IObjectContextAdapter)db).ObjectContext.MetadataWorkspace;
        var tipos = mw.GetItems<EntityType>(DataSpace.CSpace);
        // There are 25 entity types carrying 50 navigation properties in total, so adding or
        // removing an entity or association changes these counts.
        Assert.Equal(25, tipos.Count);
        Assert.Equal(50, tipos.Sum(t => t.NavigationProperties.Count));
        // ToString renders the SQL without running it, and the Includes must join tbl_costo
        // through concepto_id.
        String sql = db.tbl_personal.Include(p => p.tbl_costo.tbl_conceptos).Include(p => p.tbl_nomina).ToString();
        Assert.Contains("[dbo].[tbl_costo]", sql);
        Assert.Contains("[concepto_id]", sql);
      }
      // A plain SQL connection string carries no model metadata, so building a query makes the
      // context throw UnintentionalCodeFirstException.
      using (ContabilidadEntities db = new ContabilidadEntities("Data Source=.;Initial Catalog=x;User ID=sa;Password=x"))
        Assert.Throws<UnintentionalCodeFirstException>(() => db.tbl_personal.ToString());
    }
  }
}
