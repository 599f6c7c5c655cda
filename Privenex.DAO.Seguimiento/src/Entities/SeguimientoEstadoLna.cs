/*
 * Plain data object with eighteen properties, each a direct get/set over its own private field
 * with no checks or side effects. It matches SeguimientoEstadoCertificados field for field, with
 * EstadoLna in place of EstadoCertificados. It adds IdSeguimiento, LNA, NroTramite, NroLicencia
 * and two nullable dates.
 */
using System;
using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento.Entities
{
public class SeguimientoEstadoLna
{
	public int Id {
		get {
			return _Id;
		}
		set {
			_Id = value;
		}
	}
	public int IdSeguimiento {
		get {
			return _IdSeguimiento;
		}
		set {
			_IdSeguimiento = value;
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
	public string LNA {
		get {
			return _LNA;
		}
		set {
			_LNA = value;
		}
	}
	public int EstadoLna {
		get {
			return _EstadoLna;
		}
		set {
			_EstadoLna = value;
		}
	}
	public System.DateTime FechaEstado {
		get {
			return _FechaEstado;
		}
		set {
			_FechaEstado = value;
		}
	}
	public string Descripcion {
		get {
			return _Descripcion;
		}
		set {
			_Descripcion = value;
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
	public string NroTramite {
		get {
			return _NroTramite;
		}
		set {
			_NroTramite = value;
		}
	}
	public string NroLicencia {
		get {
			return _NroLicencia;
		}
		set {
			_NroLicencia = value;
		}
	}
	/// <summary>
	/// Unlike FechaEstado, this date is nullable, so null marks it as not set. Check HasValue
	/// before reading Value, because reading Value while it is null throws
	/// InvalidOperationException.
	/// </summary>
	public System.Nullable<System.DateTime> FechaPresentacion {
		get {
			return _FechaPresentacion;
		}
		set {
			_FechaPresentacion = value;
		}
	}
	public System.Nullable<System.DateTime> FechaAprobacion {
		get {
			return _FechaAprobacion;
		}
		set {
			_FechaAprobacion = value;
		}
	}
	#region Atributtes
	/// <summary>
	/// Numeric fields start at 0 and string fields, including LNA, NroTramite and NroLicencia,
	/// start at null.
	/// </summary>
	private int _Id = 0;
	private int _IdSeguimiento = 0;
	private string _Carpeta = null;
	private string _LNA = null;
	private int _EstadoLna = 0;
	/// <summary>
	/// These three DateTime fields are stamped with DateTime.Now at construction. FechaPresentacion
	/// and FechaAprobacion below start as null, so a fresh object has current timestamps in its
	/// non-nullable dates but empty nullable ones.
	/// </summary>
	private System.DateTime _FechaEstado = DateTime.Now;
	private string _Descripcion = null;
	private System.DateTime _FechaCreacion = DateTime.Now;
	private decimal _UsuarioIdCreacion = 0;
	private System.DateTime _FechaModificacion = DateTime.Now;
	private decimal _UsuarioIdModificacion = 0;
	private decimal _GrupoId = 0;
	private int _Block = 0;
	private decimal _UserBlock = 0;
	private string _NroTramite = null;
	private string _NroLicencia = null;
	private System.Nullable<System.DateTime> _FechaPresentacion = null;
	private System.Nullable<System.DateTime> _FechaAprobacion = null;

	#endregion

}
}
