/// <summary>
/// IMPLEMENTACION DE LAS FUNCIONES DE LA CLASE AccesosPerfiles SUJETAS A UNA BASE DE DATOS
/// </summary>

using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.Util.Crud;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalsaNia.Dao
{
    /// <summary>
    /// Static data-access class for AccesosPerfiles rows held in SQL Server. Each public method
    /// that talks to the database opens its own connection from Helper.Configuracion.Connection,
    /// runs one stored procedure with a 90-second timeout, and disposes the command and connection
    /// before it returns. Most reads go through proc_AccesosPerfilesLoadDynamically with a fixed
    /// set of thirteen parameters. Every reading method turns each row into a new AccesosPerfiles
    /// using the same column-by-column mapping, skipping DBNull columns. Those methods catch any
    /// exception, log its message through MyLog and return a sentinel: -1 for writes, null for
    /// lists and single records, and true for the Exist checks. SelectBy with an ICRUD argument is
    /// the only method that calls others here, routing to SelectAll or to the two-key SelectBy.
    /// </summary>
    public static class AccesosPerfilesDA
    {
        /// <summary>
        /// Metodo para agregar unu nuevo AccesosPerfiles
        /// </summary>
        /// <param name="accesosperfiles">AccesosPerfiles a agregar</param>
        /// <returns>EL valor devuelto nos indicara algum posible error que haya ocurrido en la ejecucion del metodo</returns>
        public static int AccesosPerfilesInsert(AccesosPerfiles accesosperfiles)
        {
            // Sends twelve of the record's fields to BO_AccesosPerfilesInsert, leaving out
            // Generadorid, and judges the outcome by the procedure's RETURN value rather than by a
            // row count. The result is -1 on a positive return code or on any exception; otherwise
            // it is the return code itself, so zero or a negative number reaches the caller.
            try
            {
                // Helper.Configuracion.Connection supplies the connection, and this using block
                // disposes it when the method leaves, whether it succeeds or throws.
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        // The connection is opened first and then bound to the command;
                        // ExecuteNonQuery below needs it open.
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "BO_AccesosPerfilesInsert";
                        // CommandTimeout is in seconds, so the procedure may run up to 90 seconds
                        // before SqlClient raises a timeout, which then lands in the catch below.
                        command.CommandTimeout = 90;
						// AddWithValue infers each SQL parameter type from the .NET type of the
						// property value, so the AccesosPerfiles property types decide how these
						// values are sent.
						command.Parameters.AddWithValue("@Creadopor", accesosperfiles.Creadopor);
						command.Parameters.AddWithValue("@Creadoel", accesosperfiles.Creadoel);
						command.Parameters.AddWithValue("@Modificadopor", accesosperfiles.Modificadopor);
						command.Parameters.AddWithValue("@Modificadoel", accesosperfiles.Modificadoel);
						command.Parameters.AddWithValue("@ModuloID", accesosperfiles.ModuloID);
						command.Parameters.AddWithValue("@ModuloAcceso", accesosperfiles.ModuloAcceso);
						command.Parameters.AddWithValue("@Alta", accesosperfiles.Alta);
						command.Parameters.AddWithValue("@Modificacion", accesosperfiles.Modificacion);
						command.Parameters.AddWithValue("@Baja", accesosperfiles.Baja);
						command.Parameters.AddWithValue("@Consulta", accesosperfiles.Consulta);
						command.Parameters.AddWithValue("@Autorizacion", accesosperfiles.Autorizacion);
						command.Parameters.AddWithValue("@Usuarioid", accesosperfiles.Usuarioid);

                        // A parameter with Direction set to ReturnValue receives the integer the
                        // procedure passes to RETURN; its name does not bind to any parameter
                        // declared by the procedure.
                        SqlParameter _Return = command.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        _Return.Direction = System.Data.ParameterDirection.ReturnValue;
                        // The row count from ExecuteNonQuery is discarded here; only the return
                        // code read afterwards decides the result.
                        command.ExecuteNonQuery();

                        // Worked cases: a RETURN of 5 takes this branch, logs "Error" and gives
                        // -1; a RETURN of 0 skips it and 0 is returned; a RETURN of -2 also skips
                        // it and -2 is returned.
                        if (System.Convert.ToInt32(_Return.Value) > 0)
                        {
                            // Only the word Error is logged, not the return code, so once -1 is
                            // returned the code itself is no longer available.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        // Reached only when the return code is zero or negative.
                        return System.Convert.ToInt32(_Return.Value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and swallowed; callers receive the same -1 as for a
                // positive return code.
                MyLog.getLog().Error("Error:" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Metodo para actualizar unu nuevo AccesosPerfiles
        /// </summary>
        /// <param name="accesosperfiles">AccesosPerfiles a actualizar</param>
        /// <returns>EL valor devuelto nos indicara algum posible error que haya ocurrido en la ejecucion del metodo</returns>
        public static int AccesosPerfilesUpDate(AccesosPerfiles accesosperfiles)
        {
            // Sends all thirteen fields, including the key Generadorid, to
            // proc_AccesosPerfilesUpdate and returns the count ExecuteNonQuery reports, or -1
            // after logging any exception.
            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesUpdate";
                        command.CommandTimeout = 90;
						// Generadorid is the one parameter this list has that the insert's list
						// does not; the other twelve match the insert in name and order.
						command.Parameters.AddWithValue("@Generadorid", accesosperfiles.Generadorid);
						command.Parameters.AddWithValue("@Creadopor", accesosperfiles.Creadopor);
						command.Parameters.AddWithValue("@Creadoel", accesosperfiles.Creadoel);
						command.Parameters.AddWithValue("@Modificadopor", accesosperfiles.Modificadopor);
						command.Parameters.AddWithValue("@Modificadoel", accesosperfiles.Modificadoel);
						command.Parameters.AddWithValue("@ModuloID", accesosperfiles.ModuloID);
						command.Parameters.AddWithValue("@ModuloAcceso", accesosperfiles.ModuloAcceso);
						command.Parameters.AddWithValue("@Alta", accesosperfiles.Alta);
						command.Parameters.AddWithValue("@Modificacion", accesosperfiles.Modificacion);
						command.Parameters.AddWithValue("@Baja", accesosperfiles.Baja);
						command.Parameters.AddWithValue("@Consulta", accesosperfiles.Consulta);
						command.Parameters.AddWithValue("@Autorizacion", accesosperfiles.Autorizacion);
						command.Parameters.AddWithValue("@Usuarioid", accesosperfiles.Usuarioid);


                        // ExecuteNonQuery gives the number of rows the server reports as affected;
                        // no return-value parameter is added here, so any RETURN code from the
                        // procedure is not read.
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // As in the insert, any exception from opening, binding or running the procedure
                // becomes -1 after logging.
                MyLog.getLog().Error("Error:" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Metodo para obtener los AccesosPerfiles desde la capa de datos
        /// </summary>
        /// <param name="form">Filtros tipo ICrud para definir el resultado de la consulta</param>
        /// <returns>Lista de AccesosPerfiles desde la capa de datos</returns>
        public static List<AccesosPerfiles> SelectBy(ICRUD form)
        {
            // This overload has no try block of its own; database errors are handled inside
            // SelectAll and the two-key SelectBy, which return null. A null form gives the full
            // list from SelectAll.
            if (form == null) return SelectAll();

            // Only both IDs at -1 counts as "no filter". With getID() = 4 and getID2() = -1 this
            // test is false, and the call below filters on ModuloID 4 and Usuarioid -1.
            if (form.getID() == -1 && form.getID2() == -1) return SelectAll();

            // The IDs from the filter go to the two-key overload, which takes them as decimal to
            // match the column types.
            return SelectBy(form.getID(), form.getID2());
        }

        /// <summary>
        /// Metodo para obtener los AccesosPerfiles desde la capa de datos
        /// </summary>
        /// <returns>Lista de AccesosPerfiles desde la capa de datos</returns>
        public static List<AccesosPerfiles> SelectByModuloID(decimal moduloid)
        {
            // Declared outside the try so the finally block can close the reader whatever path the
            // method takes.
            SqlDataReader reader = null;

            // Returns every row the dynamic-load procedure yields for the given module, as a new
            // list. An empty list means no rows; null means an exception was caught and logged.
            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        // The list is created only after the connection opens, so a failure to
                        // open leads to null rather than to an empty list.
                        List<AccesosPerfiles> list = new List<AccesosPerfiles>();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesLoadDynamically";
                        command.CommandTimeout = 90;
						// Of the thirteen parameters, only ModuloID carries a value in this
						// method; the other twelve are sent as DBNull.Value.
						command.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@ModuloID", moduloid);
						command.Parameters.AddWithValue("@ModuloAcceso", System.DBNull.Value);
						command.Parameters.AddWithValue("@Alta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Baja", System.DBNull.Value);
						command.Parameters.AddWithValue("@Consulta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Autorizacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Usuarioid", System.DBNull.Value);


                        // The reader is stored in the outer variable rather than wrapped in a
                        // using block, so the finally block is what closes it.
                        reader = command.ExecuteReader();

                        while (reader.Read())
                        {
                            // Each row gets a fresh object. A column holding DBNull is skipped, so
                            // that property keeps the value a new AccesosPerfiles starts with.
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
							// Numeric columns go through Convert.ToDecimal and date columns
							// through Convert.ToDateTime. A non-null value that cannot be
							// converted throws and sends the whole call to the catch, so rows
							// already read are not returned.
							if(!System.Convert.IsDBNull(reader["Generadorid"])) accesosperfiles.Generadorid=System.Convert.ToDecimal(reader["Generadorid"]);
							if(!System.Convert.IsDBNull(reader["Creadopor"])) accesosperfiles.Creadopor=System.Convert.ToDecimal(reader["Creadopor"]);
							if(!System.Convert.IsDBNull(reader["Creadoel"])) accesosperfiles.Creadoel=System.Convert.ToDateTime(reader["Creadoel"]);
							if(!System.Convert.IsDBNull(reader["Modificadopor"])) accesosperfiles.Modificadopor=System.Convert.ToDecimal(reader["Modificadopor"]);
							if(!System.Convert.IsDBNull(reader["Modificadoel"])) accesosperfiles.Modificadoel=System.Convert.ToDateTime(reader["Modificadoel"]);
							if(!System.Convert.IsDBNull(reader["ModuloID"])) accesosperfiles.ModuloID=System.Convert.ToDecimal(reader["ModuloID"]);
							// Text columns are read with ToString, which gives the string form of
							// whatever type the column holds.
							if(!System.Convert.IsDBNull(reader["ModuloAcceso"])) accesosperfiles.ModuloAcceso=reader["ModuloAcceso"].ToString();
							if(!System.Convert.IsDBNull(reader["Alta"])) accesosperfiles.Alta=reader["Alta"].ToString();
							if(!System.Convert.IsDBNull(reader["Modificacion"])) accesosperfiles.Modificacion=reader["Modificacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Baja"])) accesosperfiles.Baja=reader["Baja"].ToString();
							if(!System.Convert.IsDBNull(reader["Consulta"])) accesosperfiles.Consulta=reader["Consulta"].ToString();
							if(!System.Convert.IsDBNull(reader["Autorizacion"])) accesosperfiles.Autorizacion=reader["Autorizacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Usuarioid"])) accesosperfiles.Usuarioid=System.Convert.ToDecimal(reader["Usuarioid"]);


                            list.Add(accesosperfiles);
                        }

                        // Returning inside the using blocks still disposes the command and
                        // connection, and then runs the finally block.
                        return list;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // null, not an empty list, marks failure, so callers must check for null before
                // iterating.
                return null;
            }
            finally
            {
                // The reader is still null when the failure happened before ExecuteReader
                // returned, which is why it is checked before Close.
                if (reader != null)
                reader.Close();

            }
        }

        /// <summary>
        /// Metodo para comprobar si existe un AccesosPerfiles
        /// </summary>
        /// <returns>Verdadero si existe al menos un AccesosPerfiles en la capa de datos</returns>
        public static bool ExistByModuloID(decimal moduloid)
        {
            // Makes the same dynamic-load call as SelectByModuloID but only asks whether a first
            // row exists; no row is mapped.
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesLoadDynamically";
                        command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@ModuloID", moduloid);
						command.Parameters.AddWithValue("@ModuloAcceso", System.DBNull.Value);
						command.Parameters.AddWithValue("@Alta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Baja", System.DBNull.Value);
						command.Parameters.AddWithValue("@Consulta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Autorizacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Usuarioid", System.DBNull.Value);


                        reader = command.ExecuteReader();

                        // One successful Read is enough to return true; any further rows are left
                        // unread when the reader is closed.
                        if (reader.Read())
                        {
                            return true;
                        }

                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // On any exception this returns true after logging, so an error and an existing
                // row look the same to the caller.
                return true;
            }
            finally
            {
                if (reader != null)
                reader.Close();

            }
        }

        /// <summary>
        /// Metodo para obtener los AccesosPerfiles desde la capa de datos
        /// </summary>
        /// <returns>Lista de AccesosPerfiles desde la capa de datos</returns>
        public static List<AccesosPerfiles> SelectByUsuarioid(decimal usuarioid)
        {
            // Same shape as SelectByModuloID with the filter moved to Usuarioid: ModuloID is sent
            // as DBNull, and usuarioid fills the last parameter.
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        List<AccesosPerfiles> list = new List<AccesosPerfiles>();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesLoadDynamically";
                        command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@ModuloID", System.DBNull.Value);
						command.Parameters.AddWithValue("@ModuloAcceso", System.DBNull.Value);
						command.Parameters.AddWithValue("@Alta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Baja", System.DBNull.Value);
						command.Parameters.AddWithValue("@Consulta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Autorizacion", System.DBNull.Value);
						// usuarioid is the only value set among the thirteen parameters in this
						// method.
						command.Parameters.AddWithValue("@Usuarioid", usuarioid);


                        reader = command.ExecuteReader();

                        // Rows are added in the order the procedure returns them; no sorting or
                        // de-duplication happens here.
                        while (reader.Read())
                        {
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
							if(!System.Convert.IsDBNull(reader["Generadorid"])) accesosperfiles.Generadorid=System.Convert.ToDecimal(reader["Generadorid"]);
							if(!System.Convert.IsDBNull(reader["Creadopor"])) accesosperfiles.Creadopor=System.Convert.ToDecimal(reader["Creadopor"]);
							if(!System.Convert.IsDBNull(reader["Creadoel"])) accesosperfiles.Creadoel=System.Convert.ToDateTime(reader["Creadoel"]);
							if(!System.Convert.IsDBNull(reader["Modificadopor"])) accesosperfiles.Modificadopor=System.Convert.ToDecimal(reader["Modificadopor"]);
							if(!System.Convert.IsDBNull(reader["Modificadoel"])) accesosperfiles.Modificadoel=System.Convert.ToDateTime(reader["Modificadoel"]);
							if(!System.Convert.IsDBNull(reader["ModuloID"])) accesosperfiles.ModuloID=System.Convert.ToDecimal(reader["ModuloID"]);
							if(!System.Convert.IsDBNull(reader["ModuloAcceso"])) accesosperfiles.ModuloAcceso=reader["ModuloAcceso"].ToString();
							if(!System.Convert.IsDBNull(reader["Alta"])) accesosperfiles.Alta=reader["Alta"].ToString();
							if(!System.Convert.IsDBNull(reader["Modificacion"])) accesosperfiles.Modificacion=reader["Modificacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Baja"])) accesosperfiles.Baja=reader["Baja"].ToString();
							if(!System.Convert.IsDBNull(reader["Consulta"])) accesosperfiles.Consulta=reader["Consulta"].ToString();
							if(!System.Convert.IsDBNull(reader["Autorizacion"])) accesosperfiles.Autorizacion=reader["Autorizacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Usuarioid"])) accesosperfiles.Usuarioid=System.Convert.ToDecimal(reader["Usuarioid"]);


                            list.Add(accesosperfiles);
                        }

                        return list;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // As in the other list readers, null signals a caught and logged exception,
                // distinct from an empty result.
                return null;
            }
            finally
            {
                if (reader != null)
                reader.Close();

            }
        }

        /// <summary>
        /// Metodo para comprobar si existe un AccesosPerfiles
        /// </summary>
        /// <returns>Verdadero si existe al menos un AccesosPerfiles en la capa de datos</returns>
        public static bool ExistByUsuarioid(decimal usuarioid)
        {
            // Mirrors ExistByModuloID with Usuarioid as the single filled parameter; it returns
            // true as soon as a first row is read.
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesLoadDynamically";
                        command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@ModuloID", System.DBNull.Value);
						command.Parameters.AddWithValue("@ModuloAcceso", System.DBNull.Value);
						command.Parameters.AddWithValue("@Alta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Baja", System.DBNull.Value);
						command.Parameters.AddWithValue("@Consulta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Autorizacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Usuarioid", usuarioid);


                        reader = command.ExecuteReader();

                        if (reader.Read())
                        {
                            return true;
                        }

                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // As in ExistByModuloID, an exception yields true, not false.
                return true;
            }
            finally
            {
                if (reader != null)
                reader.Close();

            }
        }

        /// <summary>
        /// Metodo para definir los filtros del Dao 
        /// </summary>
        /// <param name="moduloid">Filtro para moduloid</param>
        /// <param name="usuarioid">Filtro para usuarioid</param>
        /// <returns>Lista de AccesosPerfiles desde la capa de datos</returns>
        public static List<AccesosPerfiles> SelectBy(decimal moduloid, decimal usuarioid)
        {
            // Reached directly or through SelectBy(ICRUD). It fills both ModuloID and Usuarioid
            // and leaves the other eleven parameters as DBNull.
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        List<AccesosPerfiles> list = new List<AccesosPerfiles>();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesLoadDynamically";
                        command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
						// When the call comes from SelectBy(ICRUD) with one ID at -1, that -1
						// arrives here as a decimal and is sent as a filter value like any other.
						command.Parameters.AddWithValue("@ModuloID", moduloid);
						command.Parameters.AddWithValue("@ModuloAcceso", System.DBNull.Value);
						command.Parameters.AddWithValue("@Alta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Baja", System.DBNull.Value);
						command.Parameters.AddWithValue("@Consulta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Autorizacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Usuarioid", usuarioid);


                        reader = command.ExecuteReader();

                        // Every matching row is mapped; SelectByModulo makes the identical
                        // procedure call but keeps only the first row.
                        while (reader.Read())
                        {
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
							if(!System.Convert.IsDBNull(reader["Generadorid"])) accesosperfiles.Generadorid=System.Convert.ToDecimal(reader["Generadorid"]);
							if(!System.Convert.IsDBNull(reader["Creadopor"])) accesosperfiles.Creadopor=System.Convert.ToDecimal(reader["Creadopor"]);
							if(!System.Convert.IsDBNull(reader["Creadoel"])) accesosperfiles.Creadoel=System.Convert.ToDateTime(reader["Creadoel"]);
							if(!System.Convert.IsDBNull(reader["Modificadopor"])) accesosperfiles.Modificadopor=System.Convert.ToDecimal(reader["Modificadopor"]);
							if(!System.Convert.IsDBNull(reader["Modificadoel"])) accesosperfiles.Modificadoel=System.Convert.ToDateTime(reader["Modificadoel"]);
							if(!System.Convert.IsDBNull(reader["ModuloID"])) accesosperfiles.ModuloID=System.Convert.ToDecimal(reader["ModuloID"]);
							if(!System.Convert.IsDBNull(reader["ModuloAcceso"])) accesosperfiles.ModuloAcceso=reader["ModuloAcceso"].ToString();
							if(!System.Convert.IsDBNull(reader["Alta"])) accesosperfiles.Alta=reader["Alta"].ToString();
							if(!System.Convert.IsDBNull(reader["Modificacion"])) accesosperfiles.Modificacion=reader["Modificacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Baja"])) accesosperfiles.Baja=reader["Baja"].ToString();
							if(!System.Convert.IsDBNull(reader["Consulta"])) accesosperfiles.Consulta=reader["Consulta"].ToString();
							if(!System.Convert.IsDBNull(reader["Autorizacion"])) accesosperfiles.Autorizacion=reader["Autorizacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Usuarioid"])) accesosperfiles.Usuarioid=System.Convert.ToDecimal(reader["Usuarioid"]);


                            list.Add(accesosperfiles);
                        }

                        return list;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // null on exception, which SelectBy(ICRUD) passes unchanged to its own caller.
                return null;
            }
            finally
            {
                if (reader != null)
                reader.Close();

            }
        }

        /// <summary>
        /// Metodo para definir los filtros del Dao 
        /// </summary>
        /// <param name="generadorid">Filtro para generadorid</param>
        /// <param name="creadopor">Filtro para creadopor</param>
        /// <param name="creadoel">Filtro para creadoel</param>
        /// <param name="modificadopor">Filtro para modificadopor</param>
        /// <param name="modificadoel">Filtro para modificadoel</param>
        /// <param name="moduloid">Filtro para moduloid</param>
        /// <param name="moduloacceso">Filtro para moduloacceso</param>
        /// <param name="alta">Filtro para alta</param>
        /// <param name="modificacion">Filtro para modificacion</param>
        /// <param name="baja">Filtro para baja</param>
        /// <param name="consulta">Filtro para consulta</param>
        /// <param name="autorizacion">Filtro para autorizacion</param>
        /// <param name="usuarioid">Filtro para usuarioid</param>
        /// <returns>Lista de AccesosPerfiles desde la capa de datos</returns>
        public static List<AccesosPerfiles> SelectBy(string generadorid,decimal creadopor,System.DateTime creadoel,decimal modificadopor,System.DateTime modificadoel,decimal moduloid,string moduloacceso,string alta,string modificacion,string baja,string consulta,string autorizacion,decimal usuarioid)
        {
            // Each of the thirteen parameters carries the caller's value. The decimal and DateTime
            // arguments are value types, so this overload cannot send DBNull for them.
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        List<AccesosPerfiles> list = new List<AccesosPerfiles>();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesLoadDynamically";
                        command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Generadorid", generadorid);
						command.Parameters.AddWithValue("@Creadopor", creadopor);
						command.Parameters.AddWithValue("@Creadoel", creadoel);
						command.Parameters.AddWithValue("@Modificadopor", modificadopor);
						command.Parameters.AddWithValue("@Modificadoel", modificadoel);
						command.Parameters.AddWithValue("@ModuloID", moduloid);
						command.Parameters.AddWithValue("@ModuloAcceso", moduloacceso);
						command.Parameters.AddWithValue("@Alta", alta);
						command.Parameters.AddWithValue("@Modificacion", modificacion);
						command.Parameters.AddWithValue("@Baja", baja);
						command.Parameters.AddWithValue("@Consulta", consulta);
						command.Parameters.AddWithValue("@Autorizacion", autorizacion);
						command.Parameters.AddWithValue("@Usuarioid", usuarioid);


                        // Execution and row mapping match the other list readers; how each
                        // argument narrows the result set is decided inside
                        // proc_AccesosPerfilesLoadDynamically.
                        reader = command.ExecuteReader();

                        while (reader.Read())
                        {
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
							if(!System.Convert.IsDBNull(reader["Generadorid"])) accesosperfiles.Generadorid=System.Convert.ToDecimal(reader["Generadorid"]);
							if(!System.Convert.IsDBNull(reader["Creadopor"])) accesosperfiles.Creadopor=System.Convert.ToDecimal(reader["Creadopor"]);
							if(!System.Convert.IsDBNull(reader["Creadoel"])) accesosperfiles.Creadoel=System.Convert.ToDateTime(reader["Creadoel"]);
							if(!System.Convert.IsDBNull(reader["Modificadopor"])) accesosperfiles.Modificadopor=System.Convert.ToDecimal(reader["Modificadopor"]);
							if(!System.Convert.IsDBNull(reader["Modificadoel"])) accesosperfiles.Modificadoel=System.Convert.ToDateTime(reader["Modificadoel"]);
							if(!System.Convert.IsDBNull(reader["ModuloID"])) accesosperfiles.ModuloID=System.Convert.ToDecimal(reader["ModuloID"]);
							if(!System.Convert.IsDBNull(reader["ModuloAcceso"])) accesosperfiles.ModuloAcceso=reader["ModuloAcceso"].ToString();
							if(!System.Convert.IsDBNull(reader["Alta"])) accesosperfiles.Alta=reader["Alta"].ToString();
							if(!System.Convert.IsDBNull(reader["Modificacion"])) accesosperfiles.Modificacion=reader["Modificacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Baja"])) accesosperfiles.Baja=reader["Baja"].ToString();
							if(!System.Convert.IsDBNull(reader["Consulta"])) accesosperfiles.Consulta=reader["Consulta"].ToString();
							if(!System.Convert.IsDBNull(reader["Autorizacion"])) accesosperfiles.Autorizacion=reader["Autorizacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Usuarioid"])) accesosperfiles.Usuarioid=System.Convert.ToDecimal(reader["Usuarioid"]);


                            list.Add(accesosperfiles);
                        }

                        // An empty list for no matches; null, from the catch, for failure.
                        return list;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
            finally
            {
                if (reader != null)
                reader.Close();

            }
        }

        /// <summary>
        /// Consulta a tabla
        /// </summary>
        /// <returns>Lista de AccesosPerfiles desde la capa de datos</returns>
        public static List<AccesosPerfiles> SelectAll()
        {
            // Reads the whole set through proc_AccesosPerfilesLoadAll, which takes no parameters.
            // It is also the fallback of SelectBy(ICRUD) when no filter is given.
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        List<AccesosPerfiles> list = new List<AccesosPerfiles>();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        // No parameters are added, so the command is sent with an empty parameter
                        // collection.
                        command.CommandText = "proc_AccesosPerfilesLoadAll";
                        command.CommandTimeout = 90;

                        // Uses the same row mapping as the filtered readers, so an object built
                        // here matches one that SelectBy would build from the same row.
                        reader = command.ExecuteReader();

                        while (reader.Read())
                        {
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
							if(!System.Convert.IsDBNull(reader["Generadorid"])) accesosperfiles.Generadorid=System.Convert.ToDecimal(reader["Generadorid"]);
							if(!System.Convert.IsDBNull(reader["Creadopor"])) accesosperfiles.Creadopor=System.Convert.ToDecimal(reader["Creadopor"]);
							if(!System.Convert.IsDBNull(reader["Creadoel"])) accesosperfiles.Creadoel=System.Convert.ToDateTime(reader["Creadoel"]);
							if(!System.Convert.IsDBNull(reader["Modificadopor"])) accesosperfiles.Modificadopor=System.Convert.ToDecimal(reader["Modificadopor"]);
							if(!System.Convert.IsDBNull(reader["Modificadoel"])) accesosperfiles.Modificadoel=System.Convert.ToDateTime(reader["Modificadoel"]);
							if(!System.Convert.IsDBNull(reader["ModuloID"])) accesosperfiles.ModuloID=System.Convert.ToDecimal(reader["ModuloID"]);
							if(!System.Convert.IsDBNull(reader["ModuloAcceso"])) accesosperfiles.ModuloAcceso=reader["ModuloAcceso"].ToString();
							if(!System.Convert.IsDBNull(reader["Alta"])) accesosperfiles.Alta=reader["Alta"].ToString();
							if(!System.Convert.IsDBNull(reader["Modificacion"])) accesosperfiles.Modificacion=reader["Modificacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Baja"])) accesosperfiles.Baja=reader["Baja"].ToString();
							if(!System.Convert.IsDBNull(reader["Consulta"])) accesosperfiles.Consulta=reader["Consulta"].ToString();
							if(!System.Convert.IsDBNull(reader["Autorizacion"])) accesosperfiles.Autorizacion=reader["Autorizacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Usuarioid"])) accesosperfiles.Usuarioid=System.Convert.ToDecimal(reader["Usuarioid"]);


                            list.Add(accesosperfiles);
                        }

                        return list;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // This null also reaches callers of SelectBy(ICRUD) who passed no filter.
                return null;
            }
            finally
            {
                if (reader != null)
                reader.Close();

            }
        }

        /// <summary>
        /// Metodo para borrar un AccesosPerfiles
        /// </summary>
        /// <param name="generadorid">Filtro para AccesosPerfilesDeleteById</param>
        public static int AccesosPerfilesDeleteById(decimal generadorid)
        {
            // Deletes by key through proc_AccesosPerfilesDelete and returns the count
            // ExecuteNonQuery reports, or -1 after logging an exception.
            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesDelete";
                        command.CommandTimeout = 90;
						// generadorid is the only parameter; no other field of the record plays a
						// part in the delete.
						command.Parameters.AddWithValue("@Generadorid", generadorid);


                        // No existence check is made before deleting; ExistById performs the same
                        // key lookup as a separate call.
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // -1 from this catch is the delete's failure signal.
                return -1;
            }
        }

        /// <summary>
        /// Metodo para buscar un AccesosPerfiles atravez de la clave primaria
        /// </summary>
        /// <param name="generadorid">Filtro para AccesosPerfilesSelectById</param>
        public static AccesosPerfiles AccesosPerfilesSelectById(decimal generadorid)
        {
            // Loads one record by key through proc_AccesosPerfilesLoadByPrimaryKey. It returns the
            // mapped first row, null when no row comes back, and null also on any exception.
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesLoadByPrimaryKey";
                        command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Generadorid", generadorid);


                        reader = command.ExecuteReader();

                        // Only the first row is read and mapped; if the procedure returns several,
                        // the rest are ignored.
                        if (reader.Read())
                        {
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
							if(!System.Convert.IsDBNull(reader["Generadorid"])) accesosperfiles.Generadorid=System.Convert.ToDecimal(reader["Generadorid"]);
							if(!System.Convert.IsDBNull(reader["Creadopor"])) accesosperfiles.Creadopor=System.Convert.ToDecimal(reader["Creadopor"]);
							if(!System.Convert.IsDBNull(reader["Creadoel"])) accesosperfiles.Creadoel=System.Convert.ToDateTime(reader["Creadoel"]);
							if(!System.Convert.IsDBNull(reader["Modificadopor"])) accesosperfiles.Modificadopor=System.Convert.ToDecimal(reader["Modificadopor"]);
							if(!System.Convert.IsDBNull(reader["Modificadoel"])) accesosperfiles.Modificadoel=System.Convert.ToDateTime(reader["Modificadoel"]);
							if(!System.Convert.IsDBNull(reader["ModuloID"])) accesosperfiles.ModuloID=System.Convert.ToDecimal(reader["ModuloID"]);
							if(!System.Convert.IsDBNull(reader["ModuloAcceso"])) accesosperfiles.ModuloAcceso=reader["ModuloAcceso"].ToString();
							if(!System.Convert.IsDBNull(reader["Alta"])) accesosperfiles.Alta=reader["Alta"].ToString();
							if(!System.Convert.IsDBNull(reader["Modificacion"])) accesosperfiles.Modificacion=reader["Modificacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Baja"])) accesosperfiles.Baja=reader["Baja"].ToString();
							if(!System.Convert.IsDBNull(reader["Consulta"])) accesosperfiles.Consulta=reader["Consulta"].ToString();
							if(!System.Convert.IsDBNull(reader["Autorizacion"])) accesosperfiles.Autorizacion=reader["Autorizacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Usuarioid"])) accesosperfiles.Usuarioid=System.Convert.ToDecimal(reader["Usuarioid"]);

                            // Returning here disposes the command and connection through the using
                            // blocks, and then the finally block closes the reader.
                            return accesosperfiles;
                        }

                        // A null from a missing key cannot be told apart from a null caused by an
                        // exception.
                        return null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
            finally
            {
                if (reader != null)
                reader.Close();
            }
        }

        /// <summary>
        /// Metodo para comprobar si existe un AccesosPerfiles
        /// </summary>
        /// <param name="generadorid">Filtro para AccesosPerfilesSelectById</param>
        public static bool ExistById(decimal generadorid)
        {
            // Runs the same key lookup as AccesosPerfilesSelectById but returns only whether a
            // first row came back.
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesLoadByPrimaryKey";
                        command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Generadorid", generadorid);


                        reader = command.ExecuteReader();

                        // A single Read decides the answer; no column is read.
                        if (reader.Read())
                        {
                            return true;
                        }

                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // An exception gives true, so a caller that treats true as "already present" takes
                // that path on errors too.
                return true;
            }
            finally
            {
                if (reader != null)
                reader.Close();
            }
        }

        /// <summary>
        /// Metodo para buscar un AccesosPerfiles atravez del modulo y el usuario
        /// </summary>
        /// <param name="moduloid">Filtro para moduloid</param>
        /// <param name="usuarioid">Filtro para usuarioid</param>
        public static AccesosPerfiles SelectByModulo(decimal moduloid, decimal usuarioid)
        {
            // Filters on both ModuloID and Usuarioid like the two-key SelectBy, but returns a
            // single object: the first row mapped, or null if no row came back or an exception was
            // caught.
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection connection = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_AccesosPerfilesLoadDynamically";
                        command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
						command.Parameters.AddWithValue("@ModuloID", moduloid);
						command.Parameters.AddWithValue("@ModuloAcceso", System.DBNull.Value);
						command.Parameters.AddWithValue("@Alta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Modificacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Baja", System.DBNull.Value);
						command.Parameters.AddWithValue("@Consulta", System.DBNull.Value);
						command.Parameters.AddWithValue("@Autorizacion", System.DBNull.Value);
						command.Parameters.AddWithValue("@Usuarioid", usuarioid);

                        reader = command.ExecuteReader();

                        // If several rows match the pair, only the first in the procedure's order
                        // is used.
                        if (reader.Read())
                        {
                            // Uses the same thirteen-column mapping as every other reader in this
                            // class, so a column change has to be repeated in each copy.
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
							if(!System.Convert.IsDBNull(reader["Generadorid"])) accesosperfiles.Generadorid=System.Convert.ToDecimal(reader["Generadorid"]);
							if(!System.Convert.IsDBNull(reader["Creadopor"])) accesosperfiles.Creadopor=System.Convert.ToDecimal(reader["Creadopor"]);
							if(!System.Convert.IsDBNull(reader["Creadoel"])) accesosperfiles.Creadoel=System.Convert.ToDateTime(reader["Creadoel"]);
							if(!System.Convert.IsDBNull(reader["Modificadopor"])) accesosperfiles.Modificadopor=System.Convert.ToDecimal(reader["Modificadopor"]);
							if(!System.Convert.IsDBNull(reader["Modificadoel"])) accesosperfiles.Modificadoel=System.Convert.ToDateTime(reader["Modificadoel"]);
							if(!System.Convert.IsDBNull(reader["ModuloID"])) accesosperfiles.ModuloID=System.Convert.ToDecimal(reader["ModuloID"]);
							if(!System.Convert.IsDBNull(reader["ModuloAcceso"])) accesosperfiles.ModuloAcceso=reader["ModuloAcceso"].ToString();
							if(!System.Convert.IsDBNull(reader["Alta"])) accesosperfiles.Alta=reader["Alta"].ToString();
							if(!System.Convert.IsDBNull(reader["Modificacion"])) accesosperfiles.Modificacion=reader["Modificacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Baja"])) accesosperfiles.Baja=reader["Baja"].ToString();
							if(!System.Convert.IsDBNull(reader["Consulta"])) accesosperfiles.Consulta=reader["Consulta"].ToString();
							if(!System.Convert.IsDBNull(reader["Autorizacion"])) accesosperfiles.Autorizacion=reader["Autorizacion"].ToString();
							if(!System.Convert.IsDBNull(reader["Usuarioid"])) accesosperfiles.Usuarioid=System.Convert.ToDecimal(reader["Usuarioid"]);

                            // Returning from inside the using blocks disposes them before the
                            // finally block closes the reader.
                            return accesosperfiles;
                        }

                        return null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // null here covers both a logged exception and the no-row case just above.
                return null;
            }
            finally
            {
                // Close is still guarded because an exception before ExecuteReader leaves reader
                // null.
                if (reader != null)
                reader.Close();
            }
        }
    }
}
