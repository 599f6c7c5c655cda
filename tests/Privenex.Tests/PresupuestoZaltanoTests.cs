/*
 * Covers the budget editor's import of a Zaltano cover sheet and its F10 opening of a folder.
 * Tests that work on a folder first copy ZP0001 to a new folder name, so the insert or the import
 * button finds a cover sheet for it. A budget added from the global list has no folder, so its
 * import goes through Zaltano's pick list instead. Forms are scripted with Driver, with Answer
 * replying to confirmations in order. Results are checked in the editor's three grids through
 * Rows, then in the stored budget, its rows, the new folder, its tasks and its cover sheet.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.Seguimiento.Presupuesto;
using Privenex.Zaltano;
using Xunit;
using static Privenex.Tests.Ui;
using static Privenex.Tests.PresupuestoTests;

namespace Privenex.Tests
{
    /// <summary>
    /// 009 frmPresupuesto: the import of a Zaltano cover sheet into a budget and the opening of a
    /// folder from a budget (F10). A test that imports into a folder's budget copies the Zaltano
    /// folder ZP0001 (database/Zaltano/009_Importar.sql) to a folder of its own through 007's
    /// CaratulaDA.CopiarInterno.
    /// </summary>
    public class PresupuestoZaltanoTests
    {
        // ---- job 5: import from Zaltano ----

        [Fact]
        public void Insert_for_a_folder_in_Zaltano_imports_its_header_and_rows()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            // The copy must exist before the list opens, or the insert finds no cover sheet to
            // import.
            CaratulaDA.CopiarInterno("ZP0001", carpeta);
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                // The list opens the budget for its folder: the insert imports the cover sheet.
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f =>
                    {
                        Assert.Equal("Cliente de Ejemplo SA", Field<TextBox>(f, "txtCliente").Text);
                        Assert.Equal("Despachante de Ejemplo", Field<TextBox>(f, "txtDespachante").Text);
                        // The counts are references, settlements and concepts, in that order. They
                        // match the 2 references, 3 settlements and 2 concepts checked in storage
                        // below.
                        Assert.Equal(new[] { 2, 3, 2 }, Rows(f));
                        Key(f, Keys.F11);
                    })
                    .Answer("Yes")
                    .Run(() => Press(list, "strBtnInsert"));
                // Only messages starting with "Nuevo Presupuesto." are allowed; any other text
                // would be a warning or an error.
                Assert.Empty(shown.Where(m => !m.StartsWith("Nuevo Presupuesto.")));
                Assert.Equal(1, Grid(list, "dgv").RowCount);
            }
            // Estado 15 filters out the folder's placeholder budget, which has Estado -1.
            SeguimientoPresupuesto stored = SeguimientoPresupuestoDA.SelectAll().Single(p => p.Carpeta == carpeta && p.Estado == 15);
            Assert.Equal("30712345671", stored.Cuit);
            Assert.Equal("Vendedor de Ejemplo", stored.VendedorComprador);
            Assert.Equal("001", stored.Aduana);
            // These header values all come from the copied cover sheet.
            Assert.Equal(20000m, stored.Costos);
            Assert.Equal(21650m, stored.BaseImponible);
            Assert.Equal(25000m, stored.BaseIva);
            Assert.Equal(1000m, stored.TipoDeCambio);
            Assert.Equal(new[] { "BL", "FACTURA" }, SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(stored.Id).Select(r => r.Referencia).OrderBy(r => r));
            Assert.Equal(new[] { "010", "011", "020" }, SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(stored.Id).Select(l => l.Codigo).OrderBy(c => c));
            Assert.Equal(2, SeguimientoPresuConceptosDA.SelectByIdPresupuesto(stored.Id).Count);
        }

        [Fact]
        public void Import_button_replaces_the_rows_and_peso_or_dollar_values_set_the_concept()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            CaratulaDA.CopiarInterno("ZP0001", carpeta);
            using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
            {
                // The budget is first stored through the insert; the second import below runs on
                // this stored budget.
                new Driver().Then<frmPresupuesto>(f => { Key(f, Keys.F11); }).Answer("Yes")
                    .Run(() => Press(list, "strBtnInsert"));
                // Edited, then imported again after the warning: the header comes back from
                // Zaltano and the rows are replaced, not added.
                SelectFirstRow(list);
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f =>
                    {
                        Field<TextBox>(f, "txtDespachante").Text = "otro";
                        // The first Yes confirms the warning that current data will be lost. No
                        // answers the save question later asked on Escape.
                        Field<Button>(f, "btnImportarDatosZaltano").PerformClick();
                        // The edited broker name is overwritten by the cover sheet's value.
                        Assert.Equal("Despachante de Ejemplo", Field<TextBox>(f, "txtDespachante").Text);
                        // Still 2, 3 and 2, not 4, 6 and 4: the rows were replaced rather than
                        // appended.
                        Assert.Equal(new[] { 2, 3, 2 }, Rows(f));
                        Key(f, Keys.Escape);
                    })
                    .Answer("Yes", "No")
                    .Run(() => Press(list, "strBtnUpdate"));
                Assert.Contains(shown, m => m.Contains("se perderan los datos actuales"));
            }
            int id = SeguimientoPresupuestoDA.SelectAll().Single(p => p.Carpeta == carpeta && p.Estado == 15).Id;
            List<SeguimientoPresuConceptos> conceptos = SeguimientoPresuConceptosDA.SelectByIdPresupuesto(id);
            SeguimientoPresuConceptos pesos = conceptos.Single(c => c.Conceptos == "Flete interno");
            SeguimientoPresuConceptos dolares = conceptos.Single(c => c.Conceptos == "Honorarios");
            // A peso concept has Pesos 1 with its value in ValorNetoP; a dollar concept has Pesos
            // 0 with its value in ValorNetoD.
            Assert.Equal(1, pesos.Pesos);
            Assert.Equal(60000m, pesos.ValorNetoP);
            Assert.Equal(0, dolares.Pesos);
            Assert.Equal(400m, dolares.ValorNetoD);
            // A settlement keeps its PGC type from Zaltano.
            Assert.Equal("G", SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(id).Single(l => l.Codigo == "020").TipoLiquidacion);
        }

        [Fact]
        public void Import_without_a_folder_takes_the_cover_sheet_picked_in_Zaltano()
        {
            Db.Ready();
            // A budget added from the global list has no folder: the import asks Zaltano's pick
            // list. ZA1001's client and broker are not in the tracking base: the user is told and
            // the rest is imported.
            using (frmListPresupuesto list = new frmListPresupuesto())
            {
                Show(list);
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { Field<Button>(f, "btnImportarDatosZaltano").PerformClick(); })
                    .Then<Privenex.Zaltano.Forms.frmListcaratula>(l =>
                    {
                        DataGridView g = Grid(l, "dgv");
                        // The row is picked by the interno in its Tag, so the order of the pick
                        // list does not matter.
                        g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => ((Privenex.Zaltano.DAL.Entities.caratula)r.Tag).interno == "ZA1001").Cells[0];
                        Press(l, "strBtnSelect");
                    })
                    .Then<frmPresupuesto>(f =>
                    {
                        // Splitting on comma or dot keeps only the integer part, whichever decimal
                        // separator the current culture uses.
                        Assert.Equal("10000", Field<TextBox>(f, "txtCostos").Text.Split(',', '.')[0]);
                        // The client stays empty because it is not found in the tracking base.
                        Assert.Equal("", Field<TextBox>(f, "txtCliente").Text);
                        Assert.Equal(new[] { 2, 3, 2 }, Rows(f));
                        Key(f, Keys.Escape);
                    })
                    .Answer("Yes", "No")
                    .Run(() => Key(list, Keys.Insert));
                Assert.Contains(shown, m => m.Contains("El cliente no existe en la base del seguimiento"));
                Assert.Contains(shown, m => m.Contains("El despachante no existe en la base del seguimiento"));
            }
        }

        // ---- job 7: open a folder from a budget ----

        [Fact]
        public void F10_opens_a_folder_with_its_tasks_and_the_Zaltano_cover_sheet()
        {
            Db.Ready();
            // A broker name unique to this test lets the stored budget be found afterwards.
            string despachante = "Desp " + NewCarpeta();
            // From the global budget list, where service and operation are shown: a new budget
            // for the example client, Importacion, then F10.
            using (frmListPresupuesto list = new frmListPresupuesto())
            {
                Show(list);
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { Field<TextBox>(f, "txtCliente").Text = "C"; })
                    .Then<Privenex.AgentesRoles.Frm.frmListAgentes>(l => { PickRow(l, "Cliente de Ejemplo SA"); Press(l, "strBtnSelect"); })
                    .Then<frmPresupuesto>(f =>
                    {
                        Field<TextBox>(f, "txtTipoDeCambio").Text = "1";
                        Field<TextBox>(f, "txtDespachante").Text = despachante;
                        // Opened from this list the values start empty; the save wants them numeric.
                        foreach (string box in new[] { "txtCostos", "txtSeguro", "txtFlete" }) Field<TextBox>(f, box).Text = "0";
                        // Choose selects by displayed text, so the test does not depend on item
                        // positions.
                        Choose(Field<ComboBox>(f, "cboEstablecimientos"), "Privenex S.A.");
                        Choose(Field<ComboBox>(f, "cboServicios"), "IMPORTACION");
                        Choose(Field<ComboBox>(f, "cboIdOperacion"), "Importacion");
                        Choose(Field<ComboBox>(f, "cboVia"), "AEREA");
                        Choose(Field<ComboBox>(f, "cboMedioTransporte"), "AVION");
                        Key(f, Keys.F10);
                    })
                    .Run(() => Key(list, Keys.Insert));
                // FirstOrDefault yields null when no message matches, and the assertion then
                // prints every shown text.
                Match m = shown.Select(t => Regex.Match(t, @"Se abrio la carpeta Nro: (\S+)")).FirstOrDefault(x => x.Success);
                Assert.True(m != null, string.Join(" | ", shown));
                // The new folder number is taken from the confirmation message.
                string nueva = m.Groups[1].Value;
                SeguimientoPresupuesto budget = SeguimientoPresupuestoDA.SelectAll().Single(p => p.Despachante == despachante);
                Assert.Equal(15, budget.Estado);
                // Opening the folder writes its number back onto the budget.
                Assert.Equal(nueva, budget.Carpeta);
                SeguimientoEstado1 folder = SeguimientoEstado1DA.SelectByCarpeta(nueva).Single();
                Assert.Equal(budget.Id, folder.IdPresupuesto);
                // A folder opened with an operation gets an opening task.
                Assert.Contains(SeguimientoTareasDA.SelectByIdSeguimiento(folder.Id), t => t.Nombre == "Apertura de carpeta");
                // The new cover sheet carries the client's Cuit, the same value the import test
                // reads from ZP0001.
                Assert.Equal("30712345671", CaratulaDA.getCaratula(nueva).CuitCliente);
            }
        }

        [Fact]
        public void F10_without_operation_nor_Zaltano_opens_the_folder_alone()
        {
            Db.Ready();
            string carpeta = NewCarpeta();
            string despachante = "Desp " + carpeta;
            Parametros parametros = ParametrosDA.Parametro;
            int zaltano = parametros.ZaltanoEnable;
            // The setting is stored in the shared Parametros row, so it is written back in the
            // finally block to keep later tests working.
            parametros.ZaltanoEnable = 0;
            ParametrosDA.ParametrosUpDate(parametros);
            try
            {
                using (frmSeguimientoListPresupuesto list = OpenList(carpeta))
                {
                    InsertBudget(list, despachante);
                    SelectFirstRow(list);
                    List<string> shown = new Driver()
                        .Then<frmPresupuesto>(f =>
                        {
                            // The folder's budget hides service and operation: the service comes
                            // from the folder, no operation.
                            Key(f, Keys.F10);
                        })
                        .Run(() => Press(list, "strBtnUpdate"));
                    // Single also fails if the folder-open message appears more than once.
                    string nueva = shown.Select(t => Regex.Match(t, @"Se abrio la carpeta Nro: (\S+)")).Single(x => x.Success).Groups[1].Value;
                    // With no operation and Zaltano off, the folder gets no tasks and no cover
                    // sheet.
                    Assert.Empty(SeguimientoTareasDA.SelectByIdSeguimiento(SeguimientoEstado1DA.SelectByCarpeta(nueva).Single().Id));
                    Assert.Null(CaratulaDA.getCaratula(nueva));
                }
            }
            finally
            {
                parametros.ZaltanoEnable = zaltano;
                ParametrosDA.ParametrosUpDate(parametros);
            }
        }

        // ---- helpers ----

        private static int[] Rows(Form f)
        {
            // The order is references, settlements, concepts. The grid's blank new row is not
            // counted, so the numbers are only stored or imported rows.
            return new[] { "dgvPresupuestoReferencias", "dgvPresupuestoLiquidacion", "dgvPresupuestoConceptos" }
                .Select(g => Grid(f, g).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)).ToArray();
        }
    }
}
