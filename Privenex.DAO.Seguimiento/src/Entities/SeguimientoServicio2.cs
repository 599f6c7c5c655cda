/*
 * Holds one record's id, Carpeta, official number and date, creation and modification audit
 * fields, a group id, and a block flag with its user. The properties only read and write their
 * backing fields. There is no validation or change tracking, so any consistency between fields is
 * up to the code that fills them.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    /// <summary>
    /// Entidad SeguimientoServicio2
    /// </summary>
    public class SeguimientoServicio2
    {
        #region PrivateMemberVariables
        /// <summary>
        /// Zero until assigned, so an unsaved object cannot be told apart from one whose id really
        /// is 0.
        /// </summary>
        private int _id = 0;
        /// <summary>
        /// String fields start as null rather than empty, so anything reading them must handle
        /// null.
        /// </summary>
        private string _carpeta = null;
        private string _numeroOficializacion = null;
        /// <summary>
        /// Each DateTime field defaults to the local clock when the object is built, so an unfilled
        /// object still carries a real-looking date instead of DateTime.MinValue. Each field reads
        /// Now separately, so the three values can differ by a few ticks.
        /// </summary>
        private DateTime _fechaOficializacion = System.DateTime.Now;
        private DateTime _fechaCreacion = System.DateTime.Now;
        /// <summary>
        /// User and group identifiers are decimal while Id and Block are int, so copying values
        /// between them needs a conversion.
        /// </summary>
        private decimal _usuarioIdCreacion = 0;
        private DateTime _fechaModificacion = System.DateTime.Now;
        private decimal _usuarioIdModificacion = 0;
        private decimal _grupoId = 0;
        /// <summary>
        /// Block and UserBlock are stored side by side but not kept in step here; setting one never
        /// changes the other.
        /// </summary>
        private int _block = 0;
        private decimal _userBlock = 0;
        #endregion

        #region Properties Definition
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string Carpeta
        {
            get
            {
                return _carpeta;
            }
            set
            {
                _carpeta = value;
            }
        }
        public string NumeroOficializacion
        {
            get
            {
                return _numeroOficializacion;
            }
            set
            {
                _numeroOficializacion = value;
            }
        }
        public DateTime FechaOficializacion
        {
            get
            {
                return _fechaOficializacion;
            }
            set
            {
                _fechaOficializacion = value;
            }
        }
        public DateTime FechaCreacion
        {
            get
            {
                return _fechaCreacion;
            }
            set
            {
                _fechaCreacion = value;
            }
        }
        public decimal UsuarioIdCreacion
        {
            get
            {
                return _usuarioIdCreacion;
            }
            set
            {
                _usuarioIdCreacion = value;
            }
        }
        public DateTime FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }
            set
            {
                _fechaModificacion = value;
            }
        }
        public decimal UsuarioIdModificacion
        {
            get
            {
                return _usuarioIdModificacion;
            }
            set
            {
                _usuarioIdModificacion = value;
            }
        }
        public decimal GrupoId
        {
            get
            {
                return _grupoId;
            }
            set
            {
                _grupoId = value;
            }
        }
        public int Block
        {
            get
            {
                return _block;
            }
            set
            {
                _block = value;
            }
        }
        public decimal UserBlock
        {
            get
            {
                return _userBlock;
            }
            set
            {
                _userBlock = value;
            }
        }

        #endregion
    }
}
