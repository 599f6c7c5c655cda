/*
 * Holds one record's values as plain get/set properties over private fields, with no validation,
 * logic or calls between members; a new instance keeps the field defaults below until a caller
 * assigns each property.
 */
using System;
using Privenex.Util;
using log4net;

namespace Privenex.DAO.Seguimiento
{
	public class SeguimientoEstado3
	{
		#region Constructores
		/// <summary>
		/// The empty constructor leaves every field at its initializer.
		/// </summary>
		public SeguimientoEstado3()
		{
		}
		#endregion

		#region propiedades
		public int Id
		{
			get
			{
				return this._Id;
			}

			set
			{
				this._Id = value;
			}
		}

		public string Carpeta
		{
			get
			{
				return this._Carpeta;
			}

			set
			{
				this._Carpeta = value;
			}
		}

		public string Descripcion
		{
			get
			{
				return this._Descripcion;
			}

			set
			{
				this._Descripcion = value;
			}
		}

		public DateTime FechaCreacion
		{
			get
			{
				return this._FechaCreacion;
			}

			set
			{
				this._FechaCreacion = value;
			}
		}

		/// <summary>
		/// User and group identifiers are decimal while Id is int, so callers mixing them must
		/// convert.
		/// </summary>
		public decimal UsuarioIdCreacion
		{
			get
			{
				return this._UsuarioIdCreacion;
			}

			set
			{
				this._UsuarioIdCreacion = value;
			}
		}

		public DateTime FechaModificacion
		{
			get
			{
				return this._FechaModificacion;
			}

			set
			{
				this._FechaModificacion = value;
			}
		}

		public decimal UsuarioIdModificacion
		{
			get
			{
				return this._UsuarioIdModificacion;
			}

			set
			{
				this._UsuarioIdModificacion = value;
			}
		}

		public decimal GrupoId
		{
			get
			{
				return this._GrupoId;
			}

			set
			{
				this._GrupoId = value;
			}
		}
		#endregion
		#region Atributos privados y publicos

		private int _Id = 0;
		/// <summary>
		/// Text fields stay null, not empty, until set.
		/// </summary>
		private String _Carpeta = null;
		private String _Descripcion = null;
		/// <summary>
		/// Both dates default to the local clock at construction, so an unassigned date reads as
		/// the object's creation time, not DateTime.MinValue.
		/// </summary>
		private DateTime _FechaCreacion = DateTime.Now;
		private decimal _UsuarioIdCreacion = 0;
		private DateTime _FechaModificacion = DateTime.Now;
		private decimal _UsuarioIdModificacion = 0;
		private decimal _GrupoId = 0;
		#endregion

	}
}
