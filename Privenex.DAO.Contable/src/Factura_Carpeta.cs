/*
 * Plain data holder for one voucher row linked to a Carpeta, with get/set properties over private
 * fields and no checks or database access of its own. Decimal fields start at zero and string
 * fields at null, so an instance that was never filled reads as zero amounts and missing text
 * rather than failing.
 */
namespace Privenex.DAO.Contable
{
    public class Factura_Carpeta
    {
        /// <summary>
        /// Stays null until set, so readers of Carpeta must allow for null.
        /// </summary>
        private string _Carpeta = null;
        public string Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }

        /// <summary>
        /// new decimal(0) equals 0m. A decimal can't be null, so an id that was never set reads as
        /// 0 and can't be told apart from a real id of 0.
        /// </summary>
        private decimal _IdComprobante = new decimal(0);
        public decimal IdComprobante
        {
            get { return _IdComprobante; }
            set { _IdComprobante = value; }
        }

        /// <summary>
        /// Kept separately from IdComprobante. Each is set on its own and nothing here keeps the
        /// two in step.
        /// </summary>
        private decimal _ComprobanteId = new decimal(0);
        public decimal ComprobanteId
        {
            get { return _ComprobanteId; }
            set { _ComprobanteId = value; }
        }

        private string _ComprobanteNombre = null;
        public string ComprobanteNombre
        {
            get { return _ComprobanteNombre; }
            set { _ComprobanteNombre = value; }
        }

        private string _N_Comprobante_Letra = null;
        public string N_Comprobante_Letra
        {
            get { return _N_Comprobante_Letra; }
            set { _N_Comprobante_Letra = value; }
        }
        private string _N_Comprobante_Sucursal = null;
        public string N_Comprobante_Sucursal
        {
            get { return _N_Comprobante_Sucursal; }
            set { _N_Comprobante_Sucursal = value; }
        }

        private decimal _N_Comprobante = new decimal(0);
        public decimal N_Comprobante
        {
            get { return _N_Comprobante; }
            set { _N_Comprobante = value; }
        }

        private decimal _Id_Ventas_Header = new decimal(0);
        public decimal Id_Ventas_Header
        {
            get { return _Id_Ventas_Header; }
            set { _Id_Ventas_Header = value; }
        }

        private decimal _idMonedaOp = new decimal(0);
        public  decimal idMonedaOp
        {
            get { return _idMonedaOp; }
            set { _idMonedaOp = value; }
        }
        private string _Moneda = null;
        public string Moneda
        {
            get { return _Moneda; }
            set { _Moneda = value; }
        }
        /// <summary>
        /// Total and TipodeCambio are independent values. The class computes no converted amount
        /// from them, and both default to 0.
        /// </summary>
        private decimal _TipodeCambio = new decimal(0);
        public decimal TipodeCambio
        {
            get { return _TipodeCambio; }
            set { _TipodeCambio = value; }
        }

        private decimal _Total = new decimal(0);
        public decimal Total
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }
}
