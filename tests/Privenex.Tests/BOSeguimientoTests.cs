/*
 * Exercises the budget, mail, report, agenda, folder-numbering, client-check and screen-helper
 * business classes end to end against a database and a local SMTP server. Small builders supply a
 * fixed budget, two concepts and two settlement lines that several tests reuse, and Template turns
 * a short name into the path of an HTML budget template under the application folder. SmtpHost
 * starts an aiosmtpd process that writes every received mail into a maildir, waits until its port
 * accepts connections, and lets a test read the mails back with their bodies decoded. Tests that
 * change the shared Parametros settings save the old values first and put them back in a finally
 * block, so later tests see the original configuration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Privenex.AgentesRoles.BO;
using Privenex.BO.Seguimiento;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using Xunit;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 011, business objects: budget totals, budget HTML from the template files that ship
    /// with the budget screens, budget mail through the SMTP host (aiosmtpd on 127.0.0.1), folder
    /// numbers, client checks and the destination classifiers, through the part's classes
    /// against the stand-in.
    /// </summary>
    public class BOSeguimientoTests
    {
        /// <summary>
        /// Appends the first eight hex digits of a new GUID to the prefix, so folders, clients and
        /// report names created by one run do not collide with rows left in the shared database by
        /// earlier runs.
        /// </summary>
        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Builds an unsaved budget whose figures the assertions rely on: exchange rates 350 and
        /// 360 and a taxable base of 1000. For example, the 1186 template shows 1000 × 350 =
        /// 350000.00.
        /// </summary>
        private static SeguimientoPresupuesto Presupuesto(string cliente)
        {
            return new SeguimientoPresupuesto
            {
                Cliente = cliente, Despachante = "Despachante SRL", Carpeta = "I-0001", VuestraReferencia = "REF-9",
                Descripcion = "Repuestos", IdCondicionVenta = 1, IdDivisasCostos = "DOL", Costos = 1000, TipoDeCambio = 350,
                TipoDeCambio2 = 360, BaseImponible = 1000, BaseIva = 1100, CodigoEstablecimiento = 1,
                FechaCreacion = DateTime.Now, FechaModificado = DateTime.Now, FechaArribo = DateTime.Today,
                UsuarioIdCreacion = 1, GrupoId = 1
            };
        }

        /// <summary>
        /// The first concept is taxed (Gravado 1), worth 100 pesos and 10 dollars, and uses rate
        /// type 1. The second is untaxed, worth 50 pesos and 0 dollars, and uses rate type 2. The
        /// pesos subtotal is therefore 150 and the dollars from concepts are 10.
        /// </summary>
        private static List<SeguimientoPresuConceptos> Conceptos()
        {
            return new List<SeguimientoPresuConceptos>
            {
                new SeguimientoPresuConceptos { Conceptos = "Honorarios", ValorP = 100, ValorD = 10, ValorNetoP = 100, ValorNetoD = 10, Gravado = 1, IdTipoDeCambio = 1 },
                new SeguimientoPresuConceptos { Conceptos = "Gastos", ValorP = 50, ValorD = 0, ValorNetoP = 50, Gravado = 0, IdTipoDeCambio = 2 }
            };
        }

        /// <summary>
        /// Settlement lines of type "P" add to the dollar subtotal and type "C" subtracts from it.
        /// The totals test expects 10 + 20 − 5 = 25 from these two lines plus the concepts.
        /// </summary>
        private static List<SeguimientoPresuLiquidacion> Liquidacion()
        {
            return new List<SeguimientoPresuLiquidacion>
            {
                new SeguimientoPresuLiquidacion { Descripcion = "Derechos", Value = 20, TipoLiquidacion = "P" },
                new SeguimientoPresuLiquidacion { Descripcion = "A cobrar", Value = 5, TipoLiquidacion = "C" }
            };
        }

        /// <summary>
        /// Joins with literal backslashes, so Template("x") gives the app path followed by
        /// \Presupuesto\TemplatePresupuesto_x.htm.
        /// </summary>
        private static string Template(string name)
        {
            return Configuracion.getAppPath() + "\\Presupuesto\\TemplatePresupuesto_" + name + ".htm";
        }

        /// <summary>Runs aiosmtpd on 127.0.0.1:25 (the port SmtpClient takes without SSL) or the given port, storing mails in a maildir.</summary>
        internal sealed class SmtpHost : IDisposable
        {
            /// <summary>
            /// Each host gets its own temporary maildir, so mails from one test never show up in
            /// another test's Mails() list.
            /// </summary>
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "privenex-smtp-" + Guid.NewGuid().ToString("N"));
            /// <summary>
            /// The aiosmtpd process. Dispose kills it so the next host can bind the same port.
            /// </summary>
            private readonly Process _p;

            /// <summary>
            /// The constructor first probes whether python3 can import aiosmtpd and falls back to
            /// /usr/bin/python3 if it cannot. It then starts the server with the Mailbox handler
            /// writing into Dir and polls the port until a connection succeeds. It throws if the
            /// server never answers.
            /// </summary>
            public SmtpHost(int port = 25)
            {
                // Debian's python3-aiosmtpd lives under /usr/bin/python3; another python3 may come first on PATH.
                string python = "python3";
                // Standard error is redirected and read to the end before WaitForExit, so a failed
                // import prints nothing to the test console and the pipe cannot fill and stall the
                // child process.
                using (Process check = Process.Start(new ProcessStartInfo("python3", "-c \"import aiosmtpd\"") { UseShellExecute = false, RedirectStandardError = true }))
                {
                    check.StandardError.ReadToEnd();
                    check.WaitForExit();
                    // A non-zero exit code means the import failed for the python3 found on PATH.
                    if (check.ExitCode != 0) python = "/usr/bin/python3";
                }
                // -n keeps aiosmtpd from trying to drop privileges, -l binds it to the loopback
                // interface on the chosen port, and -c names the handler class, which receives Dir
                // as its argument.
                _p = Process.Start(new ProcessStartInfo(python,
                    "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + Dir) { UseShellExecute = false });
                // Up to 50 attempts with a 200 ms sleep after each failure gives the server about
                // ten seconds to start.
                for (int i = 0; i < 50; i++)
                {
                    // A successful connection proves the server is listening, so the constructor
                    // returns at once. The using block closes the probe connection.
                    try { using (new System.Net.Sockets.TcpClient("127.0.0.1", port)) return; }
                    catch (System.Net.Sockets.SocketException) { Thread.Sleep(200); }
                }
                throw new InvalidOperationException("aiosmtpd did not start");
            }

            /// <summary>
            /// Rereads the maildir's "new" folder on every call, so the count grows as mails
            /// arrive. It returns an empty list before the first mail, when the folder does not
            /// exist yet.
            /// </summary>
            public List<string> Mails()
            {
                string news = Path.Combine(Dir, "new");
                return Directory.Exists(news) ? Directory.GetFiles(news).Select(f => Decoded(File.ReadAllText(f))).ToList() : new List<string>();
            }

            // Headers as stored, then the body decoded from base64 or quoted-printable.
            private static string Decoded(string mail)
            {
                // Headers and body are split at the first blank line. A mail without one is
                // returned unchanged.
                int end = mail.IndexOf("\n\n");
                if (end < 0) return mail;
                string head = mail.Substring(0, end), body = mail.Substring(end + 2);
                // Only single-part base64 bodies are decoded, after removing line breaks, and
                // multipart bodies are kept raw. For quoted-printable, soft line breaks are joined
                // and =3D becomes "=", which is enough for the addresses and subject text the
                // tests look for.
                if (head.Contains("Content-Transfer-Encoding: base64") && !head.Contains("multipart"))
                    body = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\n", "").Replace("\r", "")));
                else if (head.Contains("quoted-printable"))
                    body = body.Replace("=\r\n", "").Replace("=\n", "").Replace("=3D", "=");
                return head + "\n\n" + body;
            }

            /// <summary>
            /// The process is killed only if it is still running. Waiting for the exit afterwards
            /// releases port 25 before the next test starts its own host.
            /// </summary>
            public void Dispose()
            {
                if (!_p.HasExited) _p.Kill();
                _p.WaitForExit();
            }
        }

        // ---- jobs ----

        [Fact]
        public void Budget_totals_in_pesos_dollars_and_total_for_both_overload_sets()
        {
            // Both overload families are checked: the stored-entity lists first, then the mail DTO
            // lists.
            List<SeguimientoPresuConceptos> conceptos = Conceptos();
            List<SeguimientoPresuLiquidacion> liquidacion = Liquidacion();
            // The pesos subtotal adds ValorP of every concept: 100 + 50.
            Assert.Equal(150m, PresupuestoBO.GetSubTotalPesos(conceptos));
            // The dollar subtotal adds the concepts' ValorD (10 + 0), then the "P" line (+20) and
            // subtracts the "C" line (−5), giving 25.
            Assert.Equal(10m + 20m - 5m, PresupuestoBO.GetSubTotalDolar(conceptos, liquidacion));
            // 100 + 10*350 + 50 + 0*360 + 20*350 - 5*350
            Assert.Equal(100m + 3500m + 50m + 7000m - 1750m, PresupuestoBO.GetTotalPesos(conceptos, liquidacion, 350, 360));

            // In the mail overload the second concept carries 1 dollar at rate type 2, so rate
            // selection per concept becomes visible in the total.
            List<MailPresupuestoConceptos> mc = new List<MailPresupuestoConceptos>
            {
                new MailPresupuestoConceptos { ValorP = 100, ValorD = 10, IdTipoDeCambio = 1 },
                new MailPresupuestoConceptos { ValorP = 50, ValorD = 1, IdTipoDeCambio = 2 }
            };
            List<MailPresupuestoLiquidacion> ml = new List<MailPresupuestoLiquidacion> { new MailPresupuestoLiquidacion { Value = 20 } };
            Assert.Equal(150m, PresupuestoBO.GetSubTotalPesos(mc));
            // 10 + 1 + 20 = 31. The settlement line has no TipoLiquidacion here and is added.
            Assert.Equal(31m, PresupuestoBO.GetSubTotalDolar(mc, ml));
            // Rate type 1 uses the first rate (2) and rate type 2 uses the second (3). The
            // settlement is converted at the first rate: 100 + 20 + 50 + 3 + 40 = 213.
            Assert.Equal(100m + 10m * 2 + 50m + 1m * 3 + 20m * 2, PresupuestoBO.GetTotalPesos(mc, ml, 2, 3));
        }

        [Fact]
        public void Budget_html_is_built_from_the_client_template()
        {
            Db.Ready();
            string cliente = Unique("Cliente ");
            // Fills template "x" with the budget, its concepts, its settlements and one reference.
            // The assertions after it show that every ${…} placeholder and every $BeginBlock
            // marker was replaced, and that the logo is referenced by the content id "imagen".
            string html = MailPresupuestoAdapter.getHtmlMailFenrinex(Presupuesto(cliente), Conceptos(), Liquidacion(),
                new List<SeguimientoPresuReferencias> { new SeguimientoPresuReferencias { Referencia = "BL", Descripcion = "BL-778" } },
                Template("x"));
            Assert.Contains(cliente, html);
            Assert.Contains("BL-778", html);
            Assert.Contains("FOB", html);                   // sale condition 1 of the seed
            Assert.Contains("Honorarios", html);
            Assert.Contains("3600.00", html);                // 100 + 10 * 350, taxed net
            Assert.Contains("cid:imagen", html);
            Assert.DoesNotContain("${", html);
            Assert.DoesNotContain("$BeginBlock", html);
            Assert.True(File.Exists(Path.Combine(Configuracion.getAppPath(), "Presupuesto", "TemplatePresupuesto_ou2t.htm")));

            // The 1186 variant uses its own template, with no references, and prints the base
            // converted at the first rate.
            string html1186 = MailPresupuestoAdapter.getHtmlMailProARMidavo1186(Presupuesto(cliente), Conceptos(), Liquidacion(),
                new List<SeguimientoPresuReferencias>(), Template("1186_2"));
            Assert.Contains(cliente, html1186);
            Assert.Contains("350000.00", html1186);          // base 1000 at 350
        }

        [Fact]
        public void Budget_is_sent_by_mail_with_logo_and_copies_and_the_sent_copy_is_stored()
        {
            Db.Ready();
            string cliente = Unique("Cliente ");
            // A random eight-digit middle part makes the document number unique, so SelectByCuit
            // finds exactly this test's client.
            string cuit = "30-" + new Random().Next(10000000, 99999999) + "-1";
            // AgentesInsert is expected to return 0 when the insert succeeds. The new id is then
            // read back by document number.
            Assert.Equal(0, TalsaNia.Dao.AgentesDA.AgentesInsert(new TalsaNia.Dao.Agentes
            {
                Nombre = cliente, Tipo = "C", Mails = "cliente@example.com", Documento_Numero = cuit,
                Creadoel = DateTime.Now, Modificadoel = DateTime.Now
            }));
            decimal idAgente = TalsaNia.Dao.AgentesDA.SelectByCuit(cuit).Generadorid;
            // Enables budget mail for the client with a defined copy list that mixes a valid
            // address and a token that is not an address. Only the valid one must reach the mail.
            TalsaNia.Dao.AgenteDatosAdicionalesDA.AgenteDatosAdicionalesInsert(new TalsaNia.Dao.AgenteDatosAdicionales
            {
                IdAgentes = idAgente, EnviarMailPresupuesto = 1, EnvairMailPresupuestoDefinidos = 1,
                ListaMailPresupuestoDefinidos = "definido@example.com; no-es-mail"
            });
            // An existing "Logo" image is reused. One is inserted only when none exists, and its
            // id is kept so the finally block deletes only what this test added. An idLogo of 0
            // means there is nothing to delete.
            Imagenes logo = ImagenesDA.SelectByTag("Logo");
            int idLogo = logo == null ? ImagenesDA.ImagenesInsert(new Imagenes { Tag = "Logo", Nombre = "logo", Descripcion = "Logo", Imagen = new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 } }) : 0;

            Assert.NotNull(ImagenesDA.SelectByTag("Logo"));
            SeguimientoPresupuesto p = Presupuesto(cliente);
            p.IdCliente = (int)idAgente;
            p.eMail = "cliente@example.com";
            int idPresupuesto = SeguimientoPresupuestoDA.SeguimientoPresupuestoInsert(p);
            string html = MailPresupuestoAdapter.getHtmlMailFenrinex(p, Conceptos(), Liquidacion(), new List<SeguimientoPresuReferencias>(), Template("x"));

            // Parametros is one shared object. The two settings changed here are saved in locals
            // first so the finally block can restore them.
            Parametros par = ParametrosDA.Parametro;
            int unica = par.UsarUnicaCuentaEmail;
            string copias = par.MailsNotificaciones;
            par.UsarUnicaCuentaEmail = 1;
            par.MailsNotificaciones = "avisos@example.com";
            try
            {
                using (SmtpHost smtp = new SmtpHost())
                using (DialogCloser closer = new DialogCloser())
                {
                    // On failure, the texts collected by closer are joined into the assertion
                    // message so the reason shows in the test output.
                    Assert.True(MailPresupuestoAdapter.sendMail(html, p), string.Join(" | ", closer.Closed));
                    // Assert.Single fails on zero or on several mails, so exactly one mail must
                    // have been sent.
                    string mail = Assert.Single(smtp.Mails());
                    Assert.Contains("cliente@example.com", mail);
                    Assert.Contains("avisos@example.com", mail);      // CC from Parametros
                    Assert.Contains("definido@example.com", mail);    // CC from the client's list
                    Assert.DoesNotContain("no-es-mail", mail);
                    // The logo goes in as a LinkedResource with ContentId "imagen"; Mono's SmtpClient sends a lone
                    // AlternateView as the plain body and leaves its linked resources out, so only the reference shows.
                    Assert.Contains("cid:imagen", mail);
                    // The subject comes from the EmailAsunto setting.
                    Assert.Contains(par.EmailAsunto, mail);
                }
            }
            finally
            {
                // Restored even when an assertion inside the try fails.
                par.UsarUnicaCuentaEmail = unica;
                par.MailsNotificaciones = copias;
                if (idLogo > 0) ImagenesDA.ImagenesDeleteById(idLogo);
            }
            int idMail;
            // Stores the sent HTML against the budget and returns the new row id, which must be
            // positive.
            using (new DialogCloser()) idMail = MailPresupuestoAdapter.MailPresupuestoInsert(idPresupuesto, html, 1);
            Assert.True(idMail > 0);
            // The stored HtmlSend must match the sent HTML character for character.
            Assert.Equal(html, MailPresupuestoDA.MailPresupuestoSelectById(idMail).HtmlSend);
        }

        [Fact]
        public void Due_task_mails_are_sent_marked_and_logged()
        {
            Db.Ready();
            string carpeta = Unique("TM");
            // The task started five days ago and fell due yesterday, with an e-mail alert enabled.
            // The unique folder makes its subject line distinguishable from other due tasks in the
            // database.
            SeguimientoTareas t = new SeguimientoTareas
            {
                Carpeta = carpeta, Nombre = "Presentar documentacion", Descripcion = "vencida", GrupoId = 1, ConVencimiento = 1,
                AlertaVencimientoXEmail = 1, FechaInicio = DateTime.Today.AddDays(-5), FechaFin = DateTime.Today.AddDays(-1)
            };
            int idTarea = SeguimientoTareasDA.SeguimientoTareasInsert(t);
            Assert.True(idTarea > 0);

            Parametros par = ParametrosDA.Parametro;
            // All five service settings the test overrides are saved first for the finally block.
            int usar = par.UsarTareaSvcVencimiento, alertas = par.SendAlertaTareasMails;
            string from = par.EmailFromSvcVencimiento, server = par.SmtpServerSvcVencimiento, copias = par.MailsNotificaciones;
            par.UsarTareaSvcVencimiento = 1;
            par.SendAlertaTareasMails = 1;
            par.EmailFromSvcVencimiento = "tareas@example.com";
            // Points the due-task service at the loopback SMTP host.
            par.SmtpServerSvcVencimiento = "127.0.0.1";
            par.MailsNotificaciones = "avisos@example.com";
            try
            {
                using (SmtpHost smtp = new SmtpHost())
                {
                    // The first doSend mails the task and flags it. The second call checks that a
                    // flagged task is skipped.
                    new Emailer().doSend();
                    new Emailer().doSend();                                     // flagged SendMail: not mailed again
                    // Other due tasks may also be mailed, so the predicate picks only mails whose
                    // subject is "[folder] Alerta Vencimiento", and exactly one must match.
                    string mail = Assert.Single(smtp.Mails(), m => m.Contains("[" + carpeta + "] Alerta Vencimiento"));
                    Assert.Contains("avisos@example.com", mail);
                }
            }
            finally
            {
                par.UsarTareaSvcVencimiento = usar;
                par.SendAlertaTareasMails = alertas;
                par.EmailFromSvcVencimiento = from;
                par.SmtpServerSvcVencimiento = server;
                par.MailsNotificaciones = copias;
            }
            // The SendMail flag is stored as 1 once the alert has gone out.
            Assert.Equal(1, SeguimientoTareasDA.SeguimientoTareasSelectById(idTarea).SendMail);
            // The send log is read directly. Exactly one successful row (CodError 0) confirms that
            // the second doSend logged no further send.
            using (System.Data.SqlClient.SqlConnection cn = Configuracion.Connection)
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(
                "SELECT COUNT(*) FROM LogSendMailTarea WHERE IdSeguimientoTarea = @id AND CodError = 0", cn))
            {
                cn.Open();
                cmd.Parameters.AddWithValue("@id", idTarea);
                Assert.Equal(1, Convert.ToInt32(cmd.ExecuteScalar()));
            }
        }

        [Fact]
        public void Report_sql_is_built_and_cached_and_the_xls_holds_one_row_per_folder()
        {
            Db.Ready();
            // This task's id becomes the report's column, and ConVencimiento is set so the column
            // has a due date to show.
            int idTarea = SqlFactoryDA.getTareasDA().insert(new Tareas { Nombre = Unique("Tarea"), Descripcion = "reporte", PlazoDias = 3, IdTipoTarea = 1, ConVencimiento = 1 });
            Assert.True(idTarea > 0);
            // Compiled starts at 0. Building the SQL must set it to 1, which is checked after
            // getSql.
            Reportes rep = new Reportes { Nombre = Unique("Reporte"), Descripcion = "prueba", IdServicio = 1, Compiled = 0 };
            int idReporte = SqlFactoryDA.getReportesDA().insert(rep);
            Assert.True(idReporte > 0);
            // A single report column of type 12 at position 1, pointing at the task.
            ReporteColumnasDA.ReporteColumnasInsert(new ReporteColumnas { IdReporte = idReporte, IdColumna = idTarea, IdTipoColumna = 12, Orden = 1 });

            string c1 = Unique("RG"), c2 = Unique("RG");
            // Two folders, one in group 1 and one in group 2. Each gets a state-4 row with the
            // same id, which the generated SQL joins on.
            foreach (var f in new[] { Tuple.Create(c1, 1), Tuple.Create(c2, 2) })
            {
                int idF = SeguimientoEstado1DA.SeguimientoEstado1Insert(new SeguimientoEstado1
                { Carpeta = f.Item1, Cliente = "Cliente", GrupoId = f.Item2, CodigoEstablecimiento = 1, FechaCreacion = DateTime.Now, FechaModificacion = DateTime.Now, Estado = 1 });
                SeguimientoEstado4DA.SeguimientoEstado4Insert(new SeguimientoEstado4 { Id = idF, Carpeta = f.Item1, EstadoOficializacion = 0 });
            }

            GenerarReportes g = new GenerarReportes();
            // getSql builds the report query for group 1. The rest of the test checks its text,
            // its cached flag and the rows it returns.
            string sql = g.getSql(new FiltroReporte { IdReporte = idReporte, GrupoId = 1, OperacionId = -1 });
            Assert.StartsWith("SELECT DISTINCT PrivenexSeguimiento.dbo.SeguimientoOperaciones.Carpeta", sql);
            // the filter goes in a WHERE of its own after the joins, not into the last JOIN's ON
            Assert.Contains("SeguimientoEstado4.ID  WHERE (PrivenexSeguimiento.dbo.SeguimientoOperaciones.GrupoId = 1)", sql.Replace("\r", "").Replace("\n", ""));
            Assert.Equal(1, SqlFactoryDA.getReportesDA().selectById(idReporte).Compiled);
            // Runs the generated SQL. Its first column is read as the folder name.
            using (System.Data.SqlClient.SqlConnection cn = Configuracion.Connection)
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, cn))
            {
                cn.Open();
                List<string> carpetas = new List<string>();
                using (System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read()) carpetas.Add(dr.GetString(0));
                Assert.Contains(c1, carpetas);
                Assert.DoesNotContain(c2, carpetas);     // group 2 is filtered out
            }

            // The xls report goes to a uniquely named file in the temp folder.
            string file = Path.Combine(Path.GetTempPath(), Unique("reporte") + ".xls");
            g.IdReporte = idReporte;
            g.FullPath = file;
            // Rows are written in list order. R-2 has no such task, so its task cell is expected
            // to read N/A.
            g.ListSeguimiento = new List<SeguimientoEstado1> { new SeguimientoEstado1 { Carpeta = "R-1" }, new SeguimientoEstado1 { Carpeta = "R-2" } };
            int eventos = 0;
            // Counts progress events. With two folders, at least two are expected.
            g.GenerateProgress += (s, e) => eventos++;
            g.xls();
            Assert.True(eventos >= 2);
            using (FileStream fs = File.OpenRead(file))
            {
                // NPOI's HSSF reader opens the .xls file. Row 0 holds the headers and rows 1 and 2
                // hold the folders in list order.
                NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Equal("Carpeta", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.EndsWith("Fecha Vencimiento", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal("R-1", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("R-2", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal("N/A", sheet.GetRow(2).GetCell(1).StringCellValue);   // no such task in the folder
            }
        }

        [Fact]
        public void Report_xls_writes_a_Resultado_column_in_its_place()
        {
            Db.Ready();
            int idTarea = SqlFactoryDA.getTareasDA().insert(new Tareas { Nombre = Unique("Tarea"), Descripcion = "reporte", PlazoDias = 3, IdTipoTarea = 1 });
            int idReporte = SqlFactoryDA.getReportesDA().insert(new Reportes { Nombre = Unique("Reporte"), Descripcion = "prueba", IdServicio = 1 });
            // Two columns for the same task, types 16 and 15, at positions 1 and 2. They appear in
            // that order after the Carpeta cell, as the Resultado and Descripcion headers show.
            ReporteColumnasDA.ReporteColumnasInsert(new ReporteColumnas { IdReporte = idReporte, IdColumna = idTarea, IdTipoColumna = 16, Orden = 1 });
            ReporteColumnasDA.ReporteColumnasInsert(new ReporteColumnas { IdReporte = idReporte, IdColumna = idTarea, IdTipoColumna = 15, Orden = 2 });
            // The task row is tied to folder entry 1 and to the template task idTarea, with a
            // boolean result of 1. The report finds it through the folder entry with Id 1 listed
            // below.
            SeguimientoTareasDA.SeguimientoTareasInsert(new SeguimientoTareas { IdSeguimiento = 1, IdSeguimientoTareas = idTarea, Carpeta = "R-3", Nombre = "Tarea", Descripcion = "hecha", ResultadoBoolean = 1 });

            string file = Path.Combine(Path.GetTempPath(), Unique("reporte") + ".xls");
            new GenerarReportes { IdReporte = idReporte, FullPath = file, ListSeguimiento = new List<SeguimientoEstado1> { new SeguimientoEstado1 { Id = 1, Carpeta = "R-3" } } }.xls();
            using (FileStream fs = File.OpenRead(file))
            {
                NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
                Assert.EndsWith(" Resultado", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.EndsWith(" Descripcion", sheet.GetRow(0).GetCell(2).StringCellValue);
                // The boolean result is written as the number 1, not as text.
                Assert.Equal(1, sheet.GetRow(1).GetCell(1).NumericCellValue);
                Assert.Equal("hecha", sheet.GetRow(1).GetCell(2).StringCellValue);
            }
        }

        [Fact]
        public void Daily_summary_of_due_tasks_is_sent_at_the_set_hour_and_logged()
        {
            Db.Ready();
            string carpeta = Unique("RS");
            // The due task gives doSend something to alert on and gives the summary a folder to
            // list. The wait that follows keeps the clock away from a minute change before
            // ResumenHoras is set and used.
            int idTarea = SeguimientoTareasDA.SeguimientoTareasInsert(new SeguimientoTareas
            {
                Carpeta = carpeta, Nombre = "Resumen", Descripcion = "vencida", GrupoId = 1, ConVencimiento = 1, AlertaVencimientoXEmail = 1,
                FechaInicio = DateTime.Today.AddDays(-5), FechaFin = DateTime.Today.AddDays(-1)
            });
            while (DateTime.Now.Minute == 0 || DateTime.Now.Second > 55) Thread.Sleep(1000);

            // doSendResumen reloads Parametros from the database, so the settings go into row 1.
            Parametros par = ParametrosDA.ParametrosSelectById(1);
            // Read with its own call before par is changed, to be written back in the finally
            // block.
            Parametros antes = ParametrosDA.ParametrosSelectById(1);
            par.UsarTareaSvcVencimiento = 1;
            par.SendAlertaResumenMails = 1;
            par.SendAlertaTareasMails = 1;
            par.ResumenDiasDeLaSemana = 127;                                 // every day
            // The current hour and minute. Since the wait above leaves at least five seconds in
            // the minute, the summary's hour check matches when doSendResumen runs.
            par.ResumenHoras = DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00");   // now, as "09:05"
            par.EmailFromSvcVencimiento = "tareas@example.com";
            par.SmtpServerSvcVencimiento = "127.0.0.1";
            par.MailsNotificaciones = "resumen@example.com";
            // Written to row 1 because doSendResumen reads the settings from the database, not
            // from the in-memory object.
            ParametrosDA.ParametrosUpDate(par);
            try
            {
                using (SmtpHost smtp = new SmtpHost())
                {
                    // Reloaded after the update so the in-memory settings used by doSend match row
                    // 1.
                    ParametrosDA.ReloadParamentros();
                    new Emailer().doSend();                                     // the task's own alert goes out first
                    Assert.Equal(1, SeguimientoTareasDA.SeguimientoTareasSelectById(idTarea).SendMail);
                    new Emailer().doSendResumen();
                    string mail = Assert.Single(smtp.Mails(), m => m.Contains("Resumen diario de alertas"));
                    Assert.Contains("resumen@example.com", mail);
                    Assert.Contains(carpeta, mail);
                    // A second call on the same day must not send another summary, so the count
                    // stays at one.
                    new Emailer().doSendResumen();                              // once a day
                    Assert.Single(smtp.Mails(), m => m.Contains("Resumen diario de alertas"));
                }
            }
            finally
            {
                // The saved row is written back, then reloaded so the in-memory settings match it
                // again.
                ParametrosDA.ParametrosUpDate(antes);
                ParametrosDA.ReloadParamentros();
            }
            // The task is flagged as included in a summary.
            Assert.Equal(1, SeguimientoTareasDA.SeguimientoTareasSelectById(idTarea).SendMailSummary);
        }

        [Fact]
        public void Finished_task_mail_and_plain_mail_go_to_the_copy_lists()
        {
            Db.Ready();
            string carpeta = Unique("TF");
            // The folder carries the client's address, and the finished task is tied to it through
            // IdSeguimiento.
            int id = SeguimientoEstado1DA.SeguimientoEstado1Insert(new SeguimientoEstado1
            { Carpeta = carpeta, Cliente = "Cliente", eMail = "cliente@example.com", GrupoId = 1, FechaCreacion = DateTime.Now, FechaModificacion = DateTime.Now, Estado = 1 });
            SeguimientoTareas tarea = new SeguimientoTareas { IdSeguimiento = id, Carpeta = carpeta, Nombre = "Despachar", Descripcion = "hecho", FechaFinalizado = DateTime.Now };
            // The client settings turn on the defined copy list and finished-task mails, so the
            // list address must appear among the recipients.
            TalsaNia.Dao.AgenteDatosAdicionales datos = new TalsaNia.Dao.AgenteDatosAdicionales { EnviaMailDefinidos = 1, ListaMail = "lista@example.com", EnviaMailFinTareas = 1 };

            Parametros par = ParametrosDA.Parametro;
            int unica = par.UsarUnicaCuentaEmail;
            string copias = par.MailsNotificaciones;
            par.UsarUnicaCuentaEmail = 1;
            par.MailsNotificaciones = "avisos@example.com";
            try
            {
                using (SmtpHost smtp = new SmtpHost())
                using (DialogCloser closer = new DialogCloser())
                {
                    // The closer's collected texts are joined into the failure message, as in the
                    // budget test.
                    Assert.True(MailPresupuestoAdapter.sendMailTareaFinalizada(tarea, true, datos, 107, carpeta), string.Join(" | ", closer.Closed));
                    string mail = Assert.Single(smtp.Mails());
                    // The subject combines the folder in brackets with the task name.
                    Assert.Contains("[" + carpeta + "] Tarea Finalizada: [Despachar]", mail);
                    Assert.Contains("avisos@example.com", mail);
                    Assert.Contains("lista@example.com", mail);
                    Assert.Contains("cliente@example.com", mail);

                    // The plain overload sends HTML to a single address. The maildir then holds
                    // both mails.
                    Assert.True(MailPresupuestoAdapter.sendMail("<html><body>aviso</body></html>", "destino@example.com"), string.Join(" | ", closer.Closed));
                    Assert.Equal(2, smtp.Mails().Count);
                    Assert.Contains(smtp.Mails(), m => m.Contains("destino@example.com"));
                }
            }
            finally
            {
                par.UsarUnicaCuentaEmail = unica;
                par.MailsNotificaciones = copias;
            }
        }

        [Fact]
        public void Agenda_reads_tasks_with_days_to_due_and_colour_and_updates_them()
        {
            Db.Ready();
            // A random day count between 5000 and 89999. The colour band inserted next spans dias
            // − 2 to dias + 2 around it.
            int dias = new Random().Next(5000, 90000);
            AgendaColorDA.AgendaColorInsert(new AgendaColor { DiasINI = dias - 2, DiasFin = dias + 2, Red = 10, Green = 20, Blue = 30, Finalizado = 0 });
            string carpeta = Unique("AG");
            SeguimientoTareas t = new SeguimientoTareas
            { Carpeta = carpeta, Nombre = "Retirar", GrupoId = 1, ConVencimiento = 1, IDTipoTarea = 1, FechaInicio = DateTime.Today, FechaFin = DateTime.Now.AddDays(dias).AddHours(1) };
            int id = SeguimientoTareasDA.SeguimientoTareasInsert(t);
            // Due two days ago, so it must appear among the overdue tasks and the future task must
            // not.
            SeguimientoTareas vencida = new SeguimientoTareas
            { Carpeta = carpeta, Nombre = "Vencida", GrupoId = 1, ConVencimiento = 1, IDTipoTarea = 1, FechaInicio = DateTime.Today.AddDays(-9), FechaFin = DateTime.Today.AddDays(-2) };
            int idVencida = SeguimientoTareasDA.SeguimientoTareasInsert(vencida);

            AgendaBO agenda = AgendaAdapter.SelectBy(id);
            Assert.Equal(dias, agenda.DiasAlVencimiento());
            // The colour comes from the band that holds the task's days to due: RGB 10, 20, 30.
            Assert.Equal(System.Drawing.Color.FromArgb(10, 20, 30).ToArgb(), agenda.AgendaColor.ColorDays().ToArgb());
            Assert.Contains(AgendaAdapter.SelectByVencidas(1), a => a.Id == idVencida);
            Assert.DoesNotContain(AgendaAdapter.SelectByVencidas(1), a => a.Id == id);
            Assert.Contains(AgendaAdapter.SelectAll(), a => a.Id == id);
            List<AgendaBO> orden = new List<AgendaBO> { AgendaAdapter.SelectBy(idVencida), agenda };
            // The list starts as [overdue, future]. After sorting, the assertion expects the
            // future task's id first.
            orden.Sort();                                                   // by task id
            Assert.Equal(new[] { id, idVencida }, orden.Select(a => a.Id));

            // The task is reread, its description changed, and the copy attached to the agenda
            // entry before UpDate.
            SeguimientoTareas dto = SeguimientoTareasDA.SeguimientoTareasSelectById(id);
            dto.Descripcion = "reprogramada";
            agenda.AgendaDTO = dto;
            // UpDate returns 1, and reading the task again shows the new description.
            Assert.Equal(1, AgendaAdapter.UpDate(agenda));
            Assert.Equal("reprogramada", AgendaAdapter.SelectBy(id).Descripcion);
            // An id with no task gives null rather than an entry.
            Assert.Null(AgendaAdapter.SelectBy(-5));
        }

        [Fact]
        public void Agenda_search_shows_the_user_who_modified_the_task()
        {
            Db.Ready();
            string carpeta = Unique("AM");
            // Creation user 1 and modification user 2. The search by folder must return one entry
            // showing both users' names.
            SeguimientoTareasDA.SeguimientoTareasInsert(new SeguimientoTareas
            { Carpeta = carpeta, Nombre = "Retirar", GrupoId = 1, UsuarioIdCreacion = 1, UsuarioIdModificacion = 2, FechaInicio = DateTime.Today, FechaFin = DateTime.Now.AddDays(1) });

            AgendaBO agenda = Assert.Single(AgendaAdapter.AgendaSelectBySearch(new AgendaSearchBO { Carpeta = carpeta }));
            Assert.Equal("Administrador", agenda.CreadoPor);
            Assert.Equal("Operador", agenda.ModificadoPor);
        }

        [Fact]
        public void Officialisation_writes_the_dispatch_number_into_the_folder_or_the_SIRA_stage()
        {
            Db.Ready();
            string carpeta = Unique("OF");
            // The folder gets a state-4 row not yet officialised (state 0) and a DJAI stage row,
            // the two targets the call below can write to.
            int id = SeguimientoEstado1DA.SeguimientoEstado1Insert(new SeguimientoEstado1
            { Carpeta = carpeta, Cliente = "Cliente", GrupoId = 1, FechaCreacion = DateTime.Now, FechaModificacion = DateTime.Now, Estado = 1 });
            SeguimientoEstado4DA.SeguimientoEstado4Insert(new SeguimientoEstado4 { Id = id, Carpeta = carpeta, EstadoOficializacion = 0 });
            SqlFactoryDA.getSeguimientoEstadoDjaiDA().insert(new SeguimientoEstadoDjai { Id = id, Carpeta = carpeta });
            DateTime fecha = new DateTime(2026, 11, 3);
            string despacho = Unique("26001IC04");
            // Type "I" writes the dispatch number into the folder's state-4 row and sets its state
            // to 1.
            Assert.True(Privenex.BO.Seguimiento.SetOficializacion.SimupOficializacion.DispararSimupSetOficializacionV3(
                new SimupOficializaciones { IdSeguimiento = id, NumeroDespacho = despacho, FechaOficializacion = fecha, TipoImpoExpo = "I" }));
            SeguimientoEstado4 e4 = SeguimientoEstado4DA.SeguimientoEstado4SelectById(id);
            Assert.Equal(despacho, e4.NumeroOficializacion);
            Assert.Equal(1, e4.EstadoOficializacion);

            string sira = Unique("26001SIRA");
            // Type "O" writes the number into the DJAI stage row and leaves the state-4 number
            // from the first call as it was.
            Assert.True(Privenex.BO.Seguimiento.SetOficializacion.SimupOficializacion.DispararSimupSetOficializacionV3(
                new SimupOficializaciones { IdSeguimiento = id, NumeroDespacho = sira, FechaOficializacion = fecha, TipoImpoExpo = "O" }));
            Assert.Equal(sira, SqlFactoryDA.getSeguimientoEstadoDjaiDA().selectById(id).DJAI);
            Assert.Equal(despacho, SeguimientoEstado4DA.SeguimientoEstado4SelectById(id).NumeroOficializacion);
        }

        [Fact]
        public void Folder_numbers_follow_the_client_scheme_with_service_and_operation_affixes()
        {
            Db.Ready();
            // NroCliente selects the numbering scheme. It is saved here and restored in finally.
            Parametros par = ParametrosDA.Parametro;
            int nroCliente = par.NroCliente;
            par.NroCliente = 1287;        // numbering by CarpetaDA.getNroCarpetaUnico
            try
            {
                // A random establishment code, so this test's counters start fresh.
                int codigo = new Random().Next(100000, 900000000);
                Establecimientos est = new Establecimientos { Codigo = codigo };
                Servicios servicio = new Servicios { ID = 1, PrefijoCodigo = "M", SufijoCodigo = "S" };
                Operaciones operacion = new Operaciones { Prefijo = "I", Sufijo = "X" };
                // Reads the bare number for the code, without prefixes or suffixes.
                NroCarpetaDetalle detalle = CarpetasBO.getNroCarpetaDetalle(codigo, servicio, operacion);
                string primero = detalle.NroCapeta;
                Assert.False(string.IsNullOrEmpty(primero));
                string segundo = CarpetasBO.getNroCarpeta(est, servicio, operacion);
                Assert.StartsWith("MI", segundo);
                Assert.EndsWith("XS", segundo);
                // Getting a number advances the counter, so wrapping the first number does not
                // reproduce the second.
                Assert.NotEqual("MI" + primero + "XS", segundo);      // the counter moved on
                Assert.False(string.IsNullOrEmpty(CarpetasBO.getNroCarpeta(codigo, servicio, operacion)));
                Assert.Null(CarpetasEngineBO.getNroCarpeta(codigo, servicio, operacion).Carpeta);   // engine numbering is client 4464's only

                par.NroCliente = 4464;     // import, export and air counters of CarpetaDA.getNroCarpetaDravaRio
                // Two consecutive import numbers must differ, and both carry the service affixes
                // around the operation prefix.
                string impo1 = CarpetasEngineBO.getNroCarpeta(est, servicio, new Operaciones { Prefijo = "I" }).Carpeta;
                string impo2 = CarpetasEngineBO.getNroCarpeta(est, servicio, new Operaciones { Prefijo = "I" }).Carpeta;
                Assert.StartsWith("MI", impo1);
                Assert.EndsWith("S", impo1);
                Assert.NotEqual(impo1, impo2);
                Assert.StartsWith("ME", CarpetasEngineBO.getNroCarpeta(est, servicio, new Operaciones { Prefijo = "E" }).Carpeta);

                Assert.NotNull(TalsaNia.Dao.Factory.getLogin("Admin", "Admin"));
                par.NroCliente = 8633;     // year-id numbering; a folder without an operation gets no operation prefix
                // Pattern: service prefix M, two digits, a dash, six digits, service suffix S. A
                // null operation adds no operation affixes.
                Assert.Matches(@"^M\d\d-\d{6}S$", CarpetasBO.getNroCarpeta(est, servicio, null));
                par.NroCliente = 22222;
                // For this scheme the code overload gives two digits, a dash and six digits,
                // without service affixes.
                Assert.Matches(@"^\d\d-\d{6}$", CarpetasBO.getNroCarpeta(codigo, servicio, null));
            }
            finally { par.NroCliente = nroCliente; }
        }

        [Fact]
        public void Client_checks_tell_what_is_missing_to_send_mail_or_create_a_folder()
        {
            // Name, document, mail and an IVA condition make the client valid both for mail and
            // for a new folder.
            AgenteBO completo = new AgenteBO { Nombre = "Cliente", Documento_Numero = "30-1-1", Mails = "a@b.com", Id_CondIVA = 1 };
            Assert.True(ClientesBO.esValidoSendMail(completo));
            Assert.True(ClientesBO.esValidoParaCrearCarpeta(completo));

            // Empty document and mail and IVA condition 0 fail the folder check. The mail message
            // names both the Cuit and the Email.
            AgenteBO incompleto = new AgenteBO { Nombre = "Cliente", Documento_Numero = "", Mails = "", Id_CondIVA = 0 };
            Assert.False(ClientesBO.esValidoParaCrearCarpeta(incompleto));
            string msg = ClientesBO.getMsgNoValidoSendMail(incompleto);
            Assert.Contains("Cuit", msg);
            Assert.Contains("Email", msg);
            Assert.Contains("Cuit", ClientesBO.getMsgNoValidoCarpeta(incompleto));
            // A null client is invalid, and its message asks the user to select a client.
            Assert.False(ClientesBO.esValidoSendMail(null));
            Assert.StartsWith("Debe seleccionar un cliente", ClientesBO.getMsgNoValidoSendMail(null));
        }

        [Fact]
        public void A_stored_client_without_e_mail_is_not_valid_to_send_the_budget_and_the_message_names_the_e_mail()
        {
            Db.Ready();
            string cuit = ImportBatchTests.Cuit();
            Assert.Equal(0, TalsaNia.Dao.AgentesDA.AgentesInsert(new TalsaNia.Dao.Agentes
            { Nombre = Unique("Cliente "), Tipo = "C", Documento_Numero = cuit, Creadoel = DateTime.Now, Modificadoel = DateTime.Now }));
            // The client is read back through AgentesDABO, so the checks see the stored agent,
            // which has no mail set.
            AgenteBO cliente = new AgentesDABO().selectById(TalsaNia.Dao.AgentesDA.SelectByCuit(cuit).Generadorid);

            Assert.False(ClientesBO.esValidoSendMail(cliente));
            Assert.Contains("Email", ClientesBO.getMsgNoValidoSendMail(cliente));
        }

        [Fact]
        public void Dispatch_grid_lists_the_folders_of_a_DJAI_with_their_FOB_and_the_balance()
        {
            Db.Ready();
            // Two agents, an importer and a customs broker, each with a fresh document number for
            // the declaration.
            string cliente = ImportBatchTests.Cuit(), despachante = ImportBatchTests.Cuit();
            ImportBatchTests.Agente(Unique("Importador "), cliente);
            ImportBatchTests.Agente(Unique("Despachante "), despachante);
            string despacho = Unique("26001IC04");
            // A declaration with destination IC04 for that dispatch. Folders are then created from
            // it, with the closer wrapped around that call.
            ImportBatchTests.Declaracion(despacho, "IC04", Unique("DJ"), cliente, despachante);
            using (new DialogCloser())
                SeguimientoImportarCarpetas.CrearCarpetas_SIMIS_DesdeProcesoRET(Unique("DJ"), despacho, 1, 1, 1);
            // The created folder is located through its dispatch number.
            SeguimientoEstado1 carpeta = SeguimientoEstado1DA.SeguimientoEstado1SelectById(
                SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(despacho).Id);

            using (System.Windows.Forms.DataGridView dgv = new System.Windows.Forms.DataGridView())
            using (System.Windows.Forms.Label saldo = new System.Windows.Forms.Label())
            {
                // Fills the grid with one folder against a total of 2000. The folder's FOB is
                // 500.00, so the balance label shows 2000 − 500 = 1500.00.
                UtilDJAI.llenarGrillaDespacho(dgv, new List<SeguimientoEstado1> { carpeta }, 2000m, saldo);
                Assert.Equal(1, dgv.Rows.Count);
                Assert.Equal(carpeta.Carpeta, dgv[0, 0].Value);
                Assert.Equal(despacho, dgv[1, 0].Value);
                Assert.Equal("IC04", dgv[3, 0].Value);
                Assert.Equal("Ofic.", dgv[4, 0].Value);
                Assert.Equal("500.00", dgv[5, 0].Value);
                Assert.Equal("1500.00", saldo.Text);
            }
        }

        [Fact]
        public void Task_template_lists_its_live_tasks_in_order()
        {
            Db.Ready();
            // A random state id keeps these template rows apart from other tests' rows for
            // template 1.
            int idEstado = new Random().Next(100000, 900000000);
            // Orden is post-decremented, so Segunda gets 2, Primera 1 and Baja 0. Baja is inserted
            // with the Baja flag set.
            string[] nombres = { Unique("Segunda"), Unique("Primera"), Unique("Baja") };
            int orden = 2;
            foreach (string nombre in nombres)
            {
                int idTarea = SqlFactoryDA.getTareasDA().insert(new Tareas
                { Nombre = nombre, Descripcion = "plantilla", PlazoDias = 1, IdTipoTarea = 1, Baja = nombre.StartsWith("Baja") ? 1 : 0 });
                Assert.True(TemplatesTareasDA.TemplatesTareasInsert(new TemplatesTareas { IdTemplate = 1, IdEstado = idEstado, IdTarea = idTarea, Orden = orden-- }) > 0);
            }
            TemplateTareasBO bo = TemplateTareasAdapter.getTemplateTareasBy(1, idEstado);
            Assert.Equal(1, bo.Template.Id);
            // All three template rows are listed, but ListTareas holds only the two live tasks,
            // ordered by Orden: Primera (1), then Segunda (2).
            Assert.Equal(3, bo.ListTemplatesTareas.Count);
            Assert.Equal(new[] { nombres[1], nombres[0] }, bo.ListTareas.Select(t => t.Nombre).ToArray());
        }

        [Fact]
        public void Per_user_settings_and_grid_layout_are_kept()
        {
            Db.Ready();
            // A unique form name, so the setting cannot exist beforehand.
            string form = Unique("frm");
            Assert.False(SettingsBO.existSetting(form, "Filtro"));
            // The second set overwrites the first, so the stored value is "cerradas".
            SettingsBO.setSetting(form, "Filtro", "abiertas");
            SettingsBO.setSetting(form, "Filtro", "cerradas");
            Assert.True(SettingsBO.existSetting(form, "Filtro"));
            Assert.Equal("cerradas", SettingsBO.getSetting(form, "Filtro").Value);

            DevExpress.XtraGrid.Views.Grid.GridView view = new DevExpress.XtraGrid.Views.Grid.GridView();
            view.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Carpeta", Caption = "Carpeta", Visible = true, VisibleIndex = 0, Width = 150 });
            // The grid layout is stored as a setting whose value mentions the column.
            SettingsBO.saveLayout(view, form, "Grilla");
            Assert.Contains("Carpeta", SettingsBO.getSetting(form, "Grilla").Value);
            DevExpress.XtraGrid.Views.Grid.GridView otra = new DevExpress.XtraGrid.Views.Grid.GridView();
            // Loading into an empty view recreates the Carpeta column with its saved width of 150.
            SettingsBO.loadLayout(otra, form, "Grilla");
            Assert.Equal(150, otra.Columns.ColumnByFieldName("Carpeta").Width);
        }

        [Fact]
        public void Screen_helpers_fill_time_combos_read_times_and_lock_controls()
        {
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                System.Windows.Forms.ComboBox horas = new System.Windows.Forms.ComboBox();
                System.Windows.Forms.TextBox texto = new System.Windows.Forms.TextBox();
                System.Windows.Forms.GroupBox grupo = new System.Windows.Forms.GroupBox();
                System.Windows.Forms.Button boton = new System.Windows.Forms.Button();
                grupo.Controls.Add(boton);
                form.Controls.AddRange(new System.Windows.Forms.Control[] { horas, texto, grupo });

                // 96 entries means four per hour over 24 hours, in 15-minute steps, shown in
                // 12-hour form.
                HelperVistas.LoadTimeCombo(horas);
                Assert.Equal(96, horas.Items.Count);
                HelperVistas.SelectTimeCombo(horas, 15, 30);
                Assert.Equal("03:30 p.m.", horas.SelectedItem);
                // getFecha joins the given date with the time parsed from the combo text: 03:30
                // p.m. becomes 15:30.
                Assert.Equal(new DateTime(2026, 5, 4, 15, 30, 0), HelperVistas.getFecha(new DateTime(2026, 5, 4), (string)horas.SelectedItem));
                // 1536 bytes is 1.5 × 1024. The decimal comma is normalised so the check passes
                // under either culture.
                Assert.Equal("1.5 KB", HelperVistas.FormatBytes(1536).Replace(",", "."));

                // SoloLectura disables the text box and combo but leaves the button inside the
                // group box enabled. DisableAll then reaches that button too.
                HelperVistas.SoloLectura(form.Controls);
                Assert.False(texto.Enabled);
                Assert.False(horas.Enabled);
                Assert.True(boton.Enabled);
                HelperVistas.DisableAll(form.Controls);
                Assert.False(boton.Enabled);          // inside the group box
            }
        }

        [Fact]
        public void Report_module_permissions_follow_the_user_profile()
        {
            Db.Ready();
            Assert.NotNull(TalsaNia.Dao.Factory.getLogin("Admin", "Admin"));
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            using (System.Windows.Forms.ToolStrip bar = new System.Windows.Forms.ToolStrip())
            using (DialogCloser closer = new DialogCloser())
            {
                // setPermisos must succeed without the closer collecting any text, and the
                // administrator login grants create, query and authorised access.
                Assert.True(HelperReportes.setPermisos(form, bar));
                Assert.Empty(closer.Closed);
                Assert.True(HelperReportes.Alta());
                Assert.True(HelperReportes.Consulta());
                Assert.True(HelperReportes.Autorizado());
            }
        }

        // ---- rules ----

        [Fact]
        public void Destination_classifiers()
        {
            // Each classifier is checked against destination codes it should accept, and some
            // against codes it should reject.
            Assert.True(UtilSeguimiento.isIDA("IDA4"));
            Assert.True(UtilSeguimiento.isIC06("IC06"));
            Assert.True(UtilSeguimiento.isIC04("IC04"));
            Assert.False(UtilSeguimiento.isIC04("IC06"));
            Assert.True(UtilSeguimiento.isTemporal("IT04"));
            Assert.True(UtilSeguimiento.isTemporal("ET01"));
            Assert.False(UtilSeguimiento.isTemporal("IC04"));
            Assert.True(UtilSeguimiento.isSIMI("SIMI"));
            Assert.True(UtilSeguimiento.isSIMI("DJAI"));
            Assert.False(UtilSeguimiento.isSIMI("IC04"));
            Assert.True(UtilSeguimiento.isExpo("EC01"));
            Assert.False(UtilSeguimiento.isExpo("IC04"));
            Assert.True(UtilSeguimiento.isCancelacionTemporal("IC05"));
        }

        [Fact]
        public void A_budget_is_not_sent_when_the_client_settings_forbid_it_or_the_client_is_gone()
        {
            Db.Ready();
            SeguimientoPresupuesto p = Presupuesto(Unique("Cliente "));
            // No client exists with this id. sendMail returns false, and a text starting with
            // "Envio De Presupuesto" is collected.
            p.IdCliente = 999999999;
            p.eMail = "x@example.com";
            using (DialogCloser closer = new DialogCloser())
            {
                Assert.False(MailPresupuestoAdapter.sendMail("<html/>", p));
                Assert.Contains(closer.Closed, t => t.StartsWith("Envio De Presupuesto"));
            }
        }
    }
}
