using System;
using System.Collections.Generic;
using Privenex.DAO.Contable;
using Xunit;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 002 (Privenex.DAO.Contable) against the Contable catalog of the stand-in, reached through
    /// Parametros row 1 (ConnectionStringContable).
    /// </summary>
    public class ContableTests
    {
        /// <summary>
        /// "T" plus the first 12 hex digits of a new GUID gives a 13-character name that no other
        /// test uses, so tests sharing one database never see each other's rows, and a second call
        /// gives a folder known to have none.
        /// </summary>
        private static string NewFolder()
        {
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>
        /// Every field except folder and Numero is fixed, which the eight-value SelectBy in the
        /// maintenance test depends on: Fecha 2024-03-05, Tipo_Concepto 2, Id_Concepto 17, Concepto
        /// "Flete interno".
        /// </summary>
        private static Rendicion_Gastos_Terceros Rendicion(string carpeta, decimal numero)
        {
            Rendicion_Gastos_Terceros r = new Rendicion_Gastos_Terceros();
            r.Carpeta_Numero = carpeta;
            r.Fecha = new DateTime(2024, 3, 5);
            r.Numero = numero;
            r.Tipo_Concepto = 2;
            r.Id_Concepto = 17;
            r.Concepto = "Flete interno";
            r.Total = 1234.50m;
            r.Observaciones = "pagado";
            return r;
        }

        // ---- jobs ----

        [Fact]
        public void getCampos_reads_one_column_of_a_folders_row()
        {
            // Ready has an empty body; calling it only makes sure Db's static constructor, which
            // starts the database process, has run before the first query.
            Db.Ready();
            string carpeta = NewFolder();
            Assert.Equal(0, FacturacionDA.FacturacionInsert(new Facturacion { Carpeta = carpeta, Nombre = "Cliente Campos SA" }));
            Assert.Equal("Cliente Campos SA", ContableCampos.getCampos("Facturacion", "Nombre", carpeta));
            // A folder with no Facturacion row gives null rather than an empty string.
            Assert.Null(ContableCampos.getCampos("Facturacion", "Nombre", NewFolder()));
        }

        [Fact]
        public void Consulta_SG_lists_the_movements_of_a_folder_in_each_table()
        {
            Db.Ready();
            string carpeta = NewFolder();
            DateTime fecha = new DateTime(2024, 2, 1);
            // One row goes into each of the nine tables, with a distinct amount or number per
            // table, so that reading one table's rows from another would fail its check below.
            Assert.Equal(0, Anticipos_CarpetaDA.Anticipos_CarpetaInsert(new Anticipos_Carpeta { Carpeta = carpeta, F_Comprobante = fecha, N_Comprobante = 11, Total = 100m, IdMonedaOp = 1, Moneda = "PES", TipodeCambio = 1m }));
            Assert.Equal(0, Factura_CarpetaDA.Factura_CarpetaInsert(new Factura_Carpeta { Carpeta = carpeta, IdComprobante = 1, ComprobanteId = 5, ComprobanteNombre = "Factura A", N_Comprobante_Letra = "A", N_Comprobante_Sucursal = "0001", N_Comprobante = 123, Id_Ventas_Header = 9, idMonedaOp = 2, Moneda = "DOL", TipodeCambio = 850.25m, Total = 200m }));
            Assert.Equal(0, Facturacion_Gastos_GravadosDA.Facturacion_Gastos_GravadosInsert(new Facturacion_Gastos_Gravados { Carpeta = carpeta, F_Comprobante = fecha, ComprobanteNombre = "FA", N_Comprobante = 21, Tipo_Concepto = 1, Concepto = "Honorarios", SubTotal = 300m, IVA_Gral_orig = 63m, Detalle = "d" }));
            Assert.Equal(0, Facturacion_Gastos_TercerosDA.Facturacion_Gastos_TercerosInsert(new Facturacion_Gastos_Terceros { Carpeta = carpeta, F_Comprobante = fecha, ComprobanteNombre = "FA", N_Comprobante = 22, Tipo_Concepto = 2, Concepto = "Deposito", SubTotal = 400m }));
            Assert.Equal(0, Facturacion_Gravamenes_AduanerosDA.Facturacion_Gravamenes_AduanerosInsert(new Facturacion_Gravamenes_Aduaneros { Carpeta = carpeta, F_Comprobante = fecha, ComprobanteNombre = "FA", N_Comprobante = 23, Tipo_Concepto = 3, Concepto = "Derechos", SubTotal = 500m }));
            Assert.Equal(0, Facturacion_Otros_GastosDA.Facturacion_Otros_GastosInsert(new Facturacion_Otros_Gastos { Carpeta = carpeta, F_Comprobante = fecha, ComprobanteNombre = "FA", N_Comprobante = 24, Tipo_Concepto = 4, Concepto = "Varios", SubTotal = 600m }));
            Assert.Equal(0, Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosInsert(Rendicion(carpeta, 31)));
            Assert.Equal(0, Rendicion_Gravamenes_AduanerosDA.Rendicion_Gravamenes_AduanerosInsert(new Rendicion_Gravamenes_Aduaneros { Carpeta_Numero = carpeta, Fecha = fecha, Numero = 32, Concepto = "Tasa", Total = 700m }));
            Assert.Equal(0, Rendicion_Otros_GastosDA.Rendicion_Otros_GastosInsert(new Rendicion_Otros_Gastos { Carpeta_Numero = carpeta, Fecha = fecha, Numero = 33, Concepto = "Otros", Total = 800m }));

            // Assert.Single both requires exactly one row for the folder and returns it for the
            // field checks.
            Anticipos_Carpeta anticipo = Assert.Single(Anticipos_CarpetaDA.SelectByCarpeta(carpeta));
            Assert.Equal(100m, anticipo.Total);
            Assert.Equal(fecha, anticipo.F_Comprobante);
            Factura_Carpeta factura = Assert.Single(Factura_CarpetaDA.SelectByCarpeta(carpeta));
            Assert.Equal("0001", factura.N_Comprobante_Sucursal);
            // 850.25 checks that the two decimal places of the exchange rate survive the round
            // trip.
            Assert.Equal(850.25m, factura.TipodeCambio);
            Assert.Equal(63m, Assert.Single(Facturacion_Gastos_GravadosDA.SelectByCarpeta(carpeta)).IVA_Gral_orig);
            Assert.Equal("Deposito", Assert.Single(Facturacion_Gastos_TercerosDA.SelectByCarpeta(carpeta)).Concepto);
            Assert.Equal(500m, Assert.Single(Facturacion_Gravamenes_AduanerosDA.SelectByCarpeta(carpeta)).SubTotal);
            Assert.Equal(24m, Assert.Single(Facturacion_Otros_GastosDA.SelectByCarpeta(carpeta)).N_Comprobante);
            // The three Rendicion tables are looked up by Carpeta_Numero, while the other tables
            // use Carpeta.
            Assert.Equal(17m, Assert.Single(Rendicion_Gastos_TercerosDA.SelectByCarpeta_Numero(carpeta)).Id_Concepto);
            Assert.Equal(700m, Assert.Single(Rendicion_Gravamenes_AduanerosDA.SelectByCarpeta_Numero(carpeta)).Total);
            Assert.Equal("Otros", Assert.Single(Rendicion_Otros_GastosDA.SelectByCarpeta_Numero(carpeta)).Concepto);
            // A folder with no rows gives an empty list, not null.
            Assert.Empty(Anticipos_CarpetaDA.SelectByCarpeta(NewFolder()));
        }

        [Fact]
        public void Maintenance_inserts_updates_finds_and_deletes_by_folder()
        {
            Db.Ready();
            string carpeta = NewFolder();
            Assert.Equal(0, Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosInsert(Rendicion(carpeta, 41)));
            Assert.Equal(0, Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosInsert(Rendicion(carpeta, 42)));

            // Same folder and Numero 42 as the second row, so only the second row should change.
            // The two rows differ only in Numero, so an update count of 1 shows that the update
            // matches on more than the folder.
            Rendicion_Gastos_Terceros cambio = Rendicion(carpeta, 42);
            cambio.Total = 99.99m;
            cambio.Observaciones = "corregido";
            Assert.Equal(1, Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosUpDate(cambio));

            Assert.True(Rendicion_Gastos_TercerosDA.ExistByCarpeta_Numero(carpeta));
            List<Rendicion_Gastos_Terceros> filas = Rendicion_Gastos_TercerosDA.SelectBy(carpeta);
            Assert.Equal(2, filas.Count);
            // Found by Numero because the order of the returned rows is not checked.
            Rendicion_Gastos_Terceros leida = filas.Find(r => r.Numero == 42);
            Assert.Equal(99.99m, leida.Total);
            Assert.Equal("corregido", leida.Observaciones);
            // All eight values of the updated row match exactly one row, since row 41 still has
            // Total 1234.50 and "pagado".
            Assert.Single(Rendicion_Gastos_TercerosDA.SelectBy(carpeta, cambio.Fecha, 42, 2, 17, "Flete interno", 99.99m, "corregido"));
            // SelectAll reads the whole table, which other tests also fill, so only this folder's
            // rows are counted.
            Assert.Equal(2, Rendicion_Gastos_TercerosDA.SelectAll().FindAll(r => r.Carpeta_Numero == carpeta).Count);
            Assert.Equal(carpeta, Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosSelectById(carpeta).Carpeta_Numero);
            Assert.True(Rendicion_Gastos_TercerosDA.ExistById(carpeta));

            // Deleting by the folder alone removes both rows, hence 2.
            Assert.Equal(2, Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosDeleteById(carpeta));
            Assert.False(Rendicion_Gastos_TercerosDA.ExistById(carpeta));
            // With no row left, SelectById gives null.
            Assert.Null(Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosSelectById(carpeta));

            // Facturacion is keyed by its folder.
            Assert.Equal(0, FacturacionDA.FacturacionInsert(new Facturacion { Carpeta = carpeta, Nombre = "Antes" }));
            // Facturacion's update matches one row by folder and reports 1.
            Assert.Equal(1, FacturacionDA.FacturacionUpDate(new Facturacion { Carpeta = carpeta, Nombre = "Despues" }));
            Assert.Equal("Despues", FacturacionDA.FacturacionSelectById(carpeta).Nombre);
            // Passing null as the second criterion still finds the single row for the folder.
            Assert.Single(FacturacionDA.SelectBy(carpeta, null));
            Assert.Equal(1, FacturacionDA.FacturacionDeleteById(carpeta));
            Assert.False(FacturacionDA.ExistById(carpeta));
        }

        [Fact]
        public void tieneMovimientoContables_tells_whether_a_folder_has_accounting_movements()
        {
            Db.Ready();
            string carpeta = NewFolder();
            Assert.False(Factura_CarpetaDA.tieneMovimientoContables(carpeta));
            // Rendicion_Gastos_Terceros is the last of the nine sources looked at.
            Assert.Equal(0, Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosInsert(Rendicion(carpeta, 51)));
            // The single row inserted above is enough to turn the answer true.
            Assert.True(Factura_CarpetaDA.tieneMovimientoContables(carpeta));
        }

        [Fact]
        public void Carpeta_Cliente_mov_Consulta_SG_gives_the_client_of_a_folder()
        {
            Db.Ready();
            // CT-0001 and its client are not inserted by this test; the database holds them before
            // the run.
            CarpetaMovimientoContable cliente = Rendicion_Gastos_TercerosDA.Carpeta_Cliente_mov_Consulta_SG("CT-0001");
            Assert.Equal(1, cliente.id_cliente);
            Assert.Equal("Importadora del Plata SA", cliente.Nombre);
            Assert.Equal("30-11111111-1", cliente.Cuit);
            Assert.Equal("CT-0001", cliente.Carpeta);
            // A folder with no client gives null rather than an object with empty fields.
            Assert.Null(Rendicion_Gastos_TercerosDA.Carpeta_Cliente_mov_Consulta_SG(NewFolder()));
        }

        [Fact]
        public void getPorCarpeta_lists_the_cancelling_receipts_of_a_folder()
        {
            Db.Ready();
            List<Facturacion_Recibos_Cancelatorios> recibos = Recibos_CancelatoriosDA.getPorCarpeta("CT-0001");
            // CT-0001 already has two receipts in the database; the checks below depend on their
            // order, with R-0001-00000045 first.
            Assert.Equal(2, recibos.Count);
            Assert.Equal("R-0001-00000045", recibos[0].ReciboNumero);
            Assert.Equal(1500m, recibos[0].TotalRecibo);
            Assert.Equal(1000m, recibos[0].ImporteCancelado);
            // A NULL amount stays null.
            Assert.Null(recibos[1].ImporteCancelado);
            // A folder with no receipts gives an empty list.
            Assert.Empty(Recibos_CancelatoriosDA.getPorCarpeta(NewFolder()));
        }

        [Fact]
        public void existSP_looks_the_procedure_up_in_sys_objects()
        {
            Db.Ready();
            Assert.True(ContableUtil.existSP("sp_Anticipos_Carpeta_Consulta_SG"));
            // A procedure name that the database lacks gives false, not an error.
            Assert.False(ContableUtil.existSP("sp_No_Existe"));
        }

        // ---- rules ----

        [Fact]
        public void A_positive_return_value_of_an_insert_is_an_error_and_gives_minus_one()
        {
            Db.Ready();
            string carpeta = NewFolder();
            Assert.Equal(0, FacturacionDA.FacturacionInsert(new Facturacion { Carpeta = carpeta, Nombre = "Primero" }));
            // proc_FacturacionInsert returns 1 for a folder already billed.
            Assert.Equal(-1, FacturacionDA.FacturacionInsert(new Facturacion { Carpeta = carpeta, Nombre = "Segundo" }));
            // The rejected insert left the first row's Nombre unchanged.
            Assert.Equal("Primero", FacturacionDA.FacturacionSelectById(carpeta).Nombre);
        }

        [Fact]
        public void Update_reports_zero_rows_when_nothing_matches()
        {
            Db.Ready();
            // A fresh folder has no rows, so the update affects zero rows and gives 0, not -1.
            Assert.Equal(0, Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosUpDate(Rendicion(NewFolder(), 1)));
        }

        [Fact]
        public void Null_columns_leave_the_entity_defaults()
        {
            Db.Ready();
            // Only Carpeta, N_Comprobante and SubTotal are set on the inserted row.
            string carpeta = NewFolder();
            // Concepto and Detalle go as null and AddWithValue sends no value: the procedure's
            // default NULL is stored, and the reader leaves the entity's defaults.
            Assert.Equal(0, Facturacion_Gastos_TercerosDA.Facturacion_Gastos_TercerosInsert(new Facturacion_Gastos_Terceros { Carpeta = carpeta, N_Comprobante = 7, SubTotal = 10m }));
            Facturacion_Gastos_Terceros fila = Assert.Single(Facturacion_Gastos_TercerosDA.SelectByCarpeta(carpeta));
            Assert.Null(fila.Concepto);
            Assert.Null(fila.Detalle);
            // The columns that were set still come back with their values.
            Assert.Equal(10m, fila.SubTotal);
        }

        [Fact]
        public void getCampos_on_an_unknown_table_shows_the_error_and_gives_null()
        {
            Db.Ready();
            // The closer's WinForms timer ticks every 200 ms and also runs inside the message
            // box's own modal loop, so it closes the box that getCampos opens; the using block
            // stops the timer afterwards.
            using (DialogCloser closer = new DialogCloser())
            {
                Assert.Null(ContableCampos.getCampos("NoExiste", "Nombre", "CT-0001"));
                // Exactly one dialog was closed, which shows the error was reported once before
                // null came back.
                Assert.Single(closer.Closed);
            }
        }
    }
}
