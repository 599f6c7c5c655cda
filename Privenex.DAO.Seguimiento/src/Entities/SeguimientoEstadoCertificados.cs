/*
 * Plain data object with twelve properties, each a direct get/set over its own private field with
 * no validation or side effects. Whatever a caller assigns is kept as is and read back unchanged.
 */
using System;
using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento.Entities
{
public class SeguimientoEstadoCertificados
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
	public int EstadoCertificados {
		get {
			return _EstadoCertificados;
		}
		set {
			_EstadoCertificados = value;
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
	#region Atributtes
	/// <summary>
	/// Numeric fields start at 0 and string fields at null, so an unset Carpeta or Descripcion
	/// reads as null rather than an empty string.
	/// </summary>
	private int _Id = 0;
	private string _Carpeta = null;
	private int _EstadoCertificados = 0;
	/// <summary>
	/// Each DateTime field is set to DateTime.Now when the instance is constructed. A new object
	/// therefore reports its construction moment rather than DateTime.MinValue, and the three dates
	/// may differ by a few ticks because each initializer reads the clock separately.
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

	#endregion

}
}
