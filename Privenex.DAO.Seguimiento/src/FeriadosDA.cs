/*
 * Reads and writes holiday records (Feriados objects with ID, Anio, Mes and Dia) through SQL
 * Server stored procedures. Most methods follow the same path: open a connection from
 * Configuracion.Connection, build a stored-procedure command with a 90-second timeout, run it, and
 * map any result rows column by column into new Feriados objects. Failures are logged through
 * MyLog, most are also shown in a modal MessageBox, and then they become a sentinel result: -1 for
 * the int methods, null for the list and single-record methods, and true for every Exist method.
 */
namespace Privenex.DAO.Seguimiento
{
    using Privenex.Util.Crud;
    using Privenex.Util.Log;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    /// <summary>
    /// Static and without fields, so no state survives between calls and the methods can be called
    /// in any order, each one opening and disposing its own command and connection.
    /// </summary>
    public static class FeriadosDA
    {

        #region [ Insert ]

        /// <summary>
        /// Inserts one record and returns the new ID, or -1 when the procedure reports failure or
        /// an exception occurs. On success the argument is changed in place, because its ID
        /// property is overwritten with the generated value.
        /// </summary>
        public static int FeriadosInsert(Feriados feriados)
        {
            try
            {
                // The using block disposes the connection when the block ends, including when a
                // return or an exception leaves it early.
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {

                        // The connection is opened before the command is attached. ExecuteNonQuery
                        // needs an open connection and throws otherwise, which ends up in the
                        // catch below.
                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_FeriadosInsert";
                        // The timeout is in seconds; a procedure that runs longer throws a
                        // SqlException, which the catch turns into -1.
                        comando.CommandTimeout = 90;
                        // Output parameter: nothing is sent for it, and the procedure fills it in.
                        // Its value can only be read after ExecuteNonQuery has run.
                        SqlParameter oID = comando.Parameters.Add("@ID", SqlDbType.Int);
                        oID.Direction = ParameterDirection.Output;
                        comando.Parameters.AddWithValue("@Anio", feriados.Anio);
                        comando.Parameters.AddWithValue("@Mes", feriados.Mes);
                        comando.Parameters.AddWithValue("@Dia", feriados.Dia);
                        // A ReturnValue parameter receives the integer from the procedure's RETURN
                        // statement, which is a separate channel from the @ID output.
                        SqlParameter returnValue = comando.Parameters.Add("@Return", SqlDbType.Int);
                        returnValue.Direction = ParameterDirection.ReturnValue;


                        // Output and return values are filled in only once execution finishes, so
                        // both reads below must come after this call.
                        comando.ExecuteNonQuery();

                        // Any positive return code counts as failure. For example, a return of 1
                        // logs and yields -1 without touching feriados.ID. A return of 0 with @ID
                        // set to 15 writes 15 into feriados.ID and returns 15.
                        if (Convert.ToInt32(returnValue.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        // Seteo del ID auto-correlativo insertado.

                        feriados.ID = Convert.ToInt32(oID.Value);
                        // Returns the same value that was just stored in the caller's object, so
                        // the return value and feriados.ID agree after a successful insert.
                        return feriados.ID;

                    }
                }
            }
            catch (Exception error)
            {
                // Any exception (connection, timeout, conversion) is logged, then shown in a modal
                // box that blocks the calling thread until dismissed, and then reported as -1.
                // That is the same value used for a positive return code.
                MyLog.getLog().Error("Error:" + error.Message);
                MessageBox.Show(error.Message, "FeriadosDA->FeriadosInsert");
                return -1;
            }
        }

        #endregion

        #region [ Update ]

        /// <summary>
        /// Updates the year, month and day of the row with feriados.ID. It returns whatever count
        /// ExecuteNonQuery reports, or -1 after an exception; the argument object is not changed.
        /// </summary>
        public static int FeriadosUpDate(Feriados feriados)
        {
            try
            {
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {

                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_FeriadosUpdate";
                        comando.CommandTimeout = 90;
                        // All four values go in with AddWithValue, so each is sent as an int
                        // parameter inferred from the C# type. @ID selects the row and the other
                        // three are the new values.
                        comando.Parameters.AddWithValue("@ID", feriados.ID);
                        comando.Parameters.AddWithValue("@Anio", feriados.Anio);
                        comando.Parameters.AddWithValue("@Mes", feriados.Mes);
                        comando.Parameters.AddWithValue("@Dia", feriados.Dia);
                        // The returned count comes straight from the driver. A caller comparing it
                        // with 1 relies on what the procedure reports about affected rows.
                        return comando.ExecuteNonQuery();

                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                MessageBox.Show(error.Message, "FeriadosDA->FeriadosUpDate");
                // -1 is the only marker of an exception here; the log entry and the message box
                // carry the details.
                return -1;
            }
        }

        #endregion

        /// <summary>
        /// Returns null for any form without opening a connection or running a procedure.
        /// </summary>
        public static List<Feriados> SelectBy(ICRUD form)
        {
            return null;
        }

        #region[ByAnio]

        /// <summary>
        /// Lists every record whose year matches anio by calling the dynamic-load procedure with
        /// only the year filter set. It returns an empty list when nothing matches and null after
        /// an error.
        /// </summary>
        public static List<Feriados> SelectByAnio(int anio)
        {
            try
            {
                // Declared outside the try so that the finally block can still see the reader when
                // execution returns or throws from inside the using blocks.
                SqlDataReader rsDatos = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {

                            connection.Open();

                            // Created before the query runs, so a query that yields no rows
                            // returns this empty list rather than null. That lets callers tell "no
                            // matches" from "error".
                            List<Feriados> list = new List<Feriados>();

                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_FeriadosLoadDynamically";
                            command.CommandTimeout = 90;
                            // Only @Anio carries a value; @ID, @Mes and @Dia are sent as SQL NULL.
                            // How the procedure treats a NULL filter is decided inside the
                            // procedure.
                            command.Parameters.AddWithValue("@ID", DBNull.Value);
                            command.Parameters.AddWithValue("@Anio", anio);
                            command.Parameters.AddWithValue("@Mes", DBNull.Value);
                            command.Parameters.AddWithValue("@Dia", DBNull.Value);

                            rsDatos = command.ExecuteReader();

                            // Each row becomes a new Feriados object, and the list keeps the order
                            // in which the procedure returns the rows.
                            while (rsDatos.Read())
                            {
                                Feriados feriados = new Feriados();

                                // Each column is checked for DBNull before conversion, because
                                // Convert.ToInt32 on DBNull.Value throws. A NULL column leaves
                                // that property as the new object has it.
                                if (!(Convert.IsDBNull(rsDatos["ID"])))
                                {
                                    // Convert.ToInt32 accepts any numeric column type the
                                    // procedure returns, such as smallint or bigint. A bigint
                                    // above Int32.MaxValue throws an OverflowException, which the
                                    // catch turns into null.
                                    feriados.ID = Convert.ToInt32(rsDatos["ID"]);
                                }

                                if (!(Convert.IsDBNull(rsDatos["Anio"])))
                                {
                                    feriados.Anio = Convert.ToInt32(rsDatos["Anio"]);
                                }

                                if (!(Convert.IsDBNull(rsDatos["Mes"])))
                                {
                                    feriados.Mes = Convert.ToInt32(rsDatos["Mes"]);
                                }

                                if (!(Convert.IsDBNull(rsDatos["Dia"])))
                                {
                                    feriados.Dia = Convert.ToInt32(rsDatos["Dia"]);
                                }

                                list.Add(feriados);
                            }
                            // Returning here first disposes the command and the connection through
                            // the using blocks, and only then runs the finally block that closes
                            // the reader.
                            return list;

                        }
                    }
                }
                catch (Exception error)
                {
                    // The inner catch handles failures from opening, executing or reading. It
                    // logs, shows a modal box captioned SelectByFeriados, and returns null.
                    MyLog.getLog().Error("Error:" + error.Message);
                    MessageBox.Show(error.Message, "FeriadosDA->SelectByFeriados");
                    return null;
                }
                finally
                {
                    // The reader stays null if the failure happened before ExecuteReader, so the
                    // null check avoids a NullReferenceException in the cleanup.
                    if (rsDatos != null)
                    {
                        rsDatos.Close();
                    }
                }
            }
            catch (Exception error)
            {
                // The outer catch only sees exceptions that escape the inner handler, such as one
                // thrown while closing the reader or by the message box. It logs them and returns
                // null without showing another box.
                MyLog.getLog().Error("Error:" + error.Message);
                return null;
            }
        }

        /// <summary>
        /// Reports whether at least one record with year anio exists, using the same procedure and
        /// parameters as SelectByAnio but reading at most one row.
        /// </summary>
        public static bool ExistByAnio(int anio)
        {
            try
            {
                SqlDataReader rsDatos = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {

                            connection.Open();

                            List<Feriados> list = new List<Feriados>();

                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_FeriadosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@ID", DBNull.Value);
                            command.Parameters.AddWithValue("@Anio", anio);
                            command.Parameters.AddWithValue("@Mes", DBNull.Value);
                            command.Parameters.AddWithValue("@Dia", DBNull.Value);

                            rsDatos = command.ExecuteReader();

                            // One Read call is enough: any first row means true, and the remaining
                            // rows are not fetched before the reader is closed.
                            if (rsDatos.Read())
                            {
                                return true;
                            }
                            return false;

                        }
                    }
                }
                catch (Exception error)
                {
                    MyLog.getLog().Error("Error:" + error.Message);
                    MessageBox.Show(error.Message, "FeriadosDA->ExistByFeriados");
                    // After an error the answer is true, not false. A caller that checks for
                    // existence before inserting will therefore skip the insert when the query
                    // fails.
                    return true;
                }
                finally
                {
                    if (rsDatos != null)
                    {
                        rsDatos.Close();
                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                // The outer handler also answers true, so no path through this method returns
                // false unless the query succeeded with zero rows.
                return true;
            }
        }

        #endregion

        #region[ByMes]

        public static List<Feriados> SelectByMes(int mes)
        {
            try
            {
                SqlDataReader rsDatos = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {

                            connection.Open();

                            List<Feriados> list = new List<Feriados>();

                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_FeriadosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@ID", DBNull.Value);
                            command.Parameters.AddWithValue("@Anio", DBNull.Value);
                            // The month is the only non-NULL filter; anio and dia go as SQL NULL.
                            command.Parameters.AddWithValue("@Mes", mes);
                            command.Parameters.AddWithValue("@Dia", DBNull.Value);

                            rsDatos = command.ExecuteReader();

                            // The row mapping is identical to the year variant: the same four
                            // columns, and each one is checked for DBNull before conversion.
                            while (rsDatos.Read())
                            {
                                Feriados feriados = new Feriados();

                                if (!(Convert.IsDBNull(rsDatos["ID"])))
                                {
                                    feriados.ID = Convert.ToInt32(rsDatos["ID"]);
                                }

                                if (!(Convert.IsDBNull(rsDatos["Anio"])))
                                {
                                    feriados.Anio = Convert.ToInt32(rsDatos["Anio"]);
                                }

                                if (!(Convert.IsDBNull(rsDatos["Mes"])))
                                {
                                    feriados.Mes = Convert.ToInt32(rsDatos["Mes"]);
                                }

                                if (!(Convert.IsDBNull(rsDatos["Dia"])))
                                {
                                    feriados.Dia = Convert.ToInt32(rsDatos["Dia"]);
                                }

                                list.Add(feriados);
                            }
                            // An empty list means the query succeeded with no matches for this
                            // month; null is reserved for the error paths below.
                            return list;

                        }
                    }
                }
                catch (Exception error)
                {
                    MyLog.getLog().Error("Error:" + error.Message);
                    // The caption matches the one in SelectByAnio, so the box alone does not tell
                    // which single-filter select failed; the stack of calls is not logged either,
                    // only the message.
                    MessageBox.Show(error.Message, "FeriadosDA->SelectByFeriados");
                    return null;
                }
                finally
                {
                    if (rsDatos != null)
                    {
                        rsDatos.Close();
                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                return null;
            }
        }

        /// <summary>
        /// Reports whether any record has month mes, reading only the first row the procedure
        /// returns.
        /// </summary>
        public static bool ExistByMes(int mes)
        {
            try
            {
                SqlDataReader rsDatos = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {

                            connection.Open();

                            List<Feriados> list = new List<Feriados>();

                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_FeriadosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@ID", DBNull.Value);
                            command.Parameters.AddWithValue("@Anio", DBNull.Value);
                            command.Parameters.AddWithValue("@Mes", mes);
                            command.Parameters.AddWithValue("@Dia", DBNull.Value);

                            rsDatos = command.ExecuteReader();

                            // Returns as soon as the first row is seen; the reader is still closed
                            // in the finally block.
                            if (rsDatos.Read())
                            {
                                return true;
                            }
                            return false;

                        }
                    }
                }
                catch (Exception error)
                {
                    MyLog.getLog().Error("Error:" + error.Message);
                    MessageBox.Show(error.Message, "FeriadosDA->ExistByFeriados");
                    // As in the other Exist methods, an error is reported as true after logging
                    // and showing the message.
                    return true;
                }
                finally
                {
                    if (rsDatos != null)
                    {
                        rsDatos.Close();
                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                return true;
            }
        }

        #endregion

        #region[ByDia]

        /// <summary>
        /// Same flow as SelectByAnio, but filters on day only, so matches can come from any year
        /// and month.
        /// </summary>
        public static List<Feriados> SelectByDia(int dia)
        {
            try
            {
                SqlDataReader rsDatos = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {

                            connection.Open();

                            List<Feriados> list = new List<Feriados>();

                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_FeriadosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@ID", DBNull.Value);
                            command.Parameters.AddWithValue("@Anio", DBNull.Value);
                            command.Parameters.AddWithValue("@Mes", DBNull.Value);
                            // The day is the only non-NULL filter sent to the procedure.
                            command.Parameters.AddWithValue("@Dia", dia);

                            rsDatos = command.ExecuteReader();

                            while (rsDatos.Read())
                            {
                                Feriados feriados = new Feriados();

                                if (!(Convert.IsDBNull(rsDatos["ID"])))
                                {
                                    feriados.ID = Convert.ToInt32(rsDatos["ID"]);
                                }

                                if (!(Convert.IsDBNull(rsDatos["Anio"])))
                                {
                                    feriados.Anio = Convert.ToInt32(rsDatos["Anio"]);
                                }

                                if (!(Convert.IsDBNull(rsDatos["Mes"])))
                                {
                                    feriados.Mes = Convert.ToInt32(rsDatos["Mes"]);
                                }

                                if (!(Convert.IsDBNull(rsDatos["Dia"])))
                                {
                                    feriados.Dia = Convert.ToInt32(rsDatos["Dia"]);
                                }

                                list.Add(feriados);
                            }
                            // The list holds one entry per row read, and it is empty, not null,
                            // when no row matched.
                            return list;

                        }
                    }
                }
                catch (Exception error)
                {
                    MyLog.getLog().Error("Error:" + error.Message);
                    MessageBox.Show(error.Message, "FeriadosDA->SelectByFeriados");
                    // null marks an error for this method; the outer catch below returns null as
                    // well.
                    return null;
                }
                finally
                {
                    if (rsDatos != null)
                    {
                        rsDatos.Close();
                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                return null;
            }
        }

        /// <summary>
        /// Reports whether any record has day dia, reading at most one row from the dynamic-load
        /// procedure.
        /// </summary>
        public static bool ExistByDia(int dia)
        {
            try
            {
                SqlDataReader rsDatos = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {

                            connection.Open();

                            List<Feriados> list = new List<Feriados>();

                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_FeriadosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@ID", DBNull.Value);
                            command.Parameters.AddWithValue("@Anio", DBNull.Value);
                            command.Parameters.AddWithValue("@Mes", DBNull.Value);
                            command.Parameters.AddWithValue("@Dia", dia);

                            rsDatos = command.ExecuteReader();

                            // At least one row means true; zero rows means false.
                            if (rsDatos.Read())
                            {
                                return true;
                            }
                            return false;

                        }
                    }
                }
                catch (Exception error)
                {
                    MyLog.getLog().Error("Error:" + error.Message);
                    MessageBox.Show(error.Message, "FeriadosDA->ExistByFeriados");
                    // The error path answers true, the same value as a successful match.
                    return true;
                }
                finally
                {
                    if (rsDatos != null)
                    {
                        rsDatos.Close();
                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                return true;
            }
        }

        #endregion

        #region[ByCompuesto]

        public static List<Feriados> SelectBy(int anio, int mes, int dia)
        {

            SqlDataReader rsDatos = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {

                        connection.Open();

                        List<Feriados> list = new List<Feriados>();

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_FeriadosLoadDynamically";
                        command.CommandTimeout = 90;
                        // With all three date parts set, a result with more than one entry means
                        // several records share that year, month and day.
                        command.Parameters.AddWithValue("@ID", DBNull.Value);
                        command.Parameters.AddWithValue("@Anio", anio);
                        command.Parameters.AddWithValue("@Mes", mes);
                        command.Parameters.AddWithValue("@Dia", dia);

                        rsDatos = command.ExecuteReader();

                        // The mapping is the same as in the other select methods, including the
                        // DBNull checks before each conversion.
                        while (rsDatos.Read())
                        {
                            Feriados feriados = new Feriados();

                            if (!(Convert.IsDBNull(rsDatos["ID"])))
                            {
                                feriados.ID = Convert.ToInt32(rsDatos["ID"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Anio"])))
                            {
                                feriados.Anio = Convert.ToInt32(rsDatos["Anio"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Mes"])))
                            {
                                feriados.Mes = Convert.ToInt32(rsDatos["Mes"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Dia"])))
                            {
                                feriados.Dia = Convert.ToInt32(rsDatos["Dia"]);
                            }

                            list.Add(feriados);
                        }
                        // Returns the filled list, which is empty when no record has that exact
                        // combination.
                        return list;

                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                MessageBox.Show(error.Message, "FeriadosDA->SelectBy");
                // Errors inside the try become null after logging and a modal box captioned
                // SelectBy.
                return null;
            }
            finally
            {
                if (rsDatos != null)
                {
                    rsDatos.Close();
                }
            }
        }

        /// <summary>
        /// Reports whether a record exists for the exact year, month and day, using the same
        /// parameters as the three-argument SelectBy and reading only the first row.
        /// </summary>
        public static bool ExistBy(int anio, int mes, int dia)
        {
            try
            {
                SqlDataReader rsDatos = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {

                            connection.Open();

                            List<Feriados> list = new List<Feriados>();

                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_FeriadosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@ID", DBNull.Value);
                            command.Parameters.AddWithValue("@Anio", anio);
                            command.Parameters.AddWithValue("@Mes", mes);
                            command.Parameters.AddWithValue("@Dia", dia);

                            rsDatos = command.ExecuteReader();

                            // Only the first row is read; the count of matching rows does not
                            // change the answer.
                            if (rsDatos.Read())
                            {
                                return true;
                            }
                            return false;

                        }
                    }
                }
                catch (Exception error)
                {
                    MyLog.getLog().Error("Error:" + error.Message);
                    MessageBox.Show(error.Message, "FeriadosDA->ExistByFeriados");
                    // An error answers true, so a duplicate check built on this method refuses the
                    // operation rather than allowing it when the query fails.
                    return true;
                }
                finally
                {
                    if (rsDatos != null)
                    {
                        rsDatos.Close();
                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                // Exceptions that escape the inner handler, such as one thrown while closing the
                // reader, are logged and also answered with true.
                return true;
            }
        }

        /// <summary>
        /// Lists the records matching id, anio, mes and dia all at once by sending all four filters
        /// as values. It returns an empty list when nothing matches and null after an error caught
        /// inside the try.
        /// </summary>
        public static List<Feriados> SelectBy(int id, int anio, int mes, int dia)
        {

            SqlDataReader rsDatos = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {

                        connection.Open();

                        List<Feriados> list = new List<Feriados>();

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_FeriadosLoadDynamically";
                        command.CommandTimeout = 90;
                        // @ID is sent as a value here as well, unlike the other dynamic-load
                        // calls, which send it as NULL.
                        command.Parameters.AddWithValue("@ID", id);
                        command.Parameters.AddWithValue("@Anio", anio);
                        command.Parameters.AddWithValue("@Mes", mes);
                        command.Parameters.AddWithValue("@Dia", dia);

                        rsDatos = command.ExecuteReader();

                        // Each row read is mapped into its own Feriados object, with the same
                        // DBNull checks as elsewhere.
                        while (rsDatos.Read())
                        {
                            Feriados feriados = new Feriados();

                            if (!(Convert.IsDBNull(rsDatos["ID"])))
                            {
                                feriados.ID = Convert.ToInt32(rsDatos["ID"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Anio"])))
                            {
                                feriados.Anio = Convert.ToInt32(rsDatos["Anio"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Mes"])))
                            {
                                feriados.Mes = Convert.ToInt32(rsDatos["Mes"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Dia"])))
                            {
                                feriados.Dia = Convert.ToInt32(rsDatos["Dia"]);
                            }

                            list.Add(feriados);
                        }
                        // An empty list means no row satisfied every filter.
                        return list;

                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                MessageBox.Show(error.Message, "FeriadosDA->SelectBy");
                // The single try block means only exceptions inside it are turned into null; one
                // thrown from the finally block propagates.
                return null;
            }
            finally
            {
                if (rsDatos != null)
                {
                    rsDatos.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns every record that the load-all procedure yields, with no parameters sent. The
        /// list is empty for an empty result and null after an error.
        /// </summary>
        public static List<Feriados> SelectAll()
        {

            SqlDataReader rsDatos = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {

                        connection.Open();

                        List<Feriados> list = new List<Feriados>();

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        // This procedure takes no parameters, so none are added to the command.
                        command.CommandText = "proc_FeriadosLoadAll";
                        command.CommandTimeout = 90;

                        rsDatos = command.ExecuteReader();

                        // The mapping is the same four-column copy as in the filtered selects, so
                        // the column names must match in both procedures.
                        while (rsDatos.Read())
                        {
                            Feriados feriados = new Feriados();

                            if (!(Convert.IsDBNull(rsDatos["ID"])))
                            {
                                feriados.ID = Convert.ToInt32(rsDatos["ID"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Anio"])))
                            {
                                feriados.Anio = Convert.ToInt32(rsDatos["Anio"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Mes"])))
                            {
                                feriados.Mes = Convert.ToInt32(rsDatos["Mes"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Dia"])))
                            {
                                feriados.Dia = Convert.ToInt32(rsDatos["Dia"]);
                            }

                            list.Add(feriados);
                        }
                        // The list order is the order in which the procedure returns the rows.
                        return list;

                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                MessageBox.Show(error.Message, "FeriadosDA->SelectAll");
                // null after an error, after logging and a modal box captioned SelectAll.
                return null;
            }
            finally
            {
                if (rsDatos != null)
                {
                    rsDatos.Close();
                }
            }
        }

        #region [ Delete By Id]

        /// <summary>
        /// Deletes the record with the given id through the delete procedure. It returns the count
        /// from ExecuteNonQuery, or -1 after an exception.
        /// </summary>
        public static int FeriadosDeleteById(int id)
        {
            try
            {
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {

                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_FeriadosDelete";
                        comando.CommandTimeout = 90;
                        // The id is the only parameter sent.
                        comando.Parameters.AddWithValue("@ID", id);
                        // If no row has this id, the result is whatever count the driver reports
                        // for the procedure; it is not turned into an error.
                        return comando.ExecuteNonQuery();

                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                MessageBox.Show(error.Message, "FeriadosDA->FeriadosDeleteById");
                // -1 marks an exception; the message is logged and shown before returning.
                return -1;
            }
        }

        #endregion

        /// <summary>
        /// Loads a single record by primary key. It returns the mapped object for the first row,
        /// and null both when no row exists and after an error, so callers cannot tell those two
        /// cases apart from the return value alone.
        /// </summary>
        public static Feriados FeriadosSelectById(int id)
        {

            SqlDataReader rsDatos = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {

                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_FeriadosLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        // Only @ID is sent; the procedure is expected to select by that key.
                        command.Parameters.AddWithValue("@ID", id);

                        rsDatos = command.ExecuteReader();

                        // if instead of while: only the first row is mapped even if the procedure
                        // returns more than one.
                        if (rsDatos.Read())
                        {
                            Feriados feriados = new Feriados();

                            if (!(Convert.IsDBNull(rsDatos["ID"])))
                            {
                                feriados.ID = Convert.ToInt32(rsDatos["ID"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Anio"])))
                            {
                                feriados.Anio = Convert.ToInt32(rsDatos["Anio"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Mes"])))
                            {
                                feriados.Mes = Convert.ToInt32(rsDatos["Mes"]);
                            }

                            if (!(Convert.IsDBNull(rsDatos["Dia"])))
                            {
                                feriados.Dia = Convert.ToInt32(rsDatos["Dia"]);
                            }

                            // Returning from inside the using blocks disposes the command and the
                            // connection first, and then the finally block closes the reader.
                            return feriados;
                        }
                        // No row for this id gives null.
                        return null;

                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                MessageBox.Show(error.Message, "FeriadosDA->Feriados");
                // Errors also give null, after logging and a modal box captioned Feriados.
                return null;
            }
            finally
            {
                if (rsDatos != null)
                {
                    rsDatos.Close();
                }
            }
        }

        #region [ Exist ]

        /// <summary>
        /// Reports whether a record with this primary key exists, by running the same procedure as
        /// FeriadosSelectById and checking for a first row.
        /// </summary>
        public static bool ExistById(int id)
        {
            SqlDataReader rsDatos = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {

                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_FeriadosLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@ID", id);
                        rsDatos = command.ExecuteReader();
                        // Any row at all means true; the columns are not read.
                        if (rsDatos.Read())
                        {
                            return true;
                        }
                        return false;

                    }
                }
            }
            catch (Exception error)
            {
                MyLog.getLog().Error("Error:" + error.Message);
                MessageBox.Show(error.Message, "FeriadosDA->Feriados");
                // An error answers true, after logging and showing the message. There is no outer
                // catch here, so an exception from closing the reader in the finally block
                // propagates to the caller.
                return true;
            }
            finally
            {
                if (rsDatos != null)
                {
                    rsDatos.Close();
                }
            }
        }

        #endregion
    }
}
