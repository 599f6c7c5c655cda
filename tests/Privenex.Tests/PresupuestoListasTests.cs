using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Privenex.DAO.Seguimiento;
using Privenex.Seguimiento.Presupuesto;
using Privenex.Seguimiento.Presupuesto.Forms;
using Xunit;
using static Privenex.Tests.Ui;

namespace Privenex.Tests
{
    /// <summary>
    /// The part's other budget lists, which nothing in the code opens: frmListPresupuesto and
    /// Forms/frmListPresupuestoNuevo, created as a caller would (newForm() and Show).
    /// </summary>
    public class PresupuestoListasTests
    {
        // ---- frmListPresupuesto ----

        [Fact]
        public void List_of_all_budgets_adds_edits_and_deletes_through_frmPresupuesto()
        {
            Db.Ready();
            string despachante = "Desp " + PresupuestoTests.NewCarpeta();
            frmListPresupuesto list = (frmListPresupuesto)frmListPresupuesto.newForm();
            try
            {
                Assert.Empty(new Driver().Run(() => { list.Show(); Application.DoEvents(); }));
                // Load logged in as the code does (009_Listas.sql's row).
                Assert.Equal("<password>", TalsaNia.Dao.Factory.getUsuarios().UsuarioPassord);
                // Insert opens frmPresupuesto new (INSERT); F11 + Yes saves it.
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { Assert.Equal("Nuevo Presupuesto.", f.Text); Field<TextBox>(f, "txtCliente").Text = "C"; })
                    .Then<Privenex.AgentesRoles.Frm.frmListAgentes>(l => { PickRow(l, "Cliente de Ejemplo SA"); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuesto>(f =>
                    {
                        Field<TextBox>(f, "txtTipoDeCambio").Text = "1";
                        Field<TextBox>(f, "txtDespachante").Text = despachante;
                        // Opened from this list the values start empty; the save wants them numeric.
                        foreach (string box in new[] { "txtCostos", "txtSeguro", "txtFlete" }) Field<TextBox>(f, box).Text = "0";
                        Classify(f);
                        Key(f, Keys.F11);
                    })
                    .Answer("Yes")
                    .Run(() => Press(list, "strBtnInsert"));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto->") || m.Contains("Debe llenar"));
                // The list, reloaded, shows it; the row's Tag is the budget id.
                DataGridView g = Grid(list, "dgv");
                DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().Single(r => despachante.Equals(r.Cells[0].Value));
                int id = (int)row.Tag;
                Assert.Equal("Cliente de Ejemplo SA", row.Cells[1].Value);

                // Double-click opens it for editing (LOAD); F11 + Yes saves.
                shown = new Driver()
                    .Then<frmPresupuesto>(f =>
                    {
                        Assert.Equal("Modificando Presupuesto.", f.Text);
                        Assert.Equal(despachante, Field<TextBox>(f, "txtDespachante").Text);
                        Field<TextBox>(f, "txtDespachante").Text = despachante + " editado";
                        Key(f, Keys.F11);
                    })
                    .Answer("Yes")
                    .Run(() => DoubleClick(g, RowOf(g, id)));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto->") || m.Contains("Debe llenar"));
                Assert.Equal(despachante + " editado", SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById(id).Despachante);

                // Delete key opens the delete screen (UPDATE); its Delete key marks it Estado 5.
                g.CurrentCell = g.Rows[RowOf(g, id)].Cells[0];
                shown = new Driver()
                    .Then<frmPresupuesto>(f => { Assert.Equal("Borrar Presupuesto Seleccionado.", f.Text); Key(f, Keys.Delete); })
                    .Run(() => Key(list, Keys.Delete));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto->"));
                Assert.Equal(5, SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById(id).Estado);
            }
            finally
            {
                list.Dispose();
            }
        }

        [Fact]
        public void List_of_all_budgets_edits_a_folder_budget_without_taking_it_out_of_its_folder()
        {
            Db.Ready();
            string despachante = NewBudget();
            SeguimientoPresupuesto before = SeguimientoPresupuestoDA.SelectAll().Single(p => p.Despachante == despachante);
            frmListPresupuesto list = new frmListPresupuesto();
            try
            {
                Assert.Empty(new Driver().Run(() => { list.Show(); Application.DoEvents(); }));
                DataGridView g = Grid(list, "dgv");
                // frmPresupuesto is handed the budget's folder: saved, it stays there (Estado 15).
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { Classify(f); Key(f, Keys.F11); })
                    .Answer("Yes")
                    .Run(() => DoubleClick(g, RowOf(g, before.Id)));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto->") || m.Contains("Debe llenar"));
                SeguimientoPresupuesto after = SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById(before.Id);
                Assert.Equal(before.IdSeguimiento, after.IdSeguimiento);
                Assert.Equal(15, after.Estado);
            }
            finally
            {
                list.Dispose();
            }
        }

        // ---- frmListPresupuestoNuevo ----

        [Fact]
        public void New_list_ticks_its_rows_exports_them_to_xls_and_edits_a_budget()
        {
            Db.Ready();
            string despachante = NewBudget();
            frmListPresupuestoNuevo list = (frmListPresupuestoNuevo)frmListPresupuestoNuevo.newForm();
            try
            {
                Assert.Empty(new Driver().Run(() => { list.Show(); Application.DoEvents(); }));
                DataGridView g = NuevoGrid(list);
                int row = g.Rows.Cast<DataGridViewRow>().Single(r => despachante.Equals(r.Cells["Despachante"].Value)).Index;
                // A click in the 'Seleccion' column ticks every row.
                Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(false, r.Cells["Seleccion"].Value));
                ClickCell(g, "Seleccion", 0);
                Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(true, r.Cells["Seleccion"].Value));

                // Export as .xls, the combo's first entry.
                string file = Export(list, 0, "xls");
                using (FileStream s = File.OpenRead(file))
                {
                    ISheet sheet = new HSSFWorkbook(s).GetSheetAt(0);
                    List<string> header = sheet.GetRow(0).Cells.Select(c => c.StringCellValue).ToList();
                    Assert.Equal(new[] { "Despachante", "Cliente", "Email", "Vendedor/Comprador", "Origen/Destino", "Aduana", "Contacto" }, header);
                    Assert.Equal(g.RowCount, sheet.LastRowNum);
                    Assert.Contains(Enumerable.Range(1, sheet.LastRowNum), r => sheet.GetRow(r).GetCell(0).StringCellValue == despachante);
                }
                Directory.Delete(Path.GetDirectoryName(file), true);

                // Enter opens the focused budget for editing (LOAD); F11 + Yes saves it, still in
                // its folder.
                SeguimientoPresupuesto before = SeguimientoPresupuestoDA.SelectAll().Single(p => p.Despachante == despachante);
                g.CurrentCell = g.Rows[row].Cells["Despachante"];
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f =>
                    {
                        Assert.Equal("Modificando Presupuesto.", f.Text);
                        Assert.Equal(despachante, Field<TextBox>(f, "txtDespachante").Text);
                        Field<TextBox>(f, "txtDespachante").Text = despachante + " editado";
                        Classify(f);
                        Key(f, Keys.F11);
                    })
                    .Answer("Yes")
                    .Run(() => Key(list, Keys.Return));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto->") || m.Contains("Debe llenar"));
                SeguimientoPresupuesto after = SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById(before.Id);
                Assert.Equal(despachante + " editado", after.Despachante);
                Assert.Equal(before.IdSeguimiento, after.IdSeguimiento);
                Assert.Equal(15, after.Estado);
            }
            finally
            {
                list.Dispose();
            }
        }

        [Fact]
        public void New_list_rules_a_second_click_unticks_and_xml_goes_through_the_provider()
        {
            Db.Ready();
            string despachante = NewBudget();
            frmListPresupuestoNuevo list = (frmListPresupuestoNuevo)frmListPresupuestoNuevo.newForm();
            try
            {
                Assert.Empty(new Driver().Run(() => { list.Show(); Application.DoEvents(); }));
                DataGridView g = NuevoGrid(list);
                // The click toggles all rows: ticked by the first, cleared by the second.
                ClickCell(g, "Seleccion", 0);
                ClickCell(g, "Seleccion", 0);
                Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(false, r.Cells["Seleccion"].Value));
                // XML (the combo's third entry) goes through the export provider and link; with no
                // row ticked every row is written, without the hidden ID and 'Seleccion' columns.
                string file = Export(list, 2, "xml");
                XDocument xml = XDocument.Load(file);
                Directory.Delete(Path.GetDirectoryName(file), true);
                Assert.Equal(g.RowCount, xml.Root.Elements("Row").Count());
                Assert.Contains(xml.Root.Elements("Row").Elements("Cell"), c => (string)c.Attribute("Column") == "Despachante" && c.Value == despachante);
                Assert.DoesNotContain(xml.Root.Elements("Row").Elements("Cell"), c => (string)c.Attribute("Column") == "ID" || (string)c.Attribute("Column") == "Seleccion");
                Assert.True(g.Columns["Seleccion"].Visible);
            }
            finally
            {
                list.Dispose();
            }
        }

        // ---- helpers ----

        /// <summary>Enters a budget through the folder list of a new folder; returns its broker name.</summary>
        private static string NewBudget()
        {
            string carpeta = PresupuestoTests.NewCarpeta();
            using (frmSeguimientoListPresupuesto folder = PresupuestoTests.OpenList(carpeta))
                PresupuestoTests.InsertBudget(folder, "Desp " + carpeta);
            return "Desp " + carpeta;
        }

        /// <summary>
        /// Exports through "Generar Excel Completo" with the combo at format: the save dialog is
        /// answered Save, in a new folder of the test's own, and "open the file now?" No. Returns
        /// the file written.
        /// </summary>
        private static string Export(frmListPresupuestoNuevo list, int format, string extension)
        {
            string dir = Path.Combine(Path.GetTempPath(), "privenex-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            object was = SaveDialogFolder(dir);
            try
            {
                Field<ComboBox>(list, "cbExport").SelectedIndex = format;
                List<string> shown = new Driver().Answer("Save", "No")
                    .Run(() => Field<BarButtonItem>(list, "btn_excel").PerformClick());
                Assert.DoesNotContain(shown, m => m.Contains("No es posible exportar"));
            }
            finally
            {
                SaveDialogFolder(was);
            }
            return Path.Combine(dir, "Reporte Presupuesto Seguimiento." + extension);
        }

        /// <summary>
        /// Mono's save dialog opens in the folder it saved in last (its setting FileDialog /
        /// LastFolder), else in the current folder: sets that setting (null removes it) and
        /// returns the one it replaced.
        /// </summary>
        private static object SaveDialogFolder(object folder)
        {
            Type config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
            BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            object was = config.GetMethod("GetValue", flags).Invoke(null, new object[] { "FileDialog", "LastFolder" });
            if (folder == null)
                config.GetMethod("RemoveClassValue", flags).Invoke(null, new object[] { "FileDialog", "LastFolder" });
            else
                config.GetMethod("SetValue", flags).Invoke(null, new object[] { "FileDialog", "LastFolder", folder });
            return was;
        }

        /// <summary>
        /// Outside a folder frmPresupuesto asks for the service and operation too (the folder list
        /// hides them): picks the first of each, and an establishment, where none is chosen.
        /// </summary>
        private static void Classify(frmPresupuesto f)
        {
            foreach (string name in new[] { "cboEstablecimientos", "cboServicios", "cboIdOperacion", "cboVia", "cboMedioTransporte" })
            {
                ComboBox combo = Field<ComboBox>(f, name);
                if (combo.SelectedIndex == -1) combo.SelectedIndex = 0;
            }
        }

        private static int RowOf(DataGridView g, int id)
        {
            return g.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Tag == id).Index;
        }

        /// <summary>Double-clicks a row: the click makes its cell current, then the double-click.</summary>
        private static void DoubleClick(DataGridView g, int row)
        {
            g.CurrentCell = g.Rows[row].Cells[0];
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        /// <summary>The WinForms grid the GridControl stand-in shows.</summary>
        private static DataGridView NuevoGrid(Form list)
        {
            return Field<GridControl>(list, "gridControlMainForm").Controls.OfType<DataGridView>().Single();
        }

        /// <summary>Presses the left mouse button on a cell, as a user clicks it.</summary>
        private static void ClickCell(DataGridView g, string column, int row)
        {
            System.Drawing.Rectangle r = g.GetCellDisplayRectangle(g.Columns[column].Index, row, false);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + 3, r.Y + 3, 0) });
        }
    }
}
