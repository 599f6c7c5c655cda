/*
 * Data holder for one Provincias row: Generadorid, Creadopor, Creadoel, Modificadopor,
 * Modificadoel and Provincia, each stored in a private field behind a plain get/set property with
 * no validation.
 */
using System;

namespace TalsaNia.Dao
{
    public class Provincias
    {
        #region "Propiedades"
        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }

        public decimal Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }

        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }

        public decimal Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }

        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }

        public string Provincia
        {
            get { return _Provincia; }
            set { _Provincia = value; }
        }

        /// <summary>
        /// Converting the object to a string gives the Provincia value; it is null until a name is
        /// assigned, since _Provincia starts as null.
        /// </summary>
        public override string ToString()
        {
            return _Provincia;
        }

        #endregion
#region "Atributos"
        decimal _Generadorid = 0;
        decimal _Creadopor = 0;
        /// <summary>
        /// Both timestamps start at DateTime.Now when the object is constructed, not at
        /// DateTime.MinValue, so an unset date still holds a real time.
        /// </summary>
        DateTime _Creadoel = DateTime.Now;
        decimal _Modificadopor = 0;
        DateTime _Modificadoel = DateTime.Now;
        string _Provincia = null;

        #endregion
#region "Constructores"
        public Provincias()
        { }
        #endregion

    }
}
