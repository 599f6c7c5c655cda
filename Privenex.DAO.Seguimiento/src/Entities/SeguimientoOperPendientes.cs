/*
 * Holds one record as plain get/set properties over private fields, with no logic of its own. Both
 * dates are non-nullable and are set to DateTime.Now when the object is constructed. A new
 * instance therefore already reports a creation time and a processed time equal to the moment it
 * was built.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class SeguimientoOperPendientes
    {
        public SeguimientoOperPendientes() { }
        private int _Id = 0;
        private string _Despacho = null;
        private string _Destinacion = null;
        private string _DeclaracionACancelar = null;
        /// <summary>
        /// Plain ints that start at 0; the class does not check them against any other record.
        /// </summary>
        private int _IntencionRoot = 0;
        private int _IntencionPadre = 0;
        private int _Procesado = 0;
        /// <summary>
        /// DateTime.Now is evaluated separately for each field at construction, so the two initial
        /// values are in local time and can differ by a few ticks.
        /// </summary>
        private DateTime _FechaCreacion = DateTime.Now;
        /// <summary>
        /// Not nullable, so the field holds its construction time until a caller assigns another
        /// value; it cannot express a missing date.
        /// </summary>
        private DateTime _FechaProcesado = DateTime.Now;
        /// <summary>
        /// A decimal, unlike the int Id, so converting from decimal to int needs an explicit cast.
        /// </summary>
        private decimal _UsuarioIdModificacion = 0;
        private string _Interno = null;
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
        public string Despacho
        {
            get
            {
                return this._Despacho;
            }
            set
            {
                this._Despacho = value;
            }
        }
        public string Destinacion
        {
            get
            {
                return this._Destinacion;
            }
            set
            {
                this._Destinacion = value;
            }
        }
        public string DeclaracionACancelar
        {
            get
            {
                return this._DeclaracionACancelar;
            }
            set
            {
                this._DeclaracionACancelar = value;
            }
        }
        public int IntencionRoot
        {
            get
            {
                return this._IntencionRoot;
            }
            set
            {
                this._IntencionRoot = value;
            }
        }
        public int IntencionPadre
        {
            get
            {
                return this._IntencionPadre;
            }
            set
            {
                this._IntencionPadre = value;
            }
        }
        public int Procesado
        {
            get
            {
                return this._Procesado;
            }
            set
            {
                this._Procesado = value;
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
        public DateTime FechaProcesado
        {
            get
            {
                return this._FechaProcesado;
            }
            set
            {
                this._FechaProcesado = value;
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
        public string Interno
        {
            get
            {
                return this._Interno;
            }
            set
            {
                this._Interno = value;
            }
        }
    }
}
