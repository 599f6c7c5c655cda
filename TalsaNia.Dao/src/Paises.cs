/*
 * Holds one country record as pass-through properties with no validation. The audit fields default
 * to 0 and to the local time at construction. The country name starts as null. ToString returns
 * that name, so the object can be shown as text directly.
 */
using System;
using System.Data.SqlClient;

namespace TalsaNia.Dao
{
    public class Paises
    {
        private decimal _Generadorid = 0;
        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }

        private decimal _Creadopor = 0;
        public decimal Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }

        private DateTime _Creadoel = DateTime.Now;
        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }

        private decimal _Modificadopor = 0;
        public decimal Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }

        private DateTime _Modificadoel = DateTime.Now;
        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }

        private string _Pais = null;
        public string Pais
        {
            get { return _Pais; }
            set { _Pais = value; }
        }

        /// <summary>
        /// Returns the field as is, so a fresh object whose name is still null yields null rather
        /// than an empty string.
        /// </summary>
        public override string ToString()
        {
            return _Pais;
        }

    }
}
