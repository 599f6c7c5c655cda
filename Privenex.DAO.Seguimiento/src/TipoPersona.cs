/*
 * Holds a person type's id, short name, name and description. ToString returns Nombre, which is
 * null until set, while NombreCorto starts as an empty string.
 */
namespace Privenex.DAO.Seguimiento
{
    public class TipoPersona
    {
        private int _Id = 0;
        private string _NombreCorto = "";
        private string _Nombre = null;
        private string _Descripcion = null;
        public int Id { get { return _Id; } set { _Id = value; } }
        public string NombreCorto { get { return _NombreCorto; } set { _NombreCorto = value; } }
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; } }
        public override string ToString()
        {
            return _Nombre;
        }
    }
}
