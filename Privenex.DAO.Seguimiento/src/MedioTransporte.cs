/*
 * Transport means with an id, a description and two string codes. ToString returns Descripcion, so
 * any control that shows items through ToString displays the description.
 */
namespace Privenex.DAO.Seguimiento
{
    public class MedioTransporte
    {
        private int _Id = 0;
        private string _Descripcion = null;
        private string _CodigoMaria = null;
        private string _IdVia = null;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        public string CodigoMaria
        {
            get { return _CodigoMaria; }
            set { _CodigoMaria = value; }
        }

        public string IdVia
        {
            get { return _IdVia; }
            set { _IdVia = value; }
        }

        /// <summary>
        /// Returns null when Descripcion has not been set.
        /// </summary>
        public override string ToString()
        {
            return _Descripcion;
        }
    }
}
