/*
 * Holds one row of DJAI state-tracking data as a plain property bag. Each property reads and
 * writes its own backing field with no validation or side effects, so callers fill and read it
 * directly.
 */
namespace Privenex.DAO.Seguimiento.Entities
{
	using System;
	using Util;
	using Util.Crud;

	public class SeguimientoEstadoDjai
	{
		private int _Id = 0;
		private string _Carpeta = null;
		private string _DJAI = null;
		private int _EstadoDjai = 0;
		private string _Descripcion = null;
		/// <summary>
		/// Both the creation and modification timestamps start at the local clock time when the
		/// object is constructed, so an object that is never given stored values carries the time
		/// it was built rather than an empty date.
		/// </summary>
		private DateTime _FechaCreacion = DateTime.Now;
		private decimal _UsuarioIdCreacion = (decimal)0;
		private DateTime _FechaModificacion = DateTime.Now;
		private decimal _UsuarioIdModificacion = (decimal)0;
		private decimal _GrupoId = (decimal)0;
		private int _Block = 0;
		private decimal _UserBlock = 0;
		/// <summary>
		/// Unlike the other dates, these two are nullable and start as null, so a caller can tell
		/// an unset officialization or approval date apart from a real one.
		/// </summary>
		private DateTime? _FechaOficializacion = null;
		private DateTime? _FechaAprobacion = null;

		#region Getters and setters
		public int Id
		{
			get { return this._Id; }
			set { this._Id = value; }
		}
		public string Carpeta
		{
			get { return this._Carpeta; }
			set { this._Carpeta = value; }
		}
		public string DJAI
		{
			get { return this._DJAI; }
			set { this._DJAI = value; }
		}
		public int EstadoDjai
		{
			get { return this._EstadoDjai; }
			set { this._EstadoDjai = value; }
		}
		public string Descripcion
		{
			get { return this._Descripcion; }
			set { this._Descripcion = value; }
		}
		public DateTime FechaCreacion
		{
			get { return this._FechaCreacion; }
			set { this._FechaCreacion = value; }
		}
		public decimal UsuarioIdCreacion
		{
			get { return this._UsuarioIdCreacion; }
			set { this._UsuarioIdCreacion = value; }
		}
		public DateTime FechaModificacion
		{
			get { return this._FechaModificacion; }
			set { this._FechaModificacion = value; }
		}
		public decimal UsuarioIdModificacion
		{
			get { return this._UsuarioIdModificacion; }
			set { this._UsuarioIdModificacion = value; }
		}
		public decimal GrupoId
		{
			get { return this._GrupoId; }
			set { this._GrupoId = value; }
		}

		public int Block
		{
			get { return this._Block; }
			set { this._Block = value; }
		}
		public decimal UserBlock
		{
			get { return this._UserBlock; }
			set { this._UserBlock = value; }
		}
		public DateTime? FechaOficializacion
		{
			get { return this._FechaOficializacion; }
			set { this._FechaOficializacion = value; }
		}
		public DateTime? FechaAprobacion
		{
			get { return this._FechaAprobacion; }
			set { this._FechaAprobacion = value; }
		}


		#endregion
	}
}
