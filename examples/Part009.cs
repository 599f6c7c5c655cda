using System;
using System.Linq;
using System.Windows.Forms;
using Privenex.Seguimiento.Presupuesto;

namespace Privenex.Examples
{
    /// <summary>
    /// Part 009 (Privenex.Seguimiento.Presupuesto): opens the budget list of a folder, as 010 does
    /// after its licence check (`Examples.exe 009 [CARPETA]`); the list logs in and creates the
    /// folder when it doesn't exist yet.
    /// </summary>
    public static class Part009
    {
        public static void Run()
        {
            string carpeta = Environment.GetCommandLineArgs().Skip(2).FirstOrDefault() ?? "EJEMPLO009";
            Application.Run(new frmSeguimientoListPresupuesto(carpeta));
        }
    }
}
