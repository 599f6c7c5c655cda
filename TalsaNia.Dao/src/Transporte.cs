/*
 * Plain entity for a Transporte record holding Id, Cuit and Nombre; Id starts at 0 and both
 * strings start at null.
 */
namespace TalsaNia.Dao
{
    public class Transporte
    {
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
        public string Cuit
        {
            get
            {
                return _Cuit;
            }
            set
            {
                _Cuit = value;
            }
        }
        public string Nombre
        {
            get
            {
                return _Nombre;
            }
            set
            {
                _Nombre = value;
            }
        }
        /// <summary>
        /// Returns only Nombre, so two instances with the same Nombre but different Cuit print
        /// alike.
        /// </summary>
        public override string ToString()
        {
            return _Nombre;
        }
        private int _Id = 0;
        private string _Cuit = null;
        private string _Nombre = null;
    }
}
