using System;

using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace ContabilidadDataModel
{
  /// <summary>
  /// Symmetric encryption for the config password, plus an unrelated MD5 hex digest helper.
  /// </summary>
  public class Encriptacion
  {
    private String key = "<ENCRYPTION_KEY>";

    //Función para Encriptar Cadena de Texto 
    public String EncriptarCadena(String Cadena)
    {
      // The Triple DES key is the 16-byte MD5 hash of the key string, so changing that string
      // makes every stored password undecryptable.
      byte[] keyArray;
      byte[] Arreglo_a_Cifrar = UTF8Encoding.UTF8.GetBytes(Cadena);

      //Se utilizan las clases de encriptación provistas por el Framework
      //Se define un objeto de la clase MD5CryptoServiceProvider,el cual provee la implementación del algoritmo de hash MD5
      MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();

      //Se guarda la Llave
      keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

      hashmd5.Clear();

      //Algoritmo Tripe DES
      TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

      tdes.Key = keyArray;
      // ECB with PKCS7: no IV is stored, and the same input always gives the same output.
      // Decryption must use identical mode and padding.
      tdes.Mode = CipherMode.ECB;

      //Padding PKCS7
      tdes.Padding = PaddingMode.PKCS7;

      ICryptoTransform cTransform = tdes.CreateEncryptor();

      //Arreglo de Bytes donde se guarda la cadena cifrada.
      byte[] ArrayResultado = cTransform.TransformFinalBlock(Arreglo_a_Cifrar, 0, Arreglo_a_Cifrar.Length);
      tdes.Clear();

      // Output is Base64, for example 5 input bytes pad to one 8-byte block and become 12 Base64
      // characters.
      return Convert.ToBase64String(ArrayResultado, 0, ArrayResultado.Length);

    }

    //Función para Desencriptar Texto
    public String DesencriptarCadena(String Cadena)
    {
      byte[] keyArray;
      // Input that is not valid Base64 throws FormatException; a wrong key or damaged data usually
      // throws CryptographicException on the padding check.
      byte[] Array_a_Descifrar = Convert.FromBase64String(Cadena);

      //Algoritmo MD5
      MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();

      keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

      hashmd5.Clear();

      //Algoritmo Triple DES
      TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

      tdes.Key = keyArray;
      tdes.Mode = CipherMode.ECB;
      tdes.Padding = PaddingMode.PKCS7;

      ICryptoTransform cTransform = tdes.CreateDecryptor();
      byte[] resultArray = cTransform.TransformFinalBlock(Array_a_Descifrar, 0, Array_a_Descifrar.Length);

      tdes.Clear();
      //Se retorna en forma de cadena la cadena desencriptada.
      return UTF8Encoding.UTF8.GetString(resultArray);

    }

    /**
     * EncriptarMD5.
     * Función que nos devuelve el encriptado md5 de la cadena que se le
     * pasa como parámetro.
     * @access public
     * @param string Cadena Valor que queremos encriptar. Admite todo tipo de caractes.
     * simbolos y letras.
     * @return string Devuelve una cadena en md5.
     */
    public string encriptarMD5(string Cadena)
    {
      String resultado = "";
      MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
      // On .NET Core and later Encoding.Default is UTF-8, as above; on .NET Framework it was the
      // machine's ANSI code page, so non-ASCII input hashed differently there.
      byte[] bytesCadena = Encoding.Default.GetBytes(Cadena);
      byte[] bytesHash = hashmd5.ComputeHash(bytesCadena);
      // BitConverter gives "AB-CD-..." form; after lowercasing and removing dashes the result is
      // always 32 hex characters.
      resultado = BitConverter.ToString(bytesHash);
      resultado = resultado.ToLower();
      resultado = Regex.Replace(resultado, "-", "");
      return resultado;
    }

  }
}
