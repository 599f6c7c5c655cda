using System;

namespace Privenex.AgentesRoles.DTO
{
  /// <summary>
  /// Row object for a country, filled by PaisesDA. NULL columns leave the default values here
  /// untouched.
  /// </summary>
  public class Paises
  {
    private decimal _Generadorid = 0;
    public decimal Generadorid { get { return _Generadorid; } set { _Generadorid = value; } }

    private decimal _Creadopor = 0;
    public decimal Creadopor { get { return _Creadopor; } set { _Creadopor = value; } }

    /// <summary>
    /// Defaults to the construction time, and that value is sent on insert or update unless it is
    /// overwritten first.
    /// </summary>
    private DateTime _Creadoel = DateTime.Now;
    public DateTime Creadoel { get { return _Creadoel; } set { _Creadoel = value; } }

    private decimal _Modificadopor = 0;
    public decimal Modificadopor { get { return _Modificadopor; } set { _Modificadopor = value; } }

    private DateTime _Modificadoel = DateTime.Now;
    public DateTime Modificadoel { get { return _Modificadoel; } set { _Modificadoel = value; } }

    private string _Pais = null;
    public string Pais { get { return _Pais; } set { _Pais = value; } }
  }
}
