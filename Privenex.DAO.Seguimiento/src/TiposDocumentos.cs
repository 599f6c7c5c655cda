/*
 * Holds a document type as an Id starting at 0 and a Documento text starting at null; ToString
 * returns Documento, so it yields null until set.
 */
namespace Privenex.DAO.Seguimiento
{
	public class TiposDocumentos
	{
		#region Campos y Propiedades
		private int _Id = 0;
		public int Id { 
			get { return _Id; }
            set { _Id = value; }
		}

		private string _Documento = null;
		public string Documento { 
			get { return _Documento; }
            set { _Documento = value; }
		}
		#endregion

		#region Metodos
		public override string ToString() {
			return _Documento;
		}
		#endregion
	}
}
