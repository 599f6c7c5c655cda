/*
 * Holds a record with an Id, two text fields, three timestamps and three decimal identifiers; each
 * public property reads and writes a private backing field with no checks or other logic.
 */
namespace Privenex.DAO.Seguimiento
{
    using System;

    public class SeguimientoEstado6
    {

        #region Private Variables
        private int _Id = 0;
        /// <summary>
        /// Text fields start as null, not as empty strings.
        /// </summary>
        private string _Carpeta = null;
        private string _NumeroOficializacion = null;
        /// <summary>
        /// DateTime.Now is evaluated for each new instance, so an unset date holds the local time
        /// at which the object was built rather than a blank value; FechaCreacion and
        /// FechaModificacion start the same way.
        /// </summary>
        private DateTime _FechaOficializacion = DateTime.Now;
        private DateTime _FechaCreacion = DateTime.Now;
        /// <summary>
        /// new decimal() is zero, so the three decimal identifiers read 0 until set.
        /// </summary>
        private decimal _UsuarioIdCreacion = new decimal();
        private DateTime _FechaModificacion = DateTime.Now;
        private decimal _UsuarioIdModificacion = new decimal();
        private decimal _GrupoId = new decimal();

        #endregion

        #region Public Properties

        public int Id
        {
            set { _Id = value; }
            get { return _Id; }
        }

        public string Carpeta
        {
            set { _Carpeta = value; }
            get { return _Carpeta; }
        }

        public string NumeroOficializacion
        {
            set { _NumeroOficializacion = value; }
            get { return _NumeroOficializacion; }
        }

        public DateTime FechaOficializacion
        {
            set { _FechaOficializacion = value; }
            get { return _FechaOficializacion; }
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

        #endregion
    }
}
