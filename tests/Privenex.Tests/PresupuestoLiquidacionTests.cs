using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.Seguimiento.Presupuesto;
using Xunit;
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
            Db.Ready();
            string carpeta = P.NewCarpeta();
            string referencia = "REF " + carpeta;
            ReferenciasDA.ReferenciasInsert(new Referencias { Referencia = referencia });
            using (frmSeguimientoListPresupuesto list = P.OpenList(carpeta))
            {
                int id = Budget(list, carpeta);
                List<Form> opened = new List<Form>();
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f => { opened.Add(f); P.Press(f, "strBtnNuevo"); })
                    // Esc in the picker: nothing is added.
                    .Then<frmListReferencias>(l => { opened.Add(l); P.Key(l, Keys.Escape); })
                    .Then<frmPresupuesto>(f => { Assert.Equal(0, P.Grid(f, "dgvPresupuestoReferencias").RowCount); P.Press(f, "strBtnNuevo"); })
                    .Then<frmListReferencias>(l => { opened.Add(l); FocusRow(l, "Referencia", referencia); P.Key(l, Keys.Return); })
                    .Then<frmPresupuestoReferencias>(r =>
                    {
                        opened.Add(r);
                        Assert.Equal(referencia, P.Field<TextBox>(r, "txtReferencia").Text);
                        P.Field<TextBox>(r, "txtDescripcion").Text = "BL-1";
                        P.Key(r, Keys.F11);
                    })
                    // The same reference again for this budget: refused, still one row.
                    .Then<frmPresupuesto>(f => { Assert.Equal(1, P.Grid(f, "dgvPresupuestoReferencias").RowCount); P.Press(f, "strBtnNuevo"); })
                    .Then<frmListReferencias>(l => { opened.Add(l); FocusRow(l, "Referencia", referencia); P.Key(l, Keys.Return); })
                    .Then<frmPresupuestoReferencias>(r => { opened.Add(r); P.Field<TextBox>(r, "txtDescripcion").Text = "BL-2"; P.Key(r, Keys.F11); })
                    .Then<frmPresupuesto>(f =>
                    {
                        DataGridView g = P.Grid(f, "dgvPresupuestoReferencias");
                        Assert.Equal(1, g.RowCount);
                        Assert.Equal("BL-1", g[1, 0].Value);
                        g.CurrentCell = g[0, 0];
                        P.Press(f, "strBtnModificar");
                    })
                    .Then<frmPresupuestoReferencias>(r =>
                    {
                        opened.Add(r);
                        Assert.Equal("BL-1", P.Field<TextBox>(r, "txtDescripcion").Text);
                        P.Field<TextBox>(r, "txtDescripcion").Text = "BL-1 editada";
                        P.Key(r, Keys.F11);
                    })
                    .Then<frmPresupuesto>(f =>
                    {
                        Assert.Equal("BL-1 editada", SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(id).Single().Descripcion);
                        Assert.Equal("BL-1 editada", P.Grid(f, "dgvPresupuestoReferencias")[1, 0].Value);
                        P.Press(f, "strBtnBorrar");
                    })
                    .Then<frmPresupuestoReferencias>(r => { opened.Add(r); P.Key(r, Keys.Delete); })
                    .Then<frmPresupuesto>(f => { Assert.Equal(0, P.Grid(f, "dgvPresupuestoReferencias").RowCount); P.Key(f, Keys.F11); })
                    .Answer("Yes")
                    .Run(() => P.Press(list, "strBtnUpdate"));
                P.DisposeAll(opened);
                Assert.Single(shown, m => m.Contains("La referencia esta seleccionada"));
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto") && m.Contains("->"));
                Assert.Empty(SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(id));
            }
        }

        [Fact]
        public void Settlements_add_edit_delete_from_the_budget()
        {
            Db.Ready();
            string carpeta = P.NewCarpeta();
            string codigo = "L" + carpeta;
            LiquidacionDA.LiquidacionInsert(new Liquidacion { Codigo = codigo, Descripcion = "Liq " + codigo, TipoLiquidacion = "G" });
            using (frmSeguimientoListPresupuesto list = P.OpenList(carpeta))
            {
                int id = Budget(list, carpeta);
                // A line stored without a type: filling the grid writes "P" back.
                SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionInsert(new SeguimientoPresuLiquidacion { IdPresupuesto = id, Codigo = "U" + carpeta, Descripcion = "Sin tipo", Value = 1 });
                List<Form> opened = new List<Form>();
                List<string> shown = new Driver()
                    .Then<frmPresupuesto>(f =>
                    {
                        opened.Add(f);
                        Assert.Equal("P", Line(id, "U" + carpeta).TipoLiquidacion);
                        P.Press(f, "strBtnLiquidacionNuevo");
                    })
                    .Then<frmListLiquidacion>(l => { opened.Add(l); FocusRow(l, "Codigo", codigo); P.Key(l, Keys.Return); })
                    .Then<frmPresupuestoLiquidacion>(d =>
                    {
                        opened.Add(d);
                        Assert.Equal("Liq " + codigo, P.Field<TextBox>(d, "txtDescripcion").Text);
                        Assert.Equal("G", P.Field<TextBox>(d, "txtTipoLiquidacion").Text);
                        P.Field<TextBox>(d, "txtValue").Text = "150";
                        P.Key(d, Keys.F11);
                    })
                    .Then<frmPresupuesto>(f =>
                    {
                        Assert.Equal(150m, Line(id, codigo).Value);
                        DataGridViewRow row = Row(P.Grid(f, "dgvPresupuestoLiquidacion"), codigo);
                        Assert.Equal("Garantia", row.Cells[2].Value);
                        P.Press(f, "strBtnLiquidacionModificar");
                    })
                    .Then<frmPresupuestoLiquidacion>(d => { opened.Add(d); P.Field<TextBox>(d, "txtValue").Text = "200"; P.Key(d, Keys.F11); })
                    .Then<frmPresupuesto>(f =>
                    {
                        Assert.Equal(200m, Line(id, codigo).Value);
                        Row(P.Grid(f, "dgvPresupuestoLiquidacion"), codigo);
                        P.Press(f, "strBtnLiquidacionBorrar");
                    })
                    .Then<frmPresupuestoLiquidacion>(d => { opened.Add(d); P.Key(d, Keys.Delete); })
                    .Then<frmPresupuesto>(f => { Assert.Equal(1, P.Grid(f, "dgvPresupuestoLiquidacion").RowCount); P.Key(f, Keys.F11); })
                    .Answer("Yes")
                    .Run(() => P.Press(list, "strBtnUpdate"));
                P.DisposeAll(opened);
                Assert.DoesNotContain(shown, m => m.Contains("frmPresupuesto") && m.Contains("->"));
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
                new Driver().Run(() => { list.Show(); Application.DoEvents(); });
                new Driver()
                    .Then<frmLiquidacion>(f =>
                    {
                        P.Field<TextBox>(f, "txtCodigo").Text = codigo;
                        P.Field<TextBox>(f, "txtDescripcion").Text = "Tasa " + codigo;
                        ComboBox tipo = P.Field<ComboBox>(f, "cboTipoLiquidacion");
                        tipo.SelectedIndex = tipo.FindStringExact("Pago");
                        P.Key(f, Keys.F11);
                    })
                    .Run(() => P.Press(list, "strBtnInsert"));
                Assert.Equal("P", LiquidacionDA.SelectFirstByCodigo(codigo).TipoLiquidacion);
                // Edit opens the detail loaded (UPDATE), its type shown in the combo.
                FocusRow(list, "Codigo", codigo);
                new Driver()
                    .Then<frmLiquidacion>(f =>
                    {
                        Assert.Equal("Pago", P.Field<ComboBox>(f, "cboTipoLiquidacion").Text);
                        P.Field<TextBox>(f, "txtDescripcion").Text = "Tasa editada";
                        P.Key(f, Keys.F11);
                    })
                    .Run(() => P.Press(list, "strBtnUpdate"));
                Assert.Equal("Tasa editada", LiquidacionDA.SelectFirstByCodigo(codigo).Descripcion);
                FocusRow(list, "Descripcion", "Tasa editada");
                new Driver().Then<frmLiquidacion>(f => P.Key(f, Keys.Delete)).Run(() => P.Press(list, "strBtnDelete"));
                Assert.Null(LiquidacionDA.SelectFirstByCodigo(codigo));
                // Import from Zaltano's TAX: new codes only, so a second run adds none.
                new Driver().Run(() => P.Press(list, "strBtnImportar"));
                Liquidacion tax = LiquidacionDA.SelectFirstByCodigo("010");
                Assert.Equal("Derecho de importacion", tax.Descripcion);
                Assert.Equal("P", tax.TipoLiquidacion);
                List<string> again = new Driver().Run(() => P.Press(list, "strBtnImportar"));
                Assert.Contains(again, m => m.Contains("Se importaron 0 liquidaciones"));
            }
        }

        [Fact]
        public void Referencias_catalog_insert_edit_delete_through_its_list()
        {
            Db.Ready();
            string referencia = "R" + P.NewCarpeta();
            using (frmListReferencias list = new frmListReferencias())
            {
                new Driver().Run(() => { list.Show(); Application.DoEvents(); });
                new Driver()
                    .Then<frmReferencias>(f => { P.Field<TextBox>(f, "txtReferencia").Text = referencia; P.Key(f, Keys.F11); })
                    .Run(() => P.Press(list, "strBtnInsert"));
                Assert.Single(ReferenciasDA.SelectByReferencia(referencia));
                FocusRow(list, "Referencia", referencia);
                new Driver()
                    .Then<frmReferencias>(f =>
                    {
                        Assert.Equal(referencia, P.Field<TextBox>(f, "txtReferencia").Text);
                        P.Field<TextBox>(f, "txtReferencia").Text = referencia + "E";
                        P.Key(f, Keys.F11);
                    })
                    .Run(() => P.Press(list, "strBtnUpdate"));
                Assert.Empty(ReferenciasDA.SelectByReferencia(referencia));
                FocusRow(list, "Referencia", referencia + "E");
                new Driver().Then<frmReferencias>(f => P.Key(f, Keys.Delete)).Run(() => P.Press(list, "strBtnDelete"));
                Assert.Empty(ReferenciasDA.SelectByReferencia(referencia + "E"));
            }
        }

        [Fact]
        public void Catalog_details_refuse_a_missing_type_and_repeated_codes()
        {
            Db.Ready();
            string codigo = "C" + P.NewCarpeta();
            LiquidacionDA.LiquidacionInsert(new Liquidacion { Codigo = codigo, Descripcion = "Ya", TipoLiquidacion = "P" });
            string referencia = "R" + P.NewCarpeta();
            ReferenciasDA.ReferenciasInsert(new Referencias { Referencia = referencia });
            using (frmListLiquidacion list = new frmListLiquidacion())
            {
                new Driver().Run(() => { list.Show(); Application.DoEvents(); });
                List<string> shown = new Driver()
                    .Then<frmLiquidacion>(f =>
                    {
                        // No type: the form stays open; a repeated code: refused, nothing stored.
                        P.Field<TextBox>(f, "txtCodigo").Text = codigo;
                        P.Field<TextBox>(f, "txtDescripcion").Text = "Otra";
                        P.Key(f, Keys.F11);
                        Assert.True(f.Visible);
                        P.Field<ComboBox>(f, "cboTipoLiquidacion").SelectedIndex = 0;
                        P.Key(f, Keys.F11);
                    })
                    .Run(() => P.Press(list, "strBtnInsert"));
                Assert.Contains(shown, m => m.Contains("Debe complentar el campo resaltado"));
                Assert.Contains(shown, m => m.Contains("El código de Liquidación ingresada existe"));
                Assert.Equal("Ya", LiquidacionDA.SelectFirstByCodigo(codigo).Descripcion);
                Assert.Single(LiquidacionDA.SelectAll(), l => l.Codigo == codigo);
            }
            using (frmListReferencias list = new frmListReferencias())
            {
                new Driver().Run(() => { list.Show(); Application.DoEvents(); });
                List<string> shown = new Driver()
                    .Then<frmReferencias>(f =>
                    {
                        P.Field<TextBox>(f, "txtReferencia").Text = referencia;
                        P.Key(f, Keys.F11);
                        Assert.True(f.Visible);
                        P.Key(f, Keys.Escape);
                    })
                    .Run(() => P.Press(list, "strBtnInsert"));
                Assert.Contains(shown, m => m.Contains("La referencia esta seleccionada"));
                Assert.Single(ReferenciasDA.SelectByReferencia(referencia));
            }
        }

        // ---- helpers ----

        /// <summary>Inserts a budget through the list, focuses its row and returns its id.</summary>
        private static int Budget(frmSeguimientoListPresupuesto list, string carpeta)
        {
            string despachante = "Desp " + carpeta;
            P.InsertBudget(list, despachante);
            P.SelectFirstRow(list);
            return SeguimientoPresupuestoDA.SelectAll().Single(p => p.Despachante == despachante).Id;
        }

        private static SeguimientoPresuLiquidacion Line(int idPresupuesto, string codigo)
        {
            return SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(idPresupuesto).SingleOrDefault(l => l.Codigo == codigo);
        }

        /// <summary>Makes the grid row whose Codigo cell holds codigo the current one.</summary>
        private static DataGridViewRow Row(DataGridView g, string codigo)
        {
            DataGridViewRow r = g.Rows.Cast<DataGridViewRow>().Single(x => (string)x.Cells[0].Value == codigo);
            g.CurrentCell = r.Cells[0];
            return r;
        }

        /// <summary>Focuses the row of a list's DevExpress grid whose column holds value.</summary>
        private static void FocusRow(Form list, string column, string value)
        {
            DevExpress.XtraGrid.Views.Grid.GridView v = P.Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView1");
            for (int i = 0; i < v.RowCount; i++)
                if ((v.GetRowCellValue(i, v.Columns[column]) ?? "").ToString() == value) { v.FocusedRowHandle = i; return; }
            throw new ArgumentException(list.Name + " lists no " + column + " " + value);
        }
    }
}
