/*
 * Plain data object with eleven properties, each a direct get/set over its own private field with
 * no validation or side effects.
 */
using System;
using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento.Entities
{
public class SeguimientoServicio1
{
	public int Id {
		get {
			return _Id;
		}
		set {
			_Id = value;
		}
	}
	public string Carpeta {
		get {
			return _Carpeta;
		}
		set {
			_Carpeta = value;
		}
	}
	public string NumeroOficializacion {
		get {
			return _NumeroOficializacion;
		}
		set {
			_NumeroOficializacion = value;
		}
	}
	/// <summary>
	/// FechaOficializacion is a non-nullable DateTime, so it cannot hold null. An instance whose
	/// date was never assigned simply carries the time at which it was built.
	/// </summary>
	public System.DateTime FechaOficializacion {
		get {
			return _FechaOficializacion;
		}
		set {
			_FechaOficializacion = value;
		}
	}
	public System.DateTime FechaCreacion {
		get {
			return _FechaCreacion;
		}
		set {
			_FechaCreacion = value;
		}
	}
	public decimal UsuarioIdCreacion {
		get {
			return _UsuarioIdCreacion;
		}
		set {
			_UsuarioIdCreacion = value;
		}
	}
	public System.DateTime FechaModificacion {
		get {
			return _FechaModificacion;
		}
		set {
			_FechaModificacion = value;
		}
	}
	public decimal UsuarioIdModificacion {
		get {
			return _UsuarioIdModificacion;
		}
		set {
			_UsuarioIdModificacion = value;
		}
	}
	public decimal GrupoId {
		get {
			return _GrupoId;
		}
		set {
			_GrupoId = value;
		}
	}
	public int Block {
		get {
			return _Block;
		}
		set {
			_Block = value;
		}
	}
	public decimal UserBlock {
		get {
			return _UserBlock;
		}
		set {
			_UserBlock = value;
		}
	}
	#region Atributtes
	/// <summary>
	/// Numbers start at 0 and strings (Carpeta, NumeroOficializacion) at null. Each DateTime field
	/// takes DateTime.Now as the object is constructed, so two objects built at different times
	/// carry different default dates.
	/// </summary>
	private int _Id = 0;
	private string _Carpeta = null;
	private string _NumeroOficializacion = null;
	private System.DateTime _FechaOficializacion = DateTime.Now;
	private System.DateTime _FechaCreacion = DateTime.Now;
	private decimal _UsuarioIdCreacion = 0;
	private System.DateTime _FechaModificacion = DateTime.Now;
	private decimal _UsuarioIdModificacion = 0;
	private decimal _GrupoId = 0;
	private int _Block = 0;
	private decimal _UserBlock = 0;

	#endregion

}
}
