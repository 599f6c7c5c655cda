/*
 * Pairs an integer Id with a Referencia string. Id starts at 0 and Referencia as null, and neither
 * property validates its input.
 */
namespace Privenex.DAO.Seguimiento
{
    #region IdentityReferencias
    // Identity
    public class Referencias
    {
        #region Miembros
        
        private int                _Id = 0;
        private string             _Referencia = null;
        #endregion

        #region Propiedades
        public int Id
        {
            set { _Id = value; }
            get { return _Id; }
        }
        public string Referencia
        {
            set { _Referencia = value; }
            get { return _Referencia; }
        }
        #endregion
    }
    #endregion IdentityReferencias
}
