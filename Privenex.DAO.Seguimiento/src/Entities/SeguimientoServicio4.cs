/*
 * Holds a record keyed by Id and Carpeta with a NumeroOficializacion and FechaOficializacion,
 * creation and modification stamps with the user ids that made them, a GrupoId, and a Block value
 * paired with UserBlock. Properties are plain get/set wrappers with no validation, and the type is
 * marked serializable so all fields travel together.
 */
using System;


namespace Privenex.DAO.Seguimiento.Entities
{
    [Serializable]
    public class SeguimientoServicio4
    {
        #region Variables

        private int _Id = 0;
        private string _Carpeta = null;
        private string _NumeroOficializacion = null;
        /// <summary>
        /// Three dates are stamped with DateTime.Now for each instance, so a new object never holds
        /// DateTime.MinValue; code that loads stored values must overwrite them.
        /// </summary>
        private DateTime _FechaOficializacion = DateTime.Now;
        private DateTime _FechaCreacion = DateTime.Now;
        /// <summary>
        /// User ids are decimal, matching GrupoId, and stay at 0 until assigned.
        /// </summary>
        private decimal _UsuarioIdCreacion = 0;
        private DateTime _FechaModificacion = DateTime.Now;
        private decimal _UsuarioIdModificacion = 0;
        private decimal _GrupoId = 0;
        /// <summary>
        /// Block is an int and UserBlock a decimal, and the class does not keep them consistent, so
        /// changing one leaves the other as it was.
        /// </summary>
        private int _Block = 0;
        private decimal _UserBlock = 0;

        #endregion

        #region Propiedades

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

        public string NumeroOficializacion
        {
            get { return _NumeroOficializacion; }
            set { _NumeroOficializacion = value; }
        }

        public DateTime FechaOficializacion
        {
            get { return _FechaOficializacion; }
            set { _FechaOficializacion = value; }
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
            get
            {
                return _Block;
            }
            set
            {
                _Block = value;
            }
        }

        /// <summary>
        /// Setting UserBlock does not change Block; callers that lock or release a record must
        /// update both properties themselves.
        /// </summary>
        public decimal UserBlock
        {
            get
            {
                return _UserBlock;
            }
            set
            {
                _UserBlock = value;
            }
        }
        #endregion
    }
}
