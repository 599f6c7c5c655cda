using System;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles
{
  /// <summary>
  /// Windows Forms entry point. STAThread is required for the UI thread and for COM-based dialogs.
  /// </summary>
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      // Must run before any control is created. Calling it later throws InvalidOperationException.
      Application.SetCompatibleTextRenderingDefault(false);

      // Iniciar la aplicación
      Application.Run(new Privenex.AgentesRoles.Frm.frmMain());
    }
  }
}
