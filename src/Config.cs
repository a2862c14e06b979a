/*
 * Reads server, user, password and database name from the first object of the JSON array in
 * dbcon.conf under the current working directory, decrypting the password with
 * Encriptacion.DesencriptarCadena.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;

namespace ContabilidadDataModel
{
  public class Config
  {
    private string sPath = Path.Combine(Environment.CurrentDirectory, "dbcon.conf");
    private Encriptacion eEncriptacion = new Encriptacion();

    public String Servidor;

    public String Usuario;

    public String Password;

    public String bd;

    public Config()
    {
      try
      {
        DataTable parametros_basicos = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(File.ReadAllText(sPath));
        this.Servidor = parametros_basicos.Rows[0]["servidor"].ToString();
        this.Usuario = parametros_basicos.Rows[0]["usuario"].ToString();
        this.Password = eEncriptacion.DesencriptarCadena(parametros_basicos.Rows[0]["password"].ToString());
        this.bd = parametros_basicos.Rows[0]["db"].ToString();
      } catch(FileNotFoundException)
      {
        // Only a missing file falls back to empty strings; an empty array, a missing column or a
        // password that is not Base64 still throws from the constructor.
        this.Servidor = "";
        this.Usuario = "";
        this.Password = "";
        this.bd = "";
      }
    }
  }
}
