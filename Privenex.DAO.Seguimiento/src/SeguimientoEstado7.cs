/*
 * Holds the officialization number and date recorded for a folder, together with creation,
 * modification and group audit fields. It is a property bag whose accessors read and write their
 * backing fields without checks.
 */
using System;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento 
{
	public class SeguimientoEstado7
	{
		private int _Id = 0;
		private string _Carpeta = null;
		private string _NumeroOficializacion = null;
		/// <summary>
		/// The officialization date is a non-nullable DateTime that starts at construction time, so
		/// an unset value cannot be told apart from one actually recorded at that moment.
		/// </summary>
		private DateTime _FechaOficializacion = DateTime.Now;
		private DateTime _FechaCreacion = DateTime.Now;
		private decimal _UsuarioIdCreacion = (decimal)0;
		private DateTime _FechaModificacion = DateTime.Now;
		private decimal _UsuarioIdModificacion = (decimal)0;
		private decimal _GrupoId = (decimal)0;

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
		public string NumeroOficializacion
		{
			get { return this._NumeroOficializacion; }
			set { this._NumeroOficializacion = value; }
		}
		public DateTime FechaOficializacion
		{
			get { return this._FechaOficializacion; }
			set { this._FechaOficializacion = value; }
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

		#endregion
	}
}
