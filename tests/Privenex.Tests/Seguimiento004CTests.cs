/*
 * Integration tests that drive the data-access classes from SqlFactoryDA, plus
 * CarpetasFacturadasContableDA and DeclaracionDA built directly, against the SQL Server catalog in
 * Configuracion.ConnectionString. Every test calls Db.Ready first. Each test then builds keys from
 * one shared counter, so rows from different tests and runs do not collide. It goes through
 * insert, read, update, search and delete on one DA and checks each return code. The report tests
 * seed raw rows with Exec, Identity and Folder, then compare the report counts and detail rows.
 * The last two tests pin down the results for failed calls and missing rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Privenex.DAO.Seguimiento.DA;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using Xunit;
using Aviso = Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 004, DA/ classes A-M: the catalogs and queries reached through SqlFactoryDA (and the two
    /// classes outside it), against the database stand-in.
    /// </summary>
    public class Seguimiento004CTests
    {
        /// <summary>
        /// The seed is a random hundred-block from 100000 to 899900, for example 4321 * 100 =
        /// 432100, so the first Next gives 432101. Two runs can collide only if their blocks start
        /// closer together than the number of values each run uses.
        /// </summary>
        private static int _n = new Random().Next(1000, 9000) * 100;

        /// <summary>A number no other row of this run uses.</summary>
        private static int Next()
        {
            // Interlocked.Increment returns the incremented value atomically, so concurrent
            // callers never get the same number.
            return System.Threading.Interlocked.Increment(ref _n);
        }

        /// <summary>
        /// String keys, codes and folder names come from here, for example "T4C432102". They are
        /// unique for the same reason Next's values are.
        /// </summary>
        private static string Tag()
        {
            return "T4C" + Next();
        }

        /// <summary>Runs a parameterized statement on the catalog the code uses (seeding rows no job writes).</summary>
        private static void Exec(string sql, params object[] nameValues)
        {
            // Each call opens its own connection rather than the one SqlFactoryDA hands out, so
            // seeding leaves the DA's connection as it was.
            using (SqlConnection cn = new SqlConnection(Privenex.DAO.Seguimiento.Configuracion.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cn.Open();
                // nameValues is a flat list of name, value pairs, so an odd count throws at
                // nameValues[i + 1]. A null value is sent as DBNull.Value because AddWithValue
                // with null leaves the parameter without a value, and SQL Server then reports it
                // as not supplied.
                for (int i = 0; i < nameValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Runs a parameterized INSERT and returns the identity it made.</summary>
        private static int Identity(string sql, params object[] nameValues)
        {
            using (SqlConnection cn = new SqlConnection(Privenex.DAO.Seguimiento.Configuracion.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", cn))
            {
                cn.Open();
                for (int i = 0; i < nameValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
                // If the table has no identity column, SCOPE_IDENTITY yields NULL, and
                // Convert.ToInt32 on DBNull throws InvalidCastException.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// A folder (SeguimientoEstado1, Estado 1 = activa) of an establishment and client, officialised
        /// (SeguimientoEstado4) when a dispatch number is given.
        /// </summary>
        private static string Folder(int establecimiento, string cuit, string subRegimen, string despacho, DateTime? fechaOficializacion)
        {
            string carpeta = Tag();
            // The creation date is fixed, so the date-window reports below can place every folder.
            // The returned identity becomes the Id of the SeguimientoEstado4 row, which links the
            // two rows by both Id and Carpeta.
            int id = Identity("INSERT INTO SeguimientoEstado1 (Carpeta, Cliente, Cuit, CodigoEstablecimiento, IdSubRegimen, Estado, FechaCreacion) " +
                "VALUES (@Carpeta, @Cliente, @Cuit, @Codigo, @SubRegimen, 1, @Fecha)",
                "@Carpeta", carpeta, "@Cliente", "Cliente " + cuit, "@Cuit", cuit, "@Codigo", establecimiento,
                "@SubRegimen", subRegimen, "@Fecha", new DateTime(2024, 4, 1));
            // With no dispatch number only the SeguimientoEstado1 row exists. The report test
            // counts such a folder as open, not officialised.
            if (despacho != null)
                Exec("INSERT INTO SeguimientoEstado4 (Id, Carpeta, NumeroOficializacion, FechaOficializacion) VALUES (@Id, @Carpeta, @Numero, @Fecha)",
                    "@Id", id, "@Carpeta", carpeta, "@Numero", despacho, "@Fecha", fechaOficializacion);
            return carpeta;
        }

        // ---- Job 1: the factory hands out one DA per class on the configured connection ----

        [Fact]
        public void Factory_hands_out_one_DA_per_class_on_the_shared_connection()
        {
            Db.Ready();
            // Assert.Same checks reference identity, so the factory must cache and return one
            // instance per DA class and one connection.
            Assert.Same(SqlFactoryDA.getAduanasDA(), SqlFactoryDA.getAduanasDA());
            Assert.Same(SqlFactoryDA.getConnection(), SqlFactoryDA.getConnection());
            // Only non-null is required here, so an empty states catalog still passes.
            Assert.NotNull(SqlFactoryDA.getEstadosDA().selectAll());
        }

        // ---- Catalogs: list / add / edit / delete / lookup ----

        [Fact]
        public void Aduanas_add_edit_search_delete()
        {
            Db.Ready();
            AduanasDA da = SqlFactoryDA.getAduanasDA();
            string id = Tag();
            // Catalogs whose key the caller supplies (Aduanas, Divisas, Canal, Estados,
            // EstadosLna, EstadoReintegro, DemorasObservaciones) return 0 from insert.
            // Identity-keyed tables return the new id instead.
            Assert.Equal(0, da.insert(new Aduanas { ID = id, Descripcion = "Aduana de " + id }));
            Assert.Equal("Aduana de " + id, da.selectById(id).Descripcion);
            // update reports rows affected, so 1 means the row keyed by id was found and changed.
            Assert.Equal(1, da.update(new Aduanas { ID = id, Descripcion = "Puerto " + id }));
            // The fragment drops the first letter of "Puerto", so only a contains-style match on
            // Descripcion finds the row.
            Assert.Equal(id, da.searchFirstByDescripcion("uerto " + id).ID);
            Assert.Contains(da.selectAll(), a => a.ID == id);
            // The null second argument leaves that filter out, and the unique id narrows the
            // result to exactly one row.
            Assert.Single(da.selectBy(id, null));
            Assert.Equal(1, da.deleteById(id));
            Assert.False(da.existById(id));
        }

        [Fact]
        public void Divisas_add_edit_search_delete()
        {
            Db.Ready();
            DivisasDA da = SqlFactoryDA.getDivisasDA();
            string id = Tag();
            Divisas d = new Divisas { ID = id, Descripcion = "Moneda " + id, Cambio = 1234.5m, SimboloMoneda = "U$S", ReferenciaCultural = "en-US", ISOMoneda = "USD" };
            Assert.Equal(0, da.insert(d));
            d.Cambio = 987.25m;
            Assert.Equal(1, da.update(d));
            Divisas read = da.selectById(id);
            Assert.Equal(987.25m, read.Cambio);
            Assert.Equal("USD", read.ISOMoneda);
            // The stored text starts with "Moneda" but the search uses "moneda", so the test
            // expects the search to ignore case.
            Assert.Equal(id, da.searchByDescripcion("moneda " + id).Single().ID);
            Assert.Equal(1, da.delete(d));
            // Once the row is deleted, selectById returns null rather than throwing.
            Assert.Null(da.selectById(id));
        }

        [Fact]
        public void CondicionVenta_add_edit_lookup_by_codigo_delete()
        {
            Db.Ready();
            CondicionVentaDA da = SqlFactoryDA.getCondicionVentaDA();
            string cod = Tag();
            CondicionVenta c = new CondicionVenta { Codigo = cod, Descripcion = "Free on board" };
            int id = da.insert(c);
            Assert.True(id > 0);
            Assert.Equal(id, c.Id);
            Assert.Equal(id, da.selectFirstByCodigo(cod).Id);
            c.Descripcion = "Cost insurance freight " + cod;
            Assert.Equal(1, da.update(c));
            Assert.Equal(cod, da.searchFirstByDescripcion("insurance freight " + cod).Codigo);
            Assert.Equal("Cost insurance freight " + cod, da.selectById(id).Descripcion);
            Assert.Equal(1, da.deleteById(id));
            Assert.False(da.existByCodigo(cod));
        }

        [Fact]
        public void Establecimientos_add_and_look_up_by_codigo()
        {
            Db.Ready();
            EstablecimientosDA da = SqlFactoryDA.getEstablecimientosDA();
            // Codigo is an int, so the unique value comes from Next rather than Tag.
            int codigo = Next();
            Establecimientos e = new Establecimientos { Codigo = codigo, Razon_Social = "Sucursal " + codigo, Prefijo = "S", Cuit = "30-11111111-1" };
            int id = da.insert(e);
            Assert.True(id > 0);
            Assert.Equal("Sucursal " + codigo, da.selectFirstByCodigo(codigo).Razon_Social);
            // selectFirstBy exposes the row's identity as Generadorid, so it must equal the id
            // insert returned.
            Assert.Equal(id, da.selectFirstBy(codigo).Generadorid);
            e.Prefijo = "Z";
            // update(e) uses e as it stood after insert. It can only match a row through a key
            // that insert stored on e.
            Assert.Equal(1, da.update(e));
            Assert.Equal("Z", da.selectById(id).Prefijo);
            Assert.Contains(da.selectAll(), x => x.Codigo == codigo);
            Assert.Equal(1, da.delete(e));
            // After delete(e), the lookup by Codigo returns null, which proves the row keyed by e
            // was removed.
            Assert.Null(da.selectFirstByCodigo(codigo));
        }

        [Fact]
        public void Canal_add_edit_delete()
        {
            Db.Ready();
            CanalDA da = SqlFactoryDA.getCanalDA();
            string cod = Tag();
            // New entity instances are passed to each call, so Canal rows are found by Codigo
            // alone.
            Assert.Equal(0, da.insert(new Canal { Codigo = cod, Descripcion = "Verde" }));
            Assert.Equal(1, da.update(new Canal { Codigo = cod, Descripcion = "Rojo" }));
            Assert.Equal("Rojo", da.selectById(cod).Descripcion);
            Assert.Single(da.selectBy(cod, null));
            Assert.Equal(1, da.deleteById(cod));
            Assert.False(da.existById(cod));
        }

        [Fact]
        public void Mercaderias_add_edit_delete()
        {
            Db.Ready();
            MercaderiasDA da = SqlFactoryDA.getMercaderiasDA();
            Mercaderias m = new Mercaderias { Mercaderia = "Repuestos " + Tag() };
            int id = da.insert(m);
            Assert.True(id > 0);
            m.Mercaderia = "Textiles";
            // m was built without a key, so this update can match one row only because insert
            // stored the identity on m.
            Assert.Equal(1, da.update(m));
            Assert.Equal("Textiles", da.selectById(id).Mercaderia);
            Assert.Equal(1, da.deleteById(id));
            Assert.False(da.existById(id));
        }

        [Fact]
        public void CamposValores_add_and_look_up_by_field()
        {
            Db.Ready();
            CamposValoresDA da = SqlFactoryDA.getCamposValoresDA();
            int campo = Next();
            // campo is unique to this run, so every value listed under it comes from this test.
            int id = da.insert(new CamposValores { IdCampo = campo, Codigo = "A", Descripcion = "Aereo" });
            Assert.True(id > 0);
            CamposValores created = da.create(0, campo, "M", "Maritimo");
            Assert.Equal("Maritimo", created.Descripcion);
            // The two rows are "A" from insert and "M" from create.
            Assert.Equal(2, da.selectByIdCampo(campo).Count);
            Assert.Equal(id, da.selectByIdCampoCodigo(campo, "A").Id);
            Assert.Equal(1, da.update(new CamposValores { Id = id, IdCampo = campo, Codigo = "A", Descripcion = "Aéreo" }));
            Assert.Equal("Aéreo", da.selectById(id).Descripcion);
            Assert.Equal(1, da.deleteById(created.Id));
            // After "M" is deleted, only the inserted "A" row remains under campo.
            Assert.Single(da.selectByIdCampo(campo));
        }

        [Fact]
        public void Estados_add_edit_delete()
        {
            Db.Ready();
            EstadosDA da = SqlFactoryDA.getEstadosDA();
            int id = Next();
            // Estados takes a caller-chosen int Id, so insert returns 0, not an identity.
            Assert.Equal(0, da.insert(new Estados { Id = id, Nombre = "Abierta", Descripcion = "Carpeta abierta", AplicaTemplate = 1 }));
            Assert.Equal(1, da.update(new Estados { Id = id, Nombre = "Cerrada", Descripcion = "Carpeta cerrada", AplicaTemplate = 0 }));
            Estados e = da.selectById(id);
            Assert.Equal("Cerrada", e.Nombre);
            // AplicaTemplate is read back as 0, so update writes every field and not only the
            // name.
            Assert.Equal(0, e.AplicaTemplate);
            Assert.Equal(1, da.deleteById(id));
            Assert.False(da.existById(id));
        }

        [Fact]
        public void EstadosDjai_and_EstadosLna_add_edit_delete()
        {
            Db.Ready();
            EstadosDjaiDA djai = SqlFactoryDA.getEstadosDjaiDA();
            int id = Next();
            // create returns the stored entity. The test checks Equivalencia ("SALI") and, after
            // update, IdEstadoProcesoRet (7).
            EstadosDjai d = djai.create(id, "SALIDA", "Con salida", 1, 7m, "SALI");
            Assert.Equal("SALI", d.Equivalencia);
            // The flag is changed after create, so reading 0 back proves that update(d) wrote it.
            d.PermiteNuevaDjai = 0;
            Assert.Equal(1, djai.update(d));
            EstadosDjai read = djai.selectById(id);
            Assert.Equal(0, read.PermiteNuevaDjai);
            Assert.Equal(7m, read.IdEstadoProcesoRet);
            // The row is deleted through the entity that was read back, not the one created.
            Assert.Equal(1, djai.delete(read));

            EstadosLnaDA lna = SqlFactoryDA.getEstadosLnaDA();
            // The same id is reused in a different table. The Djai row has already been deleted by
            // this point.
            Assert.Equal(0, lna.insert(new EstadosLna { Id = id, Nombre = "APROBADA", Descripcion = "Aprobada", PermiteNuevaLna = 1 }));
            Assert.Equal(1, lna.selectById(id).PermiteNuevaLna);
            Assert.Equal(1, lna.deleteById(id));
            Assert.Null(lna.selectById(id));
        }

        [Fact]
        public void EstadoGarantia_and_EstadoReintegro_add_edit_delete()
        {
            Db.Ready();
            EstadoGarantiaDA g = SqlFactoryDA.getEstadoGarantiaDA();
            EstadoGarantia eg = new EstadoGarantia { Nombre = "Vigente", Descripcion = "Garantia vigente", EstadoAfip = "VIG" };
            // EstadoGarantia is identity-keyed, so update(eg) depends on insert having stored the
            // key on eg.
            int id = g.insert(eg);
            Assert.True(id > 0);
            eg.EstadoAfip = "CAN";
            Assert.Equal(1, g.update(eg));
            Assert.Equal("CAN", g.selectById(id).EstadoAfip);
            Assert.Equal(1, g.deleteById(id));

            EstadoReintegroDA r = SqlFactoryDA.getEstadoReintegroDA();
            int rid = Next();
            // EstadoReintegro takes its ID from the caller, so insert returns 0.
            Assert.Equal(0, r.insert(new EstadoReintegro { ID = rid, Nombre = "Cobrado", Descripcion = "Reintegro cobrado", EstadoAfip = "PAG" }));
            Assert.Equal("Cobrado", r.selectById(rid).Nombre);
            Assert.Equal(1, r.deleteById(rid));
            Assert.False(r.existById(rid));
        }

        [Fact]
        public void EstadoOperacion_add_and_look_up_by_estado()
        {
            Db.Ready();
            EstadoOperacionDA da = SqlFactoryDA.getEstadoOperacionDA();
            int estado = Next();
            EstadoOperacion e = new EstadoOperacion { Estado = estado, Nombre = "Activa", Enable = 1 };
            int id = da.insert(e);
            Assert.True(id > 0);
            // Lookups go by the Estado value, not by the identity, and the unique estado makes the
            // first match the inserted row.
            Assert.Equal(id, da.selectFirstByEstado(estado).Id);
            // existBy and existByEstado both check by the Estado value. Both are checked before
            // and after delete.
            Assert.True(da.existBy(estado));
            e.Nombre = "Finalizada";
            Assert.Equal(1, da.update(e));
            Assert.Equal("Finalizada", da.selectByEstado(estado).Single().Nombre);
            Assert.Equal(1, da.delete(e));
            Assert.False(da.existByEstado(estado));
        }

        // ---- Delays ----

        [Fact]
        public void Demoras_and_their_remarks()
        {
            Db.Ready();
            DemorasDA da = SqlFactoryDA.getDemorasDA();
            string demora = Tag();
            Demoras d = new Demoras { Demora = demora, Descripcion = "Verificacion", PostOficializacion = 1, AplicaIntervencion = 0 };
            int id = da.insert(d);
            Assert.True(id > 0);
            Assert.Equal(id, da.selectByDemora(demora).Id);
            d.Descripcion = "Canal rojo";
            Assert.Equal(1, da.update(d));
            // Only Descripcion changed, so PostOficializacion still reads 1 after the update.
            Assert.Equal(1, da.selectById(id).PostOficializacion);

            DemorasObservacionesDA obs = SqlFactoryDA.getDemorasObservacionesDA();
            int oid = Next();
            Assert.Equal(0, obs.insert(new DemorasObservaciones { Id = oid, IdDemora = id, Observaciones = "Falta documentacion" }));
            // Only the middle filter (IdDemora) is given. The two nulls leave the other filters
            // out, so the single row found is this delay's observation.
            Assert.Equal("Falta documentacion", obs.selectBy(null, id, null).Single().Observaciones);
            Assert.Equal(1, obs.update(new DemorasObservaciones { Id = oid, IdDemora = id, Observaciones = "Documentacion presentada" }));
            Assert.Equal("Documentacion presentada", obs.selectById(oid).Observaciones);
            // The observation is removed before its delay, so no observation row is left pointing
            // at a deleted delay.
            Assert.Equal(1, obs.deleteById(oid));
            Assert.Equal(1, da.deleteById(id));
            // selectByDemora returns null once the delay is gone.
            Assert.Null(da.selectByDemora(demora));
        }

        // ---- Notices history, mail failure log ----

        [Fact]
        public void HistoricoAvisosHistoricos_add_edit_look_up_by_aviso()
        {
            Db.Ready();
            HistoricoAvisosHistoricosDA da = SqlFactoryDA.getHistoricoAvisosHistoricosDA();
            int aviso = Next();
            Aviso a = new Aviso { idAvisoHistoricos = aviso, id_de_subitem = 1, Interno = "I-1", COD_aviso = "LNA", Descripcion_aviso = "Licencia",
                FechaCreado = new DateTime(2024, 3, 1), EnvioCatalogo = new DateTime(2024, 3, 2), Estado = "P" };
            int id = da.insert(a);
            Assert.True(id > 0);
            Aviso read = da.selectFirstByidAvisoHistoricos(aviso);
            Assert.Equal(id, read.Id);
            Assert.Equal(new DateTime(2024, 3, 2), read.EnvioCatalogo);
            // Id is set explicitly before update, so this test does not depend on insert writing
            // the identity back into a.
            a.Id = id;
            a.Estado = "F";
            Assert.Equal(1, da.update(a));
            // The unique aviso number makes the list hold exactly the updated row.
            Assert.Equal("F", da.selectByidAvisoHistoricos(aviso).Single().Estado);
            Assert.Equal(1, da.deleteById(id));
            Assert.False(da.existByidAvisoHistoricos(aviso));
        }

        [Fact]
        public void LogSendMailTarea_records_a_mail_failure()
        {
            Db.Ready();
            LogSendMailTareaDA da = SqlFactoryDA.getLogSendMailTareaDA();
            int tarea = Next();
            LogSendMailTarea log = new LogSendMailTarea { IdSeguimientoTarea = tarea, CodError = 5, Exception = "SmtpException", DescripcionException = "Mailbox unavailable", DescripcionError = "No se envio el mail" };
            int id = da.insert(log);
            Assert.True(id > 0);
            // insert stores the new identity in log.ID as well as returning it.
            Assert.Equal(id, log.ID);
            LogSendMailTarea read = da.selectById(id);
            Assert.Equal(tarea, read.IdSeguimientoTarea);
            Assert.Equal("Mailbox unavailable", read.DescripcionException);
            Assert.Equal(1, da.deleteById(id));
        }

        // ---- Reports: open / officialised folders, invoiced folders, dashboard, declarations ----

        [Fact]
        public void CantidadCarpetas_counts_open_and_officialised_folders_per_client()
        {
            Db.Ready();
            int codigo = Next();
            // The establishment row supplies RazonSocial for the report. Its own Cuit differs from
            // the client CUIT the report groups by.
            SqlFactoryDA.getEstablecimientosDA().insert(new Establecimientos { Codigo = codigo, Razon_Social = "Sucursal " + codigo, Cuit = "30-1" });
            string cuit = "20-" + Next();
            // Five folders for one client: open SIMI, open IC04, and officialised IC04, EC01 and
            // SIMI.
            Folder(codigo, cuit, "SIMI", null, null);
            Folder(codigo, cuit, "IC04", null, null);
            string impo = Folder(codigo, cuit, "IC04", "24001IC04000001X", new DateTime(2024, 5, 10));
            Folder(codigo, cuit, "EC01", "24001EC01000002Y", new DateTime(2024, 6, 10));
            Folder(codigo, cuit, "SIMI", "24001SIMI000003Z", new DateTime(2024, 5, 20));

            CantidadCarpetasAbiertasOficializadasDA da = SqlFactoryDA.getCantidadCarpetasAbiertasOficializadasDA();
            // All five folders share one establishment and one client CUIT, so the report yields a
            // single row.
            CantidadCarpetasAbiertasOficializadas row = da.select(codigo, null, null, null).Single();
            Assert.Equal("Sucursal " + codigo, row.RazonSocial);
            Assert.Equal(cuit, row.Cuit);
            // Traced: the open SIMI folder gives SIMIAbiertas 1, and the open IC04 folder gives
            // PreAlertaAbiertas 1. The three officialised folders give 1 each to SIMI, Impo and
            // Expo, for a total of 3.
            Assert.Equal(1, row.TotalSIMIAbiertas);
            Assert.Equal(1, row.TotalPreAlertaAbiertas);
            Assert.Equal(1, row.TotalSIMIOficializadas);
            Assert.Equal(1, row.TotalImpoOficializadas);
            Assert.Equal(1, row.TotalExpoOficializadas);
            Assert.Equal(3, row.TotalOficializadas);

            // The last argument names a count column, and the detail lists the folders behind it.
            // For TotalImpoOficializadas that is only the officialised IC04 folder.
            DataTable detalle = da.getColumnaDetalles(codigo, cuit, null, null, "TotalImpoOficializadas");
            Assert.Equal(impo, detalle.Rows.Cast<DataRow>().Single()["Carpeta"]);

            // This one-month window holds the IC04 and SIMI officialisations. The EC01 one falls
            // in the following month, so the total is 2 and Expo is 0.
            CantidadCarpetasAbiertasOficializadas mayo = da.selectCantidadesOficializadas(codigo, cuit, new DateTime(2024, 5, 1), new DateTime(2024, 5, 31)).Single();
            Assert.Equal(2, mayo.TotalOficializadas);
            Assert.Equal(0, mayo.TotalExpoOficializadas);
            // With the CUIT left null, the detail for TotalOficializadas in the same window still
            // lists the same two folders.
            Assert.Equal(2, da.getReporteCantidadetalles(codigo, null, new DateTime(2024, 5, 1), new DateTime(2024, 5, 31), "TotalOficializadas").Rows.Count);
        }

        [Fact]
        public void CarpetasFacturadasContable_lists_invoiced_and_not_invoiced_folders()
        {
            Db.Ready();
            int codigo = Next();
            string cuitEmpresa = "30-" + Next();
            // The report filters by the establishment's CUIT (cuitEmpresa), not by the folders'
            // client CUIT "20-1".
            SqlFactoryDA.getEstablecimientosDA().insert(new Establecimientos { Codigo = codigo, Razon_Social = "Empresa " + codigo, Cuit = cuitEmpresa });
            string facturada = Folder(codigo, "20-1", "IC04", null, null);
            string pendiente = Folder(codigo, "20-1", "IC04", null, null);
            // Copies the server and credentials of the main catalog but switches to the Contable
            // catalog, where the invoices live.
            SqlConnectionStringBuilder contable = new SqlConnectionStringBuilder(Privenex.DAO.Seguimiento.Configuracion.ConnectionString) { InitialCatalog = "Contable" };
            using (SqlConnection cn = new SqlConnection(contable.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("INSERT INTO Factura_Carpeta (Carpeta, ComprobanteNombre, N_Comprobante, Moneda, TipodeCambio, Total) VALUES (@Carpeta, 'Factura A', 123, 'PES', 1, 1500.50)", cn))
            {
                cn.Open();
                cmd.Parameters.AddWithValue("@Carpeta", facturada);
                cmd.ExecuteNonQuery();
            }

            // This DA is built directly, not taken from SqlFactoryDA.
            CarpetasFacturadasContableDA da = new CarpetasFacturadasContableDA();
            // Both date bounds are null, so only the establishment CUIT narrows the result to the
            // one invoiced folder.
            DataRow f = da.GetFacturas(null, null, cuitEmpresa).Rows.Cast<DataRow>().Single();
            Assert.Equal(facturada, f["Carpeta"]);
            Assert.Equal(1500.50m, Convert.ToDecimal(f["Total"]));
            // Folder's fixed creation date lies inside this one-year window, so pendiente is
            // listed and the invoiced folder is left out.
            DataTable no = da.GetnOFacturas(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), cuitEmpresa);
            Assert.Equal(new[] { pendiente }, no.Rows.Cast<DataRow>().Select(r => (string)r["Carpeta"]).ToArray());
        }

        [Fact]
        public void DashBoard_runs_the_given_query_and_lists_the_folders()
        {
            Db.Ready();
            DashBoardDA da = SqlFactoryDA.getDashBoardDA();
            // selectBy runs the SQL text it is given and returns the result as a DataTable. The
            // test relies on an Aduanas row with ID '001' already being in the catalog.
            DataTable aduanas = da.selectBy("SELECT ID, Descripcion FROM Aduanas WHERE ID = '001'");
            Assert.Equal("Buenos Aires", aduanas.Rows[0]["Descripcion"]);
            string carpeta = Folder(1, "20-2", "IC04", null, null);
            // The overload with no arguments lists folders, and the new folder of establishment 1
            // must be among them.
            Assert.Contains(da.selectBy().Rows.Cast<DataRow>(), r => (string)r["Carpeta"] == carpeta);
        }

        [Fact]
        public void Declaracion_is_read_by_dispatch_number()
        {
            Db.Ready();
            string despacho = "24073IC04" + Next() + "K";
            // The declaration is seeded with raw SQL, since only reading through DeclaracionDA is
            // tested.
            Exec("INSERT INTO Declaracion (NroDespacho, CuitImpoExpo, Canal, FobImporte, FechaOficializacion, Tipo) VALUES (@N, @Cuit, 'V', 2500.75, @F, 1)",
                "@N", despacho, "@Cuit", "30-99", "@F", new DateTime(2024, 7, 1));
            Declaracion d = new DeclaracionDA().SelectByNroDespacho(despacho);
            Assert.Equal("30-99", d.CuitImpoExpo);
            Assert.Equal(2500.75m, d.FobImporte);
            Assert.Equal(new DateTime(2024, 7, 1), d.FechaOficializacion);
            // An unknown dispatch number yields null, not an exception.
            Assert.Null(new DeclaracionDA().SelectByNroDespacho("no existe"));
        }

        // ---- Rules: DaoBase return conventions ----

        [Fact]
        public void A_failed_call_is_logged_by_setError_and_returns_minus_one_or_null()
        {
            Db.Ready();
            AduanasDA aduanas = SqlFactoryDA.getAduanasDA();
            string id = Tag();
            Assert.Equal(0, aduanas.insert(new Aduanas { ID = id, Descripcion = "Primera" }));
            // The second insert reuses the key, and the DA turns the failure into -1 instead of
            // throwing.
            Assert.Equal(-1, aduanas.insert(new Aduanas { ID = id, Descripcion = "Repetida" }));   // duplicate key
            Assert.Equal(-1, aduanas.delete(null));                                                  // exception before the call
            // create reports a failure as null rather than -1. It fails here because the id
            // already exists.
            Assert.Null(aduanas.create(id, "Otra"));                                                // create: null
            // A query against a missing table makes selectBy return null, not an empty table.
            Assert.Null(SqlFactoryDA.getDashBoardDA().selectBy("SELECT * FROM NoExiste"));
            // None of the failed calls changed the first row.
            Assert.Equal("Primera", aduanas.selectById(id).Descripcion);
        }

        [Fact]
        public void Missing_rows_give_zero_counts_null_lookups_and_empty_lists()
        {
            Db.Ready();
            MercaderiasDA da = SqlFactoryDA.getMercaderiasDA();
            // -5 is a key no row is expected to have, so update and delete report 0 rows rather
            // than -1.
            Assert.Equal(0, da.update(new Mercaderias { ID = -5, Mercaderia = "Nada" }));
            Assert.Equal(0, da.deleteById(-5));
            Assert.Null(da.selectById(-5));
            Assert.False(da.existById(-5));
            // A field with no values gives an empty list, not null.
            Assert.Empty(SqlFactoryDA.getCamposValoresDA().selectByIdCampo(-5));
            // selectBy(ICRUD) lists the whole catalog whatever the form holds
            Assert.Equal(SqlFactoryDA.getDivisasDA().selectAll().Count, SqlFactoryDA.getDivisasDA().selectBy((Privenex.Util.Crud.ICRUD)null).Count);
        }
    }
}
