/*
 * Plain data holder for a group record: an identifier, audit fields for who created and modified
 * it and when, the group name and an authoriser value, with no validation or persistence of its
 * own.
 */
using System;
using System.Data.SqlClient;
using TalsaNia.Dao.Helper;
using Privenex.Persistence;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace TalsaNia.Dao
{
    /// <summary>
    /// This object represents the properties and methods of a Grupos.
    /// </summary>
    public class Grupos
    {
        /// <summary>
        /// Unlike the decimal identifiers in the other record types here, this one is a string and
        /// starts as null.
        /// </summary>
        private string _GeneradorID = null;
        public string GeneradorID
        {
            get { return _GeneradorID; }
            set { _GeneradorID = value; }
        }

        private decimal _Grupoid = new decimal();
        public decimal Grupoid
        {
            get { return _Grupoid; }
            set { _Grupoid = value; }
        }

        private decimal _Creadopor = new decimal();
        public decimal Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }

        /// <summary>
        /// Both timestamps default to the moment the instance is built, so an object that is never
        /// assigned carries its construction time rather than a minimum date.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }

        private decimal _Modificadopor = new decimal();
        public decimal Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }

        private DateTime _Modificadoel = DateTime.Now;
        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }

        private string _GrupoNombre = null;
        public string GrupoNombre
        {
            get { return _GrupoNombre; }
            set { _GrupoNombre = value; }
        }

        private string _Autorizante = null;
        public string Autorizante
        {
            get { return _Autorizante; }
            set { _Autorizante = value; }
        }

        /// <summary>
        /// String conversion of a group shows its name; it yields null while GrupoNombre is unset.
        /// </summary>
        public override string ToString()
        {
            return _GrupoNombre;
        }

    }
}
