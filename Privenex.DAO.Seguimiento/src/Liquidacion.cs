/*
 * Plain data holder with an integer Id starting at 0 and three strings, Codigo, Descripcion and
 * TipoLiquidacion, that start as null. Each property stores and returns its value unchanged, with
 * no validation.
 */
namespace Privenex.DAO.Seguimiento
{
    #region IdentityLiquidacion
    // Identity
    public class Liquidacion
    {
        #region Miembros

        /// <summary>
        /// Id is an int here, unlike the decimal keys used by AccesosPerfiles and Grupos.
        /// </summary>
        private int                _Id = 0;
        private string             _Codigo = null;
        private string             _Descripcion = null;
        private string             _TipoLiquidacion = null;
        #endregion

        #region Propiedades
        public int Id
        {
            set { _Id = value; }
            get { return _Id; }
        }
        public string Codigo
        {
            set { _Codigo = value; }
            get { return _Codigo; }
        }
        public string Descripcion
        {
            set { _Descripcion = value; }
            get { return _Descripcion; }
        }
        public string TipoLiquidacion
        {
            set { _TipoLiquidacion = value; }
            get { return _TipoLiquidacion; }
        }
        #endregion
    }
    #endregion IdentityLiquidacion
}
