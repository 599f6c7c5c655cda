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
        private static readonly Random Rnd = new Random();

        private static string Cuit() { lock (Rnd) return "30-" + Rnd.Next(10000000, 99999999) + "-" + Rnd.Next(0, 9); }

        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        private static void Agente(string nombre, string cuit)
        {
            Assert.Equal(0, TalsaNia.Dao.AgentesDA.AgentesInsert(new TalsaNia.Dao.Agentes
            { Nombre = nombre, Tipo = "C", Mails = "cliente@example.com", Documento_Numero = cuit, Creadoel = DateTime.Now, Modificadoel = DateTime.Now }));
        }

        private static void Declaracion(string despacho, string destinacion, string carpeta, string cuitCliente, string cuitDespachante)
        {
            Assert.Equal(0, CARATULA_CARATULADA.CARATULA_CARATULAInsert(new CARATULA_CARATULA
            {
                DESPACHO = despacho, DESTINACION = destinacion, IDENTIFICADOR_PROPIO = carpeta, CUIT_IMPO_EXPO = cuitCliente,
                NOMBRE_IMPO_EXPO = "Importador", CUIT_DESPACHANTE = cuitDespachante, TIPO_IMPO_EXPO = destinacion.Substring(0, 1),
                FECHA_OFICIALIZACION = "2026-11-02 00:00:00", COD_ADUANA = "001"
            }));
            // The header queries join the declaration's item lines (another system writes them).
            using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
            using (SqlCommand cmd = new SqlCommand("INSERT INTO ITEMS_ARTICULOS (IDN_DESPACHO, NRO_ITEM, PAIS_PROCEDENCIA, MONTO_FOB_DIV, MONTO_FOB_DOL, AJUSTE_A_INCLUIR, AJUSTE_A_DEDUCIR) VALUES (@d, '1', '203', '100.00', '100.00', '0', '0')", cn))
            {
                cn.Open();
                cmd.Parameters.AddWithValue("@d", despacho);
                cmd.ExecuteNonQuery();
            }
        }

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

        private static int Carpetas()
        {
            using (SqlConnection cn = Configuracion.Connection)
            using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM SeguimientoEstado1", cn))
            {
                cn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        private static void RunBatch()
        {
            using (new DialogCloser())
            {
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
            string impo = Unique("26001IC04"), expo = Unique("26001EC01");
            string carpetaImpo = Unique("CI"), carpetaExpo = Unique("CE");
            Declaracion(impo, "IC04", carpetaImpo, cliente, despachante);
            Declaracion(expo, "EC01", carpetaExpo, cliente, despachante);

            RunBatch();

            SeguimientoOperaciones a = SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(impo);
            Assert.NotNull(a);
            SeguimientoEstado1 e1 = SeguimientoEstado1DA.SeguimientoEstado1SelectById(a.Id);
            Assert.Equal(carpetaImpo, e1.VuestraReferencia);
            Assert.Equal("IC04", e1.IdSubRegimen);
            Assert.Equal(1, SeguimientoEstado4DA.SeguimientoEstado4SelectById(a.Id).EstadoOficializacion);
            SeguimientoOperaciones b = SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(expo);
            Assert.NotNull(b);
            Assert.NotEqual(a.Id, b.Id);
            Assert.Equal(1, Flag(impo));
            Assert.Equal(1, Flag(expo));

            int antes = Carpetas();
            RunBatch();
            Assert.Equal(antes, Carpetas());
            Assert.Equal(a.Id, SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(impo).Id);
        }

        // ---- rules ----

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
            SeguimientoImportarCarpetas.CrearCarpetas_SIMIS_DesdeProcesoRET(Unique("CI"), despacho, usuario, grupo, 1);
            int antes = Carpetas();
            Assert.NotNull(SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(despacho));
            SeguimientoImportarCarpetas.CrearCarpetas_SIMIS_DesdeProcesoRET(Unique("CI"), despacho, usuario, grupo, 1);
            Assert.Equal(antes, Carpetas());
        }

        [Fact]
        public void A_declaration_whose_client_is_unknown_opens_no_folder_and_a_batch_without_pending_ends_cleanly()
        {
            Db.Ready();
            string despacho = Unique("26001IC04");
            Declaracion(despacho, "IC04", Unique("CI"), Cuit(), Cuit());
            int antes = Carpetas();
            RunBatch();
            Assert.Equal(antes, Carpetas());
            Assert.Null(SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(despacho));
            Assert.Equal(1, Flag(despacho));
            Assert.Empty(CaratulaDA.getListaCaratulaOficializadas());
            RunBatch();
            Assert.Equal(antes, Carpetas());
        }
    }
}
