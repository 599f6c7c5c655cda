/*
 * Holds one SeguimientoContenedores record as plain get/set properties over private fields, with
 * no validation, defaults or logic of its own. Callers fill it and read it back; each property
 * stores exactly what it is given.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    /// <summary>
    /// Entity class for table 'SeguimientoContenedores'.
    /// </summary>
    public class SeguimientoContenedores
    {
        #region Private Member Variables
        /// <summary>
        /// Id is the only numeric field that is not nullable, so a new instance reports 0 for it
        /// rather than null.
        /// </summary>
        private Int32 id;
        private String carpeta;
        /// <summary>
        /// The nullable fields start as null, which lets a caller tell a value that was never
        /// assigned from a real date or number.
        /// </summary>
        private DateTime? fechaCreacion;
        private Int32? usuarioIdCreacion;
        private DateTime? fechaModificacion;
        private Int32? usuarioIdModificacion;
        private Int32? grupoId;
        private Int32? block;
        private Int32? userBlock;

        /// <summary>
        /// These fields are kept as given: nothing here checks that CantidadBultos or
        /// CantidadContenedores is non-negative, or that the strings are non-empty.
        /// </summary>
        private string nroBooking;
        private string tipoBultos;
        private int? cantidadBultos;
        private string terminal;
        private string codigoBultos;
        private int? cantidadContenedores;
        #endregion

        #region Public Properties

        /// <summary>
        /// Each property reads and writes its backing field directly, so a value that is set is
        /// read back unchanged with no conversion.
        /// </summary>
        public Int32 Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public String Carpeta
        {
            get { return this.carpeta; }
            set { this.carpeta = value; }
        }

        public DateTime? FechaCreacion
        {
            get { return this.fechaCreacion; }
            set { this.fechaCreacion = value; }
        }

        public Int32? UsuarioIdCreacion
        {
            get { return this.usuarioIdCreacion; }
            set { this.usuarioIdCreacion = value; }
        }

        public DateTime? FechaModificacion
        {
            get { return this.fechaModificacion; }
            set { this.fechaModificacion = value; }
        }

        public Int32? UsuarioIdModificacion
        {
            get { return this.usuarioIdModificacion; }
            set { this.usuarioIdModificacion = value; }
        }

        public Int32? GrupoId
        {
            get { return this.grupoId; }
            set { this.grupoId = value; }
        }

        public Int32? Block
        {
            get { return this.block; }
            set { this.block = value; }
        }

        public Int32? UserBlock
        {
            get { return this.userBlock; }
            set { this.userBlock = value; }
        }

        /// <summary>
        /// From here on the properties drop the this. prefix, but they follow the same pass-through
        /// pattern and behave identically.
        /// </summary>
        public string NroBooking
        {
            get { return nroBooking; }
            set { nroBooking = value; }
        }
        public string TipoBultos
        {
            get { return tipoBultos; }
            set { tipoBultos = value; }
        }
        public int? CantidadBultos
        {
            get { return cantidadBultos; }
            set { cantidadBultos = value; }
        }
        public string Terminal
        {
            get { return terminal; }
            set { terminal = value; }
        }
        public string CodigoBultos
        {
            get { return codigoBultos; }
            set { codigoBultos = value; }
        }
        public int? CantidadContenedores
        {
            get { return cantidadContenedores; }
            set { cantidadContenedores = value; }
        }
        
        #endregion


    }
}
