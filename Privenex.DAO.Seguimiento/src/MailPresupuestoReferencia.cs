/*
 * Plain data holder for one reference line tied to a mail record through IdPresupuestoMail; it
 * only stores values and checks nothing, so callers must fill and validate each field.
 */
using System;
using TalsaNia.Dao;

namespace Privenex.DAO.Seguimiento
{
	public class MailPresupuestoReferencia
	{
		private System.Int32 _Id = 0;
		private System.Int32 _IdPresupuestoMail = 0;
		/// <summary>
		/// Strings start as null rather than empty, so an instance whose Referencia or Descripcion
		/// was never assigned hands null to any reader.
		/// </summary>
		private System.String _Referencia = null;
		private System.String _Descripcion = null;

		public int Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		public int IdPresupuestoMail
		{
			get { return _IdPresupuestoMail; }
			set { _IdPresupuestoMail = value; }
		}
		public string Referencia
		{
			get { return _Referencia; }
			set { _Referencia = value; }
		}
		public string Descripcion
		{
			get { return _Descripcion; }
			set { _Descripcion = value; }
		}
	}
}
