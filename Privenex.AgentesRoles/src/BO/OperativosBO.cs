/*
 * Plain holder for an operativo's Id and Nombre, with no checks on either. ToString returns
 * Nombre, so list controls show the name, or nothing while it is unset.
 */
namespace Privenex.AgentesRoles.BO
{
    /// <summary>
    /// datos mínimos de entidad operativo.
    /// </summary>
    public class OperativosBO
    {
        private int _Id = 0;
        private string _Nombre = null;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        public override string ToString()
        {
            return _Nombre;
        }
    }
}
