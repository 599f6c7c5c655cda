using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.Seguimiento.Presupuesto;
using Privenex.Util.Crud;
using Xunit;
using static Privenex.Tests.Ui;

namespace Privenex.Tests
{
    public class PresupuestoTests
    {
        private static readonly Type Program010 = Assembly.Load("Privenex.Seguimiento.Presupuesto.Ap").GetType("Privenex.Seguimiento.Presupuesto.Apps.Program");

        // ---- 010: start ----

        [Fact]
        public void Start_with_a_folder_number_stops_at_the_licence_check()
        {
            Db.Ready();
            List<string> closed = Start("1");
            Assert.Contains(closed, t => t.Contains("Error en licencia"));
        }

        [Fact]
        public void Start_rules_no_argument_and_a_second_copy()
        {
            Db.Ready();
            // No argument: the licence check runs first and refuses here.
            List<string> closed = Start();
            Assert.Contains(closed, t => t.Contains("Error en licencia"));
            // A second copy while one holds the mutex: its own message, no licence check.
            bool created;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            using (Mutex held = new Mutex(true, "SeguiZaltano", out created))
            {
                Assert.True(created);
                closed = Start("1");
                held.ReleaseMutex();
            }
            Assert.Contains(closed, t => t.Contains("El presupuesto se encuentra abierto"));
            Assert.DoesNotContain(closed, t => t.Contains("Error en licencia"));
        }

        // ---- 009: the folder's budget list ----

        [Fact]
        public void List_logs_in_and_creates_the_folder_it_is_opened_for()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                // The folder is created with its placeholder budget (Estado -1), which the list,
                // showing Estado 15 only, leaves out.
                Assert.Equal(1, SeguimientoEstado1DA.SelectByCarpeta(carpeta, 0, 1).Count);
                Assert.Equal(0, Grid(list, "dgv").RowCount);
                Assert.Equal(carpeta, Field<Label>(list, "lblCarpeta").Text);
                Assert.Equal("<clave>", TalsaNia.Dao.Factory.getUsuarios().UsuarioPassord);
            }
            // Opened again, the list finds the folder instead of creating a second one.
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
                Assert.Equal(1, SeguimientoEstado1DA.SelectByCarpeta(carpeta, 0, 1).Count);
        }

        [Fact]
        public void Insert_through_the_list_stores_the_budget()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            string despachante = "Desp " + carpeta;
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                InsertBudget(list, despachante);
                // Saved as a budget (Estado 15): the list, reloaded, shows it.
                Assert.Equal(1, Grid(list, "dgv").RowCount);
            }
            SeguimientoPresupuesto stored = SeguimientoPresupuestoDA.SelectAll().Single(p => p.Despachante == despachante);
            Assert.Equal("Cliente de Ejemplo SA", stored.Cliente);
            Assert.Equal("contacto@example.com", stored.eMail);
            Assert.Equal(15, stored.Estado);
        }

        [Fact]
        public void Edit_and_delete_through_the_list()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            string despachante = "Desp " + carpeta;
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                InsertBudget(list, despachante);
                int id = SeguimientoPresupuestoDA.SelectAll().Single(p => p.Despachante == despachante).Id;
                // Edit (the form's LOAD mode): F11 asks whether to save; Yes saves and closes.
                SelectFirstRow(list);
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f =>
                    {
                        Assert.Equal(despachante, Field<TextBox>(f, "txtDespachante").Text);
                        Field<TextBox>(f, "txtDespachante").Text = despachante + " editado";
                        Key(f, Keys.F11);
                    })
                    .Answer("Yes")
                    .Run(() => Press(list, "strBtnUpdate"));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto->") || m.Contains("Debe llenar"));
                Assert.Equal(despachante + " editado", SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById(id).Despachante);
                // Delete (the form's UPDATE mode): the Delete key marks the budget Estado 5 and
                // the list, showing Estado 15 only, drops it.
                SelectFirstRow(list);
                shown = new Driver()
                    .Then<frmPresupuesto>(f => { Key(f, Keys.Delete); })
                    .Run(() => Press(list, "strBtnDelete"));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto->"));
                Assert.Equal(5, SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById(id).Estado);
                Assert.Equal(0, Grid(list, "dgv").RowCount);
            }
        }

        [Fact]
        public void F11_without_client_or_exchange_rate_asks_to_fill_them_and_saves_nothing()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            string despachante = "Desp " + carpeta;
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                // No client, then a client and no rate: F11, Yes, and the form stays open each
                // time; Escape, No leaves it unsaved.
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f =>
                    {
                        Field<TextBox>(f, "txtTipoDeCambio").Text = "1";
                        Field<TextBox>(f, "txtDespachante").Text = despachante;
                        ComboBox est = Field<ComboBox>(f, "cboEstablecimientos");
                        if (est.SelectedIndex == -1) est.SelectedIndex = 0;
                        Key(f, Keys.F11);
                    })
                    .Then<frmPresupuesto>(f => { Field<TextBox>(f, "txtCliente").Text = "C"; })
                    .Then<Privenex.AgentesRoles.Frm.frmListAgentes>(l => { PickRow(l, "Cliente de Ejemplo SA"); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuesto>(f => { Field<TextBox>(f, "txtTipoDeCambio").Text = ""; Key(f, Keys.F11); })
                    .Then<frmPresupuesto>(f => Key(f, Keys.Escape))
                    .Answer("Yes", "Yes", "No")
                    .Run(() => Press(list, "strBtnInsert"));
                Assert.Equal(2, shown.Count(m => m.Contains("Debe llenar los campos resaltados.")));
                Assert.Equal(0, Grid(list, "dgv").RowCount);
            }
            Assert.DoesNotContain(SeguimientoPresupuestoDA.SelectAll(), p => p.Despachante == despachante);
        }

        [Fact]
        public void A_new_budget_left_unsaved_is_marked_deleted()
        {
            Db.Ready();
            using (frmSeguimientoListPresupuesto list = OpenList(NewCarpeta()))
            {
                // The form stores a new budget as it opens. Left with Escape, or closed from its
                // window, and No to saving, that budget is marked deleted (Estado 5).
                List<int> ids = new List<int>();
                new Driver()
                    .Then<frmPresupuesto>(f => { ids.Add(Field<SeguimientoPresupuesto>(f, "_SeguimientoPresupuesto").Id); Key(f, Keys.Escape); })
                    .Answer("No")
                    .Run(() => Press(list, "strBtnInsert"));
                new Driver()
                    .Then<frmPresupuesto>(f => { ids.Add(Field<SeguimientoPresupuesto>(f, "_SeguimientoPresupuesto").Id); f.Close(); })
                    .Answer("No")
                    .Run(() => Press(list, "strBtnInsert"));
                Assert.Equal(2, ids.Distinct().Count());
                Assert.All(ids, id => Assert.Equal(5, SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById(id).Estado));
            }
        }

        /// <summary>
        /// Inserts a budget through the list: typing the client opens 006's agent list, whose pick
        /// fills client, e-mail and Cuit; the save also wants the exchange rate, the broker and an
        /// establishment. F11 asks whether to save; Yes saves and closes.
        /// </summary>
        internal static void InsertBudget(frmSeguimientoListPresupuesto list, string despachante)
        {
            List<string> shown = new Driver()
                .Then<frmPresupuesto>(f => { Field<TextBox>(f, "txtCliente").Text = "C"; })
                .Then<Privenex.AgentesRoles.Frm.frmListAgentes>(l => { PickRow(l, "Cliente de Ejemplo SA"); Press(l, "strBtnSelect"); })
                .Then<frmPresupuesto>(f =>
                {
                    Field<TextBox>(f, "txtTipoDeCambio").Text = "1";
                    Field<TextBox>(f, "txtDespachante").Text = despachante;
                    ComboBox est = Field<ComboBox>(f, "cboEstablecimientos");
                    if (est.SelectedIndex == -1) est.SelectedIndex = 0;
                    Key(f, Keys.F11);
                })
                .Answer("Yes")
                .Run(() => Press(list, "strBtnInsert"));
            // The folder is not in Zaltano (the import's message is expected); nothing else fails.
            Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto->") || m.Contains("Debe llenar"));
        }

        internal static void SelectFirstRow(Form list)
        {
            DataGridView g = Grid(list, "dgv");
            g.CurrentCell = g.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        // ---- catalogs ----

        [Fact]
        public void Divisas_list_adds_a_currency_with_F11_and_lists_it()
        {
            Db.Ready();
            string id = "D" + Guid.NewGuid().ToString("N").Substring(0, 2).ToUpper();
            using (frmListDivisas list = new frmListDivisas())
            {
                Show(list);
                new Driver()
                    .Then<frmDivisas>(f =>
                    {
                        Field<TextBox>(f, "txtID").Text = id;
                        Field<TextBox>(f, "txtDescripcion").Text = "Moneda " + id;
                        Field<TextBox>(f, "txtCambio").Text = "2";
                        Key(f, Keys.F11);
                    })
                    .Run(() => Press(list, "strBtnInsert"));
                Assert.Equal("Moneda " + id, Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(id).Descripcion);
                // F11 on insert closes as done, not cancelled: the list reloads and shows it.
                Assert.Contains(Grid(list, "dgv").Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => (c.Value ?? "").ToString() == id));
            }
        }

        [Fact]
        public void Divisas_edit_keeps_the_record_on_Delete_and_the_input_on_a_rate_that_is_no_number()
        {
            Db.Ready();
            string id = "E" + Guid.NewGuid().ToString("N").Substring(0, 2).ToUpper();
            Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().insert(new Privenex.DAO.Seguimiento.Entities.Divisas { ID = id, Descripcion = "Moneda " + id, Cambio = 1 });
            using (frmListDivisas list = new frmListDivisas())
            {
                Show(list);
                PickRow(list, id);
                // Delete while editing is left to the text box. A rate that is no number: the error
                // is shown and the form stays open; corrected, F11 saves the edits.
                List<string> shown = new Driver()
                    .Then<frmDivisas>(f =>
                    {
                        Key(f, Keys.Delete);
                        Field<TextBox>(f, "txtDescripcion").Text = "Editada " + id;
                        Field<TextBox>(f, "txtCambio").Text = "x";
                        Key(f, Keys.F11);
                        Assert.True(f.Visible);
                        Field<TextBox>(f, "txtCambio").Text = "2";
                        Key(f, Keys.F11);
                    })
                    .Run(() => Press(list, "strBtnOpen"));
                Assert.Contains(shown, m => m.Contains("frmDivisas->frmUpdate()"));
                Privenex.DAO.Seguimiento.Entities.Divisas stored = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(id);
                Assert.Equal("Editada " + id, stored.Descripcion);
                Assert.Equal(2m, stored.Cambio);
            }
        }

        // ---- helpers ----

        /// <summary>
        /// Runs 010's Main in-process and returns the texts of the message boxes it shows. Earlier
        /// runs' mutex objects are collected first, as a process that ended would drop them.
        /// </summary>
        internal static List<string> Start(params string[] args)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            MethodInfo main = Program010.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            List<string> shown = new Driver().Run(() => main.Invoke(null, new object[] { args }));
            // The licence path calls Application.Exit, which posts a quit to this thread; take it
            // off the queue so that it does not end the next modal dialog of a later test.
            Application.DoEvents();
            return shown;
        }

        /// <summary>Opens the folder's budget list as 010 does, after its licence check.</summary>
        internal static frmSeguimientoListPresupuesto OpenList(string carpeta)
        {
            frmSeguimientoListPresupuesto list = new frmSeguimientoListPresupuesto(carpeta);
            List<string> messages = Show(list);
            Assert.Empty(messages);
            return list;
        }

        internal static string NewCarpeta() { return "P" + Guid.NewGuid().ToString("N").Substring(0, 8); }
    }
}
