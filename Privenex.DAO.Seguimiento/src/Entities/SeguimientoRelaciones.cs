/*
 * Holds one link between a parent id and an IdSeguimiento. Both values start at 0, and the setters
 * store whatever they are given without any checks.
 */
namespace Privenex.DAO.Seguimiento.Entities
{
    /// <summary>
    /// Entidad SeguimientoRelaciones
    /// </summary>
    public class SeguimientoRelaciones
    {
        #region PrivateMemberVariables
        /// <summary>
        /// Zero is the unset value, and nothing here rejects it or tells it apart from a real id 0.
        /// </summary>
        private int _parentId = 0;
        private int _idSeguimiento = 0;
        #endregion

        #region Properties Definition
        public int ParentId
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }
        public int IdSeguimiento
        {
            get
            {
                return _idSeguimiento;
            }
            set
            {
                _idSeguimiento = value;
            }
        }

        #endregion
    }
}
