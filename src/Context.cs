/*
 * Builds Entity Framework contexts for SQL Server with SQL authentication. Each conectar call
 * fills a SqlConnectionStringBuilder, wraps its text in an EntityConnectionStringBuilder that adds
 * the provider name and the embedded ContabilidadModel metadata resources, and passes the result
 * to the ContabilidadEntities constructor. The parameterless overload takes its settings from a
 * fresh Config, so dbcon.conf is read again on every call; the other overload ignores Config. Each
 * call returns a new context that the caller owns and must dispose.
 */
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;

namespace ContabilidadDataModel
{
  public class Context
  {
    public ContabilidadEntities conectar()
    {
      // If dbcon.conf is missing, all settings are empty, and no error appears until the context
      // first opens its connection.
      Config config = new Config();
      String proveedor = "System.Data.SqlClient";
      String servidor = config.Servidor;
      String usuario = config.Usuario;
      String pass = config.Password;
      String bd = config.bd;

      SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder();

      sqlBuilder.DataSource = servidor;
      sqlBuilder.InitialCatalog = bd;

      sqlBuilder.IntegratedSecurity = false;
      sqlBuilder.UserID = usuario;
      sqlBuilder.Password = pass;

      EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
      entityBuilder.Provider = proveedor; 
      entityBuilder.ProviderConnectionString = sqlBuilder.ToString();
      entityBuilder.Metadata = @"res://*/ContabilidadModel.csdl|
                                       res://*/ContabilidadModel.ssdl|
                                       res://*/ContabilidadModel.msl";


      return new ContabilidadEntities(entityBuilder.ToString());
    }

    /// <summary>
    /// Targets the local default SQL Server instance "." with a fixed login; only the database name
    /// comes from the caller.
    /// </summary>
    public ContabilidadEntities conectar(String Database)
    {

      String proveedor = "System.Data.SqlClient";
      String servidor = ".";
      String usuario = "sa";
      String pass = "<DB_PASSWORD>";
      String bd = Database;

      SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder();

      sqlBuilder.DataSource = servidor;
      sqlBuilder.InitialCatalog = bd;

      sqlBuilder.IntegratedSecurity = false;
      sqlBuilder.UserID = usuario;
      sqlBuilder.Password = pass;

      EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
      entityBuilder.Provider = proveedor; 
      entityBuilder.ProviderConnectionString = sqlBuilder.ToString();
      entityBuilder.Metadata = @"res://*/ContabilidadModel.csdl|
                                       res://*/ContabilidadModel.ssdl|
                                       res://*/ContabilidadModel.msl";


      return new ContabilidadEntities(entityBuilder.ToString());
    }

  }
}
