/*
 * Plain data holder: every property reads and writes its own backing field with no validation or
 * logic. All starting values therefore come from the field initializers below.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    public class SeguimientoEstado10
    {
        private int _Id = 0;
        private string _Carpeta = null;
        private string _Descripcion = null;
        /// <summary>
        /// Set from DateTime.Now, which is local time, when the object is constructed. A fresh
        /// instance therefore carries its construction time until a caller overwrites it, and
        /// _FechaModificacion below works the same way.
        /// </summary>
        private DateTime _FechaCreacion = DateTime.Now;
        /// <summary>
        /// User and group identifiers are decimal and start at 0, so an unset value reads as 0
        /// rather than null.
        /// </summary>
        private decimal _UsuarioIdCreacion = 0;
        private DateTime _FechaModificacion = DateTime.Now;
        private decimal _UsuarioIdModificacion = 0;
        private decimal _GrupoId = 0;
        private int _Block = 0;
        private decimal _UserBlock = 0;
        /// <summary>
        /// These three dates are nullable and start as null, unlike the creation and modification
        /// dates. A fresh object can therefore tell a date never set apart from a real one.
        /// </summary>
        private DateTime? _FechaPresentado = null;
        private DateTime? _FechaAutorizado = null;
        private DateTime? _FechaCancelado = null;

        public DateTime? FechaPresentado
        {
            get { return _FechaPresentado; }
            set { _FechaPresentado = value; }
        }
        public DateTime? FechaAutorizado
        {
            get { return _FechaAutorizado; }
            set { _FechaAutorizado = value; }
        }
        public DateTime? FechaCancelado
        {
            get { return _FechaCancelado; }
            set { _FechaCancelado = value; }
        }
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        public DateTime FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }
        public decimal UsuarioIdCreacion
        {
            get { return _UsuarioIdCreacion; }
            set { _UsuarioIdCreacion = value; }
        }
        public DateTime FechaModificacion
        {
            get { return _FechaModificacion; }
            set { _FechaModificacion = value; }
        }
        public decimal UsuarioIdModificacion
        {
            get { return _UsuarioIdModificacion; }
            set { _UsuarioIdModificacion = value; }
        }
        public decimal GrupoId
        {
            get { return _GrupoId; }
            set { _GrupoId = value; }
        }
        public int Block
        {
            get { return _Block; }
            set { _Block = value; }
        }
        public decimal UserBlock
        {
            get { return _UserBlock; }
            set { _UserBlock = value; }
        }
    }
}
