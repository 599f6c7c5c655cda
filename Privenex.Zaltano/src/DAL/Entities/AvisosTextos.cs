/*
 * A plain data holder pairing an integer identifier with a text value through read-write
 * properties over private fields, with no validation or other behaviour.
 */
namespace Privenex.Zaltano.DAL.Entities
{
	public class AvisosTextos
	{
		private int _id;
        private string _texto;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Texto
        {
            get
            {
                return _texto;
            }
            set
            {
                _texto = value;
            }
        }
	}
}
