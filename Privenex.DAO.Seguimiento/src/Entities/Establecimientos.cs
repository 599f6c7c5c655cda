/*
 * Mutable establishment record holding Generadorid, Codigo, two decimal "por" values, two
 * timestamps and three strings, each behind a plain get/set. ToString returns Razon_Social.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
  public class Establecimientos
  {
    private int _Generadorid = 0;
		public int Generadorid
		{
			get { return _Generadorid; }
			set { _Generadorid = value; }
		}

    private decimal _Creadopor = 0;
		public decimal Creadopor
	  {
			get { return _Creadopor; }
			set { _Creadopor = value; }
		}

    /// <summary>
    /// Both timestamps start at the local time of construction. They come from two separate
    /// DateTime.Now reads, so on a fresh instance they can differ by a few ticks.
    /// </summary>
    private DateTime _Creadoel = DateTime.Now;
		public DateTime Creadoel
		{
			get { return _Creadoel; }
			set { _Creadoel = value; }
		}

    private decimal _Modificadopor = 0;
		public decimal Modificadopor
		{
			get { return _Modificadopor; }
			set { _Modificadopor = value; }
		}

    private DateTime _Modificadoel = DateTime.Now;
		public DateTime Modificadoel
		{
			get { return _Modificadoel; }
			set { _Modificadoel = value; }

		}

    private int _Codigo = 0;
    public int Codigo
    {
			get { return _Codigo; }
			set { _Codigo = value; }
		}

    private string _Razon_Social = null;
    public string Razon_Social
    {
			get { return _Razon_Social; }
			set { _Razon_Social = value; }
		}

    private string _Prefijo = null;
    public string Prefijo
    {
			get { return _Prefijo; }
			set { _Prefijo = value; }
		}		

    private string _Cuit = null;
    public string Cuit
    {
			get { return _Cuit; }
			set { _Cuit = value; }
		}

    /// <summary>
    /// Returns the Razon_Social field unchanged, so the result is null until that property is set.
    /// Concatenation and interpolation render that null as an empty string.
    /// </summary>
    public override string ToString()
    {
      return _Razon_Social;
    }

  }
}
