/*
 * Plain field record; client id defaults to zero, strings to empty.
 */
namespace Privenex.DAO.Contable
{
    public class CarpetaMovimientoContable
    {
        public int id_cliente = 0;
        public string Cuit = "";
        public string Nombre = "";
        public string Carpeta = "";
    }
}
