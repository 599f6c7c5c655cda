/*
 * Holds one tax condition as an Id and a description, both plain settable values, and uses the
 * description as its string form.
 */
namespace Privenex.DAO.Seguimiento {
    #region

    #endregion

    #region Classes

    public class CondicionIva {
        #region Atributos
        private int _Id = 0;
        private string _Descripcion = null;
        #endregion

        #region Propiedades
        public int Id {
            set { _Id = value; }
            get { return _Id; }
        }
        public string Descripcion {
            set { _Descripcion = value; }
            get { return _Descripcion; }
        }

        /// <summary>
        /// Returns the stored description, which stays null until Descripcion is set.
        /// </summary>
        public override string ToString()
        {
  	        return _Descripcion;
        }
        #endregion

        #region Constructores
        public CondicionIva() { }
        #endregion
    }

    #endregion
}
