/*
 * Exercises the data-access classes of the tracking module against a real SQL Server catalog,
 * mostly through the singletons SqlFactoryDA hands out and in a few cases through classes built
 * directly and given the factory's connection. Each test first calls Db.Ready(), then creates its
 * own rows with unique tags or numbers from Next() and checks them through the class under test.
 * Exec, Scalar and Folder write and read rows straight through ADO.NET on separate short-lived
 * connections, outside the classes under test. All helpers share the static counter _n, which is
 * why rows from different tests and runs do not collide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Privenex.DAO.Seguimiento.DA;
using Privenex.DAO.Seguimiento.DAL.DA;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using Xunit;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 004, DA/ classes N-Z and DAL/: services, operations, templates, task actions, folder
    /// stages, guarantees, stamps, refunds, delays, reports, settings and uploaded files, reached
    /// through SqlFactoryDA (and the classes outside it) against the database stand-in.
    /// </summary>
    public class Seguimiento004DTests
    {
        /// <summary>
        /// Start of the unique-number sequence: Random.Next(1000, 9000) gives 1000..8999, so _n
        /// starts between 100000 and 899900 in steps of 100. For example, 1234 gives 123400, and
        /// the first Next() returns 123401. A run-dependent base makes it unlikely that a rerun
        /// against the same catalog reuses keys, names or dispatch numbers left by an earlier run.
        /// </summary>
        private static int _n = new Random().Next(1000, 9000) * 100;

        /// <summary>A number no other row of this run uses.</summary>
        private static int Next()
        {
            // Interlocked.Increment adds one and returns the new value atomically, so two callers
            // on different threads never receive the same number.
            return System.Threading.Interlocked.Increment(ref _n);
        }

        /// <summary>
        /// Builds a text key for carpetas, names and clients, for example "T4D123401". The number
        /// comes from Next(), so each tag in the process is distinct.
        /// </summary>
        private static string Tag()
        {
            return "T4D" + Next();
        }

        /// <summary>
        /// Opens a new connection on the configured connection string, separate from the one the
        /// factory shares. The caller owns it and must dispose it, as Exec and Scalar do with
        /// using.
        /// </summary>
        private static SqlConnection Open()
        {
            SqlConnection cn = new SqlConnection(Privenex.DAO.Seguimiento.Configuracion.ConnectionString);
            cn.Open();
            return cn;
        }

        /// <summary>Runs a parameterized statement on the catalog the code uses (rows no job here writes).</summary>
        private static void Exec(string sql, params object[] nameValues)
        {
            using (SqlConnection cn = Open())
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                // Arguments come in name/value pairs, so the loop steps by two. An odd count
                // throws when it reads i + 1. A null value is sent as DBNull.Value, because a
                // parameter whose Value is null is treated by SqlClient as not supplied and the
                // statement fails.
                for (int i = 0; i < nameValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Runs a parameterized query and returns its first value.</summary>
        private static object Scalar(string sql, params object[] nameValues)
        {
            using (SqlConnection cn = Open())
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
                // ExecuteScalar gives the first column of the first row, or null when the query
                // returns no rows. Callers convert the result themselves.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// A folder (SeguimientoEstado1) of service 1 / operation 1 (seed IMPO), officialised
        /// (SeguimientoEstado4) when a dispatch number is given; returns its Id.
        /// </summary>
        private static int Folder(string carpeta, string subRegimen, string despacho, DateTime? fechaOficializacion,
            int estado = 1, int? parentId = null, string cliente = "Cliente 4D", int establecimiento = 1, DateTime? creacion = null)
        {
            // The INSERT and the SELECT of SCOPE_IDENTITY run in one batch, so the identity read
            // is the one this statement generated. Despachante, Mercaderia, IdServicio 1 and
            // IdOperacion 1 are fixed. FechaCreacion and FechaArribo both get creacion, or
            // 2024-04-01 when it is null. The tests read these fixed values back, such as
            // "Despachante 4D" in the delays test.
            int id = Convert.ToInt32(Scalar("INSERT INTO SeguimientoEstado1 (Carpeta, Cliente, Despachante, Mercaderia, IdServicio, IdOperacion, " +
                "CodigoEstablecimiento, IdSubRegimen, Estado, ParentId, FechaCreacion, FechaArribo) " +
                "VALUES (@Carpeta, @Cliente, 'Despachante 4D', 'Mercaderia 4D', 1, 1, @Codigo, @SubRegimen, @Estado, @ParentId, @Fecha, @Fecha); " +
                "SELECT CAST(SCOPE_IDENTITY() AS int)",
                "@Carpeta", carpeta, "@Cliente", cliente, "@Codigo", establecimiento, "@SubRegimen", subRegimen, "@Estado", estado,
                "@ParentId", parentId, "@Fecha", creacion ?? new DateTime(2024, 4, 1)));
            // Stage 4 reuses the folder's Id as its key and is written only when a dispatch number
            // is given. A null fechaOficializacion is stored as DBNull, which the dispatch-number
            // test relies on. The channel always starts as 'VERDE'.
            if (despacho != null)
                Exec("INSERT INTO SeguimientoEstado4 (Id, Carpeta, NumeroOficializacion, FechaOficializacion, Canal) VALUES (@Id, @Carpeta, @Numero, @Fecha, 'VERDE')",
                    "@Id", id, "@Carpeta", carpeta, "@Numero", despacho, "@Fecha", fechaOficializacion);
            return id;
        }

        /// <summary>
        /// Fixed timestamp used for most dates the tests write. Several assertions compare a
        /// read-back DateTime with it exactly, and date ranges such as D.AddDays(-1) to
        /// D.AddDays(1) are built around it.
        /// </summary>
        private static readonly DateTime D = new DateTime(2024, 5, 2, 10, 0, 0);

        // ---- Job 1: the factory hands out one DA per class on the configured connection ----

        [Fact]
        public void Factory_hands_out_one_DA_per_class_including_the_getters_011_calls()
        {
            Db.Ready();
            // Assert.Same checks reference identity, so each getter must return the same instance
            // on repeated calls and not a new DA.
            Assert.Same(SqlFactoryDA.getTemplateEngineDA(), SqlFactoryDA.getTemplateEngineDA());
            Assert.Same(SqlFactoryDA.getV_DatosTransferenciaSolicitudDA(), SqlFactoryDA.getV_DatosTransferenciaSolicitudDA());
            Assert.Same(SqlFactoryDA.getServiciosDA(), SqlFactoryDA.getServiciosDA());
            // each answers on the shared connection
            Assert.NotEmpty(SqlFactoryDA.getServiciosDA().selectAll());
            // Calling a DA after the factory handed it out shows that the instance already carries
            // a working connection without a setConnection call in the test.
            Assert.NotNull(SqlFactoryDA.getTemplateEngineDA().GetTemplateBySubregimen("IC04"));
        }

        // ---- Job 6: services and operations catalogue ----

        [Fact]
        public void Servicios_insert_update_delete_and_lookup()
        {
            Db.Ready();
            ServiciosDA da = SqlFactoryDA.getServiciosDA();
            string nombre = Tag();
            Servicios s = new Servicios { Nombre = nombre, TipoReporte = 3, PrefijoCodigo = "X", SufijoCodigo = "Y" };
            // insert returns the new identity and also writes it back into s.ID, so both are
            // checked.
            int id = da.insert(s);
            Assert.True(id > 0);
            Assert.Equal(id, s.ID);
            Servicios read = da.selectById(id);
            Assert.Equal(nombre, read.Nombre);
            Assert.Equal(3, read.TipoReporte);
            Assert.Equal("X", read.PrefijoCodigo);

            read.Nombre = nombre + "b";
            // update returns the number of affected rows. One row keyed by ID is expected.
            Assert.Equal(1, da.update(read));
            Assert.Equal(nombre + "b", da.selectById(id).Nombre);
            Assert.Contains(da.selectAll(), x => x.ID == id);
            Assert.True(da.existById(id));

            // After deleteById reports one row, existById must turn false. This is the only check
            // that the delete reached the database.
            Assert.Equal(1, da.deleteById(id));
            Assert.False(da.existById(id));
        }

        [Fact]
        public void Operaciones_by_baja_and_service_come_from_the_seed_the_folder_creation_reads()
        {
            Db.Ready();
            OperacionesDA da = SqlFactoryDA.getOperacionesDA();
            // Baja 0 marks active operations. The four descriptions are expected to be present
            // among the active rows before the test adds anything.
            List<Operaciones> activas = da.selectByBaja(0);
            foreach (string d in new[] { "IMPO", "EXPO", "SIMI", "SUSPENSIVA" })
                Assert.Contains(activas, o => o.Descripcion == d);
            // selectBy(0, 2) combines the Baja flag with the service id. Every row returned must
            // belong to service 2.
            Assert.All(da.selectBy(0, 2), o => Assert.Equal(2, o.IdServicio));
            Assert.Contains(da.selectByIdServicio(2), o => o.Descripcion == "EXPO");
            Assert.Equal("IMPO", da.selectById(1).Descripcion);

            // a removed (Baja 1) operation is left out of selectByBaja(0)
            Operaciones baja = new Operaciones { Nombre = Tag(), Descripcion = "BAJA", Baja = 1, IdServicio = 1 };
            int id = da.insert(baja);
            Assert.True(id > 0);
            Assert.DoesNotContain(da.selectByBaja(0), o => o.Id == id);
            Assert.Contains(da.selectByBaja(1), o => o.Id == id);
            da.deleteById(id);
        }

        // ---- Job 7: liquidation types ----

        [Fact]
        public void TipoLiquidacion_insert_and_lookup_by_code()
        {
            Db.Ready();
            TipoLiquidacionDA da = SqlFactoryDA.getTipoLiquidacionDA();
            // The code is "L" plus a unique number, for example "L123402". It is the key that
            // selectById takes, which is a string here and not an int.
            string codigo = "L" + Next();
            // -1 is the value insert returns on failure, so any other result counts as success. No
            // identity is checked because the row is keyed by its code.
            Assert.NotEqual(-1, da.insert(new TipoLiquidacion { Codigo = codigo, Descripcion = "Liquidacion " + codigo }));
            Assert.Equal("Liquidacion " + codigo, da.selectById(codigo).Descripcion);
            Assert.Contains(da.selectAll(), t => t.Codigo == codigo);
        }

        // ---- Job 8: tasks and templates for the template engine ----

        [Fact]
        public void TemplateEngine_gives_service_operation_and_template_of_a_subregime()
        {
            Db.Ready();
            // A sub-regime code is resolved to its service, operation and template. IC04 maps to
            // service 1 and operation 1, and EC01 to service 2.
            TemplateEngine impo = SqlFactoryDA.getTemplateEngineDA().GetTemplateBySubregimen("IC04");
            Assert.Equal(1, impo.IdServicio);
            Assert.Equal(1, impo.IdOperacion);
            Assert.Equal("IC04", impo.Subregimen);
            TemplateEngine expo = SqlFactoryDA.getTemplateEngineDA().GetTemplateBySubregimen("EC01");
            Assert.Equal(2, expo.IdServicio);
            Assert.Equal("Exportacion", expo.NombreOperacion);
            // An unknown sub-regime gives null rather than an empty object, so callers must check
            // for null.
            Assert.Null(SqlFactoryDA.getTemplateEngineDA().GetTemplateBySubregimen("ZZ99"));
        }

        [Fact]
        public void Tareas_insert_and_selectByIdEx_through_the_template_step()
        {
            Db.Ready();
            TareasDA da = SqlFactoryDA.getTareasDA();
            string nombre = Tag();
            Tareas t = new Tareas { Nombre = nombre, NombreCampo = "Campo", Descripcion = "Tarea de prueba", PlazoDias = 2, HoraInicio = "09:00", IdServicio = 1, Reportar = 1 };
            int id = da.insert(t);
            Assert.True(id > 0);
            Assert.Equal(nombre, da.selectById(id).Nombre);
            // The task was inserted with Reportar 1 and IdServicio 1, so it must appear among the
            // reportable tasks of service 1.
            Assert.Contains(da.selectReportables(1), x => x.Id == id);

            // Links the new task to template 1, state 1, with Orden 7 directly in TemplatesTareas.
            // selectByIdEx is keyed by this link row's id, not by the task id. It returns the
            // task's own fields together with the link's Orden and IdTemplateTareas.
            int idTemplateTareas = Convert.ToInt32(Scalar("INSERT INTO TemplatesTareas (IdTemplate, IdEstado, IdTarea, Orden) VALUES (1, 1, @IdTarea, 7); SELECT CAST(SCOPE_IDENTITY() AS int)", "@IdTarea", id));
            Tareas ex = da.selectByIdEx(idTemplateTareas);
            Assert.Equal(nombre, ex.Nombre);
            Assert.Equal(7, ex.Orden);
            Assert.Equal(idTemplateTareas, ex.IdTemplateTareas);
        }

        // ---- Job 9: task triggers per sub-regime ----

        [Fact]
        public void TareasAcciones_link_tasks_to_subregimes_and_answer_the_trigger_checks()
        {
            Db.Ready();
            TareasAccionesDA da = SqlFactoryDA.getTareasAccionesDA();
            // Trigger type in 500..899. For example, Next() = 123405 gives 123405 % 400 = 205, so
            // tipo = 705. The rows are deleted at the end of the test, so a later run can reuse a
            // value.
            int tipo = 500 + Next() % 400;
            int tarea = Next();
            // a task trigger on opening (IdTarea set) and one without a task, both for IC04
            Assert.True(da.insert(new TareasAcciones { IdTarea = tarea, IdTipoAccion = tipo, IdAccion = 0, IdEstado = 0, IdSubRegimen = "IC04" }) > 0);
            // A second link for the same type and sub-regime, but with no task, so the lookups
            // below can tell rows with and without IdTarea apart.
            Assert.True(da.insert(new TareasAcciones { IdTarea = null, IdTipoAccion = tipo, IdAccion = 0, IdEstado = 0, IdSubRegimen = "IC04" }) > 0);

            Assert.True(da.existeTareaDisparo(tarea, tipo, "IC04"));
            Assert.False(da.existeTareaDisparo(tarea, tipo, "EC01"));
            // The overload without a task id and the one with it each return exactly one of the
            // two rows inserted above.
            Assert.Single(da.selectAccion(tipo, "IC04"));
            Assert.Single(da.selectAccion(tarea, tipo, "IC04"));

            List<TalsaNia.Dao.subregimen> subs = da.selectSubregimentesAcciones(tipo);
            Assert.Contains(subs, s => s.id == "IC04" && s.descripcion == "IMPORTACION A CONSUMO");
            Assert.Equal("TODOS", subs.Last().id);

            // The cast to int? picks the overload that filters by task id. It removes only the row
            // with this task, so the trigger check turns false.
            Assert.Equal(1, da.deleteAcciones((int?)tarea, tipo, "IC04"));
            Assert.False(da.existeTareaDisparo(tarea, tipo, "IC04"));
            // The overload without a task id removes the one remaining row, the one with a null
            // IdTarea. After that, no row of this type is left.
            Assert.Equal(1, da.deleteAcciones(tipo, "IC04"));
            Assert.Empty(da.selectByIdTipoAccion(tipo));
        }

        [Fact]
        public void TareasAcciones_officialisation_trigger_without_subregime_matches_TODOS()
        {
            Db.Ready();
            TareasAccionesDA da = SqlFactoryDA.getTareasAccionesDA();
            int accion = Next();
            da.insert(new TareasAcciones { IdTarea = null, IdTipoAccion = 2, IdAccion = accion, IdEstado = 3, IdSubRegimen = null });
            Assert.True(da.existeTareaDisparoOficializacion(accion, 3, "TODOS"));
            Assert.False(da.existeTareaDisparoOficializacion(accion, 3, "IC04"));
            Assert.False(da.existeTareaDisparoOficializacion(accion, 4, "TODOS"));
        }

        [Fact]
        public void TareasAcciones_link_without_a_task_is_deleted_by_task_id_null()
        {
            Db.Ready();
            TareasAccionesDA da = SqlFactoryDA.getTareasAccionesDA();
            int tipo = Next();
            da.insert(new TareasAcciones { IdTarea = null, IdTipoAccion = tipo, IdAccion = 0, IdEstado = 0, IdSubRegimen = "IC04" });
            // Passing a null task id through the int? overload deletes the row whose IdTarea is
            // null. The count of 1 shows the null matched that row.
            Assert.Equal(1, da.deleteAcciones((int?)null, tipo, "IC04"));
            Assert.Empty(da.selectAccion(tipo, "IC04"));
        }

        // ---- Job 10: import of folders from the customs system ----

        [Fact]
        public void GetCarpetaByDespacho_finds_the_folder_of_a_dispatch_or_null()
        {
            Db.Ready();
            string carpeta = Tag();
            // The dispatch number ends in a unique number, so the lookup can find only this
            // folder.
            string despacho = "24001IC04" + Next();
            int id = Folder(carpeta, "IC04", despacho, D);
            SeguimientoOperaciones op = SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(despacho);
            Assert.Equal(id, op.Id);
            Assert.Equal(carpeta, op.Carpeta);
            // The operation and service names come from the catalog rows of service 1 and
            // operation 1 that Folder always uses.
            Assert.Equal("Importacion", op.NombreOperacion);
            Assert.Equal("IMPORTACION", op.ServicioNombre);
            Assert.Equal("IC04", op.SubRegimen);
            Assert.Equal(D, op.FechaOficializacion);
            // A dispatch no folder has gives null, not an empty object.
            Assert.Null(SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho("NO-EXISTE-" + Next()));
        }

        [Fact]
        public void Import_writes_the_DJAI_stage_and_the_five_service_rows_of_a_folder()
        {
            Db.Ready();
            string carpeta = Tag();
            // The SIMI folder has no dispatch, so no stage 4 row exists. The DJAI stage and the
            // five service tables are written here the way an import would.
            int id = Folder(carpeta, "SIMI", null, null);
            SeguimientoEstadoDjai djai = new SeguimientoEstadoDjai
            {
                Id = id, Carpeta = carpeta, DJAI = "SIMI" + id, EstadoDjai = 1, Descripcion = "importada",
                FechaCreacion = D, FechaModificacion = D, UsuarioIdCreacion = 1, UsuarioIdModificacion = 1, GrupoId = 1, FechaOficializacion = D
            };
            Assert.NotEqual(-1, SqlFactoryDA.getSeguimientoEstadoDjaiDA().insert(djai));
            SeguimientoEstadoDjai readDjai = SqlFactoryDA.getSeguimientoEstadoDjaiDA().selectById(id);
            Assert.Equal("SIMI" + id, readDjai.DJAI);
            // FechaAprobacion is never set on the object, so it is stored and read back as null.
            Assert.Null(readDjai.FechaAprobacion);

            // Each of the five service tables takes a row keyed by the same folder Id. Each gets
            // its own officialisation number, N1 to N5, so the reads below prove every table kept
            // its own value.
            Assert.NotEqual(-1, SqlFactoryDA.getSeguimientoServicio1DA().insert(new SeguimientoServicio1 { Id = id, Carpeta = carpeta, NumeroOficializacion = "N1", FechaOficializacion = D, FechaCreacion = D, FechaModificacion = D }));
            Assert.NotEqual(-1, SqlFactoryDA.getSeguimientoServicio2DA().insert(new SeguimientoServicio2 { Id = id, Carpeta = carpeta, NumeroOficializacion = "N2", FechaOficializacion = D, FechaCreacion = D, FechaModificacion = D }));
            Assert.NotEqual(-1, SqlFactoryDA.getSeguimientoServicio3DA().insert(new SeguimientoServicio3 { Id = id, Carpeta = carpeta, NumeroOficializacion = "N3", FechaOficializacion = D, FechaCreacion = D, FechaModificacion = D }));
            Assert.NotEqual(-1, SqlFactoryDA.getSeguimientoServicio4DA().insert(new SeguimientoServicio4 { Id = id, Carpeta = carpeta, NumeroOficializacion = "N4", FechaOficializacion = D, FechaCreacion = D, FechaModificacion = D }));
            Assert.NotEqual(-1, SqlFactoryDA.getSeguimientoServicio5DA().insert(new SeguimientoServicio5 { Id = id, Carpeta = carpeta, NumeroOficializacion = "N5", FechaOficializacion = D, FechaCreacion = D, FechaModificacion = D }));
            Assert.Equal("N1", SqlFactoryDA.getSeguimientoServicio1DA().selectById(id).NumeroOficializacion);
            Assert.Equal("N3", SqlFactoryDA.getSeguimientoServicio3DA().selectById(id).NumeroOficializacion);
            Assert.Equal("N5", SqlFactoryDA.getSeguimientoServicio5DA().selectById(id).NumeroOficializacion);
        }

        // ---- Job 11: DJAI / LNA / certificate states ----

        [Fact]
        public void Djai_of_child_folders_and_Lna_of_a_folder_are_read_by_parent()
        {
            Db.Ready();
            int padre = Folder(Tag(), "SIMI", null, null);
            // The child folder points at the parent through ParentId. The DJAI is written for the
            // child only.
            int hijo = Folder(Tag(), "SIMI", null, null, parentId: padre);
            SqlFactoryDA.getSeguimientoEstadoDjaiDA().insert(new SeguimientoEstadoDjai { Id = hijo, Carpeta = "h", DJAI = "DJ" + hijo, FechaCreacion = D, FechaModificacion = D });
            List<SeguimientoEstadoDjai> djais = SqlFactoryDA.getSeguimientoEstadoDjaiDA().selectByParentId(padre);
            // selectByParentId on the DJAI stage returns the DJAIs of the children, not of the
            // parent itself, so exactly the child's Id is expected.
            Assert.Equal(new[] { hijo }, djais.Select(x => x.Id).ToArray());

            SeguimientoEstadoLnaDA lna = SqlFactoryDA.getSeguimientoEstadoLnaDA();
            SeguimientoEstadoLna l = new SeguimientoEstadoLna { IdSeguimiento = padre, Carpeta = "p", LNA = "LNA" + padre, EstadoLna = 2, FechaEstado = D, FechaCreacion = D, FechaModificacion = D, NroTramite = "T1" };
            // The LNA stage has its own identity, returned by insert. It is tied to the folder
            // through IdSeguimiento rather than through its key.
            int idLna = lna.insert(l);
            Assert.True(idLna > 0);
            Assert.Equal("LNA" + padre, lna.selectByParentId(padre).Single().LNA);
            Assert.Equal(idLna, lna.selectEstadoLnaByIdSeguimiento(padre).Single().Id);

            SeguimientoEstadoDjaiLnaDA link = SqlFactoryDA.getSeguimientoEstadoDjaiLnaDA();
            // A link row ties the child's DJAI, through ParentIdDjai, to the LNA. Reading it back
            // by its own id must give the same IdLna.
            int idLink = link.insert(new SeguimientoEstadoDjaiLna { ParentIdDjai = hijo, IdLna = idLna });
            Assert.True(idLink > 0);
            Assert.Equal(idLna, link.selectById(idLink).IdLna);
        }

        [Fact]
        public void Certificate_state_insert_update_and_lookup()
        {
            Db.Ready();
            SeguimientoEstadoCertificadosDA da = SqlFactoryDA.getSeguimientoEstadoCertificadosDA();
            int id = Folder(Tag(), "IC04", null, null);
            SeguimientoEstadoCertificados c = new SeguimientoEstadoCertificados { Id = id, Carpeta = "c", EstadoCertificados = 1, FechaEstado = D, Descripcion = "pedido", FechaCreacion = D, FechaModificacion = D };
            Assert.NotEqual(-1, da.insert(c));
            // The same object is changed and passed to update, so the key Id stays the same. One
            // affected row is expected.
            c.EstadoCertificados = 2;
            c.Descripcion = "recibido";
            Assert.Equal(1, da.update(c));
            SeguimientoEstadoCertificados read = da.selectById(id);
            Assert.Equal(2, read.EstadoCertificados);
            Assert.Equal("recibido", read.Descripcion);
        }

        // ---- Job 12: report definitions with cached SQL ----

        [Fact]
        public void Reportes_keep_their_compiled_SQL()
        {
            Db.Ready();
            ReportesDA da = SqlFactoryDA.getReportesDA();
            // The report starts as not compiled with an empty CacheSql. The update below stores
            // the SQL text and sets the flag.
            Reportes r = new Reportes { Nombre = Tag(), Descripcion = "reporte", IdServicio = 1, Compiled = 0, CacheSql = "" };
            int id = da.insert(r);
            Assert.True(id > 0);
            Reportes read = da.selectById(id);
            read.Compiled = 1;
            read.CacheSql = "SELECT Carpeta FROM SeguimientoOperaciones";
            Assert.Equal(1, da.update(read));
            Reportes again = da.selectById(id);
            Assert.Equal(1, again.Compiled);
            // The cached SQL is stored as plain text and read back unchanged. It is not run here.
            Assert.Equal("SELECT Carpeta FROM SeguimientoOperaciones", again.CacheSql);
            Assert.Contains(da.selectByIdServicio(1), x => x.Id == id);
        }

        // ---- Job 14: settings stored in the database ----

        [Fact]
        public void ParametrosConfiguracion_insert_a_missing_setting_with_its_default_and_then_read_the_stored_value()
        {
            Db.Ready();
            ParametrosConfiguracionDA da = SqlFactoryDA.getParametrosConfiguracionDA();
            string nombre = Tag();
            // A setting that does not exist yet is inserted with the default passed in, and that
            // default is returned, here "7".
            Assert.Equal("7", da.getStringValue(nombre, "7"));
            Assert.Equal("7", da.getStringValue(nombre, "9"));   // stored now: the default no longer counts
            da.update(new ParametrosConfiguracion { Nombre = nombre, Valor = "3", Descripcion = "dias" });
            // update changes the stored value by name, so "3" replaces "7" and the default "9" is
            // still ignored.
            Assert.Equal("3", da.getStringValue(nombre, "9"));

            string flag = Tag();
            // A missing boolean setting is stored with its default. The direct query shows true
            // was written as the text "1".
            Assert.True(da.getBooleanValue(flag, true));
            Assert.Equal("1", Scalar("SELECT Valor FROM ParametrosConfiguracion WHERE Nombre = @N", "@N", flag));
            da.update(new ParametrosConfiguracion { Nombre = flag, Valor = "0", Descripcion = "" });
            // After the value becomes "0", the stored value wins over the default true.
            Assert.False(da.getBooleanValue(flag, true));
        }

        // ---- Job 15: bank transfer data per establishment ----

        [Fact]
        public void DatosTransferencia_of_an_establishment()
        {
            Db.Ready();
            V_DatosTransferenciaSolicitudDA da = SqlFactoryDA.getV_DatosTransferenciaSolicitudDA();
            // Transfer data is expected for establishment 1 before the test writes anything, and
            // none for 999.
            List<V_DatosTransferenciaSolicitud> list = da.selectByCodigoEstablecimiento(1);
            Assert.NotEmpty(list);
            Assert.Equal("0110123430012345678901", list[0].CBU);
            // selectBy takes the generator id of a row from the list and the establishment code,
            // and must give the same account's holder.
            V_DatosTransferenciaSolicitud one = da.selectBy(list[0].Generadorid, 1);
            Assert.Equal("Privenex S.A.", one.TitularCuenta);
            Assert.Empty(da.selectByCodigoEstablecimiento(999));
        }

        // ---- Job 16: tab captions ----

        [Fact]
        public void Solapas_captions_per_template_and_per_service()
        {
            Db.Ready();
            SolapasNombresV2DA v2 = SqlFactoryDA.getSolapasNombresV2DA();
            string solapa = Tag();
            // The V2 captions are keyed by the SolapaSeguimiento text, here a unique tag.
            // selectById, update and deleteById all take that string.
            Assert.True(v2.insert(new SolapasNombresV2 { SolapaSeguimiento = solapa, SolapaTemplate = "tpl", Label = "Datos", Estado = 1 }) > 0);
            SolapasNombresV2 read = v2.selectById(solapa);
            Assert.Equal("Datos", read.Label);
            read.Label = "Datos generales";
            Assert.Equal(1, v2.update(read));
            Assert.Equal("Datos generales", v2.selectById(solapa).Label);
            Assert.Equal(1, v2.deleteById(solapa));

            // The service id is 100000 plus a unique number, so it starts above any id Next()
            // would hand out for the same run. Only the captions inserted here belong to it.
            int servicio = 100000 + Next();
            SolapasNombresDA nombres = SqlFactoryDA.getSolapasNombresDA();
            nombres.insert(new SolapasNombres { SolapaSeguimiento = "B", Label = "Segunda", Orden = 2, IdServicio = servicio, Visible = 1 });
            nombres.insert(new SolapasNombres { SolapaSeguimiento = "A", Label = "Primera", Orden = 1, IdServicio = servicio, Visible = 1 });
            // "B" with Orden 2 is inserted before "A" with Orden 1, yet selectBy returns "Primera"
            // before "Segunda". The order comes from Orden, not from insertion.
            Assert.Equal(new[] { "Primera", "Segunda" }, nombres.selectBy(servicio).Select(s => s.Label).ToArray());

            SolapasServiciosDA porServicio = SqlFactoryDA.getSolapasServiciosDA();
            // Per-service tabs are keyed by the tab name and the service id together, and
            // selectById needs both. The V2 row with this name was deleted above, and the insert
            // still succeeds.
            Assert.NotEqual(-1, porServicio.insert(new SolapasServicios { SolapaSeguimiento = solapa, IdServicio = servicio, Visible = 1, Orden = 4 }));
            Assert.Equal(4, porServicio.selectById(solapa, servicio).Orden);
        }

        // ---- Job 17: stamps ----

        [Fact]
        public void Estampillas_insertUpdate_keeps_one_data_row_per_dispatch()
        {
            Db.Ready();
            string despacho = "24001EST" + Next();
            SeguimientoEstampillas e = new SeguimientoEstampillas { DESPACHO = despacho, FechaSolicitud = D, Urgente = 1 };
            // insertUpdate on a dispatch with no data row creates one, copying FechaSolicitud and
            // Urgente.
            SqlFactoryDA.getSeguimientoEstampillasDA().insertUpdate(e);
            SeguimientoEstampillasDatos datos = SqlFactoryDA.getSeguimientoEstampillasDatosDA().selectByDespacho(despacho);
            Assert.Equal(D, datos.FechaSolicitud);
            Assert.Equal(1, datos.Urgente);

            e.FechaDeRetiro = D.AddDays(3);
            e.SendMailAlertaSolicitudEstampilla = 1;
            SqlFactoryDA.getSeguimientoEstampillasDA().insertUpdate(e);
            SeguimientoEstampillasDatos again = SqlFactoryDA.getSeguimientoEstampillasDatosDA().selectByDespacho(despacho);
            // The second insertUpdate on the same dispatch updates the existing data row, so ID
            // stays the same while the new dates and flag are stored.
            Assert.Equal(datos.ID, again.ID);
            Assert.Equal(D.AddDays(3), again.FechaDeRetiro);
            Assert.Equal(1, again.SendMailAlertaSolicitudEstampilla);
        }

        [Fact]
        public void Estampillas_alert_queues_select_the_rows_whose_mail_is_due()
        {
            Db.Ready();
            SeguimientoEstampillasDA da = SqlFactoryDA.getSeguimientoEstampillasDA();
            string nueva = Tag(), solicitud = Tag(), vence = Tag();
            DateTime hoy = DateTime.Today;
            // two working days from today
            DateTime enDosDias = hoy.AddDays(hoy.DayOfWeek == DayOfWeek.Thursday || hoy.DayOfWeek == DayOfWeek.Friday ? 4 : 2);
            // Each of the three rows has a different alert flag at 0, which marks that mail as
            // still pending. "nueva" has the new-guarantee alert pending, "solicitud" the request
            // alert and "vence" the finalisation alert. Each queue below must pick up only its own
            // row.
            da.insert(new SeguimientoEstampillas { Id = Folder(nueva, "IC04", "D" + nueva, D), Carpeta = nueva, DESPACHO = "D" + nueva, FechaOficializacion = D, SendMailAlertaNuevaGarantia = 0, SendMailAlertaSolicitudEstampilla = 1, SendMailAlertaFinalizacion = 1 });
            da.insert(new SeguimientoEstampillas { Id = Folder(solicitud, "IC04", "D" + solicitud, D), Carpeta = solicitud, DESPACHO = "D" + solicitud, FechaOficializacion = D, FechaSolicitud = D, SendMailAlertaNuevaGarantia = 1, SendMailAlertaSolicitudEstampilla = 0, SendMailAlertaFinalizacion = 1 });
            da.insert(new SeguimientoEstampillas { Id = Folder(vence, "IC04", "D" + vence, D), Carpeta = vence, DESPACHO = "D" + vence, FechaOficializacion = D, FechaDeFinalizacion = enDosDias, SendMailAlertaNuevaGarantia = 1, SendMailAlertaSolicitudEstampilla = 1, SendMailAlertaFinalizacion = 0 });

            Assert.Contains(da.selectByOficializados(), x => x.Carpeta == nueva);
            Assert.DoesNotContain(da.selectByOficializados(), x => x.Carpeta == solicitud);
            Assert.Contains(da.selectByCargaFechaSolicitudEstampilla(), x => x.Carpeta == solicitud);
            Assert.DoesNotContain(da.selectByCargaFechaSolicitudEstampilla(), x => x.Carpeta == nueva);
            // finalisation due within the alert days (setting txtDiasAlertaVencimientoEstampillas, default 5;
            // the code sends the days as text, which the comparison converts to a number)
            List<SeguimientoEstampillas> finalizan = da.selectBySendMails();
            Assert.Contains(finalizan, x => x.Carpeta == vence);
            // Asking with the default "9" and getting "5" shows the setting was already stored
            // with 5. The finalisation date of "vence", at most four days ahead, falls inside that
            // window.
            Assert.Equal("5", SqlFactoryDA.getParametrosConfiguracionDA().getStringValue("txtDiasAlertaVencimientoEstampillas", "9"));
            // The folders were officialised on D, so a range of D ± 1 day with zero filters
            // includes "vence".
            Assert.Contains(da.selectPendientes(D.AddDays(-1), D.AddDays(1), 0, 0), x => x.Carpeta == vence);
        }

        // ---- Job 18: guarantees ----

        [Fact]
        public void Garantias_search_by_text_state_and_dates_hiding_delivered_ones()
        {
            Db.Ready();
            SeguimientoGarantiasDA da = SqlFactoryDA.getSeguimientoGarantiasDA();
            string carpeta = Tag();
            // IT04 is a temporary-import sub-regime. The folder is officialised on D, which places
            // it inside the D ± 1 day ranges used below.
            int id = Folder(carpeta, "IT04", "N" + carpeta, D);
            Assert.NotEqual(-1, da.insert(new SeguimientoGarantias { Id = id, Carpeta = carpeta, Cliente = "Cliente garantia", NumeroOficializacion = "N" + carpeta, FechaOficializacion = D, NRO_LINEA = "1", Catalago = 1, IdEstadoGarantia = 1 }));
            Assert.NotEqual(-1, da.insert(new SeguimientoGarantias { Id = id, Carpeta = carpeta, Cliente = "Cliente garantia", NumeroOficializacion = "N" + carpeta, FechaOficializacion = D, NRO_LINEA = "2", IdEstadoGarantia = 2, FechaDeEntrega = D }));

            List<SeguimientoGarantias> todas = da.selectSearchBy(carpeta, null, D.AddDays(-1), D.AddDays(1), false);
            Assert.Equal(2, todas.Count);
            Assert.Equal(1, todas.Single(g => g.NRO_LINEA == "1").Catalago);
            Assert.Single(da.selectSearchBy(carpeta, null, D.AddDays(-1), D.AddDays(1), true));
            Assert.Single(da.selectSearchBy(carpeta, 2, D.AddDays(-1), D.AddDays(1), false));
            // A range that starts the day after D excludes both lines, so the dates filter by the
            // officialisation date D.
            Assert.Empty(da.selectSearchBy(carpeta, null, D.AddDays(1), D.AddDays(2), false));
            // the client is matched too (the text goes in each filter)
            Assert.Contains(da.selectSearchBy("Cliente garantia", null, D.AddDays(-1), D.AddDays(1), false), g => g.Carpeta == carpeta);

            // The detail search returns a DataTable, not entities. With delivered rows hidden it
            // has only line "1".
            DataTable detalle = da.selectSearchDetallesBy(carpeta, null, D.AddDays(-1), D.AddDays(1), true);
            Assert.Equal(1, detalle.Rows.Count);
            Assert.Equal("1", detalle.Rows[0]["NRO_LINEA"].ToString());
        }

        // ---- Job 19: refunds ----

        [Fact]
        public void Reintegros_search_by_fields_or_by_one_text_and_update_the_folder_state()
        {
            Db.Ready();
            ReintegrosDA da = SqlFactoryDA.getReintegrosDA();
            string carpeta = Tag();
            int id = Folder(carpeta, "EC01", "N" + carpeta, D);
            Reintegros r = new Reintegros { Id = id, Carpeta = carpeta, NombreOperacion = "Exportacion", Cliente = "Exportador", VuestraReferencia = "VR" + carpeta, FechaOficializacion = D, NumeroOficializacion = "N" + carpeta, IdEstadoReintegro = 1, MONTO = "100" };
            Assert.NotEqual(-1, da.insert(r));
            Reintegros read = da.selectById(id);
            Assert.Equal("Exportacion", read.NombreOperacion);

            // search takes separate filters. All nulls except the text and the dates match the
            // refund. Asking for state 2 gives nothing, because the refund has state 1.
            Assert.Single(da.search(carpeta, null, null, D.AddDays(-1), D.AddDays(1), null, null, null));
            Assert.Empty(da.search(carpeta, null, null, D.AddDays(-1), D.AddDays(1), null, null, 2));
            // selectSearchBy uses one text, and the VuestraReferencia value alone is enough to
            // find the row.
            Assert.Single(da.selectSearchBy("VR" + carpeta, null, D.AddDays(-1), D.AddDays(1)));

            r.IdEstadoReintegro = 3;
            r.ObservacionReintegro = "cobrado";
            // updateEstado writes the state and the observation onto the folder's
            // SeguimientoEstado1 row. The direct queries check them there, not in the refund
            // object.
            Assert.Equal(1, da.updateEstado(r));
            Assert.Equal(3, Convert.ToInt32(Scalar("SELECT IdEstadoReintegro FROM SeguimientoEstado1 WHERE Id = @Id", "@Id", id)));
            Assert.Equal("cobrado", Scalar("SELECT ObservacionReintegro FROM SeguimientoEstado1 WHERE Id = @Id", "@Id", id));
        }

        [Fact]
        public void ReintegroDatos_keyed_by_dispatch()
        {
            Db.Ready();
            SeguimientoReintegroDatosDA da = SqlFactoryDA.getSeguimientoReintegroDatosDA();
            string despacho = "24001EC01" + Next();
            Assert.NotEqual(-1, da.insert(new SeguimientoReintegroDatos { Despacho = despacho, ObservacionReintegro = "pendiente", IdEstadoReintegro = 1, FechaCreacion = D, FechaActualizado = D, FechaModificado = D }));
            // Refund data is keyed by the dispatch string, which both selectById and update use.
            SeguimientoReintegroDatos read = da.selectById(despacho);
            Assert.Equal("pendiente", read.ObservacionReintegro);
            read.IdEstadoReintegro = 2;
            Assert.Equal(1, da.update(read));
            Assert.Equal(2, da.selectById(despacho).IdEstadoReintegro);
        }

        // ---- Job 20: delays ----

        [Fact]
        public void OperacionesDemoradas_of_a_branch_and_service_in_a_date_range()
        {
            Db.Ready();
            // Establishment code in 5000..5999. For example, 123410 % 1000 = 410 gives 5410. Only
            // this folder is meant to belong to it, which is why Single() is expected.
            int establecimiento = 5000 + Next() % 1000;
            string carpeta = Tag();
            int id = Folder(carpeta, "IC04", null, null, establecimiento: establecimiento);
            SeguimientoDemorasDA da = SqlFactoryDA.getSeguimientoDemorasDA();
            Assert.True(da.insert(new SeguimientoDemoras { IdSeguimiento = id, Demoras = "Canal rojo", Descripcion = "verificacion", FechaCreacion = D, FechaModificacion = D }) > 0);

            List<OperacionesDemoradas> list = da.getOperacionesDemoradas(establecimiento, 1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
            OperacionesDemoradas o = list.Single();
            Assert.Equal(carpeta, o.Carpeta);
            Assert.Equal("Canal rojo", o.Demoras);
            Assert.Equal("Despachante 4D", o.Despachante);
            // FechaDemora equals D, the FechaCreacion of the delay row, and not the folder's
            // creation date of 2024-04-01.
            Assert.Equal(D, o.FechaDemora);
            // The folder belongs to service 1, so service 2 gives nothing. Null for service and
            // both dates removes those filters, and the row comes back.
            Assert.Empty(da.getOperacionesDemoradas(establecimiento, 2, null, null));
            Assert.Single(da.getOperacionesDemoradas(establecimiento, null, null, null));
        }

        // ---- Job 21: status reports ----

        [Fact]
        public void Status_reports_filter_by_date_kind_officialisation_and_client()
        {
            Db.Ready();
            // A unique client name confines every report below to the two folders created here.
            string cliente = "Cliente " + Tag();
            string oficializada = Tag(), abierta = Tag();
            Folder(oficializada, "IC04", "N" + oficializada, new DateTime(2024, 4, 5), cliente: cliente);
            Folder(abierta, "IC04", null, null, cliente: cliente);
            ReporteStatusCacheDA da = SqlFactoryDA.getReporteStatusCacheDA();

            // Date kind 1 filters by creation date. Both folders were created on 2024-04-01,
            // inside March 1 to May 1, so both rows come back.
            DataTable todas = da.selectStatusZalbevik(null, 1, new DateTime(2024, 3, 1), new DateTime(2024, 5, 1), null, cliente);
            Assert.Equal(2, todas.Rows.Count);
            // The "IC" prefix together with the officialised flag 1 leaves only the folder that
            // has a stage 4 row.
            DataTable soloOficializadas = da.selectStatusZalbevik("IC", 1, new DateTime(2024, 3, 1), new DateTime(2024, 5, 1), 1, cliente);
            Assert.Equal(oficializada, soloOficializadas.Rows.Cast<DataRow>().Single()["Carpeta"]);
            // by officialisation date only the officialised folder is in range
            Assert.Equal(1, da.selectStatusDravarioXml(null, 4, new DateTime(2024, 4, 4), new DateTime(2024, 4, 6), null, cliente).Rows.Count);
            // the temporary-imports report takes only IT/ET sub-regimes
            Assert.Equal(0, da.select(null, 1, new DateTime(2024, 3, 1), new DateTime(2024, 5, 1), null, cliente).Rows.Count);

            // The officialised folder was created on 2024-04-01 and officialised on 2024-04-05,
            // four days later, so it counts as officialised more than one day after creation. The
            // open folder has no officialisation and is left out.
            Search s = new Search { tipoFechaId = 1, fechaCreacionInicio = new DateTime(2024, 3, 1), fechaCreacionFin = new DateTime(2024, 5, 1), cliente = cliente };
            DataTable masDeUnDia = da.getReporteOperacionesOficializadasMasDeUnDia(s);
            Assert.Equal(oficializada, masDeUnDia.Rows.Cast<DataRow>().Single()["Carpeta"]);
        }

        [Fact]
        public void Report_cache_is_emptied()
        {
            Db.Ready();
            // Two rows are written straight into the cache so the delete has at least these to
            // remove.
            Exec("INSERT INTO ReporteStatusCache (Carpeta, Fecha) VALUES ('x', @F)", "@F", D);
            Exec("INSERT INTO ReporteStatusCache (Carpeta, Fecha) VALUES ('y', @F)", "@F", D);
            ReporteStatusCacheDA da = SqlFactoryDA.getReporteStatusCacheDA();
            // Rows left by other tests may also be deleted, so the count is checked with >= 2 and
            // the table must be empty afterwards.
            Assert.True(da.deleteCache() >= 2);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ReporteStatusCache")));
            Assert.True(da.deleteCacheDRAVARIO() >= 0);
        }

        // ---- Job 22: operations search ----

        [Fact]
        public void Operations_search_full_and_reduced_splits_active_and_finished_folders()
        {
            Db.Ready();
            string cliente = "Cliente " + Tag();
            string activa = Tag(), finalizada = Tag();
            // Estado 1 makes the folder active and estado 5 makes it finished. Only the finished
            // one gets a dispatch, so it is the only officialised one.
            Folder(activa, "IC04", null, null, estado: 1, cliente: cliente);
            Folder(finalizada, "IC04", "N" + finalizada, D, estado: 5, cliente: cliente);
            SeguimientoOperacionesDA da = SqlFactoryDA.getSeguimientoOperacionesDA();

            Assert.Equal(new[] { activa }, da.SearchByActivas(new Search { cliente = cliente }).Select(o => o.Carpeta).ToArray());
            Assert.Equal(new[] { finalizada }, da.SearchByFinalizadas(new Search { cliente = cliente }).Select(o => o.Carpeta).ToArray());
            // A full search by the carpeta text with listaoperaciones 0 finds the folder. By
            // client, oficializada 1 keeps only the folder that has stage 4.
            Assert.Single(da.SearchByCompleta(new Search { search = finalizada, listaoperaciones = 0 }));
            Assert.Single(da.SearchByCompleta(new Search { cliente = cliente, oficializada = 1 }));
            List<SeguimientoOperaciones> estado5 = da.SelectAll(5);
            Assert.Contains(estado5, o => o.Carpeta == finalizada);
            Assert.DoesNotContain(estado5, o => o.Carpeta == activa);

            // Positional arguments: the client is the fourteenth, and the final 1 limits the
            // reduced search to active folders. Every other filter is null, so only the active
            // folder is left.
            List<ISeguimientoOperaciones> reducida = da.SearchBySimple(null, null, null, null, null, null, null, null, null, null, null, null, null, cliente, null, null, 1);
            Assert.Equal(new[] { activa }, reducida.Select(o => o.Carpeta).ToArray());
        }

        [Fact]
        public void Orphan_folders_and_IC_folders_not_yet_officialised()
        {
            Db.Ready();
            string huerfana = Tag(), oficializada = Tag();
            // A sub-regime "IC" plus 10..89. For example, 123420 % 80 = 60 gives "IC70". Using it
            // for only these two folders lets SelectByICSinOficializar return exactly one of them.
            string sub = "IC" + (10 + Next() % 80);
            // Created yesterday, so both folders are newer than the cutoff of two days ago passed
            // below.
            DateTime creada = DateTime.Today.AddDays(-1);
            int idHuerfana = Folder(huerfana, sub, null, null, creacion: creada);
            Folder(oficializada, sub, "N" + oficializada, D, creacion: creada);
            SeguimientoOperacionesDA da = SqlFactoryDA.getSeguimientoOperacionesDA();

            // An orphan here is a folder created after the cutoff with no officialisation. The
            // folder that has stage 4 must be left out.
            List<SeguimientoOperaciones> huerfanas = da.getOperacionesHuerfanas(DateTime.Today.AddDays(-2));
            Assert.Contains(huerfanas, o => o.Id == idHuerfana);
            Assert.DoesNotContain(huerfanas, o => o.Carpeta == oficializada);
            Assert.Equal(new[] { huerfana }, da.SelectByICSinOficializar(sub).Select(o => o.Carpeta).ToArray());
        }

        // ---- Job 23: pending operations and the SIMUP queue ----

        [Fact]
        public void OperPendientes_search_by_text_and_processed_flag()
        {
            Db.Ready();
            SeguimientoOperPendientesDA da = SqlFactoryDA.getSeguimientoOperPendientesDA();
            string despacho = "24001PEND" + Next();
            // insert returns the new identity. Procesado 0 means not processed yet.
            int id = da.insert(new SeguimientoOperPendientes { Despacho = despacho, Destinacion = "IC04", DeclaracionACancelar = "", Procesado = 0, FechaCreacion = D, FechaProcesado = D, Interno = "1" });
            Assert.True(id > 0);
            Assert.Equal(new[] { id }, da.selectBySearch(despacho, 0).Select(p => p.Id).ToArray());
            Assert.Empty(da.selectBySearch(despacho, 1));
            // The search text also matches the row's numeric Id written as text, not only the
            // dispatch.
            Assert.Contains(da.selectBySearch(id.ToString(), 0), p => p.Id == id);
        }

        [Fact]
        public void Simup_queue_by_processed_flag_and_base_folder_of_parent_folders()
        {
            Db.Ready();
            // This DA does not come from the factory, so it is given the factory's shared
            // connection before any call.
            SimupOficializacionesDA da = new SimupOficializacionesDA();
            da.setConnection(SqlFactoryDA.getConnection());
            string carpeta = Tag();
            int id = da.insert(new SimupOficializaciones { Carpeta = carpeta, NumeroDespacho = "N" + carpeta, Creacion = D, FechaProceso = D, FechaOficializacion = D, Procesado = 0, TipoImpoExpo = "I" });
            Assert.True(id > 0);
            Assert.Contains(da.selectByProcesado(0), x => x.ID == id && x.Carpeta == carpeta);
            Assert.DoesNotContain(da.selectByProcesado(1), x => x.ID == id);

            string padre = Tag();
            int idPadre = Folder(padre, "IC04", null, null);
            // Fills CarpetaBase for folders without a parent. The new parentless folder must get
            // its own Carpeta as its base.
            da.updateCarpetaBaseParaCarpetaPadres();
            Assert.Equal(padre, Scalar("SELECT CarpetaBase FROM SeguimientoEstado1 WHERE Id = @Id", "@Id", idPadre));

            // A second class with a similar name, handed out by the factory, keeps its own rows.
            // Its insert returns an id that selectById reads back.
            SimupOficializaconesDA viejo = SqlFactoryDA.getSimupOficializaconesDA();
            int idViejo = viejo.insert(new SimupOficializacones { Carpeta = carpeta, NumeroDespacho = "V" + carpeta, Creacion = D, FechaProceso = D });
            Assert.Equal("V" + carpeta, viejo.selectById(idViejo).NumeroDespacho);
        }

        // ---- Job 24: misc lookups ----

        [Fact]
        public void Relaciones_link_parent_and_child_folders()
        {
            Db.Ready();
            SeguimientoRelacionesDA da = SqlFactoryDA.getSeguimientoRelacionesDA();
            // The parent and child ids are plain unique numbers, not real folders. The link table
            // accepts them and can be read from either side.
            int padre = Next(), hijo = Next();
            Assert.NotEqual(-1, da.insert(new SeguimientoRelaciones { ParentId = padre, IdSeguimiento = hijo }));
            Assert.Equal(hijo, da.selectByParentId(padre).Single().IdSeguimiento);
            Assert.Equal(padre, da.selectByIdSeguimiento(hijo).Single().ParentId);
            // deleteById needs both ids of the pair and returns one affected row.
            Assert.Equal(1, da.deleteById(padre, hijo));
            Assert.Empty(da.selectByParentId(padre));
        }

        [Fact]
        public void SubRegimenAccion_tells_IC06_and_definitive_destinations()
        {
            Db.Ready();
            SubRegimenAccionDA da = SqlFactoryDA.getSubRegimenAccionDA();
            // IC06 is the only code here reported as an IC06 destination, and it is not
            // definitive, while IC04 is. EC01 has an entry in the sub-regime action table and IT04
            // does not.
            Assert.True(da.esUnaDestinacionIC06("IC06"));
            Assert.False(da.esUnaDestinacionIC06("IC04"));
            Assert.True(da.esUnaDestinacionDefinitiva("IC04"));
            Assert.False(da.esUnaDestinacionDefinitiva("IC06"));
            Assert.True(da.ExistInSubRegimenAccion("EC01"));
            Assert.False(da.ExistInSubRegimenAccion("IT04"));
        }

        [Fact]
        public void UtilDA_lists_the_columns_of_a_table_in_name_order()
        {
            Db.Ready();
            List<string> campos = SqlFactoryDA.getUtilDA().getCamposTabla("Servicios").Select(c => c.Campo).ToList();
            // Column names are returned in name order, so "ID" comes first. An unknown table gives
            // an empty list, not null.
            Assert.Equal(new[] { "ID", "Nombre", "PrefijoCodigo", "SufijoCodigo", "TipoReporte" }, campos);
            Assert.Empty(SqlFactoryDA.getUtilDA().getCamposTabla("NoExiste" + Next()));
        }

        // ---- Job 25: uploaded files of a folder (writing the dispatch number: see the error-path rule) ----

        [Fact]
        public void UploadFiles_of_a_folder()
        {
            Db.Ready();
            // Built directly like the SIMUP DA, so it needs setConnection before use.
            SeguimientoUploadFileDA da = new SeguimientoUploadFileDA();
            da.setConnection(SqlFactoryDA.getConnection());
            int simi = Folder(Tag(), "SIMI", null, null);
            int id = da.insert(new SeguimientoUploadFile { FileName = "despacho.pdf", Fecha = D, UsuarioId = 1, GrupoId = 1, Observacion = "ok", IdSeguimiento = simi });
            Assert.True(id > 0);
            Assert.Equal("despacho.pdf", da.selectByIdSeguimiento(simi).Single().FileName);

            Assert.True(da.existById(id));
            // delete takes the entity read back by selectById, not an id, and reports one row. The
            // folder then has no files left.
            Assert.Equal(1, da.delete(da.selectById(id)));
            Assert.Empty(da.selectByIdSeguimiento(simi));
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void Statements_the_stand_in_cannot_run_end_in_the_error_path()
        {
            Db.Ready();
            // PIVOT (list of references as columns) and FOR XML PATH (containers joined): the code's
            // catch logs the SqlException and returns its failure value.
            string carpeta = Tag();
            int id = Folder(carpeta, "IC04", null, null);
            // A reference row inside the search range gives the listing rows to turn into columns,
            // so the null below comes from the failing statement and not from an empty result.
            Exec("INSERT INTO SeguimientoReferencias (IdSeguimiento, Referencia, Descripcion) VALUES (@Id, 'PO', 'orden')", "@Id", id);
            Search s = new Search { tipoFechaId = 1, fechaCreacionInicio = new DateTime(2024, 3, 1), fechaCreacionFin = new DateTime(2024, 5, 1) };
            // The catch makes the method return null instead of throwing, so a caller cannot tell
            // a failed query from a missing result without checking for null.
            Assert.Null(SqlFactoryDA.getReporteStatusCacheDA().getListadoReferencias(s));

            ReportesGenearalesDA generales = new ReportesGenearalesDA();
            generales.setConnection(SqlFactoryDA.getConnection());
            Assert.Null(generales.GetReporteContendores(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), null));

        }

        [Fact]
        public void Dispatch_numbers_are_written_with_table_qualified_SET_and_UPDATE_FROM_JOIN()
        {
            Db.Ready();
            // the dispatch number goes to the DJAI stage (none for this folder: 0 rows) and to stage 4,
            // then stage 4 gets the officialisation found by that dispatch
            string carpeta = Tag();
            // The folder has stage 4 with dispatch "D"+carpeta and no officialisation date. It has
            // no DJAI stage.
            int id = Folder(carpeta, "IC04", "D" + carpeta, null);
            SeguimientoUploadFileDA upload = new SeguimientoUploadFileDA();
            upload.setConnection(SqlFactoryDA.getConnection());
            // There is no DJAI row for this folder, so the update affects 0 rows and does not
            // fail.
            Assert.Equal(0, upload.UpdateEstadoSeguimientoDjai(id, "24001SIMI000001A"));
            string despacho = "N" + carpeta;
            // Replaces the stage 4 dispatch number with "N"+carpeta. The next step looks the row
            // up by this new number, so it must run after this one or it would match nothing.
            Assert.Equal(1, upload.UpdateEstadoSeguimientoDespacho(id, despacho));
            // A static method found by dispatch sets the officialisation date, the value 2 and the
            // channel. The channel moves from 'VERDE', set by Folder, to 'ROJO'.
            Assert.Equal(1, SeguimientoUploadFileDA.UpdateSeguimientoEstado4(despacho, D, 2, "ROJO"));
            Assert.Equal("ROJO", Convert.ToString(Scalar("SELECT Canal FROM SeguimientoEstado4 WHERE Id = @Id", "@Id", id)));
        }

        [Fact]
        public void Search_matches_part_of_a_text_while_selectBy_matches_it_whole_and_null_filters_take_all()
        {
            Db.Ready();
            TareasDA da = SqlFactoryDA.getTareasDA();
            string nombre = Tag() + " revisar documentos";
            int id = da.insert(new Tareas { Nombre = nombre, HoraInicio = "08:00", IdServicio = 2, IdTipoTarea = 4 });
            // Drops the last six characters. For example, "T4D123430 revisar documentos" becomes
            // "T4D123430 revisar docu". It is a part of the name but not the whole name.
            string parte = nombre.Substring(0, nombre.Length - 6);
            // searchByNombre matches part of the text, so the partial name finds the task.
            // selectByNombre needs the whole name.
            Assert.Contains(da.searchByNombre(parte), t => t.Id == id);
            Assert.DoesNotContain(da.selectByNombre(parte), t => t.Id == id);
            Assert.Contains(da.selectByNombre(nombre), t => t.Id == id);
            // selectBy(nombre, idTipoTarea, baja, reportar, idServicio): the NULL ones filter nothing
            Assert.Contains(da.selectBy(null, 4, null, null, 2), t => t.Id == id);
            // The task belongs to service 2, so asking for service 1 with the same type excludes
            // it.
            Assert.DoesNotContain(da.selectBy(null, 4, null, null, 1), t => t.Id == id);
        }

        [Fact]
        public void A_failed_insert_returns_minus_one()
        {
            Db.Ready();
            // the DJAI stage is keyed by the folder id: a second row for the same folder fails
            int id = Folder(Tag(), "SIMI", null, null);
            // The same object is inserted twice with the same folder Id. The first insert succeeds
            // and the second hits the key and returns -1 instead of throwing.
            SeguimientoEstadoDjai djai = new SeguimientoEstadoDjai { Id = id, Carpeta = "c", FechaCreacion = D, FechaModificacion = D };
            Assert.NotEqual(-1, SqlFactoryDA.getSeguimientoEstadoDjaiDA().insert(djai));
            Assert.Equal(-1, SqlFactoryDA.getSeguimientoEstadoDjaiDA().insert(djai));
        }

        [Fact]
        public void Budgets_of_a_group_by_state_keep_the_second_exchange_rate()
        {
            Db.Ready();
            // A unique state number, so SelectBy can return only the budget inserted here for
            // group 1.
            int estado = Next();
            Exec("INSERT INTO SeguimientoPresupuesto (Estado, GrupoId, TipoDeCambio, TipoDeCambio2) VALUES (@Estado, 1, 900.5, 1200.25)", "@Estado", estado);
            Privenex.DAO.Seguimiento.SeguimientoPresupuesto p = Privenex.DAO.Seguimiento.SeguimientoPresupuestoDA.SelectBy(estado, 1m).Single();
            // The second exchange rate is read back as the exact decimal written, 1200.25,
            // separate from the first rate of 900.5.
            Assert.Equal(1200.25m, p.TipoDeCambio2);
        }
    }
}
