/*
 * Reads and writes Despadu records (Id, Cuit, Nombre) through SQL Server stored procedures, with
 * one static method per operation. Each method that reaches the database gets a connection from
 * Configuracion.Connection, builds a stored-procedure SqlCommand with a 10-second timeout, opens
 * the connection, and disposes both when its using blocks end. Readers build a new Despadu per
 * row, copying only columns that are not DBNull, and then return either the first row or a list of
 * all rows. Exceptions are not rethrown: the message is logged, shown in a modal MessageBox titled
 * with the class and method, and replaced by a fixed return value such as -1 or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.AgentesRoles.Helper;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
    /// <summary>
    /// Holds no fields, so every call builds and disposes its own command, and no call depends on
    /// an earlier one.
    /// </summary>
    public static class DespaduDA
    {
        /// <summary>
        /// Inserts a Despadu, writes the database-generated key back into despadu.Id and returns
        /// it. Returns -1 when the procedure's RETURN code is above 0 or when any exception is
        /// caught. Cuit and Nombre are passed as they are: a null is not converted to DBNull, and
        /// SqlClient omits a parameter whose Value is null, so the procedure treats it as not
        /// supplied.
        /// </summary>
        public static int DespaduInsert(
            Despadu despadu)
        {
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_DespaduInsert";
                        // CommandTimeout is in seconds, so a procedure that runs past 10 s raises
                        // a SqlException, which the catch block turns into -1.
                        sqlCommand.CommandTimeout = 10;
                        // @Id is output-only, and its value can be read only after ExecuteNonQuery
                        // has run.
                        SqlParameter Id = sqlCommand.Parameters.Add("@Id", SqlDbType.Int);
                        Id.Direction = ParameterDirection.Output;
                        sqlCommand.Parameters.AddWithValue("@Cuit", despadu.Cuit);
                        sqlCommand.Parameters.AddWithValue("@Nombre", despadu.Nombre);
                        // The ReturnValue parameter captures the procedure's RETURN code, which is
                        // 0 unless the procedure returns something else.
                        SqlParameter Return = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                        Return.Direction = ParameterDirection.ReturnValue;
                        sqlConnection.Open();
                        sqlCommand.ExecuteNonQuery();
                        // Example: RETURN 1 gives 1 > 0, so the method logs and returns -1 without
                        // touching despadu.Id. RETURN 0, or any negative code, falls through to
                        // reading @Id.
                        if (Convert.ToInt32(Return.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // If the procedure leaves @Id as NULL, Convert.ToInt32 throws on DBNull
                        // and the catch block returns -1 instead.
                        despadu.Id = Convert.ToInt32(Id.Value);
                        return despadu.Id;
                    }
                }
            }
            catch(Exception ex)
            {
                // The modal dialog blocks the calling thread until it is dismissed, and only then
                // is -1 returned.
                MyLog.getLog().Error("Error:"+ex.Message);
                MessageBox.Show(ex.Message, "DespaduDA->DespaduInsert");
                return -1;
            }
        }

        /// <summary>
        /// Updates the row keyed by despadu.Id with the given Cuit and Nombre. Returns the row
        /// count that ExecuteNonQuery reports, which depends on what the procedure reports, or -1
        /// after a caught exception.
        /// </summary>
        public static int DespaduUpDate(
            Despadu despadu)
        {
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_DespaduUpdate";
                        sqlCommand.CommandTimeout = 10;
                        sqlCommand.Parameters.AddWithValue("@Id", despadu.Id);
                        sqlCommand.Parameters.AddWithValue("@Cuit", despadu.Cuit);
                        sqlCommand.Parameters.AddWithValue("@Nombre", despadu.Nombre);
                        sqlConnection.Open();
                        return sqlCommand.ExecuteNonQuery();
                    }
                }
            }
            catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "DespaduDA->DespaduUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Chooses between the whole table and a two-key lookup taken from an ICRUD source. A null
        /// form, or getID() and getID2() both -1, loads everything. Any other pair, for example (5,
        /// -1), is forwarded unchanged to SelectBy(int, int).
        /// </summary>
        public static List<Despadu> SelectBy(
            Privenex.Util.Crud.ICRUD form)
        {
            if (null == form) return SelectAll();
            if (form.getID() == -1 && form.getID2() == -1) return SelectAll();
            return SelectBy(form.getID(),form.getID2());
        }

        public static List<Despadu> SelectBy(
            int id1, 
            int id2)
        {
            return null;
        }
        /// <summary>
        /// Looks up a Despadu by Nombre through proc_DespaduLoadDynamically, sending Id and Cuit as
        /// DBNull so that only the name carries a value. Only the first returned row is read. The
        /// result is null both when no row comes back and after an exception.
        /// </summary>
        public static Despadu SelectByNombre(
            string nombre)
        {
            // Declared outside the try so the finally block can close the reader on both the
            // success path and the exception path. The finally block runs after the using blocks
            // have disposed the command and connection.
            SqlDataReader sqlDataReader = null;
            Despadu despadu = null;
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<Despadu> list = new List<Despadu>(); ;
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_DespaduLoadDynamically";
                        sqlCommand.CommandTimeout = 10;
                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Nombre", nombre);
                        sqlDataReader = sqlCommand.ExecuteReader();
                        // Only the first row is used, even if the procedure returns several.
                        if (sqlDataReader.Read())
                        {
                            despadu = new Despadu();
                            // Each column is copied only when it is not DBNull, so a NULL column
                            // leaves that property as the new Despadu set it.
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                            {
                                despadu.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Cuit"]))
                            {
                                despadu.Cuit = sqlDataReader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                            {
                                despadu.Nombre = sqlDataReader["Nombre"].ToString();
                            }
                        }
                        // despadu is still null here when Read() found no row.
                        return despadu;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "DespaduDA->SelectByNombre");
                return null;
            }
            finally
            {
                if (null != sqlDataReader)
                {
                    sqlDataReader.Close();
                }
            }
        }
        /// <summary>
        /// Same lookup as SelectByNombre but keyed on Cuit, with Id and Nombre sent as DBNull.
        /// Reads the first row only, and returns null when nothing matches or an exception is
        /// caught.
        /// </summary>
        public static Despadu SelectByCuit(
            string cuit)
        {
            SqlDataReader sqlDataReader = null;
            Despadu despadu = null;
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<Despadu> list = new List<Despadu>(); ;
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_DespaduLoadDynamically";
                        sqlCommand.CommandTimeout = 10;
                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Cuit", cuit);
                        sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                        sqlDataReader = sqlCommand.ExecuteReader();
                        // Any rows after the first are ignored.
                        if (sqlDataReader.Read())
                        {
                            despadu = new Despadu();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                            {
                                despadu.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Cuit"]))
                            {
                                despadu.Cuit = sqlDataReader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                            {
                                despadu.Nombre = sqlDataReader["Nombre"].ToString();
                            }
                        }
                        return despadu;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "DespaduDA->SelectBy");
                return null;
            }
            finally
            {
                if (null != sqlDataReader)
                {
                    sqlDataReader.Close();
                }
            }
        }
        /// <summary>
        /// Passes all three filters straight through. A null cuit or nombre is sent as DBNull, so
        /// the parameter is still present. Returns an empty list when no rows
        /// match and null on an error.
        /// </summary>
        public static List<Despadu> SelectBy(
            int id, 
            string cuit, 
            string nombre)
        {
            SqlDataReader sqlDataReader = null;
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<Despadu> list = new List<Despadu>(); ;
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_DespaduLoadDynamically";
                        sqlCommand.CommandTimeout = 10;
                        // Id is always sent as an integer, so unlike cuit and nombre it never
                        // becomes DBNull, and 0 is passed as 0.
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        // The (object) cast gives the ?? operator a common type, since string and
                        // DBNull are otherwise unrelated. Example: SelectBy(3, "x", null) sends
                        // @Id=3, @Cuit='x', @Nombre=NULL.
                        sqlCommand.Parameters.AddWithValue("@Cuit", (object)cuit ?? DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Nombre", (object)nombre ?? DBNull.Value);
                        sqlDataReader = sqlCommand.ExecuteReader();
                        // Every row becomes its own Despadu and is added in the order the reader
                        // returns the rows. A NULL column leaves that property as the new Despadu
                        // set it.
                        while (sqlDataReader.Read())
                        {
                            Despadu despadu = new Despadu();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                            {
                                despadu.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Cuit"]))
                            {
                                despadu.Cuit = sqlDataReader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                            {
                                despadu.Nombre = sqlDataReader["Nombre"].ToString();
                            }
                            list.Add(despadu);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "DespaduDA->SelectBy");
                return null;
            }
            finally
            {
                if (null != sqlDataReader)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Loads every row through proc_DespaduLoadAll, which takes no parameters. An empty table
        /// gives an empty list and an exception gives null, so callers must check for null before
        /// iterating.
        /// </summary>
        public static List<Despadu> SelectAll()
        {
            SqlDataReader sqlDataReader = null;
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<Despadu> list = new List<Despadu>(); ;
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_DespaduLoadAll";
                        sqlCommand.CommandTimeout = 10;
                        sqlDataReader = sqlCommand.ExecuteReader();
                        while (sqlDataReader.Read())
                        {
                            Despadu despadu = new Despadu();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                            {
                                despadu.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Cuit"]))
                            {
                                despadu.Cuit = sqlDataReader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                            {
                                despadu.Nombre = sqlDataReader["Nombre"].ToString();
                            }
                            list.Add(despadu);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "DespaduDA->SelectAll");
                return null;
            }
            finally
            {
                if (null != sqlDataReader)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the row with the given key and returns the count that ExecuteNonQuery reports,
        /// or -1 after a caught exception. A key with no row does not go through the catch path.
        /// </summary>
        public static int DespaduDeleteById(
            int id)
        {
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_DespaduDelete";
                        sqlCommand.CommandTimeout = 10;
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        sqlConnection.Open();
                        return sqlCommand.ExecuteNonQuery();
                    }
                }
            }
            catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "DespaduDA->DespaduDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Loads one Despadu by primary key: a new instance built from the first row, null when the
        /// key matches nothing, and null after an exception.
        /// </summary>
        public static Despadu DespaduSelectById(
            int id)
        {
            SqlDataReader sqlDataReader = null;
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_DespaduLoadByPrimaryKey";
                        sqlCommand.CommandTimeout = 10;
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        sqlDataReader = sqlCommand.ExecuteReader();
                        // Only the first row is used, and any further rows the procedure returns
                        // are ignored.
                        if (sqlDataReader.Read())
                        {
                            Despadu despadu = new Despadu();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                            {
                                despadu.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Cuit"]))
                            {
                                despadu.Cuit = sqlDataReader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                            {
                                despadu.Nombre = sqlDataReader["Nombre"].ToString();
                            }
                            return despadu;
                        }
                        return null;
                    }
                }
            }
            catch(Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "DespaduDA->Despadu");
                return null;
            }
            finally
            {
                if (null != sqlDataReader)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Reports whether proc_DespaduLoadByPrimaryKey returns at least one row for the key. No
        /// column of that row is read.
        /// </summary>
        public static bool ExistById(
            int id)
        {
            SqlDataReader sqlDataReader = null;
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText =
                            "proc_DespaduLoadByPrimaryKey";
                        sqlCommand.CommandTimeout = 10;
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        sqlDataReader = sqlCommand.ExecuteReader();
                        if (sqlDataReader.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "DespaduDA->Despadu");
                return true;
            }
            finally
            {
                if (null != sqlDataReader)
                {
                    sqlDataReader.Close();
                }
            }
        }



    }//fin clase
}//fin nsp
