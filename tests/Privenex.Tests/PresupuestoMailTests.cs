/*
 * Drives the budget editor's mail path end to end while a local SMTP host captures whatever is
 * sent. Each test first enters a budget through the folder's list, and BudgetWithRows also stores
 * one concept, one settlement and one reference row directly through the data-access classes.
 * Driver then scripts the forms: its Then steps run in order as each form opens, and its Answer
 * values reply in order to the confirmation boxes. Assertions check the captured mail, the stored
 * MailPresupuesto copy with its rows, and the list's mail grid. One test sends instead from a
 * separate AppDomain set up from the example config file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.Seguimiento.Presupuesto;
using Xunit;
using static Privenex.Tests.Ui;
using static Privenex.Tests.PresupuestoTests;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 009, budget mail: sending a budget from frmPresupuesto (HTML from the client's
    /// template, preview, SMTP host, stored copy) and viewing a sent copy in frmMailPresupuesto,
    /// both from the folder's budget list.
    /// </summary>
    public class PresupuestoMailTests
    {
        /// <summary>Enters a budget through the list, completes its header and gives it one row of each kind.</summary>
        private static int BudgetWithRows(frmSeguimientoListPresupuesto list, string despachante, string concepto)
        {
            // InsertBudget saves the budget through the editor. The broker name is built from the
            // test's own new folder, so the lookup below matches this budget alone.
            InsertBudget(list, despachante);
            // Single throws on zero or several matches, so a name shared with another budget would
            // fail here rather than pick the wrong one.
            SeguimientoPresupuesto b = SeguimientoPresupuestoDA.SelectAll().Single(p => p.Despachante == despachante);
            int id = b.Id;
            // The rest of the header, as the editor's lookups fill it (seed catalog rows).
            b.OrigenDestino = "200"; b.Aduana = "001"; b.IdCondicionVenta = 1; b.Via = "1";
            // The header is written back before any rows are added. The rows refer to the budget
            // only through IdPresupuesto.
            SeguimientoPresupuestoDA.SeguimientoPresupuestoUpDate(b);
            // Net 100 plus 21 percent IVA gives the 121 in ValorP. The viewer test's total of 131
            // adds this 121 to the settlement's 10.
            SeguimientoPresuConceptosDA.SeguimientoPresuConceptosInsert(new SeguimientoPresuConceptos
            {
                IdPresupuesto = id, Conceptos = concepto, ValorP = 121, ValorNetoP = 100, ValorIvaP = 21, Gravado = 1, Iva = 21, IdTipoDeCambio = 1
            });
            // This value of 10 is the second part of the 131 total at exchange rate 1.
            SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionInsert(new SeguimientoPresuLiquidacion
            {
                IdPresupuesto = id, Codigo = "DI", Descripcion = "Derechos", Value = 10, TipoLiquidacion = "P"
            });
            // The reference text carries the broker name, so the viewer test can tell this row
            // apart from rows of other tests.
            SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasInsert(new SeguimientoPresuReferencias
            {
                IdPresupuesto = id, Referencia = "BL", Descripcion = "BL-" + despachante
            });
            return id;
        }

        // ---- jobs ----

        [Fact]
        public void Budget_is_mailed_from_the_editor_received_stored_and_listed()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            string despachante = "Desp " + carpeta, concepto = "Honorarios " + carpeta;
            // The host is started before the editor opens, so the editor's send reaches it;
            // Mails() returns what it has received by then.
            using (BOSeguimientoTests.SmtpHost smtp = new BOSeguimientoTests.SmtpHost())
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                int id = BudgetWithRows(list, despachante, concepto);
                // strBtnUpdate opens the budget on the grid's current row, so a row has to be
                // current before the button is pressed.
                SelectFirstRow(list);
                // The HTML is read inside the preview step, while the preview form is still open.
                string preview = null;
                // Mail button of the editor -> preview -> confirm (Yes) -> sent; then F11 saves and
                // closes the editor (Yes).
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { Press(f, "strBtnEmailGo"); })
                    .Then<frmPreviewPresupuesto>(p => { preview = p.HtmlString; Press(p, "strBtnSendPresupuesto"); })
                    .Then<frmPresupuesto>(f => Key(f, Keys.F11))
                    .Answer("Yes", "Yes")
                    .Run(() => Press(list, "strBtnUpdate"));
                // Run returns the texts of the message boxes shown while the forms were driven.
                Assert.Contains(shown, m => m.Contains("Se ha enviado el email del presupuesto exitosamente."));

                // The preview shows the office's logo from the temp folder; the mail keeps cid:imagen.
                Assert.Contains(Path.Combine(Path.GetTempPath(), "LogoPresupuesto.jpg"), preview);
                Assert.Contains(concepto, preview);
                // Single also proves that the save on F11 after sending did not send a second
                // mail.
                string mail = Assert.Single(smtp.Mails());
                // The address is the one filled in when the client was picked in InsertBudget.
                Assert.Contains("To: contacto@example.com", mail);
                Assert.Contains(despachante, mail);
                Assert.Contains("Cliente de Ejemplo SA", mail);
                Assert.Contains(concepto, mail);
                Assert.Contains("cid:imagen", mail);

                // The sent copy with its rows, listed in the second grid for the budget.
                MailPresupuesto sent = Assert.Single(MailPresupuestoDA.SelectBy(id));
                Assert.Contains(concepto, sent.HtmlSend);
                // The sent copy keeps its own concept rows, found through the mail's ID rather
                // than the budget's.
                Assert.Equal(concepto, Assert.Single(MailPresupuestoConceptosDA.SelectByIdPresupuestoMail(sent.ID)).Conceptos);
                DataGridView mails = Grid(list, "dgvMailPresupuesto");
                Assert.Equal(1, mails.RowCount);
                // Each grid row holds its MailPresupuesto in Tag, so comparing IDs shows the grid
                // lists this copy.
                Assert.Equal(sent.ID, ((MailPresupuesto)mails.Rows[0].Tag).ID);
            }
        }

        [Fact]
        public void Budget_mail_arrives_at_aiosmtpd_on_the_port_of_the_example_config()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            int id;
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
                id = BudgetWithRows(list, "Desp " + carpeta, "Honorarios " + carpeta);
            // examples/App.config as start.sh writes it, read by a domain of its own; aiosmtpd as the README starts it.
            string config = Path.GetTempFileName();
            // Only the {PORT} placeholder is filled in, with the test database's port. The mail
            // settings stay as the example writes them, so the host below has to listen on 2525.
            File.WriteAllText(config, File.ReadAllText(Path.Combine(Db.Root, "examples", "App.config")).Replace("{PORT}", Db.Port.ToString()));
            // A configuration file belongs to an AppDomain, so a new domain is what lets the
            // example file be read. ApplicationBase points at the test folder, so the same
            // assemblies load inside it.
            AppDomain example = AppDomain.CreateDomain("example", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            using (BOSeguimientoTests.SmtpHost smtp = new BOSeguimientoTests.SmtpHost(2525))
            {
                try
                {
                    // SendBudget is static and takes no arguments, so the id crosses the domain
                    // boundary through SetData and is read back with GetData.
                    example.SetData("id", id);
                    // DoCallBack runs SendBudget inside the example domain and returns once it has
                    // finished.
                    example.DoCallBack(SendBudget);
                }
                finally { AppDomain.Unload(example); }
                // The domain is already unloaded here, so the mail must have been delivered during
                // the callback itself.
                string mail = Assert.Single(smtp.Mails());
                Assert.Contains("To: contacto@example.com", mail);
                Assert.Contains("Desp " + carpeta, mail);
            }
        }

        // In the example's domain: 009's list logs in, and the editor's Enviar sends the budget.
        private static void SendBudget()
        {
            // Static state is per AppDomain, so the login made in the test domain is not seen
            // here; it is repeated before any data access.
            TalsaNia.Dao.Factory.getLoginByUsuario("Admin", "<clave>");
            // The budget is read through this domain's configuration, so the same database has to
            // be reachable from the example file.
            SeguimientoPresupuesto b = SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById((int)AppDomain.CurrentDomain.GetData("id"));
            using (new DialogCloser())
                Privenex.BO.Seguimiento.MailPresupuestoAdapter.sendMail("<html>" + b.Despachante + "</html>", b);
        }

        // ---- rules ----

        [Fact]
        public void Mail_is_not_sent_without_exchange_rate_nor_when_the_preview_is_left()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            string despachante = "Desp " + carpeta;
            using (BOSeguimientoTests.SmtpHost smtp = new BOSeguimientoTests.SmtpHost())
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                // The budget is stored before the editor opens, so the final check can look for
                // mail copies by its id.
                int id = BudgetWithRows(list, despachante, "Honorarios " + carpeta);
                SelectFirstRow(list);
                // No exchange rate: its message, no preview. With it: the preview, left by its exit
                // button and "Yes" to leaving without sending. Then F11 saves and closes (Yes).
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { Field<TextBox>(f, "txtTipoDeCambio").Text = ""; Press(f, "strBtnEmailGo"); })
                    .Then<frmPresupuesto>(f => { Field<TextBox>(f, "txtTipoDeCambio").Text = "1"; Press(f, "strBtnEmailGo"); })
                    .Then<frmPreviewPresupuesto>(p => { Press(p, "strBtnSalir"); })
                    .Then<frmPresupuesto>(f => Key(f, Keys.F11))
                    .Answer("Yes", "Yes")
                    .Run(() => Press(list, "strBtnUpdate"));
                // The empty rate stops the first attempt before any preview opens.
                Assert.Contains(shown, m => m.Contains("Tipo de cambio debe ser un valor"));
                // Leaving the preview by its exit button asks this question; the first Yes
                // confirms leaving without sending.
                Assert.Contains(shown, m => m.Contains("Esta por salir sin enviar el mail"));
                Assert.DoesNotContain(shown, m => m.Contains("Se ha enviado"));
                // Neither attempt reached the SMTP host.
                Assert.Empty(smtp.Mails());
                // No mail copy was stored for the budget either.
                Assert.Empty(MailPresupuestoDA.SelectBy(id));
            }
        }

        [Fact]
        public void A_new_budget_mailed_and_then_left_with_No_stays_stored()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            string despachante = "Desp " + carpeta;
            using (BOSeguimientoTests.SmtpHost smtp = new BOSeguimientoTests.SmtpHost())
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                // Mailing saves the new budget; No on leaving the form afterwards keeps it.
                new Driver()
                    .Then<frmPresupuesto>(f => { Field<TextBox>(f, "txtCliente").Text = "C"; })
                    .Then<Privenex.AgentesRoles.Frm.frmListAgentes>(l => { PickRow(l, "Cliente de Ejemplo SA"); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuesto>(f =>
                    {
                        Field<TextBox>(f, "txtTipoDeCambio").Text = "1";
                        Field<TextBox>(f, "txtDespachante").Text = despachante;
                        ComboBox est = Field<ComboBox>(f, "cboEstablecimientos");
                        // An establishment is only chosen when none is already selected, since the
                        // save requires one.
                        if (est.SelectedIndex == -1) est.SelectedIndex = 0;
                        // The mail is sent from a budget that was never saved with F11.
                        Press(f, "strBtnEmailGo");
                    })
                    .Then<frmPreviewPresupuesto>(p => { Press(p, "strBtnSendPresupuesto"); })
                    .Then<frmPresupuesto>(f => Key(f, Keys.Escape))
                    .Answer("Yes", "No")
                    .Run(() => Press(list, "strBtnInsert"));
                // The mail went out before the form was left.
                Assert.Single(smtp.Mails());
                // Even after No to saving, the budget keeps Estado 15, so sending the mail is what
                // stored it.
                Assert.Equal(15, SeguimientoPresupuestoDA.SelectAll().Single(p => p.Despachante == despachante).Estado);
            }
        }

        [Fact]
        public void Sent_mail_opens_from_the_list_with_header_rows_and_totals()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            string despachante = "Desp " + carpeta, concepto = "Honorarios " + carpeta;
            int id;
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                id = BudgetWithRows(list, despachante, concepto);
                // The copy is stored directly rather than sent; a positive return is taken as the
                // new mail's ID.
                Assert.True(MailPresupuestoDA.MailPresupuestoInsert(id, "<html>" + despachante + "</html>", 1,
                    TalsaNia.Dao.Factory.getUsuarios().Usuarioid, TalsaNia.Dao.Factory.getUsuarios().Grupoid) > 0);
            }
            // Opened again, the list shows the budget and its sent mail; the mail's button opens it.
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                // Opening the list again loads the mail grid from the stored copies.
                Assert.Equal(1, Grid(list, "dgvMailPresupuesto").RowCount);
                List<string> shown = new Driver()
                    .Then<frmMailPresupuesto>(m =>
                    {
                        Assert.Equal(despachante, Field<TextBox>(m, "txtDespachante").Text);
                        Assert.Equal("Cliente de Ejemplo SA", Field<TextBox>(m, "txtCliente").Text);
                        Assert.Equal(id.ToString(), Field<TextBox>(m, "txtIdPresupuesto").Text);
                        // The concept text is in the first column; for settlements and references
                        // the description is in the second.
                        Assert.Equal(concepto, Grid(m, "dgvPresupuestoConceptos")[0, 0].Value);
                        Assert.Equal("Derechos", Grid(m, "dgvPresupuestoLiquidacion")[1, 0].Value);
                        Assert.Equal("BL-" + despachante, Grid(m, "dgvPresupuestoReferencias")[1, 0].Value);
                        // 121 pesos of the concept + 10 of the settlement at rate 1.
                        Assert.Equal(131m, decimal.Parse(Field<Label>(m, "lblTotalPesos").Text));
                        // Escape closes the viewer, which lets Run return.
                        Key(m, Keys.Escape);
                    })
                    .Run(() => Field<Button>(list, "btnMailsUpdate").PerformClick());
                // The form's own error texts begin with its name and an arrow, so no such text
                // means it loaded without error.
                Assert.DoesNotContain(shown, s => s.Contains("frmMailPresupuesto->"));
            }
        }
    }
}
