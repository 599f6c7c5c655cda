/*
 * Carries a single text value in one settable property that starts as null, with no other state or
 * behaviour.
 */
namespace Privenex.Zaltano.DAL.Entities
    {
    public class conpresu
        {

        #region Propertys

        string concepto = null;
        public string Concepto
            {
            get { return concepto; }
            set { concepto = value; }
            }
        
        #endregion

        #region Ctor

        public conpresu()
            {
            }

        #endregion
        }
    }
