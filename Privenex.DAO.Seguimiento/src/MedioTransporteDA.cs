/*
 * Static data access for MedioTransporte records, built entirely on SQL Server stored procedures.
 * Each method that reaches the database opens its own connection from Configuracion.Connection and
 * runs one procedure with a 90-second timeout. Row readers copy the Id, Descripcion, CodigoMaria
 * and IdVia columns into new MedioTransporte objects, skipping DBNull columns. The filtered
 * loaders and existence checks share proc_MedioTransporteLoadDynamically and send DBNull.Value for
 * the filters they do not use. No state is kept between calls. Caught errors are logged through
 * MyLog and turned into sentinel results: -1 for writes, null for loads, and true for existence
 * checks. Most catches also show a MessageBox.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util.Log;


namespace Privenex.DAO.Seguimiento
{
    public static class MedioTransporteDA
    {
        /// <summary>
        /// Sends all four entity fields, including Id, to proc_MedioTransporteInsert and reads the
        /// procedure's RETURN status. A positive status is logged and mapped to -1, while zero or a
        /// negative status is returned unchanged. For example, RETURN 2 gives -1 and RETURN 0 gives
        /// 0. Because a caught exception also gives -1, a positive status and a failure look the
        /// same to the caller.
        /// </summary>
        public static int MedioTransporteInsert(MedioTransporte mediotransporte)
        {
            try
            {
                // The connection is opened inside the using block and disposed when the block
                // ends, so each call holds it only for this one procedure.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_MedioTransporteInsert";
                        // Every method in this class sets 90 seconds, instead of SqlCommand's
                        // 30-second default.
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", mediotransporte.Id);
                        command.Parameters.AddWithValue("@Descripcion", mediotransporte.Descripcion);
                        command.Parameters.AddWithValue("@CodigoMaria", mediotransporte.CodigoMaria);
                        command.Parameters.AddWithValue("@IdVia", mediotransporte.IdVia);
                        
                        // With ParameterDirection.ReturnValue, SqlClient fills this parameter with
                        // the procedure's RETURN status once execution finishes. The name given to
                        // a return-value parameter does not have to appear in the procedure.
                        SqlParameter returnValue = command.Parameters.Add("@Return", SqlDbType.Int);
                        returnValue.Direction = ParameterDirection.ReturnValue;
                        command.ExecuteNonQuery();

                        // Value is only populated after ExecuteNonQuery has run, so this check
                        // must stay after the call.
                        if (Convert.ToInt32(returnValue.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        return Convert.ToInt32(returnValue.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging comes first, so the error is recorded even if the dialog is never
                // answered. MessageBox.Show blocks until the user closes it, so the method does
                // not return -1 until then.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "MedioTransporteDA->MedioTransporteInsert");
                return -1;
            }
        }

        /// <summary>
        /// Runs proc_MedioTransporteUpdate with the same four fields and returns ExecuteNonQuery's
        /// affected-row count, or -1 on a caught exception. ExecuteNonQuery itself reports -1 when
        /// the procedure suppresses row counts, and that value then matches the failure sentinel.
        /// </summary>
        public static int MedioTransporteUpDate(MedioTransporte mediotransporte)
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
                        command.CommandText = "proc_MedioTransporteUpdate";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", mediotransporte.Id);
                        command.Parameters.AddWithValue("@Descripcion", mediotransporte.Descripcion);
                        command.Parameters.AddWithValue("@CodigoMaria", mediotransporte.CodigoMaria);
                        command.Parameters.AddWithValue("@IdVia", mediotransporte.IdVia);

                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "MedioTransporteDA->MedioTransporteUpDate");
                return -1;
            }
        }

        /// <summary>
        /// All three paths end in SelectAll(), so the returned list is the full load-all result
        /// whatever form holds. When form is non-null, its getID() and getID2() are still called
        /// for the check, so an exception from either reaches the caller.
        /// </summary>
        public static List<MedioTransporte> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                if (form.getID() == -1 && form.getID2() == -1)
                {
                    return SelectAll();
                }
                else
                {
                    return SelectAll();
                }
            }
        }

        /// <summary>
        /// Asks proc_MedioTransporteLoadDynamically for records by CodigoMaria, sending Id,
        /// Descripcion and IdVia as DBNull.Value. It returns an empty list when no row comes back
        /// and null when an error is caught. Callers therefore need to test for null separately
        /// from Count == 0.
        /// </summary>
        public static List<MedioTransporte> SelectByCodigoMaria(string codigomaria)
        {
            // The outer try only sees what escapes the inner one, such as an exception from
            // reader.Close() in the finally or from MessageBox.Show. It logs without a dialog and
            // also returns null.
            try
            {
                // Declared before the inner try so the finally can reach it. It stays null if the
                // failure happens before ExecuteReader, which is why the finally checks it.
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            List<MedioTransporte> list = new List<MedioTransporte>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_MedioTransporteLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            // A null string here is not turned into DBNull.Value. SqlClient treats
                            // a parameter whose Value is null as not supplied, so the procedure's
                            // default for it applies, or the call fails if it has none. The same
                            // holds for every string argument passed this way below.
                            command.Parameters.AddWithValue("@CodigoMaria", codigomaria);
                            command.Parameters.AddWithValue("@IdVia", DBNull.Value);

                            reader = command.ExecuteReader();
                            // Each row becomes a new MedioTransporte. A column holding DBNull is
                            // skipped, leaving that property as the MedioTransporte constructor
                            // set it.
                            while (reader.Read())
                            {
                                MedioTransporte mediotransporte = new MedioTransporte();
                                // Convert.ToInt32 throws OverflowException for a value outside the
                                // Int32 range. The catch then returns null, and any rows already
                                // read are discarded.
                                if (!Convert.IsDBNull(reader["Id"])){mediotransporte.Id = Convert.ToInt32(reader["Id"]);}
                    if (!Convert.IsDBNull(reader["Descripcion"])){mediotransporte.Descripcion = reader["Descripcion"].ToString();}
                    if (!Convert.IsDBNull(reader["CodigoMaria"])){mediotransporte.CodigoMaria = reader["CodigoMaria"].ToString();}
                    // IdVia is kept as text through ToString(), matching the string parameter used
                    // to filter by it.
                    if (!Convert.IsDBNull(reader["IdVia"])){mediotransporte.IdVia = reader["IdVia"].ToString();}
                                list.Add(mediotransporte);
                            }
                            // Returning here leaves the using blocks first, disposing the command
                            // and connection. The finally then closes the reader afterwards.
                            return list;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "MedioTransporteDA->SelectByMedioTransporte");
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Runs the same CodigoMaria query as SelectByCodigoMaria but only checks for a first row,
        /// without mapping it. It returns false only when the query succeeds with no rows. Any
        /// exception caught at either level returns true, so a failed lookup reads the same as a
        /// match.
        /// </summary>
        public static bool ExistByCodigoMaria(string codigomaria)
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
                            List<MedioTransporte> list = new List<MedioTransporte>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_MedioTransporteLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            command.Parameters.AddWithValue("@CodigoMaria", codigomaria);
                            command.Parameters.AddWithValue("@IdVia", DBNull.Value);

                            reader = command.ExecuteReader();
                            // A single Read() is enough to answer yes; rows after the first are
                            // never read.
                            if (reader.Read())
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
                    MessageBox.Show(ex.Message, "MedioTransporteDA->ExistByMedioTransporte");
                    // The error path returns true, not false, so a caller that treats true as
                    // "already present" sees the same result on failure.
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Same query and mapping as SelectByCodigoMaria, but IdVia is the value sent and
        /// CodigoMaria goes as DBNull.Value. The result rules are the same: an empty list for no
        /// rows and null on a caught error.
        /// </summary>
        public static List<MedioTransporte> SelectByIdVia(string idvia)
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
                            List<MedioTransporte> list = new List<MedioTransporte>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_MedioTransporteLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            command.Parameters.AddWithValue("@CodigoMaria", DBNull.Value);
                            command.Parameters.AddWithValue("@IdVia", idvia);

                            reader = command.ExecuteReader();
                            while (reader.Read())
                            {
                                MedioTransporte mediotransporte = new MedioTransporte();
                                if (!Convert.IsDBNull(reader["Id"])){mediotransporte.Id = Convert.ToInt32(reader["Id"]);}
                    if (!Convert.IsDBNull(reader["Descripcion"])){mediotransporte.Descripcion = reader["Descripcion"].ToString();}
                    if (!Convert.IsDBNull(reader["CodigoMaria"])){mediotransporte.CodigoMaria = reader["CodigoMaria"].ToString();}
                    if (!Convert.IsDBNull(reader["IdVia"])){mediotransporte.IdVia = reader["IdVia"].ToString();}
                                list.Add(mediotransporte);
                            }
                            return list;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "MedioTransporteDA->SelectByMedioTransporte");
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Existence check by IdVia alone, with CodigoMaria sent as DBNull.Value. It follows the
        /// same rules as ExistByCodigoMaria: false only for a successful empty result, and true for
        /// any caught exception.
        /// </summary>
        public static bool ExistByIdVia(string idvia)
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
                            List<MedioTransporte> list = new List<MedioTransporte>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_MedioTransporteLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            command.Parameters.AddWithValue("@CodigoMaria", DBNull.Value);
                            command.Parameters.AddWithValue("@IdVia", idvia);

                            reader = command.ExecuteReader();
                            if (reader.Read())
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
                    MessageBox.Show(ex.Message, "MedioTransporteDA->ExistByMedioTransporte");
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Sends both CodigoMaria and IdVia, with Id and Descripcion as DBNull.Value, and maps rows
        /// as the other loaders do. This method has a single try, so an exception thrown by
        /// reader.Close() in the finally is not caught here and reaches the caller.
        /// </summary>
        public static List<MedioTransporte> SelectBy(string codigomaria, string idvia)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<MedioTransporte> list = new List<MedioTransporte>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_MedioTransporteLoadDynamically";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        command.Parameters.AddWithValue("@CodigoMaria", codigomaria);
                        command.Parameters.AddWithValue("@IdVia", idvia);

                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            MedioTransporte mediotransporte = new MedioTransporte();
                            if (!Convert.IsDBNull(reader["Id"])){mediotransporte.Id = Convert.ToInt32(reader["Id"]);}
                if (!Convert.IsDBNull(reader["Descripcion"])){mediotransporte.Descripcion = reader["Descripcion"].ToString();}
                if (!Convert.IsDBNull(reader["CodigoMaria"])){mediotransporte.CodigoMaria = reader["CodigoMaria"].ToString();}
                if (!Convert.IsDBNull(reader["IdVia"])){mediotransporte.IdVia = reader["IdVia"].ToString();}
                            list.Add(mediotransporte);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "MedioTransporteDA->SelectBy");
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
        /// Existence check with both CodigoMaria and IdVia sent. Its nested try works as in
        /// ExistByCodigoMaria, so every caught exception, including one from reader.Close(),
        /// returns true.
        /// </summary>
        public static bool ExistBy(string codigomaria, string idvia)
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
                            List<MedioTransporte> list = new List<MedioTransporte>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_MedioTransporteLoadDynamically";
                            command.CommandTimeout = 90;
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            command.Parameters.AddWithValue("@CodigoMaria", codigomaria);
                            command.Parameters.AddWithValue("@IdVia", idvia);

                            reader = command.ExecuteReader();
                            if (reader.Read())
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
                    MessageBox.Show(ex.Message, "MedioTransporteDA->ExistByMedioTransporte");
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Sends all four arguments as given, with no DBNull placeholders. Because id is a
        /// non-nullable int, it always goes to the procedure as a number, and this overload has no
        /// way to send Id as DBNull.Value. Like SelectBy(codigomaria, idvia), it has one try, so a
        /// failure in the finally propagates.
        /// </summary>
        public static List<MedioTransporte> SelectBy(int id, string descripcion, string codigomaria, string idvia)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<MedioTransporte> list = new List<MedioTransporte>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_MedioTransporteLoadDynamically";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);
                        command.Parameters.AddWithValue("@Descripcion", descripcion);
                        command.Parameters.AddWithValue("@CodigoMaria", codigomaria);
                        command.Parameters.AddWithValue("@IdVia", idvia);

                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            MedioTransporte mediotransporte = new MedioTransporte();
                            if (!Convert.IsDBNull(reader["Id"])){mediotransporte.Id = Convert.ToInt32(reader["Id"]);}
                if (!Convert.IsDBNull(reader["Descripcion"])){mediotransporte.Descripcion = reader["Descripcion"].ToString();}
                if (!Convert.IsDBNull(reader["CodigoMaria"])){mediotransporte.CodigoMaria = reader["CodigoMaria"].ToString();}
                if (!Convert.IsDBNull(reader["IdVia"])){mediotransporte.IdVia = reader["IdVia"].ToString();}
                            list.Add(mediotransporte);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "MedioTransporteDA->SelectBy");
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
        /// Runs proc_MedioTransporteLoadAll with no parameters and maps every row the same way as
        /// the filtered loaders. It returns an empty list for no rows and null on a caught error.
        /// SelectBy(ICRUD) delegates here on every path.
        /// </summary>
        public static List<MedioTransporte> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<MedioTransporte> list = new List<MedioTransporte>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_MedioTransporteLoadAll";
                        command.CommandTimeout = 90;

                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            MedioTransporte mediotransporte = new MedioTransporte();
                            if (!Convert.IsDBNull(reader["Id"])){mediotransporte.Id = Convert.ToInt32(reader["Id"]);}
                if (!Convert.IsDBNull(reader["Descripcion"])){mediotransporte.Descripcion = reader["Descripcion"].ToString();}
                if (!Convert.IsDBNull(reader["CodigoMaria"])){mediotransporte.CodigoMaria = reader["CodigoMaria"].ToString();}
                if (!Convert.IsDBNull(reader["IdVia"])){mediotransporte.IdVia = reader["IdVia"].ToString();}
                            list.Add(mediotransporte);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "MedioTransporteDA->SelectAll");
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
        /// Calls proc_MedioTransporteDelete with the given Id and returns ExecuteNonQuery's
        /// affected-row count. That count is 0 when the procedure reports no rows affected, and -1
        /// is returned on a caught exception.
        /// </summary>
        public static int MedioTransporteDeleteById(int id)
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
                        command.CommandText = "proc_MedioTransporteDelete";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);
                        
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "MedioTransporteDA->MedioTransporteDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Loads through proc_MedioTransporteLoadByPrimaryKey and maps at most one row. It returns
        /// null both when no row comes back and when an exception is caught, so null alone does not
        /// tell the two apart.
        /// </summary>
        public static MedioTransporte MedioTransporteSelectById(int id)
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
                        command.CommandText = "proc_MedioTransporteLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);

                        reader = command.ExecuteReader();
                        // Only the first row is mapped; any further rows returned for the same Id
                        // are ignored.
                        if (reader.Read())
                        {
                            MedioTransporte entityMedioTransporte = new MedioTransporte();
                            if (!Convert.IsDBNull(reader["Id"])){entityMedioTransporte.Id = Convert.ToInt32(reader["Id"]);}
            if (!Convert.IsDBNull(reader["Descripcion"])){entityMedioTransporte.Descripcion = reader["Descripcion"].ToString();}
            if (!Convert.IsDBNull(reader["CodigoMaria"])){entityMedioTransporte.CodigoMaria = reader["CodigoMaria"].ToString();}
            if (!Convert.IsDBNull(reader["IdVia"])){entityMedioTransporte.IdVia = reader["IdVia"].ToString();}
                            return entityMedioTransporte;
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "MedioTransporteDA->MedioTransporte");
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
        /// Uses the primary-key procedure and reports whether a first row exists. As with the other
        /// existence checks, a caught exception returns true. With a single try, an exception from
        /// reader.Close() in the finally propagates to the caller.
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
                        command.CommandText = "proc_MedioTransporteLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);

                        reader = command.ExecuteReader();
                        if (reader.Read())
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
                MessageBox.Show(ex.Message, "MedioTransporteDA->MedioTransporte");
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
    }
}
