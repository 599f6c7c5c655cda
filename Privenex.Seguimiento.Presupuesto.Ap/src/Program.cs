/*
 * Runs a single-instance Windows Forms app. A named mutex stops a second copy, and a late-bound
 * COM license check gates startup. The list form opens only when exactly one command-line argument
 * is given. Any exception on that path is shown as a license error and logged, and the mutex is
 * released whenever this process created it.
 */
using System;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.Seguimiento.Presupuesto.Apps
{
    class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // True only if this process created the named mutex. Because initiallyOwned is true,
            // it then also owns it, which the later ReleaseMutex call requires.
            bool createdNew;

            //only a instance of single instance app
            System.Threading.Mutex mtx = new System.Threading.Mutex(true, "SeguiZaltano", out createdNew);

            if (createdNew)
            {
                try
                {
                    //validacion de la licencia
                    Type PrivenexDLL2 = Type.GetTypeFromProgID("alphadll2.cls_main");

                    // If the ProgID is not registered, GetTypeFromProgID returns null, so
                    // CreateInstance throws and control goes to the catch.
                    Object tipoCls_Main = Activator.CreateInstance(PrivenexDLL2);

                    // A late-bound call whose result is cast to bool; a non-bool return throws
                    // InvalidCastException, which is also caught.
                    bool isValidPrivenex = (bool)PrivenexDLL2.InvokeMember("csys_validate", System.Reflection.BindingFlags.InvokeMethod, null, tipoCls_Main, new Object[] { "2" });

                    if (!isValidPrivenex)
                        Application.Exit();
                    else
                    {
                        //quiere decir que no hay argumentos
                        if(args.Length != 1)
                            MessageBox.Show("El listado de presupuesto no se puede iniciar o se ejecuto fuera del contexto. ");

                        //quiere decir que si hay argumento
                        if (args.Length == 1)
                        {
                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);
                            // Run blocks until the form closes, so the mutex stays held for the
                            // app's lifetime.
                            Application.Run(new frmSeguimientoListPresupuesto(args[0]));
                        }
                    }

                }
                catch (Exception exc)
                {
                    MessageBox.Show("Error en licencia, por favor ejecute el aplicativo de licencia.", "Privenex Seguimiento.");
                    // This catch also receives any exception thrown while the form runs, and
                    // reports it as a license error too.
                    MyLog.getLog().Debug("frmLogin_Load, Error en licencia. " + exc.Message);

                    Application.Exit();
                }
                finally
                {
                    //en cualquier caso libera el mutex
                    mtx.ReleaseMutex();
                }
            }
            else
            {
                // Another process holds the mutex name, so this copy opens nothing and returns.
                MessageBox.Show("El presupuesto se encuentra abierto. Por favor cierre la aplicación. ", "Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
