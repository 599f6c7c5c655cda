/*
 * Reads and writes SeguimientoPresuConceptos records through SQL Server stored procedures using
 * ADO.NET, with one static method per operation. Each method gets a connection from
 * Configuracion.Connection, opens it, runs a single stored procedure with a 90-second timeout, and
 * disposes the command and connection through nested using blocks. The class holds no fields, so
 * no order of calls is required. Queries copy every non-null column into a new object. Insert
 * writes the generated Id back into the object it was given, and update and delete return the
 * count from ExecuteNonQuery. Exceptions in the main try blocks are logged through MyLog, usually
 * shown in a MessageBox, and turned into -1, null or true depending on the return type.
 */
namespace Privenex.DAO.Seguimiento
{
    using Privenex.Util.Log;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    /// <summary>
    /// Static and without fields; every method builds its own connection and command. The filtered
    /// queries call proc_SeguimientoPresuConceptosLoadDynamically with the same thirteen column
    /// parameters each time, filling only the ones being searched and sending DBNull.Value for the
    /// rest. Lookups by key use proc_SeguimientoPresuConceptosLoadByPrimaryKey, and listing
    /// everything uses proc_SeguimientoPresuConceptosLoadAll.
    /// </summary>
    public static class SeguimientoPresuConceptosDA
    {
        /// <summary>
        /// Inserts the object's twelve non-key fields through proc_SeguimientoPresuConceptosInsert
        /// and returns the new Id, which is also stored in seguimientopresuconceptos.Id. The result
        /// is -1 when the procedure's return code is above zero or when any exception occurs, and
        /// in those cases Id is left unchanged. A null argument throws NullReferenceException when
        /// the first parameter is built, and the catch turns that into a logged error, a message
        /// box and -1.
        /// </summary>
        public static int SeguimientoPresuConceptosInsert(SeguimientoPresuConceptos seguimientopresuconceptos)
        {
            try
            {
                // Holds the new Id outside the using blocks, so the command and connection are
                // disposed before the value is returned.
                int num;
                // The using blocks dispose the command first and the connection second on every
                // exit path, including the early return of -1 and any thrown exception.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        // The connection is opened before the command is configured. Nothing
                        // reaches the server until ExecuteNonQuery, so a failure to open is the
                        // first thing that can land in the catch.
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoPresuConceptosInsert";
                        // CommandTimeout is measured in seconds. A procedure still running after
                        // 90 seconds raises a SqlException, which the catch below turns into -1.
                        command.CommandTimeout = 90;
                        // @Id is declared Output and given no value. After execution the code
                        // reads the key of the new row from this parameter, so the parameter
                        // object is kept in a local variable.
                        SqlParameter parameter = command.Parameters.Add("@Id", SqlDbType.Int);
                        parameter.Direction = ParameterDirection.Output;
                        // AddWithValue infers each parameter's SQL type from the CLR type of the
                        // property. Changing a property's type in SeguimientoPresuConceptos
                        // therefore changes what is sent here. A null string property is passed as
                        // null, not converted to DBNull.Value.
                        command.Parameters.AddWithValue("@IdPresupuesto", seguimientopresuconceptos.IdPresupuesto);
                        command.Parameters.AddWithValue("@Conceptos", seguimientopresuconceptos.Conceptos);
                        command.Parameters.AddWithValue("@ValorP", seguimientopresuconceptos.ValorP);
                        command.Parameters.AddWithValue("@ValorD", seguimientopresuconceptos.ValorD);
                        command.Parameters.AddWithValue("@Pesos", seguimientopresuconceptos.Pesos);
                        command.Parameters.AddWithValue("@Gravado", seguimientopresuconceptos.Gravado);
                        command.Parameters.AddWithValue("@Iva", seguimientopresuconceptos.Iva);
                        command.Parameters.AddWithValue("@ValorNetoP", seguimientopresuconceptos.ValorNetoP);
                        command.Parameters.AddWithValue("@ValorIvaP", seguimientopresuconceptos.ValorIvaP);
                        command.Parameters.AddWithValue("@ValorNetoD", seguimientopresuconceptos.ValorNetoD);
                        command.Parameters.AddWithValue("@ValorIvaD", seguimientopresuconceptos.ValorIvaD);
                        command.Parameters.AddWithValue("@IdTipoDeCambio", seguimientopresuconceptos.IdTipoDeCambio);
                        // A ReturnValue parameter captures the integer from the procedure's
                        // RETURN. The check below treats any value above zero as failure. Zero or
                        // a negative value lets the insert count as successful.
                        SqlParameter paramReturn = command.Parameters.Add("@Return", SqlDbType.Int);
                        paramReturn.Direction = ParameterDirection.ReturnValue;
                        // The affected-row count from ExecuteNonQuery is discarded. Success is
                        // judged only from @Return and the @Id output.
                        command.ExecuteNonQuery();
                        // Example: a return code of 1 logs "Error" and yields -1, with the
                        // object's Id left untouched. A return code of 0 goes on to read the
                        // output key.
                        if (Convert.ToInt32(paramReturn.Value) > 0)
                        {
                            // This branch logs only the fixed text "Error", without the return
                            // code, and shows no message box.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // If the procedure leaves @Id unset, its value is DBNull. Convert.ToInt32
                        // then throws InvalidCastException, and the catch returns -1. Otherwise
                        // the key is written into the caller's object, so the caller sees it even
                        // without using the return value.
                        seguimientopresuconceptos.Id = Convert.ToInt32(parameter.Value);
                        num = seguimientopresuconceptos.Id;
                    }
                }
                // Reached only when the return code was not positive. num equals the Id just
                // stored; for example, an @Id output of 57 makes both the object's Id and the
                // result 57.
                return num;
            }
            catch (Exception e)
            {
                // Any exception ends here, from opening the connection through converting the
                // output key. The message is logged first. MessageBox.Show then blocks the calling
                // thread until the user closes the dialog, and only after that does the method
                // return -1.
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SeguimientoPresuConceptosInsert");
                // The return-code failure and the exception path both give -1, so the result alone
                // does not tell them apart; the log entries differ.
                return -1;
            }
        }

        /// <summary>
        /// Sends all thirteen fields, Id included, to proc_SeguimientoPresuConceptosUpdate and
        /// returns ExecuteNonQuery's result. ADO.NET reports that as the number of rows affected,
        /// or -1 when the procedure suppresses row counts. No return code is checked and nothing is
        /// written back into the object. On an exception the message is logged and shown, and -1 is
        /// returned.
        /// </summary>
        public static int SeguimientoPresuConceptosUpDate(SeguimientoPresuConceptos seguimientopresuconceptos)
        {
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoPresuConceptosUpdate";
                        command.CommandTimeout = 90;
                        // Here @Id is a plain input parameter naming the row to change. The object
                        // must already carry the key from an insert or a select.
                        command.Parameters.AddWithValue("@Id", seguimientopresuconceptos.Id);
                        command.Parameters.AddWithValue("@IdPresupuesto", seguimientopresuconceptos.IdPresupuesto);
                        command.Parameters.AddWithValue("@Conceptos", seguimientopresuconceptos.Conceptos);
                        command.Parameters.AddWithValue("@ValorP", seguimientopresuconceptos.ValorP);
                        command.Parameters.AddWithValue("@ValorD", seguimientopresuconceptos.ValorD);
                        command.Parameters.AddWithValue("@Pesos", seguimientopresuconceptos.Pesos);
                        command.Parameters.AddWithValue("@Gravado", seguimientopresuconceptos.Gravado);
                        command.Parameters.AddWithValue("@Iva", seguimientopresuconceptos.Iva);
                        command.Parameters.AddWithValue("@ValorNetoP", seguimientopresuconceptos.ValorNetoP);
                        command.Parameters.AddWithValue("@ValorIvaP", seguimientopresuconceptos.ValorIvaP);
                        command.Parameters.AddWithValue("@ValorNetoD", seguimientopresuconceptos.ValorNetoD);
                        command.Parameters.AddWithValue("@ValorIvaD", seguimientopresuconceptos.ValorIvaD);
                        command.Parameters.AddWithValue("@IdTipoDeCambio", seguimientopresuconceptos.IdTipoDeCambio);
                        // Returning from inside the using blocks still disposes the command and
                        // the connection before control leaves the method.
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                // Same handling as the insert: log, blocking dialog, then -1.
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SeguimientoPresuConceptosUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Returns the first row that proc_SeguimientoPresuConceptosLoadDynamically yields for the
        /// given IdPresupuesto, mapped into a new object, or null when no row comes back. Any
        /// further rows are never read. An exception also produces null, so null alone does not
        /// mean "no match"; only the log and the dialog show a failure.
        /// </summary>
        public static SeguimientoPresuConceptos SelectFirstByIdPresupuesto(int idpresupuesto)
        {
            // The outer try guards only what the inner catch and finally can throw themselves,
            // such as an exception from the logger, MessageBox or reader.Close. It logs the
            // message without a dialog and returns null.
            try
            {
                // Declared before the inner try so the finally can reach it. It stays null when
                // the failure happens before ExecuteReader.
                SqlDataReader reader = null;
                // Stays null unless a row is read, and that null is the "not found" result.
                SeguimientoPresuConceptos seguimientopresuconceptos = null;

                try
                {
                    // Because the return sits inside the using blocks, the command and connection
                    // are disposed before the finally below closes the reader.
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            // LoadDynamically is the shared search procedure. Every caller sends
                            // the same thirteen parameters, and this method fills only
                            // @IdPresupuesto.
                            command.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                            command.CommandTimeout = 90;
                            // DBNull.Value marks columns that are not part of this search. How the
                            // procedure treats a DBNull filter decides which rows match. With
                            // CommandType.StoredProcedure, parameters are passed by name, so their
                            // order here does not matter.
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            // The int is passed through unchecked, so zero or a negative id
                            // reaches the procedure as is.
                            command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                            command.Parameters.AddWithValue("@Conceptos", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorD", DBNull.Value);
                            command.Parameters.AddWithValue("@Pesos", DBNull.Value);
                            command.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            command.Parameters.AddWithValue("@Iva", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoD", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaD", DBNull.Value);
                            command.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);
                            // Columns are read by name below. A name absent from the result set
                            // makes the reader's indexer throw IndexOutOfRangeException, which the
                            // inner catch turns into null.
                            reader = command.ExecuteReader();
                            // "if" rather than "while": only the first row is mapped, in whatever
                            // order the procedure returns rows.
                            if (reader.Read())
                            {
                                // The object is created only once a row exists, which keeps the
                                // null "not found" result.
                                seguimientopresuconceptos = new SeguimientoPresuConceptos();
                                // Each column is copied only when it is not DBNull, so a NULL in
                                // the database leaves the property at whatever a new
                                // SeguimientoPresuConceptos holds. A value Convert cannot handle
                                // throws and also ends in the catch with null.
                                if (!Convert.IsDBNull(reader["Id"]))
                                {
                                    seguimientopresuconceptos.Id = Convert.ToInt32(reader["Id"]);
                                }
                                if (!Convert.IsDBNull(reader["IdPresupuesto"]))
                                {
                                    seguimientopresuconceptos.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                                }
                                if (!Convert.IsDBNull(reader["Conceptos"]))
                                {
                                    // Conceptos is taken with ToString rather than a Convert call,
                                    // so any non-null column type is accepted as text.
                                    seguimientopresuconceptos.Conceptos = reader["Conceptos"].ToString();
                                }
                                if (!Convert.IsDBNull(reader["ValorP"]))
                                {
                                    // ValorP, ValorD, Iva and the four ValorNeto and ValorIva
                                    // columns go through Convert.ToDecimal. The other numeric
                                    // columns go through Convert.ToInt32.
                                    seguimientopresuconceptos.ValorP = Convert.ToDecimal(reader["ValorP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorD"]))
                                {
                                    seguimientopresuconceptos.ValorD = Convert.ToDecimal(reader["ValorD"]);
                                }
                                if (!Convert.IsDBNull(reader["Pesos"]))
                                {
                                    // Convert.ToInt32 rounds a fractional value to the nearest
                                    // even integer and throws OverflowException outside the int
                                    // range. For example, 2.5 becomes 2 and 3.5 becomes 4. The
                                    // same applies to Gravado and the key columns.
                                    seguimientopresuconceptos.Pesos = Convert.ToInt32(reader["Pesos"]);
                                }
                                if (!Convert.IsDBNull(reader["Gravado"]))
                                {
                                    seguimientopresuconceptos.Gravado = Convert.ToInt32(reader["Gravado"]);
                                }
                                if (!Convert.IsDBNull(reader["Iva"]))
                                {
                                    seguimientopresuconceptos.Iva = Convert.ToDecimal(reader["Iva"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorNetoP"]))
                                {
                                    seguimientopresuconceptos.ValorNetoP = Convert.ToDecimal(reader["ValorNetoP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorIvaP"]))
                                {
                                    seguimientopresuconceptos.ValorIvaP = Convert.ToDecimal(reader["ValorIvaP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorNetoD"]))
                                {
                                    seguimientopresuconceptos.ValorNetoD = Convert.ToDecimal(reader["ValorNetoD"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorIvaD"]))
                                {
                                    seguimientopresuconceptos.ValorIvaD = Convert.ToDecimal(reader["ValorIvaD"]);
                                }
                                if (!Convert.IsDBNull(reader["IdTipoDeCambio"]))
                                {
                                    seguimientopresuconceptos.IdTipoDeCambio = Convert.ToInt32(reader["IdTipoDeCambio"]);
                                }
                            }
                            // Returned from inside the usings. The finally still runs afterwards
                            // and closes the reader.
                            return seguimientopresuconceptos;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Handles anything thrown while opening, executing or mapping. It logs the
                    // error, shows a blocking dialog and returns null.
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SelectFirstBySeguimientoPresuConceptos");
                    return null;
                }
                finally
                {
                    // The null check covers failures before ExecuteReader, when no reader exists
                    // yet.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                
            }
            catch (Exception e)
            {
                // Reached only when the inner catch or finally throws. If reader.Close throws
                // after a successful return, that result is discarded and the method yields null
                // here with no dialog.
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns every row for the given IdPresupuesto from LoadDynamically, in the order the
        /// procedure yields them. Each row is mapped the same way as in SelectFirstByIdPresupuesto.
        /// No rows give an empty list, but an exception gives null, so callers must check for null
        /// before iterating. For example, three matching rows give a list of three items in reader
        /// order.
        /// </summary>
        public static List<SeguimientoPresuConceptos> SelectByIdPresupuesto(int idpresupuesto)
        {
            try
            {
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            // The list is created before the query runs, so a search with no
                            // matches returns it empty rather than null.
                            List<SeguimientoPresuConceptos> list = new List<SeguimientoPresuConceptos>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            // Only @IdPresupuesto carries a value; the other twelve parameters are
                            // DBNull.Value, as in SelectFirstByIdPresupuesto.
                            command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                            command.Parameters.AddWithValue("@Conceptos", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorD", DBNull.Value);
                            command.Parameters.AddWithValue("@Pesos", DBNull.Value);
                            command.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            command.Parameters.AddWithValue("@Iva", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoD", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaD", DBNull.Value);
                            command.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);
                            reader = command.ExecuteReader();
                            // Reads until the result set is exhausted. A fresh object is created
                            // for each row, so no two items share an instance.
                            while (reader.Read())
                            {
                                SeguimientoPresuConceptos item = new SeguimientoPresuConceptos();
                                // Same DBNull-guarded mapping as the single-row lookup; a NULL
                                // column leaves the new item's default in place.
                                if (!Convert.IsDBNull(reader["Id"]))
                                {
                                    item.Id = Convert.ToInt32(reader["Id"]);
                                }
                                if (!Convert.IsDBNull(reader["IdPresupuesto"]))
                                {
                                    item.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                                }
                                if (!Convert.IsDBNull(reader["Conceptos"]))
                                {
                                    item.Conceptos = reader["Conceptos"].ToString();
                                }
                                if (!Convert.IsDBNull(reader["ValorP"]))
                                {
                                    item.ValorP = Convert.ToDecimal(reader["ValorP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorD"]))
                                {
                                    item.ValorD = Convert.ToDecimal(reader["ValorD"]);
                                }
                                if (!Convert.IsDBNull(reader["Pesos"]))
                                {
                                    item.Pesos = Convert.ToInt32(reader["Pesos"]);
                                }
                                if (!Convert.IsDBNull(reader["Gravado"]))
                                {
                                    item.Gravado = Convert.ToInt32(reader["Gravado"]);
                                }
                                if (!Convert.IsDBNull(reader["Iva"]))
                                {
                                    item.Iva = Convert.ToDecimal(reader["Iva"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorNetoP"]))
                                {
                                    item.ValorNetoP = Convert.ToDecimal(reader["ValorNetoP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorIvaP"]))
                                {
                                    item.ValorIvaP = Convert.ToDecimal(reader["ValorIvaP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorNetoD"]))
                                {
                                    item.ValorNetoD = Convert.ToDecimal(reader["ValorNetoD"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorIvaD"]))
                                {
                                    item.ValorIvaD = Convert.ToDecimal(reader["ValorIvaD"]);
                                }
                                if (!Convert.IsDBNull(reader["IdTipoDeCambio"]))
                                {
                                    item.IdTipoDeCambio = Convert.ToInt32(reader["IdTipoDeCambio"]);
                                }
                                // An item is added only after all its columns are mapped. An
                                // exception in mid-row therefore abandons the list, and the catch
                                // returns null instead.
                                list.Add(item);
                            }
                            // Returning inside the usings disposes the command and connection,
                            // then the finally closes the reader.
                            return list;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure discards the partly built list and returns null after the dialog
                    // closes.
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SelectBySeguimientoPresuConceptos");
                    return null;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                
            }
            catch (Exception e)
            {
                // Catches only what the inner catch or finally throws, and returns null without a
                // dialog.
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Reports whether LoadDynamically returns at least one row for the given IdPresupuesto. It
        /// calls Read once and maps nothing. Any exception, in either handler, yields true, so true
        /// means either a match or a failed query; the log shows which.
        /// </summary>
        public static bool ExistByIdPresupuesto(int idpresupuesto)
        {
            try
            {
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            List<SeguimientoPresuConceptos> list = new List<SeguimientoPresuConceptos>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            // Same parameter set as the IdPresupuesto selects, so this check
                            // agrees with SelectByIdPresupuesto on what counts as a match.
                            command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                            command.Parameters.AddWithValue("@Conceptos", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorD", DBNull.Value);
                            command.Parameters.AddWithValue("@Pesos", DBNull.Value);
                            command.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            command.Parameters.AddWithValue("@Iva", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoD", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaD", DBNull.Value);
                            command.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);
                            reader = command.ExecuteReader();
                            // A single successful Read is enough. Any remaining rows are never
                            // fetched before the reader is closed.
                            if (reader.Read())
                            {
                                return true;
                            }
                            // False is returned only when the query ran and produced no row.
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->ExistBySeguimientoPresuConceptos");
                    // The error path returns true, the same value as a match, after the dialog is
                    // closed.
                    return true;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // Outer handler for exceptions from the inner catch or finally. It also returns
                // true, without a dialog.
                return true;
            }
        }

        public static SeguimientoPresuConceptos SelectFirstByConceptos(string conceptos)
        {
            try
            {
                // Kept outside the inner try so the finally can close it; it is null if execution
                // never reached ExecuteReader.
                SqlDataReader reader = null;
                SeguimientoPresuConceptos seguimientopresuconceptos = null;

                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
                            // The string is passed unchanged; a null conceptos becomes a null
                            // parameter value, not DBNull.Value.
                            command.Parameters.AddWithValue("@Conceptos", conceptos);
                            command.Parameters.AddWithValue("@ValorP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorD", DBNull.Value);
                            command.Parameters.AddWithValue("@Pesos", DBNull.Value);
                            command.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            command.Parameters.AddWithValue("@Iva", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoD", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaD", DBNull.Value);
                            command.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);
                            reader = command.ExecuteReader();
                            // Only the first matching row is read, even if several rows share the
                            // same Conceptos.
                            if (reader.Read())
                            {
                                seguimientopresuconceptos = new SeguimientoPresuConceptos();
                                // Columns are mapped with the same DBNull checks and conversions
                                // as in SelectFirstByIdPresupuesto.
                                if (!Convert.IsDBNull(reader["Id"]))
                                {
                                    seguimientopresuconceptos.Id = Convert.ToInt32(reader["Id"]);
                                }
                                if (!Convert.IsDBNull(reader["IdPresupuesto"]))
                                {
                                    seguimientopresuconceptos.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                                }
                                if (!Convert.IsDBNull(reader["Conceptos"]))
                                {
                                    seguimientopresuconceptos.Conceptos = reader["Conceptos"].ToString();
                                }
                                if (!Convert.IsDBNull(reader["ValorP"]))
                                {
                                    seguimientopresuconceptos.ValorP = Convert.ToDecimal(reader["ValorP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorD"]))
                                {
                                    seguimientopresuconceptos.ValorD = Convert.ToDecimal(reader["ValorD"]);
                                }
                                if (!Convert.IsDBNull(reader["Pesos"]))
                                {
                                    seguimientopresuconceptos.Pesos = Convert.ToInt32(reader["Pesos"]);
                                }
                                if (!Convert.IsDBNull(reader["Gravado"]))
                                {
                                    seguimientopresuconceptos.Gravado = Convert.ToInt32(reader["Gravado"]);
                                }
                                if (!Convert.IsDBNull(reader["Iva"]))
                                {
                                    seguimientopresuconceptos.Iva = Convert.ToDecimal(reader["Iva"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorNetoP"]))
                                {
                                    seguimientopresuconceptos.ValorNetoP = Convert.ToDecimal(reader["ValorNetoP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorIvaP"]))
                                {
                                    seguimientopresuconceptos.ValorIvaP = Convert.ToDecimal(reader["ValorIvaP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorNetoD"]))
                                {
                                    seguimientopresuconceptos.ValorNetoD = Convert.ToDecimal(reader["ValorNetoD"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorIvaD"]))
                                {
                                    seguimientopresuconceptos.ValorIvaD = Convert.ToDecimal(reader["ValorIvaD"]);
                                }
                                if (!Convert.IsDBNull(reader["IdTipoDeCambio"]))
                                {
                                    seguimientopresuconceptos.IdTipoDeCambio = Convert.ToInt32(reader["IdTipoDeCambio"]);
                                }
                            }
                            // Null here means the query ran and returned no row.
                            return seguimientopresuconceptos;
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    // Logs the error, blocks on the dialog, then returns null.
                    MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SelectFirstBySeguimientoPresuConceptos");
                    return null;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                
            }
            catch (Exception e)
            {
                // Reached only if the inner catch or finally throws; the result is null and no
                // dialog is shown.
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists every row LoadDynamically returns for the given Conceptos, with IdPresupuesto left
        /// unfiltered. The result is an empty list when nothing matches and null on an exception.
        /// </summary>
        public static List<SeguimientoPresuConceptos> SelectByConceptos(string conceptos)
        {
            try
            {
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            // Created up front so that "no matches" comes back as an empty list.
                            List<SeguimientoPresuConceptos> list = new List<SeguimientoPresuConceptos>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
                            // The only filled parameter; the other twelve are sent as
                            // DBNull.Value.
                            command.Parameters.AddWithValue("@Conceptos", conceptos);
                            command.Parameters.AddWithValue("@ValorP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorD", DBNull.Value);
                            command.Parameters.AddWithValue("@Pesos", DBNull.Value);
                            command.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            command.Parameters.AddWithValue("@Iva", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoD", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaD", DBNull.Value);
                            command.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);
                            reader = command.ExecuteReader();
                            // One new item per row, in the order the procedure returns them.
                            while (reader.Read())
                            {
                                SeguimientoPresuConceptos item = new SeguimientoPresuConceptos();
                                // The per-column DBNull checks are the same as in every other
                                // mapper in this class, so all of them must change together if a
                                // column is added or renamed.
                                if (!Convert.IsDBNull(reader["Id"]))
                                {
                                    item.Id = Convert.ToInt32(reader["Id"]);
                                }
                                if (!Convert.IsDBNull(reader["IdPresupuesto"]))
                                {
                                    item.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                                }
                                if (!Convert.IsDBNull(reader["Conceptos"]))
                                {
                                    item.Conceptos = reader["Conceptos"].ToString();
                                }
                                if (!Convert.IsDBNull(reader["ValorP"]))
                                {
                                    item.ValorP = Convert.ToDecimal(reader["ValorP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorD"]))
                                {
                                    item.ValorD = Convert.ToDecimal(reader["ValorD"]);
                                }
                                if (!Convert.IsDBNull(reader["Pesos"]))
                                {
                                    item.Pesos = Convert.ToInt32(reader["Pesos"]);
                                }
                                if (!Convert.IsDBNull(reader["Gravado"]))
                                {
                                    item.Gravado = Convert.ToInt32(reader["Gravado"]);
                                }
                                if (!Convert.IsDBNull(reader["Iva"]))
                                {
                                    item.Iva = Convert.ToDecimal(reader["Iva"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorNetoP"]))
                                {
                                    item.ValorNetoP = Convert.ToDecimal(reader["ValorNetoP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorIvaP"]))
                                {
                                    item.ValorIvaP = Convert.ToDecimal(reader["ValorIvaP"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorNetoD"]))
                                {
                                    item.ValorNetoD = Convert.ToDecimal(reader["ValorNetoD"]);
                                }
                                if (!Convert.IsDBNull(reader["ValorIvaD"]))
                                {
                                    item.ValorIvaD = Convert.ToDecimal(reader["ValorIvaD"]);
                                }
                                if (!Convert.IsDBNull(reader["IdTipoDeCambio"]))
                                {
                                    item.IdTipoDeCambio = Convert.ToInt32(reader["IdTipoDeCambio"]);
                                }
                                // Added only after the whole row is mapped. A conversion failure
                                // in mid-row abandons the list in favour of null.
                                list.Add(item);
                            }
                            return list;
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    // Failure path: log, blocking dialog, null.
                    MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SelectBySeguimientoPresuConceptos");
                    return null;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                
            }
            catch (Exception e)
            {
                // Catches exceptions from the inner catch or finally; returns null silently apart
                // from the log.
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// True when LoadDynamically returns any row for the given Conceptos. True is also the
        /// result of any exception, so a failed query looks like a match to the caller. False only
        /// when the query succeeds with no rows.
        /// </summary>
        public static bool ExistByConceptos(string conceptos)
        {
            try
            {
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            List<SeguimientoPresuConceptos> list = new List<SeguimientoPresuConceptos>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
                            // Only Conceptos is set, matching what SelectByConceptos sends.
                            command.Parameters.AddWithValue("@Conceptos", conceptos);
                            command.Parameters.AddWithValue("@ValorP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorD", DBNull.Value);
                            command.Parameters.AddWithValue("@Pesos", DBNull.Value);
                            command.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            command.Parameters.AddWithValue("@Iva", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoD", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaD", DBNull.Value);
                            command.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);
                            reader = command.ExecuteReader();
                            // Stops at the first row; nothing is mapped.
                            if (reader.Read())
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->ExistBySeguimientoPresuConceptos");
                    // Error path returns true after the dialog is dismissed.
                    return true;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // Outer handler: logs and returns true with no dialog.
                return true;
            }
        }

        /// <summary>
        /// Returns the first row matching both IdPresupuesto and Conceptos, or null for no row and
        /// for any error. This method has a single try with no outer handler. An exception thrown
        /// by reader.Close in the finally therefore propagates to the caller instead of becoming
        /// null.
        /// </summary>
        public static SeguimientoPresuConceptos SelectFirstBy(int idpresupuesto, string conceptos)
        {
            // Both locals live outside the try so the finally can close the reader and the null
            // result survives to the return.
            SqlDataReader reader = null;
            SeguimientoPresuConceptos seguimientopresuconceptos = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", DBNull.Value);
                        // Both filters are filled here; how the procedure combines two non-null
                        // filters decides the match.
                        command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                        command.Parameters.AddWithValue("@Conceptos", conceptos);
                        command.Parameters.AddWithValue("@ValorP", DBNull.Value);
                        command.Parameters.AddWithValue("@ValorD", DBNull.Value);
                        command.Parameters.AddWithValue("@Pesos", DBNull.Value);
                        command.Parameters.AddWithValue("@Gravado", DBNull.Value);
                        command.Parameters.AddWithValue("@Iva", DBNull.Value);
                        command.Parameters.AddWithValue("@ValorNetoP", DBNull.Value);
                        command.Parameters.AddWithValue("@ValorIvaP", DBNull.Value);
                        command.Parameters.AddWithValue("@ValorNetoD", DBNull.Value);
                        command.Parameters.AddWithValue("@ValorIvaD", DBNull.Value);
                        command.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);
                        reader = command.ExecuteReader();
                        // Only the first row is read; with several rows for the same pair, the
                        // procedure's ordering picks the winner.
                        if (reader.Read())
                        {
                            seguimientopresuconceptos = new SeguimientoPresuConceptos();
                            // Mapping is identical to the single-filter lookups: each non-DBNull
                            // column converted, NULLs left at the new object's defaults.
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                seguimientopresuconceptos.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["IdPresupuesto"]))
                            {
                                seguimientopresuconceptos.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                            }
                            if (!Convert.IsDBNull(reader["Conceptos"]))
                            {
                                seguimientopresuconceptos.Conceptos = reader["Conceptos"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["ValorP"]))
                            {
                                seguimientopresuconceptos.ValorP = Convert.ToDecimal(reader["ValorP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorD"]))
                            {
                                seguimientopresuconceptos.ValorD = Convert.ToDecimal(reader["ValorD"]);
                            }
                            if (!Convert.IsDBNull(reader["Pesos"]))
                            {
                                seguimientopresuconceptos.Pesos = Convert.ToInt32(reader["Pesos"]);
                            }
                            if (!Convert.IsDBNull(reader["Gravado"]))
                            {
                                seguimientopresuconceptos.Gravado = Convert.ToInt32(reader["Gravado"]);
                            }
                            if (!Convert.IsDBNull(reader["Iva"]))
                            {
                                seguimientopresuconceptos.Iva = Convert.ToDecimal(reader["Iva"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorNetoP"]))
                            {
                                seguimientopresuconceptos.ValorNetoP = Convert.ToDecimal(reader["ValorNetoP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorIvaP"]))
                            {
                                seguimientopresuconceptos.ValorIvaP = Convert.ToDecimal(reader["ValorIvaP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorNetoD"]))
                            {
                                seguimientopresuconceptos.ValorNetoD = Convert.ToDecimal(reader["ValorNetoD"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorIvaD"]))
                            {
                                seguimientopresuconceptos.ValorIvaD = Convert.ToDecimal(reader["ValorIvaD"]);
                            }
                            if (!Convert.IsDBNull(reader["IdTipoDeCambio"]))
                            {
                                seguimientopresuconceptos.IdTipoDeCambio = Convert.ToInt32(reader["IdTipoDeCambio"]);
                            }
                        }
                        // Returned from inside the usings. The command and connection are
                        // disposed, then the finally closes the reader.
                        return seguimientopresuconceptos;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // Logs, shows a blocking dialog, and returns null.
                MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SelectFirstBy");
                return null;
            }
            finally
            {
                // Runs after every exit from the try, including the return of null from the catch.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Lists every row matching both IdPresupuesto and Conceptos, in reader order. The result
        /// is an empty list when nothing matches and null on an exception. Like SelectFirstBy,
        /// there is no outer handler, so an exception from reader.Close in the finally propagates
        /// to the caller.
        /// </summary>
        public static List<SeguimientoPresuConceptos> SelectBy(int idpresupuesto, string conceptos)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        // Created before executing, so an empty result set still returns a list.
                        List<SeguimientoPresuConceptos> list = new List<SeguimientoPresuConceptos>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", DBNull.Value);
                        // Both filters are set and the remaining eleven parameters are
                        // DBNull.Value.
                        command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                        command.Parameters.AddWithValue("@Conceptos", conceptos);
                        command.Parameters.AddWithValue("@ValorP", DBNull.Value);
                        command.Parameters.AddWithValue("@ValorD", DBNull.Value);
                        command.Parameters.AddWithValue("@Pesos", DBNull.Value);
                        command.Parameters.AddWithValue("@Gravado", DBNull.Value);
                        command.Parameters.AddWithValue("@Iva", DBNull.Value);
                        command.Parameters.AddWithValue("@ValorNetoP", DBNull.Value);
                        command.Parameters.AddWithValue("@ValorIvaP", DBNull.Value);
                        command.Parameters.AddWithValue("@ValorNetoD", DBNull.Value);
                        command.Parameters.AddWithValue("@ValorIvaD", DBNull.Value);
                        command.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);
                        reader = command.ExecuteReader();
                        // Each iteration builds a separate item, so callers can modify one entry
                        // without affecting the others.
                        while (reader.Read())
                        {
                            SeguimientoPresuConceptos item = new SeguimientoPresuConceptos();
                            // Same column mapping as SelectFirstBy; a NULL column leaves the
                            // item's default value.
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                item.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["IdPresupuesto"]))
                            {
                                item.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                            }
                            if (!Convert.IsDBNull(reader["Conceptos"]))
                            {
                                item.Conceptos = reader["Conceptos"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["ValorP"]))
                            {
                                item.ValorP = Convert.ToDecimal(reader["ValorP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorD"]))
                            {
                                item.ValorD = Convert.ToDecimal(reader["ValorD"]);
                            }
                            if (!Convert.IsDBNull(reader["Pesos"]))
                            {
                                item.Pesos = Convert.ToInt32(reader["Pesos"]);
                            }
                            if (!Convert.IsDBNull(reader["Gravado"]))
                            {
                                item.Gravado = Convert.ToInt32(reader["Gravado"]);
                            }
                            if (!Convert.IsDBNull(reader["Iva"]))
                            {
                                item.Iva = Convert.ToDecimal(reader["Iva"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorNetoP"]))
                            {
                                item.ValorNetoP = Convert.ToDecimal(reader["ValorNetoP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorIvaP"]))
                            {
                                item.ValorIvaP = Convert.ToDecimal(reader["ValorIvaP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorNetoD"]))
                            {
                                item.ValorNetoD = Convert.ToDecimal(reader["ValorNetoD"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorIvaD"]))
                            {
                                item.ValorIvaD = Convert.ToDecimal(reader["ValorIvaD"]);
                            }
                            if (!Convert.IsDBNull(reader["IdTipoDeCambio"]))
                            {
                                item.IdTipoDeCambio = Convert.ToInt32(reader["IdTipoDeCambio"]);
                            }
                            // Reached only after every column of the row converted without error.
                            list.Add(item);
                        }
                        // An empty list here means the query ran and found no rows.
                        return list;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // Any failure during execution or mapping gives null after the dialog is closed.
                MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SelectBy");
                return null;
            }
            finally
            {
                // The null check covers failures before ExecuteReader assigned the reader.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// True when LoadDynamically returns any row for both IdPresupuesto and Conceptos; false
        /// only when the query succeeds with no rows. Both handlers return true on an exception, so
        /// a caller that uses this to decide whether to insert will skip the insert after a
        /// failure.
        /// </summary>
        public static bool ExistBy(int idpresupuesto, string conceptos)
        {
            try
            {
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            List<SeguimientoPresuConceptos> list = new List<SeguimientoPresuConceptos>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            // Filled the same way as SelectBy, so this check and that list agree
                            // on what counts as a match.
                            command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                            command.Parameters.AddWithValue("@Conceptos", conceptos);
                            command.Parameters.AddWithValue("@ValorP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorD", DBNull.Value);
                            command.Parameters.AddWithValue("@Pesos", DBNull.Value);
                            command.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            command.Parameters.AddWithValue("@Iva", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaP", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorNetoD", DBNull.Value);
                            command.Parameters.AddWithValue("@ValorIvaD", DBNull.Value);
                            command.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);
                            reader = command.ExecuteReader();
                            // One Read decides the answer; remaining rows are left unfetched.
                            if (reader.Read())
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->ExistBySeguimientoPresuConceptos");
                    // The inner handler returns true after the dialog closes.
                    return true;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // Outer handler for exceptions from the inner catch or finally; also true.
                return true;
            }
        }

        /// <summary>
        /// Loads every row from proc_SeguimientoPresuConceptosLoadAll, which takes no parameters,
        /// and maps each one like the other list queries. All rows are held in memory at once. The
        /// result is an empty list when the procedure returns none and null on an exception.
        /// </summary>
        public static List<SeguimientoPresuConceptos> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        // Created before the query so that an empty result still returns a list.
                        List<SeguimientoPresuConceptos> list = new List<SeguimientoPresuConceptos>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoPresuConceptosLoadAll";
                        command.CommandTimeout = 90;
                        // No parameters are added, so the result set is whatever LoadAll produces.
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            SeguimientoPresuConceptos item = new SeguimientoPresuConceptos();
                            // Same DBNull-guarded conversions as in the filtered lists.
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                item.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["IdPresupuesto"]))
                            {
                                item.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                            }
                            if (!Convert.IsDBNull(reader["Conceptos"]))
                            {
                                item.Conceptos = reader["Conceptos"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["ValorP"]))
                            {
                                item.ValorP = Convert.ToDecimal(reader["ValorP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorD"]))
                            {
                                item.ValorD = Convert.ToDecimal(reader["ValorD"]);
                            }
                            if (!Convert.IsDBNull(reader["Pesos"]))
                            {
                                item.Pesos = Convert.ToInt32(reader["Pesos"]);
                            }
                            if (!Convert.IsDBNull(reader["Gravado"]))
                            {
                                item.Gravado = Convert.ToInt32(reader["Gravado"]);
                            }
                            if (!Convert.IsDBNull(reader["Iva"]))
                            {
                                item.Iva = Convert.ToDecimal(reader["Iva"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorNetoP"]))
                            {
                                item.ValorNetoP = Convert.ToDecimal(reader["ValorNetoP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorIvaP"]))
                            {
                                item.ValorIvaP = Convert.ToDecimal(reader["ValorIvaP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorNetoD"]))
                            {
                                item.ValorNetoD = Convert.ToDecimal(reader["ValorNetoD"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorIvaD"]))
                            {
                                item.ValorIvaD = Convert.ToDecimal(reader["ValorIvaD"]);
                            }
                            if (!Convert.IsDBNull(reader["IdTipoDeCambio"]))
                            {
                                item.IdTipoDeCambio = Convert.ToInt32(reader["IdTipoDeCambio"]);
                            }
                            // Each item is added only after all its columns converted; one bad row
                            // makes the whole call return null.
                            list.Add(item);
                        }
                        // Returned inside the usings; the reader is closed afterwards in the
                        // finally.
                        return list;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SelectAll");
                // Logs and shows the error, then returns null; callers must handle null separately
                // from an empty list.
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Deletes by primary key through proc_SeguimientoPresuConceptosDelete and returns
        /// ExecuteNonQuery's rows-affected count, or -1 when the procedure suppresses row counts.
        /// The exception path also returns -1. No return code is checked, unlike the insert.
        /// </summary>
        public static int SeguimientoPresuConceptosDeleteById(int id)
        {
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoPresuConceptosDelete";
                        command.CommandTimeout = 90;
                        // The id is passed unchecked; whether a missing id is an error is up to
                        // the procedure.
                        command.Parameters.AddWithValue("@Id", id);
                        // Returning from inside the usings disposes the command and the
                        // connection.
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SeguimientoPresuConceptosDeleteById");
                // Logs, shows a blocking dialog, then returns -1.
                return -1;
            }
        }

        public static SeguimientoPresuConceptos SeguimientoPresuConceptosSelectById(int id)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoPresuConceptosLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        // The only parameter this procedure receives; no DBNull filler parameters
                        // are sent.
                        command.Parameters.AddWithValue("@Id", id);
                        reader = command.ExecuteReader();
                        // Only the first row is read; a key lookup is expected to produce at most
                        // one.
                        if (reader.Read())
                        {
                            SeguimientoPresuConceptos seguimientopresuconceptos = new SeguimientoPresuConceptos();
                            // Same column mapping as the LoadDynamically lookups; NULL columns
                            // keep the new object's defaults.
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                seguimientopresuconceptos.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["IdPresupuesto"]))
                            {
                                seguimientopresuconceptos.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                            }
                            if (!Convert.IsDBNull(reader["Conceptos"]))
                            {
                                seguimientopresuconceptos.Conceptos = reader["Conceptos"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["ValorP"]))
                            {
                                seguimientopresuconceptos.ValorP = Convert.ToDecimal(reader["ValorP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorD"]))
                            {
                                seguimientopresuconceptos.ValorD = Convert.ToDecimal(reader["ValorD"]);
                            }
                            if (!Convert.IsDBNull(reader["Pesos"]))
                            {
                                seguimientopresuconceptos.Pesos = Convert.ToInt32(reader["Pesos"]);
                            }
                            if (!Convert.IsDBNull(reader["Gravado"]))
                            {
                                seguimientopresuconceptos.Gravado = Convert.ToInt32(reader["Gravado"]);
                            }
                            if (!Convert.IsDBNull(reader["Iva"]))
                            {
                                seguimientopresuconceptos.Iva = Convert.ToDecimal(reader["Iva"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorNetoP"]))
                            {
                                seguimientopresuconceptos.ValorNetoP = Convert.ToDecimal(reader["ValorNetoP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorIvaP"]))
                            {
                                seguimientopresuconceptos.ValorIvaP = Convert.ToDecimal(reader["ValorIvaP"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorNetoD"]))
                            {
                                seguimientopresuconceptos.ValorNetoD = Convert.ToDecimal(reader["ValorNetoD"]);
                            }
                            if (!Convert.IsDBNull(reader["ValorIvaD"]))
                            {
                                seguimientopresuconceptos.ValorIvaD = Convert.ToDecimal(reader["ValorIvaD"]);
                            }
                            if (!Convert.IsDBNull(reader["IdTipoDeCambio"]))
                            {
                                seguimientopresuconceptos.IdTipoDeCambio = Convert.ToInt32(reader["IdTipoDeCambio"]);
                            }
                            // Returning inside the usings disposes the command and connection; the
                            // finally then closes the reader.
                            return seguimientopresuconceptos;
                        }
                        // Reached when the key matched no row.
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SeguimientoPresuConceptos");
                // Logs and shows the error, then returns null, the same value as "not found".
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Checks for a row with the given Id using the same primary-key procedure as
        /// SeguimientoPresuConceptosSelectById, without mapping any columns. It returns true on a
        /// match and also on any exception. False means only that the query ran and found no row.
        /// </summary>
        public static bool ExistById(int id)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoPresuConceptosLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        // Same single parameter as the select-by-id lookup, so both methods agree
                        // on what exists.
                        command.Parameters.AddWithValue("@Id", id);
                        reader = command.ExecuteReader();
                        // One Read decides the answer; the row's columns are never touched.
                        if (reader.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoPresuConceptosDA->SeguimientoPresuConceptos");
                // The error path returns true, the same value as an existing row, after the dialog
                // is closed.
                return true;
            }
            finally
            {
                // With no outer handler here, an exception from reader.Close would propagate to
                // the caller.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
    }
}
