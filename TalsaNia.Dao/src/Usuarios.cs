/*
 * Holds one user's record: audit fields, identity and group and level keys, login and SMTP
 * settings, plus two checks that map NivelId to permission tiers. Numeric keys are decimal,
 * strings start null, and the three DateTime fields take DateTime.Now at construction, so a fresh
 * instance never holds DateTime.MinValue there. esAdmin and esAlMenosJefeOperaciones read only
 * NivelId, so changing the level codes means changing both.
 */
namespace TalsaNia.Dao
{
    public class Usuarios
    {
        public decimal Generadorid
        {
            get
            {
                return _Generadorid;
            }
            set
            {
                _Generadorid = value;
            }
        }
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
        public System.DateTime Creadoel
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
        public System.DateTime Modificadoel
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
        public decimal Usuarioid
        {
            get
            {
                return _Usuarioid;
            }
            set
            {
                _Usuarioid = value;
            }
        }
        public decimal NivelId
        {
            get
            {
                return _NivelId;
            }
            set
            {
                _NivelId = value;
            }
        }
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
        public string UsuarioNombre
        {
            get
            {
                return _UsuarioNombre;
            }
            set
            {
                _UsuarioNombre = value;
            }
        }
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                _Email = value;
            }
        }
        public string UsuarioSmartID
        {
            get
            {
                return _UsuarioSmartID;
            }
            set
            {
                _UsuarioSmartID = value;
            }
        }
        public string UsuarioPassord
        {
            get
            {
                return _UsuarioPassord;
            }
            set
            {
                _UsuarioPassord = value;
            }
        }
        /// <summary>
        /// Defaults to the construction time, so unless it is assigned, the value is already at or
        /// before the current time when first read.
        /// </summary>
        public System.DateTime VencimientoPassword
        {
            get
            {
                return _VencimientoPassword;
            }
            set
            {
                _VencimientoPassword = value;
            }
        }
        public string UsuarioSmtp
        {
            get
            {
                return _UsuarioSmtp;
            }
            set
            {
                _UsuarioSmtp = value;
            }
        }
        public string PasswordSmtp
        {
            get
            {
                return _PasswordSmtp;
            }
            set
            {
                _PasswordSmtp = value;
            }
        }
        /// <summary>
        /// Kept as an int rather than a bool; nothing in this class interprets it beyond holding
        /// its value, which is 0 by default.
        /// </summary>
        public int SmtpEnableSsl
        {
            get
            {
                return _SmtpEnableSsl;
            }
            set
            {
                _SmtpEnableSsl = value;
            }
        }
        public int SmtpPuerto
        {
            get
            {
                return _SmtpPuerto;
            }
            set
            {
                _SmtpPuerto = value;
            }
        }
        public string SmtpServer
        {
            get
            {
                return _SmtpServer;
            }
            set
            {
                _SmtpServer = value;
            }
        }
        private decimal _Generadorid = new decimal(0);
        private decimal _Creadopor = new decimal(0);
        /// <summary>
        /// Takes the local clock when the object is built, not when it is stored, and keeps that
        /// value unless the Creadoel setter overwrites it.
        /// </summary>
        private System.DateTime _Creadoel = System.DateTime.Now;
        private decimal _Modificadopor = new decimal(0);
        /// <summary>
        /// Like _Creadoel and _VencimientoPassword, this takes the local time at construction
        /// rather than when the record is saved.
        /// </summary>
        private System.DateTime _Modificadoel = System.DateTime.Now;
        private decimal _Usuarioid = new decimal(0);
        /// <summary>
        /// Level code checked by the two permission methods at the end of the class; its default of
        /// 0 passes neither check.
        /// </summary>
        private decimal _NivelId = new decimal(0);
        private decimal _Grupoid = new decimal(0);
        private string _UsuarioNombre = null;
        private string _Email = null;
        private string _UsuarioSmartID = null;
        private string _UsuarioPassord = null;
        private System.DateTime _VencimientoPassword = System.DateTime.Now;
        private string _UsuarioSmtp = null;
        private string _PasswordSmtp = null;
        private int _SmtpEnableSsl = 0;
        private int _SmtpPuerto = 0;
        private string _SmtpServer = null;
        /// <summary>
        /// True only when NivelId equals 1. The int literal is converted to decimal and decimal
        /// equality ignores scale, so 1.0m also matches.
        /// </summary>
        public bool esAdmin()
        {
            if (NivelId == 1)
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// A wider tier than esAdmin that accepts NivelId 1 or 4. For example, 4 returns true here
        /// but false from esAdmin, and any other value, such as 2 or 3, returns false.
        /// </summary>
        public bool esAlMenosJefeOperaciones()
        {
            if (NivelId == 1)
            {
                return true;
            }
            else if (NivelId == 4)
            {
                return true;
            }
            else return false;
        }
    }
}
