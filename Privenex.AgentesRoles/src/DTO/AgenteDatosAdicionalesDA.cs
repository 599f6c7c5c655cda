/*
 * Reads and writes the additional per-agent settings rows (mail flags and mail lists) through SQL
 * Server stored procedures, mapping each result row onto an AgenteDatosAdicionales object. Every
 * method follows the same pattern: take a connection from Configuracion.Connection, open it, build
 * a stored-procedure command with a 10-second timeout, add named parameters, then execute it
 * either as a non-query or through a SqlDataReader. No state is kept between calls, so the methods
 * can be called in any order. Failures never reach the caller as exceptions from the main body:
 * they are logged through MyLog, usually shown in a message box, and turned into a sentinel value.
 * That value is -1 for writes, null for reads and true for the existence checks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;
using Privenex.AgentesRoles.Helper;

namespace Privenex.AgentesRoles.DTO
{
    /// <summary>
    /// Stateless static gateway for the AgenteDatosAdicionales table. Read methods use one of three
    /// procedures: LoadDynamically, filtered here by agent id or by all columns; LoadByPrimaryKey,
    /// filtered by Generadorid; and LoadAll. Write methods insert, update or delete through their
    /// own procedures. Each method opens and disposes its own connection, so no transaction spans
    /// two calls. A caller that needs an insert and a follow-up read to agree must accept that
    /// another client may change the row in between.
    /// </summary>
    public static class AgenteDatosAdicionalesDA
    {
        #region SP
        /// <summary>
        /// Inserts one settings row and returns the new Generadorid that the procedure reports
        /// through an output parameter, writing that id back onto the passed object as well. It
        /// returns -1 when the procedure's return code is positive or when any exception occurs.
        /// The object must not be null: the first property access would throw, and the catch would
        /// turn that into -1.
        /// </summary>
        public static decimal AgenteDatosAdicionalesInsert(AgenteDatosAdicionales agentedatosadicionales)
        {
            try
            {
                // The using block disposes the connection when the method returns, including on
                // the early return -1 path. The command is disposed before it, in reverse nesting
                // order.
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        // The connection is opened before it is attached to the command.
                        // ExecuteNonQuery needs an open connection, so this order must hold
                        // whatever else is changed.
                        sqlconnection.Open();
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_AgenteDatosAdicionalesInsert";
                        // SqlCommand.CommandTimeout is in seconds, so a procedure that runs longer
                        // than 10 seconds raises a SqlException, which the catch turns into -1.
                        command.CommandTimeout = 10;
                        
                        // This output parameter receives the id that the procedure generates. Its
                        // Value is only meaningful after ExecuteNonQuery has run, which is why it
                        // is read only after the return-code check.
                        SqlParameter P_Generadorid = command.Parameters.Add("@Generadorid", SqlDbType.Decimal, 18);
                        P_Generadorid.Direction = ParameterDirection.Output;
                        
                        // The eleven data columns are sent by name, so their order in this list
                        // does not matter to the stored procedure. Each name must match a
                        // procedure parameter exactly, including the spelling
                        // @EnvairMailPresupuestoDefinidos used throughout this class.
                        command.Parameters.AddWithValue("@IdAgentes", agentedatosadicionales.IdAgentes);
                        command.Parameters.AddWithValue("@EnviaMailFinTareas", agentedatosadicionales.EnviaMailFinTareas);
                        command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", agentedatosadicionales.EnviaMailFinTareasGrupo);
                        command.Parameters.AddWithValue("@EnviaMailDefinidos", agentedatosadicionales.EnviaMailDefinidos);
                        command.Parameters.AddWithValue("@ListaMail", agentedatosadicionales.ListaMail);
                        command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", agentedatosadicionales.EnviarMailFinTareasAdministradores);
                        command.Parameters.AddWithValue("@EnviarMailPresupuesto", agentedatosadicionales.EnviarMailPresupuesto);
                        command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios);
                        command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", agentedatosadicionales.EnvairMailPresupuestoDefinidos);
                        command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", agentedatosadicionales.ListaMailPresupuestoDefinidos);
                        command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", agentedatosadicionales.EnviaMailPresupuestoAdministradores);
                        
                        // The ReturnValue parameter captures the integer the procedure RETURNs. It
                        // is added last, but because parameters are matched by name and direction,
                        // its position in the collection has no effect.
                        SqlParameter p_return = command.Parameters.Add("@Return", SqlDbType.Int);
                        p_return.Direction = ParameterDirection.ReturnValue;
					
                        // The row count from ExecuteNonQuery is discarded here. Success is judged
                        // only by the procedure's return code and the output id.
                        command.ExecuteNonQuery();
                        // Any positive return code counts as failure. For example, a RETURN 1 logs
                        // "Error" and returns -1 without touching Generadorid on the object. Zero
                        // or a negative code counts as success and falls through to read the
                        // output id.
                        if (Convert.ToInt32(p_return.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // The output decimal is converted with Convert.ToInt32, which rounds a
                        // fractional value to the nearest integer (42.7 becomes 43). A value
                        // outside the Int32 range throws OverflowException. That exception lands
                        // in the catch and yields -1 even though the procedure has already run.
                        agentedatosadicionales.Generadorid = Convert.ToInt32(P_Generadorid.Value);
                        return agentedatosadicionales.Generadorid;

                    }//using
                }//using

            }
            catch (Exception exp)
            {
                // Any exception is logged with the method name, shown to the user in a modal
                // message box and turned into -1. The call therefore blocks until the dialog is
                // closed.
                MyLog.getLog().Error("AgenteDatosAdicionalesDA->AgenteDatosAdicionalesInsert Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->AgenteDatosAdicionalesInsert");
                return -1;
            }//catch

        }//AgenteDatosAdicionalesInsert

        /// <summary>
        /// Updates an existing row identified by the object's Generadorid and returns the number of
        /// rows the procedure reports as affected, or -1 if an exception occurs. The object must
        /// carry a Generadorid from an earlier insert or read; the update does not fill it in.
        /// </summary>
        public static int AgenteDatosAdicionalesUpDate(AgenteDatosAdicionales agentedatosadicionales)
        {
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        sqlconnection.Open();
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_AgenteDatosAdicionalesUpdate";
                        command.CommandTimeout = 10;
                        
                        // Generadorid is sent as an ordinary input here, unlike Insert where it is
                        // an output. The procedure uses it to locate the row, so a default value
                        // such as 0 sends whatever the object holds.
                        command.Parameters.AddWithValue("@Generadorid", agentedatosadicionales.Generadorid);
                        command.Parameters.AddWithValue("@IdAgentes", agentedatosadicionales.IdAgentes);
                        command.Parameters.AddWithValue("@EnviaMailFinTareas", agentedatosadicionales.EnviaMailFinTareas);
                        command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", agentedatosadicionales.EnviaMailFinTareasGrupo);
                        command.Parameters.AddWithValue("@EnviaMailDefinidos", agentedatosadicionales.EnviaMailDefinidos);
                        command.Parameters.AddWithValue("@ListaMail", agentedatosadicionales.ListaMail);
                        command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", agentedatosadicionales.EnviarMailFinTareasAdministradores);
                        command.Parameters.AddWithValue("@EnviarMailPresupuesto", agentedatosadicionales.EnviarMailPresupuesto);
                        command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios);
                        command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", agentedatosadicionales.EnvairMailPresupuestoDefinidos);
                        command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", agentedatosadicionales.ListaMailPresupuestoDefinidos);
                        command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", agentedatosadicionales.EnviaMailPresupuestoAdministradores);

			            // Returns the row count from ExecuteNonQuery directly. If the procedure
			            // suppresses row counts, this value is itself -1, the same value the catch
			            // returns on failure. A count of 0 means no row matched.
			            return command.ExecuteNonQuery();

                    }//using
                }//using

            }
            catch (Exception exp)
            {
                // Logs, shows a message box and returns -1. Because the return is inside the try,
                // a failure at any step from Open to ExecuteNonQuery ends here.
                MyLog.getLog().Error("AgenteDatosAdicionalesDA->AgenteDatosAdicionalesUpDate Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->AgenteDatosAdicionalesUpDate");
                return -1;
            }//catch

        }//AgenteDatosAdicionalesUpDate

        /// <summary>
        /// Returns the first row that LoadDynamically yields for the given agent id, or null when
        /// there is no row. It also returns null on a failure caught by either catch block, so a
        /// null result alone does not tell the caller which of the two happened.
        /// </summary>
        public static AgenteDatosAdicionales SelectFirstByIdAgentes(decimal idagentes)
        {
            // The reader is declared outside the try blocks so that the finally clause can see it
            // and close it. It stays null if the exception happens before ExecuteReader returns.
            SqlDataReader sqldatareader = null;
            AgenteDatosAdicionales agentedatosadicionales = null;
            try
            {
                // The inner try handles query and mapping errors with a log entry plus a message
                // box. The outer try catches anything thrown by the inner catch or finally, such
                // as an exception from MessageBox.Show or from Close, and only logs it.
                try
                {
                    using (SqlConnection sqlconnection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            sqlconnection.Open();
                            command.Connection = sqlconnection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
                            command.CommandTimeout = 10;
                            
                            // Every parameter except @IdAgentes is sent as DBNull.Value, so the
                            // agent id is the only concrete value this call supplies. The same
                            // twelve-parameter shape is repeated in every LoadDynamically call in
                            // this class, so a new procedure parameter must be added to each of
                            // them.
                            command.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                            command.Parameters.AddWithValue("@IdAgentes", idagentes);
                            command.Parameters.AddWithValue("@EnviaMailFinTareas", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@ListaMail", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailPresupuesto", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", DBNull.Value);
                            command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", DBNull.Value);

                            // ExecuteReader returns a forward-only reader. The method reads at
                            // most one row from it and leaves any further rows unread, so the
                            // result depends on the order the procedure returns rows in.
                            sqldatareader = command.ExecuteReader();
                            // Only the first row is mapped. If no row comes back, Read returns
                            // false and the method returns the null it started with.
                            if (sqldatareader.Read())
                            {
                                agentedatosadicionales = new AgenteDatosAdicionales();
                                // Each column is copied only when it is not DBNull. A NULL column
                                // therefore leaves the corresponding property at whatever value a
                                // new AgenteDatosAdicionales starts with.
                                if (!Convert.IsDBNull(sqldatareader["Generadorid"]))
                                {
                                    agentedatosadicionales.Generadorid = Convert.ToDecimal(sqldatareader["Generadorid"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["IdAgentes"]))
                                {
                                    agentedatosadicionales.IdAgentes = Convert.ToDecimal(sqldatareader["IdAgentes"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareas"]))
                                {
                                    // The flag columns go through Convert.ToInt32. A column whose
                                    // type cannot be converted throws InvalidCastException, which
                                    // the inner catch turns into a null result.
                                    agentedatosadicionales.EnviaMailFinTareas = Convert.ToInt32(sqldatareader["EnviaMailFinTareas"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareasGrupo"]))
                                {
                                    agentedatosadicionales.EnviaMailFinTareasGrupo = Convert.ToInt32(sqldatareader["EnviaMailFinTareasGrupo"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviaMailDefinidos"]))
                                {
                                    agentedatosadicionales.EnviaMailDefinidos = Convert.ToInt32(sqldatareader["EnviaMailDefinidos"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["ListaMail"]))
                                {
                                    // The mail list columns are taken with ToString, so the text
                                    // is copied as stored, with no splitting or validation of the
                                    // addresses.
                                    agentedatosadicionales.ListaMail = sqldatareader["ListaMail"].ToString();
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviarMailFinTareasAdministradores"]))
                                {
                                    agentedatosadicionales.EnviarMailFinTareasAdministradores = Convert.ToInt32(sqldatareader["EnviarMailFinTareasAdministradores"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuesto"]))
                                {
                                    agentedatosadicionales.EnviarMailPresupuesto = Convert.ToInt32(sqldatareader["EnviarMailPresupuesto"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]))
                                {
                                    agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios = Convert.ToInt32(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnvairMailPresupuestoDefinidos"]))
                                {
                                    agentedatosadicionales.EnvairMailPresupuestoDefinidos = Convert.ToInt32(sqldatareader["EnvairMailPresupuestoDefinidos"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["ListaMailPresupuestoDefinidos"]))
                                {
                                    agentedatosadicionales.ListaMailPresupuestoDefinidos = sqldatareader["ListaMailPresupuestoDefinidos"].ToString();
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviaMailPresupuestoAdministradores"]))
                                {
                                    agentedatosadicionales.EnviaMailPresupuestoAdministradores = Convert.ToInt32(sqldatareader["EnviaMailPresupuestoAdministradores"]);
                                }
                            }
                            // Returning inside the using blocks disposes the command and then the
                            // connection. After that, the finally below closes the reader.
                            return agentedatosadicionales;
                        }//using
                    }//using
                }
                catch (Exception exp)
                {
                    // Query or mapping failures are logged and shown, and the method returns null,
                    // the same value as the no-row case.
                    MyLog.getLog().Error("Error:" + exp.Message);
                    MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->SelectFirstByAgenteDatosAdicionales");
                    return null;
                }
                finally
                {
                    // Close runs on every path where ExecuteReader succeeded. The null check
                    // covers failures that happened before the reader was assigned.
                    if (sqldatareader != null)
                    {
                        sqldatareader.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                // This catch is reached only when the inner catch or finally throws. It only logs
                // and returns null, without a message box.
                MyLog.getLog().Error("Error:" + exp.Message);
                return null;
            }
        }//SelectFirstByIdAgentes

        /// <summary>
        /// Returns every row that LoadDynamically yields for the agent id as a list. An empty list
        /// means the query ran and found nothing; null means a failure was caught.
        /// </summary>
        public static List<AgenteDatosAdicionales> SelectByIdAgentes(decimal idagentes)
        {
            SqlDataReader sqldatareader = null;
            try
            {
                try
                {
                    using (SqlConnection sqlconnection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            sqlconnection.Open();                         
                            // The list is created only after Open succeeds. A connection failure
                            // therefore returns null rather than an empty list, which keeps the
                            // empty-versus-failed distinction intact.
                            List<AgenteDatosAdicionales> objectlist = new List<AgenteDatosAdicionales>();
                            command.Connection = sqlconnection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
                            command.CommandTimeout = 10;
                            
                            command.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                            command.Parameters.AddWithValue("@IdAgentes", idagentes);
                            command.Parameters.AddWithValue("@EnviaMailFinTareas", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@ListaMail", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailPresupuesto", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", DBNull.Value);
                            command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", DBNull.Value);

                            sqldatareader = command.ExecuteReader();

                            // Each Read advances one row. A new object is created per row, so list
                            // entries never share state. Two result rows give two independent
                            // objects in the same order.
                            while (sqldatareader.Read())
                            {
                                AgenteDatosAdicionales agentedatosadicionales = new AgenteDatosAdicionales();
                                if (!Convert.IsDBNull(sqldatareader["Generadorid"]))
                                {
                                    agentedatosadicionales.Generadorid = Convert.ToDecimal(sqldatareader["Generadorid"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["IdAgentes"]))
                                {
                                    agentedatosadicionales.IdAgentes = Convert.ToDecimal(sqldatareader["IdAgentes"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareas"]))
                                {
                                    agentedatosadicionales.EnviaMailFinTareas = Convert.ToInt32(sqldatareader["EnviaMailFinTareas"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareasGrupo"]))
                                {
                                    agentedatosadicionales.EnviaMailFinTareasGrupo = Convert.ToInt32(sqldatareader["EnviaMailFinTareasGrupo"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviaMailDefinidos"]))
                                {
                                    agentedatosadicionales.EnviaMailDefinidos = Convert.ToInt32(sqldatareader["EnviaMailDefinidos"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["ListaMail"]))
                                {
                                    agentedatosadicionales.ListaMail = sqldatareader["ListaMail"].ToString();
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviarMailFinTareasAdministradores"]))
                                {
                                    agentedatosadicionales.EnviarMailFinTareasAdministradores = Convert.ToInt32(sqldatareader["EnviarMailFinTareasAdministradores"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuesto"]))
                                {
                                    agentedatosadicionales.EnviarMailPresupuesto = Convert.ToInt32(sqldatareader["EnviarMailPresupuesto"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]))
                                {
                                    agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios = Convert.ToInt32(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnvairMailPresupuestoDefinidos"]))
                                {
                                    agentedatosadicionales.EnvairMailPresupuestoDefinidos = Convert.ToInt32(sqldatareader["EnvairMailPresupuestoDefinidos"]);
                                }
                                if (!Convert.IsDBNull(sqldatareader["ListaMailPresupuestoDefinidos"]))
                                {
                                    agentedatosadicionales.ListaMailPresupuestoDefinidos = sqldatareader["ListaMailPresupuestoDefinidos"].ToString();
                                }
                                if (!Convert.IsDBNull(sqldatareader["EnviaMailPresupuestoAdministradores"]))
                                {
                                    agentedatosadicionales.EnviaMailPresupuestoAdministradores = Convert.ToInt32(sqldatareader["EnviaMailPresupuestoAdministradores"]);
                                }
                                // The object is added only after all twelve columns are mapped. A
                                // conversion error part-way through a row discards the whole list,
                                // because the catch returns null.
                                objectlist.Add(agentedatosadicionales);
                            }
                            // Returns the fully built list. Rows already mapped before a failure
                            // are never returned to the caller.
                            return objectlist;
                        }//using
                    }//using
                }
                catch (Exception exp)
                {
                    // Logs, shows a message box and returns null. Callers must check for null
                    // before iterating.
                    MyLog.getLog().Error("AgenteDatosAdicionalesDA->SelectByAgenteDatosAdicionales Error:" + exp.Message);
                    MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->SelectByAgenteDatosAdicionales");
                    return null;
                }
                finally
                {
                    if (sqldatareader != null)
                    {
                        sqldatareader.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                // Reached only if the inner catch or finally throws; it logs and returns null
                // without a dialog.
                MyLog.getLog().Error("Error:" + exp.Message);
                return null;
            }
        }//SelectByIdAgentes

        /// <summary>
        /// Reports whether LoadDynamically returns at least one row for the agent id. It returns
        /// true on any failure, so callers get the same result for "exists" and "could not check".
        /// A caller that inserts only when this is false will skip the insert after an error.
        /// </summary>
        public static bool ExistByIdAgentes(decimal idagentes)
        {
            SqlDataReader sqldatareader = null;
            try
            {
                try
                {
                    using (SqlConnection sqlconnection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            sqlconnection.Open();                         
                            command.Connection = sqlconnection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
                            command.CommandTimeout = 10;
                            
                            command.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                            command.Parameters.AddWithValue("@IdAgentes", idagentes);
                            command.Parameters.AddWithValue("@EnviaMailFinTareas", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@ListaMail", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailPresupuesto", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", DBNull.Value);
                            command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", DBNull.Value);

                            sqldatareader = command.ExecuteReader();

                            // One successful Read is enough. The row contents are never examined,
                            // so even a row of all-NULL columns counts as existing.
                            if (sqldatareader.Read())
                            {
                                return true;
                            }
                            return false;
                        }//using
                    }//using
                }
                catch (Exception exp)
                {
                    MyLog.getLog().Error("AgenteDatosAdicionalesDA->ExistByAgenteDatosAdicionales Error:" + exp.Message);
                    MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->ExistByAgenteDatosAdicionales");
                    // A query failure yields true, after a log entry and a message box.
                    return true;
                }
                finally
                {
                    if (sqldatareader != null)
                    {
                        sqldatareader.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                // Reached if the inner catch or finally throws. Unlike the outer catches of the
                // two select methods above, it also shows a message box, and it returns true.
                MyLog.getLog().Error("AgenteDatosAdicionalesDA->ExistByAgenteDatosAdicionales error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->ExistByAgenteDatosAdicionales");
                return true;
            }
        }//ExistByIdAgentes

        
        #endregion


        #region FUNCTION
        /// <summary>
        /// Maps the first LoadDynamically row for the agent id, like SelectFirstByIdAgentes, but
        /// with a single try level. An exception thrown while closing the reader in finally is not
        /// caught here and propagates to the caller.
        /// </summary>
        public static AgenteDatosAdicionales SelectFirstBy(  decimal idagentes)
        {
            SqlDataReader sqldatareader = null;
            AgenteDatosAdicionales agentedatosadicionales = null;
            // Only one try wraps the work, so failures in the catch block or the finally block are
            // not turned into a return value.
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        sqlconnection.Open();                         
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
                        command.CommandTimeout = 10;
                        
                        command.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                        command.Parameters.AddWithValue("@IdAgentes", idagentes);
                        command.Parameters.AddWithValue("@EnviaMailFinTareas", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviaMailDefinidos", DBNull.Value);
                        command.Parameters.AddWithValue("@ListaMail", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviarMailPresupuesto", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", DBNull.Value);
                        command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", DBNull.Value);
                        command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", DBNull.Value);

                        sqldatareader = command.ExecuteReader();


			            // Only the first row is read. If there are no rows, the null from the
			            // declaration is returned.
			            if (sqldatareader.Read())
			            {
                            agentedatosadicionales = new AgenteDatosAdicionales();
                            if (!Convert.IsDBNull(sqldatareader["Generadorid"]))
                            {
                                agentedatosadicionales.Generadorid = Convert.ToDecimal(sqldatareader["Generadorid"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["IdAgentes"]))
                            {
                                agentedatosadicionales.IdAgentes = Convert.ToDecimal(sqldatareader["IdAgentes"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareas"]))
                            {
                                agentedatosadicionales.EnviaMailFinTareas = Convert.ToInt32(sqldatareader["EnviaMailFinTareas"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareasGrupo"]))
                            {
                                agentedatosadicionales.EnviaMailFinTareasGrupo = Convert.ToInt32(sqldatareader["EnviaMailFinTareasGrupo"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailDefinidos"]))
                            {
                                agentedatosadicionales.EnviaMailDefinidos = Convert.ToInt32(sqldatareader["EnviaMailDefinidos"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["ListaMail"]))
                            {
                                agentedatosadicionales.ListaMail = sqldatareader["ListaMail"].ToString();
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailFinTareasAdministradores"]))
                            {
                                agentedatosadicionales.EnviarMailFinTareasAdministradores = Convert.ToInt32(sqldatareader["EnviarMailFinTareasAdministradores"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuesto"]))
                            {
                                agentedatosadicionales.EnviarMailPresupuesto = Convert.ToInt32(sqldatareader["EnviarMailPresupuesto"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]))
                            {
                                agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios = Convert.ToInt32(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnvairMailPresupuestoDefinidos"]))
                            {
                                agentedatosadicionales.EnvairMailPresupuestoDefinidos = Convert.ToInt32(sqldatareader["EnvairMailPresupuestoDefinidos"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["ListaMailPresupuestoDefinidos"]))
                            {
                                agentedatosadicionales.ListaMailPresupuestoDefinidos = sqldatareader["ListaMailPresupuestoDefinidos"].ToString();
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailPresupuestoAdministradores"]))
                            {
                                agentedatosadicionales.EnviaMailPresupuestoAdministradores = Convert.ToInt32(sqldatareader["EnviaMailPresupuestoAdministradores"]);
                            }
                        }
                        // Returns the mapped object, or null when no row was read. Both cases pass
                        // through the finally that closes the reader.
                        return agentedatosadicionales;
                    }//using
                }//using
            }
            catch (Exception exp)
            {
                // Logs and shows the error, then returns null, the same value as "no row".
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->SelectFirstBy");
                return null;
            }
            finally
            {
                // Closes the reader if it was created. An exception from Close here escapes the
                // method, because nothing outside this try catches it.
                if (sqldatareader != null)
                {
                    sqldatareader.Close();
                }
            }
        }//SelectFirstBy
                
        /// <summary>
        /// Returns all LoadDynamically rows for the agent id as a list, with the same single-try
        /// structure as SelectFirstBy. An empty list means no rows; null means a failure was
        /// caught.
        /// </summary>
        public static List<AgenteDatosAdicionales> SelectBy( decimal idagentes)
        {
            SqlDataReader sqldatareader = null;
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        sqlconnection.Open();                         
                        // Created after Open, so a connection failure returns null and never an
                        // empty list.
                        List<AgenteDatosAdicionales> objectlist = new List<AgenteDatosAdicionales>();
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
                        command.CommandTimeout = 10;
                        
                        command.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                        command.Parameters.AddWithValue("@IdAgentes", idagentes);
                        command.Parameters.AddWithValue("@EnviaMailFinTareas", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviaMailDefinidos", DBNull.Value);
                        command.Parameters.AddWithValue("@ListaMail", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviarMailPresupuesto", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", DBNull.Value);
                        command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", DBNull.Value);
                        command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", DBNull.Value);

                        sqldatareader = command.ExecuteReader();

                        // One object per row, added in reader order. For instance, three rows for
                        // agent 5 give a list of three objects, each with IdAgentes 5 if that
                        // column is not NULL.
                        while (sqldatareader.Read())
			            {
			                AgenteDatosAdicionales agentedatosadicionales = new AgenteDatosAdicionales();
                            if (!Convert.IsDBNull(sqldatareader["Generadorid"]))
			                {
			                    agentedatosadicionales.Generadorid  = Convert.ToDecimal(sqldatareader["Generadorid"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["IdAgentes"]))
			                {
			                    agentedatosadicionales.IdAgentes  = Convert.ToDecimal(sqldatareader["IdAgentes"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareas"]))
			                {
			                    agentedatosadicionales.EnviaMailFinTareas  = Convert.ToInt32(sqldatareader["EnviaMailFinTareas"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareasGrupo"]))
			                {
			                    agentedatosadicionales.EnviaMailFinTareasGrupo  = Convert.ToInt32(sqldatareader["EnviaMailFinTareasGrupo"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailDefinidos"]))
			                {
			                    agentedatosadicionales.EnviaMailDefinidos  = Convert.ToInt32(sqldatareader["EnviaMailDefinidos"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["ListaMail"]))
			                {
			                    agentedatosadicionales.ListaMail  = sqldatareader["ListaMail"].ToString();
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailFinTareasAdministradores"]))
			                {
			                    agentedatosadicionales.EnviarMailFinTareasAdministradores  = Convert.ToInt32(sqldatareader["EnviarMailFinTareasAdministradores"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuesto"]))
			                {
			                    agentedatosadicionales.EnviarMailPresupuesto  = Convert.ToInt32(sqldatareader["EnviarMailPresupuesto"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]))
			                {
			                    agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios  = Convert.ToInt32(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnvairMailPresupuestoDefinidos"]))
			                {
			                    agentedatosadicionales.EnvairMailPresupuestoDefinidos  = Convert.ToInt32(sqldatareader["EnvairMailPresupuestoDefinidos"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["ListaMailPresupuestoDefinidos"]))
			                {
			                    agentedatosadicionales.ListaMailPresupuestoDefinidos  = sqldatareader["ListaMailPresupuestoDefinidos"].ToString();
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailPresupuestoAdministradores"]))
			                {
			                    agentedatosadicionales.EnviaMailPresupuestoAdministradores  = Convert.ToInt32(sqldatareader["EnviaMailPresupuestoAdministradores"]);
			                }
			                 
                            objectlist.Add(agentedatosadicionales);
			            }
                        // The complete list is returned only when every row mapped without error.
                        return objectlist;
                    }//using
                }//using
            }
            catch (Exception exp)
            {
                // Any failure discards the partial list and returns null after logging and showing
                // the message.
                MyLog.getLog().Error("AgenteDatosAdicionalesDA->SelectBy Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->SelectBy");
                return null;
            }
            finally
            {
                if (sqldatareader != null)
                {
                    sqldatareader.Close();
                }
            }
        }//SelectBy
                
        /// <summary>
        /// Reports whether at least one LoadDynamically row exists for the agent id, returning true
        /// on failure. Its inner catch shows a message box, while its outer catch only logs.
        /// </summary>
        public static bool ExistBy(decimal idagentes)
        {
            SqlDataReader sqldatareader = null;
            try
            {
                try
                {
                    using (SqlConnection sqlconnection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            sqlconnection.Open();                         
                            command.Connection = sqlconnection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
                            command.CommandTimeout = 10;
                            
                            command.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                            command.Parameters.AddWithValue("@IdAgentes", idagentes);
                            command.Parameters.AddWithValue("@EnviaMailFinTareas", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@ListaMail", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailPresupuesto", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", DBNull.Value);
                            command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", DBNull.Value);
                            command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", DBNull.Value);

                            sqldatareader = command.ExecuteReader();

                            // The first Read decides the result; no column is read.
                            if (sqldatareader.Read())
                            {
                                return true;
                            }
                            return false;
                        }//using
                    }//using
                }
                catch (Exception exp)
                {
                    MyLog.getLog().Error("Error:" + exp.Message);
                    MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->ExistByAgenteDatosAdicionales");
                    // A failed query is reported to the user and counted as existing.
                    return true;
                }
                finally
                {
                    if (sqldatareader != null)
                    {
                        sqldatareader.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                // Reached only if the inner catch or finally throws. It returns true without
                // showing anything.
                MyLog.getLog().Error("Error:" + exp.Message);
                return true;
            }
        }//ExistBy        

        /// <summary>
        /// Runs LoadDynamically with a concrete value for all twelve columns and returns the
        /// matching rows as a list, or null on failure. Since the int and decimal arguments are
        /// value types, none of them can be passed as DBNull here. A caller cannot leave a numeric
        /// column out of the filter through this overload.
        /// </summary>
        public static List<AgenteDatosAdicionales> SelectBy(  decimal generadorid, decimal idagentes, int enviamailfintareas, int enviamailfintareasgrupo, int enviamaildefinidos, string listamail, int enviarmailfintareasadministradores, int enviarmailpresupuesto, int enviarmailpresupuestogrupousuarios, int envairmailpresupuestodefinidos, string listamailpresupuestodefinidos, int enviamailpresupuestoadministradores)
        {
            SqlDataReader sqldatareader = null;
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        sqlconnection.Open();                         
                        List<AgenteDatosAdicionales> objectlist = new List<AgenteDatosAdicionales>();
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
                        command.CommandTimeout = 10;
                        
                        // Unlike the agent-only lookups, @Generadorid is sent with the caller's
                        // value, so 0 is sent as 0 and not as NULL. How the procedure compares
                        // each value is decided in the procedure.
                        command.Parameters.AddWithValue("@Generadorid", generadorid);
                        command.Parameters.AddWithValue("@IdAgentes", idagentes);
                        // The flag arguments are plain ints and are always sent as numbers, 0
                        // included.
                        command.Parameters.AddWithValue("@EnviaMailFinTareas", enviamailfintareas);
                        command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", enviamailfintareasgrupo);
                        command.Parameters.AddWithValue("@EnviaMailDefinidos", enviamaildefinidos);
                        // The two string arguments are passed as they are. This is the only place
                        // in the lookups where a caller-supplied reference value reaches a
                        // LoadDynamically parameter.
                        command.Parameters.AddWithValue("@ListaMail", listamail);
                        command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", enviarmailfintareasadministradores);
                        command.Parameters.AddWithValue("@EnviarMailPresupuesto", enviarmailpresupuesto);
                        command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", enviarmailpresupuestogrupousuarios);
                        command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", envairmailpresupuestodefinidos);
                        command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", listamailpresupuestodefinidos);
                        command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", enviamailpresupuestoadministradores);

                        sqldatareader = command.ExecuteReader();

                        // Rows are mapped with the same NULL-skipping rules as the other list
                        // methods and added in reader order.
                        while (sqldatareader.Read())
			            {
			                AgenteDatosAdicionales agentedatosadicionales = new AgenteDatosAdicionales();
                            if (!Convert.IsDBNull(sqldatareader["Generadorid"]))
			                {
			                    agentedatosadicionales.Generadorid  = Convert.ToDecimal(sqldatareader["Generadorid"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["IdAgentes"]))
			                {
			                    agentedatosadicionales.IdAgentes  = Convert.ToDecimal(sqldatareader["IdAgentes"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareas"]))
			                {
			                    agentedatosadicionales.EnviaMailFinTareas  = Convert.ToInt32(sqldatareader["EnviaMailFinTareas"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareasGrupo"]))
			                {
			                    agentedatosadicionales.EnviaMailFinTareasGrupo  = Convert.ToInt32(sqldatareader["EnviaMailFinTareasGrupo"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailDefinidos"]))
			                {
			                    agentedatosadicionales.EnviaMailDefinidos  = Convert.ToInt32(sqldatareader["EnviaMailDefinidos"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["ListaMail"]))
			                {
			                    agentedatosadicionales.ListaMail  = sqldatareader["ListaMail"].ToString();
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailFinTareasAdministradores"]))
			                {
			                    agentedatosadicionales.EnviarMailFinTareasAdministradores  = Convert.ToInt32(sqldatareader["EnviarMailFinTareasAdministradores"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuesto"]))
			                {
			                    agentedatosadicionales.EnviarMailPresupuesto  = Convert.ToInt32(sqldatareader["EnviarMailPresupuesto"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]))
			                {
			                    agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios  = Convert.ToInt32(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnvairMailPresupuestoDefinidos"]))
			                {
			                    agentedatosadicionales.EnvairMailPresupuestoDefinidos  = Convert.ToInt32(sqldatareader["EnvairMailPresupuestoDefinidos"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["ListaMailPresupuestoDefinidos"]))
			                {
			                    agentedatosadicionales.ListaMailPresupuestoDefinidos  = sqldatareader["ListaMailPresupuestoDefinidos"].ToString();
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailPresupuestoAdministradores"]))
			                {
			                    agentedatosadicionales.EnviaMailPresupuestoAdministradores  = Convert.ToInt32(sqldatareader["EnviaMailPresupuestoAdministradores"]);
			                }
			                 
                            objectlist.Add(agentedatosadicionales);
			            }
                        // An empty list means the procedure returned no rows for this combination
                        // of values.
                        return objectlist;
                    }//using
                }//using
            }
            catch (Exception exp)
            {
                // Logs, shows the error and returns null, discarding any rows already mapped.
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->SelectBy");
                return null;
            }
            finally
            {
                if (sqldatareader != null)
                {
                    sqldatareader.Close();
                }
            }
        }//SelectBy

        /// <summary>
        /// Returns every row that LoadAll yields as a list, or null on failure. No parameters are
        /// sent, so the result size grows with the table and there is no paging.
        /// </summary>
        public static List<AgenteDatosAdicionales> SelectAll()
        {
            SqlDataReader sqldatareader = null;
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        sqlconnection.Open();                         
                        List<AgenteDatosAdicionales> objectlist = new List<AgenteDatosAdicionales>();
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        // LoadAll is called without parameters, so which rows it returns and in
                        // what order is decided entirely by the procedure.
                        command.CommandText = "proc_AgenteDatosAdicionalesLoadAll";
                        command.CommandTimeout = 10;
                        // The 10-second timeout also covers this unfiltered read. On a large table
                        // a timeout surfaces as a null result through the catch.
                        sqldatareader = command.ExecuteReader();
                        
                        // Each row becomes a new object, with NULL columns left at their defaults,
                        // exactly as in the filtered list methods.
                        while (sqldatareader.Read())
			            {
			                AgenteDatosAdicionales agentedatosadicionales = new AgenteDatosAdicionales();
                            if (!Convert.IsDBNull(sqldatareader["Generadorid"]))
			                {
			                    agentedatosadicionales.Generadorid  = Convert.ToDecimal(sqldatareader["Generadorid"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["IdAgentes"]))
			                {
			                    agentedatosadicionales.IdAgentes  = Convert.ToDecimal(sqldatareader["IdAgentes"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareas"]))
			                {
			                    agentedatosadicionales.EnviaMailFinTareas  = Convert.ToInt32(sqldatareader["EnviaMailFinTareas"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareasGrupo"]))
			                {
			                    agentedatosadicionales.EnviaMailFinTareasGrupo  = Convert.ToInt32(sqldatareader["EnviaMailFinTareasGrupo"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailDefinidos"]))
			                {
			                    agentedatosadicionales.EnviaMailDefinidos  = Convert.ToInt32(sqldatareader["EnviaMailDefinidos"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["ListaMail"]))
			                {
			                    agentedatosadicionales.ListaMail  = sqldatareader["ListaMail"].ToString();
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailFinTareasAdministradores"]))
			                {
			                    agentedatosadicionales.EnviarMailFinTareasAdministradores  = Convert.ToInt32(sqldatareader["EnviarMailFinTareasAdministradores"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuesto"]))
			                {
			                    agentedatosadicionales.EnviarMailPresupuesto  = Convert.ToInt32(sqldatareader["EnviarMailPresupuesto"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]))
			                {
			                    agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios  = Convert.ToInt32(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnvairMailPresupuestoDefinidos"]))
			                {
			                    agentedatosadicionales.EnvairMailPresupuestoDefinidos  = Convert.ToInt32(sqldatareader["EnvairMailPresupuestoDefinidos"]);
			                }
                            if (!Convert.IsDBNull(sqldatareader["ListaMailPresupuestoDefinidos"]))
			                {
			                    agentedatosadicionales.ListaMailPresupuestoDefinidos  = sqldatareader["ListaMailPresupuestoDefinidos"].ToString();
			                }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailPresupuestoAdministradores"]))
			                {
			                    agentedatosadicionales.EnviaMailPresupuestoAdministradores  = Convert.ToInt32(sqldatareader["EnviaMailPresupuestoAdministradores"]);
			                }
			                 
                            objectlist.Add(agentedatosadicionales);
			            }
                        // An empty table gives an empty list, not null.
                        return objectlist;
                    }//using
                }//using
            }
            catch (Exception exp)
            {
                // On any failure the partial list is dropped, and the error is logged and shown.
                MyLog.getLog().Error("AgenteDatosAdicionalesDA->SelectAll Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->SelectAll");
                return null;
            }
            finally
            {
                if (sqldatareader != null)
                {
                    sqldatareader.Close();
                }
            }
        }//SelectAll

        #region DELETE BY PK
        /// <summary>
        /// Deletes the row with the given Generadorid and returns the reported affected-row count,
        /// or -1 on failure. An id with no row gives 0 when the procedure reports counts.
        /// </summary>
        public static int AgenteDatosAdicionalesDeleteById( decimal generadorid)
        {
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        sqlconnection.Open();                         
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_AgenteDatosAdicionalesDelete";
                        command.CommandTimeout = 10;
                        // Generadorid is the only parameter. No check is made that the id exists
                        // before the delete runs.
                        command.Parameters.AddWithValue("@Generadorid", generadorid);
                        // The row count from ExecuteNonQuery is returned as is. It can itself be
                        // -1 if the procedure suppresses counts.
                        return command.ExecuteNonQuery();

                    }//using
                }//using
            }
            catch (Exception exp)
            {
                // Logs, shows the error and returns -1.
                MyLog.getLog().Error("AgenteDatosAdicionalesDA->AgenteDatosAdicionalesDeleteById Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->AgenteDatosAdicionalesDeleteById");
                return -1;
            }//catch
            
        }//AgenteDatosAdicionalesDeleteById        
        #endregion

        /// <summary>
        /// Fetches the row with the given Generadorid through LoadByPrimaryKey and maps it,
        /// returning null when it is absent or when a failure is caught.
        /// </summary>
        public static AgenteDatosAdicionales AgenteDatosAdicionalesSelectById( decimal generadorid)
        {
            SqlDataReader sqldatareader = null;
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        sqlconnection.Open();                         
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        // This procedure takes only the primary key, unlike LoadDynamically, so no
                        // other parameters are needed.
                        command.CommandText = "proc_AgenteDatosAdicionalesLoadByPrimaryKey";
                        command.CommandTimeout = 10;
                        command.Parameters.AddWithValue("@Generadorid", generadorid);
                        sqldatareader = command.ExecuteReader();

                        // Only the first row is mapped. For a primary-key lookup, at most one row
                        // is expected.
                        if (sqldatareader.Read())
			{
			    AgenteDatosAdicionales agentedatosadicionales = new AgenteDatosAdicionales();
                            if (!Convert.IsDBNull(sqldatareader["Generadorid"]))
			    {
			        agentedatosadicionales.Generadorid  = Convert.ToDecimal(sqldatareader["Generadorid"]);
			    }
                            if (!Convert.IsDBNull(sqldatareader["IdAgentes"]))
			    {
			        agentedatosadicionales.IdAgentes  = Convert.ToDecimal(sqldatareader["IdAgentes"]);
			    }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareas"]))
			    {
			        agentedatosadicionales.EnviaMailFinTareas  = Convert.ToInt32(sqldatareader["EnviaMailFinTareas"]);
			    }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareasGrupo"]))
			    {
			        agentedatosadicionales.EnviaMailFinTareasGrupo  = Convert.ToInt32(sqldatareader["EnviaMailFinTareasGrupo"]);
			    }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailDefinidos"]))
			    {
			        agentedatosadicionales.EnviaMailDefinidos  = Convert.ToInt32(sqldatareader["EnviaMailDefinidos"]);
			    }
                            if (!Convert.IsDBNull(sqldatareader["ListaMail"]))
			    {
			        agentedatosadicionales.ListaMail  = sqldatareader["ListaMail"].ToString();
			    }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailFinTareasAdministradores"]))
			    {
			        agentedatosadicionales.EnviarMailFinTareasAdministradores  = Convert.ToInt32(sqldatareader["EnviarMailFinTareasAdministradores"]);
			    }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuesto"]))
			    {
			        agentedatosadicionales.EnviarMailPresupuesto  = Convert.ToInt32(sqldatareader["EnviarMailPresupuesto"]);
			    }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]))
			    {
			        agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios  = Convert.ToInt32(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]);
			    }
                            if (!Convert.IsDBNull(sqldatareader["EnvairMailPresupuestoDefinidos"]))
			    {
			        agentedatosadicionales.EnvairMailPresupuestoDefinidos  = Convert.ToInt32(sqldatareader["EnvairMailPresupuestoDefinidos"]);
			    }
                            if (!Convert.IsDBNull(sqldatareader["ListaMailPresupuestoDefinidos"]))
			    {
			        agentedatosadicionales.ListaMailPresupuestoDefinidos  = sqldatareader["ListaMailPresupuestoDefinidos"].ToString();
			    }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailPresupuestoAdministradores"]))
			    {
			        agentedatosadicionales.EnviaMailPresupuestoAdministradores  = Convert.ToInt32(sqldatareader["EnviaMailPresupuestoAdministradores"]);
			    }
			    // Returning inside the reader block still runs both using disposals and then the
			    // finally.
			    return agentedatosadicionales;
			}
			else
			{
			    // No row for the id gives null. The catch below also returns null, so the two
			    // cases look the same to the caller.
			    return null;
			}
                    }//using
                }//using
            }
            catch (Exception exp)
            {
                // Logs, shows a message box and returns null.
                MyLog.getLog().Error("AgenteDatosAdicionalesDA->AgenteDatosAdicionales Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->AgenteDatosAdicionales");
                return null;
            }
            finally
            {
                if (sqldatareader != null)
                {
                    sqldatareader.Close();
                }
            }
        }//AgenteDatosAdicionalesSelectById
        
        /// <summary>
        /// Reports whether a row with the given Generadorid exists via LoadByPrimaryKey. It returns
        /// true on any failure.
        /// </summary>
        public static bool ExistById( decimal generadorid)
        {
            SqlDataReader sqldatareader = null;
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        sqlconnection.Open();                         
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        // This uses the same procedure as AgenteDatosAdicionalesSelectById, but
                        // reads no columns.
                        command.CommandText = "proc_AgenteDatosAdicionalesLoadByPrimaryKey";
                        command.CommandTimeout = 10;
                        command.Parameters.AddWithValue("@Generadorid", generadorid);
                        sqldatareader = command.ExecuteReader();

			            // A single successful Read means the id exists. Anything else means it
			            // does not.
			            if (sqldatareader.Read())
			            {
			                return true;
			            }
			            else
			            {
			                return false;
			            }
                    }//using
                }//using
            }
            catch (Exception exp)
            {
                MyLog.getLog().Error("AgenteDatosAdicionalesDA->AgenteDatosAdicionales Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->AgenteDatosAdicionales");
                // A failed check is logged, shown and reported as existing, so code that inserts
                // only on false will not insert after an error.
                return true;
            }
            finally
            {
                if (sqldatareader != null)
                {
                    sqldatareader.Close();
                }
            }
        }//ExistById
        
        /// <summary>
        /// Maps the first LoadDynamically row for the agent id, or returns null when there is none
        /// or when a failure is caught. Its results match SelectFirstBy. It differs in returning
        /// directly from inside the row branch instead of through a shared variable.
        /// </summary>
        public static AgenteDatosAdicionales SelectByAgentes(decimal idagentes)
        {
            SqlDataReader sqldatareader = null;
            
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        sqlconnection.Open();
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
                        command.CommandTimeout = 10;

                        // This is the same twelve-parameter call as the other agent lookups, with
                        // only @IdAgentes set.
                        command.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                        command.Parameters.AddWithValue("@IdAgentes", idagentes);
                        command.Parameters.AddWithValue("@EnviaMailFinTareas", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviaMailDefinidos", DBNull.Value);
                        command.Parameters.AddWithValue("@ListaMail", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviarMailPresupuesto", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", DBNull.Value);
                        command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", DBNull.Value);
                        command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", DBNull.Value);

                        sqldatareader = command.ExecuteReader();
                        // Rows after the first are ignored. Which row counts as first depends on
                        // the order the procedure returns.
                        if (sqldatareader.Read())
                        {
                            AgenteDatosAdicionales agentedatosadicionales = new AgenteDatosAdicionales();
                            if (!Convert.IsDBNull(sqldatareader["Generadorid"]))
                            {
                                agentedatosadicionales.Generadorid = Convert.ToDecimal(sqldatareader["Generadorid"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["IdAgentes"]))
                            {
                                agentedatosadicionales.IdAgentes = Convert.ToDecimal(sqldatareader["IdAgentes"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareas"]))
                            {
                                agentedatosadicionales.EnviaMailFinTareas = Convert.ToInt32(sqldatareader["EnviaMailFinTareas"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailFinTareasGrupo"]))
                            {
                                agentedatosadicionales.EnviaMailFinTareasGrupo = Convert.ToInt32(sqldatareader["EnviaMailFinTareasGrupo"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailDefinidos"]))
                            {
                                agentedatosadicionales.EnviaMailDefinidos = Convert.ToInt32(sqldatareader["EnviaMailDefinidos"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["ListaMail"]))
                            {
                                agentedatosadicionales.ListaMail = sqldatareader["ListaMail"].ToString();
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailFinTareasAdministradores"]))
                            {
                                agentedatosadicionales.EnviarMailFinTareasAdministradores = Convert.ToInt32(sqldatareader["EnviarMailFinTareasAdministradores"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuesto"]))
                            {
                                agentedatosadicionales.EnviarMailPresupuesto = Convert.ToInt32(sqldatareader["EnviarMailPresupuesto"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]))
                            {
                                agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios = Convert.ToInt32(sqldatareader["EnviarMailPresupuestoGrupoUsuarios"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnvairMailPresupuestoDefinidos"]))
                            {
                                agentedatosadicionales.EnvairMailPresupuestoDefinidos = Convert.ToInt32(sqldatareader["EnvairMailPresupuestoDefinidos"]);
                            }
                            if (!Convert.IsDBNull(sqldatareader["ListaMailPresupuestoDefinidos"]))
                            {
                                agentedatosadicionales.ListaMailPresupuestoDefinidos = sqldatareader["ListaMailPresupuestoDefinidos"].ToString();
                            }
                            if (!Convert.IsDBNull(sqldatareader["EnviaMailPresupuestoAdministradores"]))
                            {
                                agentedatosadicionales.EnviaMailPresupuestoAdministradores = Convert.ToInt32(sqldatareader["EnviaMailPresupuestoAdministradores"]);
                            }
                            // The mapped object is returned as soon as the first row is read; the
                            // reader is closed in finally.
                            return agentedatosadicionales;
                        }
                        // Reached when the procedure returns no rows.
                        return null;
                    }//using
                }//using
            }
            catch (Exception exp)
            {
                // Logs, shows a message box and returns null.
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "SelectByIdAgentes->SelectBy");
                return null;
            }
            finally
            {
                if (sqldatareader != null)
                {
                    sqldatareader.Close();
                }
            }
        }//SelectByAgentes

        /// <summary>
        /// Sends all twelve values of the object to BO_AgenteDatosAdicionalesUpdate and returns the
        /// affected-row count, or -1 on failure. The parameter set is identical to
        /// AgenteDatosAdicionalesUpDate, Generadorid included. Which of the two ids the procedure
        /// matches rows on is decided in the procedure.
        /// </summary>
        public static int AgenteDatosAdicionalesUpDateByIdAgentes(AgenteDatosAdicionales agentedatosadicionales)
        {
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        sqlconnection.Open();
                        command.Connection = sqlconnection;
                        command.CommandType = CommandType.StoredProcedure;
                        // This procedure is distinct from proc_AgenteDatosAdicionalesUpdate used
                        // by AgenteDatosAdicionalesUpDate, although both receive the same
                        // parameters.
                        command.CommandText = "BO_AgenteDatosAdicionalesUpdate";
                        command.CommandTimeout = 10;

                        // Generadorid is sent even here, so the object should hold a consistent
                        // pair of ids before the call.
                        command.Parameters.AddWithValue("@Generadorid", agentedatosadicionales.Generadorid);
                        command.Parameters.AddWithValue("@IdAgentes", agentedatosadicionales.IdAgentes);
                        command.Parameters.AddWithValue("@EnviaMailFinTareas", agentedatosadicionales.EnviaMailFinTareas);
                        command.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", agentedatosadicionales.EnviaMailFinTareasGrupo);
                        command.Parameters.AddWithValue("@EnviaMailDefinidos", agentedatosadicionales.EnviaMailDefinidos);
                        command.Parameters.AddWithValue("@ListaMail", agentedatosadicionales.ListaMail);
                        command.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", agentedatosadicionales.EnviarMailFinTareasAdministradores);
                        command.Parameters.AddWithValue("@EnviarMailPresupuesto", agentedatosadicionales.EnviarMailPresupuesto);
                        command.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios);
                        command.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", agentedatosadicionales.EnvairMailPresupuestoDefinidos);
                        command.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", agentedatosadicionales.ListaMailPresupuestoDefinidos);
                        command.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", agentedatosadicionales.EnviaMailPresupuestoAdministradores);

                        // If the procedure matches by agent, the count can exceed 1 when several
                        // rows share that agent id.
                        return command.ExecuteNonQuery();

                    }//using
                }//using

            }
            catch (Exception exp)
            {
                // Logs, shows a message box captioned with the plain update method's name and
                // returns -1.
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->AgenteDatosAdicionalesUpDate");
                return -1;
            }//catch
        }//AgenteDatosAdicionalesUpDateByIdAgentes
        /// <summary>
        /// Deletes the rows belonging to one agent through
        /// proc_AgenteDatosAdicionalesDeleteByIdAgente and returns the reported affected-row count,
        /// or -1 on failure.
        /// </summary>
        public static int AgenteDatosAdicionalesDeleteByIdAgentes(decimal idAgentes)
        {
            try
            {
                using (SqlConnection sqlconnection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                        {
                            sqlconnection.Open();
                            command.Connection = sqlconnection;
                            command.CommandType = CommandType.StoredProcedure;
                            // This procedure takes the agent id instead of Generadorid, so a
                            // single call can remove several rows.
                            command.CommandText = "proc_AgenteDatosAdicionalesDeleteByIdAgente";
                            command.CommandTimeout = 10;
                            // Only the agent id is sent. An id with no rows simply reports 0
                            // affected rows when counts are enabled.
                            command.Parameters.AddWithValue("@IdAgentes", idAgentes);
                            // The count from ExecuteNonQuery is returned as is. For example, two
                            // settings rows for the agent give 2.
                            return command.ExecuteNonQuery();

                        }//using
                }//using
            }
            catch (Exception exp)
            {
                // Logs, shows a message box and returns -1.
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "AgenteDatosAdicionalesDA->AgenteDatosAdicionalesDeleteById");
                return -1;
            }//catch
        }//AgenteDatosAdicionalesDeleteByIdAgentes

        #endregion
    }//public class
}
