/*
 * Carries one record's nine values as plain properties with no checks and no derived values. Each
 * getter returns exactly what its setter last stored.
 */
using System;

namespace Privenex.DAO.Contable
{
    public class Facturacion_Gravamenes_Aduaneros
    {
        #region Campos
        private string  _Carpeta = null;
		/// <summary>
		/// This default is the construction time, so an unassigned date is the moment the object
		/// was built, not DateTime.MinValue.
		/// </summary>
		private DateTime  _F_Comprobante = DateTime.Now;
        /// <summary>
        /// ComprobanteNombre is kept apart from N_Comprobante; neither is derived from the other.
        /// </summary>
        private string _ComprobanteNombre = null;
        /// <summary>
        /// Numbers and codes are held as decimals, like Tipo_Concepto, so large numeric values stay
        /// exact.
        /// </summary>
        private decimal  _N_Comprobante = 0;
        private decimal  _Tipo_Concepto = 0;
		private string  _Concepto = null;
		/// <summary>
		/// SubTotal and IVA_Gral_orig are stored independently; no total is computed from them
		/// here.
		/// </summary>
		private decimal  _SubTotal = 0;
		private decimal  _IVA_Gral_orig = 0;
        /// <summary>
        /// Detalle starts null, like the other strings, until a value is set.
        /// </summary>
        private string _Detalle = null;
        #endregion

        #region Propiedades
        public string Carpeta
        {
            get
            {
                return _Carpeta;
            }
            set
            {
                _Carpeta = value;
            }
        } 
        public DateTime F_Comprobante
        {
            get
            {
                return _F_Comprobante;
            }
            set
            {
                _F_Comprobante = value;
            }
        } 
        public string ComprobanteNombre
        {
            get
            {
                return _ComprobanteNombre;
            }
            set
            {
                _ComprobanteNombre = value;
            }
        }
        public decimal N_Comprobante
        {
            get
            {
                return _N_Comprobante;
            }
            set
            {
                _N_Comprobante = value;
            }
        }
        public decimal Tipo_Concepto
        {
            get
            {
                return _Tipo_Concepto;
            }
            set
            {
                _Tipo_Concepto = value;
            }
        }
        public string Concepto
        {
            get
            {
                return _Concepto;
            }
            set
            {
                _Concepto = value;
            }
        } 
        public decimal SubTotal
        {
            get
            {
                return _SubTotal;
            }
            set
            {
                _SubTotal = value;
            }
        }
		
		
		
        /// <summary>
        /// The value is returned unchanged; no rounding or sign check is applied.
        /// </summary>
        public decimal IVA_Gral_orig
        {
            get
            {
                return _IVA_Gral_orig;
            }
            set
            {
                _IVA_Gral_orig = value;
            }
        }
		        public string Detalle
        {
            get
            {
                return _Detalle;
            }
            set
            {
                _Detalle = value;
            }
        }
        #endregion
    }
}
