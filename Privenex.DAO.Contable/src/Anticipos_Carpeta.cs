/*
 * Holds one record's values as plain get/set properties with no validation. Any value is stored
 * exactly as given, including negative amounts or null strings.
 */
using System;

namespace Privenex.DAO.Contable
{
    public class Anticipos_Carpeta
    {
        #region Campos
        private string _Carpeta = null;
        /// <summary>
        /// This default is set when the instance is constructed. An object that is never assigned a
        /// date carries its creation time, not an empty date.
        /// </summary>
        private DateTime _F_Comprobante = DateTime.Now;
        /// <summary>
        /// Numeric fields start at 0 and strings at null until they are assigned.
        /// </summary>
        private decimal _N_Comprobante = 0;
        private decimal _Total = 0;
        /// <summary>
        /// IdMonedaOp and Moneda are independent fields; setting one does not update the other.
        /// </summary>
        private decimal _IdMonedaOp = 0;
        private string _Moneda = null;
        /// <summary>
        /// TipodeCambio is stored as a decimal, so fractional rates keep their exact decimal
        /// digits.
        /// </summary>
        private decimal _TipodeCambio = 0;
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
        public decimal Total
        {
            get
            {
                return _Total;
            }
            set
            {
                _Total = value;
            }
        }
        public decimal IdMonedaOp
        {
            get
            {
                return _IdMonedaOp;
            }
            set
            {
                _IdMonedaOp = value;
            }
        }
        public string Moneda
        {
            get
            {
                return _Moneda;
            }
            set
            {
                _Moneda = value;
            }
        }
        public decimal TipodeCambio
        {
            get
            {
                return _TipodeCambio;
            }
            set
            {
                _TipodeCambio = value;
            }
        }
        #endregion
    }
}
