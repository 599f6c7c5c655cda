/*
 * Reads and writes rows of the TemplatesTareas table through SQL Server stored procedures, and
 * maps each result row onto a TemplatesTareas object. Every public method is independent: it
 * builds its own SqlConnection from Configuracion.Connection, opens it, runs one stored procedure
 * with a 90-second timeout, and disposes the connection before returning, so no connection,
 * transaction or other state is shared between calls. Most reads go through
 * proc_TemplatesTareasLoadDynamically, passing real values for the fields to filter on and SQL
 * NULL for the rest. Full-table reads use proc_TemplatesTareasLoadAll, and key lookups use
 * proc_TemplatesTareasLoadByPrimaryKey. Failures never reach the caller as exceptions in the usual
 * case: they are logged, usually shown in a modal MessageBox, and turned into a sentinel value
 * (-1, null or true) that callers must check.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Persistence;
using Privenex.Util.Log;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Static data-access class with no fields, so calls can be made in any order. Because error
    /// paths call MessageBox.Show, a failing call blocks the calling thread until the user closes
    /// the dialog.
    /// </summary>
    public static class TemplatesTareasDA
    {
        #region "Methods Tablas"
        /// <summary>
        /// Changes only the Orden value of the row identified by Id, using its own procedure rather
        /// than the general update. Returns the count that ExecuteNonQuery reports, or -1 after an
        /// exception. ADO.NET also reports -1 when the server sends no row count, so -1 alone does
        /// not prove that an error happened.
        /// </summary>
        public static int TemplatesTareasUpDateOrden(int Id, int Orden)
        {
            // Any failure, whether at connection, parameter or execution, lands in the single
            // catch below. The using blocks dispose the command and connection before the catch
            // runs.
            try
            {
                // Each call gets a new connection object from the configuration. Disposing it at
                // the end of the using block closes it, and with ADO.NET pooling it goes back to
                // the pool.
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {
                        // The connection has to be open before any Execute call; opening it here,
                        // before the command is configured, means a failed open is also caught
                        // below.
                        sqlConnection.Open();
                        sqlCommand.Connection = sqlConnection;

                        //Cofiguracion del StoreProcedure
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "BO_TemplatesTareasUpdateOrden";
                        // Ninety seconds applies to execution of this one command. The
                        // connection-open timeout comes from the connection string, not from this
                        // value.
                        sqlCommand.CommandTimeout = 90;
                        // AddWithValue infers SqlDbType.Int from the C# int, so both parameters go
                        // to the procedure as int.
                        sqlCommand.Parameters.AddWithValue("@Id", Id);
                        sqlCommand.Parameters.AddWithValue("@Orden", Orden);
                        // Returning inside the using blocks still disposes the command and
                        // connection before control leaves the method.
                        return sqlCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The log line carries only the exception message, not the stack trace, so the
                // method name is written into the text to locate the source.
                MyLog.getLog().Error("TemplatesTareasDA->TemplatesTareasUpDateOrden Error:" + ex.Message);
                // Shows the error to the user and blocks until the dialog is dismissed. The caller
                // then gets -1.
                MessageBox.Show(ex.Message, "TemplatesTareasDA->TemplatesTareasUpDateOrden");
                return -1;
            }
        }

		/// <summary>
		/// Obtiene los TemplatesTareas usando IdTemplate e IdEstado como Filtro.
		/// Para la Busqueda estamos usando el proc_EntidadLoadDynamically 
		/// </summary>
        public static List<TemplatesTareas> SelectBy(int idTemplate, int idEstado)
        {
            // The outer try exists for exceptions thrown from the inner catch or finally, for
            // example by MessageBox.Show or by closing the reader. Those are logged without a
            // dialog and the method still returns null.
            try
            {
                // Declared outside the using blocks so that the finally clause can close the
                // reader on every exit path, including early returns and exceptions.
                SqlDataReader sqlDataReader = null;
                try
                {
                    using (SqlConnection sqlConnection = Configuracion.Connection)
                    {
                        using (SqlCommand sqlCommand = new SqlCommand())
                        {
                            sqlConnection.Open();
                            // The list is created before the query, so a query that matches
                            // nothing returns an empty list rather than null. Null is reserved for
                            // failures.
                            List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                            sqlCommand.Connection = sqlConnection;

                            //Cofiguracion del StoreProcedure
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.CommandText = "proc_TemplatesTareasLoadDynamically";
                            sqlCommand.CommandTimeout = 90;

                            //Paso de Parametros
                            sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                            // Only IdTemplate and IdEstado carry values. Id, IdTarea and Orden go
                            // as SQL NULL, so the rows that come back depend on how the procedure
                            // treats NULL arguments. For example, (5, 2) sends IdTemplate=5,
                            // IdEstado=2 and NULL for the other three.
                            sqlCommand.Parameters.AddWithValue("@IdTemplate", idTemplate);
                            sqlCommand.Parameters.AddWithValue("@IdEstado", idEstado);
                            sqlCommand.Parameters.AddWithValue("@IdTarea", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@Orden", DBNull.Value);

                            // The reader is assigned to the outer variable so that the finally
                            // clause can close it.
                            sqlDataReader = sqlCommand.ExecuteReader();
                            while (sqlDataReader.Read())
                            {
                                // A fresh object is created for each row; the list holds one
                                // independent object per result row.
                                TemplatesTareas templatestareas = new TemplatesTareas();
                                // Each column is copied only when it is not DBNull, so a NULL
                                // column leaves that property at whatever value a new
                                // TemplatesTareas starts with. Convert.ToInt32 also accepts other
                                // numeric column types; a non-numeric value throws and the whole
                                // call returns null.
                                if (!Convert.IsDBNull(sqlDataReader["Id"]))
                                    templatestareas.Id = Convert.ToInt32(sqlDataReader["Id"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdTemplate"]))
                                    templatestareas.IdTemplate = Convert.ToInt32(sqlDataReader["IdTemplate"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdEstado"]))
                                    templatestareas.IdEstado = Convert.ToInt32(sqlDataReader["IdEstado"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdTarea"]))
                                    templatestareas.IdTarea = Convert.ToInt32(sqlDataReader["IdTarea"]);
                                if (!Convert.IsDBNull(sqlDataReader["Orden"]))
                                    templatestareas.Orden = Convert.ToInt32(sqlDataReader["Orden"]);
                                lst_templatestareas.Add(templatestareas);
                            }
                            // The list is returned from inside the using blocks, so the command
                            // and connection are disposed first, and then the finally clause
                            // closes the reader.
                            return lst_templatestareas;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The caption on the dialog below names SelectByTemplatesTareas, not this
                    // overload; the same caption is reused by the single-filter lookups further
                    // down.
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "TemplatesTareasDA->SelectByTemplatesTareas");
                    // Null on error, empty list on no match. Callers must check for null before
                    // iterating.
                    return null;
                }
                finally
                {
                    // The reader stays null if the failure happened before ExecuteReader, for
                    // example at Open, which is why the null check is needed.
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Second-level fallback, reached only if the inner catch or finally itself throws;
                // it logs and returns null without showing a dialog.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

		/// <summary>
		/// Inserta un registro en la tabla TemplatesTareas.
		/// </summary>
		/// <returns>Devuelve el Identity de la transacción</returns>
		public static int TemplatesTareasInsert(TemplatesTareas templatestareas)
        {
            // Inserts one row and returns the new Id from the procedure's output parameter, or -1
            // on failure. On success it also writes that Id back into the object that was passed
            // in.
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        sqlCommand.Connection = sqlConnection;

                        //Cofiguracion del StoreProcedure
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_TemplatesTareasInsert";
                        sqlCommand.CommandTimeout = 90;

                        // Agregamos los parámetros
                        SqlParameter sqlParameter_1 = sqlCommand.Parameters.Add("@Id", SqlDbType.Int);
                        // Marking @Id as Output makes the procedure's value for it available in
                        // sqlParameter_1.Value after execution; no input value is sent for it.
                        sqlParameter_1.Direction = ParameterDirection.Output;
                        // Id is not sent as input; only these four fields are supplied from the
                        // object. A null object argument throws here and is reported through the
                        // catch as -1.
                        sqlCommand.Parameters.AddWithValue("@IdTemplate", templatestareas.IdTemplate);
                        sqlCommand.Parameters.AddWithValue("@IdEstado", templatestareas.IdEstado);
                        sqlCommand.Parameters.AddWithValue("@IdTarea", templatestareas.IdTarea);
                        sqlCommand.Parameters.AddWithValue("@Orden", templatestareas.Orden);
                        // The ReturnValue parameter receives the integer from the procedure's
                        // RETURN statement. ADO.NET does not send the name "@Return" to the
                        // server; only the direction matters.
                        SqlParameter sqlParameter_2 = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                        sqlParameter_2.Direction = ParameterDirection.ReturnValue;

                        // The affected-row count is discarded; success is judged only by the
                        // return value and the output parameter.
                        sqlCommand.ExecuteNonQuery();

                        // Any positive return code is treated as failure. For example, a return of
                        // 1 logs a bare "Error" and returns -1, and the object's Id is left
                        // unchanged. A return of 0 or any negative value counts as success.
                        if (Convert.ToInt32(sqlParameter_2.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        // The caller's object is changed in place, so after a successful insert
                        // the passed instance holds its new Id as well as receiving it as the
                        // return value.
                        templatestareas.Id = Convert.ToInt32(sqlParameter_1.Value);
                        return templatestareas.Id;

                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from opening, executing or converting the output value all arrive
                // here. A DBNull output, for example, makes Convert.ToInt32 throw, and the method
                // then returns -1.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TemplatesTareasDA->TemplatesTareasInsert");
                return -1;
            }
        }

		/// <summary>
		/// Actualiza un registro en la tabla TemplatesTareas.
		/// </summary>
		/// <returns>Devuelve el número de registros afectados o -1 si la transacción no fue exitosa</returns>
		public static int TemplatesTareasUpDate(TemplatesTareas templatestareas)
        {
            // Sends all five fields, Id included, to the update procedure. Returns the count
            // reported by ExecuteNonQuery, or -1 after an exception, in which case nothing is
            // shown to the caller except the dialog.
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        sqlCommand.Connection = sqlConnection;

                        //Cofiguracion del StoreProcedure
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_TemplatesTareasUpdate";
                        sqlCommand.CommandTimeout = 90;

                        // Agregamos los parámetros
                        sqlCommand.Parameters.AddWithValue("@Id", templatestareas.Id);
                        // The object's current values are sent as they are, so the caller must
                        // load or fill every field before calling. Any field left at its default
                        // is written as that value.
                        sqlCommand.Parameters.AddWithValue("@IdTemplate", templatestareas.IdTemplate);
                        sqlCommand.Parameters.AddWithValue("@IdEstado", templatestareas.IdEstado);
                        sqlCommand.Parameters.AddWithValue("@IdTarea", templatestareas.IdTarea);
                        sqlCommand.Parameters.AddWithValue("@Orden", templatestareas.Orden);
                        // The result is whatever count the server reports; it can be 0 if no row
                        // matched the procedure's criteria.
                        return sqlCommand.ExecuteNonQuery();

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TemplatesTareasDA->TemplatesTareasUpDate");
                return -1;
            }
        }

        #endregion

        /// <summary>
        /// Picks a query from an ICRUD source. A null form, or both getID() and getID2() returning
        /// -1, loads the whole table. Otherwise getID() is used as the template filter and getID2()
        /// as the state filter.
        /// </summary>
        public static List<TemplatesTareas> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }
            // Both values must be -1 to load everything. If only one is -1, for example getID()=7
            // and getID2()=-1, the else branch runs and -1 is sent as a real IdEstado value rather
            // than as NULL.
            if (form.getID() == -1 && form.getID2() == -1)
            {
                return SelectAll();
            }
            else
            {
                // getID() and getID2() are called again here, so the values used are whatever the
                // form returns on this second call.
                return SelectBy( form.getID(),form.getID2());
            }
        }
        /// <summary>
        /// Loads every row whose IdTemplate matches, with the other four fields sent as NULL.
        /// Returns an empty list when none match and null on error, using the same two-level error
        /// handling as the two-filter SelectBy.
        /// </summary>
        public static List<TemplatesTareas> SelectByIdTemplate(int idtemplate)
        {
            try
            {
                SqlDataReader sqlDataReader = null;
                try
                {
                    using (SqlConnection sqlConnection = Configuracion.Connection)
                    {
                        using (SqlCommand sqlCommand = new SqlCommand())
                        {
                            sqlConnection.Open();
                            List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                            sqlCommand.Connection = sqlConnection;

                            //Cofiguracion del StoreProcedure
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.CommandText = "proc_TemplatesTareasLoadDynamically";
                            sqlCommand.CommandTimeout = 90;

                            //Paso de Parametros
                            sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                            // The only real filter value here; the procedure receives NULL for Id,
                            // IdEstado, IdTarea and Orden.
                            sqlCommand.Parameters.AddWithValue("@IdTemplate", idtemplate);
                            sqlCommand.Parameters.AddWithValue("@IdEstado", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@IdTarea", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@Orden", DBNull.Value);

                            sqlDataReader = sqlCommand.ExecuteReader();
                            // Every row is mapped with the same DBNull-guarded copying as the
                            // other list readers, so a NULL column leaves that property unset.
                            while (sqlDataReader.Read())
                            {
                                TemplatesTareas templatestareas = new TemplatesTareas();
                                if (!Convert.IsDBNull(sqlDataReader["Id"]))
                                    templatestareas.Id = Convert.ToInt32(sqlDataReader["Id"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdTemplate"]))
                                    templatestareas.IdTemplate = Convert.ToInt32(sqlDataReader["IdTemplate"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdEstado"]))
                                    templatestareas.IdEstado = Convert.ToInt32(sqlDataReader["IdEstado"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdTarea"]))
                                    templatestareas.IdTarea = Convert.ToInt32(sqlDataReader["IdTarea"]);
                                if (!Convert.IsDBNull(sqlDataReader["Orden"]))
                                    templatestareas.Orden = Convert.ToInt32(sqlDataReader["Orden"]);
                                lst_templatestareas.Add(templatestareas);
                            }
                            // The empty-list versus null distinction holds here too: empty means
                            // no match, null means an error was caught.
                            return lst_templatestareas;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "TemplatesTareasDA->SelectByTemplatesTareas");
                    return null;
                }
                finally
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reports whether at least one row has the given IdTemplate. It runs the same dynamic
        /// query as SelectByIdTemplate but stops after the first row.
        /// </summary>
        public static bool ExistByIdTemplate(int idtemplate)
        {
            try
            {
                SqlDataReader sqlDataReader = null;
                try
                {
                    using (SqlConnection sqlConnection = Configuracion.Connection)
                    {
                        using (SqlCommand sqlCommand = new SqlCommand())
                        {
                            sqlConnection.Open();
                            List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                            sqlCommand.Connection = sqlConnection;

                            //Cofiguracion del StoreProcedure
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.CommandText = "proc_TemplatesTareasLoadDynamically";
                            sqlCommand.CommandTimeout = 90;

                            //Paso de Parametros
                            sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                            // Same parameter set as SelectByIdTemplate, so both methods agree on
                            // what counts as a match.
                            sqlCommand.Parameters.AddWithValue("@IdTemplate", idtemplate);
                            sqlCommand.Parameters.AddWithValue("@IdEstado", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@IdTarea", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@Orden", DBNull.Value);

                            // Only one Read is made; one matching row or many both give true, and
                            // no rows are mapped into objects.
                            sqlDataReader = sqlCommand.ExecuteReader();
                            if (sqlDataReader.Read()) {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "TemplatesTareasDA->ExistByTemplatesTareas");
                    // Errors return true, so a failed query reads the same as "rows exist". A
                    // caller that uses false to mean "safe to proceed" will not proceed after an
                    // error.
                    return true;
                }
                finally
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The outer fallback also returns true, keeping the error result the same
                // whichever level catches it.
                return true;
            }
        }

        /// <summary>
        /// Loads every row whose IdEstado matches, with IdTemplate, Id, IdTarea and Orden sent as
        /// NULL. Empty list on no match, null on error.
        /// </summary>
        public static List<TemplatesTareas> SelectByIdEstado(int idestado)
        {
            try
            {
                SqlDataReader sqlDataReader = null;
                try
                {
                    using (SqlConnection sqlConnection = Configuracion.Connection)
                    {
                        using (SqlCommand sqlCommand = new SqlCommand())
                        {
                            sqlConnection.Open();
                            List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                            sqlCommand.Connection = sqlConnection;

                            //Cofiguracion del StoreProcedure
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.CommandText = "proc_TemplatesTareasLoadDynamically";
                            sqlCommand.CommandTimeout = 90;

                            //Paso de Parametros
                            sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@IdTemplate", DBNull.Value);
                            // IdEstado is the only real filter value in this query.
                            sqlCommand.Parameters.AddWithValue("@IdEstado", idestado);
                            sqlCommand.Parameters.AddWithValue("@IdTarea", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@Orden", DBNull.Value);

                            sqlDataReader = sqlCommand.ExecuteReader();
                            while (sqlDataReader.Read())
                            {
                                TemplatesTareas templatestareas = new TemplatesTareas();
                                if (!Convert.IsDBNull(sqlDataReader["Id"]))
                                    templatestareas.Id = Convert.ToInt32(sqlDataReader["Id"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdTemplate"]))
                                    templatestareas.IdTemplate = Convert.ToInt32(sqlDataReader["IdTemplate"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdEstado"]))
                                    templatestareas.IdEstado = Convert.ToInt32(sqlDataReader["IdEstado"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdTarea"]))
                                    templatestareas.IdTarea = Convert.ToInt32(sqlDataReader["IdTarea"]);
                                if (!Convert.IsDBNull(sqlDataReader["Orden"]))
                                    templatestareas.Orden = Convert.ToInt32(sqlDataReader["Orden"]);
                                lst_templatestareas.Add(templatestareas);
                            }
                            // The list is returned after the reader has been fully consumed, so
                            // every matching row is included.
                            return lst_templatestareas;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "TemplatesTareasDA->SelectByTemplatesTareas");
                    return null;
                }
                finally
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reports whether any row has the given IdEstado, reading at most one row. It returns true
        /// on any error, like the other Exist methods.
        /// </summary>
        public static bool ExistByIdEstado(int idestado)
        {
            try
            {
                SqlDataReader sqlDataReader = null;
                try
                {
                    using (SqlConnection sqlConnection = Configuracion.Connection)
                    {
                        using (SqlCommand sqlCommand = new SqlCommand())
                        {
                            sqlConnection.Open();
                            List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                            sqlCommand.Connection = sqlConnection;

                            //Cofiguracion del StoreProcedure
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.CommandText = "proc_TemplatesTareasLoadDynamically";
                            sqlCommand.CommandTimeout = 90;

                            //Paso de Parametros
                            sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@IdTemplate", DBNull.Value);
                            // Mirrors SelectByIdEstado's parameters so the existence test and the
                            // list query match the same rows.
                            sqlCommand.Parameters.AddWithValue("@IdEstado", idestado);
                            sqlCommand.Parameters.AddWithValue("@IdTarea", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@Orden", DBNull.Value);

                            sqlDataReader = sqlCommand.ExecuteReader();
                            // The first successful Read is enough to answer; the remaining rows
                            // are left unread and are discarded when the reader is closed.
                            if (sqlDataReader.Read()) {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "TemplatesTareasDA->ExistByTemplatesTareas");
                    // True on failure, after logging and showing the dialog.
                    return true;
                }
                finally
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }
        /// <summary>
        /// Loads every row whose IdTarea matches, with the other fields sent as NULL. Same results
        /// as the other single-filter loaders: a list, an empty list when nothing matches, or null
        /// on error.
        /// </summary>
        public static List<TemplatesTareas> SelectByIdTarea(int idtarea)
        {
            try
            {
                SqlDataReader sqlDataReader = null;
                try
                {
                    using (SqlConnection sqlConnection = Configuracion.Connection)
                    {
                        using (SqlCommand sqlCommand = new SqlCommand())
                        {
                            sqlConnection.Open();
                            List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                            sqlCommand.Connection = sqlConnection;

                            //Cofiguracion del StoreProcedure
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.CommandText = "proc_TemplatesTareasLoadDynamically";
                            sqlCommand.CommandTimeout = 90;

                            //Paso de Parametros
                            sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@IdTemplate", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@IdEstado", DBNull.Value);
                            // IdTarea is the only real filter value in this query.
                            sqlCommand.Parameters.AddWithValue("@IdTarea", idtarea);
                            sqlCommand.Parameters.AddWithValue("@Orden", DBNull.Value);

                            sqlDataReader = sqlCommand.ExecuteReader();
                            while (sqlDataReader.Read())
                            {
                                TemplatesTareas templatestareas = new TemplatesTareas();
                                if (!Convert.IsDBNull(sqlDataReader["Id"]))
                                    templatestareas.Id = Convert.ToInt32(sqlDataReader["Id"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdTemplate"]))
                                    templatestareas.IdTemplate = Convert.ToInt32(sqlDataReader["IdTemplate"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdEstado"]))
                                    templatestareas.IdEstado = Convert.ToInt32(sqlDataReader["IdEstado"]);
                                if (!Convert.IsDBNull(sqlDataReader["IdTarea"]))
                                    templatestareas.IdTarea = Convert.ToInt32(sqlDataReader["IdTarea"]);
                                if (!Convert.IsDBNull(sqlDataReader["Orden"]))
                                    templatestareas.Orden = Convert.ToInt32(sqlDataReader["Orden"]);
                                lst_templatestareas.Add(templatestareas);
                            }
                            // An empty list here means no row carries this IdTarea.
                            return lst_templatestareas;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "TemplatesTareasDA->SelectByTemplatesTareas");
                    return null;
                }
                finally
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reports whether any row has the given IdTarea, using one Read. Returns true both when a
        /// row exists and when an error occurs.
        /// </summary>
        public static bool ExistByIdTarea(int idtarea)
        {
            try
            {
                SqlDataReader sqlDataReader = null;
                try
                {
                    using (SqlConnection sqlConnection = Configuracion.Connection)
                    {
                        using (SqlCommand sqlCommand = new SqlCommand())
                        {
                            sqlConnection.Open();
                            List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                            sqlCommand.Connection = sqlConnection;

                            //Cofiguracion del StoreProcedure
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.CommandText = "proc_TemplatesTareasLoadDynamically";
                            sqlCommand.CommandTimeout = 90;

                            //Paso de Parametros
                            sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@IdTemplate", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@IdEstado", DBNull.Value);
                            // Same parameters as SelectByIdTarea, so the two methods agree on what
                            // counts as a match.
                            sqlCommand.Parameters.AddWithValue("@IdTarea", idtarea);
                            sqlCommand.Parameters.AddWithValue("@Orden", DBNull.Value);

                            sqlDataReader = sqlCommand.ExecuteReader();
                            if (sqlDataReader.Read()) {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "TemplatesTareasDA->ExistByTemplatesTareas");
                    // The error result is true, the same as a found row.
                    return true;
                }
                finally
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }

		/// <summary>
		/// Obtiene un TemplatesTareas usando el PK como Filtro.
		/// Para la Busqueda estamos usando el proc_EntidadLoadDynamically 
		/// </summary>
		public static List<TemplatesTareas> SelectBy(int idtemplate, int idestado, int idtarea)
        {
            // Unlike the overloads above, this method has no outer try. An exception thrown inside
            // its catch or finally, for example by MessageBox.Show, propagates to the caller
            // instead of becoming null.
            SqlDataReader sqlDataReader = null;
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                        sqlCommand.Connection = sqlConnection;

                        //Cofiguracion del StoreProcedure
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_TemplatesTareasLoadDynamically";
                        sqlCommand.CommandTimeout = 90;

                        //Paso de Parametros
                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                        // Filters on the three fields the comment calls the primary key, but
                        // through the dynamic procedure, so the result is a list rather than one
                        // object. Id and Orden go as NULL.
                        sqlCommand.Parameters.AddWithValue("@IdTemplate", idtemplate);
                        sqlCommand.Parameters.AddWithValue("@IdEstado", idestado);
                        sqlCommand.Parameters.AddWithValue("@IdTarea", idtarea);
                        sqlCommand.Parameters.AddWithValue("@Orden", DBNull.Value);

                        sqlDataReader = sqlCommand.ExecuteReader();
                        // Every returned row is mapped, even though a key lookup would normally
                        // match at most one. TemplatesTareasSelectById below is the single-object
                        // version.
                        while (sqlDataReader.Read())
                        {
                            TemplatesTareas templatestareas = new TemplatesTareas();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                                templatestareas.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdTemplate"]))
                                templatestareas.IdTemplate = Convert.ToInt32(sqlDataReader["IdTemplate"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdEstado"]))
                                templatestareas.IdEstado = Convert.ToInt32(sqlDataReader["IdEstado"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdTarea"]))
                                templatestareas.IdTarea = Convert.ToInt32(sqlDataReader["IdTarea"]);
                            if (!Convert.IsDBNull(sqlDataReader["Orden"]))
                                templatestareas.Orden = Convert.ToInt32(sqlDataReader["Orden"]);
                            lst_templatestareas.Add(templatestareas);
                        }
                        // An empty list means no row matched all three values.
                        return lst_templatestareas;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TemplatesTareasDA->SelectBy");
                // Null on error. The caption names SelectBy, which the five-field overload also
                // uses.
                return null;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }
        /// <summary>
        /// Reports whether any row matches template, state and task together, through the dynamic
        /// procedure. ExistById answers the same question through the primary-key procedure.
        /// </summary>
        public static bool ExistBy(int idtemplate, int idestado, int idtarea)
        {
            try
            {
                SqlDataReader sqlDataReader = null;
                try
                {
                    using (SqlConnection sqlConnection = Configuracion.Connection)
                    {
                        using (SqlCommand sqlCommand = new SqlCommand())
                        {
                            sqlConnection.Open();
                            List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                            sqlCommand.Connection = sqlConnection;

                            //Cofiguracion del StoreProcedure
                            sqlCommand.CommandType = CommandType.StoredProcedure;
                            sqlCommand.CommandText = "proc_TemplatesTareasLoadDynamically";
                            sqlCommand.CommandTimeout = 90;

                            //Paso de Parametros
                            sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                            sqlCommand.Parameters.AddWithValue("@IdTemplate", idtemplate);
                            sqlCommand.Parameters.AddWithValue("@IdEstado", idestado);
                            // Same three filters as the three-argument SelectBy, with Id and Orden
                            // sent as NULL.
                            sqlCommand.Parameters.AddWithValue("@IdTarea", idtarea);
                            sqlCommand.Parameters.AddWithValue("@Orden", DBNull.Value);

                            sqlDataReader = sqlCommand.ExecuteReader();
                            // The test is written as a negation, but the result is the same as in
                            // the other Exist methods: false only when no row is read.
                            if (!sqlDataReader.Read()) {
                                return false;
                            }
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "TemplatesTareasDA->ExistByTemplatesTareas");
                    // Errors give true here as well, so an error and a real match look identical
                    // to the caller.
                    return true;
                }
                finally
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }

		/// <summary>
		/// Obtiene un TemplatesTareas usando la lista de todos los campos como Filtro.
		/// </summary>
        public static List<TemplatesTareas> SelectBy(int id, int idtemplate, int idestado, int idtarea, int orden)
        {
            // Sends all five fields as values, none as NULL, so each one takes part in the
            // procedure's filtering. For example, (3, 5, 2, 9, 1) sends Id=3, IdTemplate=5,
            // IdEstado=2, IdTarea=9, Orden=1. There is no way to leave a field out through this
            // overload. It has no outer try, like the three-field overload.
            SqlDataReader sqlDataReader = null;
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                        sqlCommand.Connection = sqlConnection;

                        //Cofiguracion del StoreProcedure
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_TemplatesTareasLoadDynamically";
                        sqlCommand.CommandTimeout = 90;

                        //Paso de Parametros
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        // Passing 0 or -1 does not skip a field; it is sent as that literal
                        // integer.
                        sqlCommand.Parameters.AddWithValue("@IdTemplate", idtemplate);
                        sqlCommand.Parameters.AddWithValue("@IdEstado", idestado);
                        sqlCommand.Parameters.AddWithValue("@IdTarea", idtarea);
                        sqlCommand.Parameters.AddWithValue("@Orden", orden);

                        sqlDataReader = sqlCommand.ExecuteReader();
                        while (sqlDataReader.Read())
                        {
                            TemplatesTareas templatestareas = new TemplatesTareas();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                                templatestareas.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdTemplate"]))
                                templatestareas.IdTemplate = Convert.ToInt32(sqlDataReader["IdTemplate"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdEstado"]))
                                templatestareas.IdEstado = Convert.ToInt32(sqlDataReader["IdEstado"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdTarea"]))
                                templatestareas.IdTarea = Convert.ToInt32(sqlDataReader["IdTarea"]);
                            if (!Convert.IsDBNull(sqlDataReader["Orden"]))
                                templatestareas.Orden = Convert.ToInt32(sqlDataReader["Orden"]);
                            lst_templatestareas.Add(templatestareas);
                        }
                        // Returns every row the procedure gives back for the five values; an empty
                        // list means none matched.
                        return lst_templatestareas;

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TemplatesTareasDA->SelectBy");
                return null;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

		/// <summary>
		/// Obtiene todos los registros de la tabla TemplatesTareas.
		/// </summary>
        public static List<TemplatesTareas> SelectAll()
        {
            // Loads the whole table with a procedure that takes no parameters. Empty table gives
            // an empty list; an error gives null. Also used by SelectBy(ICRUD) when there is
            // nothing to filter on.
            SqlDataReader sqlDataReader = null;
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<TemplatesTareas> lst_templatestareas = new List<TemplatesTareas>();
                        sqlCommand.Connection = sqlConnection;

                        //Cofiguracion del StoreProcedure
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        // No parameters are added; the row set is whatever
                        // proc_TemplatesTareasLoadAll returns, in its order.
                        sqlCommand.CommandText = "proc_TemplatesTareasLoadAll";
                        sqlCommand.CommandTimeout = 90;

                        sqlDataReader = sqlCommand.ExecuteReader();
                        // Every row is read into memory before returning, so on large tables the
                        // whole result is held in the list at once.
                        while (sqlDataReader.Read())
                        {
                            TemplatesTareas templatestareas = new TemplatesTareas();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                                templatestareas.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdTemplate"]))
                                templatestareas.IdTemplate = Convert.ToInt32(sqlDataReader["IdTemplate"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdEstado"]))
                                templatestareas.IdEstado = Convert.ToInt32(sqlDataReader["IdEstado"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdTarea"]))
                                templatestareas.IdTarea = Convert.ToInt32(sqlDataReader["IdTarea"]);
                            if (!Convert.IsDBNull(sqlDataReader["Orden"]))
                                templatestareas.Orden = Convert.ToInt32(sqlDataReader["Orden"]);
                            lst_templatestareas.Add(templatestareas);
                        }
                        return lst_templatestareas;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TemplatesTareasDA->SelectAll");
                // Null on error. SelectBy(ICRUD) passes this through, so its callers see null in
                // the same cases.
                return null;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

		/// <summary>
		/// Elimina un registro de la tabla TemplatesTareas
		/// </summary>
		public static int TemplatesTareasDeleteById(int idtemplate, int idestado, int idtarea)
        {
            // Deletes by template, state and task rather than by Id, so one call removes every row
            // the procedure matches on those three values. Returns the reported affected count or
            // -1 after an exception.
            try
            {

                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_TemplatesTareasDelete";
                        sqlCommand.CommandTimeout = 90;

                        // Only the three key fields are sent; Id and Orden play no part in
                        // choosing what is deleted.
                        sqlCommand.Parameters.AddWithValue("@IdTemplate", idtemplate);
                        sqlCommand.Parameters.AddWithValue("@IdEstado", idestado);
                        sqlCommand.Parameters.AddWithValue("@IdTarea", idtarea);
                        
                        // A count of 0 means nothing matched. As with the other non-queries,
                        // ADO.NET also reports -1 when the server sends no row count, which looks
                        // the same as the error sentinel.
                        return sqlCommand.ExecuteNonQuery();

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TemplatesTareasDA->TemplatesTareasDeleteById");
                // Shows the dialog and returns -1; the caller cannot tell which step failed.
                return -1;
            }
        }
        /// <summary>
        /// Obtiene un TemplatesTareas usando el PK como Filtro.
        /// </summary>
        public static TemplatesTareas TemplatesTareasSelectById(int idtemplate, int idestado, int idtarea)
        {
            // Looks up one row by template, state and task through the primary-key procedure.
            // Returns the mapped object, null if there is no row, and null on error, so the caller
            // cannot tell "not found" from "failed".
            SqlDataReader sqlDataReader = null;
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        sqlCommand.Connection = sqlConnection;

                        //Cofiguracion del StoreProcedure
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        // Uses the primary-key procedure, which takes only the three key
                        // parameters, unlike the dynamic procedure's five.
                        sqlCommand.CommandText = "proc_TemplatesTareasLoadByPrimaryKey";
                        sqlCommand.CommandTimeout = 90;

                        //Paso de Parametros
                        sqlCommand.Parameters.AddWithValue("@IdTemplate", idtemplate);
                        sqlCommand.Parameters.AddWithValue("@IdEstado", idestado);
                        sqlCommand.Parameters.AddWithValue("@IdTarea", idtarea);

                        sqlDataReader = sqlCommand.ExecuteReader();
                        // Only the first row is read and mapped; any further rows from the
                        // procedure are ignored.
                        if (sqlDataReader.Read())
                        {
                            TemplatesTareas templatestareas = new TemplatesTareas();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                                templatestareas.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdTemplate"]))
                                templatestareas.IdTemplate = Convert.ToInt32(sqlDataReader["IdTemplate"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdEstado"]))
                                templatestareas.IdEstado = Convert.ToInt32(sqlDataReader["IdEstado"]);
                            if (!Convert.IsDBNull(sqlDataReader["IdTarea"]))
                                templatestareas.IdTarea = Convert.ToInt32(sqlDataReader["IdTarea"]);
                            if (!Convert.IsDBNull(sqlDataReader["Orden"]))
                                templatestareas.Orden = Convert.ToInt32(sqlDataReader["Orden"]);
                            // Returning from inside the if skips the null return below, and the
                            // finally clause still closes the reader.
                            return templatestareas;
                        }
                        // Reached when the procedure returns no rows.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TemplatesTareasDA->TemplatesTareas");
                return null;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }
        /// <summary>
        /// Indica si existe un TemplatesTareas usando el PK como Filtro.
        /// </summary>
        public static bool ExistById(int idtemplate, int idestado, int idtarea)
        {
            // Reports whether the primary-key procedure returns a row for the three key values. It
            // reads one row and maps nothing, and has no outer try.
            SqlDataReader sqlDataReader = null;
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        sqlCommand.Connection = sqlConnection;

                        //Cofiguracion del StoreProcedure
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_TemplatesTareasLoadByPrimaryKey";
                        sqlCommand.CommandTimeout = 90;

                        //Paso de Parametros
                        sqlCommand.Parameters.AddWithValue("@IdTemplate", idtemplate);
                        sqlCommand.Parameters.AddWithValue("@IdEstado", idestado);
                        sqlCommand.Parameters.AddWithValue("@IdTarea", idtarea);

                        sqlDataReader = sqlCommand.ExecuteReader();
                        // True as soon as one row is read; no column values are examined.
                        if (sqlDataReader.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TemplatesTareasDA->TemplatesTareas");
                // True on error, matching the other Exist methods. The dialog caption is the same
                // as TemplatesTareasSelectById's, so the two cannot be told apart by their
                // dialogs.
                return true;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }


    }
}
