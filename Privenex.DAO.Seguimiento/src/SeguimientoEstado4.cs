/*
 * Holds one tracking record as plain get/set pairs: folder, officialization data, audit users and
 * dates, amount and deadline dates. No property has logic or validation, and each reads and writes
 * only its own backing field. Defaults come from the field initializers, which run for every new
 * instance, so an object's state is those defaults plus whatever callers assign.
 */
using System;
using TalsaNia.Dao;

namespace Privenex.DAO.Seguimiento
{
	public class SeguimientoEstado4
	{
		private System.Int32 _Id = 0;
		private System.String _Carpeta = null;
		private System.String _NumeroOficializacion = null;
		/// <summary>
		/// DateTime.Now is read when each instance is built, so an unassigned date holds the
		/// object's construction moment rather than a fixed or empty value; two objects built a
		/// second apart carry different defaults.
		/// </summary>
		private System.DateTime _FechaOficializacion = DateTime.Now;
		private System.Int32 _EstadoOficializacion = 0;
		private System.String _Canal = null;
		private System.String _Descripcion = null;
		private System.DateTime _FechaCreacion = DateTime.Now;
		/// <summary>
		/// User and group identifiers are decimal while Id and Block are int, so code copying
		/// values between them needs explicit conversion.
		/// </summary>
		private System.Decimal _UsuarioIdCreacion = 0;
		private System.DateTime _FechaModificacion = DateTime.Now;
		private System.Decimal _UsuarioIdModificacion = 0;
		private System.Decimal _GrupoId = 0;
		private System.Int32 _Block = 0;
		private System.Decimal _UserBlock = 0;
		private System.Decimal _MontoAfectado = 0;
		/// <summary>
		/// Though nullable, these dates start at DateTime.Now rather than null, so a caller that
		/// wants no date must assign null explicitly.
		/// </summary>
		private System.DateTime? _FechaPresentacion = DateTime.Now;
		private System.DateTime? _PlazoOrigen = DateTime.Now;
		private System.String _NroPoliza = null;
		private System.String _NroAutorizacion = null;
		private System.DateTime? _Prorroga = DateTime.Now; //Se cambia a nuleable por la inserccion por seguimiento desde facturas en buzonTransferencia 
		private System.Int32 _PlazoSuspensiva = 0;
		private System.String _EstadoPSAD = null;
		/// <summary>
		/// The only nullable date that starts empty, so a reader must check HasValue before using
		/// it.
		/// </summary>
		private System.DateTime? _FechaDigitalizacion = null;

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
		/// <summary>
		/// Non-nullable dates such as this one can never hold null; an absent value shows up as the
		/// construction-time default instead.
		/// </summary>
		public DateTime FechaOficializacion
		{
			get { return _FechaOficializacion; }
			set { _FechaOficializacion = value; }
		}
		public int EstadoOficializacion
		{
			get { return _EstadoOficializacion; }
			set { _EstadoOficializacion = value; }
		}
		public string Canal
		{
			get { return _Canal; }
			set { _Canal = value; }
		}
		public string Descripcion
		{
			get { return _Descripcion; }
			set { _Descripcion = value; }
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
		public decimal MontoAfectado
		{
			get { return _MontoAfectado; }
			set { _MontoAfectado = value; }
		}
		/// <summary>
		/// Typed DateTime? so callers must handle null once it is assigned, even though a new
		/// instance already holds a date here.
		/// </summary>
		public DateTime? FechaPresentacion
		{
			get { return _FechaPresentacion; }
			set { _FechaPresentacion = value; }
		}
		public DateTime? PlazoOrigen
		{
			get { return _PlazoOrigen; }
			set { _PlazoOrigen = value; }
		}
		public string NroPoliza
		{
			get { return _NroPoliza; }
			set { _NroPoliza = value; }
		}
		public string NroAutorizacion
		{
			get { return _NroAutorizacion; }
			set { _NroAutorizacion = value; }
		}
		public DateTime? Prorroga
		{
			get { return _Prorroga; }
			set { _Prorroga = value; }
		}
		public int PlazoSuspensiva
		{
			get { return _PlazoSuspensiva; }
			set { _PlazoSuspensiva = value; }
		}
		public string EstadoPSAD
		{
			get { return _EstadoPSAD; }
			set { _EstadoPSAD = value; }
		}
		public DateTime? FechaDigitalizacion
		{
			get { return _FechaDigitalizacion; }
			set { _FechaDigitalizacion = value; }
		}

	}
}
