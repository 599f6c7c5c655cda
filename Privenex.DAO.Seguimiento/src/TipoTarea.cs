/*
 * Holds a task type's id, name and description; ToString returns Nombre, so the object displays by
 * name and yields null before a name is set.
 */
namespace Privenex.DAO.Seguimiento
{
    public class TipoTarea
    {
        private int _Id = 0;
        private string _Nombre = null;
        private string _Descripcion = null;
        public int Id { get { return _Id; } set { _Id = value; } }
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; } }
        public override string ToString()
        {
            return _Nombre;
        }
    }
}
