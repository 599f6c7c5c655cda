/*
 * Logs in as two users in turn and prints the rights a HelperPermisos subclass reports for module
 * 106. While those checks run, a WinForms timer closes the modal dialogs they open. Then, only
 * when the default web proxy points at the local machine, it starts a Python quote server on that
 * proxy's port and prints quotes and pase-dólar figures through CotizacionDivisas. The server is
 * killed in a finally block, so it stops even if a quote call throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Privenex.Seguimiento.Helper;
using TalsaNia.Dao;

namespace Privenex.Examples
{
    /// <summary>
    /// Part 008 (Privenex.Seguimiento.Helper): the rights of Admin and operador on module 106
    /// through a HelperPermisos subclass (as 006's HelperUsers), then dollar quotes and pase-dólar
    /// figures from the quote service. The service is stubs/Cotizaciones/server.py, reached as the
    /// HTTP proxy that the .config names (system.net/defaultProxy, http://127.0.0.1:PORT); this
    /// example starts it on that port and stops it at the end.
    /// </summary>
    public static class Part008
    {
        private class HelperClientes106 : HelperPermisos
        {
            public override int getIdModulo()
            {
                return 106;
            }
        }

        public static void Run()
        {
            // Permission checks show a MessageBox on each refusal; answer them at once.
            Timer closer = new Timer { Interval = 200 };
            // Only the first modal form is closed per tick, because closing one changes
            // Application.OpenForms during the foreach. The modal dialog's own message loop
            // delivers the ticks, so the timer fires while a check below waits on it.
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f.Modal) { f.Close(); return; } };
            closer.Start();
            foreach (string user in new[] { "Admin", "operador" })
            {
                // The returned user is ignored; the checks that follow rely on this login, with
                // each password equal to the user name.
                Factory.getLogin(user, user);
                HelperClientes106 permisos = new HelperClientes106();
                Console.WriteLine("Module 106, " + user + ": Autorizado " + permisos.Autorizado() + ", Consulta " + permisos.Consulta()
                    + ", Alta " + permisos.Alta() + ", Baja " + permisos.Baja() + ", Modificacion " + permisos.Modificacion());
            }
            closer.Stop();

            Uri service = new Uri("http://api.cotizaciones.example/api/divisas");
            // GetProxy gives back the request Uri itself when no proxy applies, so the equality
            // test below detects that case; otherwise the proxy's port is where the server is
            // started.
            Uri proxy = WebRequest.DefaultWebProxy == null ? service : WebRequest.DefaultWebProxy.GetProxy(service);
            if (proxy == service || proxy.Host != "127.0.0.1")
            {
                Console.WriteLine("The .config names no quote service (system.net/defaultProxy on 127.0.0.1): no quotes.");
                return;
            }
            // The script path below is relative, so the search walks up from the executable's
            // folder to the first one that holds stubs.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
            ProcessStartInfo start = new ProcessStartInfo("python3", "stubs/Cotizaciones/server.py --port " + proxy.Port)
            { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process server = Process.Start(start))
            {
                // Standard error is read asynchronously and dropped, while standard output is read
                // only once below.
                server.ErrorDataReceived += (s, e) => { };
                server.BeginErrorReadLine();
                // This blocks until the server writes its first line, so the quote calls start
                // after it has printed something.
                Console.WriteLine("Quote service: " + server.StandardOutput.ReadLine() + " (rates from stubs/Cotizaciones/rates.csv)");
                try
                {
                    Console.WriteLine("Dollar (DOL) buyer: " + CotizacionDivisas.getCotizacionDolar("DOL", "COMPRADOR")
                        + ", seller: " + CotizacionDivisas.getCotizacionDolar("DOL", "VENDEDOR"));
                    Console.WriteLine("Euro (060) seller on 2024-03-05: " + CotizacionDivisas.getCotizacionDolar("060", "2024-03-05", "VENDEDOR"));
                    Console.WriteLine("Euro pase dolar: costs " + CotizacionDivisas.getPaseDolarCostos("060", "COMPRADOR")
                        + ", insurance " + CotizacionDivisas.getPaseDolarSeguro("060", "VENDEDOR")
                        + ", freight on 2024-03-04 " + CotizacionDivisas.getPaseDolarFlete("060", "2024-03-04", "COMPRADOR"));
                    // A code the service does not know, showing what getCotizacionDolar returns
                    // for it.
                    Console.WriteLine("Unknown currency XYZ: " + CotizacionDivisas.getCotizacionDolar("XYZ", "COMPRADOR"));
                }
                finally
                {
                    server.Kill();
                }
            }
        }
    }
}
