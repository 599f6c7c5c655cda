/*
 * Drives the budget's concept rows and the concept catalogue through their forms. Each test
 * creates a unique folder with P.NewCarpeta and opens the budget list for it. A Driver chain then
 * scripts the modal forms: Run performs the first press, each Then acts on the next form of its
 * type, and Answer supplies replies to confirmations. The chain returns the message texts shown,
 * which the tests check along with the rows stored through the data-access classes. Totals and Num
 * read the budget's total labels as decimals.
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
    /// Tests concept rows on budgets, the concept catalogue, and the rules of the concept detail
    /// form.
    /// </summary>
    public class PresupuestoConceptosTests
    {
        // ---- job 4: concept rows of a budget, and the totals they give ----

        [Fact]
        public void Concept_rows_are_added_edited_and_deleted_from_the_budget_and_totalled()
        {
            Db.Ready();
            // A new folder per run keeps the budget and concept names unique, and the despachante
            // name is derived from it so the budget can be found at the next step.
            string carpeta = P.NewCarpeta();
            string despachante = "Desp " + carpeta;
            // A taxed concept at 21% with rate type 1, and an untaxed one with rate type 2.
            string gravado = NewConcepto(carpeta + " A", 1, 21, 1);
            string exento = NewConcepto(carpeta + " B", 0, 0, 2);
            using (frmSeguimientoListPresupuesto list = P.OpenList(carpeta))
            {
                P.InsertBudget(list, despachante);
                // Single finds the one budget whose despachante carries this run's folder name.
                SeguimientoPresupuesto b = SeguimientoPresupuestoDA.SelectAll().Single(p => p.Despachante == despachante);
                // Rate A 10, rate B 12: the totals convert dollars by the concept's rate type.
                b.TipoDeCambio = 10;
                b.TipoDeCambio2 = 12;
                // The rates are saved before the budget form opens, so the totals below use 10 and
                // 12.
                SeguimientoPresupuestoDA.SeguimientoPresupuestoUpDate(b);
                // With the row selected, the Update press passed to Run opens frmPresupuesto.
                P.SelectFirstRow(list);
                List<string> shown = new Driver()
                    // Add: picker (CREATE) -> pick -> detail with the catalogue's IVA; 1000 net pesos at 21%.
                    .Then<frmPresupuesto>(f => { Press(f, "strBtnGastosNuevo"); })
                    .Then<frmListConceptos>(l => { FocusRow(l, "Concepto", gravado); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuestoConceptos>(c => { Field<TextBox>(c, "txtValorNeto").Text = "1000"; Key(c, Keys.F11); })
                    .Then<frmPresupuesto>(f =>
                    {
                        // 1000 net plus 21% IVA gives 1210.
                        Assert.Equal(1210m, Totals(f)[0]);
                        // F9 opens the concept list again, as the next step expects.
                        Key(f, Keys.F9);
                    })
                    // Add the untaxed concept in dollars (rate B): 50 net, total 50.
                    .Then<frmListConceptos>(l => { FocusRow(l, "Concepto", exento); Key(l, Keys.Return); })
                    .Then<frmPresupuestoConceptos>(c =>
                    {
                        Field<RadioButton>(c, "rdbDolar").Checked = true;
                        Field<TextBox>(c, "txtValorNeto").Text = "50";
                        Key(c, Keys.F11);
                    })
                    .Then<frmPresupuesto>(f =>
                    {
                        // Pesos subtotal 1210, dollar subtotal 50, total 1210 + 50 x 12.
                        Assert.Equal(new[] { 1210m, 50, 1810 }, Totals(f));
                        // Selects the taxed row in the concepts grid before opening it for
                        // editing.
                        PickRow(f, gravado, "dgvPresupuestoConceptos");
                        Press(f, "strBtnGastoModificar");
                    })
                    // Edit the taxed row into dollars: 200 net + 42 IVA = 242, at rate A (10).
                    .Then<frmPresupuestoConceptos>(c =>
                    {
                        // The reopened detail shows the stored net of 1000.
                        Assert.Equal(1000m, Num(Field<TextBox>(c, "txtValorNeto")));
                        Field<RadioButton>(c, "rdbDolar").Checked = true;
                        Field<TextBox>(c, "txtValorNeto").Text = "200";
                        Key(c, Keys.F11);
                    })
                    .Then<frmPresupuesto>(f =>
                    {
                        // The pesos subtotal is now 0, the dollar subtotal is 242 + 50 = 292, and
                        // the total is 242 × 10 + 50 × 12 = 3020.
                        Assert.Equal(new[] { 0m, 292, 3020 }, Totals(f));
                        PickRow(f, exento, "dgvPresupuestoConceptos");
                        // Opens the selected row in its detail form, where the Delete key confirms
                        // removal.
                        Press(f, "stnBtnGastoBorrar");
                    })
                    .Then<frmPresupuestoConceptos>(c => { Key(c, Keys.Delete); })
                    .Then<frmPresupuesto>(f =>
                    {
                        // Only the taxed dollar row is left, and 242 × 10 = 2420.
                        Assert.Equal(new[] { 0m, 242, 2420 }, Totals(f));
                        Assert.Equal(1, Grid(f, "dgvPresupuestoConceptos").RowCount);
                        // F11 saves the budget, and Answer("Yes") replies to the confirmation it
                        // raises.
                        Key(f, Keys.F11);
                    })
                    .Answer("Yes")
                    .Run(() => Press(list, "strBtnUpdate"));
                Assert.DoesNotContain(shown, m => m.Contains("->") || m.Contains("pendientes"));
                // Stored for the budget's id: the one row left, in dollars, rate A.
                SeguimientoPresuConceptos row = SeguimientoPresuConceptosDA.SelectByIdPresupuesto(b.Id).Single();
                Assert.Equal(gravado, row.Conceptos);
                // Pesos 0 marks a dollar row, in contrast with the 1 stored for the pesos row in
                // the rules test.
                Assert.Equal(new decimal[] { 0, 200, 42, 242, 1 }, new[] { row.Pesos, row.ValorNetoD, row.ValorIvaD, row.ValorD, row.IdTipoDeCambio });
            }
        }

        // ---- job 8: the Conceptos catalogue (list + detail, import from Zaltano conpresu) ----

        [Fact]
        public void Conceptos_catalogue_inserts_edits_deletes_and_imports_from_Zaltano()
        {
            Db.Ready();
            string carpeta = P.NewCarpeta();
            string name = "Concepto " + carpeta;
            using (frmSeguimientoListPresupuesto list = P.OpenList(carpeta))
            {
                P.InsertBudget(list, "Desp " + carpeta);
                P.SelectFirstRow(list);
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { Key(f, Keys.F9); })
                    .Then<frmListConceptos>(l => { Press(l, "strBtnInsert"); })
                    .Then<frmConceptos>(c =>
                    {
                        Field<TextBox>(c, "txtConcepto").Text = name;
                        Field<CheckBox>(c, "chkGravado").Checked = true;
                        // A comma decimal, stored as 10.5 as checked below.
                        Field<TextBox>(c, "txtIva").Text = "10,5";
                        // The second rate option is stored as IdTipoDeCambio 2.
                        Field<RadioButton>(c, "rbTipoCambio2").Checked = true;
                        Key(c, Keys.F11);
                    })
                    .Then<frmListConceptos>(l => { FocusRow(l, "Concepto", name); Key(l, Keys.F3); })
                    .Then<frmConceptos>(c =>
                    {
                        Assert.True(Field<RadioButton>(c, "rbTipoCambio2").Checked);
                        Field<TextBox>(c, "txtConcepto").Text = name + " editado";
                        Key(c, Keys.F11);
                    })
                    .Then<frmListConceptos>(l =>
                    {
                        // Checked while the list is still open, after the edit has been saved.
                        Conceptos c = ConceptosDA.SelectAll().Single(x => x.Concepto == name + " editado");
                        Assert.Equal(new decimal[] { 1, 10.5m, 2 }, new[] { c.Gravado, c.Iva, c.IdTipoDeCambio });
                        FocusRow(l, "Concepto", name + " editado");
                        // The Delete button opens the detail, and the Delete key there confirms
                        // removal.
                        Press(l, "strBtnDelete");
                    })
                    .Then<frmConceptos>(c => { Key(c, Keys.Delete); })
                    .Then<frmListConceptos>(l =>
                    {
                        Assert.DoesNotContain(ConceptosDA.SelectAll(), x => x.Concepto.StartsWith(name));
                        Press(l, "strBtnImportar");
                        // Each import asks for confirmation, which is why two "Yes" answers are
                        // given. The second import finds everything already present.
                        Press(l, "strBtnImportar");
                    })
                    .Then<frmListConceptos>(l => Key(l, Keys.Escape))
                    .Then<frmPresupuesto>(f => Key(f, Keys.Escape))
                    .Answer("Yes", "Yes")
                    .Run(() => Press(list, "strBtnUpdate"));
                Assert.DoesNotContain(shown, m => m.Contains("->") || m.Contains("pendientes") || m.Contains("existe"));
                // Both imports report, and the last report says 0 were added.
                Assert.Equal(2, shown.Count(m => m.Contains("Se importaron")));
                Assert.Contains("Se importaron 0 conceptos", shown.Last(m => m.Contains("Se importaron")));
            }
            // Every Zaltano conpresu concept is now in the catalogue, untaxed; a second import adds none.
            foreach (string z in new[] { "Honorarios", "Flete interno", "Gastos de despacho" })
                Assert.Equal(0, ConceptosDA.SelectAll().Single(x => x.Concepto == z).Gravado);
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void Detail_rules_IVA_calculation_value_check_and_duplicates()
        {
            Db.Ready();
            string carpeta = P.NewCarpeta();
            string gravado = NewConcepto(carpeta + " G", 1, 21, 1);
            // Filled in by the chain's first step and read after the list closes.
            int presupuesto = 0;
            // Within a new budget (INSERT mode: the budget row exists from the start).
            using (frmSeguimientoListPresupuesto list = P.OpenList(carpeta))
            {
                // The first step reads frmPresupuesto's private _id by reflection, because the
                // budget row exists from the moment the form opens.
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { presupuesto = (int)typeof(frmPresupuesto).GetField("_id", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f); Key(f, Keys.F9); })
                    .Then<frmListConceptos>(l => { FocusRow(l, "Concepto", gravado); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuestoConceptos>(c =>
                    {
                        // Changing these text boxes triggers the recalculation, so each assertion
                        // reads the result right after the change.
                        TextBox neto = Field<TextBox>(c, "txtValorNeto"), iva = Field<TextBox>(c, "txtValorIva"), total = Field<TextBox>(c, "txtValor");
                        // calcIva: taxed -> IVA = net x rate / 100, total = net + IVA.
                        neto.Text = "100";
                        // 100 × 21 / 100 = 21, and 100 + 21 = 121.
                        Assert.Equal(new[] { 21m, 121 }, new[] { Num(iva), Num(total) });
                        // Untaxed: IVA 0, total = net as typed.
                        Field<CheckBox>(c, "chkGravado").Checked = false;
                        Assert.Equal(new[] { 0m, 100 }, new[] { Num(iva), Num(total) });
                        // Not numeric: both reset to 0.
                        neto.Text = "x";
                        Assert.Equal(new[] { 0m, 0 }, new[] { Num(iva), Num(total) });
                        // Net 0 with IVA 0 is refused (validarValor) and the dialog stays open.
                        neto.Text = "0";
                        // A net of 0 with IVA 0 is refused, so the form stays open and its message
                        // is among those checked after the run.
                        Field<TextBox>(c, "txtIva").Text = "0";
                        Key(c, Keys.F11);
                        Assert.True(c.Visible);
                        // Still untaxed from the step above, so this row is saved with IVA 0 and a
                        // total of 100.
                        neto.Text = "100";
                        Key(c, Keys.F11);
                    })
                    // The same concept picked again for this budget is refused, and nothing is added.
                    .Then<frmPresupuesto>(f => Key(f, Keys.F9))
                    .Then<frmListConceptos>(l => { FocusRow(l, "Concepto", gravado); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuestoConceptos>(c => { Field<TextBox>(c, "txtValorNeto").Text = "5"; Key(c, Keys.F11); })
                    // Cancelling the picker (Esc) opens no detail dialog.
                    .Then<frmPresupuesto>(f => Key(f, Keys.F9))
                    .Then<frmListConceptos>(l => { Key(l, Keys.Escape); })
                    .Then<frmPresupuesto>(f => Key(f, Keys.Escape))
                    .Run(() => Press(list, "strBtnInsert"));
                // Both the value check and the duplicate check showed their messages during the
                // run.
                Assert.Contains(shown, m => m.Contains("Valor Dolar"));
                Assert.Contains(shown, m => m.Contains("El Concepto esta seleccionado"));
                Assert.DoesNotContain(shown, m => m.Contains("->"));
            }
            // Single holds because the second pick of the same concept added no row.
            SeguimientoPresuConceptos row = SeguimientoPresuConceptosDA.SelectByIdPresupuesto(presupuesto).Single();
            // Pesos is 1 because the dollar option was never checked, and Gravado is 0 because the
            // box was cleared.
            Assert.Equal(new decimal[] { 1, 0, 100, 0, 100 }, new[] { row.Pesos, row.Gravado, row.ValorNetoP, row.ValorIvaP, row.ValorP });
        }

        // ---- helpers ----

        private static string NewConcepto(string name, int gravado, decimal iva, int tipoDeCambio)
        {
            // Inserts directly into the catalogue and returns the name that the list steps search
            // for.
            ConceptosDA.ConceptosInsert(new Conceptos { Concepto = name, Gravado = gravado, Iva = iva, IdTipoDeCambio = tipoDeCambio });
            return name;
        }

        /// <summary>Focuses the catalogue list's row for the concept, as a click would.</summary>
        /// <summary>The budget's total labels: pesos subtotal, dollar subtotal, total in pesos.</summary>
        private static decimal[] Totals(Form f)
        {
            // The order is fixed: pesos subtotal, dollar subtotal, total in pesos.
            return new[] { "lblSubTotalPesos", "lblSubTotalDolares", "lblTotalPesos" }.Select(n => Num(Field<Label>(f, n))).ToArray();
        }

        /// <summary>
        /// Parses with the current culture and throws FormatException if a label holds non-numeric
        /// text.
        /// </summary>
        private static decimal Num(Control c) { return decimal.Parse(c.Text); }
    }
}
