/*
 * Plain data holder with seven fields, each exposed by a get/set property that reads and writes it
 * directly with no checks; there is no database or validation logic here.
 */
#region Usings

using System;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using TalsaNia.Dao.Helper;
using Privenex.Util.Log;
using System.Windows.Forms;

#endregion

namespace TalsaNia.Dao
{
    public class Roles_Autorizados
    {
        #region Atributos

        /// <summary>
        /// The decimal ids start at 0 until a caller sets them.
        /// </summary>
        private decimal _Generadorid = 0;
        private decimal _Creadopor = 0;
        /// <summary>
        /// Both timestamps take the local clock time at the moment the object is built, so a new
        /// instance carries creation and modification times even if the caller sets neither.
        /// </summary>
        private DateTime _Creadoel = System.DateTime.Now;
        private decimal _Modificadopor = 0;
        private DateTime _Modificadoel = System.DateTime.Now;
        private decimal _Id_Agente = 0;
        private decimal _Id_Rol = 0;
        #endregion

        #region Constructor

        #endregion

        #region Propiedades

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

        public decimal Id_Agente
        {
            get { return _Id_Agente; }
            set { _Id_Agente = value; }
        }

        public decimal Id_Rol
        {
            get { return _Id_Rol; }
            set { _Id_Rol = value; }
        }

        #endregion
    }
}
