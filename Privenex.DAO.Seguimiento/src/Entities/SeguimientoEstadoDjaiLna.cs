/*
 * Links one record, by its own Id, to a parent Djai id and an Lna id. The three integers are plain
 * get/set pairs with no checks, and the empty constructor leaves each of them at 0.
 */
namespace Privenex.DAO.Seguimiento.Entities {
    #region

    #endregion

    #region Classes

    public class SeguimientoEstadoDjaiLna {
        #region Atributos
        private int _Id = 0;
        private int _ParentIdDjai = 0;
        private int _IdLna = 0;
        #endregion

        #region Propiedades
        public int Id {
            set { _Id = value; }
            get { return _Id; }
        }
        public int ParentIdDjai {
            set { _ParentIdDjai = value; }
            get { return _ParentIdDjai; }
        }
        public int IdLna {
            set { _IdLna = value; }
            get { return _IdLna; }
        }
        #endregion

        #region Constructores

        public SeguimientoEstadoDjaiLna() { }

        #endregion
    }

    #endregion
}
