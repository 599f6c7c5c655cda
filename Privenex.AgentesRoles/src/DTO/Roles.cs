/*
 * Holds one role record as plain get/set properties backed by private fields: a decimal
 * Generadorid, creator and modifier ids with their timestamps, and the Rol text. RolesDA fills
 * instances from result-set columns and sends each property as a stored procedure parameter.
 */
using System;
using Privenex.AgentesRoles.Helper;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
    public class Roles
    {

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

        public String Rol
        {
            get { return _Rol; }
            set { _Rol = value; }
        }


        /// <summary>
        /// These defaults apply when a property is never set or when RolesDA skips a NULL column.
        /// Ids stay 0, both timestamps hold the local time at which the instance was constructed,
        /// and Rol stays null.
        /// </summary>
        private decimal _Generadorid = 0;
        private decimal _Creadopor = 0;
        private DateTime _Creadoel = DateTime.Now;
        private decimal _Modificadopor = 0;
        private DateTime _Modificadoel = DateTime.Now;
        private String _Rol = null;
    }
}
