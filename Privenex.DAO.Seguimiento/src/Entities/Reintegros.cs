/*
 * Holds the data of one reintegro as mutable properties, each a plain get/set over a private field
 * with no validation, conversion or change tracking. It has no methods and does no database work,
 * so code that fills or reads it must do any parsing itself. Amounts and the coefficient are kept
 * as strings, while the creation, update and modification dates are nullable.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class Reintegros
    {       
        /// <summary>
        /// An instance whose Id was never set reports 0.
        /// </summary>
        private int _Id = 0;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private String _Carpeta = null;

        public String Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }

        private String _NombreOperacion = null;

        public String NombreOperacion
        {
            get { return _NombreOperacion; }
            set { _NombreOperacion = value; }
        }
        
        private String _Cliente = null;

        public String Cliente
        {
            get { return _Cliente; }
            set { _Cliente = value; }
        }
              
        private String _Mercaderia = null;

        public String Mercaderia
        {
            get { return _Mercaderia; }
            set { _Mercaderia = value; }
        }
                
        private String _VuestraReferencia = null;

        public String VuestraReferencia
        {
            get { return _VuestraReferencia; }
            set { _VuestraReferencia = value; }
        }

        /// <summary>
        /// Unlike the other string fields it has no initializer, but as a reference field it still
        /// starts as null.
        /// </summary>
        private string _ObservacionReintegro;
        
        public string ObservacionReintegro
        {
            get { return _ObservacionReintegro; }
            set { _ObservacionReintegro = value; }
        }


        /// <summary>
        /// Without an access modifier this field is private. It is the only date given an initial
        /// value, the local clock at construction, so an unset FechaOficializacion returns the time
        /// the instance was created rather than an empty value.
        /// </summary>
        DateTime _FechaOficializacion = DateTime.Now;

        public DateTime FechaOficializacion
        {
            get { return _FechaOficializacion; }
            set { _FechaOficializacion = value; }
        }

        private String _NumeroOficializacion = null;

        public String NumeroOficializacion
        {
            get { return _NumeroOficializacion; }
            set { _NumeroOficializacion = value; }
        }
              
        private String _EstadoOficializacion = null;

        public String EstadoOficializacion
        {
            get { return _EstadoOficializacion; }
            set { _EstadoOficializacion = value; }
        }

        /// <summary>
        /// Nullable, so unlike FechaOficializacion it reads null until assigned.
        /// </summary>
        private System.Nullable<global::System.DateTime> _FechaCreacion;

        public System.Nullable<global::System.DateTime> FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }

        private System.Nullable<global::System.DateTime> _FechaActualizado;

        public System.Nullable<global::System.DateTime> FechaActualizado
        {
            get { return _FechaActualizado; }
            set { _FechaActualizado = value; }
        }

        /// <summary>
        /// Stored as text with no numeric parsing or format check here, so values such as
        /// "1.234,56" and "1234.56" are both kept exactly as given. MONTO_BASE and
        /// COEFICIENTE_APLICADO behave the same way.
        /// </summary>
        private String _MONTO = null;

        public String MONTO
        {
            get { return _MONTO; }
            set { _MONTO = value; }
        }
              
        private String _MONTO_BASE = null;

        public String MONTO_BASE
        {
            get { return _MONTO_BASE; }
            set { _MONTO_BASE = value; }
        }
                
        private String _COEFICIENTE_APLICADO = null;

        public String COEFICIENTE_APLICADO
        {
            get { return _COEFICIENTE_APLICADO; }
            set { _COEFICIENTE_APLICADO = value; }
        }
                
        private String _CODIGO_CONCEPTO = null;

        public String CODIGO_CONCEPTO
        {
            get { return _CODIGO_CONCEPTO; }
            set { _CODIGO_CONCEPTO = value; }
        }
        
        /// <summary>
        /// Reads 0 when never set.
        /// </summary>
        private int _IdEstadoReintegro = 0;

        public int IdEstadoReintegro
        {
            get { return _IdEstadoReintegro; }
            set { _IdEstadoReintegro = value; }
        }

        /// <summary>
        /// Like FechaCreacion and FechaActualizado, it is null until assigned.
        /// </summary>
        private System.Nullable<global::System.DateTime> _FechaModificado;

        public System.Nullable<global::System.DateTime> FechaModificado
        {
            get { return _FechaModificado; }
            set { _FechaModificado = value; }
        }

    }
}
