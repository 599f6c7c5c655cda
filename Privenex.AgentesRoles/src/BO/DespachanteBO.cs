namespace Privenex.AgentesRoles.BO
{
    /// <summary>
    /// datos mínimos de entidad despachante a ser usados por el ABM de Agentes. 
    /// </summary>
    public class DespachanteBO : IDespachanteBO
    {
        /// <summary>
        /// Id stays 0 and the strings stay null until the data layer fills them.
        /// </summary>
        private int _Id = 0;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _Cuit = null;

        public string Cuit
        {
            get { return _Cuit; }
            set { _Cuit = value; }
        }
        private string _Nombre = null;

        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }
    }
}
