/*
 * Holds one group record as a mutable object whose properties mirror the columns that GruposDA
 * sends to and reads from the group stored procedures. New instances start with null strings, zero
 * decimals and both timestamps set to the moment of construction. Those defaults remain whenever a
 * reader column is null.
 */
using System;

namespace Privenex.Users.DTO
{

    public class Grupos
    {

        private string _GeneradorID = null;

        public string GeneradorID
        {
            get
            {
                return _GeneradorID;
            }
            set
            {
                _GeneradorID = value;
            }
        }

        private decimal _Grupoid = 0;

        public decimal Grupoid
        {
            get
            {
                return _Grupoid;
            }
            set
            {
                _Grupoid = value;
            }
        }

        private decimal _Creadopor = 0;

        public decimal Creadopor
        {
            get
            {
                return _Creadopor;
            }
            set
            {
                _Creadopor = value;
            }
        }

        /// <summary>
        /// Both timestamp fields are set with DateTime.Now when the object is built. An object that
        /// is never given other values carries its local construction time into GruposInsert and
        /// GruposUpDate.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;

        public DateTime Creadoel
        {
            get
            {
                return _Creadoel;
            }
            set
            {
                _Creadoel = value;
            }
        }

        private decimal _Modificadopor = 0;

        public decimal Modificadopor
        {
            get
            {
                return _Modificadopor;
            }
            set
            {
                _Modificadopor = value;
            }
        }

        private DateTime _Modificadoel = DateTime.Now;

        public DateTime Modificadoel
        {
            get
            {
                return _Modificadoel;
            }
            set
            {
                _Modificadoel = value;
            }
        }

        private string _GrupoNombre = null;

        public string GrupoNombre
        {
            get
            {
                return _GrupoNombre;
            }
            set
            {
                _GrupoNombre = value;
            }
        }

        private string _Autorizante = null;

        public string Autorizante
        {
            get
            {
                return _Autorizante;
            }
            set
            {
                _Autorizante = value;
            }
        }

        /// <summary>
        /// Controls that display items through ToString show the group name. The result is null
        /// until GrupoNombre is set.
        /// </summary>
        public override string ToString()
        {
            return _GrupoNombre;
        }

    #region Constructors

        public Grupos()
        {
        }
    #endregion
    }

}
