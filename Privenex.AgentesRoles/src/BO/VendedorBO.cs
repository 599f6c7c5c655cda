/*
 * Plain holder for a vendedor's Id, Codigo, Nombre, Domicilio and Nivel, exposed through
 * IVendedorBO. Each property reads and writes its own backing field with no validation.
 */
namespace Privenex.AgentesRoles.BO
{
    /// <summary>
    /// datos mínimos de entidad vendedor a ser usados por el ABM de Agentes.
    /// </summary>
    public class VendedorBO : IVendedorBO
    {
        /// <summary>
        /// Until a loader fills them, Id stays 0 and all four strings stay null, so code reading an
        /// unfilled vendedor must allow for both.
        /// </summary>
        private int _Id = 0;
        private string _Codigo = null;
        private string _Nombre = null;
        private string _Domicilio = null;
        private string _Nivel = null;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }
        public string Domicilio
        {
            get { return _Domicilio; }
            set { _Domicilio = value; }
        }
        public string Nivel
        {
            get { return _Nivel; }
            set { _Nivel = value; }
        }
    }
}
