/*
 * Plain record of a cancelling receipt; its amounts are nullable decimals, so an unknown total
 * stays null instead of zero.
 */
namespace Privenex.DAO.Contable
{
    public class Facturacion_Recibos_Cancelatorios
    {
        public string Carpeta = null;
        public string TipoComprobante = null;
        public string ComprobanteNumero = null;
        public string ReciboNumero = null;
        public decimal? TotalRecibo = null;
        public decimal? ImporteCancelado = null;

        public Facturacion_Recibos_Cancelatorios()
        {
        }
    }
}
