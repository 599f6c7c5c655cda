/*
 * Tests the module permission helper and the currency quote lookups. The permission tests log in
 * with Factory.getLogin and read the rights of module 106 through the nested subclass. They then
 * apply those rights to a toolbar built by Toolbar and read back the disabled button names with
 * Disabled. Tests that log in as another user end in a finally block that logs in as Admin again.
 * The quote tests start a Python HTTP server through QuoteService, which sends every WebRequest
 * through that server by replacing WebRequest.DefaultWebProxy and puts the old proxy back on
 * Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Privenex.Seguimiento.Helper;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Xunit;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 008 (Privenex.Seguimiento.Helper): the per-module permission base through a subclass
    /// for module 106 (as 006's HelperUsers, which stays out of the build: 005's HelperClientes is
    /// the copy built), and the currency quotes against stubs/Cotizaciones (its
    /// rates.csv), which the code reaches as its HTTP proxy.
    /// </summary>
    public class HelperTests
    {
        /// <summary>The permission helper of module 106, written as 006's HelperUsers.</summary>
        private class HelperUsers : HelperPermisos
        {
            /// <summary>
            /// Sets the module whose rights the inherited checks read, and the tests assert 106
            /// back before relying on it.
            /// </summary>
            public override int getIdModulo()
            {
                return 106;
            }
        }

        /// <summary>
        /// Starts the quote stand-in on a free port and makes it the default proxy of WebRequest
        /// (the code reads nothing else; a program sets it in its .config with system.net/defaultProxy).
        /// </summary>
        private sealed class QuoteService : IDisposable
        {
            /// <summary>
            /// Started in the constructor and owned by this object, so Dispose kills it and
            /// releases it.
            /// </summary>
            private readonly Process _server;
            private readonly IWebProxy _before = WebRequest.DefaultWebProxy;

            public QuoteService()
            {
                // The server is asked for port 0 and reports the port it got on its first stdout
                // line. Setting WorkingDirectory to Db.Root makes the relative script path
                // resolve.
                ProcessStartInfo start = new ProcessStartInfo("python3", "stubs/Cotizaciones/server.py --port 0")
                { WorkingDirectory = Db.Root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                _server = Process.Start(start);
                // Reading stderr asynchronously and discarding it keeps a full stderr pipe from
                // blocking the server.
                _server.ErrorDataReceived += (s, e) => { };
                _server.BeginErrorReadLine();
                // Blocks until the server prints its first line, and gives null if the process
                // closes stdout without printing.
                string line = _server.StandardOutput.ReadLine();
                if (line == null || !line.StartsWith("listening")) throw new InvalidOperationException("the quote stand-in did not start");
                WebRequest.DefaultWebProxy = new WebProxy(new Uri("http://" + line.Substring("listening on ".Length)), false);
            }

            public void Dispose()
            {
                // The proxy is restored first, so later tests see the original proxy even if Kill
                // throws.
                WebRequest.DefaultWebProxy = _before;
                // Kill throws on a process that has already exited, hence the HasExited check.
                if (!_server.HasExited) _server.Kill();
                _server.Dispose();
            }
        }

        /// <summary>
        /// Eight buttons, enabled by default, each with Name set to its text so that Disabled can
        /// report it.
        /// </summary>
        private static ToolStrip Toolbar()
        {
            ToolStrip bar = new ToolStrip();
            foreach (string name in new[] { "strBtnOpen", "strBtnInsert", "strBtnDelete", "strBtnUpdate", "strBtnSave", "strBtnSearch", "strBtnPrint", "strBtnSalir" })
                bar.Items.Add(new ToolStripButton(name) { Name = name });
            return bar;
        }

        private static string[] Disabled(ToolStrip bar)
        {
            // Keeps toolbar order, so the assertions compare ordered arrays such as Open, Insert,
            // Delete.
            return bar.Items.Cast<ToolStripItem>().Where(i => !i.Enabled).Select(i => i.Name).ToArray();
        }

        // ---- jobs ----

        [Fact]
        public void HelperPermisos_gives_Admin_every_right_on_module_106()
        {
            Db.Ready();
            // A non-null result means the login succeeded, and the permission checks below depend
            // on it.
            Assert.NotNull(Factory.getLogin("Admin", "Admin"));
            HelperUsers permisos = new HelperUsers();
            Assert.Equal(106, permisos.getIdModulo());
            Assert.True(permisos.Autorizado());
            Assert.True(permisos.Consulta());
            Assert.True(permisos.Alta());
            Assert.True(permisos.Baja());
            Assert.True(permisos.Modificacion());
            // setPermisos is given a form that holds the bar, and disposing the form also disposes
            // the bar.
            using (Form form = new Form())
            {
                ToolStrip bar = Toolbar();
                form.Controls.Add(bar);
                permisos.setPermisos(form, bar);
                // With every right granted, no button is disabled.
                Assert.Empty(Disabled(bar));
            }
        }

        [Fact]
        public void CotizacionDivisas_gives_the_quotes_of_two_currencies_and_of_a_date()
        {
            // The using block stops the server and restores the proxy even when an assertion
            // fails.
            using (new QuoteService())
            {
                // Latest row of the rates file.
                Assert.Equal(840.2500m.ToString(), CotizacionDivisas.getCotizacionDolar("DOL", "COMPRADOR"));
                // decimal.ToString keeps the scale and follows the current culture, so 925.9000m
                // prints four decimals with the culture's separator. The returned string must
                // match that exactly.
                Assert.Equal(925.9000m.ToString(), CotizacionDivisas.getCotizacionDolar("060", "VENDEDOR"));
                Assert.Equal(1.0860m.ToString(), CotizacionDivisas.getPaseDolarCostos("060", "COMPRADOR"));
                Assert.Equal(1.0880m.ToString(), CotizacionDivisas.getPaseDolarSeguro("060", "VENDEDOR"));
                Assert.Equal(1.0000m.ToString(), CotizacionDivisas.getPaseDolarFlete("DOL", "VENDEDOR"));
                // The quote of a date.
                Assert.Equal(908.3300m.ToString(), CotizacionDivisas.getCotizacionDolar("060", "2024-03-05", "COMPRADOR"));
                Assert.Equal(849.0000m.ToString(), CotizacionDivisas.getCotizacionDolar("DOL", "2024-03-05", "VENDEDOR"));
                Assert.Equal(1.0850m.ToString(), CotizacionDivisas.getPaseDolarCostos("060", "2024-03-05", "COMPRADOR"));
                Assert.Equal(1.0870m.ToString(), CotizacionDivisas.getPaseDolarSeguro("060", "2024-03-05", "VENDEDOR"));
                // Flete is asked for 2024-03-04, a different date from the other dated lookups.
                Assert.Equal(1.0820m.ToString(), CotizacionDivisas.getPaseDolarFlete("060", "2024-03-04", "COMPRADOR"));
            }
        }

        // ---- rules ----

        [Fact]
        public void Operador_has_only_Consulta_and_setPermisos_disables_the_rest()
        {
            Db.Ready();
            try
            {
                Assert.NotNull(Factory.getLogin("operador", "operador"));
                HelperUsers permisos = new HelperUsers();
                // Closes the messages that the refusals raise and keeps their texts in Closed for
                // the count below.
                using (DialogCloser closer = new DialogCloser())
                {
                    Assert.True(permisos.Autorizado());
                    Assert.True(permisos.Consulta());
                    Assert.False(permisos.Alta());
                    Assert.False(permisos.Baja());
                    Assert.False(permisos.Modificacion());
                    // Each refusal shows its "Seguimiento" message.
                    Assert.Equal(3, closer.Closed.Count(t => t.StartsWith("Seguimiento")));
                }
                using (Form form = new Form())
                {
                    ToolStrip bar = Toolbar();
                    form.Controls.Add(bar);
                    permisos.setPermisos(form, bar);
                    // No Alta, Baja, Modificacion: insert, delete and open (the New flag) go off.
                    Assert.Equal(new[] { "strBtnOpen", "strBtnInsert", "strBtnDelete" }, Disabled(bar));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the login left behind is Admin's.
                Factory.getLogin("Admin", "Admin");
            }
        }

        [Fact]
        public void Add_right_without_modify_right_keeps_the_insert_button_and_frmsubregimen_its_own()
        {
            Db.Ready();
            // Eight hex characters from a new Guid, for example "alta3f9c1a2b", keep each run's
            // user distinct from earlier ones.
            string smart = "alta" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                Factory.getLogin("Admin", "Admin");
                // Created while the Admin login from the line above is active.
                UsersTests.NewUser(smart, 106, "0");
                Assert.NotNull(Factory.getLogin(smart, "clave"));
                using (Form form = new Form())
                {
                    ToolStrip bar = Toolbar();
                    form.Controls.Add(bar);
                    new HelperUsers().setPermisos(form, bar);
                    // Only the modify right is missing: only open (the New flag) goes off.
                    Assert.Equal(new[] { "strBtnOpen" }, Disabled(bar));
                }
            }
            finally
            {
                // Puts the Admin login back before the form part, whether or not the permission
                // part passed.
                Factory.getLogin("Admin", "Admin");
            }
            // 006 frmsubregimen maps New to its insert button: in insert mode it keeps that one and Salir.
            using (Form f = new Privenex.AgentesRoles.Frm.frmsubregimen())
            {
                ((Privenex.AgentesRoles.Frm.frmsubregimen)f).setFormParent(null, CRUD.INSERT);
                f.Show();
                Application.DoEvents();
                // Compares the toolbar's remaining items rather than their Enabled state, so every
                // other button has been taken out of Items.
                Assert.Equal(new[] { "strBtnInsert", "strBtnSalir" }, Ui.Field<ToolStrip>(f, "toolStripMenu").Items.Cast<ToolStripItem>().Select(i => i.Name).ToArray());
                f.Close();
            }
        }

        [Fact]
        public void Enter_in_frmOperativos_insert_mode_leaves_the_selected_record_alone()
        {
            Db.Ready();
            // Later data access in this test runs under the admin login.
            Factory.getLoginByAdmin();
            string nombre = "Operativo " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The record is created directly and its id kept, and the finally block deletes it
            // again.
            int id = OperativosDA.OperativosInsert(new Operativos { Nombre = nombre });
            try
            {
                // The list hands its selected row's id to the detail form, also when it adds.
                Privenex.AgentesRoles.CRUDAgentes parent = new Privenex.AgentesRoles.CRUDAgentes();
                // Acts as the list's selected row, whose id the detail form receives even in
                // insert mode.
                parent.setIndex(id);
                using (Privenex.AgentesRoles.Frm.frmOperativos f = new Privenex.AgentesRoles.Frm.frmOperativos())
                {
                    f.setFormParent(parent, CRUD.INSERT);
                    Ui.Show(f);
                    Ui.Field<TextBox>(f, "txtNombre").Text = "Nuevo " + nombre;
                    Ui.Key(f, Keys.Enter);
                    f.Close();
                }
                // The record keeps its original name, so the Enter in insert mode did not write
                // "Nuevo ..." over it.
                Assert.Equal(nombre, OperativosDA.OperativosSelectById(id).Nombre);
            }
            finally
            {
                OperativosDA.OperativosDeleteById(id);
            }
        }

        [Fact]
        public void frmsubregimen_keeps_the_entered_data_when_its_insert_fails()
        {
            Db.Ready();
            Factory.getLoginByAdmin();
            // Stacked using blocks dispose the form first and the dialog closer last, so messages
            // raised while the form closes are also handled.
            using (DialogCloser closer = new DialogCloser())
            using (Privenex.AgentesRoles.Frm.frmsubregimen f = new Privenex.AgentesRoles.Frm.frmsubregimen())
            {
                f.setFormParent(null, CRUD.INSERT);
                f.Show();
                Application.DoEvents();
                // IC04 is already stored: the insert fails and says so.
                Ui.Field<TextBox>(f, "txtid").Text = "IC04";
                Ui.Field<TextBox>(f, "txtdescripcion").Text = "Otra descripcion";
                // Insert with a duplicate id, and the resulting error message is closed by the
                // closer.
                Ui.Press(f, "strBtnInsert");
                Assert.NotEmpty(closer.Closed);
                // After the failure the form is still open and still holds what was typed.
                Assert.True(f.Visible);
                Assert.Equal("Otra descripcion", Ui.Field<TextBox>(f, "txtdescripcion").Text);
                f.Close();
            }
            // The existing row's description is unchanged.
            Assert.Equal("IMPORTACION A CONSUMO", subregimenDA.subregimenSelectById("IC04").descripcion);
        }

        [Fact]
        public void Without_a_module_every_right_is_refused()
        {
            Db.Ready();
            Factory.getLogin("Admin", "Admin");
            // The base class itself is used, without the module override.
            HelperPermisos sinModulo = new HelperPermisos();
            using (DialogCloser closer = new DialogCloser())
            {
                // The base getIdModulo says it is not overridden and answers -1, a module with no profile.
                Assert.False(sinModulo.Consulta());
                // Its message has no caption; the refusal's caption is "Seguimiento".
                Assert.Contains(closer.Closed, t => t.StartsWith(": "));
                // Besides the caption-less message, the usual refusal message also appears.
                Assert.Contains(closer.Closed, t => t.StartsWith("Seguimiento"));
            }
        }

        [Fact]
        public void DisableItemToolBar_disables_each_flag_given_and_skips_missing_buttons()
        {
            ToolStrip bar = Toolbar();
            // EmailGo has no button in Toolbar, so only Update and Print are disabled and the
            // missing flag raises nothing.
            new HelperUsers().DisableItemToolBar(bar, eToolBar.Update | eToolBar.Print | eToolBar.EmailGo);
            Assert.Equal(new[] { "strBtnUpdate", "strBtnPrint" }, Disabled(bar));
        }

        [Fact]
        public void Unknown_currency_date_without_quote_or_other_type_give_0_0000()
        {
            using (new QuoteService())
            {
                // The zero result is compared as the fixed text "0,0000", not through
                // decimal.ToString.
                Assert.Equal("0,0000", CotizacionDivisas.getCotizacionDolar("XYZ", "COMPRADOR"));
                Assert.Equal("0,0000", CotizacionDivisas.getPaseDolarCostos("XYZ", "2024-03-05", "VENDEDOR"));
                // Known currency, no quote on or before the date: the figures come back null.
                Assert.Equal("0,0000", CotizacionDivisas.getCotizacionDolar("DOL", "2020-01-01", "VENDEDOR"));
                // A lowercase type gives zero, so the type must match exactly.
                Assert.Equal("0,0000", CotizacionDivisas.getCotizacionDolar("DOL", "comprador"));
            }
        }

        [Fact]
        public void With_the_service_down_the_request_fails_with_WebException()
        {
            IWebProxy before = WebRequest.DefaultWebProxy;
            int port;
            // Binding to port 0 gets a free port from the OS, and stopping the listener right away
            // leaves nothing listening there, so the connection is refused.
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            try
            {
                // Every request now goes to the closed port.
                WebRequest.DefaultWebProxy = new WebProxy(new Uri("http://127.0.0.1:" + port), false);
                // The code does not catch WebException: the caller gets it.
                Assert.Throws<WebException>(() => CotizacionDivisas.getCotizacionDolar("DOL", "COMPRADOR"));
                // An empty currency makes no request at all.
                Assert.Equal("0,0000", CotizacionDivisas.getCotizacionDolar("", "COMPRADOR"));
            }
            finally
            {
                // The proxy is restored even when an assertion fails, so later quote tests are
                // unaffected.
                WebRequest.DefaultWebProxy = before;
            }
        }
    }
}
