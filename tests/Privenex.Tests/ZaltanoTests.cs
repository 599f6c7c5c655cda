/*
 * Drives the Zaltano data layer and its cover-sheet picker form against a seeded database and
 * checks the values the seed rows should give back. Each test calls Db.Ready first. Tests that
 * touch forms or the static CaratulaDA, LiquidacionZaltanoDA and ZaltanoCampos helpers run their
 * body through Driver.Run, which returns a list of strings that every such test expects to be
 * empty. The tests that use the SqlFactoryDA objects call them directly on the test thread. Rows a
 * test adds get internos from Unique, so reruns do not collide with the seed rows or with earlier
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Privenex.Zaltano;
using Privenex.Zaltano.DAL.DA;
using Privenex.Zaltano.DAL.Entities;
using Privenex.Zaltano.Forms;
using Xunit;
using static Privenex.Tests.Ui;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 007 (Privenex.Zaltano) against the Zaltano catalog of the stand-in (database/Zaltano,
    /// reached through Parametros row 1 ConnectionStringZaltano): the cover-sheet picker as 009
    /// opens it, the import of a header with its bases, settlement, references and expenses, the
    /// creation and copy of a folder, TAX codes and budget concepts, one column for the report
    /// writer, and the notices, JBA cover sheets, package lists and version; then the rules these
    /// rest on. Seed cover sheets: ZA1001 (import, full settlement), ZA1002, ZB2001 (export) and
    /// ZC9001 (no factura7, so not offered for picking).
    /// </summary>
    public class ZaltanoTests
    {
        // ---- the jobs ------------------------------------------------------------------------

        [Fact]
        public void Pick_a_cover_sheet_searches_with_the_timer_and_returns_the_picked_row()
        {
            Db.Ready();
            List<string> before = null, after = null, secondRow = null;
            caratula picked = null;
            // The two Then steps act on the frmListcaratula that selectcaratula shows, in order:
            // the first step types the search, and the second waits for it, picks a row and closes
            // the form with Enter; Run then returns the list that the last assert checks.
            List<string> messages = new Driver()
                .Then<frmListcaratula>(f =>
                {
                    // The grid's internos before any search: the full pick list, used to show
                    // which seed sheets are offered at all.
                    before = Internos(f);
                    Field<TextBox>(f, "txtSearch").Text = "ZA100";
                    // Typing only arms the timer; the grid is not filtered yet, which is why
                    // reading the result is left to the next step.
                    Assert.True(Field<Timer>(f, "timer1").Enabled);
                })
                .Then<frmListcaratula>(f =>
                {
                    // The search runs when the form's own one-second timer fires and switches itself off.
                    while (Field<Timer>(f, "timer1").Enabled && f.Visible) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    // Read only after the timer has stopped, so it holds the filtered rows;
                    // "ZA100" matches ZA1001 and ZA1002 but not ZB2001.
                    after = Internos(f);
                    DataGridView dgv = Grid(f);
                    // The row is found by interno rather than by position, since the grid order is
                    // not what is being tested.
                    int row = after.IndexOf("ZA1002");
                    // Every cell of that row is turned into a string, so the header checks below
                    // compare text, including the date cell.
                    secondRow = dgv.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToList();
                    // Setting CurrentCell chooses the row that Enter returns; without it the form
                    // would return whichever row was current.
                    dgv.CurrentCell = dgv.Rows[row].Cells[0];
                    Key(f, Keys.Enter);
                })
                .Run(() => picked = new CRUDcaratula().selectcaratula());

            // Assert.Subset takes the superset first, so this checks that the three complete seed
            // sheets all appear in the unfiltered list.
            Assert.Subset(new HashSet<string>(before), new HashSet<string> { "ZA1001", "ZA1002", "ZB2001" });
            Assert.DoesNotContain("ZC9001", before);
            // Sorting makes the check independent of the grid's row order.
            Assert.Equal(new[] { "ZA1001", "ZA1002" }, after.OrderBy(x => x));
            // Each value stands under its own header: idsubreg, idaduana, idcondiciondeventa,
            // factura3, factura7, fechaalta.
            Assert.Equal(new[] { "IC05", "001", "CIF", "F-0002", "Comercial" }, secondRow.Take(5));
            // The date cell is parsed back and only its day is compared, so the time part and the
            // culture's date format do not matter.
            Assert.StartsWith("2024-03-05", DateTime.Parse(secondRow[5]).ToString("yyyy-MM-dd"));
            // The picked object carries more than the grid shows: the client CUIT and both FOB
            // values come from the same row.
            Assert.NotNull(picked);
            Assert.Equal("ZA1002", picked.interno);
            Assert.Equal("30-71000002-2", picked.cuitcliente);
            Assert.Equal(5000m, picked.fobdivisas);
            Assert.Equal(380d, picked.fobdivcambio);
            Assert.Empty(messages);
        }

        [Fact]
        public void Pick_a_cover_sheet_cancelled_with_escape_returns_null()
        {
            Db.Ready();
            caratula picked = null;
            // Escape is the only action on the form, so selectcaratula returns without a row
            // having been chosen.
            List<string> messages = new Driver()
                .Then<frmListcaratula>(f => Key(f, Keys.Escape))
                .Run(() => picked = new CRUDcaratula().selectcaratula());

            Assert.Null(picked);
            Assert.Empty(messages);
        }

        [Fact]
        public void Import_a_header_reads_the_cover_sheet_its_bases_and_exchange_rate()
        {
            Db.Ready();
            List<string> messages = new Driver().Run(() =>
            {
                // ZA1001 is the import sheet with a full settlement, so every header field and
                // both bases have known values.
                Caratula c = CaratulaDA.getCaratula("ZA1001");
                Assert.NotNull(c);
                Assert.Equal("30-71000001-1", c.CuitCliente);
                Assert.Equal("20-12345678-9", c.CuitDespachante);
                Assert.Equal("I", c.CSTAIMPEXP);
                Assert.Equal("212", c.OrigenDestino);
                Assert.Equal("4", c.Via);
                Assert.Equal("001", c.IdAduana);
                Assert.Equal("FOB", c.CodigoCondicionVenta);
                Assert.Equal(10000m, c.Costos);
                Assert.Equal("DOL", c.IdDivisasCostos);
                Assert.Equal(350.25m, c.PaseDolarCostos);
                Assert.Equal(1200m, c.Flete);
                Assert.Equal(150m, c.Seguro);
                Assert.Equal(100m, c.AjusteIncluir);
                Assert.Equal(50m, c.AjusteDeducir);
                Assert.Equal("Proveedor Uno SA", c.VendedorComprador);
                Assert.Equal("REF-A1", c.IdentificadorExterno);
                Assert.Equal(1, c.IdEmpresa);

                // The taxable base expected here, 11350, equals Costos 10000 plus Flete 1200 plus
                // Seguro 150 from the header above.
                Assert.Equal(11350m, CaratulaDA.getCaratulaBaseImponible("ZA1001"));
                Assert.Equal(12675.5m, CaratulaDA.getCaratulaBaseIva("ZA1001"));
                // The exchange rate returned matches PaseDolarCostos of the same header, 350.25.
                Assert.Equal(350.25m, CaratulaDA.getTipoDePase("ZA1001"));
            });
            Assert.Empty(messages);
        }

        [Fact]
        public void Settlement_references_and_expenses_of_a_cover_sheet()
        {
            Db.Ready();
            List<string> messages = new Driver().Run(() =>
            {
                // The settlement rows come back ordered by concept code: 010, 011, 020.
                List<LiquidacionZaltano> liq = LiquidacionZaltanoDA.SelectByInterno("ZA1001");
                Assert.Equal(new[] { "010", "011", "020" }, liq.Select(l => l.Idconcepto));
                Assert.Equal(1250.5m, liq[0].Valor);
                Assert.Equal("Derecho de importacion", liq[0].Concepto);
                // The PGC flag of each row follows the TAX table's CTAXPOG for that code; 010 is P
                // and 020 is G in the TAX test.
                Assert.Equal(new[] { "P", "P", "G" }, liq.Select(l => l.PGC));
                Assert.All(liq, l => Assert.Equal("ZA1001", l.Interno));

                List<ReferenciasZaltano> refs = ReferenciasZaltanoDA.SelectByInterno("ZA1001");
                // References are joined as name:value, so both the pair and its order are checked
                // in one compare.
                Assert.Equal(new[] { "BL:MSCU1234567", "FACTURA:F-0001" }, refs.Select(r => r.Referencia + ":" + r.Valor));

                // Expenses carry both a peso value and a dollar value; the first row is checked in
                // pesos and the second in dollars.
                List<ConceptosZaltano> gastos = ConceptosZaltanoDA.SelectByInterno("ZA1001");
                Assert.Equal(new[] { "Flete interno", "Honorarios" }, gastos.Select(g => g.Concepto));
                Assert.Equal(45000m, gastos[0].Valorpeso);
                Assert.Equal(300m, gastos[1].Valordolar);
            });
            Assert.Empty(messages);
        }

        [Fact]
        public void Create_a_Zaltano_folder_then_complete_copy_and_mark_it()
        {
            Db.Ready();
            // A fresh interno for each run, so the insert below cannot hit a duplicate, which
            // would make it return -1.
            string interno = Unique("ZN");
            List<string> messages = new Driver().Run(() =>
            {
                // 009 creates the folder with the broker's and the client's tax ids only.
                Assert.Equal(1, CaratulaDA.CaratulaInsert(new Caratula { NumeroInterno = interno, CuitDespachante = "20-99999999-1", CuitCliente = "30-88888888-2" }));
                Caratula created = CaratulaDA.getCaratula(interno);
                Assert.Equal("30-88888888-2", created.CuitCliente);
                Assert.Equal("20-99999999-1", created.CuitDespachante);

                // Each of the three update calls sets one column. Two of those columns have no
                // property on Caratula, so they are read back through ZaltanoCampos.
                CaratulaDA.updateIdentificador_Externo(interno, "VREF-7");
                CaratulaDA.updateIdentificador_idvendedor(interno, "V22");
                CaratulaDA.updateIdentificador_DatoComprador(interno, "Comprador SA");
                Assert.Equal("VREF-7", CaratulaDA.getCaratula(interno).IdentificadorExterno);
                Assert.Equal("V22", ZaltanoCampos.getCampos("caratula", "idvendedor", interno));
                Assert.Equal("Comprador SA", ZaltanoCampos.getCampos("caratula", "DATOCOMPRADOR", interno));

                // The full insert, and the copies of a folder (with its settlement) to new internos.
                string full = Unique("ZF");
                Caratula data = new Caratula
                {
                    NumeroInterno = full, IdSubRegimen = "IC04", Aduana = "033", CuitCliente = "30-71000003-3",
                    CuitDespachante = "20-12345678-9", Idvendedor = "V01", Costos = 700m, IdDivisasCostos = "DOL",
                    PaseDolarCostos = 360m, Flete = 80m, IdDivisaFlete = "DOL", PaseDolarFlete = 360m, Seguro = 7m,
                    IdDivisasSeguro = "DOL", PaseDolarSeguro = 360m, CodigoCondicionVenta = "CIF", Idempresa = 2,
                    IdentificadorExterno = "FULL-1"
                };
                // CaratulaInsertFull returns 1 for one new row. The customs office is given as
                // Aduana and read back as IdAduana.
                Assert.Equal(1, CaratulaDA.CaratulaInsertFull(data));
                Caratula back = CaratulaDA.getCaratula(full);
                Assert.Equal("033", back.IdAduana);
                Assert.Equal(2, back.IdEmpresa);
                Assert.Equal(700m, back.Costos);
                Assert.Equal(360m, back.PaseDolarCostos);
                Assert.Equal("CIF", back.CodigoCondicionVenta);
                Assert.Equal("FULL-1", back.IdentificadorExterno);
                Assert.Equal("IC04", ZaltanoCampos.getCampos("caratula", "idsubreg", full));

                string copy = Unique("ZK");
                // The copy takes the header and the settlement of ZA1001: its 3 settlement rows
                // and its 350.25 rate show up under the new interno.
                CaratulaDA.CopiarInterno("ZA1001", copy);
                Assert.Equal("REF-A1", CaratulaDA.getCaratula(copy).IdentificadorExterno);
                Assert.Equal(3, LiquidacionZaltanoDA.SelectByInterno(copy).Count);
                Assert.Equal(350.25m, CaratulaDA.getTipoDePase(copy));

                string sub = Unique("ZS");
                // The subregime copy replaces only the subregime. The client CUIT and the two
                // references of ZA1001 come across unchanged.
                CaratulaDA.CopiarInternoSubregimen("ZA1001", sub, "IC09");
                Assert.Equal("IC09", ZaltanoCampos.getCampos("caratula", "idsubreg", sub));
                Assert.Equal("30-71000001-1", CaratulaDA.getCaratula(sub).CuitCliente);
                Assert.Equal(2, ReferenciasZaltanoDA.SelectByInterno(sub).Count);
            });
            Assert.Empty(messages);
        }

        [Fact]
        public void TAX_codes_and_budget_concepts_for_the_import_into_the_budget_lists()
        {
            Db.Ready();
            // Data objects from SqlFactoryDA are used here without Driver, because no form or
            // message is involved.
            List<TAX> taxes = SqlFactoryDA.getTAXDA().selectAll();
            // Single also proves the code 010 occurs exactly once in the TAX table.
            TAX die = taxes.Single(t => t.CTAX == "010");
            Assert.Equal("Derecho de importacion", die.LTAXABR);
            Assert.Equal("AD", die.CTAXTIPCTO);
            Assert.Equal("P", die.CTAXPOG);
            Assert.Equal("G", taxes.Single(t => t.CTAX == "020").CTAXPOG);

            // Only the presence of two concepts is checked, so other budget concepts in the table
            // do not break the test.
            List<conpresu> conceptos = SqlFactoryDA.getconpresuDA().selectAll();
            Assert.Contains(conceptos, c => c.Concepto == "Honorarios");
            Assert.Contains(conceptos, c => c.Concepto == "Gastos de despacho");
        }

        [Fact]
        public void ZaltanoCampos_reads_one_column_of_a_cover_sheet_for_the_report_writer()
        {
            Db.Ready();
            List<string> messages = new Driver().Run(() =>
            {
                // The first argument names the table or view, the second the column, and the third
                // the interno whose row is read.
                Assert.Equal("30-71000001-1", ZaltanoCampos.getCampos("caratula", "cuitcliente", "ZA1001"));
                Assert.Equal("F-0003", ZaltanoCampos.getCampos("caratula", "factura3", "ZB2001"));
                // A qualified name like dbo.referencias is accepted too; ZA1001 gives the value of
                // its BL reference.
                Assert.Equal("MSCU1234567", ZaltanoCampos.getCampos("dbo.referencias", "valor", "ZA1001"));
            });
            Assert.Empty(messages);
        }

        [Fact]
        public void Notices_are_added_searched_dated_in_bulk_edited_and_deleted()
        {
            Db.Ready();
            AvisosHistoricosDA da = SqlFactoryDA.getAvisosHistoricosDA();
            string interno = Unique("AV");
            string factura = Unique("FC");
            AvisosHistoricos a = Aviso(interno, factura, "3001");
            // Insert both returns the new identity and writes it into the entity's id, as the next
            // assert checks.
            int id = da.insert(a);
            Assert.True(id > 0);
            Assert.Equal(id, a.id);
            int other = da.insert(Aviso(interno, factura, "3002"));
            Assert.True(da.existById(id));

            // Presentada was never set by Aviso, so the read-back value is null.
            AvisosHistoricos read = da.selectById(id);
            Assert.Equal("ALERTA", read.COD_aviso);
            Assert.Equal("3001", read.PA_de_subItem);
            Assert.Null(read.Presentada);

            read.Comentarios = "revisado";
            read.Presentada = new DateTime(2024, 6, 1);
            Assert.Equal(1, da.update(read));
            Assert.Equal("revisado", da.selectById(id).Comentarios);

            // The status search: a flag of 1 asks for the notices with that date set, 0 without it.
            Assert.Equal(new[] { id }, da.selectSearch(new AvisosHistoricosSearch { Interno = interno, Presentada = 1 }).Select(x => x.id));
            // Only id got a Presentada date in the update above, so a flag of 0 leaves just the
            // second notice.
            Assert.Equal(new[] { other }, da.selectSearch(new AvisosHistoricosSearch { Interno = interno, Presentada = 0 }).Select(x => x.id));
            // A search by invoice alone finds both notices, whatever their status date.
            Assert.Equal(2, da.selectSearch(new AvisosHistoricosSearch { Factura_nro = factura }).Count);

            // Dates set on every notice of the invoice that is not yet CONFORME.
            AvisosHistoricos fechas = new AvisosHistoricos { Estado = "EN CURSO", Factura_nro = factura, EnviadaFirma = new DateTime(2024, 6, 2) };
            // With the second flag false, both notices of the invoice get the date and status,
            // although their articles differ (3001 and 3002); the count returned is 2.
            Assert.Equal(2, da.updateFechasXCriterio(true, false, fechas));
            Assert.Equal(new DateTime(2024, 6, 2), da.selectById(other).EnviadaFirma);
            Assert.Equal("EN CURSO", da.selectById(id).Estado);
            Assert.Contains(da.selectAll(), x => x.id == other);

            // Three notice texts are expected in the seed.
            Assert.Equal(3, da.selectAvisoTextos().Count);
            // After the delete, selectById gives null rather than throwing.
            Assert.Equal(1, da.deleteById(id));
            Assert.Null(da.selectById(id));
            // Only the second notice is left for this invoice, so deleting by invoice removes one
            // row.
            Assert.Equal(1, da.deleteHistoricosPorFactura(factura));
            Assert.False(da.existById(other));
        }

        [Fact]
        public void JBA_cover_sheets_are_added_found_by_interno_edited_and_deleted()
        {
            Db.Ready();
            JBACaratulaDA da = SqlFactoryDA.getJBACaratulaDA();
            string interno = Unique("JB");
            JBACaratula j = new JBACaratula
            {
                Interno = interno, GuiaMadre = "GM-1", CuitImpoExpo = "30-71000001-1", NombreImpoExpo = "Importadora SA",
                ETA = "2024-07-01", PaisOrigen = "212", PaisDestino = "200", MedioTransporte = "AEREO", GuiaHija = "GH-1",
                TipoOperacion = "IMPO", FechaCreacion = new DateTime(2024, 6, 20), Transferido = 0, CodigoSubProducto = "SP1"
            };
            // JBA rows are found both by their identity and by interno; the interno is unique per
            // run through Unique.
            int id = da.insert(j);
            Assert.True(id > 0);
            Assert.True(da.existByInterno(interno));
            Assert.Equal("GM-1", da.selectByInterno(interno).GuiaMadre);

            // The same object is sent back to update; the insert above must have stored its ID on
            // it, since update and selectById below use it.
            j.Transferido = 1;
            j.FechaTransferencia = new DateTime(2024, 6, 21);
            Assert.Equal(1, da.update(j));
            JBACaratula back = da.selectById(id);
            Assert.Equal(1, back.Transferido);
            Assert.Equal(new DateTime(2024, 6, 21), back.FechaTransferencia);
            Assert.Contains(da.selectAll(), x => x.ID == id);

            // create builds and stores a second sheet in one call from plain values and returns
            // it.
            JBACaratula made = da.create(0, Unique("JC"), "GM-2", "30-1", "Otra SA", "2024-08-01", "212", "200", "MARITIMO",
                "GH-2", "IMPO", new DateTime(2024, 7, 1), 0, new DateTime(2024, 7, 2));
            Assert.NotNull(made);
            Assert.Equal("GM-2", made.GuiaMadre);

            Assert.Equal(1, da.deleteById(id));
            Assert.False(da.existById(id));
            // delete takes the entity returned by create, so that object must carry its stored ID;
            // one row is removed.
            Assert.Equal(1, da.delete(made));
        }

        [Fact]
        public void Package_lists_statuses_and_the_database_version()
        {
            Db.Ready();
            List<string> messages = new Driver().Run(() =>
            {
                // Both package lists come back in a fixed order: descriptions alphabetical here,
                // and type ids BUL, CAJ, PAL.
                Assert.Equal(new[] { "Carga suelta", "Contenedor 20", "Contenedor 40" }, EmbDA.selectAllCodEmb().Select(c => c.descripcion));
                Assert.Equal(new[] { "BUL", "CAJ", "PAL" }, EmbDA.selectAllTipoEmb().Select(t => t.id));
                // The same version, 412, is read through two different data objects, so both must
                // read the same source.
                Assert.Equal(412, SqlFactoryDA.getVersionDA().getVersion());
                Assert.Equal(412, CaratulaDA.getVersionZaltanoDB());
            });
            Assert.Empty(messages);
        }

        // ---- the rules they rest on ------------------------------------------------------------

        [Fact]
        public void Pick_list_offers_only_complete_cover_sheets_and_the_search_matches_part_of_the_interno()
        {
            Db.Ready();
            caratulaDA da = SqlFactoryDA.getcaratulaDA();
            // The parameterless selectAll is the list the picker shows; ZC9001 lacks factura7 and
            // is left out.
            List<caratula> all = da.selectAll();
            Assert.Contains(all, c => c.interno == "ZA1001");
            Assert.DoesNotContain(all, c => c.interno == "ZC9001");
            // The filter matches any part of the interno: "B20" finds only ZB2001.
            Assert.Equal(new[] { "ZB2001" }, da.selectAll("B20").Select(c => c.interno));
            // "C900" matches ZC9001's interno, yet nothing comes back, so the filter keeps the
            // rule that the sheet must be complete.
            Assert.Empty(da.selectAll("C900"));
        }

        [Fact]
        public void Header_of_an_export_takes_the_destination_country_and_an_unknown_interno_gives_null_and_zeros()
        {
            Db.Ready();
            List<string> messages = new Driver().Run(() =>
            {
                Caratula export = CaratulaDA.getCaratula("ZB2001");
                Assert.Equal("E", export.CSTAIMPEXP);
                // Import sheet ZA1001 has 212 here, while this export sheet gives 225 as its
                // country.
                Assert.Equal("225", export.OrigenDestino);
                // Columns left NULL keep the entity's defaults.
                Assert.Equal(0m, export.Flete);
                Assert.Equal("", export.IdDivisaFlete);

                // An unknown interno gives null for the header and 0 for each base and rate, not
                // an exception.
                Assert.Null(CaratulaDA.getCaratula("NOEXISTE"));
                Assert.Equal(0m, CaratulaDA.getCaratulaBaseImponible("NOEXISTE"));
                Assert.Equal(0m, CaratulaDA.getCaratulaBaseIva("NOEXISTE"));
                // ZA1002 exists, yet its rate comes back as 0.
                Assert.Equal(0m, CaratulaDA.getTipoDePase("ZA1002"));
                Assert.Empty(LiquidacionZaltanoDA.SelectByInterno("NOEXISTE"));
                // ZaltanoCampos gives an empty string, not null, when no row matches.
                Assert.Equal("", ZaltanoCampos.getCampos("caratula", "cuitcliente", "NOEXISTE"));
            });
            Assert.Empty(messages);
        }

        [Fact]
        public void Creating_an_existing_folder_fails_and_copies_never_overwrite()
        {
            Db.Ready();
            List<string> messages = new Driver().Run(() =>
            {
                // Both inserts return -1 for an interno that already exists, and the seed row is
                // left as it was.
                Assert.Equal(-1, CaratulaDA.CaratulaInsert(new Caratula { NumeroInterno = "ZA1001", CuitDespachante = "1", CuitCliente = "2" }));
                Assert.Equal(-1, CaratulaDA.CaratulaInsertFull(new Caratula { NumeroInterno = "ZA1002", Aduana = "001" }));
                Assert.Equal("30-71000001-1", CaratulaDA.getCaratula("ZA1001").CuitCliente);

                // The target ZA1002 already exists, so the copy leaves it alone: it keeps its own
                // subregime IC05 instead of taking ZB2001's.
                CaratulaDA.CopiarInterno("ZB2001", "ZA1002");
                Assert.Equal("IC05", ZaltanoCampos.getCampos("caratula", "idsubreg", "ZA1002"));
                string none = Unique("ZX");
                // Copying from an unknown interno creates no row under the new interno.
                CaratulaDA.CopiarInterno("NOEXISTE", none);
                Assert.Null(CaratulaDA.getCaratula(none));
            });
            Assert.Empty(messages);
        }

        [Fact]
        public void Full_insert_sends_no_customs_office_for_minus_one_and_buyer_data_is_cut_to_40_characters()
        {
            Db.Ready();
            List<string> messages = new Driver().Run(() =>
            {
                string interno = Unique("ZM");
                // Aduana "-1" is stored as no customs office, and the sale condition left unset is
                // read back as "N/A".
                Assert.Equal(1, CaratulaDA.CaratulaInsertFull(new Caratula { NumeroInterno = interno, Aduana = "-1", CuitCliente = "30-1" }));
                Assert.Equal("", CaratulaDA.getCaratula(interno).IdAduana);
                Assert.Equal("N/A", ZaltanoCampos.getCampos("caratula", "idcondiciondeventa", interno));

                // The value is 41 characters, 39 x plus "yz"; only the first 40 are kept, so the
                // "z" is dropped.
                CaratulaDA.updateIdentificador_DatoComprador(interno, new string('x', 39) + "yz");
                Assert.Equal(new string('x', 39) + "y", ZaltanoCampos.getCampos("caratula", "DATOCOMPRADOR", interno));
                // Null is stored so that the column reads back as an empty string.
                CaratulaDA.updateIdentificador_DatoComprador(interno, null);
                Assert.Equal("", ZaltanoCampos.getCampos("caratula", "DATOCOMPRADOR", interno));
            });
            Assert.Empty(messages);
        }

        [Fact]
        public void Status_list_names_the_search_fields_and_bulk_dating_skips_conforme_notices()
        {
            Db.Ready();
            List<EstadosAvisosHistoricos> estados = SqlFactoryDA.getEstadosAvisosHistoricosDA().selectAll();
            // Six statuses are expected, and each names its search field in CampoEstado.
            Assert.Equal(6, estados.Count);
            // GetProperty returns null for a name with no matching property, so every CampoEstado
            // must be a property of AvisosHistoricosSearch.
            Assert.All(estados, e => Assert.NotNull(typeof(AvisosHistoricosSearch).GetProperty(e.CampoEstado)));

            AvisosHistoricosDA da = SqlFactoryDA.getAvisosHistoricosDA();
            string factura = Unique("FQ");
            AvisosHistoricos done = Aviso(Unique("AQ"), factura, "4001");
            done.Estado = "CONFORME";
            // This notice is CONFORME from the start, so bulk dating must never touch it.
            int doneId = da.insert(done);
            int openId = da.insert(Aviso(done.Interno, factura, "4002"));

            // Only the article 4002 of the invoice, and never a notice already CONFORME.
            AvisosHistoricos fechas = new AvisosHistoricos { Estado = "EN CURSO", Factura_nro = factura, PA_de_subItem = "4002", Intervenida = new DateTime(2024, 6, 3) };
            // With the second flag true, the article in PA_de_subItem also narrows the rows: 4002
            // matches only the open notice, so one row changes.
            Assert.Equal(1, da.updateFechasXCriterio(true, true, fechas));
            fechas.PA_de_subItem = "4001";
            // Article 4001 matches only the CONFORME notice, which is skipped, so nothing changes
            // and its Intervenida stays null.
            Assert.Equal(0, da.updateFechasXCriterio(true, true, fechas));
            Assert.Null(da.selectById(doneId).Intervenida);
            Assert.Equal(new DateTime(2024, 6, 3), da.selectById(openId).Intervenida);
            // With no date given only the status is set.
            Assert.Equal(1, da.updateFechasXCriterio(true, true, new AvisosHistoricos { Estado = "CONFORME", Factura_nro = factura, PA_de_subItem = "4002" }));
            Assert.Equal("CONFORME", da.selectById(openId).Estado);
            // Both notices share the invoice, so deleting by invoice removes two rows.
            Assert.Equal(2, da.deleteHistoricosPorFactura(factura));
        }

        // ---- helpers ---------------------------------------------------------------------------

        private static int _seq;

        private static string Unique(string prefix)
        {
            // The prefix, then the time of day as HHmmss, then a counter shared by all tests. For
            // example, "ZN" at 14:03:07 on the first call gives "ZN1403071". The counter keeps two
            // calls within the same second apart.
            return prefix + DateTime.Now.ToString("HHmmss") + (++_seq);
        }

        private static AvisosHistoricos Aviso(string interno, string factura, string articulo)
        {
            // Every notice built here starts PENDIENTE with no Presentada date, so the searches
            // and bulk dating above treat it as open.
            return new AvisosHistoricos
            {
                id_de_subitem = 1, Interno = interno, identificador_externo = "EXT-" + interno, COD_aviso = "ALERTA",
                Descripcion_aviso = "Falta certificado de origen", PA_de_subItem = articulo, Nro_de_Item = "1",
                FechaCreado = new DateTime(2024, 5, 30), Factura_nro = factura, Estado = "PENDIENTE"
            };
        }

        private static List<string> Internos(frmListcaratula f)
        {
            // Each grid row's Tag holds its caratula, so internos are read from those objects
            // rather than from cell text, in grid order.
            return Grid(f).Rows.Cast<DataGridViewRow>().Select(r => ((caratula)r.Tag).interno).ToList();
        }
    }
}
