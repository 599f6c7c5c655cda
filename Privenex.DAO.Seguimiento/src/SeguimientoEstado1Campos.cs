/*
 * Public string fields that all start null: one Referencia plus ten generic slots, Campo1 to
 * Campo10, with no behavior or checks.
 */
namespace Privenex.DAO.Seguimiento
{
	public class SeguimientoEstado1Campos
	{
		public string Referencia = null;
		public string Campo1 = null;
		public string Campo2 = null;
		public string Campo3 = null;
		public string Campo4 = null;
		public string Campo5 = null;
		public string Campo6 = null;
		public string Campo7 = null;
		public string Campo8 = null;
		public string Campo9 = null;
		public string Campo10 = null;
	}
}
