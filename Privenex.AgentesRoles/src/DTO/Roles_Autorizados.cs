/*
 * Holds one Roles_Autorizados record as plain get/set properties. It carries the same Generadorid
 * and creator/modifier audit fields as Roles, plus the decimal Id_Agente and Id_Rol values that
 * the record pairs together. The type only carries values and contains no database access.
 */
using System;
using Privenex.AgentesRoles.Helper;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
    public class Roles_Autorizados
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


        /// <summary>
        /// Unset ids, Id_Agente and Id_Rol included, start at 0, and both timestamps start at the
        /// local time at which the instance is constructed.
        /// </summary>
        private decimal _Generadorid = 0;
        private decimal _Creadopor = 0;
        private DateTime _Creadoel = DateTime.Now;
        private decimal _Modificadopor = 0;
        private DateTime _Modificadoel = DateTime.Now;
        private decimal _Id_Agente = 0;
        private decimal _Id_Rol = 0;
    }
}
