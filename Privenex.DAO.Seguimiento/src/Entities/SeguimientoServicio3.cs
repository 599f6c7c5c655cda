/*
 * Mutable data holder in which each public property reads and writes one private field with no
 * checks, so values are stored exactly as given. Nothing here loads or saves it, and each field
 * keeps its initializer until a caller sets it.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{	
	/// <summary>
	/// Clase Entity que mapea la tabla SeguimientoServicio3.
	/// </summary>
	public class SeguimientoServicio3
	{
		#region Declaraciones
		private int _Id = 0;
		private string _Carpeta = null;
		private string _NumeroOficializacion = null;
		/// <summary>
		/// FechaOficializacion, FechaCreacion and FechaModificacion all start at DateTime.Now,
		/// local time, read when each instance is built, so an unset date looks like a real
		/// timestamp rather than DateTime.MinValue.
		/// </summary>
		private DateTime _FechaOficializacion = DateTime.Now;
		private DateTime _FechaCreacion = DateTime.Now;
		/// <summary>
		/// The user and group id fields are decimal while Id and Block are int; all of them start
		/// at 0, and Carpeta and NumeroOficializacion start null.
		/// </summary>
		private decimal _UsuarioIdCreacion = 0;
		private DateTime _FechaModificacion = DateTime.Now;
		private decimal _UsuarioIdModificacion = 0;
		private decimal _GrupoId = 0;
		private int _Block = 0;
		private decimal _UserBlock = 0;

		#endregion

		#region Propiedades
		public int Id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		public string Carpeta
		{
			get { return _Carpeta; }
			set { _Carpeta = value; }
		}

		public string NumeroOficializacion
		{
			get { return _NumeroOficializacion; }
			set { _NumeroOficializacion = value; }
		}

		public DateTime FechaOficializacion
		{
			get { return _FechaOficializacion; }
			set { _FechaOficializacion = value; }
		}

		public DateTime FechaCreacion
		{
			get { return _FechaCreacion; }
			set { _FechaCreacion = value; }
		}

		public decimal UsuarioIdCreacion
		{
			get { return _UsuarioIdCreacion; }
			set { _UsuarioIdCreacion = value; }
		}

		public DateTime FechaModificacion
		{
			get { return _FechaModificacion; }
			set { _FechaModificacion = value; }
		}

		public decimal UsuarioIdModificacion
		{
			get { return _UsuarioIdModificacion; }
			set { _UsuarioIdModificacion = value; }
		}

		public decimal GrupoId
		{
			get { return _GrupoId; }
			set { _GrupoId = value; }
		}

		public int Block
		{
			get { return _Block; }
			set { _Block = value; }
		}

		public decimal UserBlock
		{
			get { return _UserBlock; }
			set { _UserBlock = value; }
		}
		#endregion
	}
}
