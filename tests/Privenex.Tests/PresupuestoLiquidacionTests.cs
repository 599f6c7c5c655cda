/*
 * Drives a budget's reference and settlement grids, and the Liquidación and Referencias catalog
 * lists, through their forms, then checks both the grids and the database. Each test calls
 * Db.Ready, then builds keys from P.NewCarpeta so that its rows don't clash with other data. Each
 * test queues the forms it expects on a Driver, one Then step per form in the order they appear,
 * with Answer giving message-box replies. Run fires the action that opens the first form and
 * returns the messages shown, which the asserts search. Budget and Line are shared helpers: one
 * gives the id of a budget entered through the folder list, the other finds one settlement line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.Seguimiento.Presupuesto;
using Xunit;
using static Privenex.Tests.Ui;
using P = Privenex.Tests.PresupuestoTests;

namespace Privenex.Tests
{
    /// <summary>
    /// A budget's reference and settlement rows (frmPresupuesto -> picker -> detail dialog) and the
    /// Liquidación and Referencias catalogs.
    /// </summary>
    public class PresupuestoLiquidacionTests
    {
        // ---- 009 job 4: budget rows ----

        [Fact]
        public void References_add_edit_delete_from_the_budget()
        {
            // Db.Ready must come before the catalog insert, since the picker lists the rows stored
            // at that moment.
            Db.Ready();
            string carpeta = P.NewCarpeta();
            // The carpeta suffix keeps the reference text unique, so FocusRow in the picker lands
            // on this test's row only.
            string referencia = "REF " + carpeta;
            ReferenciasDA.ReferenciasInsert(new Referencias { Referencia = referencia });
            using (frmSeguimientoListPresupuesto list = P.OpenList(carpeta))
            {
                // Budget leaves the new budget's row focused, so the strBtnUpdate press passed to
                // Run opens this budget in frmPresupuesto.
                int id = Budget(list, carpeta);
                // The steps run in listed order, each on the form that opens next. The first Nuevo
                // is cancelled with Esc, and the second picks the reference.
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { Press(f, "strBtnNuevo"); })
                    // Esc in the picker: nothing is added.
                    .Then<frmListReferencias>(l => { Key(l, Keys.Escape); })
                    .Then<frmPresupuesto>(f => { Assert.Equal(0, Grid(f, "dgvPresupuestoReferencias").RowCount); Press(f, "strBtnNuevo"); })
                    .Then<frmListReferencias>(l => { FocusRow(l, "Referencia", referencia); Key(l, Keys.Return); })
                    .Then<frmPresupuestoReferencias>(r =>
                    {
                        // The picked reference arrives already filled in the detail dialog; F11
                        // saves the row into the budget's grid.
                        Assert.Equal(referencia, Field<TextBox>(r, "txtReferencia").Text);
                        Field<TextBox>(r, "txtDescripcion").Text = "BL-1";
                        Key(r, Keys.F11);
                    })
                    // The same reference again for this budget: refused, still one row.
                    .Then<frmPresupuesto>(f => { Assert.Equal(1, Grid(f, "dgvPresupuestoReferencias").RowCount); Press(f, "strBtnNuevo"); })
                    .Then<frmListReferencias>(l => { FocusRow(l, "Referencia", referencia); Key(l, Keys.Return); })
                    .Then<frmPresupuestoReferencias>(r => { Field<TextBox>(r, "txtDescripcion").Text = "BL-2"; Key(r, Keys.F11); })
                    .Then<frmPresupuesto>(f =>
                    {
                        // This checks the duplicate attempt: the second save of the same reference
                        // was refused, so the grid still holds the BL-1 row.
                        DataGridView g = Grid(f, "dgvPresupuestoReferencias");
                        Assert.Equal(1, g.RowCount);
                        // Column 1 holds the description; the stored value must still be the first
                        // one, BL-1, not BL-2.
                        Assert.Equal("BL-1", g[1, 0].Value);
                        // Making a cell current selects row 0, so Modificar opens that row's
                        // detail.
                        g.CurrentCell = g[0, 0];
                        Press(f, "strBtnModificar");
                    })
                    .Then<frmPresupuestoReferencias>(r =>
                    {
                        // The edit dialog opens loaded with the stored description.
                        Assert.Equal("BL-1", Field<TextBox>(r, "txtDescripcion").Text);
                        Field<TextBox>(r, "txtDescripcion").Text = "BL-1 editada";
                        Key(r, Keys.F11);
                    })
                    .Then<frmPresupuesto>(f =>
                    {
                        // The edit is already in the database before the budget itself is saved
                        // with F11.
                        Assert.Equal("BL-1 editada", SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(id).Single().Descripcion);
                        Assert.Equal("BL-1 editada", Grid(f, "dgvPresupuestoReferencias")[1, 0].Value);
                        // Borrar opens the same detail dialog, where the Delete key removes the
                        // row.
                        Press(f, "strBtnBorrar");
                    })
                    .Then<frmPresupuestoReferencias>(r => { Key(r, Keys.Delete); })
                    .Then<frmPresupuesto>(f => { Assert.Equal(0, Grid(f, "dgvPresupuestoReferencias").RowCount); Key(f, Keys.F11); })
                    .Answer("Yes")
                    .Run(() => Press(list, "strBtnUpdate"));
                // Exactly one refusal message, from the duplicate attempt only. No text containing
                // both "frmPresupuesto" and "->" may appear.
                Assert.Single(shown, m => m.Contains("La referencia esta seleccionada"));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto") && m.Contains("->"));
                // After the budget closes, no reference rows remain for it.
                Assert.Empty(SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(id));
            }
        }

        [Fact]
        public void Settlements_add_edit_delete_from_the_budget()
        {
            Db.Ready();
            string carpeta = P.NewCarpeta();
            string codigo = "L" + carpeta;
            // Type "G" is the code that the grid shows as "Garantia".
            LiquidacionDA.LiquidacionInsert(new Liquidacion { Codigo = codigo, Descripcion = "Liq " + codigo, TipoLiquidacion = "G" });
            using (frmSeguimientoListPresupuesto list = P.OpenList(carpeta))
            {
                // Budget is called before the direct insert, since the untyped line needs the
                // budget's id.
                int id = Budget(list, carpeta);
                // A line stored without a type: filling the grid writes "P" back.
                SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionInsert(new SeguimientoPresuLiquidacion { IdPresupuesto = id, Codigo = "U" + carpeta, Descripcion = "Sin tipo", Value = 1 });
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f =>
                    {
                        // Checked before any button is pressed: opening frmPresupuesto filled the
                        // grid, and the stored line's empty type became "P".
                        Assert.Equal("P", Line(id, "U" + carpeta).TipoLiquidacion);
                        Press(f, "strBtnLiquidacionNuevo");
                    })
                    .Then<frmListLiquidacion>(l => { FocusRow(l, "Codigo", codigo); Key(l, Keys.Return); })
                    .Then<frmPresupuestoLiquidacion>(d =>
                    {
                        // Choosing the catalog row copies its description and type into the
                        // detail.
                        Assert.Equal("Liq " + codigo, Field<TextBox>(d, "txtDescripcion").Text);
                        Assert.Equal("G", Field<TextBox>(d, "txtTipoLiquidacion").Text);
                        // The text "150" is stored as the decimal 150m.
                        Field<TextBox>(d, "txtValue").Text = "150";
                        Key(d, Keys.F11);
                    })
                    .Then<frmPresupuesto>(f =>
                    {
                        // Line reads the database, so this proves the save went through right
                        // away.
                        Assert.Equal(150m, Line(id, codigo).Value);
                        // PickRow makes the row with this code current, so the grid row's column 2
                        // can be read and Modificar acts on it.
                        PickRow(f, codigo, "dgvPresupuestoLiquidacion");
                        Assert.Equal("Garantia", Grid(f, "dgvPresupuestoLiquidacion").CurrentRow.Cells[2].Value);
                        Press(f, "strBtnLiquidacionModificar");
                    })
                    .Then<frmPresupuestoLiquidacion>(d => { Field<TextBox>(d, "txtValue").Text = "200"; Key(d, Keys.F11); })
                    .Then<frmPresupuesto>(f =>
                    {
                        // The edit replaced the value rather than adding a second line; Line would
                        // throw if two lines had this code.
                        Assert.Equal(200m, Line(id, codigo).Value);
                        PickRow(f, codigo, "dgvPresupuestoLiquidacion");
                        // Borrar opens the detail, and its Delete key removes the line.
                        Press(f, "strBtnLiquidacionBorrar");
                    })
                    .Then<frmPresupuestoLiquidacion>(d => { Key(d, Keys.Delete); })
                    .Then<frmPresupuesto>(f => { Assert.Equal(1, Grid(f, "dgvPresupuestoLiquidacion").RowCount); Key(f, Keys.F11); })
                    .Answer("Yes")
                    .Run(() => Press(list, "strBtnUpdate"));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto") && m.Contains("->"));
                // Null from Line means no line with the code is left for this budget.
                Assert.Null(Line(id, codigo));
            }
        }

        // ---- 009 job 8: catalogs ----

        [Fact]
        public void Liquidacion_catalog_insert_edit_delete_and_import_from_Zaltano()
        {
            Db.Ready();
            string codigo = "C" + P.NewCarpeta();
            using (frmListLiquidacion list = new frmListLiquidacion())
            {
                // The list must be shown before its toolbar buttons are pressed.
                Show(list);
                new Driver()
                    .Then<frmLiquidacion>(f =>
                    {
                        Field<TextBox>(f, "txtCodigo").Text = codigo;
                        Field<TextBox>(f, "txtDescripcion").Text = "Tasa " + codigo;
                        ComboBox tipo = Field<ComboBox>(f, "cboTipoLiquidacion");
                        // The combo shows "Pago", but the stored type is "P".
                        tipo.SelectedIndex = tipo.FindStringExact("Pago");
                        Key(f, Keys.F11);
                    })
                    .Run(() => Press(list, "strBtnInsert"));
                Assert.Equal("P", LiquidacionDA.SelectFirstByCodigo(codigo).TipoLiquidacion);
                // Edit opens the detail loaded (UPDATE), its type shown in the combo.
                FocusRow(list, "Codigo", codigo);
                // Update opens the detail loaded with the focused row, so the combo already reads
                // "Pago".
                new Driver()
                    .Then<frmLiquidacion>(f =>
                    {
                        Assert.Equal("Pago", Field<ComboBox>(f, "cboTipoLiquidacion").Text);
                        Field<TextBox>(f, "txtDescripcion").Text = "Tasa editada";
                        Key(f, Keys.F11);
                    })
                    .Run(() => Press(list, "strBtnUpdate"));
                Assert.Equal("Tasa editada", LiquidacionDA.SelectFirstByCodigo(codigo).Descripcion);
                // The row is found by its new description, which also proves the list shows the
                // edit.
                FocusRow(list, "Descripcion", "Tasa editada");
                new Driver().Then<frmLiquidacion>(f => Key(f, Keys.Delete)).Run(() => Press(list, "strBtnDelete"));
                // Null means the delete removed the catalog row.
                Assert.Null(LiquidacionDA.SelectFirstByCodigo(codigo));
                // Import from Zaltano's TAX: new codes only, so a second run adds none.
                new Driver().Run(() => Press(list, "strBtnImportar"));
                Liquidacion tax = LiquidacionDA.SelectFirstByCodigo("010");
                Assert.Equal("Derecho de importacion", tax.Descripcion);
                Assert.Equal("P", tax.TipoLiquidacion);
                // Codes that are already stored are skipped, so the second run reports 0 imported.
                List<string> again = new Driver().Run(() => Press(list, "strBtnImportar"));
                Assert.Contains(again, m => m.Contains("Se importaron 0 liquidaciones"));
            }
        }

        [Fact]
        public void Referencias_catalog_insert_edit_delete_through_its_list()
        {
            Db.Ready();
            // The "R" prefix and the carpeta make a reference that no other row holds.
            string referencia = "R" + P.NewCarpeta();
            using (frmListReferencias list = new frmListReferencias())
            {
                Show(list);
                new Driver()
                    .Then<frmReferencias>(f => { Field<TextBox>(f, "txtReferencia").Text = referencia; Key(f, Keys.F11); })
                    .Run(() => Press(list, "strBtnInsert"));
                // Single: the insert stored exactly one row with this text.
                Assert.Single(ReferenciasDA.SelectByReferencia(referencia));
                FocusRow(list, "Referencia", referencia);
                new Driver()
                    .Then<frmReferencias>(f =>
                    {
                        Assert.Equal(referencia, Field<TextBox>(f, "txtReferencia").Text);
                        Field<TextBox>(f, "txtReferencia").Text = referencia + "E";
                        Key(f, Keys.F11);
                    })
                    .Run(() => Press(list, "strBtnUpdate"));
                // An empty result for the old text shows that the update renamed the row rather
                // than adding another.
                Assert.Empty(ReferenciasDA.SelectByReferencia(referencia));
                FocusRow(list, "Referencia", referencia + "E");
                new Driver().Then<frmReferencias>(f => Key(f, Keys.Delete)).Run(() => Press(list, "strBtnDelete"));
                Assert.Empty(ReferenciasDA.SelectByReferencia(referencia + "E"));
            }
        }

        [Fact]
        public void Catalog_details_refuse_a_missing_type_and_repeated_codes()
        {
            Db.Ready();
            string codigo = "C" + P.NewCarpeta();
            // A stored code and reference, so that the detail forms meet a repeated value.
            LiquidacionDA.LiquidacionInsert(new Liquidacion { Codigo = codigo, Descripcion = "Ya", TipoLiquidacion = "P" });
            string referencia = "R" + P.NewCarpeta();
            ReferenciasDA.ReferenciasInsert(new Referencias { Referencia = referencia });
            using (frmListLiquidacion list = new frmListLiquidacion())
            {
                Show(list);
                List<string> shown = new Driver()
                    .Then<frmLiquidacion>(f =>
                    {
                        // No type: the form stays open; a repeated code: refused, the form stays
                        // open, nothing stored.
                        Field<TextBox>(f, "txtCodigo").Text = codigo;
                        Field<TextBox>(f, "txtDescripcion").Text = "Otra";
                        // The first F11 has no type selected, so it brings the "highlighted field"
                        // message and the form stays open.
                        Key(f, Keys.F11);
                        Assert.True(f.Visible);
                        // Index 0 picks a type, so the second F11 passes that check and meets the
                        // repeated-code refusal.
                        Field<ComboBox>(f, "cboTipoLiquidacion").SelectedIndex = 0;
                        Key(f, Keys.F11);
                        Assert.True(f.Visible);
                        // Esc closes the detail without saving, which ends this Driver step.
                        Key(f, Keys.Escape);
                    })
                    .Run(() => Press(list, "strBtnInsert"));
                Assert.Contains(shown, m => m.Contains("Debe complentar el campo resaltado"));
                Assert.Contains(shown, m => m.Contains("El código de Liquidación ingresada existe"));
                // The stored row keeps its description "Ya", so the refused save changed nothing.
                Assert.Equal("Ya", LiquidacionDA.SelectFirstByCodigo(codigo).Descripcion);
                // Still only one catalog row with this code.
                Assert.Single(LiquidacionDA.SelectAll(), l => l.Codigo == codigo);
            }
            using (frmListReferencias list = new frmListReferencias())
            {
                Show(list);
                List<string> shown = new Driver()
                    .Then<frmReferencias>(f =>
                    {
                        // The same text as the stored reference, which must bring the "already
                        // selected" message.
                        Field<TextBox>(f, "txtReferencia").Text = referencia;
                        Key(f, Keys.F11);
                        Assert.True(f.Visible);
                        Key(f, Keys.Escape);
                    })
                    .Run(() => Press(list, "strBtnInsert"));
                Assert.Contains(shown, m => m.Contains("La referencia esta seleccionada"));
                // The refused insert added no second row.
                Assert.Single(ReferenciasDA.SelectByReferencia(referencia));
            }
        }

        // ---- helpers ----

        /// <summary>Inserts a budget through the list, focuses its row and returns its id.</summary>
        private static int Budget(frmSeguimientoListPresupuesto list, string carpeta)
        {
            // The broker name carries the carpeta, so the Single lookup below matches only this
            // budget; a second match would throw.
            string despachante = "Desp " + carpeta;
            P.InsertBudget(list, despachante);
            P.SelectFirstRow(list);
            return SeguimientoPresupuestoDA.SelectAll().Single(p => p.Despachante == despachante).Id;
        }

        private static SeguimientoPresuLiquidacion Line(int idPresupuesto, string codigo)
        {
            // SingleOrDefault gives null when the budget has no line with the code, and throws if
            // it has more than one.
            return SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(idPresupuesto).SingleOrDefault(l => l.Codigo == codigo);
        }
    }
}
