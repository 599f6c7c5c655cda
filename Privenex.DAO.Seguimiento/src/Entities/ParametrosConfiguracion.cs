namespace Privenex.DAO.Seguimiento.Entities
{
    /// <summary>
    /// Clase utilizada para almacenar/recuperar los valores para parametros de configuracion
    /// </summary>
    public class ParametrosConfiguracion
    {
        // Representa el valor de cada propiedad de la clase

        /// <summary>
        /// Representa el nombre del parametro de configuración
        /// </summary>
        private string _Nombre = null;

        /// <summary>
        /// Representa el valor del parametro de configuración
        /// </summary>
        private string _Valor = null;

        /// <summary>
        /// Representa la descripcion del parametro de configuración
        /// </summary>
        private string _Descripcion = null;

        /// <summary>
        /// Obtiene el nombre del parametro de configuración
        /// </summary>
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        /// <summary>
        /// Obtiene el valor del parametro de configuración
        /// </summary>
        public string Valor
        {
            get { return _Valor; }
            set { _Valor = value; }
        }

        /// <summary>
        /// Obtiene la descripcion de la configuración
        /// </summary>
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        
    }
}
