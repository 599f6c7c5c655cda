/*
 * Plain data holder pairing a folder identifier, Carpeta, with a name, Nombre; both start as null
 * and are read and written through their backing fields without any checks.
 */
namespace Privenex.DAO.Contable
{
    public class Facturacion
    {
        private string _Carpeta = null;
        public string Carpeta
        {
            get
            {
                return this._Carpeta;
            }
            set
            {
                this._Carpeta = value;
            }
        }

        private string _Nombre = null;
        public string Nombre
        {
            get
            {
                return this._Nombre;
            }
            set
            {
                this._Nombre = value;
            }
        }
    }
}
