/*
 * Holds one reference row as a Referencia name and its Valor text, plus an integer Id, through
 * plain properties. Referencia and Valor start null.
 */
namespace Privenex.Zaltano
{
    public class ReferenciasZaltano
    {
        
        /// <summary>
        /// Id is never filled by ReferenciasZaltanoDA, so it stays 0.
        /// </summary>
        private int _Id = 0;
        private string _Referencia = null;
        private string _Valor = null;
        
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Referencia
        {
            get { return _Referencia; }
            set { _Referencia = value; }
        }
        /// <summary>
        /// Valor is always text, so numeric values arrive in their string form.
        /// </summary>
        public string Valor
        {
            get { return _Valor; }
            set { _Valor = value; }
        }
      
    }
}
