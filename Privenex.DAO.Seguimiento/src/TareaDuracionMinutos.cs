/*
 * Pairs a minute count with a description and has no other logic.
 */
namespace Privenex.DAO.Seguimiento
{
    public class TareaDuracionMinutos
    {
        #region Private Variables
        private int _Minutos = 0;
        private string _Descripcion = null;
        #endregion

        #region Public Properties

        public int Minutos
        {
            set { _Minutos = value; }
            get { return _Minutos; }
        }

        public string Descripcion
        {
            set { _Descripcion = value; }
            get { return _Descripcion; }
        }

        #endregion

        /// <summary>
        /// String conversion yields Descripcion, which is null until it is set.
        /// </summary>
        public override string ToString()
        {
            return _Descripcion;
        }
    }
}
