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
        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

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

        private static List<SeguimientoPresuConceptos> Conceptos()
        {
            return new List<SeguimientoPresuConceptos>
            {
                new SeguimientoPresuConceptos { Conceptos = "Honorarios", ValorP = 100, ValorD = 10, ValorNetoP = 100, ValorNetoD = 10, Gravado = 1, IdTipoDeCambio = 1 },
                new SeguimientoPresuConceptos { Conceptos = "Gastos", ValorP = 50, ValorD = 0, ValorNetoP = 50, Gravado = 0, IdTipoDeCambio = 2 }
            };
        }

        private static List<SeguimientoPresuLiquidacion> Liquidacion()
        {
            return new List<SeguimientoPresuLiquidacion>
            {
                new SeguimientoPresuLiquidacion { Descripcion = "Derechos", Value = 20, TipoLiquidacion = "P" },
                new SeguimientoPresuLiquidacion { Descripcion = "A cobrar", Value = 5, TipoLiquidacion = "C" }
            };
        }

        private static string Template(string name)
        {
            return Configuracion.getAppPath() + "\\Presupuesto\\TemplatePresupuesto_" + name + ".htm";
        }

        /// <summary>Runs aiosmtpd on 127.0.0.1:25 (the port SmtpClient takes without SSL), storing mails in a maildir.</summary>
        private sealed class SmtpHost : IDisposable
        {
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "privenex-smtp-" + Guid.NewGuid().ToString("N"));
            private readonly Process _p;

            public SmtpHost()
            {
                // Debian's python3-aiosmtpd lives under /usr/bin/python3; another python3 may come first on PATH.
                string python = "python3";
                using (Process check = Process.Start(new ProcessStartInfo("python3", "-c \"import aiosmtpd\"") { UseShellExecute = false }))
                {
                    check.WaitForExit();
                    if (check.ExitCode != 0) python = "/usr/bin/python3";
                }
                _p = Process.Start(new ProcessStartInfo(python,
                    "-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + Dir) { UseShellExecute = false });
                for (int i = 0; i < 50; i++)
                {
                    try { using (new System.Net.Sockets.TcpClient("127.0.0.1", 25)) return; }
                    catch (System.Net.Sockets.SocketException) { Thread.Sleep(200); }
                }
                throw new InvalidOperationException("aiosmtpd did not start");
            }

            public List<string> Mails()
            {
                string news = Path.Combine(Dir, "new");
                return Directory.Exists(news) ? Directory.GetFiles(news).Select(File.ReadAllText).ToList() : new List<string>();
            }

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
            List<SeguimientoPresuConceptos> conceptos = Conceptos();
            List<SeguimientoPresuLiquidacion> liquidacion = Liquidacion();
            Assert.Equal(150m, PresupuestoBO.GetSubTotalPesos(conceptos));
            Assert.Equal(10m + 20m - 5m, PresupuestoBO.GetSubTotalDolar(conceptos, liquidacion));
            // 100 + 10*350 + 50 + 0*360 + 20*350 - 5*350
            Assert.Equal(100m + 3500m + 50m + 7000m - 1750m, PresupuestoBO.GetTotalPesos(conceptos, liquidacion, 350, 360));

            List<MailPresupuestoConceptos> mc = new List<MailPresupuestoConceptos>
            {
                new MailPresupuestoConceptos { ValorP = 100, ValorD = 10, IdTipoDeCambio = 1 },
                new MailPresupuestoConceptos { ValorP = 50, ValorD = 1, IdTipoDeCambio = 2 }
            };
            List<MailPresupuestoLiquidacion> ml = new List<MailPresupuestoLiquidacion> { new MailPresupuestoLiquidacion { Value = 20 } };
            Assert.Equal(150m, PresupuestoBO.GetSubTotalPesos(mc));
            Assert.Equal(31m, PresupuestoBO.GetSubTotalDolar(mc, ml));
            Assert.Equal(100m + 10m * 2 + 50m + 1m * 3 + 20m * 2, PresupuestoBO.GetTotalPesos(mc, ml, 2, 3));
        }

        [Fact]
        public void Budget_html_is_built_from_the_client_template()
        {
            Db.Ready();
            string cliente = Unique("Cliente ");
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
            string cuit = "30-" + new Random().Next(10000000, 99999999) + "-1";
            Assert.Equal(0, TalsaNia.Dao.AgentesDA.AgentesInsert(new TalsaNia.Dao.Agentes
            {
                Nombre = cliente, Tipo = "C", Mails = "cliente@example.com", Documento_Numero = cuit,
                Creadoel = DateTime.Now, Modificadoel = DateTime.Now
            }));
            decimal idAgente = TalsaNia.Dao.AgentesDA.SelectByCuit(cuit).Generadorid;
            TalsaNia.Dao.AgenteDatosAdicionalesDA.AgenteDatosAdicionalesInsert(new TalsaNia.Dao.AgenteDatosAdicionales
            {
                IdAgentes = idAgente, EnviarMailPresupuesto = 1, EnvairMailPresupuestoDefinidos = 1,
                ListaMailPresupuestoDefinidos = "definido@example.com; no-es-mail"
            });
            Imagenes logo = ImagenesDA.SelectByTag("Logo");
            int idLogo = logo == null ? ImagenesDA.ImagenesInsert(new Imagenes { Tag = "Logo", Nombre = "logo", Descripcion = "Logo", Imagen = new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 } }) : 0;

            SeguimientoPresupuesto p = Presupuesto(cliente);
            p.IdCliente = (int)idAgente;
            p.eMail = "cliente@example.com";
            int idPresupuesto = SeguimientoPresupuestoDA.SeguimientoPresupuestoInsert(p);
            string html = MailPresupuestoAdapter.getHtmlMailFenrinex(p, Conceptos(), Liquidacion(), new List<SeguimientoPresuReferencias>(), Template("x"));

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
                    Assert.True(MailPresupuestoAdapter.sendMail(html, p), string.Join(" | ", closer.Closed));
                    string mail = Assert.Single(smtp.Mails());
                    Assert.Contains("cliente@example.com", mail);
                    Assert.Contains("avisos@example.com", mail);      // CC from Parametros
                    Assert.Contains("definido@example.com", mail);    // CC from the client's list
                    Assert.DoesNotContain("no-es-mail", mail);
                    Assert.Contains("Content-ID: <imagen>", mail);    // logo as linked resource
                    Assert.Contains(par.EmailAsunto, mail);
                }
            }
            finally
            {
                par.UsarUnicaCuentaEmail = unica;
                par.MailsNotificaciones = copias;
                if (idLogo > 0) ImagenesDA.ImagenesDeleteById(idLogo);
            }
            int idMail = MailPresupuestoAdapter.MailPresupuestoInsert(idPresupuesto, html, 1);
            Assert.True(idMail > 0);
            Assert.Equal(html, MailPresupuestoDA.MailPresupuestoSelectById(idMail).HtmlSend);
        }

        [Fact]
        public void Folder_numbers_follow_the_client_scheme_with_service_and_operation_affixes()
        {
            Db.Ready();
            Parametros par = ParametrosDA.Parametro;
            int nroCliente = par.NroCliente;
            par.NroCliente = 1287;        // numbering by CarpetaDA.getNroCarpetaUnico
            try
            {
                int codigo = new Random().Next(100000, 900000000);
                Establecimientos est = new Establecimientos { Codigo = codigo };
                Servicios servicio = new Servicios { ID = 1, PrefijoCodigo = "M", SufijoCodigo = "S" };
                Operaciones operacion = new Operaciones { Prefijo = "I", Sufijo = "X" };
                NroCarpetaDetalle detalle = CarpetasBO.getNroCarpetaDetalle(codigo, servicio, operacion);
                string primero = detalle.NroCapeta;
                Assert.False(string.IsNullOrEmpty(primero));
                string segundo = CarpetasBO.getNroCarpeta(est, servicio, operacion);
                Assert.StartsWith("MI", segundo);
                Assert.EndsWith("XS", segundo);
                Assert.NotEqual("MI" + primero + "XS", segundo);      // the counter moved on
                Assert.False(string.IsNullOrEmpty(CarpetasBO.getNroCarpeta(codigo, servicio, operacion)));
            }
            finally { par.NroCliente = nroCliente; }
        }

        [Fact]
        public void Client_checks_tell_what_is_missing_to_send_mail_or_create_a_folder()
        {
            AgenteBO completo = new AgenteBO { Nombre = "Cliente", Documento_Numero = "30-1-1", Mails = "a@b.com", Id_CondIVA = 1 };
            Assert.True(ClientesBO.esValidoSendMail(completo));
            Assert.True(ClientesBO.esValidoParaCrearCarpeta(completo));

            AgenteBO incompleto = new AgenteBO { Nombre = "Cliente", Documento_Numero = "", Mails = "", Id_CondIVA = 0 };
            Assert.False(ClientesBO.esValidoParaCrearCarpeta(incompleto));
            string msg = ClientesBO.getMsgNoValidoSendMail(incompleto);
            Assert.Contains("Cuit", msg);
            Assert.Contains("Email", msg);
            Assert.Contains("Cuit", ClientesBO.getMsgNoValidoCarpeta(incompleto));
            Assert.False(ClientesBO.esValidoSendMail(null));
            Assert.StartsWith("Debe seleccionar un cliente", ClientesBO.getMsgNoValidoSendMail(null));
        }

        // ---- rules ----

        [Fact]
        public void Destination_classifiers()
        {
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
