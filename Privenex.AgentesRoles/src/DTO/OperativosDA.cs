/*
 * Maps Operativos records (Id, Nombre) to SQL Server stored procedures, with one static method
 * each for insert, update, delete, lookup and existence check. Each database method gets a
 * connection from Configuracion.Connection, runs a stored-procedure SqlCommand with a 10-second
 * timeout, and disposes both through using blocks. Rows become Operativos objects by copying Id
 * and Nombre only when they are not DBNull. Exceptions are logged, shown in a modal MessageBox
 * titled with the class and method, and replaced by a fixed return value such as -1 or null.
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
    public static class OperativosDA
    {
        public static int OperativosInsert(
            Operativos operativos)
        {
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        // The connection is opened before the command is built. The order makes no
                        // difference, because nothing executes until ExecuteNonQuery.
                        sqlConnection.Open();
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_OperativosInsert";
                        sqlCommand.CommandTimeout = 10;
                        SqlParameter Id = sqlCommand.Parameters.Add("@Id", SqlDbType.Int);
                        Id.Direction = ParameterDirection.Output;
                        // A null Nombre is passed as a null Value rather than DBNull. SqlClient
                        // omits such a parameter, so the procedure sees it as not supplied.
                        sqlCommand.Parameters.AddWithValue("@Nombre", operativos.Nombre);
                        SqlParameter Return = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                        Return.Direction = ParameterDirection.ReturnValue;
                        sqlCommand.ExecuteNonQuery();
                        // Example: RETURN 2 gives 2 > 0, so the method logs and returns -1. RETURN
                        // 0 goes on to read @Id. A NULL @Id makes Convert.ToInt32 throw, which
                        // also ends in -1.
                        if (Convert.ToInt32(Return.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        operativos.Id = Convert.ToInt32(Id.Value);
                        return operativos.Id;
                    }
                }
            }
            catch(Exception ex)
            {
                MyLog.getLog().Error("Error:"+ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->OperativosInsert");
                return -1;
            }
        }

        /// <summary>
        /// Updates the name of the row keyed by operativos.Id. Returns the ExecuteNonQuery count,
        /// or -1 after a caught exception.
        /// </summary>
        public static int OperativosUpDate(
            Operativos operativos)
        {
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_OperativosUpdate";
                        sqlCommand.CommandTimeout = 10;
                        sqlCommand.Parameters.AddWithValue("@Id", operativos.Id);
                        sqlCommand.Parameters.AddWithValue("@Nombre", operativos.Nombre);
                        sqlConnection.Open();
                        return sqlCommand.ExecuteNonQuery();
                    }
                }
            }
            catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->OperativosUpDate");
                return -1;
            }
        }

        /// <summary>
        /// A null form, or getID() and getID2() both -1, means load every row. Otherwise the pair
        /// is forwarded unchanged, so (-1, 4) still goes to SelectBy(int, int).
        /// </summary>
        public static List<Operativos> SelectBy(
            Privenex.Util.Crud.ICRUD form)
        {
            if (null == form) return SelectAll();
            if (form.getID() == -1 && form.getID2() == -1) return SelectAll();
            return SelectBy(form.getID(),form.getID2());
        }

        public static List<Operativos> SelectBy(
            int id1, 
            int id2)
        {
            return null;
        }
        public static List<Operativos> SelectBy(
            int id, 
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
                        List<Operativos> list = new List<Operativos>(); ;
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_OperativosLoadDynamically";
                        sqlCommand.CommandTimeout = 10;
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        sqlCommand.Parameters.AddWithValue("@Nombre", nombre);
                        sqlDataReader = sqlCommand.ExecuteReader();
                        // Creates one Operativos per row, in reader order. NULL columns leave the
                        // object's defaults in place (Id 0, Nombre null).
                        while (sqlDataReader.Read())
                        {
                            Operativos operativos = new Operativos();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                            {
                                operativos.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                            {
                                operativos.Nombre = sqlDataReader["Nombre"].ToString();
                            }
                            list.Add(operativos);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->SelectBy");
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
        /// Reads the whole table through proc_OperativosLoadAll. An empty table yields an empty
        /// list, and only an exception yields null.
        /// </summary>
        public static List<Operativos> SelectAll()
        {
            SqlDataReader sqlDataReader = null;
            try
            {
                using (var sqlConnection = Configuracion.Connection)
                {
                    using (var sqlCommand = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<Operativos> list = new List<Operativos>(); ;
                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_OperativosLoadAll";
                        sqlCommand.CommandTimeout = 10;
                        sqlDataReader = sqlCommand.ExecuteReader();
                        while (sqlDataReader.Read())
                        {
                            Operativos operativos = new Operativos();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                            {
                                operativos.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                            {
                                operativos.Nombre = sqlDataReader["Nombre"].ToString();
                            }
                            list.Add(operativos);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->SelectAll");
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
        /// Deletes by key and returns the ExecuteNonQuery count. A missing key does not go through
        /// the catch path, and a caught exception returns -1.
        /// </summary>
        public static int OperativosDeleteById(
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
                        sqlCommand.CommandText = "proc_OperativosDelete";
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
                MessageBox.Show(ex.Message, "OperativosDA->OperativosDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Returns a new Operativos built from the first row for the key, or null when there is no
        /// row or an exception was caught.
        /// </summary>
        public static Operativos OperativosSelectById(
            int id)
        {
            // Kept outside the try so the finally block can close the reader on both the success
            // path and the exception path.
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
                        sqlCommand.CommandText = "proc_OperativosLoadByPrimaryKey";
                        sqlCommand.CommandTimeout = 10;
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        sqlDataReader = sqlCommand.ExecuteReader();
                        if (sqlDataReader.Read())
                        {
                            Operativos operativos = new Operativos();
                            if (!Convert.IsDBNull(sqlDataReader["Id"]))
                            {
                                operativos.Id = Convert.ToInt32(sqlDataReader["Id"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                            {
                                operativos.Nombre = sqlDataReader["Nombre"].ToString();
                            }
                            return operativos;
                        }
                        return null;
                    }
                }
            }
            catch(Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "OperativosDA->Operativos");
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
        /// Returns true when proc_OperativosLoadByPrimaryKey yields a row for the key. The contents
        /// of that row are not read.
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
                            "proc_OperativosLoadByPrimaryKey";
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
                MessageBox.Show(e.Message, "OperativosDA->Operativos");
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
