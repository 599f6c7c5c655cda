/*
 * Console entry point that runs UtilSeguimiento.doImportarDatosConsultaOperaciones once between
 * two debug log markers, ignoring command-line arguments.
 */
namespace Privenex.Seguimiento.ActualizarCaratula.Cmd
{
    class Program
    {
        static void Main(string[] args)
        {
            Util.Log.MyLog.getLog().Debug("******* Entro Privenex.Seguimiento.ActualizarCaratula.Cmd **********");
            BO.Seguimiento.UtilSeguimiento.doImportarDatosConsultaOperaciones();
            // Logged only if the import returns without throwing, so a missing closing marker
            // points to a failed run.
            Util.Log.MyLog.getLog().Debug("******* Salio Privenex.Seguimiento.ActualizarCaratula.Cmd **********");
        }
    }
}
