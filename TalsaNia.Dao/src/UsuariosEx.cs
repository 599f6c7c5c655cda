/*
 * Holds a user's values together with level and group IDs and their names, a password with an
 * expiry date, SMTP connection settings, and creation and modification audit stamps. Every
 * property is a direct pass-through to its backing field, so the class enforces no relationship
 * between values. For example, NivelId and NivelDescripcion can be set independently and may
 * disagree.
 */
namespace TalsaNia.Dao
{
    using System;

    public class UsuariosEx
    {
        /// <summary>
        /// Decimal IDs default to 0M, so a zero Usuarioid, NivelId or Grupoid cannot be told apart
        /// from one that was never assigned.
        /// </summary>
        private decimal _Generadorid = 0M;
        private decimal _Creadopor = 0M;
        /// <summary>
        /// Creadoel, Modificadoel and VencimientoPassword are all initialised from DateTime.Now at
        /// construction. A fresh instance therefore already reports a password expiry of the moment
        /// it was built, and code that compares VencimientoPassword with the current time will
        /// treat it as already reached unless it is set.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        private decimal _Modificadopor = 0M;
        private DateTime _Modificadoel = DateTime.Now;
        private decimal _Usuarioid = 0M;
        private decimal _NivelId = 0M;
        private decimal _Grupoid = 0M;
        /// <summary>
        /// String fields start null and no setter substitutes an empty string, so null checks fall
        /// to the caller.
        /// </summary>
        private string _UsuarioNombre = null;
        private string _Email = null;
        private string _UsuarioSmartID = null;
        private string _UsuarioPassord = null;
        private DateTime _VencimientoPassword = DateTime.Now;
        private string _NivelDescripcion = null;
        private string _UsuarioSmtp = null;
        private string _PasswordSmtp = null;
        /// <summary>
        /// SmtpEnableSsl is an int rather than a bool, and this class does not define which values
        /// mean enabled. It defaults to 0.
        /// </summary>
        private int _SmtpEnableSsl = 0;
        /// <summary>
        /// SmtpPuerto defaults to 0, which is not a usable port number. A caller building a mail
        /// client from this object needs a loaded or assigned value first.
        /// </summary>
        private int _SmtpPuerto = 0;
        private string _SmtpServer = null;
        private string _GrupoNombre = null;

        public string NivelDescripcion
        {
            get
            {
                return this._NivelDescripcion;
            }
            set
            {
                this._NivelDescripcion = value;
            }
        }

        public string GrupoNombre
        {
            get
            {
                return this._GrupoNombre;
            }
            set
            {
                this._GrupoNombre = value;
            }
        }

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

        public decimal NivelId
        {
            get
            {
                return this._NivelId;
            }
            set
            {
                this._NivelId = value;
            }
        }

        public decimal Grupoid
        {
            get
            {
                return this._Grupoid;
            }
            set
            {
                this._Grupoid = value;
            }
        }

        public string UsuarioNombre
        {
            get
            {
                return this._UsuarioNombre;
            }
            set
            {
                this._UsuarioNombre = value;
            }
        }

        public string Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                this._Email = value;
            }
        }

        public string UsuarioSmartID
        {
            get
            {
                return this._UsuarioSmartID;
            }
            set
            {
                this._UsuarioSmartID = value;
            }
        }

        public string UsuarioPassord
        {
            get
            {
                return this._UsuarioPassord;
            }
            set
            {
                this._UsuarioPassord = value;
            }
        }

        public DateTime VencimientoPassword
        {
            get
            {
                return this._VencimientoPassword;
            }
            set
            {
                this._VencimientoPassword = value;
            }
        }

        public string UsuarioSmtp
        {
            get
            {
                return this._UsuarioSmtp;
            }
            set
            {
                this._UsuarioSmtp = value;
            }
        }

        public string PasswordSmtp
        {
            get
            {
                return this._PasswordSmtp;
            }
            set
            {
                this._PasswordSmtp = value;
            }
        }

        public int SmtpEnableSsl
        {
            get
            {
                return this._SmtpEnableSsl;
            }
            set
            {
                this._SmtpEnableSsl = value;
            }
        }

        public int SmtpPuerto
        {
            get
            {
                return this._SmtpPuerto;
            }
            set
            {
                this._SmtpPuerto = value;
            }
        }

        /// <summary>
        /// SmtpServer, UsuarioSmtp and PasswordSmtp start as null, so nothing here supplies a
        /// default mail host or account.
        /// </summary>
        public string SmtpServer
        {
            get
            {
                return this._SmtpServer;
            }
            set
            {
                this._SmtpServer = value;
            }
        }
    }
}
