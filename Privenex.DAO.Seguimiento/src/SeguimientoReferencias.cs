/*
 * Data holder that ties a Referencia to a record through IdSeguimiento and carries a description,
 * an observation text, a group ID and creation and modification audit fields. Every numeric field
 * defaults to 0, and both timestamps default to the local time at construction, so an object that
 * was never filled from the database still carries dates. The properties store and return values
 * unchanged.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    #region IdentitySeguimientoReferencias
    // Identity
    public class SeguimientoReferencias
    {
        #region Miembros

        private int                _Id = 0;
        /// <summary>
        /// IdSeguimiento is an int, while the user and group IDs below are decimal, the same type
        /// AccesosPerfiles uses for its user and group IDs.
        /// </summary>
        private int                _IdSeguimiento = 0;
        private string             _Referencia = null;
        private string             _Descripcion = null;
        /// <summary>
        /// Because of this default, an unset FechaCreacion cannot be told apart from a real one by
        /// its value alone.
        /// </summary>
        private DateTime           _FechaCreacion = DateTime.Now;
        private decimal            _UsuarioIdCreacion = 0;
        private DateTime           _FechaModificacion = DateTime.Now;
        private decimal            _UsuarioIdModificacion = 0;
        private decimal            _GrupoId = 0;
        /// <summary>
        /// Observacion and Descripcion are separate free-text fields; both can stay null.
        /// </summary>
        private string             _Observacion = null;
        #endregion

        #region Propiedades
        public int Id
        {
            set { _Id = value; }
            get { return _Id; }
        }
        public int IdSeguimiento
        {
            set { _IdSeguimiento = value; }
            get { return _IdSeguimiento; }
        }
        public string Referencia
        {
            set { _Referencia = value; }
            get { return _Referencia; }
        }
        public string Descripcion
        {
            set { _Descripcion = value; }
            get { return _Descripcion; }
        }
        public DateTime FechaCreacion
        {
            set { _FechaCreacion = value; }
            get { return _FechaCreacion; }
        }
        public decimal UsuarioIdCreacion
        {
            set { _UsuarioIdCreacion = value; }
            get { return _UsuarioIdCreacion; }
        }
        public DateTime FechaModificacion
        {
            set { _FechaModificacion = value; }
            get { return _FechaModificacion; }
        }
        public decimal UsuarioIdModificacion
        {
            set { _UsuarioIdModificacion = value; }
            get { return _UsuarioIdModificacion; }
        }
        public decimal GrupoId
        {
            set { _GrupoId = value; }
            get { return _GrupoId; }
        }
        public string Observacion
        {
            set { _Observacion = value; }
            get { return _Observacion; }
        }
        #endregion
    }
    #endregion IdentitySeguimientoReferencias
}
