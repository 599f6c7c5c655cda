/*
 * Holds an id and descripcion pair as strings through plain get/set properties with no checks, and
 * both start null.
 */
using System.Data.SqlClient;
using Privenex.Util;
using Privenex.Util.Log;

using Privenex.Zaltano.DAL.Entities;

namespace Privenex.Zaltano.DAL.Entities
{
    /// <summary>
    /// Tipo de embalaje.
    /// </summary>
    public class tipoemb
    {
        #region Propiedades
        private string _id;
        private string _descripcion;

        /// <summary>
        /// id is a string, so comparisons are textual: "01" and "1" are different ids.
        /// </summary>
        public string id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        public string descripcion
        {
            get { return this._descripcion; }
            set { this._descripcion = value; }
        }

       
        #endregion
    }
}
