/*
 * Reads and writes access-permission rows, each linking a group, a module and a set of text flags,
 * through SQL Server stored procedures, with one static method per operation. Every method takes a
 * fresh connection from Configuracion.Connection, opens it, runs one stored procedure with a
 * 90-second command timeout, and lets the using blocks dispose the command and connection. The
 * read methods turn each result row into an AccesosPerfiles object and skip DBNull columns. No
 * exception leaves these methods: each is logged, shown in a message box on the calling thread,
 * and turned into a sentinel result (-1, null, or true in ExistById).
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;
using Privenex.Util.Crud;
 
namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// The class has no fields, so its methods are independent and can be called in any order.
    /// Nothing is cached between calls. Callers have to check the sentinel results, because no
    /// exception ever reaches them.
    /// </summary>
    public static class AccesosPerfilesDA
    {
        /// <summary>
        /// Inserts one row through proc_AccesosPerfilesInsert and sends all fourteen properties of
        /// the argument, including ID and both audit pairs, so the caller must fill them first. It
        /// returns the procedure's RETURN value when that value is zero or negative, and -1 when it
        /// is positive or when any exception occurs.
        /// </summary>
        public static int AccesosPerfilesInsert(AccesosPerfiles accesosperfiles)
        { 
            try
            { 
                // Configuracion.Connection builds a new, unopened SqlConnection each time it is
                // read. If it returns null, Open below throws NullReferenceException, and the
                // catch block logs it and returns -1.
                using (SqlConnection myConnection = Configuracion.Connection)
                using (SqlCommand myCommand = new SqlCommand()) 
                { 
                       // Abre la conexión y determina el stringConnectionection del valor establecido 
                    myConnection.Open();
                    myCommand.Connection = myConnection; 
                    // Indique el nombre de procedimiento almacenado al comando (SqlCommand) 
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // The name must match a stored procedure on the server. If it does not,
                    // ExecuteNonQuery raises a SqlException, which ends in the -1 path.
                    myCommand.CommandText = "proc_AccesosPerfilesInsert";
                    // The 90-second limit covers only the execution of the procedure. Open above
                    // has already used the connection string's own timeout.
                    myCommand.CommandTimeout = 90;

                    // Agregar parámetros al objeto "SqlCommand"
                    myCommand.Parameters.AddWithValue("@ID", accesosperfiles.ID);
                    // AddWithValue infers each SQL type from the .NET value. A null string
                    // property produces a parameter whose Value is null, and SqlClient treats that
                    // as not supplied rather than as DBNull.
                    myCommand.Parameters.AddWithValue("@Creadopor", accesosperfiles.Creadopor);
                    // AddWithValue sends a DateTime as SQL datetime, whose lower bound is far
                    // above DateTime.MinValue. An unset default(DateTime) in either audit
                    // timestamp therefore makes execution throw, and the method returns -1.
                    myCommand.Parameters.AddWithValue("@Creadoel", accesosperfiles.Creadoel);
                    myCommand.Parameters.AddWithValue("@Modificadopor", accesosperfiles.Modificadopor);
                    myCommand.Parameters.AddWithValue("@Modificadoel", accesosperfiles.Modificadoel);
                    myCommand.Parameters.AddWithValue("@GrupoID", accesosperfiles.GrupoID);
                    myCommand.Parameters.AddWithValue("@ModuloID", accesosperfiles.ModuloID);
                    myCommand.Parameters.AddWithValue("@ModuloAcceso", accesosperfiles.ModuloAcceso);
                    myCommand.Parameters.AddWithValue("@Alta", accesosperfiles.Alta);
                    myCommand.Parameters.AddWithValue("@Modificacion", accesosperfiles.Modificacion);
                    myCommand.Parameters.AddWithValue("@Baja", accesosperfiles.Baja);
                    myCommand.Parameters.AddWithValue("@Consulta", accesosperfiles.Consulta);
                    myCommand.Parameters.AddWithValue("@Autorizacion", accesosperfiles.Autorizacion);
                    // This is the last input parameter. The RETURN parameter is added after it,
                    // and its position does not matter.
                    myCommand.Parameters.AddWithValue("@UsuarioID", accesosperfiles.UsuarioID);
                        
 
                    // A ReturnValue parameter receives the integer from the procedure's RETURN
                    // statement. Only its direction matters; its name does not need to match
                    // anything in the procedure.
                    SqlParameter objRetVal = myCommand.Parameters.Add("@Return", SqlDbType.Int);
                    objRetVal.Direction = ParameterDirection.ReturnValue;
 
                    // The affected-row count from ExecuteNonQuery is discarded. Only the RETURN
                    // value decides the result.
                    myCommand.ExecuteNonQuery();
                    // Positive RETURN values are collapsed to -1, so the caller cannot tell them
                    // apart from each other or from an exception. For example, RETURN 5 gives -1,
                    // RETURN 0 gives 0, and RETURN -3 gives -3.
                    if (Convert.ToInt32(objRetVal.Value) > 0)
                    {
                        // The log entry does not record the returned value; only -1 reaches the
                        // caller.
                        MyLog.getLog().Error("Error");
                        return -1;
                    }
                    else
                    {
                        // Zero or negative RETURN values pass through unchanged.
                        return Convert.ToInt32(objRetVal.Value);
                    }
 
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the exception text, including a connection that could
                // not be built or opened. It is then shown in a modal message box titled with the
                // class and method, which blocks the calling thread until dismissed, and reported
                // as -1.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->AccesosPerfilesInsert");
                return -1;
            }
        }
 
        /// <summary>
        /// Sends the same fourteen values to proc_AccesosPerfilesUpdate and returns the
        /// affected-row count from ExecuteNonQuery, or -1 on any exception. Unlike the insert, it
        /// reads no RETURN value. ExecuteNonQuery also yields -1 when the procedure runs with SET
        /// NOCOUNT ON, so -1 alone does not prove that an exception happened.
        /// </summary>
        public static int AccesosPerfilesUpDate(AccesosPerfiles accesosperfiles)
        {
            try
            { 
                // A new connection is created for each call. Disposing it at the end of the using
                // block returns it to the connection pool when pooling is enabled.
                using (SqlConnection myConnection = Configuracion.Connection) 
                using (SqlCommand myCommand = new SqlCommand()) 
                { 
                       // Abre la conexión y determina el stringConnectionection del valor establecido 
                    myConnection.Open();
                    myCommand.Connection = myConnection; 
                    // Indique el nombre de procedimiento almacenado al comando (SqlCommand) 
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // The procedure, not this method, decides how @ID selects the row to change.
                    // The other thirteen values are sent in full each time.
                    myCommand.CommandText = "proc_AccesosPerfilesUpdate";
                    myCommand.CommandTimeout = 90;

                    // Agregar parámetros al objeto "SqlCommand"
                    myCommand.Parameters.AddWithValue("@ID", accesosperfiles.ID);
                    myCommand.Parameters.AddWithValue("@Creadopor", accesosperfiles.Creadopor);
                    myCommand.Parameters.AddWithValue("@Creadoel", accesosperfiles.Creadoel);
                    myCommand.Parameters.AddWithValue("@Modificadopor", accesosperfiles.Modificadopor);
                    myCommand.Parameters.AddWithValue("@Modificadoel", accesosperfiles.Modificadoel);
                    myCommand.Parameters.AddWithValue("@GrupoID", accesosperfiles.GrupoID);
                    myCommand.Parameters.AddWithValue("@ModuloID", accesosperfiles.ModuloID);
                    myCommand.Parameters.AddWithValue("@ModuloAcceso", accesosperfiles.ModuloAcceso);
                    myCommand.Parameters.AddWithValue("@Alta", accesosperfiles.Alta);
                    myCommand.Parameters.AddWithValue("@Modificacion", accesosperfiles.Modificacion);
                    myCommand.Parameters.AddWithValue("@Baja", accesosperfiles.Baja);
                    myCommand.Parameters.AddWithValue("@Consulta", accesosperfiles.Consulta);
                    myCommand.Parameters.AddWithValue("@Autorizacion", accesosperfiles.Autorizacion);
                    myCommand.Parameters.AddWithValue("@UsuarioID", accesosperfiles.UsuarioID);
                        
                        
 
                    // The count covers every statement the procedure runs. So 0 means nothing was
                    // changed, and a value above 1 can come from more than one statement.
                    return myCommand.ExecuteNonQuery();
 
                }
            }
            catch (Exception ex)
            {
                // Failure handling is the same as in the insert: a log entry, a modal message, and
                // -1.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->AccesosPerfilesUpDate");
                return -1;
            }
        }
 
        /// <summary>
        /// Obtener una lista filtrada por parámetros.
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
		public static List<AccesosPerfiles> SelectBy(ICRUD form)
		{ 
            // A null form means no filter, so every row is loaded through SelectAll. Otherwise the
            // form's two IDs are passed to the (int, int) overload, and its result is returned as
            // is.
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                // getID and getID2 are passed in that order as the first and second arguments.
                return SelectBy(form.getID(), form.getID2());
            }		
		}

        /// <summary>
        /// Obtiene los accesos asociados para un perfil y modulo
        /// </summary>
        /// <param name="id1">PERFIL ID </param>
        /// <param name="id2">MODULO ID</param>
        /// <returns></returns>
        public static List<AccesosPerfiles> SelectBy(int id1, int id2)
        {
            // This overload returns null for every input. As a result, SelectBy(form) with a
            // non-null form also returns null, and callers must handle a null list.
            return null;
        }
 
        /// <summary>
        /// Obtener una lista filtrada por parámetros.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="creadopor"></param>
        /// <param name="creadoel"></param>
        /// <param name="modificadopor"></param>
        /// <param name="modificadoel"></param>
        /// <param name="grupoid"></param>
        /// <param name="moduloid"></param>
        /// <param name="moduloacceso"></param>
        /// <param name="alta"></param>
        /// <param name="modificacion"></param>
        /// <param name="baja"></param>
        /// <param name="consulta"></param>
        /// <param name="autorizacion"></param>
        /// <param name="usuarioid"></param>
        /// <returns></returns>
        public static List<AccesosPerfiles> SelectBy(decimal id, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal grupoid, decimal moduloid, string moduloacceso, string alta, string modificacion, string baja, string consulta, string autorizacion, decimal usuarioid)
        {
            // The reader is declared outside the try so the finally block can close it on both the
            // success path and the exception path.
            SqlDataReader myReader = null;
            try
            { 
                using (SqlConnection myConnection = Configuracion.Connection) 
                using (SqlCommand myCommand = new SqlCommand()) 
                { 
                    // Abre la conexión y determina el stringConnectionection del valor establecido 
                    myConnection.Open();
                    // The list is created only after Open succeeds. An empty result set returns
                    // this empty list, while any exception returns null, so null and empty mean
                    // different things.
                    List<AccesosPerfiles> AccesosPerfiless = new List<AccesosPerfiles>();
                    myCommand.Connection = myConnection; 
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // Every column is sent as a filter value. How zeros, empty strings or default
                    // dates are matched is decided inside the procedure, not here.
                    myCommand.CommandText = "proc_AccesosPerfilesLoadDynamically"; 
                    myCommand.CommandTimeout = 90;
 
                    myCommand.Parameters.AddWithValue("@ID", id);
                    myCommand.Parameters.AddWithValue("@Creadopor", creadopor);
                    // All fourteen filters are always sent, so the caller must supply a value for
                    // each one, even to filter on a single column.
                    myCommand.Parameters.AddWithValue("@Creadoel", creadoel);
                    myCommand.Parameters.AddWithValue("@Modificadopor", modificadopor);
                    myCommand.Parameters.AddWithValue("@Modificadoel", modificadoel);
                    myCommand.Parameters.AddWithValue("@GrupoID", grupoid);
                    myCommand.Parameters.AddWithValue("@ModuloID", moduloid);
                    myCommand.Parameters.AddWithValue("@ModuloAcceso", moduloacceso);
                    myCommand.Parameters.AddWithValue("@Alta", alta);
                    myCommand.Parameters.AddWithValue("@Modificacion", modificacion);
                    myCommand.Parameters.AddWithValue("@Baja", baja);
                    myCommand.Parameters.AddWithValue("@Consulta", consulta);
                    myCommand.Parameters.AddWithValue("@Autorizacion", autorizacion);
                    myCommand.Parameters.AddWithValue("@UsuarioID", usuarioid);

                    // The reader is closed in finally, which runs after the using blocks have
                    // already disposed the command and connection.
                    myReader = myCommand.ExecuteReader();
                    // Columns are read by name. A result set missing any of the fourteen names
                    // makes the indexer throw IndexOutOfRangeException, and the whole call returns
                    // null.
                    while (myReader.Read())
                    {
                        // Each row gets a new object, so the entries in the list never share
                        // state.
                        AccesosPerfiles accesosperfiles = new AccesosPerfiles();

                        // A DBNull column is skipped, so that property keeps whatever value the
                        // AccesosPerfiles constructor gave it.
                        if (!Convert.IsDBNull(myReader["ID"]))
                        {
                            // Convert.ToDecimal accepts any numeric column type, so an int or
                            // bigint column maps without a cast error.
                            accesosperfiles.ID = Convert.ToDecimal(myReader["ID"]);
                        }

                        if (!Convert.IsDBNull(myReader["Creadopor"]))
                        {
                            accesosperfiles.Creadopor = Convert.ToDecimal(myReader["Creadopor"]);
                        }

                        if (!Convert.IsDBNull(myReader["Creadoel"]))
                        {
                            accesosperfiles.Creadoel = Convert.ToDateTime(myReader["Creadoel"]);
                        }

                        if (!Convert.IsDBNull(myReader["Modificadopor"]))
                        {
                            accesosperfiles.Modificadopor = Convert.ToDecimal(myReader["Modificadopor"]);
                        }

                        if (!Convert.IsDBNull(myReader["Modificadoel"]))
                        {
                            accesosperfiles.Modificadoel = Convert.ToDateTime(myReader["Modificadoel"]);
                        }

                        if (!Convert.IsDBNull(myReader["GrupoID"]))
                        {
                            accesosperfiles.GrupoID = Convert.ToDecimal(myReader["GrupoID"]);
                        }

                        if (!Convert.IsDBNull(myReader["ModuloID"]))
                        {
                            accesosperfiles.ModuloID = Convert.ToDecimal(myReader["ModuloID"]);
                        }

                        if (!Convert.IsDBNull(myReader["ModuloAcceso"]))
                        {
                            // The text flags use ToString, so a non-string column arrives in its
                            // string form; for example, a bit column holding true becomes "True".
                            accesosperfiles.ModuloAcceso = myReader["ModuloAcceso"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Alta"]))
                        {
                            accesosperfiles.Alta = myReader["Alta"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Modificacion"]))
                        {
                            accesosperfiles.Modificacion = myReader["Modificacion"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Baja"]))
                        {
                            accesosperfiles.Baja = myReader["Baja"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Consulta"]))
                        {
                            accesosperfiles.Consulta = myReader["Consulta"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Autorizacion"]))
                        {
                            accesosperfiles.Autorizacion = myReader["Autorizacion"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["UsuarioID"]))
                        {
                            accesosperfiles.UsuarioID = Convert.ToDecimal(myReader["UsuarioID"]);
                        }

                        AccesosPerfiless.Add(accesosperfiles);
                    }
                    return AccesosPerfiless;
                } 
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // On failure, the rows collected so far are dropped and null is returned.
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->SelectBy");
                return (null);
            }
            finally
            { 
                // The reader is still null when the failure happened before ExecuteReader
                // returned.
                if (myReader != null)
                {
                    myReader.Close();
                }
            }
        }
 
        /// <summary>
        /// Obtener la lista completa. 
        /// </summary>
        /// <returns>Retorna una lista de "AccesosPerfiless"</returns> 
        public static List<AccesosPerfiles> SelectAll()
        {
            // Loads every row through proc_AccesosPerfilesLoadAll with no parameters. It returns
            // an empty list when there are no rows and null on any exception.
            SqlDataReader myReader = null;
            try
            { 
                using (SqlConnection myConnection = Configuracion.Connection) 
                using (SqlCommand myCommand = new SqlCommand())
                { 
                    myConnection.Open();
                    List<AccesosPerfiles> AccesosPerfiless = new List<AccesosPerfiles>();
                    myCommand.Connection = myConnection; 
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandText = "proc_AccesosPerfilesLoadAll"; 
                    myCommand.CommandTimeout = 90;
                    // Rows are added in the order the procedure returns them; no sorting is done
                    // here.
                    myReader = myCommand.ExecuteReader();
                    while (myReader.Read())
                    {
                        AccesosPerfiles accesosperfiles = new AccesosPerfiles();

                        // This mapping repeats the one in SelectBy and AccesosPerfilesSelectById.
                        // A column added to the table has to be added to all three blocks.
                        if (!Convert.IsDBNull(myReader["ID"]))
                        {
                            accesosperfiles.ID = Convert.ToDecimal(myReader["ID"]);
                        }

                        if (!Convert.IsDBNull(myReader["Creadopor"]))
                        {
                            accesosperfiles.Creadopor = Convert.ToDecimal(myReader["Creadopor"]);
                        }

                        if (!Convert.IsDBNull(myReader["Creadoel"]))
                        {
                            accesosperfiles.Creadoel = Convert.ToDateTime(myReader["Creadoel"]);
                        }

                        if (!Convert.IsDBNull(myReader["Modificadopor"]))
                        {
                            accesosperfiles.Modificadopor = Convert.ToDecimal(myReader["Modificadopor"]);
                        }

                        if (!Convert.IsDBNull(myReader["Modificadoel"]))
                        {
                            accesosperfiles.Modificadoel = Convert.ToDateTime(myReader["Modificadoel"]);
                        }

                        if (!Convert.IsDBNull(myReader["GrupoID"]))
                        {
                            accesosperfiles.GrupoID = Convert.ToDecimal(myReader["GrupoID"]);
                        }

                        if (!Convert.IsDBNull(myReader["ModuloID"]))
                        {
                            accesosperfiles.ModuloID = Convert.ToDecimal(myReader["ModuloID"]);
                        }

                        if (!Convert.IsDBNull(myReader["ModuloAcceso"]))
                        {
                            accesosperfiles.ModuloAcceso = myReader["ModuloAcceso"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Alta"]))
                        {
                            accesosperfiles.Alta = myReader["Alta"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Modificacion"]))
                        {
                            accesosperfiles.Modificacion = myReader["Modificacion"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Baja"]))
                        {
                            accesosperfiles.Baja = myReader["Baja"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Consulta"]))
                        {
                            accesosperfiles.Consulta = myReader["Consulta"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Autorizacion"]))
                        {
                            accesosperfiles.Autorizacion = myReader["Autorizacion"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["UsuarioID"]))
                        {
                            accesosperfiles.UsuarioID = Convert.ToDecimal(myReader["UsuarioID"]);
                        }

                        AccesosPerfiless.Add(accesosperfiles);
                    }
                    return AccesosPerfiless;
                } 
            }
            catch (Exception ex)
            { 
                MyLog.getLog().Error("Error:" + ex.Message);
                // The message title names this method, so the dialog shows which load failed.
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->SelectAll");
                return (null);
            }
            finally
            { 
                if (myReader != null)
                {
                    myReader.Close();
                }
            }
        }
 
        /// <summary>
        /// Deletes by primary key through proc_AccesosPerfilesDelete. It returns the affected-row
        /// count reported by ExecuteNonQuery, or -1 on any exception, and does not check the count.
        /// </summary>
        public static int AccesosPerfilesDeleteById(decimal id)
        {
            try
            { 
                using (SqlConnection myConnection = Configuracion.Connection) 
                using (SqlCommand myCommand = new SqlCommand())
                { 
                    // Abre la conexión y determina el stringConnectionection del valor establecido 
                    myConnection.Open();
                    myCommand.Connection = myConnection; 
                    // Indique el nombre de procedimiento almacenado al comando (SqlCommand) 
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // Only @ID is sent; any related rows are handled, or not, by the procedure
                    // itself.
                    myCommand.CommandText = "proc_AccesosPerfilesDelete";
                    myCommand.CommandTimeout = 90;
                    // Agregar parámetros al objeto "SqlCommand"
                    myCommand.Parameters.AddWithValue("@ID", id);
                    // A return of 0 is not treated as an error, so deleting an ID that does not
                    // exist still looks successful to a caller that only checks for -1.
                    return myCommand.ExecuteNonQuery();
 
                }
            }
            catch (Exception ex)
            { 
                // Failure handling is the same as in the insert and update: a log entry, a modal
                // message, and -1.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->AccesosPerfilesDeleteById");
                return -1;
            }
        }
 
        /// <summary>
        /// Loads one row by primary key through proc_AccesosPerfilesLoadByPrimaryKey. It returns
        /// null both when nothing matches and when an exception occurs.
        /// </summary>
        public static AccesosPerfiles AccesosPerfilesSelectById(decimal id)
        {
            SqlDataReader myReader = null;
            try
            { 
                using (SqlConnection myConnection = Configuracion.Connection)
                using (SqlCommand myCommand = new SqlCommand()) 
                { 
                       // Abre la conexión y determina el stringConnectionection del valor establecido 
                    myConnection.Open();
                    myCommand.Connection = myConnection; 
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // ExistById uses the same procedure, so a change to its result set affects
                    // both methods.
                    myCommand.CommandText = "proc_AccesosPerfilesLoadByPrimaryKey"; 
                    myCommand.CommandTimeout = 90;
 
                    myCommand.Parameters.AddWithValue("@ID", id);
                    myReader = myCommand.ExecuteReader();
                    // Only the first row is read; any further rows returned for the same ID are
                    // ignored.
                    if (myReader.Read())
                    {
                        // The row is mapped column by column exactly as in SelectAll.
                        AccesosPerfiles accesosperfiles = new AccesosPerfiles();

                        if (!Convert.IsDBNull(myReader["ID"]))
                        {
                            accesosperfiles.ID = Convert.ToDecimal(myReader["ID"]);
                        }

                        if (!Convert.IsDBNull(myReader["Creadopor"]))
                        {
                            accesosperfiles.Creadopor = Convert.ToDecimal(myReader["Creadopor"]);
                        }

                        if (!Convert.IsDBNull(myReader["Creadoel"]))
                        {
                            accesosperfiles.Creadoel = Convert.ToDateTime(myReader["Creadoel"]);
                        }

                        if (!Convert.IsDBNull(myReader["Modificadopor"]))
                        {
                            accesosperfiles.Modificadopor = Convert.ToDecimal(myReader["Modificadopor"]);
                        }

                        if (!Convert.IsDBNull(myReader["Modificadoel"]))
                        {
                            accesosperfiles.Modificadoel = Convert.ToDateTime(myReader["Modificadoel"]);
                        }

                        if (!Convert.IsDBNull(myReader["GrupoID"]))
                        {
                            accesosperfiles.GrupoID = Convert.ToDecimal(myReader["GrupoID"]);
                        }

                        if (!Convert.IsDBNull(myReader["ModuloID"]))
                        {
                            accesosperfiles.ModuloID = Convert.ToDecimal(myReader["ModuloID"]);
                        }

                        if (!Convert.IsDBNull(myReader["ModuloAcceso"]))
                        {
                            accesosperfiles.ModuloAcceso = myReader["ModuloAcceso"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Alta"]))
                        {
                            accesosperfiles.Alta = myReader["Alta"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Modificacion"]))
                        {
                            accesosperfiles.Modificacion = myReader["Modificacion"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Baja"]))
                        {
                            accesosperfiles.Baja = myReader["Baja"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Consulta"]))
                        {
                            accesosperfiles.Consulta = myReader["Consulta"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["Autorizacion"]))
                        {
                            accesosperfiles.Autorizacion = myReader["Autorizacion"].ToString();
                        }

                        if (!Convert.IsDBNull(myReader["UsuarioID"]))
                        {
                            accesosperfiles.UsuarioID = Convert.ToDecimal(myReader["UsuarioID"]);
                        }

                        // Returning inside the using block disposes the connection first; the
                        // finally block then closes the reader.
                        return accesosperfiles;
                    }
                    return null;
                } 
            }
            catch (Exception ex)
            { 
                MyLog.getLog().Error("Error:" + ex.Message);
                // This title is shared with ExistById, so the dialog alone does not show which of
                // the two failed.
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->AccesosPerfiles");
                return (null);
            }
            finally
            { 
                if (myReader != null)
                {
                    myReader.Close();
                }
            }
        }
 
        /// <summary>
        /// Runs the same primary-key procedure as AccesosPerfilesSelectById. It only checks whether
        /// a first row exists and maps no columns.
        /// </summary>
        public static bool ExistById(decimal id)
        {
            SqlDataReader myReader = null;
            try
            { 
                using (SqlConnection myConnection = Configuracion.Connection) 
                using (SqlCommand myCommand = new SqlCommand()) 
                { 
                       // Abre la conexión y determina el stringConnectionection del valor establecido 
                    myConnection.Open();
                    myCommand.Connection = myConnection; 
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandText = "proc_AccesosPerfilesLoadByPrimaryKey"; 
                    myCommand.CommandTimeout = 90;
 
                    myCommand.Parameters.AddWithValue("@ID", id);
                    myReader = myCommand.ExecuteReader();
                    // Whether Read returns true is the only signal used; no column value is
                    // examined.
                    if (myReader.Read())
                    {
                        return true;
                    }
                    return false;
                } 
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->AccesosPerfiles");
                // Failure returns true, the same result as a found row, so callers cannot tell an
                // existing ID from an error.
                return (true);
            }
            finally
            { 
                if (myReader != null)
                {
                    myReader.Close();
                }
            }
        }

    }
}
