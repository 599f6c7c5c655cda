/*
 * Holds one pairing of an operation id and a template id as two integer properties, each 0 until
 * set.
 */
namespace Privenex.DAO.Seguimiento
{
    public class TemplatesOperaciones
    {
       
        private int _IdOperacion = 0;
        public int IdOperacion
        {
            get { return _IdOperacion; }
            set { _IdOperacion = value; }
        }

        private int _IdTemplate = 0;
        public int IdTemplate
        {
            get { return _IdTemplate; }
            set { _IdTemplate = value; }
        }
    }
}
