/*
 * Holds transfer-request fields as public fields that default to zero or null. ToString joins
 * BancoNombre and BancoCC with " - ", and a null part becomes empty text.
 */
namespace Privenex.DAO.Seguimiento.DA 
{
    public class V_DatosTransferenciaSolicitud
    {
        public override string ToString()
        {
            return BancoNombre + " - " + BancoCC;
        }

        public int Generadorid = 0;
        public string BancoNombre = null;
        public string BancoCC = null;
        public string TitularCuenta = null;
        public string CuitCuenta = null;
        public string CBU = null;
        public string CuitDespaduana = null;
        public int CodigoEstablecimiento = 0;
    }
}
