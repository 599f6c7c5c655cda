/*
 * A mutable ID and description pair whose ToString and sort order both come from Descripcion.
 */
using System;


namespace Privenex.DAO.Seguimiento.Entities
{
    public class Aduanas: IComparable<Aduanas>
    {

        private string _ID = null;
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }

        }

        private string _Descripcion = null;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }

        }

        public override string ToString()
        {
            return _Descripcion;
        }

        #region IComparable<Aduanas> Members


        /// <summary>
        /// Uses the culture-sensitive string.CompareTo on Descripcion; it throws
        /// NullReferenceException if this instance's Descripcion or other is null, while a null
        /// other.Descripcion sorts before this one.
        /// </summary>
        public int CompareTo(Aduanas other)
        {
            return Descripcion.CompareTo(other.Descripcion);
        }

        #endregion
    }
}
