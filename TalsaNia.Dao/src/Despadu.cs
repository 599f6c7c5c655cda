/*
 * Carries an integer Id and two strings, Cuit and Nombre, as a plain data holder. The properties
 * pass values straight to and from their fields; Id starts at 0 and both strings start as null.
 */
namespace TalsaNia.Dao
{

    public class Despadu
    {
        private int _Id = 0;
        private string _Cuit = null;
        private string _Nombre = null;

        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }

        public string Cuit
        {
            get
            {
                return this._Cuit;
            }
            set
            {
                this._Cuit = value;
            }
        }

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
