/*
 * Holds one province record as six settable properties with no checks of their own; ProvinciasDA
 * fills and reads it.
 */
using System;

namespace Privenex.AgentesRoles.DTO
{
  public class Provincias
  {
    private decimal _Generadorid = 0;
    public decimal Generadorid { get { return _Generadorid; } set { _Generadorid = value; } }

    private decimal _Creadopor = 0;
    public decimal Creadopor { get { return _Creadopor; } set { _Creadopor = value; } }

    private DateTime _Creadoel = DateTime.Now;
    public DateTime Creadoel { get { return _Creadoel; } set { _Creadoel = value; } }

    private decimal _Modificadopor = 0;
    public decimal Modificadopor { get { return _Modificadopor; } set { _Modificadopor = value; } }

    private DateTime _Modificadoel = DateTime.Now;
    public DateTime Modificadoel { get { return _Modificadoel; } set { _Modificadoel = value; } }

    private string _Provincia = null;
    public string Provincia { get { return _Provincia; } set { _Provincia = value; } }

    /// <summary>
    /// A new instance starts with 0 for both ids, DateTime.Now for both dates and a null Provincia,
    /// so this returns null until a name is set.
    /// </summary>
    public override string ToString()
    {
      return _Provincia;
    }
  }
}
