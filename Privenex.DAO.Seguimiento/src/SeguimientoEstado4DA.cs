/*
 * Maps SeguimientoEstado4 objects to and from a SQL Server database through stored procedures,
 * with one static method per operation: insert, update, delete by id, load all, load a filtered
 * set, load one by primary key and test existence. Every method that touches the database opens
 * its own connection from Configuracion.Connection inside using blocks and runs a stored-procedure
 * command with a 90-second timeout. It then either binds the object's properties as parameters or
 * copies reader columns into new objects, skipping DBNull values. The class holds no state, so
 * calls need no particular order. Each of these methods catches every exception, logs its message,
 * shows it in a modal message box and returns a fixed fallback value rather than rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Static and field-free, so nothing is cached between calls and each call opens and disposes
    /// its own connection; results always reflect the database at the time of the call rather than
    /// an earlier load.
    /// </summary>
    public static class SeguimientoEstado4DA
    {
        /// <summary>Operación para realizar INSERTS.</summary>
        /// <param name="seguimientoestado4"> Corresponde al objeto que contiene la información que se insertara en la base de datos. .</param>
        /// <returns>Retorna Codigo de Resultado.</returns>
        public static int SeguimientoEstado4Insert(SeguimientoEstado4 seguimientoestado4)
        {
            // Sends all 23 properties of seguimientoestado4 to the insert procedure and reports
            // through the procedure's RETURN code rather than a row count. A null argument throws
            // NullReferenceException at the first property read, and the catch turns that into -1
            // after the message box.
            try
            {
                // The using disposes conn on every exit, including the return statements and the
                // jump into the catch, so the connection is closed even when the procedure fails.
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // Open has to happen before ExecuteNonQuery; running a command on a closed
                        // connection throws InvalidOperationException, which would land in the
                        // catch and return -1.
                        conn.Open();
                        cmd.Connection = conn;
                        // With CommandType.StoredProcedure, CommandText is only the procedure
                        // name, and the parameters below are bound to it by name, so no SQL text
                        // is built from the object's values.
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado4Insert";
                        // CommandTimeout is in seconds; a procedure still running after 90 seconds
                        // raises a SqlException that ends in the catch below.
                        cmd.CommandTimeout = 90;
                        // Each name must match a parameter the procedure declares. AddWithValue
                        // infers the SQL type from the property's CLR type, for example a decimal
                        // property is sent as decimal and a string as nvarchar.
                        cmd.Parameters.AddWithValue("@Id", seguimientoestado4.Id);
                        cmd.Parameters.AddWithValue("@Carpeta", seguimientoestado4.Carpeta);
                        cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoestado4.NumeroOficializacion);
                        cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoestado4.FechaOficializacion);
                        cmd.Parameters.AddWithValue("@EstadoOficializacion", seguimientoestado4.EstadoOficializacion);
                        cmd.Parameters.AddWithValue("@Canal", seguimientoestado4.Canal);
                        cmd.Parameters.AddWithValue("@Descripcion", seguimientoestado4.Descripcion);
                        cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestado4.FechaCreacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado4.UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestado4.FechaModificacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado4.UsuarioIdModificacion);
                        cmd.Parameters.AddWithValue("@GrupoId", seguimientoestado4.GrupoId);
                        cmd.Parameters.AddWithValue("@Block", seguimientoestado4.Block);
                        cmd.Parameters.AddWithValue("@UserBlock", seguimientoestado4.UserBlock);
                        cmd.Parameters.AddWithValue("@MontoAfectado", seguimientoestado4.MontoAfectado);
                        // FechaPresentacion, PlazoOrigen and Prorroga can hold null, as
                        // SeguimientoEstado4SelectById shows by assigning it. SqlClient treats a
                        // parameter whose Value is null, as opposed to DBNull.Value, as not
                        // supplied, so the procedure's default for that parameter applies, or the
                        // procedure raises a missing-parameter error if it has no default.
                        cmd.Parameters.AddWithValue("@FechaPresentacion", seguimientoestado4.FechaPresentacion);
                        cmd.Parameters.AddWithValue("@PlazoOrigen", seguimientoestado4.PlazoOrigen);
                        cmd.Parameters.AddWithValue("@NroPoliza", seguimientoestado4.NroPoliza);
                        cmd.Parameters.AddWithValue("@NroAutorizacion", seguimientoestado4.NroAutorizacion);
                        cmd.Parameters.AddWithValue("@Prorroga", seguimientoestado4.Prorroga);
                        cmd.Parameters.AddWithValue("@PlazoSuspensiva", seguimientoestado4.PlazoSuspensiva);
                        cmd.Parameters.AddWithValue("@EstadoPSAD", seguimientoestado4.EstadoPSAD);
                        // This is the last of the 23 parameters; a field added to
                        // SeguimientoEstado4 has to be added here, in the update, and in each of
                        // the three column mappings of the loaders to travel both ways.
                        cmd.Parameters.AddWithValue("@FechaDigitalizacion", seguimientoestado4.FechaDigitalizacion);

                        // A ReturnValue parameter receives the integer from the procedure's RETURN
                        // statement. Its name is not matched against the procedure, and its Value
                        // is only filled in once the command has executed.
                        SqlParameter parameter = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        parameter.Direction = System.Data.ParameterDirection.ReturnValue;
                        //Ejecutando SP
                        cmd.ExecuteNonQuery();
                        // Any positive code is treated as failure: it is logged and replaced by
                        // -1, so the caller cannot tell one positive code from another. Example:
                        // RETURN 3 gives the caller -1, while RETURN 0 passes through as 0.
                        if (Convert.ToInt32(parameter.Value) > 0)
                        {
                            Util.Log.MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // Zero or any negative code reaches the caller unchanged.
                        return Convert.ToInt32(parameter.Value);

                    }
                }
            }
            catch (Exception ex)
            {
                // Catches everything raised inside the try, including a failed Open, a timeout and
                // errors raised by the procedure; only ex.Message is passed to the log.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show is modal, so the calling thread waits until the user closes the
                // box before -1 is returned; the caption names the class and method for the user.
                MessageBox.Show(ex.Message, "SeguimientoEstado4DA->SeguimientoEstado4Insert");
                return -1;
            }
            finally
            {

            }
        }



        /// <summary> Operación para realizar actualizaciones.</summary>
        /// <param name="seguimientoestado4"> Corresponde al objeto que contiene la información que se actualizara en la base de datos. .</param>
        /// <returns>Retorna Numero de columnas afectadas.</returns>
        public static int SeguimientoEstado4UpDate(SeguimientoEstado4 seguimientoestado4)
        {
            // Sends the same 23 parameters as the insert, Id included, but adds no ReturnValue
            // parameter. The result is ExecuteNonQuery's count of affected rows: 0 when the
            // procedure changes nothing and -1 on an exception. If the procedure turns row
            // counting off, ExecuteNonQuery also returns -1.
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado4Update";
                        cmd.CommandTimeout = 90;
                        // FechaCreacion and UsuarioIdCreacion are sent on update as well, so
                        // whatever the object holds for them reaches the procedure.
                        cmd.Parameters.AddWithValue("@Id", seguimientoestado4.Id);
                        cmd.Parameters.AddWithValue("@Carpeta", seguimientoestado4.Carpeta);
                        cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoestado4.NumeroOficializacion);
                        cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoestado4.FechaOficializacion);
                        cmd.Parameters.AddWithValue("@EstadoOficializacion", seguimientoestado4.EstadoOficializacion);
                        cmd.Parameters.AddWithValue("@Canal", seguimientoestado4.Canal);
                        cmd.Parameters.AddWithValue("@Descripcion", seguimientoestado4.Descripcion);
                        cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestado4.FechaCreacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado4.UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestado4.FechaModificacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado4.UsuarioIdModificacion);
                        cmd.Parameters.AddWithValue("@GrupoId", seguimientoestado4.GrupoId);
                        cmd.Parameters.AddWithValue("@Block", seguimientoestado4.Block);
                        cmd.Parameters.AddWithValue("@UserBlock", seguimientoestado4.UserBlock);
                        cmd.Parameters.AddWithValue("@MontoAfectado", seguimientoestado4.MontoAfectado);
                        cmd.Parameters.AddWithValue("@FechaPresentacion", seguimientoestado4.FechaPresentacion);
                        cmd.Parameters.AddWithValue("@PlazoOrigen", seguimientoestado4.PlazoOrigen);
                        cmd.Parameters.AddWithValue("@NroPoliza", seguimientoestado4.NroPoliza);
                        cmd.Parameters.AddWithValue("@NroAutorizacion", seguimientoestado4.NroAutorizacion);
                        cmd.Parameters.AddWithValue("@Prorroga", seguimientoestado4.Prorroga);
                        cmd.Parameters.AddWithValue("@PlazoSuspensiva", seguimientoestado4.PlazoSuspensiva);
                        cmd.Parameters.AddWithValue("@EstadoPSAD", seguimientoestado4.EstadoPSAD);
                        cmd.Parameters.AddWithValue("@FechaDigitalizacion", seguimientoestado4.FechaDigitalizacion);
                        //3.Ejecutando SP
                        var returnValue = cmd.ExecuteNonQuery();
                        return returnValue;

                    }
                }
            }
            catch (Exception ex)
            {
                // The catch returns -1 after logging and showing the message, so callers tell
                // failure apart from 0 affected rows by the sign of the result.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado4DA->SeguimientoEstado4UpDate");
                return -1;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Chooses between the full load and the filtered overload from the form's two ids. A null
        /// form, or a form whose ids are both -1, loads every record; any other pair is passed on
        /// unchanged.
        /// </summary>
        public static List<SeguimientoEstado4> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }
            // -1 acts as the no-filter marker only when both ids carry it. Example: getID() 5 and
            // getID2() -1 are not both -1, so SelectBy(5, -1) runs instead of SelectAll.
            if (form.getID() == -1 && form.getID2() == -1)
            {
                return SelectAll();
            }
            else
            {
                return SelectBy(form.getID(), form.getID2());
            }
        }

        /// <summary>Metodo para seleccionar por medio de Id.</summary>
        /// <param name="id1"> Corresponde al valor que filtrara la base de datos.</param>
        /// <param name="id2"> Corresponde al valor que filtrara la base de datos.</param>
        /// <returns>Retorna null.</returns>
        public static List<SeguimientoEstado4> SelectBy(int id1, int id2)
        {

            return null;
        }

        /// <summary>Metodo para seleccionar toda la lista.</summary>
        /// <returns>Retorna una lista General con la informacion correspondiente.</returns>
        public static List<SeguimientoEstado4> SelectAll()
        {
            // sqlr is declared before the try so the finally can reach it. It is still null if
            // Open or ExecuteReader throws, and the null check in the finally covers that case.
            SqlDataReader sqlr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        // The list exists before any row is read, so a procedure returning no rows
                        // yields an empty list, while any failure yields null; callers have to
                        // check for null before iterating.
                        List<SeguimientoEstado4> SeguimientoEstado4_LIST = new List<SeguimientoEstado4>();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado4LoadAll";
                        cmd.CommandTimeout = 90;
                        // The reader depends on conn staying open, so every row is copied into the
                        // list before the return leaves the using blocks and disposes the
                        // connection.
                        sqlr = cmd.ExecuteReader();
                        while (sqlr.Read())
                        {
                            // One new object per row. When a column holds DBNull its assignment is
                            // skipped, so that property keeps the value a new SeguimientoEstado4
                            // starts with.
                            SeguimientoEstado4 u = new SeguimientoEstado4();
                            // Columns are looked up by name, so their order in the result set does
                            // not matter. A missing column throws IndexOutOfRangeException, and
                            // the whole call then returns null through the catch.
                            if (!Convert.IsDBNull(sqlr["Id"]))
                            {
                                // Convert.ToInt32 accepts any numeric column type; a value outside
                                // the int range throws OverflowException, which also ends in the
                                // catch.
                                u.Id = Convert.ToInt32(sqlr["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlr["Carpeta"]))
                            {
                                u.Carpeta = sqlr["Carpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["NumeroOficializacion"]))
                            {
                                u.NumeroOficializacion = sqlr["NumeroOficializacion"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["FechaOficializacion"]))
                            {
                                u.FechaOficializacion = Convert.ToDateTime(sqlr["FechaOficializacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["EstadoOficializacion"]))
                            {
                                u.EstadoOficializacion = Convert.ToInt32(sqlr["EstadoOficializacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["Canal"]))
                            {
                                u.Canal = sqlr["Canal"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["Descripcion"]))
                            {
                                u.Descripcion = sqlr["Descripcion"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["FechaCreacion"]))
                            {
                                u.FechaCreacion = Convert.ToDateTime(sqlr["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["UsuarioIdCreacion"]))
                            {
                                // UsuarioIdCreacion, UsuarioIdModificacion, GrupoId, UserBlock and
                                // MontoAfectado are read with Convert.ToDecimal, so fractional
                                // values are kept rather than cut to an integer.
                                u.UsuarioIdCreacion = Convert.ToDecimal(sqlr["UsuarioIdCreacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["FechaModificacion"]))
                            {
                                u.FechaModificacion = Convert.ToDateTime(sqlr["FechaModificacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["UsuarioIdModificacion"]))
                            {
                                u.UsuarioIdModificacion = Convert.ToDecimal(sqlr["UsuarioIdModificacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["GrupoId"]))
                            {
                                u.GrupoId = Convert.ToDecimal(sqlr["GrupoId"]);
                            }
                            if (!Convert.IsDBNull(sqlr["Block"]))
                            {
                                // Block is read as int here, as are EstadoOficializacion and
                                // PlazoSuspensiva, while UserBlock next to it is read as decimal.
                                u.Block = Convert.ToInt32(sqlr["Block"]);
                            }
                            if (!Convert.IsDBNull(sqlr["UserBlock"]))
                            {
                                u.UserBlock = Convert.ToDecimal(sqlr["UserBlock"]);
                            }
                            if (!Convert.IsDBNull(sqlr["MontoAfectado"]))
                            {
                                u.MontoAfectado = Convert.ToDecimal(sqlr["MontoAfectado"]);
                            }
                            if (!Convert.IsDBNull(sqlr["FechaPresentacion"]))
                            {
                                // On DBNull, FechaPresentacion here and PlazoOrigen and Prorroga
                                // below are simply left as they are, whereas
                                // SeguimientoEstado4SelectById sets these three to null
                                // explicitly.
                                u.FechaPresentacion = Convert.ToDateTime(sqlr["FechaPresentacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["PlazoOrigen"]))
                            {
                                u.PlazoOrigen = Convert.ToDateTime(sqlr["PlazoOrigen"]);
                            }
                            if (!Convert.IsDBNull(sqlr["NroPoliza"]))
                            {
                                u.NroPoliza = sqlr["NroPoliza"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["NroAutorizacion"]))
                            {
                                u.NroAutorizacion = sqlr["NroAutorizacion"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["Prorroga"]))
                            {
                                u.Prorroga = Convert.ToDateTime(sqlr["Prorroga"]);
                            }
                            if (!Convert.IsDBNull(sqlr["PlazoSuspensiva"]))
                            {
                                u.PlazoSuspensiva = Convert.ToInt32(sqlr["PlazoSuspensiva"]);
                            }
                            if (!Convert.IsDBNull(sqlr["EstadoPSAD"]))
                            {
                                u.EstadoPSAD = sqlr["EstadoPSAD"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["FechaDigitalizacion"]))
                            {
                                u.FechaDigitalizacion = Convert.ToDateTime(sqlr["FechaDigitalizacion"]);
                            }
                            SeguimientoEstado4_LIST.Add(u);
                        }
                        // Returning inside the using blocks disposes cmd and then conn. Only
                        // afterwards does the finally close the reader, whose connection is
                        // already closed by then.
                        return SeguimientoEstado4_LIST;
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows already read are discarded: on any failure mid-read the method returns null
                // rather than a partial list.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado4DA->SelectAll");
                return null;

            }
            finally
            {
                if (sqlr != null)
                {
                    sqlr.Close();
                }
            }

        }


        /// <summary>
        /// Loads records through a different procedure that takes no parameters and maps each row
        /// exactly as SelectAll does, column for column; the procedure alone decides which rows
        /// come back. The result set must carry every column read below, or the name lookup throws
        /// and the method returns null.
        /// </summary>
        public static List<SeguimientoEstado4> SelectPsadUpdate()
        {
            SqlDataReader sqlr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        List<SeguimientoEstado4> SeguimientoEstado4_LIST = new List<SeguimientoEstado4>();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado4LoadPsadUpdate";
                        cmd.CommandTimeout = 90;
                        sqlr = cmd.ExecuteReader();
                        while (sqlr.Read())
                        {
                            SeguimientoEstado4 u = new SeguimientoEstado4();
                            if (!Convert.IsDBNull(sqlr["Id"]))
                            {
                                u.Id = Convert.ToInt32(sqlr["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlr["Carpeta"]))
                            {
                                u.Carpeta = sqlr["Carpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["NumeroOficializacion"]))
                            {
                                u.NumeroOficializacion = sqlr["NumeroOficializacion"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["FechaOficializacion"]))
                            {
                                u.FechaOficializacion = Convert.ToDateTime(sqlr["FechaOficializacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["EstadoOficializacion"]))
                            {
                                u.EstadoOficializacion = Convert.ToInt32(sqlr["EstadoOficializacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["Canal"]))
                            {
                                u.Canal = sqlr["Canal"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["Descripcion"]))
                            {
                                u.Descripcion = sqlr["Descripcion"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["FechaCreacion"]))
                            {
                                u.FechaCreacion = Convert.ToDateTime(sqlr["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["UsuarioIdCreacion"]))
                            {
                                u.UsuarioIdCreacion = Convert.ToDecimal(sqlr["UsuarioIdCreacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["FechaModificacion"]))
                            {
                                u.FechaModificacion = Convert.ToDateTime(sqlr["FechaModificacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["UsuarioIdModificacion"]))
                            {
                                u.UsuarioIdModificacion = Convert.ToDecimal(sqlr["UsuarioIdModificacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["GrupoId"]))
                            {
                                u.GrupoId = Convert.ToDecimal(sqlr["GrupoId"]);
                            }
                            if (!Convert.IsDBNull(sqlr["Block"]))
                            {
                                u.Block = Convert.ToInt32(sqlr["Block"]);
                            }
                            if (!Convert.IsDBNull(sqlr["UserBlock"]))
                            {
                                u.UserBlock = Convert.ToDecimal(sqlr["UserBlock"]);
                            }
                            if (!Convert.IsDBNull(sqlr["MontoAfectado"]))
                            {
                                u.MontoAfectado = Convert.ToDecimal(sqlr["MontoAfectado"]);
                            }
                            if (!Convert.IsDBNull(sqlr["FechaPresentacion"]))
                            {
                                u.FechaPresentacion = Convert.ToDateTime(sqlr["FechaPresentacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["PlazoOrigen"]))
                            {
                                u.PlazoOrigen = Convert.ToDateTime(sqlr["PlazoOrigen"]);
                            }
                            if (!Convert.IsDBNull(sqlr["NroPoliza"]))
                            {
                                u.NroPoliza = sqlr["NroPoliza"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["NroAutorizacion"]))
                            {
                                u.NroAutorizacion = sqlr["NroAutorizacion"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["Prorroga"]))
                            {
                                u.Prorroga = Convert.ToDateTime(sqlr["Prorroga"]);
                            }
                            if (!Convert.IsDBNull(sqlr["PlazoSuspensiva"]))
                            {
                                u.PlazoSuspensiva = Convert.ToInt32(sqlr["PlazoSuspensiva"]);
                            }
                            if (!Convert.IsDBNull(sqlr["EstadoPSAD"]))
                            {
                                u.EstadoPSAD = sqlr["EstadoPSAD"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["FechaDigitalizacion"]))
                            {
                                u.FechaDigitalizacion = Convert.ToDateTime(sqlr["FechaDigitalizacion"]);
                            }
                            SeguimientoEstado4_LIST.Add(u);
                        }
                        return SeguimientoEstado4_LIST;
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado4DA->SelectAll");
                return null;

            }
            finally
            {
                if (sqlr != null)
                {
                    sqlr.Close();
                }
            }

        }
        
        /// <summary>Operación para realizar DELETE dado el código del objeto.</summary>
        /// <param name="id">Código del registro que se desea eliminar. </param>
        /// <returns>Numero de Columnas afectadas.</returns>
        public static int SeguimientoEstado4DeleteById(int id)
        {

            // Deletes through the procedure by id alone and returns ExecuteNonQuery's affected-row
            // count: 0 when the procedure removes nothing, and -1 after an exception. A
            // SqlException raised by the procedure, such as a foreign-key conflict, is caught and
            // returned as -1 after the message box. There is no reader here, so there is no
            // finally to clean up.
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado4Delete";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        // The value is returned straight from inside the using blocks, which still
                        // dispose the command and the connection before control leaves the method.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado4DA->SeguimientoEstado4DeleteById");
                return -1;
            }

        }



        /// <summary>Operación para realizar SELECT SINGLE BY PRIMARY KEY dado el código del objeto.</summary>
        /// <param name="id">Corresponde al código identificador del registro que se desea cargar.</param>
        /// <returns>Retorna el Objeto con los valores correspondientes de la base de datos, dado el Primary Key.</returns>
        public static SeguimientoEstado4 SeguimientoEstado4SelectById(int id)
        {

            // Runs the load-by-primary-key procedure with @Id and maps at most one row into a new
            // object. It returns null both when no row matches and when an exception occurs, so a
            // null result does not tell the caller which of the two happened.
            SqlDataReader sqlr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        //Preparando Stored Procedure
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado4LoadByPrimaryKey";
                        cmd.CommandTimeout = 90;

                        // id is sent as given, including 0 or negative values; AddWithValue types
                        // it as int from the argument.
                        cmd.Parameters.AddWithValue("@Id", id);



                        //Ejecuta Store Procedure
                        sqlr = cmd.ExecuteReader();

                        // An if instead of a loop: only the first row is mapped, and any further
                        // rows the procedure returns are never read.
                        if (sqlr.Read())
                        {
                            SeguimientoEstado4 u = new SeguimientoEstado4();
                            if (!Convert.IsDBNull(sqlr["Id"]))
                            {
                                u.Id = Convert.ToInt32(sqlr["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlr["Carpeta"]))
                            {
                                u.Carpeta = sqlr["Carpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["NumeroOficializacion"]))
                            {
                                u.NumeroOficializacion = sqlr["NumeroOficializacion"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["FechaOficializacion"]))
                            {
                                u.FechaOficializacion = Convert.ToDateTime(sqlr["FechaOficializacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["EstadoOficializacion"]))
                            {
                                u.EstadoOficializacion = Convert.ToInt32(sqlr["EstadoOficializacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["Canal"]))
                            {
                                u.Canal = sqlr["Canal"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["Descripcion"]))
                            {
                                u.Descripcion = sqlr["Descripcion"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["FechaCreacion"]))
                            {
                                u.FechaCreacion = Convert.ToDateTime(sqlr["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["UsuarioIdCreacion"]))
                            {
                                u.UsuarioIdCreacion = Convert.ToDecimal(sqlr["UsuarioIdCreacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["FechaModificacion"]))
                            {
                                u.FechaModificacion = Convert.ToDateTime(sqlr["FechaModificacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["UsuarioIdModificacion"]))
                            {
                                u.UsuarioIdModificacion = Convert.ToDecimal(sqlr["UsuarioIdModificacion"]);
                            }
                            if (!Convert.IsDBNull(sqlr["GrupoId"]))
                            {
                                u.GrupoId = Convert.ToDecimal(sqlr["GrupoId"]);
                            }
                            if (!Convert.IsDBNull(sqlr["Block"]))
                            {
                                u.Block = Convert.ToInt32(sqlr["Block"]);
                            }
                            if (!Convert.IsDBNull(sqlr["UserBlock"]))
                            {
                                u.UserBlock = Convert.ToDecimal(sqlr["UserBlock"]);
                            }
                            if (!Convert.IsDBNull(sqlr["MontoAfectado"]))
                            {
                                u.MontoAfectado = Convert.ToDecimal(sqlr["MontoAfectado"]);
                            }
                            if (!Convert.IsDBNull(sqlr["FechaPresentacion"]))
                            {
                                u.FechaPresentacion = Convert.ToDateTime(sqlr["FechaPresentacion"]);
                            }
                            else
                            {
                                // Unlike the list loaders, a DBNull value here sets
                                // FechaPresentacion to null explicitly, and the same is done for
                                // PlazoOrigen and Prorroga below, so these three never keep a
                                // constructor default on this path.
                                u.FechaPresentacion = null;
                            }
                            if (!Convert.IsDBNull(sqlr["PlazoOrigen"]))
                            {
                                u.PlazoOrigen = Convert.ToDateTime(sqlr["PlazoOrigen"]);
                            }
                            else
                            {
                                u.PlazoOrigen = null;
                            }
                            if (!Convert.IsDBNull(sqlr["NroPoliza"]))
                            {
                                u.NroPoliza = sqlr["NroPoliza"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["NroAutorizacion"]))
                            {
                                u.NroAutorizacion = sqlr["NroAutorizacion"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["Prorroga"]))
                            {
                                u.Prorroga = Convert.ToDateTime(sqlr["Prorroga"]);
                            }
                            else
                            {
                                u.Prorroga = null;
                            }
                            if (!Convert.IsDBNull(sqlr["PlazoSuspensiva"]))
                            {
                                u.PlazoSuspensiva = Convert.ToInt32(sqlr["PlazoSuspensiva"]);
                            }
                            if (!Convert.IsDBNull(sqlr["EstadoPSAD"]))
                            {
                                u.EstadoPSAD = sqlr["EstadoPSAD"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlr["FechaDigitalizacion"]))
                            {
                                u.FechaDigitalizacion = Convert.ToDateTime(sqlr["FechaDigitalizacion"]);
                            }
                            return u;
                        }
                        // No matching row: the reader had nothing to read, and the caller gets
                        // null, the same value the catch returns.
                        return null;

                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado4DA->SeguimientoEstado4");
                return null;
            }
            finally
            {
                if (sqlr != null)
                {
                    sqlr.Close();
                }

            }
        }



        /// <summary>Existencia de un objeto dado el Primary Key</summary>
        /// <param name="id">Código identificador del registro. </param>
        /// <returns>Flag de Existencia.</returns>
        public static bool ExistById(int id)
        {

            // Answers whether an id exists by running the same load-by-primary-key procedure as
            // SeguimientoEstado4SelectById, so the server does the same work as a full load, but
            // no column is read on this side.
            SqlDataReader sqlr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        //Preparando Stored Procedure
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado4LoadByPrimaryKey";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Id", id);



                        //Ejecuta Store Procedure
                        sqlr = cmd.ExecuteReader();

                        // True as soon as the procedure yields a first row for id; an empty result
                        // set gives false. Example: for an id with no matching record, Read
                        // returns false and so does the method.
                        if (sqlr.Read())
                        {
                            return true;
                        }
                        return false;

                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado4DA->SeguimientoEstado4");
                return true;
            }
            finally
            {
                if (sqlr != null)
                {
                    sqlr.Close();
                }

            }
        }
    }
}
