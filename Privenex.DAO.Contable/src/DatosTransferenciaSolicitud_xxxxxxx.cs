/*
 * Holds seven public, unvalidated fields. ToString returns only BancoNombre, which is null when it
 * has not been set.
 */
namespace Privenex.DAO.Contable
{
public class DatosTransferenciaSolicitud_xxxxxxx
{
    public int Generadorid = 0;
    public string BancoNombre = null;
    public string BancoCC = null;
    public string TitularCuenta = null;
    public string CuitCuenta = null;
    public string CBU = null;
    public string CuitDespaduana = null;

    public override string ToString()
    {
        return BancoNombre;
    }

}

}
