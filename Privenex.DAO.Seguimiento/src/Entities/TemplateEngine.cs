/*
 * Public fields pairing IdServicio, IdOperacion and IdTemplate with their names, plus Subregimen,
 * with no behavior.
 */
namespace Privenex.DAO.Seguimiento.Entities
{
	public class TemplateEngine
	{
		public int IdServicio;
		public string NombreServicio;
		public int IdOperacion;
		public string NombreOperacion;
		public int IdTemplate;
		public string NombreTemplate;
		public string Subregimen;
	}
}
