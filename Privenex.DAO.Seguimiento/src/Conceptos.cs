/*
 * Holds one Conceptos record as five settable properties, each reading and writing a private field
 * with no checks.
 */
namespace Privenex.DAO.Seguimiento
{
    public class Conceptos
    {
        private int _Id = 0;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// The only text field starts null while the numeric fields start at zero, so readers must
        /// allow for a missing Concepto.
        /// </summary>
        private string _Concepto = null;
        public string Concepto
        {
            get { return _Concepto; }
            set { _Concepto = value; }
        }

        private int _Gravado = 0;
        public int Gravado
        {
            get { return _Gravado; }
            set { _Gravado = value; }
        }

        private decimal _Iva = 0;
        public decimal Iva
        {
            get { return _Iva; }
            set { _Iva = value; }
        }

        private int _IdTipoDeCambio = 0;
        public int IdTipoDeCambio
        {
            get { return _IdTipoDeCambio; }
            set { _IdTipoDeCambio = value; }
        }
    }
}
