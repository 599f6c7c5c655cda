/*
 * Mutable record with an int Id and six string fields, each exposed as a bare get/set property
 * over a private field, with no validation, defaults logic or behaviour. A freshly built instance
 * has Id 0 and every string null, so a caller or loader must assign whatever values it needs
 * before use.
 */
namespace Privenex.DAO.Seguimiento
{
    public class SeguimientoEstado2
    {
        #region private props
            private int _Id = 0;
            private string _Carpeta = null;
            /// <summary>
            /// Kept as a string like NroOrdenCompra and NroReferencia, so values are stored exactly
            /// as given, with no numeric parsing or formatting.
            /// </summary>
            private string _NroDocTransporte = null;
            private string _NombreTransporte = null;
            private string _NroOrdenCompra = null;
            private string _NroReferencia = null;
            private string _Descripcion = null;
        #endregion
        
        #region public props

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }
        public string NroDocTransporte
        {
            get { return _NroDocTransporte; }
            set { _NroDocTransporte = value; }
        }
        public string NombreTransporte
        {
            get { return _NombreTransporte; }
            set { _NombreTransporte = value; }
        }
        public string NroOrdenCompra
        {
            get { return _NroOrdenCompra; }
            set { _NroOrdenCompra = value; }
        }
        public string NroReferencia
        {
            get { return _NroReferencia; }
            set { _NroReferencia = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        #endregion


    }
}
