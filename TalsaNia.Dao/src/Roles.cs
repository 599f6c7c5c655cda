/*
 * Holds one role record: the same audit fields as the other entity classes, defaulting to 0 and to
 * the local time at construction, plus a role name that starts as null. The properties pass values
 * through with no validation. Unlike Paises, it does not override ToString, so it prints as its
 * type name.
 */
using System;
using System.Data.SqlClient;

namespace TalsaNia.Dao
{
    public class Roles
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

        private string _Rol = null;
        public string Rol
        {
            get { return _Rol; }
            set { _Rol = value; }
        }


    }
}
