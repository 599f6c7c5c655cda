/*
 * Pairs a string ID with a description; ToString returns the description, and CompareTo orders
 * instances by ID so a list of them can be sorted.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    public class OrigenDestino : IComparable<OrigenDestino>
    {
        #region private props
        private string _ID = null;
        private string _Descripcion = null;
        #endregion
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        #region public methodes
        public override string ToString()
        {
            return _Descripcion;
        }
        #endregion
        #region IComparable<OrigenDestino> Members
        /// <summary>
        /// Uses string.CompareTo, a culture-sensitive comparison; a null ID on this instance or a
        /// null other throws NullReferenceException.
        /// </summary>
        public int CompareTo(OrigenDestino other)
        {
            return ID.CompareTo(other.ID);
        }
        #endregion

    }
}
