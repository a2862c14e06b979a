/*
 * Runs Entity Framework round trips against a local SQL server process that each test starts on a
 * chosen port with its own login, keeping data files in a temporary folder per class instance.
 * Tests write dbcon.conf in the working directory with the password encrypted by Encriptacion,
 * then open contexts through Context.conectar or the parameterless constructor. xUnit builds a new
 * instance per test, so each test gets its own folder and server, and Dispose tears both down
 * along with the file.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using ContabilidadDataModel.Stubs;
using Xunit;

namespace ContabilidadDataModel.Pruebas
{
  /// <summary>
  /// Jobs that need a server, against the SQL Server stand-in of stubs/ started by each test.
  /// </summary>
  public class PruebasConServidor : IDisposable
  {
    /// <summary>
    /// A Guid makes the folder unique per instance, so one test's data files never collide with
    /// another's; Dispose deletes it recursively.
    /// </summary>
    private String carpeta = Path.Combine(Path.GetTempPath(), "contabilidad-" + Guid.NewGuid().ToString("N"));
    private ServidorSql servidor;

    /// <summary>
    /// Must run before EscribirDbcon, which reads the port from the server this creates.
    /// </summary>
    private void Iniciar(int puerto, String usuario, String clave)
    {
      servidor = new ServidorSql(puerto, carpeta, usuario, clave);
      servidor.Iniciar();
    }

    private void EscribirDbcon(String clave)
    {
      // Uses servidor.Puerto rather than the requested number, so a request for port 0 still
      // writes the port actually in use. The user is fixed to contador and only the password
      // varies, encrypted so Config can decrypt it.
      File.WriteAllText("dbcon.conf", "[{\"servidor\":\"127.0.0.1," + servidor.Puerto + "\",\"usuario\":\"contador\",\"password\":\""
        + new Encriptacion().EncriptarCadena(clave) + "\",\"db\":\"nomina\"}]");
    }

    public void Dispose()
    {
      // Pooled connections stay open after each context is disposed, so clearing the pools first
      // closes them before the server stops.
      SqlConnection.ClearAllPools();
      servidor?.Detener();
      File.Delete("dbcon.conf");
      Directory.Delete(carpeta, true);
    }

    [Fact]
    public void ConectarEscribeYLeeConNavegaciones()
    {
      Iniciar(0, "contador", "clave1");
      EscribirDbcon("clave1");
      using (ContabilidadEntities db = new Context().conectar())
      {
        // CreateIfNotExists returns true only when it creates the database, which shows the server
        // started empty.
        Assert.True(db.Database.CreateIfNotExists());
        tbl_costo centro = new tbl_costo { nombre = "Administración", pension = true, porcentaje_retefuente = 2.5 };
        tbl_conceptos sueldo = new tbl_conceptos { nombre = "Sueldo", salario_basico = true };
        tbl_personal ana = new tbl_personal { codigo = "E01", nombre = "Ana", apellido = "Gómez", sueldo = 2500000.50m, tbl_costo = centro, fechaing = new DateTime(2024, 2, 1) };
        tbl_periodos enero = new tbl_periodos { anio = 2026, mes = 1, cerrado = false };
        db.tbl_nomina.Add(new tbl_nomina { tbl_personal = ana, tbl_conceptos = sueldo, tbl_periodos = enero, valor = 1250000, dias = 15 });
        db.tbl_nomina.Add(new tbl_nomina { tbl_personal = ana, tbl_conceptos = sueldo, tbl_periodos = enero, valor = 1250001, dias = 15 });
        // Six rows: one each for costo, conceptos, personal and periodos, plus two nomina lines,
        // all reached from the added nomina objects through their navigation properties.
        Assert.Equal(6, db.SaveChanges());
      }
      using (ContabilidadEntities db = new Context().conectar())
      {
        tbl_personal ana = db.tbl_personal.Single(p => p.codigo == "E01");
        Assert.Equal(2500000.50m, ana.sueldo);
        Assert.Equal(new DateTime(2024, 2, 1), ana.fechaing);
        // ana.tbl_nomina is loaded on first access because no Include was used, and ordering by
        // valor makes the comparison independent of row order.
        Assert.Equal(new long?[] { 1250000, 1250001 }, ana.tbl_nomina.OrderBy(n => n.valor).Select(n => n.valor));
        Assert.All(ana.tbl_nomina, n => Assert.Equal("Sueldo", n.tbl_conceptos.nombre));
        tbl_costo centro = db.tbl_costo.Include("tbl_personal").First();
        Assert.Equal(true, centro.pension);
        Assert.Equal("Ana", centro.tbl_personal.Single().nombre);
        tbl_nomina primera = ana.tbl_nomina.First(n => n.valor == 1250000);
        primera.dias = 30;
        db.tbl_nomina.Remove(ana.tbl_nomina.First(n => n.valor == 1250001));
        // Two changes: one modified line and one deleted line.
        Assert.Equal(2, db.SaveChanges());
      }
      using (ContabilidadEntities db = new Context().conectar())
      {
        // Single also confirms that the delete left exactly one row.
        tbl_nomina linea = db.tbl_nomina.Single();
        Assert.Equal(30, linea.dias);
        Assert.Equal("E01", linea.tbl_personal.codigo);
      }
    }

    [Fact]
    public void ClaveErradaFallaConElErrorDeLogin()
    {
      Iniciar(0, "contador", "clave1");
      EscribirDbcon("otra");
      using (ContabilidadEntities db = new Context().conectar())
      {
        // The login failure can arrive wrapped in other exceptions, so the loop walks to the
        // innermost one before its SqlException number 18456 is checked.
        Exception e = Assert.ThrowsAny<Exception>(() => db.tbl_personal.ToList());
        while (e.InnerException != null)
          e = e.InnerException;
        Assert.Equal(18456, Assert.IsType<SqlException>(e).Number);
      }
    }

    [Fact]
    public void ConectarConBaseNombradaUsaElServidorLocal()
    {
      // No dbcon.conf is written here, because conectar with a database name is expected to reach
      // the local server on port 1433 as sa.
      Iniciar(1433, "sa", "<DB_PASSWORD>");
      using (ContabilidadEntities db = new Context().conectar("empresa2"))
      {
        db.Database.CreateIfNotExists();
        db.tbl_cesantias.Add(new tbl_cesantias { nombre = "Fondo", fna = true });
        db.SaveChanges();
      }
      using (ContabilidadEntities db = new Context().conectar("empresa2"))
        Assert.Equal("Fondo", db.tbl_cesantias.Single(c => c.fna == true).nombre);
    }

    [Fact]
    public void ConstructorSinArgumentosUsaLaCadenaDelArchivoDeConfiguracion()
    {
      // Port 14331 and these credentials must match the connection string that the parameterless
      // constructor reads from the configuration file, so no dbcon.conf is written.
      Iniciar(14331, "contador", "clave1");
      using (ContabilidadEntities db = new ContabilidadEntities())
      {
        db.Database.CreateIfNotExists();
        db.maes.Add(new maes { codigo = "1105", nombre = "Caja", porcentaje = 19.5m });
        db.SaveChanges();
      }
      using (ContabilidadEntities db = new ContabilidadEntities())
        Assert.Equal(19.5m, db.maes.Find("1105").porcentaje);
    }
  }
}
