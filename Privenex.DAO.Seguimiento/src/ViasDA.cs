/*
 * Reads and writes Vias rows through stored procedures, with each static method opening and
 * disposing its own connection from Configuracion.Connection and using a 90-second command
 * timeout. No exception leaves these methods: every catch logs through MyLog, shows a MessageBox
 * and returns a sentinel, -1 for insert, update and delete and null for reads. Callers must
 * therefore test the result instead of catching. Read methods map the ID and Descripcion columns
 * into new Vias objects, skipping any column that is DBNull. SelectBy(ICRUD) chooses between
 * loading everything and a lookup by the form's identifiers.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util.Log;

#endregion

namespace Privenex.DAO.Seguimiento
{
    public static class ViasDA
    {
       /// <summary>
       /// Runs a fixed text query against SeguimientoEstado1 and walks the reader row by row.
       /// Errors go to the log and a message box, never to the caller.
       /// </summary>
       public static void bondi()
        {
            SqlDataReader sqlDataReader = null;

            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = CommandType.Text;
                        command.CommandText = "Select Carpeta from SeguimientoEstado1  where carpeta in (@carpeta)";
                        command.CommandTimeout = 90;
                        // @carpeta is bound as a single NVarChar(40) string, so the IN list has
                        // one element. Carpeta is compared with the whole text "106048,106119"
                        // rather than with two separate values.
                        command.Parameters.Add(new SqlParameter("@carpeta", SqlDbType.NVarChar,40));
                        command.Parameters["@carpeta"].Value = "106048,106119";
                        sqlDataReader = command.ExecuteReader();

                        while (sqlDataReader.Read())
                        {
                            string car;
                            car = sqlDataReader["Carpeta"].ToString();


                        }

                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ViasDA->ViasInsert");
            }
        }

        #region INSERT

        /// <summary>
        /// Inserts one Vias through proc_ViasInsert and returns the procedure's RETURN status,
        /// turning any positive status into -1.
        /// </summary>
        public static int ViasInsert(Vias vias)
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
                        command.CommandText = "proc_ViasInsert";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@ID", vias.ID);
                        command.Parameters.AddWithValue("@Descripcion", vias.Descripcion);

                        // A ReturnValue parameter captures the integer from the procedure's RETURN
                        // statement. Its Value is filled only after ExecuteNonQuery completes,
                        // which is why it is read afterwards.
                        SqlParameter returnParameter = command.Parameters.Add("@Return", SqlDbType.Int);
                        returnParameter.Direction = ParameterDirection.ReturnValue;

                        command.ExecuteNonQuery();

                        // Positive statuses count as failure. For example, status 0 returns 0,
                        // status 2 logs "Error" and returns -1, and status -3 passes through as
                        // -3. A status of -1 cannot be told apart from the exception path.
                        if (Convert.ToInt32(returnParameter.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        return Convert.ToInt32(returnParameter.Value);
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ViasDA->ViasInsert");
                return -1;
            }
        }

        #endregion
        #region UPDATE
        /// <summary>
        /// Updates the row matched by vias.ID through proc_ViasUpdate. Returns the affected-row
        /// count from ExecuteNonQuery, or -1 after an exception.
        /// </summary>
        public static int ViasUpDate(Vias vias)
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
                        command.CommandText = "proc_ViasUpdate";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@ID", vias.ID);
                        command.Parameters.AddWithValue("@Descripcion", vias.Descripcion);

                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ViasDA->ViasUpDate");
                return -1;
            }

        }
        #endregion

        #region DELETE
        /// <summary>
        /// Deletes by key through proc_ViasDelete and returns the affected-row count, or -1 on
        /// exception. The key arrives as an int, although Vias.ID is read back as a string.
        /// </summary>
        public static int ViasDeleteById(int Id)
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
                        command.CommandText = "proc_ViasDelete";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", Id);
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ViasDA->ViasDeleteById");
                return -1;
            }
        }
        #endregion

        #region SELECT

        public static List<Vias> SelectBy(ICRUD form)
        {
            // A null form falls back to SelectAll. Otherwise the form's two integer identifiers go
            // to the int overload, and its result is returned unchanged.
            return form == null ? SelectAll() : SelectBy(form.getID(), form.getID2());
        }

        public static List<Vias> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Loads the rows proc_ViasLoadDynamically yields for the given ID and Descripcion, and the
        /// procedure decides how each filter applies. Returns an empty list when nothing matches
        /// and null only after an exception.
        /// </summary>
        public static List<Vias> SelectBy(string id, string descripcion)
        {
            SqlDataReader sqlDataReader = null;

            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        // The list is created only after Open succeeds, so a connection failure
                        // comes back as null rather than as an empty list.
                        List<Vias> list = new List<Vias>();

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ViasLoadDynamically";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@ID", id);
                        command.Parameters.AddWithValue("@Descripcion", descripcion);
                        sqlDataReader = command.ExecuteReader();

                        while (sqlDataReader.Read())
                        {
                            Vias vias = new Vias();

                            // A DBNull column is skipped, so the matching property keeps the value
                            // a new Vias starts with. ToString turns any non-null column type into
                            // text.
                            if (!Convert.IsDBNull(sqlDataReader["ID"]))
                            {
                                vias.ID = sqlDataReader["ID"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Descripcion"]))
                            {
                                vias.Descripcion = sqlDataReader["Descripcion"].ToString();
                            }
                            list.Add(vias);
                        }

                        // retornamos la lista cargada
                        return list;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ViasDA->SelectBy");
                return null;
            }
            finally
            {
                // This finally runs after the using blocks have disposed the command and
                // connection, so Close only releases the reader object. The null check covers
                // failures that happen before ExecuteReader ran.
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Uses the same mapping as the filtered SelectBy but passes no parameters, so every row
        /// from proc_ViasLoadAll becomes one Vias in reader order.
        /// </summary>
        public static List<Vias> SelectAll()
        {
            SqlDataReader sqlDataReader = null;

            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<Vias> list = new List<Vias>();

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ViasLoadAll";
                        command.CommandTimeout = 90;
                        sqlDataReader = command.ExecuteReader();

                        while (sqlDataReader.Read())
                        {
                            Vias vias = new Vias();

                            if (!Convert.IsDBNull(sqlDataReader["ID"]))
                            {
                                vias.ID = sqlDataReader["ID"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Descripcion"]))
                            {
                                vias.Descripcion = sqlDataReader["Descripcion"].ToString();
                            }
                            list.Add(vias);
                        }

                        // retornamos la lista cargada
                        return list;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ViasDA->SelectAll");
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
        /// Maps only the first row proc_ViasLoadByPrimaryKey yields and ignores any further rows.
        /// Null means either no matching row or a caught exception, and the return value alone
        /// cannot tell the two apart.
        /// </summary>
        public static Vias ViasSelectById(string id)
        {
            SqlDataReader sqlDataReader = null;

            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ViasLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@ID", id);
                        sqlDataReader = command.ExecuteReader();

                        if (sqlDataReader.Read())
                        {
                            Vias vias = new Vias();

                            if (!Convert.IsDBNull(sqlDataReader["ID"]))
                            {
                                vias.ID = sqlDataReader["ID"].ToString();
                            }
                            if (!Convert.IsDBNull(sqlDataReader["Descripcion"]))
                            {
                                vias.Descripcion = sqlDataReader["Descripcion"].ToString();
                            }
                            return vias;
                        }
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ViasDA->Vias");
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
        #endregion
    }
}
