/*
 * Runs the import batch end to end. Helpers insert agents, declaration headers and item lines
 * through the catalog connection. RunBatch invokes the command-line Program.Main by reflection,
 * and the tests then read folders, state rows and the FlagSeguimiento column back through the
 * tracking data layer. The catalog is shared with other tests, so RunBatch records the pending
 * declarations that are not the test's own and, in a finally block, resets their flag to pending
 * whatever Main did. Comparing the SeguimientoEstado1 row count before and after a run shows
 * whether a folder was opened.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Privenex.BO.Seguimiento;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using SeguimientoProcesoRet;
using Xunit;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 001, the import batch: officialised declarations of the ProcesoRet catalog become
    /// tracking folders in PrivenexSeguimiento, through Program.Main and the real chain of 011/012.
    /// </summary>
    public class ImportBatchTests
    {
        /// <summary>
        /// Shared by every test; Cuit locks on it because Random is not safe for concurrent use and
        /// xUnit may run test classes in parallel.
        /// </summary>
        private static readonly Random Rnd = new Random();

        /// <summary>
        /// Builds a CUIT-shaped text: "30-", eight digits from Next(10000000, 99999999), a dash and
        /// one digit from Next(0, 9). Both upper bounds are exclusive, so the last digit runs 0 to
        /// 8, e.g. "30-45123456-7".
        /// </summary>
        internal static string Cuit() { lock (Rnd) return "30-" + Rnd.Next(10000000, 99999999) + "-" + Rnd.Next(0, 9); }

        /// <summary>
        /// Prefix plus the first eight hex characters of a new GUID, upper-cased; e.g. "CI" and
        /// "3f9a0c12…" give "CI3F9A0C12". This keeps despachos and folder names distinct between
        /// tests and runs.
        /// </summary>
        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        internal static void Agente(string nombre, string cuit)
        {
            // The agent's CUIT goes in Documento_Numero, which lets the batch resolve a
            // declaration's client or broker by CUIT; the test stops at once unless the insert
            // returns 0.
            Assert.Equal(0, TalsaNia.Dao.AgentesDA.AgentesInsert(new TalsaNia.Dao.Agentes
            { Nombre = nombre, Tipo = "C", Mails = "cliente@example.com", Documento_Numero = cuit, Creadoel = DateTime.Now, Modificadoel = DateTime.Now }));
        }

        /// <summary>
        /// Writes one officialised declaration header and a single item line for the same despacho.
        /// TIPO_IMPO_EXPO is the first character of destinacion ("IC04" gives "I", "EC01" gives
        /// "E"), and IDENTIFICADOR_PROPIO carries the folder reference that later appears as
        /// VuestraReferencia or pairs the declaration with an open folder.
        /// </summary>
        internal static void Declaracion(string despacho, string destinacion, string carpeta, string cuitCliente, string cuitDespachante)
        {
            Assert.Equal(0, CARATULA_CARATULADA.CARATULA_CARATULAInsert(new CARATULA_CARATULA
            {
                DESPACHO = despacho, DESTINACION = destinacion, IDENTIFICADOR_PROPIO = carpeta, CUIT_IMPO_EXPO = cuitCliente,
                NOMBRE_IMPO_EXPO = "Importador", CUIT_DESPACHANTE = cuitDespachante, TIPO_IMPO_EXPO = destinacion.Substring(0, 1),
                FECHA_OFICIALIZACION = "2026-11-02 00:00:00", COD_ADUANA = "001", DIVISA_FOB = "DOL", MONTO_FOB = "500.00"
            }));
            // The header queries join the declaration's item lines (another system writes them).
            using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
            using (SqlCommand cmd = new SqlCommand("INSERT INTO ITEMS_ARTICULOS (IDN_DESPACHO, NRO_ITEM, PAIS_PROCEDENCIA, MONTO_FOB_DIV, MONTO_FOB_DOL, AJUSTE_A_INCLUIR, AJUSTE_A_DEDUCIR) VALUES (@d, '1', '203', '100.00', '100.00', '0', '0')", cn))
            {
                cn.Open();
                // The item line is keyed by the same despacho, so the header just inserted has a
                // line to join.
                cmd.Parameters.AddWithValue("@d", despacho);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads one declaration's FlagSeguimiento; tests expect 1 once the batch has taken it.
        /// With no matching row ExecuteScalar returns null and Convert.ToInt32(null) yields 0.
        /// </summary>
        private static int Flag(string despacho)
        {
            using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
            using (SqlCommand cmd = new SqlCommand("SELECT FlagSeguimiento FROM CARATULA_CARATULA WHERE DESPACHO = @d", cn))
            {
                cn.Open();
                cmd.Parameters.AddWithValue("@d", despacho);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Counts every folder row in SeguimientoEstado1 through the tracking connection; tests
        /// compare it before and after a batch to see whether a folder was opened.
        /// </summary>
        private static int Carpetas()
        {
            using (SqlConnection cn = Configuracion.Connection)
            using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM SeguimientoEstado1", cn))
            {
                cn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        // Runs 001's Main. Declarations that were pending before and are not this test's own get
        // their flag back afterwards, so other tests still find the catalog's seed rows pending.
        private static void RunBatch(params string[] propios)
        {
            // Snapshot taken before Main runs, minus the test's own despachos: with pending {A, B,
            // X} and propios {X} it keeps {A, B}, which are reset afterwards, while X keeps
            // whatever flag Main gave it.
            List<string> ajenos = CaratulaDA.getListaCaratulaOficializadas().Select(c => c.Despacho).Except(propios).ToList();
            try
            {
                Main();
            }
            finally
            {
                // In finally so the other declarations go back to pending even when Main throws.
                Pendientes(ajenos);
            }
        }

        /// <summary>
        /// Puts each listed declaration back to pending: flag 0 and no flag date. One open
        /// connection serves all updates, and an empty list does nothing.
        /// </summary>
        private static void Pendientes(List<string> despachos)
        {
            using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
            {
                cn.Open();
                foreach (string d in despachos)
                    using (SqlCommand cmd = new SqlCommand("UPDATE CARATULA_CARATULA SET FlagSeguimiento = 0, FechaFlagSeguimiento = NULL WHERE DESPACHO = @d", cn))
                    {
                        cmd.Parameters.AddWithValue("@d", d);
                        cmd.ExecuteNonQuery();
                    }
            }
        }

        private static void Main()
        {
            using (new DialogCloser())
            {
                // Loads Program from the command assembly by its assembly-qualified name;
                // throwOnError true makes a missing type fail the test. Main is found whether
                // public or not and gets an empty argument array. An exception inside Main reaches
                // the test wrapped in TargetInvocationException.
                Type.GetType("Privenex.Seguimiento.ActualizarCaratula.Cmd.Program, Privenex.Seguimiento.ActualizarCaratula.Cmd", true)
                    .GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                    .Invoke(null, new object[] { new string[0] });
            }
        }

        // ---- job ----

        [Fact]
        public void Import_batch_creates_folders_for_two_declarations_marks_them_and_a_second_run_changes_nothing()
        {
            Db.Ready();
            string cliente = Cuit(), despachante = Cuit();
            Agente(Unique("Importador "), cliente);
            Agente(Unique("Despachante "), despachante);
            // An import and an export subregime, so the batch must open two separate folders.
            string impo = Unique("26001IC04"), expo = Unique("26001EC01");
            string carpetaImpo = Unique("CI"), carpetaExpo = Unique("CE");
            Declaracion(impo, "IC04", carpetaImpo, cliente, despachante);
            Declaracion(expo, "EC01", carpetaExpo, cliente, despachante);

            // Both own despachos are left out of the restore, so they keep the flag 1 checked
            // below.
            RunBatch(impo, expo);

            SeguimientoOperaciones a = SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(impo);
            Assert.NotNull(a);
            SeguimientoEstado1 e1 = SeguimientoEstado1DA.SeguimientoEstado1SelectById(a.Id);
            // The import folder keeps the declaration's own reference and subregime, and its state
            // 4 row is marked officialised.
            Assert.Equal(carpetaImpo, e1.VuestraReferencia);
            Assert.Equal("IC04", e1.IdSubRegimen);
            Assert.Equal(1, SeguimientoEstado4DA.SeguimientoEstado4SelectById(a.Id).EstadoOficializacion);
            SeguimientoOperaciones b = SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(expo);
            Assert.NotNull(b);
            Assert.NotEqual(a.Id, b.Id);
            Assert.Equal(1, Flag(impo));
            Assert.Equal(1, Flag(expo));

            int antes = Carpetas();
            // Second run: both flags are 1, so neither declaration is pending any more. The count
            // stays the same and the import keeps the same folder id.
            RunBatch(impo, expo);
            Assert.Equal(antes, Carpetas());
            Assert.Equal(a.Id, SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(impo).Id);
        }

        // ---- rules ----

        [Fact]
        public void A_declaration_for_an_open_folder_of_its_subregime_is_written_into_that_folder()
        {
            Db.Ready();
            string carpeta = Unique("AT");
            // Opens a folder by hand in subregime IC04 with officialisation state 0, so the
            // pending query sees it as open.
            int id = SeguimientoEstado1DA.SeguimientoEstado1Insert(new SeguimientoEstado1
            { Carpeta = carpeta, IdSubRegimen = "IC04", Cliente = "Cliente", GrupoId = 1, FechaCreacion = DateTime.Now, FechaModificacion = DateTime.Now, Estado = 1 });
            SeguimientoEstado4DA.SeguimientoEstado4Insert(new SeguimientoEstado4 { Id = id, Carpeta = carpeta, EstadoOficializacion = 0 });
            // An open folder has no officialisation date (SeguimientoOperaciones.Oficializado = 'no');
            // the 004 entity fills the date with DateTime.Now on insert, so it is cleared here.
            using (SqlConnection cn = Configuracion.Connection)
            using (SqlCommand cmd = new SqlCommand("UPDATE SeguimientoEstado4 SET FechaOficializacion = NULL WHERE Id = @id", cn))
            {
                cn.Open();
                cmd.Parameters.AddWithValue("@id", id);
                cmd.ExecuteNonQuery();
            }
            string despacho = Unique("26001IC04"), cliente = Cuit();
            // The declaration's own reference is this folder's name; the pending list below pairs
            // the two by it and reports the folder's id.
            Declaracion(despacho, "IC04", carpeta, cliente, Cuit());

            List<Privenex.BO.Seguimiento.SetOficializacion.OficializacionesPendientes> pendientes = Privenex.BO.Seguimiento.SetOficializacion.OficializacionesProcesoRetBO.GetDespachosOficializadosPendientesAsociar();
            Privenex.BO.Seguimiento.SetOficializacion.OficializacionesPendientes p = Assert.Single(pendientes, x => x.NumeroDespacho == despacho);
            Assert.Equal(id, p.IdSeguimiento);
            // FECHA_OFICIALIZACION is stored as text and comes back as a DateTime at midnight of
            // that day.
            Assert.Equal(new DateTime(2026, 11, 2), p.FechaOficializacion);
            Assert.Equal(cliente, p.CuitImpoExpo);

            // While another session holds a write open, the update fails: nothing is attached and
            // the answer says so.
            using (SqlConnection cn = Configuracion.Connection)
            {
                cn.Open();
                using (SqlTransaction tx = cn.BeginTransaction())
                using (SqlCommand cmd = new SqlCommand("UPDATE SeguimientoEstado4 SET EstadoOficializacion = 0 WHERE Id = @id", cn, tx))
                {
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                    // The call runs while this transaction still holds its uncommitted update, and
                    // it must return false rather than throw. Rollback comes only after it, so the
                    // lock lasts for the whole call.
                    Assert.False(Privenex.BO.Seguimiento.SetOficializacion.SimupOficializacion.DispararSimupSetOficializacionV2(carpeta, despacho));
                    tx.Rollback();
                }
            }
            // NumeroOficializacion is still null: the failed call attached nothing.
            Assert.Null(SeguimientoEstado4DA.SeguimientoEstado4SelectById(id).NumeroOficializacion);

            int antes = Carpetas();
            // Now the batch attaches the declaration to the existing folder. The count stays,
            // state 4 carries the despacho with state 1, and the declaration leaves the pending
            // list.
            RunBatch(despacho);
            Assert.Equal(antes, Carpetas());
            SeguimientoEstado4 e4 = SeguimientoEstado4DA.SeguimientoEstado4SelectById(id);
            Assert.Equal(despacho, e4.NumeroOficializacion);
            Assert.Equal(1, e4.EstadoOficializacion);
            Assert.Equal(1, Flag(despacho));
            Assert.DoesNotContain(Privenex.BO.Seguimiento.SetOficializacion.OficializacionesProcesoRetBO.GetDespachosOficializadosPendientesAsociar(), x => x.NumeroDespacho == despacho);
        }

        [Fact]
        public void A_declaration_that_already_has_a_folder_is_skipped()
        {
            Db.Ready();
            string cliente = Cuit(), despachante = Cuit();
            Agente(Unique("Importador "), cliente);
            Agente(Unique("Despachante "), despachante);
            string despacho = Unique("26001IC04");
            Declaracion(despacho, "IC04", Unique("CI"), cliente, despachante);
            int usuario = 1, grupo = 1;
            using (new DialogCloser())
            {
                // Calls folder creation directly with user 1 and group 1. The second call uses
                // another reference but the same despacho and must add no row, because a folder
                // already exists for that despacho.
                SeguimientoImportarCarpetas.CrearCarpetas_SIMIS_DesdeProcesoRET(Unique("CI"), despacho, usuario, grupo, 1);
                int antes = Carpetas();
                Assert.NotNull(SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(despacho));
                SeguimientoImportarCarpetas.CrearCarpetas_SIMIS_DesdeProcesoRET(Unique("CI"), despacho, usuario, grupo, 1);
                Assert.Equal(antes, Carpetas());
            }
        }

        [Fact]
        public void A_second_run_that_gets_a_SIMI_again_opens_no_second_folder()
        {
            Db.Ready();
            string cliente = Cuit(), despachante = Cuit();
            Agente(Unique("Importador "), cliente);
            Agente(Unique("Despachante "), despachante);
            string simi = Unique("26001SIMI");
            Declaracion(simi, "SIMI", Unique("CS"), cliente, despachante);
            int antes = Carpetas();
            RunBatch(simi);
            Assert.Equal(antes + 1, Carpetas());
            // Resets the SIMI to pending so the second batch receives it again; the unchanged
            // count shows no second folder for a despacho that already has one.
            Pendientes(new List<string> { simi });
            RunBatch(simi);
            Assert.Equal(antes + 1, Carpetas());
        }

        [Fact]
        public void The_DJAI_grid_lists_an_imported_SIMI_with_its_state()
        {
            Db.Ready();
            string cliente = Cuit(), despachante = Cuit();
            Agente(Unique("Importador "), cliente);
            Agente(Unique("Despachante "), despachante);
            string simi = Unique("26001SIMI"), carpeta = Unique("CS");
            Declaracion(simi, "SIMI", carpeta, cliente, despachante);
            RunBatch(simi);
            // Finds the folder by matching the reference against either Carpeta or
            // VuestraReferencia.
            SeguimientoEstado1 e1 = SeguimientoEstado1DA.SelectByCarpetaOVuestraReferencia(carpeta, carpeta);
            using (System.Windows.Forms.DataGridView dgv = new System.Windows.Forms.DataGridView())
            {
                // Fills a grid with the folder's single DJAI state row; column 1 must show the
                // despacho and column 2 the state text.
                UtilDJAI.llenarGrillaDjai(dgv, new List<SeguimientoEstadoDjai> { SqlFactoryDA.getSeguimientoEstadoDjaiDA().selectById(e1.Id) });
                Assert.Equal(simi, dgv[1, 0].Value);
                Assert.Equal("OFICIALIZADA", dgv[2, 0].Value);
            }
        }

        [Fact]
        public void A_declaration_whose_client_is_unknown_opens_no_folder_and_a_batch_without_pending_ends_cleanly()
        {
            Db.Ready();
            string despacho = Unique("26001IC04");
            // Neither random CUIT has an agent, so the client cannot be resolved.
            Declaracion(despacho, "IC04", Unique("CI"), Cuit(), Cuit());
            int antes = Carpetas();
            RunBatch(despacho);
            Assert.Equal(antes, Carpetas());
            Assert.Null(SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(despacho));
            // The declaration is still flagged processed and leaves the pending list, even though
            // no folder was opened.
            Assert.Equal(1, Flag(despacho));
            Assert.DoesNotContain(CaratulaDA.getListaCaratulaOficializadas(), c => c.Despacho == despacho);

            // with nothing pending the batch opens nothing and ends without an error
            List<string> pendientes = CaratulaDA.getListaCaratulaOficializadas().Select(c => c.Despacho).ToList();
            // Marks every pending declaration processed so Main finds an empty list; the finally
            // block sets them all back to flag 0 with no flag date.
            foreach (string d in pendientes) CaratulaDA.setFlagSeguimientoProcesada(d);
            try
            {
                Assert.Empty(CaratulaDA.getListaCaratulaOficializadas());
                // Called directly rather than through RunBatch, because the pending list is
                // already empty and this finally block restores it.
                Main();
                Assert.Equal(antes, Carpetas());
            }
            finally { Pendientes(pendientes); }
        }
    }
}
