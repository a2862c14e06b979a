using System;
using System.Data.Entity;
using System.Linq;
using ContabilidadDataModel;

namespace Ejemplo
{
  /// <summary>
  /// Uso de la librería desde un programa: clave para dbcon.conf, agregar un empleado con
  /// Context.conectar() y listar los empleados con new ContabilidadEntities() y su App.config.
  /// </summary>
  public class Programa
  {
    public static void Main(String[] args)
    {
      if (args.Length == 2 && args[0] == "clave")
      {
        Console.WriteLine(new Encriptacion().EncriptarCadena(args[1]));
      }
      else if (args.Length >= 4 && args[0] == "agregar")
      {
        using (ContabilidadEntities db = new Context().conectar())
        {
          db.Database.CreateIfNotExists();
          tbl_personal empleado = new tbl_personal { codigo = args[1], nombre = args[2], apellido = args[3] };
          if (args.Length > 4)
            empleado.tbl_costo = new tbl_costo { nombre = args[4] };
          db.tbl_personal.Add(empleado);
          db.SaveChanges();
        }
      }
      else
      {
        using (ContabilidadEntities db = new ContabilidadEntities())
          foreach (tbl_personal p in db.tbl_personal.Include(p => p.tbl_costo).OrderBy(p => p.codigo))
            Console.WriteLine(p.codigo + "\t" + p.nombre + "\t" + p.apellido + "\t" + (p.tbl_costo == null ? "" : p.tbl_costo.nombre));
      }
    }
  }
}
