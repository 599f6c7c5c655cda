/*
 * Holds one user record plus two text fields, NivelDescripcion and GrupoNombre. Each property is a
 * plain get/set wrapper with no checks, and the class has no loading code. Whatever fills an
 * instance must set every field; otherwise the field keeps its default: 0 for numbers, null for
 * strings and the construction time for the three DateTime fields.
 */
using Privenex.Users.Helper;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Privenex.Users.DTO
{
    public class UsuariosEx
    {
        #region NivelDescripcion

        /// <summary>
        /// Free text that nothing in this class keeps in step with NivelId; it is only as current
        /// as the code that last set it.
        /// </summary>
        private string _NivelDescripcion = null;

        public string NivelDescripcion
        {
            get { return _NivelDescripcion; }
            set { _NivelDescripcion = value; }
        }
        #endregion NivelDescripcion

        #region GrupoNombre

        /// <summary>
        /// Likewise free text, not tied to Grupoid by any code here.
        /// </summary>
        private string _GrupoNombre = null;

        public string GrupoNombre
        {
            get { return _GrupoNombre; }
            set { _GrupoNombre = value; }
        }
        #endregion GrupoNombre

        #region Data Members 

        #region Generadorid

        private decimal _Generadorid = 0;

        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }
        #endregion Generadorid

        #region Creadopor

        private decimal _Creadopor = 0;

        public decimal Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }
        #endregion Creadopor

        #region Creadoel

        /// <summary>
        /// Creadoel, Modificadoel and VencimientoPassword all start at the moment the instance is
        /// built and keep that value until assigned.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;

        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }
        #endregion Creadoel

        #region Modificadopor

        private decimal _Modificadopor = 0;

        public decimal Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }
        #endregion Modificadopor

        #region Modificadoel

        private DateTime _Modificadoel = DateTime.Now;

        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }
        #endregion Modificadoel

        #region Usuarioid

        private decimal _Usuarioid = 0;

        public decimal Usuarioid
        {
            get { return _Usuarioid; }
            set { _Usuarioid = value; }
        }
        #endregion Usuarioid

        #region NivelId

        private decimal _NivelId = 0;

        public decimal NivelId
        {
            get { return _NivelId; }
            set { _NivelId = value; }
        }
        #endregion NivelId

        #region Grupoid

        private decimal _Grupoid = 0;

        public decimal Grupoid
        {
            get { return _Grupoid; }
            set { _Grupoid = value; }
        }
        #endregion Grupoid

        #region UsuarioNombre

        private string _UsuarioNombre = null;

        public string UsuarioNombre
        {
            get { return _UsuarioNombre; }
            set { _UsuarioNombre = value; }
        }
        #endregion UsuarioNombre

        #region Email

        private string _Email = null;

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        #endregion Email

        #region UsuarioSmartID

        private string _UsuarioSmartID = null;

        public string UsuarioSmartID
        {
            get { return _UsuarioSmartID; }
            set { _UsuarioSmartID = value; }
        }
        #endregion UsuarioSmartID

        #region UsuarioPassord

        /// <summary>
        /// Holds the text exactly as assigned; this class neither transforms nor checks it.
        /// </summary>
        private string _UsuarioPassord = null;

        public string UsuarioPassord
        {
            get { return _UsuarioPassord; }
            set { _UsuarioPassord = value; }
        }
        #endregion UsuarioPassord

        #region VencimientoPassword

        /// <summary>
        /// Holds the construction time until set, so an instance that is never assigned a value
        /// carries the moment it was created.
        /// </summary>
        private DateTime _VencimientoPassword = DateTime.Now;

        public DateTime VencimientoPassword
        {
            get { return _VencimientoPassword; }
            set { _VencimientoPassword = value; }
        }
        #endregion VencimientoPassword

        #region UsuarioSmtp

        private string _UsuarioSmtp = null;

        public string UsuarioSmtp
        {
            get { return _UsuarioSmtp; }
            set { _UsuarioSmtp = value; }
        }
        #endregion UsuarioSmtp

        #region PasswordSmtp

        /// <summary>
        /// A plain string, stored as assigned, like UsuarioPassord.
        /// </summary>
        private string _PasswordSmtp = null;

        public string PasswordSmtp
        {
            get { return _PasswordSmtp; }
            set { _PasswordSmtp = value; }
        }
        #endregion PasswordSmtp

        #region SmtpEnableSsl

        /// <summary>
        /// An int rather than a bool; this class attaches no meaning to its values, and it starts
        /// at 0.
        /// </summary>
        private int _SmtpEnableSsl = 0;

        public int SmtpEnableSsl
        {
            get { return _SmtpEnableSsl; }
            set { _SmtpEnableSsl = value; }
        }
        #endregion SmtpEnableSsl

        #region SmtpPuerto

        /// <summary>
        /// Zero until set; no range is enforced here.
        /// </summary>
        private int _SmtpPuerto = 0;

        public int SmtpPuerto
        {
            get { return _SmtpPuerto; }
            set { _SmtpPuerto = value; }
        }
        #endregion SmtpPuerto

        #region SmtpServer

        private string _SmtpServer = null;

        public string SmtpServer
        {
            get { return _SmtpServer; }
            set { _SmtpServer = value; }
        }
        #endregion SmtpServer

        #endregion Data Members
    }
}
