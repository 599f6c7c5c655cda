/*
 * A mutable code and description pair with no validation, so setters accept any value including
 * null; ToString returns Descripcion and so yields null until that property is set.
 */
using System.Xml.Serialization;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class Canal
    {

        private string _Codigo = null;
        
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }


        private string _Descripcion = null;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        public override string ToString()
        {
            return _Descripcion;
        }
    }
}
