/*
 * Each CambiarClave call creates a new frmCambiarClave and shows it with ShowDialog; the
 * constructor does nothing.
 */
namespace Privenex.Users
{
    public class CRUDCambioDeClave
    {
        public void CambiarClave()
        {
            frmCambiarClave f = new frmCambiarClave();
            f.ShowDialog();
         
        }

        public CRUDCambioDeClave()
        {

        }

    }
}
