// STAND-IN: this is not SQL Server. It is a small replacement, so that ContabilidadDataModel can be
// run and tested on a machine with no SQL Server: it listens on 127.0.0.1, speaks the part of TDS 7.4
// that System.Data.SqlClient uses under Entity Framework 6, and hands every statement to SQLite
// (Microsoft.Data.Sqlite). A database is one SQLite file <name>.db in the data folder.
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace ContabilidadDataModel.Stubs
{
  public class ServidorSql
  {
    // SQL_Latin1_General_CP1_CI_AS
    private static readonly byte[] Colacion = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    private static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

    private TcpListener escucha;
    private String carpeta;
    private String usuario;
    private String clave;
    public int Puerto;

    // Ajustes: --puerto, --datos, --usuario, --clave o las variables SQLSERVER_PUERTO, SQLSERVER_DATOS,
    // SQLSERVER_USUARIO y SQLSERVER_CLAVE.
    public static void Main(String[] args)
    {
      Func<String, String, String> ajuste = (nombre, omision) =>
      {
        int i = Array.IndexOf(args, "--" + nombre);
        return i >= 0 && i + 1 < args.Length ? args[i + 1]
          : Environment.GetEnvironmentVariable("SQLSERVER_" + nombre.ToUpperInvariant()) ?? omision;
      };
      if (ajuste("clave", null) == null)
      {
        Console.Error.WriteLine("uso: SqlServer --clave <clave> [--usuario sa] [--puerto 1433] [--datos datos]");
        Environment.Exit(1);
      }
      ServidorSql s = new ServidorSql(int.Parse(ajuste("puerto", "1433")), ajuste("datos", "datos"), ajuste("usuario", "sa"), ajuste("clave", null));
      s.Iniciar();
      Console.WriteLine("SQL Server stand-in en 127.0.0.1," + s.Puerto + ", datos en " + Path.GetFullPath(s.carpeta));
      Thread.Sleep(Timeout.Infinite);
    }

    public ServidorSql(int puerto, String carpeta, String usuario, String clave)
    {
      this.Puerto = puerto;
      this.carpeta = carpeta;
      this.usuario = usuario;
      this.clave = clave;
    }

    public void Iniciar()
    {
      Directory.CreateDirectory(carpeta);
      escucha = new TcpListener(IPAddress.Loopback, Puerto);
      escucha.Start();
      Puerto = ((IPEndPoint)escucha.LocalEndpoint).Port;
      new Thread(() =>
      {
        try
        {
          while (true)
          {
            TcpClient cliente = escucha.AcceptTcpClient();
            new Thread(() => Sesion(cliente)) { IsBackground = true }.Start();
          }
        }
        catch (SocketException) { }
      }) { IsBackground = true }.Start();
    }

    public void Detener()
    {
      escucha.Stop();
    }

    private String Archivo(String bd)
    {
      return Path.Combine(carpeta, bd + ".db");
    }

    // Una conexión de cliente: un mensaje TDS tras otro, cada uno con su respuesta.
    private void Sesion(TcpClient cliente)
    {
      SqliteConnection db = null;
      try
      {
        using (cliente)
        using (NetworkStream red = cliente.GetStream())
        {
          byte tipo;
          byte[] mensaje;
          while ((mensaje = Leer(red, out tipo)) != null)
          {
            BinaryReader r = new BinaryReader(new MemoryStream(mensaje), Encoding.Unicode);
            BinaryWriter w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            if (tipo == 0x12)
            {
              // PRELOGIN: versión, cifrado no soportado, instancia y MARS
              w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 2, 0, 0 });
            }
            else if (tipo == 0x10)
            {
              db = Login(mensaje, w);
              if (db == null)
              {
                Enviar(red, w);
                return;
              }
            }
            else if (tipo == 0x01)
            {
              r.BaseStream.Position = r.ReadInt32();
              Ejecutar(db, w, new String(r.ReadChars((int)(r.BaseStream.Length - r.BaseStream.Position) / 2)), new Dictionary<String, object>());
            }
            else if (tipo == 0x03)
            {
              Rpc(db, r, w);
            }
            else if (tipo == 0x0E)
            {
              Transaccion(db, r, w);
            }
            else if (tipo == 0x06)
            {
              Done(w, 0x20, 0, 0);
            }
            Enviar(red, w);
          }
        }
      }
      catch (IOException) { }
      catch (Exception e)
      {
        Console.Error.WriteLine(e);
      }
      finally
      {
        db?.Dispose();
      }
    }

    // Un mensaje puede venir en varios paquetes; el último lleva el estado EOM.
    private static byte[] Leer(Stream red, out byte tipo)
    {
      MemoryStream mensaje = new MemoryStream();
      byte[] cabecera = new byte[8];
      tipo = 0;
      do
      {
        if (!Completo(red, cabecera))
          return null;
        tipo = cabecera[0];
        byte[] datos = new byte[(cabecera[2] << 8 | cabecera[3]) - 8];
        if (!Completo(red, datos))
          return null;
        mensaje.Write(datos, 0, datos.Length);
      } while ((cabecera[1] & 1) == 0);
      return mensaje.ToArray();
    }

    private static bool Completo(Stream red, byte[] b)
    {
      int leidos = 0, n;
      while (leidos < b.Length && (n = red.Read(b, leidos, b.Length - leidos)) > 0)
        leidos += n;
      return leidos == b.Length;
    }

    private static void Enviar(Stream red, BinaryWriter w)
    {
      byte[] datos = ((MemoryStream)w.BaseStream).ToArray();
      int pos = 0;
      byte id = 1;
      do
      {
        int n = Math.Min(4096 - 8, datos.Length - pos);
        bool ultimo = pos + n == datos.Length;
        red.Write(new byte[] { 0x04, (byte)(ultimo ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 }, 0, 8);
        red.Write(datos, pos, n);
        pos += n;
      } while (pos < datos.Length);
    }

    // LOGIN7: usuario, clave y base de datos; cada base es un archivo SQLite adjuntado como dbo.
    private SqliteConnection Login(byte[] m, BinaryWriter w)
    {
      Func<int, String> campo = pos => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, pos), BitConverter.ToUInt16(m, pos + 2) * 2);
      byte[] claveTds = Encoding.Unicode.GetBytes(campo(44));
      for (int i = 0; i < claveTds.Length; i++)
      {
        int b = claveTds[i] ^ 0xA5;
        claveTds[i] = (byte)((b >> 4) | (b << 4));
      }
      // An empty database name always selects master here, while SQL Server uses the login's
      // default database.
      String bd = campo(68) == "" ? "master" : campo(68);
      // Only the one user and password given at start are accepted, unlike SQL Server, which
      // checks against all of its logins.
      if (campo(40) != usuario || Encoding.Unicode.GetString(claveTds) != clave)
      {
        Error(w, 18456, 14, "Login failed for user '" + campo(40) + "'.");
        return null;
      }
      if (bd != "master" && !File.Exists(Archivo(bd)))
      {
        Error(w, 4060, 11, "Cannot open database \"" + bd + "\" requested by the login. The login failed.");
        return null;
      }
      SqliteConnection db = new SqliteConnection("Data Source=:memory:");
      db.Open();
      // SERVERPROPERTY answers only EngineEdition, with a fixed value, and gives null for every
      // other property, unlike SQL Server.
      db.CreateFunction("serverproperty", (String p) => p == "EngineEdition" ? (object)3 : null);
      Comando(db, "ATTACH ':memory:' AS sys; CREATE TABLE sys.databases (name TEXT); PRAGMA busy_timeout = 10000; PRAGMA foreign_keys = ON");
      if (bd != "master")
        Comando(db, "ATTACH @p0 AS dbo", Archivo(bd));

      EnvChange(w, 1, BVarchar(bd), BVarchar("master"));
      EnvChange(w, 7, new byte[] { 5 }.Concat(Colacion).ToArray(), new byte[] { 0 });
      // The packet size is always reported as 4096, whatever size the client asked for in LOGIN7,
      // unlike SQL Server, which grants the requested size.
      EnvChange(w, 4, BVarchar("4096"), BVarchar("4096"));
      byte[] nombre = BVarchar("SQL Server stand-in");
      w.Write((byte)0xAD);
      w.Write((ushort)(1 + 4 + nombre.Length + 4));
      w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
      w.Write(nombre);
      w.Write(new byte[] { 11, 0, 0, 0 });
      Done(w, 0, 0, 0);
      return db;
    }

    private static void Comando(SqliteConnection db, String sql, params object[] valores)
    {
      using (SqliteCommand c = db.CreateCommand())
      {
        c.CommandText = sql;
        foreach (object v in valores)
          c.Parameters.AddWithValue("@p" + c.Parameters.Count, v);
        c.ExecuteNonQuery();
      }
    }

    // RPC: sólo sp_executesql (ProcID 10), con la sentencia, sus declaraciones y los valores.
    private void Rpc(SqliteConnection db, BinaryReader r, BinaryWriter w)
    {
      r.BaseStream.Position = r.ReadInt32();
      int largo = r.ReadUInt16();
      String proc = largo == 0xFFFF ? "#" + r.ReadUInt16() : new String(r.ReadChars(largo));
      r.ReadUInt16();
      List<object> valores = new List<object>();
      Dictionary<String, object> parametros = new Dictionary<String, object>();
      while (r.BaseStream.Position < r.BaseStream.Length)
      {
        String nombre = new String(r.ReadChars(r.ReadByte()));
        r.ReadByte();
        object valor = Valor(r);
        valores.Add(valor);
        parametros[nombre] = valor;
      }
      // Any other procedure name gives error 2812, even one that SQL Server would run from the
      // database.
      if (proc != "#10" && proc != "sp_executesql")
      {
        Error(w, 2812, 16, "Could not find stored procedure '" + proc + "'.");
        return;
      }
      Ejecutar(db, w, (String)valores[0], parametros);
    }

    // Un valor de parámetro RPC con su TYPE_INFO, de los tipos que manda SqlClient.
    private static object Valor(BinaryReader r)
    {
      byte t = r.ReadByte();
      byte[] b;
      switch (t)
      {
        case 0x26: case 0x68: case 0x6D: case 0x6F:
          r.ReadByte();
          b = r.ReadBytes(r.ReadByte());
          if (b.Length == 0)
            return null;
          if (t == 0x6D)
            return b.Length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
          if (t == 0x6F)
            return b.Length == 4 ? Base1900.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
              : Base1900.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
          return b.Length == 1 ? b[0] : b.Length == 2 ? BitConverter.ToInt16(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
        case 0x2A:
          int potencia = (int)Math.Pow(10, 7 - r.ReadByte());
          b = r.ReadBytes(r.ReadByte());
          if (b.Length == 0)
            return null;
          long tiempo = 0;
          for (int i = b.Length - 4; i >= 0; i--)
            tiempo = tiempo << 8 | b[i];
          return DateTime.MinValue.AddDays(b[b.Length - 3] | b[b.Length - 2] << 8 | b[b.Length - 1] << 16).AddTicks(tiempo * potencia);
        case 0x6A: case 0x6C:
          r.ReadBytes(2);
          byte escala = r.ReadByte();
          b = r.ReadBytes(r.ReadByte());
          if (b.Length == 0)
            return null;
          int[] partes = new int[4];
          Buffer.BlockCopy(b, 1, partes, 0, b.Length - 1);
          return new SqlDecimal(38, escala, b[0] == 1, partes).Value;
        case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
          int maximo = r.ReadUInt16();
          if (t != 0xA5 && t != 0xAD)
            r.ReadBytes(5);
          if (maximo == 0xFFFF)
            b = Plp(r);
          else
          {
            int n = r.ReadUInt16();
            b = n == 0xFFFF ? null : r.ReadBytes(n);
          }
          break;
        case 0x63: case 0x23: case 0x22:
          r.ReadInt32();
          if (t != 0x22)
            r.ReadBytes(5);
          int largo = r.ReadInt32();
          b = largo == -1 ? null : r.ReadBytes(largo);
          break;
        default:
          throw new NotSupportedException("tipo TDS no soportado: 0x" + t.ToString("X2"));
      }
      if (b == null || t == 0xA5 || t == 0xAD || t == 0x22)
        return b;
      return t == 0xE7 || t == 0xEF || t == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
    }

    private static byte[] Plp(BinaryReader r)
    {
      if (r.ReadUInt64() == ulong.MaxValue)
        return null;
      MemoryStream m = new MemoryStream();
      for (int n = r.ReadInt32(); n > 0; n = r.ReadInt32())
        m.Write(r.ReadBytes(n), 0, n);
      return m.ToArray();
    }

    // Transacciones: 5 inicia, 7 confirma, 8 revierte.
    private static void Transaccion(SqliteConnection db, BinaryReader r, BinaryWriter w)
    {
      r.BaseStream.Position = r.ReadInt32();
      int pedido = r.ReadUInt16();
      byte[] descriptor = new byte[] { 8, 1, 0, 0, 0, 0, 0, 0, 0 };
      if (pedido == 5)
      {
        Comando(db, "BEGIN");
        EnvChange(w, 8, descriptor, new byte[] { 0 });
      }
      else if (pedido == 7 || pedido == 8)
      {
        Comando(db, pedido == 7 ? "COMMIT" : "ROLLBACK");
        EnvChange(w, (byte)(pedido == 7 ? 9 : 10), new byte[] { 0 }, descriptor);
      }
      // Requests other than 5, 7 and 8, such as saving a savepoint, only get DONE here, unlike SQL
      // Server, which acts on them.
      Done(w, 0, 0, 0);
    }

    // El T-SQL que manda Entity Framework, llevado al de SQLite.
    private static String Traducir(String sql)
    {
      sql = Regex.Replace(sql, @"^\s*IF db_id\(N'[^']*'\) IS NOT NULL SELECT 1 ELSE ", "", RegexOptions.IgnoreCase);
      sql = Regex.Replace(sql, @"\bN'", "'");
      sql = Regex.Replace(sql, @"^(\s*INSERT)\s+(?!INTO\b)", "$1 INTO ", RegexOptions.IgnoreCase);
      sql = Regex.Replace(sql, @"^(\s*DELETE)\s+(?!FROM\b)", "$1 FROM ", RegexOptions.IgnoreCase);
      if (Regex.IsMatch(sql, @"^\s*INSERT", RegexOptions.IgnoreCase))
        sql = Regex.Replace(sql, @"\r?\n(?=SELECT\b)", ";\n");
      sql = sql.Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
      sql = Regex.Replace(sql, @"\[int\] not null identity(\(\d+,\s*\d+\))?", "INTEGER not null", RegexOptions.IgnoreCase);
      sql = Regex.Replace(sql, @"\(max\)", "", RegexOptions.IgnoreCase);
      Match m;
      while ((m = Regex.Match(sql, @"\bTOP\s*\((\d+|@\w+)\)\s*", RegexOptions.IgnoreCase)).Success)
      {
        int nivel = 0, i = m.Index + m.Length;
        for (; i < sql.Length && (sql[i] != ';' || nivel > 0); i++)
        {
          if (sql[i] == '(')
            nivel++;
          else if (sql[i] == ')' && nivel-- == 0)
            break;
        }
        sql = sql.Substring(0, m.Index) + sql.Substring(m.Index + m.Length, i - m.Index - m.Length) + " LIMIT " + m.Groups[1].Value + sql.Substring(i);
      }
      return sql;
    }

    // Cada sentencia del lote va a SQLite; sus filas vuelven como COLMETADATA y ROW, y cada una cierra con DONE.
    private void Ejecutar(SqliteConnection db, BinaryWriter w, String sql, Dictionary<String, object> parametros)
    {
      sql = Traducir(sql);
      // if <condición> execute sp_executesql '<sentencia>': SQLite evalúa la condición
      Match m = Regex.Match(sql, @"^\s*if\s+(.+?)\s+execute sp_executesql '(.*)'\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      if (m.Success)
      {
        using (SqliteCommand c = db.CreateCommand())
        {
          c.CommandText = "SELECT CASE WHEN " + m.Groups[1].Value + " THEN 1 ELSE 0 END";
          if ((long)c.ExecuteScalar() == 1)
            Ejecutar(db, w, m.Groups[2].Value.Replace("''", "'"), parametros);
          else
            Done(w, 0, 0, 0);
        }
        return;
      }
      m = Regex.Match(sql, @"^\s*create database \[([^\]]+)\]", RegexOptions.IgnoreCase);
      if (m.Success)
      {
        if (File.Exists(Archivo(m.Groups[1].Value)))
          Error(w, 1801, 16, "Database '" + m.Groups[1].Value + "' already exists.");
        else
        {
          File.Create(Archivo(m.Groups[1].Value)).Dispose();
          Done(w, 0, 0, 0);
        }
        return;
      }
      // ALTER DATABASE is acknowledged with DONE but changes nothing, unlike SQL Server, which
      // applies the option.
      if (Regex.IsMatch(sql, @"^\s*alter\s+database\b", RegexOptions.IgnoreCase))
      {
        Done(w, 0, 0, 0);
        return;
      }
      // SQLite no puede agregar una restricción a una tabla que ya existe: las llaves foráneas pasan al create table
      foreach (Match f in Regex.Matches(sql, @"alter table (\[dbo\]\.)?(\[\w+\]) add (constraint \[\w+\] foreign key \([^)]*\) references )(\[dbo\]\.)?([^;]*);", RegexOptions.IgnoreCase))
      {
        int fin = sql.IndexOf("\n);", sql.IndexOf("create table [dbo]." + f.Groups[2].Value + " ("));
        sql = sql.Insert(fin, ",\n    " + f.Groups[3].Value + f.Groups[5].Value).Replace(f.Value, "");
      }
      if (sql.Contains("sys.databases"))
      {
        Comando(db, "DELETE FROM sys.databases");
        foreach (String nombre in Directory.GetFiles(carpeta, "*.db").Select(Path.GetFileNameWithoutExtension).Append("master"))
          Comando(db, "INSERT INTO sys.databases (name) VALUES (@p0)", nombre);
      }
      // Tipo del CAST de CAST(...) AS [alias] y de CASE ... END AS [alias], para las columnas que no vienen de una tabla
      Dictionary<String, String> tipos = new Dictionary<String, String>();
      foreach (Match c in Regex.Matches(sql, @"(CAST\s*\([^()]*?\)|\bCASE\b((?!\bCASE\b).)*?\bEND)\s+AS\s+\[(\w+)\]", RegexOptions.IgnoreCase | RegexOptions.Singleline))
      {
        Match t = Regex.Match(c.Groups[1].Value, @"\sAS\s+(\w+)(\([^)]*\))?\)", RegexOptions.IgnoreCase);
        if (t.Success)
          tipos[c.Groups[3].Value] = t.Groups[1].Value;
      }

      for (String resto = sql, cola; !String.IsNullOrWhiteSpace(resto); resto = cola)
      {
        sqlite3_stmt st;
        if (raw.sqlite3_prepare_v2(db.Handle, resto, out st, out cola) != raw.SQLITE_OK)
        {
          // Every SQLite failure becomes error 50000 with SQLite's message, unlike SQL Server,
          // which gives its own number and text for each error.
          Error(w, 50000, 16, raw.sqlite3_errmsg(db.Handle).utf8_to_string());
          return;
        }
        using (st)
        {
          if (st == null || st.IsInvalid)
            continue;
          for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++)
          {
            object v;
            parametros.TryGetValue(raw.sqlite3_bind_parameter_name(st, i).utf8_to_string() ?? "", out v);
            if (v == null)
              raw.sqlite3_bind_null(st, i);
            else if (v is byte[])
              raw.sqlite3_bind_blob(st, i, (byte[])v);
            else if (v is double || v is float)
              raw.sqlite3_bind_double(st, i, Convert.ToDouble(v));
            else if (v is DateTime)
              raw.sqlite3_bind_text(st, i, ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            else if (v is String || v is decimal)
              raw.sqlite3_bind_text(st, i, Convert.ToString(v, CultureInfo.InvariantCulture));
            else
              raw.sqlite3_bind_int64(st, i, Convert.ToInt64(v));
          }
          int n = raw.sqlite3_column_count(st), rc;
          List<object[]> filas = new List<object[]>();
          while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
          {
            object[] fila = new object[n];
            for (int c = 0; c < n; c++)
            {
              int t = raw.sqlite3_column_type(st, c);
              fila[c] = t == raw.SQLITE_INTEGER ? raw.sqlite3_column_int64(st, c) : t == raw.SQLITE_FLOAT ? raw.sqlite3_column_double(st, c)
                : t == raw.SQLITE_TEXT ? raw.sqlite3_column_text(st, c).utf8_to_string() : t == raw.SQLITE_BLOB ? raw.sqlite3_column_blob(st, c).ToArray() : (object)null;
            }
            filas.Add(fila);
          }
          if (rc != raw.SQLITE_DONE)
          {
            Error(w, 50000, 16, raw.sqlite3_errmsg(db.Handle).utf8_to_string());
            return;
          }
          if (n > 0)
          {
            Filas(w, st, filas, tipos);
            Done(w, 0x11, 0xC1, filas.Count);
            continue;
          }
          String verbo = Regex.Match(resto, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
          ushort comando = (ushort)(verbo == "INSERT" ? 0xC3 : verbo == "DELETE" ? 0xC4 : verbo == "UPDATE" ? 0xC5 : 0);
          Done(w, (ushort)(comando == 0 ? 1 : 0x11), comando, comando == 0 ? 0 : raw.sqlite3_changes(db.Handle));
        }
      }
      Done(w, 0, 0, 0);
    }

    // COLMETADATA con el tipo declarado de cada columna, o el de sus valores, y después las filas.
    private static void Filas(BinaryWriter w, sqlite3_stmt st, List<object[]> filas, Dictionary<String, String> tipos)
    {
      int n = raw.sqlite3_column_count(st);
      char[] tipo = new char[n];
      byte[] escala = new byte[n];
      w.Write((byte)0x81);
      w.Write((ushort)n);
      for (int c = 0; c < n; c++)
      {
        String nombre = raw.sqlite3_column_name(st, c).utf8_to_string(), d;
        String decl = (raw.sqlite3_column_decltype(st, c).utf8_to_string() ?? (tipos.TryGetValue(nombre, out d) ? d : "")).ToLowerInvariant();
        List<object> valores = filas.Select(f => f[c]).Where(v => v != null).ToList();
        // A column with no declared or CAST type and no non-null values is reported as int, while
        // SQL Server types each column from the query itself.
        tipo[c] = decl.Contains("bigint") ? 'L' : decl.Contains("int") ? 'I' : decl.Contains("bit") ? 'B' : decl.Contains("float") || decl.Contains("real") ? 'F'
          : decl.Contains("decimal") || decl.Contains("numeric") ? 'D' : decl.Contains("date") ? 'T' : decl.Contains("char") || decl.Contains("text") ? 'S'
          : decl.Contains("binary") || decl.Contains("blob") ? 'X' : valores.Any(v => v is double) ? 'F' : valores.Any(v => v is String) ? 'S'
          : valores.Any(v => v is byte[]) ? 'X' : 'I';
        if (tipo[c] == 'I' && valores.Any(v => v is long && ((long)v > int.MaxValue || (long)v < int.MinValue)))
          tipo[c] = 'L';
        if (tipo[c] == 'D')
          escala[c] = (byte)valores.Select(v => (decimal.GetBits(Convert.ToDecimal(v, CultureInfo.InvariantCulture))[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
        w.Write(0u);
        w.Write((ushort)1);
        w.Write(tipo[c] == 'I' ? new byte[] { 0x26, 4 } : tipo[c] == 'L' ? new byte[] { 0x26, 8 } : tipo[c] == 'B' ? new byte[] { 0x68, 1 }
          : tipo[c] == 'F' ? new byte[] { 0x6D, 8 } : tipo[c] == 'D' ? new byte[] { 0x6A, 17, 38, escala[c] } : tipo[c] == 'T' ? new byte[] { 0x6F, 8 }
          : tipo[c] == 'S' ? new byte[] { 0xE7, 0xFF, 0xFF }.Concat(Colacion).ToArray() : new byte[] { 0xA5, 0xFF, 0xFF });
        w.Write(BVarchar(nombre));
      }
      foreach (object[] fila in filas)
      {
        w.Write((byte)0xD1);
        for (int c = 0; c < n; c++)
        {
          object v = fila[c];
          if (tipo[c] == 'S' || tipo[c] == 'X')
          {
            byte[] b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
            w.Write(b == null ? ulong.MaxValue : (ulong)b.Length);
            if (b != null && b.Length > 0)
            {
              w.Write(b.Length);
              w.Write(b);
            }
            if (b != null)
              w.Write(0);
          }
          else if (v == null)
            w.Write((byte)0);
          else if (tipo[c] == 'I')
          {
            w.Write((byte)4);
            w.Write(Convert.ToInt32(v));
          }
          else if (tipo[c] == 'L')
          {
            w.Write((byte)8);
            w.Write(Convert.ToInt64(v));
          }
          else if (tipo[c] == 'B')
          {
            w.Write((byte)1);
            w.Write((byte)(Convert.ToInt64(v) != 0 ? 1 : 0));
          }
          else if (tipo[c] == 'F')
          {
            w.Write((byte)8);
            w.Write(Convert.ToDouble(v, CultureInfo.InvariantCulture));
          }
          else if (tipo[c] == 'D')
          {
            SqlDecimal d = SqlDecimal.ConvertToPrecScale(new SqlDecimal(Convert.ToDecimal(v, CultureInfo.InvariantCulture)), 38, escala[c]);
            w.Write((byte)17);
            w.Write((byte)(d.IsPositive ? 1 : 0));
            foreach (int parte in d.Data)
              w.Write(parte);
          }
          else
          {
            DateTime f = Convert.ToDateTime(v, CultureInfo.InvariantCulture);
            w.Write((byte)8);
            w.Write((f.Date - Base1900).Days);
            w.Write((uint)Math.Round(f.TimeOfDay.TotalMilliseconds * 0.3));
          }
        }
      }
    }

    private static void Error(BinaryWriter w, int numero, byte clase, String texto)
    {
      byte[] servidor = BVarchar("stand-in");
      w.Write((byte)0xAA);
      w.Write((ushort)(4 + 1 + 1 + 2 + texto.Length * 2 + servidor.Length + 1 + 4));
      w.Write(numero);
      w.Write((byte)1);
      w.Write(clase);
      w.Write((ushort)texto.Length);
      w.Write(Encoding.Unicode.GetBytes(texto));
      w.Write(servidor);
      w.Write((byte)0);
      w.Write(1);
      Done(w, 2, 0, 0);
    }

    private static void Done(BinaryWriter w, ushort estado, ushort comando, long filas)
    {
      w.Write((byte)0xFD);
      w.Write(estado);
      w.Write(comando);
      w.Write(filas);
    }

    private static void EnvChange(BinaryWriter w, byte tipo, byte[] nuevo, byte[] viejo)
    {
      w.Write((byte)0xE3);
      w.Write((ushort)(1 + nuevo.Length + viejo.Length));
      w.Write(tipo);
      w.Write(nuevo);
      w.Write(viejo);
    }

    private static byte[] BVarchar(String s)
    {
      return new byte[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();
    }
  }
}
