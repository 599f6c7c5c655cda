/*
 * Holds a coded value record in plain get/set properties over private fields with no validation.
 * ToString returns Descripcion, so formatting the object shows that text, or null until
 * Descripcion is set.
 */
using System;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class CamposValores
    {
        private int _Id = 0;
        private int _IdCampo = 0;
        private string _Codigo = null;
        private string _Descripcion = null;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public int IdCampo
        {
            get { return _IdCampo; }
            set { _IdCampo = value; }
        }
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        public override string ToString()
        {
            return _Descripcion;
        }
        /// <summary>
        /// Orders by Descripcion using string.CompareTo, which compares culture-sensitively. A null
        /// other.Descripcion sorts this instance after it. A null Descripcion on this instance, or
        /// a null other, throws NullReferenceException.
        /// </summary>
        public int CompareTo(OrigenDestino other)
        {
            return this.Descripcion.CompareTo(other.Descripcion);
        }
    }
}
