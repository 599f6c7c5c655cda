using System;

namespace Privenex.AgentesRoles.DTO
{
    /// <summary>
    /// Plain data holder for one country row; the first five fields follow the same layout as
    /// IVACondiciones.
    /// Filled by PaisesDA; NULL columns leave the default values here untouched.
    /// </summary>
    public class Paises
    {
        #region Properties

        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }

        public decimal Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }

        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }

        public decimal Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }

        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }

        public string Pais
        {
            get { return _Pais; }
            set { _Pais = value; }
        }

        #endregion

        #region Variables

        private decimal _Generadorid = 0;
        private decimal _Creadopor = 0;
        /// <summary>
        /// Both timestamps default to construction time, not to a database value.
        /// That value is sent on insert or update unless it is overwritten first.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        private decimal _Modificadopor = 0;
        private DateTime _Modificadoel = DateTime.Now;
        private string _Pais = null;

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when Pais is unset, so a list of fresh instances shows empty entries.
        /// </summary>
        public override string ToString()
        {
            return _Pais;
        }

        #endregion
    }
}
