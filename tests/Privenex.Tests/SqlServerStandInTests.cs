using System;
using System.Data.SqlClient;
using System.Linq;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Xunit;

namespace Privenex.Tests
{
    /// <summary>
    /// The SQL Server stand-in seen through the project's own DA code: a transaction that
    /// the code rolls back on failure, and an error that reaches the caller as SqlException. Output
    /// parameters, return values and result sets with NULLs and dates are covered by the parts'
    /// tests (Seguimiento004ATests, ZaltanoTests, ProcesoRetTests).
    /// </summary>
    public class SqlServerStandInTests
    {
        private static readonly Random Rnd = new Random();

        [Fact]
        public void A_container_save_that_fails_midway_is_rolled_back_and_the_committed_rows_stay()
        {
            Db.Ready();
            int id = 900000000 + Rnd.Next(1, 99999999);
            DateTime salida = new DateTime(2026, 3, 5, 10, 30, 0);
            SeguimientoContenedores c = new SeguimientoContenedores { Id = id, Carpeta = "K" + id, NroBooking = "BK1", CantidadContenedores = 1 };
            DetalleSeguimientoContenedores a = new DetalleSeguimientoContenedores { Id = id, NroContenedor = "MSCU1111111", FechaSalida = salida, PesoBruto = 1200.5m };
            using (DialogCloser closer = new DialogCloser())
            {
                Assert.Equal(0, SeguimientoContenedoresDA.Upsert(c, new[] { a }));
                Assert.Empty(closer.Closed);

                // the header update, the delete of the lines and the first new line run before the
                // line of another Id throws; the transaction is disposed without Commit
                c.NroBooking = "BK2";
                DetalleSeguimientoContenedores b = new DetalleSeguimientoContenedores { Id = id, NroContenedor = "MSCU2222222" };
                DetalleSeguimientoContenedores ajena = new DetalleSeguimientoContenedores { Id = id + 1, NroContenedor = "MSCU3333333" };
                Assert.Equal(-1, SeguimientoContenedoresDA.Upsert(c, new[] { b, ajena }));
                Assert.Contains(closer.Closed, t => t.StartsWith("SeguimientoContenedoresDA->Upsert"));
                closer.Closed.Clear();

                SeguimientoContenedores kept = SeguimientoContenedoresDA.Select(id);
                Assert.Equal("BK1", kept.NroBooking);
                Assert.Equal("", kept.TipoBultos);                 // NULL read back through Convert.ToString
                DetalleSeguimientoContenedores line = SeguimientoContenedoresDA.SelectDetalle(id).Single();
                Assert.Equal("MSCU1111111", line.NroContenedor);
                Assert.Equal(salida, line.FechaSalida);
                Assert.Null(line.FechaDevolucion);                 // NULL date stays null
                Assert.Null(line.Unidades);
                Assert.Equal(1200.5m, line.PesoBruto);
                Assert.Empty(SeguimientoContenedoresDA.SelectDetalle(id + 1));
                Assert.Empty(closer.Closed);
            }
        }

        [Fact]
        public void An_empty_string_stored_through_the_DA_code_reads_back_as_an_empty_string_not_null()
        {
            Db.Ready();
            using (DialogCloser closer = new DialogCloser())
            {
                OrigenDestinoDA.OrigenDestinoDeleteById("");
                Assert.Equal(0, OrigenDestinoDA.OrigenDestinoInsert(new OrigenDestino { ID = "", Descripcion = "Sin codigo" }));
                Assert.Equal("", OrigenDestinoDA.SelectBy("", "Sin codigo").Single().ID);
                Assert.Empty(closer.Closed);
            }
        }

        [Fact]
        public void A_failing_statement_reaches_the_caller_of_HelperSQL_as_SqlException_and_leaves_the_transaction_to_it()
        {
            Db.Ready();
            try
            {
                SqlException ex = Assert.Throws<SqlException>(() => HelperSQL.ExecuteNonQuery("DELETE FROM TablaQueNoExiste WHERE Id = 1"));
                Assert.Equal("Invalid object name 'TablaQueNoExiste'.", ex.Errors[0].Message);
                Assert.StartsWith("Invalid object name 'TablaQueNoExiste'.", ex.Message);   // Mono repeats the text in Message; Errors holds one
                Assert.Equal(16, ex.Class);
                Assert.Equal(ex.Errors[0].Number, ex.Number);
                // HelperSQL began the transaction and left it open; the caller ends it
                Assert.NotNull(HelperSQL.SqlTran);
            }
            finally
            {
                if (HelperSQL.SqlTran != null) HelperSQL.SqlTran.Rollback();
                if (HelperSQL.SqlConn != null) HelperSQL.SqlConn.Close();
                HelperSQL.SqlTran = null;
                HelperSQL.SqlConn = null;
            }
        }
    }
}
