/*
 * Holds one group record as plain properties that can be set and have no validation. Numeric IDs
 * and the audit user fields start at 0, both audit timestamps start at the local time the object
 * is created, and the two text fields start as null.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    #region IdentityGrupos
    // Identity
    public class Grupos
    {
        #region Miembros
        private decimal            _ID = 0;
        private decimal            _Creadopor = 0;
        /// <summary>
        /// DateTime.Now is evaluated for each instance at construction, so an object never loaded
        /// from the database carries its creation time instead of a stored value.
        /// </summary>
        private DateTime           _Creadoel = DateTime.Now;
        private decimal            _Modificadopor = 0;
        private DateTime           _Modificadoel = DateTime.Now;
        /// <summary>
        /// Grupoid is a separate field from ID, and nothing in this class links the two.
        /// </summary>
        private decimal            _Grupoid = 0;
        private string             _GrupoNombre = null;
        /// <summary>
        /// Autorizante is a free string that can stay null; no format is enforced.
        /// </summary>
        private string             _Autorizante = null;
        #endregion

        #region Propiedades
        public decimal ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        public decimal Creadopor
        {
            set { _Creadopor = value; }
            get { return _Creadopor; }
        }
        public DateTime Creadoel
        {
            set { _Creadoel = value; }
            get { return _Creadoel; }
        }
        public decimal Modificadopor
        {
            set { _Modificadopor = value; }
            get { return _Modificadopor; }
        }
        public DateTime Modificadoel
        {
            set { _Modificadoel = value; }
            get { return _Modificadoel; }
        }
        public decimal Grupoid
        {
            set { _Grupoid = value; }
            get { return _Grupoid; }
        }
        public string GrupoNombre
        {
            set { _GrupoNombre = value; }
            get { return _GrupoNombre; }
        }
        public string Autorizante
        {
            set { _Autorizante = value; }
            get { return _Autorizante; }
        }
        #endregion
    }
    #endregion IdentityGrupos
}
