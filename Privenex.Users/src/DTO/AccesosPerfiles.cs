/*
 * Holds one row of the AccesosPerfiles table as a plain mutable object. Each private field sits
 * behind a get/set property that stores and returns the value unchanged, with no checks, so
 * callers may fill the properties in any order.
 */
using System;
using System.Windows.Forms;

namespace Privenex.Users.DTO{
	
   /// <summary>
   /// Generacion de Objeto de la tabla: AccesosPerfiles
   /// </summary>
   public class AccesosPerfiles{
      
	  private decimal _Generadorid = 0;
	  private decimal _Creadopor = 0;
	  /// <summary>
	  /// Both timestamps start at DateTime.Now, the local clock when the object is built, so a
	  /// fresh instance already carries its construction time.
	  /// </summary>
	  private DateTime _Creadoel = DateTime.Now;
	  private decimal _Modificadopor = 0;
	  private DateTime _Modificadoel = DateTime.Now;
	  private decimal _ModuloID = 0;
	  /// <summary>
	  /// These string fields stay null until assigned and accept any text.
	  /// </summary>
	  private string _ModuloAcceso = null;
	  private string _Alta = null;
	  private string _Modificacion = null;
	  private string _Baja = null;
	  private string _Consulta = null;
	  private string _Autorizacion = null;
	  private decimal _Usuarioid = 0;
    
      /// <summary>
      /// Sets nothing itself; every field keeps its initializer value.
      /// </summary>
      public AccesosPerfiles(){}
    
	  public decimal Generadorid{
			get{return _Generadorid;}
			set{_Generadorid = value;}
	  }
	  public decimal Creadopor{
			get{return _Creadopor;}
			set{_Creadopor = value;}
	  }
	  public DateTime Creadoel{
			get{return _Creadoel;}
			set{_Creadoel = value;}
	  }
	  public decimal Modificadopor{
			get{return _Modificadopor;}
			set{_Modificadopor = value;}
	  }
	  public DateTime Modificadoel{
			get{return _Modificadoel;}
			set{_Modificadoel = value;}
	  }
	  public decimal ModuloID{
			get{return _ModuloID;}
			set{_ModuloID = value;}
	  }
	  public string ModuloAcceso{
			get{return _ModuloAcceso;}
			set{_ModuloAcceso = value;}
	  }
	  public string Alta{
			get{return _Alta;}
			set{_Alta = value;}
	  }
	  public string Modificacion{
			get{return _Modificacion;}
			set{_Modificacion = value;}
	  }
	  public string Baja{
			get{return _Baja;}
			set{_Baja = value;}
	  }
	  public string Consulta{
			get{return _Consulta;}
			set{_Consulta = value;}
	  }
	  public string Autorizacion{
			get{return _Autorizacion;}
			set{_Autorizacion = value;}
	  }
	  /// <summary>
	  /// Stored as given; no check ties it to the other ids.
	  /// </summary>
	  public decimal Usuarioid{
			get{return _Usuarioid;}
			set{_Usuarioid = value;}
	  }
      
   }
}
