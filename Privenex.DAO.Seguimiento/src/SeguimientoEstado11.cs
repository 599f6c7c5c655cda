/*
 * A plain mutable record holder: each property only reads or writes its own backing field, with no
 * validation and no other logic.
 */
using System;
using Privenex.Util;

namespace Privenex.DAO.Seguimiento
{
    public class SeguimientoEstado11
    {
        /// <summary>
        /// Numeric fields start at zero and strings at null, so an instance never filled in reports
        /// Id 0 and null Carpeta and Descripcion.
        /// </summary>
        private int _Id = 0;
        private string _Carpeta = null;
        private string _Descripcion = null;
        /// <summary>
        /// DateTime.Now is evaluated separately for each field when the instance is constructed.
        /// Both stamps therefore start at that local time rather than DateTime.MinValue, and they
        /// may differ by a few ticks.
        /// </summary>
        private DateTime _FechaCreacion = DateTime.Now;
        private decimal _UsuarioIdCreacion = 0;
        private DateTime _FechaModificacion = DateTime.Now;
        private decimal _UsuarioIdModificacion = 0;
        private decimal _GrupoId = 0;
        private int _Block = 0;
        private decimal _UserBlock = 0;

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
