/*
 * Integration tests for the declaration-tracking data-access classes, run against the ProcesoRet
 * catalog of a test SQL Server database. Each test starts with Db.Ready. Read tests then assert on
 * fixed seed declarations. Write tests instead create a header with a fresh dispatch number from
 * NewDespacho and the Header builder, so their rows do not clash with the seed or with each other.
 * AddItem adds item lines with raw SQL because header queries return nothing for a dispatch
 * without items. MovimientoEstadoDA.nrocliente is static state shared across tests, so the tests
 * that read state dates set it and put it back explicitly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SeguimientoProcesoRet;
using Xunit;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 012 (SeguimientoProcesoRet) against the ProcesoRet catalog of the stand-in, reached through
    /// Parametros row 1 (ConnectionStringProcesoRet). Reads use the seed declarations of
    /// database/ProcesoRet/012_Seed.sql; writes use declarations the tests add.
    /// </summary>
    public class ProcesoRetTests
    {
        /// <summary>
        /// Builds a 16-character dispatch number, the same length as the seed ones: "T" plus the
        /// first 15 hex digits of a new GUID in upper case. A repeated dispatch is refused with -1
        /// on insert, and the random part makes such a repeat unlikely between tests and runs.
        /// </summary>
        private static string NewDespacho()
        {
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 15).ToUpper();
        }

        /// <summary>A header through the part's generated CRUD (no official date, another broker).</summary>
        private static CARATULA_CARATULA Header(string despacho, string identificador)
        {
            // Only the fields these tests read back are set. The entity carries amounts as
            // strings, so MONTO_FOB is the text "1000". FECHA_OFICIALIZACION stays unset, and
            // GetCaratula then returns a null official date.
            CARATULA_CARATULA c = new CARATULA_CARATULA();
            c.DESPACHO = despacho;
            c.DESTINACION = "IC04";
            c.IDENTIFICADOR_PROPIO = identificador;
            c.TIPO_IMPO_EXPO = "I";
            c.CUIT_DESPACHANTE = "20999999990";
            c.CUIT_IMPO_EXPO = "30999999990";
            c.NOMBRE_IMPO_EXPO = "Cliente de Prueba SA";
            c.MONTO_FOB = "1000";
            c.xml_Canal = "VERDE";
            return c;
        }

        /// <summary>Item lines have no writer in the code: the test adds one with plain SQL.</summary>
        private static void AddItem(string despacho, string montoFobDiv)
        {
            // Opens its own connection from ConfiguracionProcesoRet.Connection and inserts item
            // number 1. The same amount goes into both FOB columns and both adjustments are '0',
            // so GetCaratula's Costos equals the amount passed: "99.5" gives 99.5m.
            using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
            using (SqlCommand cmd = new SqlCommand("INSERT INTO ITEMS_ARTICULOS (IDN_DESPACHO, NRO_ITEM, PAIS_PROCEDENCIA, MONTO_FOB_DIV, MONTO_FOB_DOL, AJUSTE_A_INCLUIR, AJUSTE_A_DEDUCIR) VALUES (@d, '1', '203', @m, @m, '0', '0')", cn))
            {
                cn.Open();
                // AddWithValue infers the parameter type from the .NET value, so the amount is
                // sent as a string, not as a number.
                cmd.Parameters.AddWithValue("@d", despacho);
                cmd.Parameters.AddWithValue("@m", montoFobDiv);
                cmd.ExecuteNonQuery();
            }
        }

        // ---- jobs ----

        [Fact]
        public void Header_queries_by_dispatch_and_folder_map_the_declaration()
        {
            Db.Ready();
            // The seed dispatch has two item lines, yet GetCaratula returns one header with the
            // item amounts aggregated into Costos rather than one row per item.
            Caratula c = CaratulaDA.GetCaratula("24001IC04000101A");
            Assert.Equal("IC04", c.Destinacion);
            Assert.Equal("PX-1001", c.IdentificadorPropio);
            Assert.Equal(12500.50m, c.Costos);        // items summed: 10000.50 + 2500
            Assert.Equal(12500.50m, c.MontoFob);      // "12500,50": decimal comma
            Assert.Equal(850.25m, c.TipoDeCambio);
            Assert.Equal(150m, c.AjusteIncluir);
            Assert.Equal("Camión", c.MedioTransporte);
            Assert.Equal("4", c.Via);
            Assert.Equal("203", c.OrigenDestino);
            Assert.Equal("073", c.AduanaDestino);
            // The official date keeps its hours and minutes, while the arrival date has no time
            // part, so both columns map straight to DateTime.
            Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0), c.FechaOficializacion);
            Assert.Equal(new DateTime(2024, 3, 1), c.FechaArribo);

            // The same kind of header is reached by different keys: dispatch, folder plus
            // destination, the folder's DJAI, or folder plus a list of destinations. For folder
            // PX-1001 the DJAI lookup yields the SIMI declaration, not the IC04 one.
            Assert.Equal("24001IC04000101A", Assert.Single(CaratulaDA.getCaratulaByDESPACHO("24001IC04000101A")).Despacho);
            Assert.Equal("24001IC04000101A", Assert.Single(CaratulaDA.getCaratulaBy("PX-1001", "IC04")).Despacho);
            Assert.Equal("24001SIMI000050X", Assert.Single(CaratulaDA.getCaratulasByDJAIs("PX-1001")).Despacho);
            Assert.Equal("24001IC04000101A", Assert.Single(CaratulaDA.getCaratulasByICs("PX-1001", "'IC04', IC05")).Despacho);
            Assert.Equal("VERDE", CaratulaDA.getCanal("24001IC04000101A"));
        }

        [Fact]
        public void Header_queries_follow_DJAI_cancellations_and_warehouse_releases()
        {
            Db.Ready();
            // getDespachoACancelar goes from a definitive declaration to the DJAI it cancels.
            // getCaratulaByDeclaracionACancelar goes back from that DJAI to every declaration
            // cancelling it, which the test expects in ascending dispatch order.
            Assert.Equal("24001SIMI000050X", CaratulaDA.getDespachoACancelar("24001IC04000101A"));
            Assert.Equal(new[] { "24001IC04000101A", "24001IC04000102B" },
                CaratulaDA.getCaratulaByDeclaracionACancelar("24001SIMI000050X").Select(x => x.Despacho).ToArray());
            // The definitive declarations of the DJAI of folder PX-1001, this folder's and PX-1004's.
            Assert.Equal(new[] { "24001IC04000101A", "24001IC04000102B" },
                CaratulaDA.getCaratulaDefinitivaByIntencion("PX-1001").Select(x => x.Despacho).ToArray());

            // Folder PX-1002 has one IDA declaration in the seed. getCaratulasIDAS_IC06 then lists
            // it together with its IC06 declaration, IDA first.
            Caratula ida = Assert.Single(CaratulaDA.getCaratulasByIDAs("PX-1002"));
            Assert.Equal(300.50m, ida.Costos);       // MONTO_FOB_DIV summed: 100.50 + 200
            Assert.Equal(new[] { "24001IDA4000077K", "24001IC06000088M" },
                CaratulaDA.getCaratulasIDAS_IC06("PX-1002").Select(x => x.Despacho).ToArray());
        }

        [Fact]
        public void Searches_and_lists_of_declarations()
        {
            Db.Ready();
            DateTime ini = new DateTime(2024, 3, 5), fin = new DateTime(2024, 3, 7);
            Assert.Equal(new[] { "24001IC04000101A", "24001IC04000102B" },
                CaratulaDA.searchByDestinacion("IC04", new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)).Select(x => x.Despacho).ToArray());
            // Empty texts and null dates put no limit on searchBy, so only the destination IDA4
            // filters and exactly one seed declaration matches.
            Assert.Equal("24001IDA4000077K", Assert.Single(CaratulaDA.searchBy("IDA4", "", "", null, null)).Despacho);
            // Filters by folder PX-1002 and by the broker CUIT, and finds the two dispatches of
            // that folder that no tracking folder has taken yet.
            Assert.Equal(2, CaratulaDA.searchByNotInSeguimiento("", "PX-1002", "20111111112", null, null).Count);

            List<DespachoNoAsociados> noAsociados = CaratulaDA.getDepachosNOAsociados(ini, fin);
            // The expected order is not alphabetical (IDA4 comes before IC04), so it follows the
            // query's own ordering. Only dispatches starting with 24001 are compared, so rows that
            // other tests add in the same days do not change the result.
            Assert.Equal(new[] { "24001EC01000200B", "24001IDA4000077K", "24001IC04000101A" },
                noAsociados.Where(d => d.DESPACHO.StartsWith("24001")).Select(d => d.DESPACHO).ToArray());
            // Last picks the final 24001 row, the IC04 declaration, whose importer name is read
            // from its header.
            Assert.Equal("Importadora del Plata SA", noAsociados.Last(d => d.DESPACHO.StartsWith("24001")).NOMBRE_IMPO_EXPO);

            // The pending list of official headers not yet processed by tracking: the seed IC04
            // declaration is in it, the seed SIMI one is not.
            List<string> pendientes = CaratulaDA.getListaCaratulaOficializadas().Select(x => x.Despacho).ToList();
            Assert.Contains("24001IC04000101A", pendientes);
            Assert.DoesNotContain("24001SIMI000050X", pendientes);
        }

        [Fact]
        public void Header_writes_set_the_DJAI_state_and_the_tracking_flag()
        {
            Db.Ready();
            string despacho = NewDespacho();
            // CARATULA_CARATULAInsert returns 0 on success, while the update-style calls below
            // return the affected row count, 1.
            Assert.Equal(0, CARATULA_CARATULADA.CARATULA_CARATULAInsert(Header(despacho, "PX-" + despacho)));
            Assert.Contains(despacho, CaratulaDA.getListaCaratulaOficializadas().Select(x => x.Despacho));

            // UpdateEstadoDJAI takes the state as a decimal; getCampos reads any column back as
            // text, so 7m comes back as "7".
            Assert.Equal(1, CaratulaDA.UpdateEstadoDJAI(despacho, 7m));
            Assert.Equal("7", ProcesoRetCampos.getCampos("CARATULA_CARATULA", "ID_ESTADO_DJAI", despacho));
            // Setting the tracking flag also stamps its date. Once the flag is set, the header
            // drops out of getListaCaratulaOficializadas, which is how that pending list is
            // emptied.
            Assert.Equal(1, CaratulaDA.setFlagSeguimientoProcesada(despacho));
            Assert.Equal("1", ProcesoRetCampos.getCampos("CARATULA_CARATULA", "FlagSeguimiento", despacho));
            Assert.NotNull(ProcesoRetCampos.getCampos("CARATULA_CARATULA", "FechaFlagSeguimiento", despacho));
            Assert.DoesNotContain(despacho, CaratulaDA.getListaCaratulaOficializadas().Select(x => x.Despacho));
        }

        [Fact]
        public void CARATULA_CARATULA_and_CARATULA_BULTOS_maintenance()
        {
            Db.Ready();
            string despacho = NewDespacho();
            CARATULA_CARATULA nueva = Header(despacho, "PX-" + despacho);
            Assert.Equal(0, CARATULA_CARATULADA.CARATULA_CARATULAInsert(nueva));
            nueva.NOMBRE_IMPO_EXPO = "Cliente Cambiado SA";
            // UbicacionPDF is not part of the insert here, so only the update stores the path, and
            // SelectByDespacho must return it.
            nueva.UbicacionPDF = @"\\srv\pdf\" + despacho + ".pdf";
            Assert.Equal(1, CARATULA_CARATULADA.CARATULA_CARATULAUpDate(nueva));
            Assert.Equal("Cliente Cambiado SA", CARATULA_CARATULADA.CARATULA_CARATULASelectById(despacho).NOMBRE_IMPO_EXPO);
            Assert.True(CARATULA_CARATULADA.ExistById(despacho));
            // SelectByDESPACHO and SelectByDespacho are separate methods; both are read back, one
            // checking the folder and the other the PDF path.
            Assert.Equal("PX-" + despacho, CARATULA_CARATULADA.SelectByDESPACHO(despacho).IDENTIFICADOR_PROPIO);
            Assert.Equal(nueva.UbicacionPDF, CARATULA_CARATULADA.SelectByDespacho(despacho).UbicacionPDF);
            Assert.Contains(CARATULA_CARATULADA.SelectAll(), x => x.DESPACHO == despacho);

            // Package lines are keyed by line number plus dispatch, the two arguments that
            // SelectById, DeleteById and ExistById take.
            CARATULA_BULTOS bulto = new CARATULA_BULTOS();
            bulto.NRO_LINEA = "1";
            bulto.IDN_DESPACHO = despacho;
            bulto.TIPO_EMBALAJE = "PALLET";
            bulto.NRO_BULTOS = "10";
            Assert.Equal(0, CARATULA_BULTOSDA.CARATULA_BULTOSInsert(bulto));
            bulto.NRO_BULTOS = "12";
            Assert.Equal(1, CARATULA_BULTOSDA.CARATULA_BULTOSUpDate(bulto));
            Assert.Equal("12", CARATULA_BULTOSDA.CARATULA_BULTOSSelectById("1", despacho).NRO_BULTOS);
            // SelectBy takes one filter per column. All are null except the last, which takes the
            // dispatch, so the result is this dispatch's single line.
            Assert.Single(CARATULA_BULTOSDA.SelectBy(null, null, null, null, null, null, null, null, null, despacho));
            Assert.Contains(CARATULA_BULTOSDA.SelectAll(), x => x.IDN_DESPACHO == despacho);
            // The package line is deleted before its header, so the test leaves neither row
            // behind.
            Assert.Equal(1, CARATULA_BULTOSDA.CARATULA_BULTOSDeleteById("1", despacho));
            Assert.False(CARATULA_BULTOSDA.ExistById("1", despacho));

            Assert.Equal(1, CARATULA_CARATULADA.CARATULA_CARATULADeleteById(despacho));
            Assert.False(CARATULA_CARATULADA.ExistById(despacho));
        }

        [Fact]
        public void Dispatch_state_history_and_invoice_numbers()
        {
            Db.Ready();
            // nrocliente is a static field read by every state lookup. The value 1 switches state
            // dates to another source in a later test, so 0 is set here rather than assumed.
            MovimientoEstadoDA.nrocliente = 0;
            // The seed history of this dispatch holds four movements, two of them AUTO.
            Assert.Equal(4, MovimientoEstadoDA.getListaEstados("24001IC04000101A").Count);
            // AUTO twice in the history: the latest date.
            Assert.Equal(new DateTime(2024, 3, 6, 12, 0, 0), MovimientoEstadoDA.getEstadoAUTO("24001IC04000101A").FechaMovEstado);
            Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0), MovimientoEstadoDA.getEstadoOFIC("24001IC04000101A").FechaMovEstado);
            Assert.Equal(new DateTime(2024, 3, 4, 9, 0, 0), MovimientoEstadoDA.getEstadoPRES("24001IC04000101A").FechaMovEstado);
            Assert.Equal(new DateTime(2024, 3, 8, 16, 0, 0), MovimientoEstadoDA.getEstadoCANC("24001IC04000101A").FechaMovEstado);

            // getNroFactura joins the dispatch's invoice numbers with "/" into one string; an
            // unknown dispatch gives "" rather than null.
            Assert.Equal("FC-0001-00001234/FC-0001-00001235", CARATULA_DOCUMENTOSDA.getNroFactura("24001IC04000101A"));
        }

        [Fact]
        public void DJAI_movements_are_inserted_and_processed_and_stock_is_read()
        {
            Db.Ready();
            string despacho = NewDespacho();
            Assert.Equal(0, CARATULA_CARATULADA.CARATULA_CARATULAInsert(Header(despacho, "PX-" + despacho)));
            // Insert takes the dispatch, the state text, a file name and a kind, and returns 0 on
            // success. The header's ESTADO_DECLARACION changes within the same call, with no
            // separate processing step in the test.
            Assert.Equal(0, MovimientoEstadosDJAIDA.Insert(despacho, "SALIDA", "djai-20240310.txt", "ESTADO"));
            // sp_ProcesarDatosMovimientosEstados applied the movement to the declaration.
            Assert.Equal("SALIDA", ProcesoRetCampos.getCampos("CARATULA_CARATULA", "ESTADO_DECLARACION", despacho));

            // disponiblidad returns the DJAI's available amount as text with a dot and two
            // decimals; an unknown dispatch gives "".
            Assert.Equal("15000.00", MovimientoEstadosDJAIDA.disponiblidad("24001SIMI000050X"));
        }

        [Fact]
        public void Reports_of_status_and_of_official_declarations()
        {
            Db.Ready();
            // The status report comes back as a DataTable, filtered by import flag "I", two
            // numeric arguments, a month of dates and the name text. Its rows are the IC06
            // declaration first, then the IDA4 one.
            DataTable status = ReporteStatus.select("I", 1, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), 1, "Metalurgica");
            Assert.Equal(new[] { "24001IC06000088M", "24001IDA4000077K" },
                status.Rows.Cast<DataRow>().Select(r => (string)r["DESPACHO"]).ToArray());

            // Official declarations grouped by client for one broker CUIT and date range. Each row
            // counts SIMI, import and export declarations, and Total is their sum, here 1 + 2 + 0
            // = 3.
            List<DespachosOficializados> totales = CantidadCarpetasOficializadasDA.getListaEstados("20111111112", new DateTime(2024, 2, 1), new DateTime(2024, 3, 31));
            Assert.Equal(2, totales.Count);
            DespachosOficializados plata = totales.Single(t => t.CuitCliente == "30222222223");
            Assert.Equal("Despachante Uno", plata.Despachante);
            Assert.Equal(1, plata.TotalSimi);
            Assert.Equal(2, plata.TotalImpo);
            Assert.Equal(0, plata.TotalExpo);
            Assert.Equal(3, plata.Total);

            // The last argument names which count to open, TotalImpo here. The rows are the two
            // IC04 declarations behind that client's import count of 2.
            DataTable detalle = CantidadCarpetasOficializadasDA.getDetalle("20111111112", "30222222223", new DateTime(2024, 2, 1), new DateTime(2024, 3, 31), "TotalImpo");
            Assert.Equal(new[] { "24001IC04000101A", "24001IC04000102B" },
                detalle.Rows.Cast<DataRow>().Select(r => (string)r["DESPACHO"]).ToArray());
        }

        [Fact]
        public void Field_lookups_item_adjustments_and_configuration()
        {
            Db.Ready();
            // getCampos(table, column, dispatch) returns one column as text. It gives a single
            // value even for ITEMS_ARTICULOS, where this dispatch has two lines.
            Assert.Equal("Importadora del Plata SA", ProcesoRetCampos.getCampos("CARATULA_CARATULA", "NOMBRE_IMPO_EXPO", "24001IC04000101A"));
            Assert.Equal("203", ProcesoRetCampos.getCampos("ITEMS_ARTICULOS", "PAIS_PROCEDENCIA", "24001IC04000101A"));

            // The item adjustments come back folded into one object, with AJUSTE equal to include
            // minus deduct: 150 - 20 = 130.
            ITEMS_ARTICULOS ajustes = ITEMS_ARTICULOSDA.getITEMS_ARTICULOS("24001IC04000101A");
            Assert.Equal(150m, ajustes.AJUSTE_A_INCLUIR);
            Assert.Equal(20m, ajustes.AJUSTE_A_DEDUCIR);
            Assert.Equal(130m, ajustes.AJUSTE);

            Assert.Equal(@"\\srv-procesoret\salida\pdf", TablaSistemasDA.getSalidaPdf());
            // The ProcesoRet connection string is the one held in the parameters row, so it names
            // that catalog.
            Assert.Contains("Initial Catalog=ProcesoRet", ConfiguracionProcesoRet.ConnectionString);
        }

        // ---- rules ----

        [Fact]
        public void A_declaration_already_loaded_is_refused_with_minus_one()
        {
            Db.Ready();
            string despacho = NewDespacho();
            // The second insert with the same dispatch returns -1 and leaves the first row
            // untouched, so the folder still reads "A".
            Assert.Equal(0, CARATULA_CARATULADA.CARATULA_CARATULAInsert(Header(despacho, "A")));
            Assert.Equal(-1, CARATULA_CARATULADA.CARATULA_CARATULAInsert(Header(despacho, "B")));
            Assert.Equal("A", CARATULA_CARATULADA.CARATULA_CARATULASelectById(despacho).IDENTIFICADOR_PROPIO);
        }

        [Fact]
        public void Header_queries_need_item_lines_and_an_export_takes_its_destination_country()
        {
            Db.Ready();
            string despacho = NewDespacho();
            Assert.Equal(0, CARATULA_CARATULADA.CARATULA_CARATULAInsert(Header(despacho, "PX-" + despacho)));
            Assert.Null(CaratulaDA.GetCaratula(despacho));          // INNER JOIN on the items
            // One item line is enough for the header query to find the dispatch, and its amount
            // becomes Costos.
            AddItem(despacho, "99.5");
            Caratula c = CaratulaDA.GetCaratula(despacho);
            Assert.Equal(99.5m, c.Costos);
            Assert.Null(c.AduanaDestino);                          // NULL stays null
            Assert.Null(c.FechaOficializacion);

            // For the seed export (CSTAIMPEXP "E"), OrigenDestino holds the destination country
            // rather than the items' PAIS_PROCEDENCIA used for imports.
            Caratula export = CaratulaDA.GetCaratula("24001EC01000200B");
            Assert.Equal("E", export.CSTAIMPEXP);
            Assert.Equal("212", export.OrigenDestino);
        }

        [Fact]
        public void Dispatches_in_the_tracking_catalog_are_left_out()
        {
            Db.Ready();
            string despacho = NewDespacho();
            CARATULA_CARATULA c = Header(despacho, "PX-" + despacho);
            // The official date is given as text; the one-day window below is built from the same
            // day.
            c.FECHA_OFICIALIZACION = "2023-11-20 10:00:00";
            Assert.Equal(0, CARATULA_CARATULADA.CARATULA_CARATULAInsert(c));
            AddItem(despacho, "10");
            DateTime dia = new DateTime(2023, 11, 20);
            // With no tracking folder pointing at the dispatch yet, both queries list it:
            // searchByNotInSeguimiento by dispatch, and getDepachosNOAsociados for its day.
            Assert.Single(CaratulaDA.searchByNotInSeguimiento(despacho, "", "", null, null));
            Assert.Contains(despacho, CaratulaDA.getDepachosNOAsociados(dia, dia).Select(d => d.DESPACHO));

            // A folder of the tracking catalog (PrivenexSeguimiento) takes the dispatch.
            using (SqlConnection cn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["connectionString"]))
            using (SqlCommand cmd = new SqlCommand("INSERT INTO SeguimientoEstado1 (Carpeta) VALUES (@c); INSERT INTO SeguimientoEstado4 (Id, Carpeta, NumeroOficializacion) VALUES (SCOPE_IDENTITY(), @c, @d)", cn))
            {
                cn.Open();
                // SCOPE_IDENTITY passes the Id made by the first insert to the second.
                // NumeroOficializacion then ties the new folder to the dispatch, which is what
                // makes both queries below leave it out.
                cmd.Parameters.AddWithValue("@c", "F-" + despacho);
                cmd.Parameters.AddWithValue("@d", despacho);
                cmd.ExecuteNonQuery();
            }
            // Named alphaseguimiento in this query and PrivenexSeguimiento in the next: one catalog.
            Assert.Empty(CaratulaDA.searchByNotInSeguimiento(despacho, "", "", null, null));
            Assert.DoesNotContain(despacho, CaratulaDA.getDepachosNOAsociados(dia, dia).Select(d => d.DESPACHO));
        }

        [Fact]
        public void State_dates_come_from_MOA_Estados_when_a_client_number_is_set()
        {
            Db.Ready();
            try
            {
                // With nrocliente at 1, the AUTO date is read from the other source and still
                // comes out the same. The finally block resets the field because it is static and
                // the other tests read with 0.
                MovimientoEstadoDA.nrocliente = 1;
                Assert.Equal(new DateTime(2024, 3, 6, 12, 0, 0), MovimientoEstadoDA.getEstadoAUTO("24001IC04000101A").FechaMovEstado);
                // No SALI date: no state.
                Assert.Null(MovimientoEstadoDA.getEstadoCANC("24001IT0400000X1"));
            }
            finally
            {
                MovimientoEstadoDA.nrocliente = 0;
            }
        }

        [Fact]
        public void Unknown_dispatch_gives_empty_answers()
        {
            Db.Ready();
            // An unknown dispatch does not throw: GetCaratula and getCanal return null, and the
            // two text lookups return "".
            Assert.Null(CaratulaDA.GetCaratula("NO-EXISTE"));
            Assert.Null(CaratulaDA.getCanal("NO-EXISTE"));
            Assert.Equal("", MovimientoEstadosDJAIDA.disponiblidad("NO-EXISTE"));
            Assert.Equal("", CARATULA_DOCUMENTOSDA.getNroFactura("NO-EXISTE"));
        }
    }
}
