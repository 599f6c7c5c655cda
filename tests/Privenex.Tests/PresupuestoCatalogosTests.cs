/*
 * Drives the budget form and three catalog list forms through the UI helpers, then checks through
 * the data-access classes what was stored. In each Driver chain, every Then step gives the form
 * type it acts on and what to do there, and Run performs the click that starts the flow. The
 * budget tests find their saved row by a despachante text built from a fresh folder name, because
 * SelectAll returns every budget. The catalog tests build keys from GUID fragments, then insert,
 * edit and delete them and confirm that both the table and the list grid follow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Factory;
using Privenex.Seguimiento.Presupuesto;
using Xunit;
using static Privenex.Tests.Ui;
using static Privenex.Tests.PresupuestoTests;

namespace Privenex.Tests
{
    /// <summary>
    /// 009: the budget's F6 lookups and service/operation/transport cascades (job 3), and the
    /// Condición de venta, Origen/Destino and Aduanas catalogs (job 8).
    /// </summary>
    public class PresupuestoCatalogosTests
    {
        // ---- job 3: lookups on F6 and cascades ----

        [Fact]
        public void F6_lookups_and_the_transport_cascade_fill_the_budget_that_is_saved()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            // A unique despachante text, later used to find this test's budget among all saved
            // ones.
            string despachante = "Desp " + carpeta;
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                // shown holds what the run recorded. The check after the chain rejects any entry
                // with a frmPresupuesto-> marker or a "Debe llenar" text.
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { Field<TextBox>(f, "txtCliente").Text = "C"; })
                    .Then<Privenex.AgentesRoles.Frm.frmListAgentes>(l => { PickRow(l, "Cliente de Ejemplo SA"); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuesto>(f => F6(f, "txtOrigenDestinoID"))
                    .Then<frmListOrigenDestino>(l => { PickRow(l, "212"); Key(l, Keys.Return); })
                    .Then<frmPresupuesto>(f => F6(f, "txtAduanaID"))
                    .Then<frmListAduanas>(l => { FocusRow(l, "ID", "073"); Key(l, Keys.Return); })
                    .Then<frmPresupuesto>(f => F6(f, "txtDivisasCostosID"))
                    .Then<frmListDivisas>(l => { PickRow(l, "DOL"); Key(l, Keys.Return); })
                    .Then<frmPresupuesto>(f => F6(f, "txtCondicionVentaCodigo"))
                    .Then<frmListCondicionVenta>(l => { PickRow(l, "FOB"); Key(l, Keys.Return); })
                    .Then<frmPresupuesto>(f => F6(f, "txtDespachante"))
                    .Then<Privenex.AgentesRoles.Frm.frmListDespadu>(l => { PickRow(l, "Despachante de Ejemplo"); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuesto>(f => F6(f, "txtVendedorComprador"))
                    .Then<Privenex.AgentesRoles.Frm.frmListVendedor>(l => { PickRow(l, "Vendedor de Ejemplo"); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuesto>(f =>
                    {
                        // Broker and seller come from 006's lists.
                        Assert.Equal("Despachante de Ejemplo", Field<TextBox>(f, "txtDespachante").Text);
                        Assert.Equal("Vendedor de Ejemplo", Field<TextBox>(f, "txtVendedorComprador").Text);
                        // Each lookup leaves its description label filled from the catalog row
                        // picked in the list.
                        Assert.Equal("ESTADOS UNIDOS", Field<Label>(f, "lblOrigenDestinoDescripcion").Text);
                        Assert.Equal("Ezeiza", Field<Label>(f, "lblAduanaDescripcion").Text);
                        Assert.Equal("Dolares", Field<Label>(f, "lblDivisasCostosDescripcion").Text);
                        Assert.Equal("Free on board", Field<Label>(f, "lblCondicionVentaDescripcion").Text);
                        // The route lists its transports.
                        Choose(Field<ComboBox>(f, "cboVia"), "AEREA");
                        // Picking the AEREA route reloads cboMedioTransporte with that route's
                        // transports only.
                        Assert.Equal(new[] { "AVION" }, Items(f, "cboMedioTransporte"));
                        Choose(Field<ComboBox>(f, "cboMedioTransporte"), "AVION");
                        Field<TextBox>(f, "txtTipoDeCambio").Text = "1";
                        // Replaces the broker picked above with the unique text used to find the
                        // saved row.
                        Field<TextBox>(f, "txtDespachante").Text = despachante;
                        ComboBox est = Field<ComboBox>(f, "cboEstablecimientos");
                        // An establishment is chosen only when none is selected, so one that is
                        // already selected is kept.
                        if (est.SelectedIndex == -1) est.SelectedIndex = 0;
                        // F11 saves the budget; the Answer step after this one replies Yes to the
                        // question the save raises.
                        Key(f, Keys.F11);
                    })
                    .Answer("Yes")
                    .Run(() => Press(list, "strBtnInsert"));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto->") || m.Contains("Debe llenar"));
            }
            // Single fails if no budget, or more than one, carries this despachante.
            SeguimientoPresupuesto p = SeguimientoPresupuestoDA.SelectAll().Single(x => x.Despachante == despachante);
            Assert.Equal("212", p.OrigenDestino);
            Assert.Equal("073", p.Aduana);
            Assert.Equal("DOL", p.IdDivisasCostos);
            // The row stores codes rather than descriptions. The sale condition is stored by its
            // catalog id, and Via holds "2" for the AEREA route chosen in the form.
            Assert.Equal(SqlFactoryDA.getCondicionVentaDA().selectFirstByCodigo("FOB").Id, p.IdCondicionVenta);
            Assert.Equal("2", p.Via);
            Assert.Equal("AVION", p.MedioTransporte);
            Assert.Equal("Vendedor de Ejemplo", p.VendedorComprador);
        }

        [Fact]
        public void Lookup_codes_are_checked_and_cascades_follow_the_choice()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            string despachante = "Desp " + carpeta;
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                new Driver()
                    .Then<frmPresupuesto>(f => { Field<TextBox>(f, "txtCliente").Text = "C"; })
                    .Then<Privenex.AgentesRoles.Frm.frmListAgentes>(l => { PickRow(l, "Cliente de Ejemplo SA"); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuesto>(f =>
                    {
                        // Another route replaces the transports; a service lists only its
                        // operations (not the "no operation" row); an operation its sub-regimes.
                        Choose(Field<ComboBox>(f, "cboVia"), "AEREA");
                        // AEREA first and then TERRESTRE, so the transport list must be replaced,
                        // not appended to.
                        Choose(Field<ComboBox>(f, "cboVia"), "TERRESTRE");
                        Assert.Equal(new[] { "CAMION", "FERROCARRIL" }, Items(f, "cboMedioTransporte"));
                        Choose(Field<ComboBox>(f, "cboMedioTransporte"), "CAMION");
                        Choose(Field<ComboBox>(f, "cboServicios"), "EXPORTACION");
                        Assert.Equal(new[] { "Exportacion" }, Items(f, "cboIdOperacion"));
                        Choose(Field<ComboBox>(f, "cboServicios"), "IMPORTACION");
                        // The order of the operations is not fixed, so the items are sorted before
                        // they are compared.
                        Assert.Equal(new[] { "Importacion", "SIMI", "Suspensiva" }, Items(f, "cboIdOperacion").OrderBy(s => s));
                        Choose(Field<ComboBox>(f, "cboIdOperacion"), "Importacion");
                        // Choosing the Importacion operation limits the subregimes to these three.
                        Assert.Equal(new[] { "IC04", "IC05", "IC06" }, Items(f, "cboSubRegimen"));
                        Choose(Field<ComboBox>(f, "cboSubRegimen"), "IC05");
                        Field<TextBox>(f, "txtTipoDeCambio").Text = "1";
                        Field<TextBox>(f, "txtDespachante").Text = despachante;
                        ComboBox est = Field<ComboBox>(f, "cboEstablecimientos");
                        if (est.SelectedIndex == -1) est.SelectedIndex = 0;
                        // Unknown codes: "ERROR" on leaving the field; the save keeps "-1".
                        Field<TextBox>(f, "txtOrigenDestinoID").Text = "999";
                        Field<TextBox>(f, "txtAduanaID").Text = "ZZZ";
                        Field<TextBox>(f, "txtCondicionVentaCodigo").Text = "QQ";
                        // ValidateChildren raises validation on every child control, as leaving
                        // each field would, so the three labels update without moving focus.
                        f.ValidateChildren();
                        Assert.Equal("ERROR", Field<Label>(f, "lblOrigenDestinoDescripcion").Text);
                        Assert.Equal("ERROR", Field<Label>(f, "lblAduanaDescripcion").Text);
                        Assert.Equal("ERROR", Field<Label>(f, "lblCondicionVentaDescripcion").Text);
                        Key(f, Keys.F11);
                    })
                    .Answer("Yes")
                    .Run(() => Press(list, "strBtnInsert"));
            }
            SeguimientoPresupuesto p = SeguimientoPresupuestoDA.SelectAll().Single(x => x.Despachante == despachante);
            // Unknown codes are saved as the text "-1", and the sale condition id as the number
            // -1.
            Assert.Equal("-1", p.OrigenDestino);
            Assert.Equal("-1", p.Aduana);
            Assert.Equal(-1, p.IdCondicionVenta);
            Assert.Equal("IC05", p.IdSubRegimen);
            // IdOperacion maps back to the operation chosen in the combo.
            Assert.Equal("Importacion", SqlFactoryDA.getOperacionesDA().selectById(p.IdOperacion).Nombre);
        }

        // ---- job 8: catalogs, list + detail ----

        [Fact]
        public void CondicionVenta_list_inserts_edits_and_deletes()
        {
            Db.Ready();
            // "C" plus two upper-case hex characters of a new GUID, e.g. "C3F".
            string codigo = "C" + Guid.NewGuid().ToString("N").Substring(0, 2).ToUpper();
            using (frmListCondicionVenta list = new frmListCondicionVenta())
            {
                // The list is shown before any Driver runs, so its buttons and grid exist when
                // pressed and searched.
                Show(list);
                new Driver()
                    .Then<frmCondicionVenta>(f =>
                    {
                        Field<TextBox>(f, "txtCodigo").Text = codigo;
                        Field<TextBox>(f, "txtDescripcion").Text = "Condicion " + codigo;
                        Key(f, Keys.F11);
                    })
                    .Run(() => Press(list, "strBtnInsert"));
                // F11 closes the insert as done: the list reloads and shows the new row.
                PickRow(list, codigo);
                new Driver()
                    .Then<frmCondicionVenta>(f =>
                    {
                        Assert.Equal(codigo, Field<TextBox>(f, "txtCodigo").Text);
                        Field<TextBox>(f, "txtDescripcion").Text = "Editada " + codigo;
                        // Delete while editing the text leaves the record alone.
                        Field<TextBox>(f, "txtDescripcion").Focus();
                        Key(f, Keys.Delete);
                        Key(f, Keys.F11);
                    })
                    .Run(() => Press(list, "strBtnOpen"));
                // The edited description reached the table, and the Delete key pressed while
                // editing removed nothing.
                Assert.Equal("Editada " + codigo, SqlFactoryDA.getCondicionVentaDA().selectFirstByCodigo(codigo).Descripcion);
                // F11 closes the update as done, not as cancelled.
                Assert.False(list.isCancel());
                PickRow(list, codigo);
                // Delete on the list opens the detail form, whose own delete button removes the
                // record; the code then has to be gone from both the table and the grid.
                new Driver()
                    .Then<frmCondicionVenta>(f => Press(f, "strBtnDelete"))
                    .Run(() => Press(list, "strBtnDelete"));
                Assert.Null(SqlFactoryDA.getCondicionVentaDA().selectFirstByCodigo(codigo));
                Assert.DoesNotContain(Cells(list), v => v == codigo);
            }
        }

        [Fact]
        public void OrigenDestino_list_inserts_edits_and_deletes()
        {
            Db.Ready();
            // "9" plus four hex characters, e.g. "93f0a"; the "N" format is lower case and this
            // key is not upper-cased.
            string id = "9" + Guid.NewGuid().ToString("N").Substring(0, 4);
            using (frmListOrigenDestino list = new frmListOrigenDestino())
            {
                Show(list);
                new Driver()
                    .Then<frmOrigenDestino>(f =>
                    {
                        Field<TextBox>(f, "txtID").Text = id;
                        Field<TextBox>(f, "txtDescripcion").Text = "Pais " + id;
                        Key(f, Keys.F11);
                    })
                    .Run(() => Press(list, "strBtnInsert"));
                PickRow(list, id);
                new Driver()
                    .Then<frmOrigenDestino>(f =>
                    {
                        Assert.Equal("Pais " + id, Field<TextBox>(f, "txtDescripcion").Text);
                        Field<TextBox>(f, "txtDescripcion").Text = "Editado " + id;
                        // Delete while editing the text leaves the record alone.
                        Field<TextBox>(f, "txtDescripcion").Focus();
                        Key(f, Keys.Delete);
                        // Checked while the form is still open, right after the key and before
                        // F11.
                        Assert.NotNull(OrigenDestinoDA.OrigenDestinoSelectById(id));
                        Key(f, Keys.F11);
                    })
                    .Run(() => Press(list, "strBtnOpen"));
                Assert.Equal("Editado " + id, OrigenDestinoDA.OrigenDestinoSelectById(id).Descripcion);
                // After the form closes, the list grid shows the edited description.
                Assert.Contains(Cells(list), v => v == "Editado " + id);
                Assert.False(list.isCancel());
                PickRow(list, id);
                new Driver()
                    .Then<frmOrigenDestino>(f => Press(f, "strBtnDelete"))
                    .Run(() => Press(list, "strBtnDelete"));
                Assert.Null(OrigenDestinoDA.OrigenDestinoSelectById(id));
                Assert.DoesNotContain(Cells(list), v => v == id);
            }
        }

        [Fact]
        public void CondicionVenta_and_OrigenDestino_delete_on_F11_closes_as_done()
        {
            Db.Ready();
            string codigo = "D" + Guid.NewGuid().ToString("N").Substring(0, 2).ToUpper();
            string id = "8" + Guid.NewGuid().ToString("N").Substring(0, 4);
            // The rows are inserted straight through the data layer, so the test only drives the
            // delete.
            SqlFactoryDA.getCondicionVentaDA().insert(new Privenex.DAO.Seguimiento.Entities.CondicionVenta { Codigo = codigo, Descripcion = "Condicion " + codigo });
            OrigenDestinoDA.OrigenDestinoInsert(new OrigenDestino { ID = id, Descripcion = "Pais " + id });
            using (frmListCondicionVenta list = new frmListCondicionVenta())
            {
                Show(list);
                PickRow(list, codigo);
                // Pressing F11 on a form opened from the list's Delete button deletes the row and
                // records nothing; isCancel false shows it closed as done.
                Assert.Empty(new Driver().Then<frmCondicionVenta>(f => Key(f, Keys.F11)).Run(() => Press(list, "strBtnDelete")));
                Assert.Null(SqlFactoryDA.getCondicionVentaDA().selectFirstByCodigo(codigo));
                Assert.False(list.isCancel());
            }
            using (frmListOrigenDestino list = new frmListOrigenDestino())
            {
                Show(list);
                PickRow(list, id);
                Assert.Empty(new Driver().Then<frmOrigenDestino>(f => Key(f, Keys.F11)).Run(() => Press(list, "strBtnDelete")));
                Assert.Null(OrigenDestinoDA.OrigenDestinoSelectById(id));
                Assert.False(list.isCancel());
            }
        }

        [Fact]
        public void Aduanas_list_inserts_edits_and_deletes_through_its_ribbon()
        {
            Db.Ready();
            // "A" plus four lower-case hex characters of a new GUID.
            string id = "A" + Guid.NewGuid().ToString("N").Substring(0, 4);
            using (frmListAduanas list = new frmListAduanas())
            {
                Show(list);
                new Driver()
                    .Then<frmAduanas>(f =>
                    {
                        Field<TextBox>(f, "txtID").Text = id;
                        Field<TextBox>(f, "txtDescripcion").Text = "Aduana " + id;
                        Key(f, Keys.F11);
                    })
                    .Run(() => Ribbon(list, "bbiAgregar"));
                // Focuses the grid row whose ID column holds the new id; the edit and delete
                // ribbon items act on that row.
                FocusRow(list, "ID", id);
                new Driver()
                    .Then<frmAduanas>(f =>
                    {
                        Assert.Equal("Aduana " + id, Field<TextBox>(f, "txtDescripcion").Text);
                        Field<TextBox>(f, "txtDescripcion").Text = "Editada " + id;
                        Key(f, Keys.F11);
                    })
                    .Run(() => Ribbon(list, "bbiEditar"));
                Assert.Equal("Editada " + id, SqlFactoryDA.getAduanasDA().selectById(id).Descripcion);
                FocusRow(list, "ID", id);
                new Driver()
                    .Then<frmAduanas>(f => Key(f, Keys.Delete))
                    .Run(() => Ribbon(list, "bbiEliminar"));
                // The delete on the detail form removes the record, and the grid's bound list no
                // longer holds it.
                Assert.False(SqlFactoryDA.getAduanasDA().existById(id));
                Assert.DoesNotContain(AduanasRows(list), a => a.ID == id);
            }
        }

        [Fact]
        public void Aduanas_list_previews_and_exports_to_my_documents()
        {
            Db.Ready();
            // SpecialFolder.Personal is the user's documents folder. Existing exports are listed
            // first, so only the file this run creates is checked and removed.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string[] before = Directory.GetFiles(folder, "Exp_Aduanas_*.XLS");
            using (frmListAduanas list = new frmListAduanas())
            {
                Show(list);
                // The preview is WinForms' print preview of the grid.
                new Driver().Then<PrintPreviewDialog>(d => d.Close()).Run(() => Ribbon(list, "bbiPrintPreview"));
                // The export step has no form to act on; it writes an Exp_Aduanas_*.XLS file to
                // that folder.
                new Driver().Run(() => Ribbon(list, "bbiExportar"));
            }
            string[] made = Directory.GetFiles(folder, "Exp_Aduanas_*.XLS").Except(before).ToArray();
            try
            {
                // Exactly one new file, and it is not empty.
                Assert.Single(made);
                Assert.True(new FileInfo(made[0]).Length > 0);
            }
            finally
            {
                // Removes every new file even when an assertion above fails.
                foreach (string f in made) File.Delete(f);
            }
        }

        // ---- helpers ----

        /// <summary>F6 in a lookup field: the field has the focus, as when the user is in it.</summary>
        private static void F6(Form f, string field)
        {
            TextBox t = Field<TextBox>(f, field);
            t.Focus();
            // Fails with the field's name if focus did not move, before F6 is sent to the form.
            Assert.True(t.Focused, field + " has no focus");
            Key(f, Keys.F6);
        }

        private static string[] Items(Form f, string combo)
        {
            // Compares each item's ToString text, in the combo's own order.
            return Field<ComboBox>(f, combo).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        private static IEnumerable<string> Cells(Form list)
        {
            // Flattens every cell of the "dgv" grid into strings, with null values becoming empty
            // strings, so a value can be found in any column.
            return Grid(list, "dgv").Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => (c.Value ?? "").ToString());
        }

        private static List<Privenex.DAO.Seguimiento.Entities.Aduanas> AduanasRows(frmListAduanas l)
        {
            // The grid is bound to a List of Aduanas entities; the cast throws if its data source
            // is of any other type.
            return (List<Privenex.DAO.Seguimiento.Entities.Aduanas>)Field<DevExpress.XtraGrid.GridControl>(l, "gridControl1").DataSource;
        }

        /// <summary>Focuses the Aduanas grid row with this ID, as a click on it does.</summary>
        private static void Ribbon(Form f, string item)
        {
            // Fetches the bar item by its field name and clicks it in code. A disabled item throws
            // here, so a test never goes on after a click that did nothing.
            DevExpress.XtraBars.BarItem b = Field<DevExpress.XtraBars.BarItem>(f, item);
            if (!b.Enabled) throw new InvalidOperationException(item + " is disabled");
            b.PerformClick();
        }
    }
}
