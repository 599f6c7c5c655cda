/*
 * Holds a set of module, user and audit values as plain mutable fields behind get/set properties,
 * with no logic of its own. The values are a module ID, a user ID, five strings named Alta,
 * Modificacion, Baja, Consulta and Autorizacion, and creation and modification stamps. Every
 * property reads or writes its backing field directly. No value is validated, trimmed or
 * converted, and callers may set the properties in any order.
 */
namespace TalsaNia.Dao
{
    using System;

    public class AccesosPerfiles
    {
        /// <summary>
        /// Numeric identifiers here are decimal and start at 0M, so an ID that was never assigned
        /// reads as zero, not null, and cannot be told apart from a real zero.
        /// </summary>
        private decimal _Generadorid = 0M;
        private decimal _Creadopor = 0M;
        /// <summary>
        /// Both audit timestamps are filled from the local clock when the object is constructed,
        /// not when it is saved. A caller that loads an existing record must overwrite them, or
        /// they keep the construction time.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        private decimal _Modificadopor = 0M;
        private DateTime _Modificadoel = DateTime.Now;
        private decimal _ModuloID = 0M;
        /// <summary>
        /// The string fields start as null, and no setter turns null into an empty string, so
        /// readers of these properties must allow for null.
        /// </summary>
        private string _ModuloAcceso = null;
        private string _Alta = null;
        private string _Modificacion = null;
        private string _Baja = null;
        private string _Consulta = null;
        private string _Autorizacion = null;
        private decimal _Usuarioid = 0M;

        public decimal Generadorid
        {
            get
            {
                return this._Generadorid;
            }
            set
            {
                this._Generadorid = value;
            }
        }

        public decimal Creadopor
        {
            get
            {
                return this._Creadopor;
            }
            set
            {
                this._Creadopor = value;
            }
        }

        public DateTime Creadoel
        {
            get
            {
                return this._Creadoel;
            }
            set
            {
                this._Creadoel = value;
            }
        }

        public decimal Modificadopor
        {
            get
            {
                return this._Modificadopor;
            }
            set
            {
                this._Modificadopor = value;
            }
        }

        public DateTime Modificadoel
        {
            get
            {
                return this._Modificadoel;
            }
            set
            {
                this._Modificadoel = value;
            }
        }

        public decimal ModuloID
        {
            get
            {
                return this._ModuloID;
            }
            set
            {
                this._ModuloID = value;
            }
        }

        public string ModuloAcceso
        {
            get
            {
                return this._ModuloAcceso;
            }
            set
            {
                this._ModuloAcceso = value;
            }
        }

        public string Alta
        {
            get
            {
                return this._Alta;
            }
            set
            {
                this._Alta = value;
            }
        }

        public string Modificacion
        {
            get
            {
                return this._Modificacion;
            }
            set
            {
                this._Modificacion = value;
            }
        }

        public string Baja
        {
            get
            {
                return this._Baja;
            }
            set
            {
                this._Baja = value;
            }
        }

        public string Consulta
        {
            get
            {
                return this._Consulta;
            }
            set
            {
                this._Consulta = value;
            }
        }

        public string Autorizacion
        {
            get
            {
                return this._Autorizacion;
            }
            set
            {
                this._Autorizacion = value;
            }
        }

        /// <summary>
        /// Usuarioid is an independent value. Setting it does not touch ModuloID or any other
        /// field.
        /// </summary>
        public decimal Usuarioid
        {
            get
            {
                return this._Usuarioid;
            }
            set
            {
                this._Usuarioid = value;
            }
        }
    }
}
