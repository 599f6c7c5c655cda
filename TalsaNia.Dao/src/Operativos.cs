/*
 * Plain entity holding the Id and Nombre values that OperativosDA reads and writes; Id starts at 0
 * and Nombre at null until assigned.
 */
namespace TalsaNia.Dao
{
    public class Operativos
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
        /// Returns Nombre as is, so an instance whose Nombre was never set yields null.
        /// </summary>
        public override string ToString()
        {
            return _Nombre;
        }
        private int _Id = 0;
        private string _Nombre = null;
    }
}
