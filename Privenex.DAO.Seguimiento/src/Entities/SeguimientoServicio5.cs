/*
 * Holds one record as plain get/set properties over private fields, with no logic of its own. All
 * three dates are non-nullable and start at DateTime.Now at construction. The user and group ids
 * are decimals, while Id and Block are ints.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class SeguimientoServicio5
    {
        /// <summary>
        /// The constructor is empty; all starting values come from the field initializers.
        /// </summary>
        public SeguimientoServicio5() { }
        private int _Id = 0;
        private string _Carpeta = null;
        private string _NumeroOficializacion = null;
        /// <summary>
        /// Each DateTime.Now initializer runs separately when the object is built. The three dates
        /// are therefore in local time and may differ by a few ticks, and none of them can
        /// represent a missing date.
        /// </summary>
        private DateTime _FechaOficializacion = DateTime.Now;
        private DateTime _FechaCreacion = DateTime.Now;
        /// <summary>
        /// Decimal, as are UsuarioIdModificacion, GrupoId and UserBlock. Assigning one of them from
        /// an int works implicitly, but the reverse needs a cast.
        /// </summary>
        private decimal _UsuarioIdCreacion = 0;
        private DateTime _FechaModificacion = DateTime.Now;
        private decimal _UsuarioIdModificacion = 0;
        private decimal _GrupoId = 0;
        /// <summary>
        /// Block is an int starting at 0 and UserBlock is a separate decimal; the class does not
        /// keep the two consistent with each other.
        /// </summary>
        private int _Block = 0;
        private decimal _UserBlock = 0;
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }
        public string Carpeta
        {
            get
            {
                return this._Carpeta;
            }
            set
            {
                this._Carpeta = value;
            }
        }
        public string NumeroOficializacion
        {
            get
            {
                return this._NumeroOficializacion;
            }
            set
            {
                this._NumeroOficializacion = value;
            }
        }
        public DateTime FechaOficializacion
        {
            get
            {
                return this._FechaOficializacion;
            }
            set
            {
                this._FechaOficializacion = value;
            }
        }
        public DateTime FechaCreacion
        {
            get
            {
                return this._FechaCreacion;
            }
            set
            {
                this._FechaCreacion = value;
            }
        }
        public decimal UsuarioIdCreacion
        {
            get
            {
                return this._UsuarioIdCreacion;
            }
            set
            {
                this._UsuarioIdCreacion = value;
            }
        }
        public DateTime FechaModificacion
        {
            get
            {
                return this._FechaModificacion;
            }
            set
            {
                this._FechaModificacion = value;
            }
        }
        public decimal UsuarioIdModificacion
        {
            get
            {
                return this._UsuarioIdModificacion;
            }
            set
            {
                this._UsuarioIdModificacion = value;
            }
        }
        public decimal GrupoId
        {
            get
            {
                return this._GrupoId;
            }
            set
            {
                this._GrupoId = value;
            }
        }
        public int Block
        {
            get
            {
                return this._Block;
            }
            set
            {
                this._Block = value;
            }
        }
        public decimal UserBlock
        {
            get
            {
                return this._UserBlock;
            }
            set
            {
                this._UserBlock = value;
            }
        }
    }
}
