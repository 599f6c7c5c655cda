/*
 * Reads and writes ReportesFormulas rows through stored procedures: insert, update, delete by id,
 * load all, load by primary key, an existence check and a filtered load. Each database method
 * takes a connection from Configuracion.Connection, builds a stored-procedure command with a
 * 90-second timeout, and disposes both through using blocks. The readers map each result column by
 * name onto a new ReportesFormulas, skipping DBNull values. Exceptions inside the try blocks are
 * caught, logged through MyLog, shown in a MessageBox titled with the class and method, and turned
 * into a fallback return value instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;
using Privenex.Util;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Holds no fields, so each call is independent and works only on its own connection and
    /// command.
    /// </summary>
    public static class ReportesFormulasDA
    {

             /// <summary>
        /// Realiza un insert a la table ReportesFormulas al store procedure proc_ReportesFormulasInsert
        /// </summary>
        /// <param name="reportesformulas"></param>
        /// <returns></returns>
        public static int ReportesFormulasInsert(ReportesFormulas reportesformulas)
        {
            // Any exception from opening the connection, building parameters or executing ends in
            // the catch below and becomes -1.
            try
            {
                // The using blocks dispose the command and then the connection on every exit,
                // including the early return of -1 inside them.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ReportesFormulasInsert";
                        // The timeout is in seconds; a procedure running longer than 90 s raises a
                        // SqlException, which the catch turns into -1.
                        command.CommandTimeout = 90;
                        SqlParameter parameter;
                        // @Id is output-only: the procedure assigns the new key, and its value can
                        // be read only after ExecuteNonQuery has run.
                        parameter = command.Parameters.Add("@Id", SqlDbType.Int);
                        parameter.Direction = ParameterDirection.Output;
                        // AddWithValue infers each SQL type from the property's .NET type; the
                        // parameter names, including @IdTipoColumanCampo2 as spelled, must match
                        // the procedure's parameters exactly.
                        command.Parameters.AddWithValue("@IdTipoFormula", reportesformulas.IdTipoFormula);
                        command.Parameters.AddWithValue("@IdColumnaCampo1", reportesformulas.IdColumnaCampo1);
                        command.Parameters.AddWithValue("@IdTipoColumnaCampo1", reportesformulas.IdTipoColumnaCampo1);
                        command.Parameters.AddWithValue("@IdColumnaCampo2", reportesformulas.IdColumnaCampo2);
                        command.Parameters.AddWithValue("@IdTipoColumanCampo2", reportesformulas.IdTipoColumanCampo2);
                        command.Parameters.AddWithValue("@CampoNombre", reportesformulas.CampoNombre);
                        // Captures the procedure's RETURN value apart from the output @Id; this
                        // method treats that value as a status code.
                        SqlParameter ret = command.Parameters.Add("@Return", SqlDbType.Int);
                        ret.Direction = ParameterDirection.ReturnValue;
                        command.ExecuteNonQuery();
                        // A return of 0 or less counts as success. For example, 0 goes on to read
                        // @Id, while 1 logs a bare "Error" and yields -1 without touching the
                        // object's Id.
                        if (Convert.ToInt32(ret.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // Writes the generated key back into the passed object, so the caller's
                        // instance matches the new row, and also returns it. If the procedure
                        // leaves @Id unset, its value is DBNull, Convert.ToInt32 throws, and the
                        // catch returns -1.
                        reportesformulas.Id = Convert.ToInt32(parameter.Value);
                        return reportesformulas.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and also shown in a modal dialog, so the call blocks until
                // the dialog is dismissed. Callers must test for -1, because nothing is rethrown.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesFormulasDA->ReportesFormulasInsert");
                return -1;
            }
        }

        /// <summary>
        /// Passes reportesformulas.Id together with the other six fields to
        /// proc_ReportesFormulasUpdate and returns the count from ExecuteNonQuery, or -1 after a
        /// logged and displayed exception.
        /// </summary>
        public static int ReportesFormulasUpDate(ReportesFormulas reportesformulas)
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
                        command.CommandText = "proc_ReportesFormulasUpdate";
                        command.CommandTimeout = 90;
                        // Unlike the insert, @Id is an input here and no return-value parameter is
                        // added, so any status code the procedure returns is not read by this
                        // method.
                        command.Parameters.AddWithValue("@Id", reportesformulas.Id);
                        command.Parameters.AddWithValue("@IdTipoFormula", reportesformulas.IdTipoFormula);
                        command.Parameters.AddWithValue("@IdColumnaCampo1", reportesformulas.IdColumnaCampo1);
                        command.Parameters.AddWithValue("@IdTipoColumnaCampo1", reportesformulas.IdTipoColumnaCampo1);
                        command.Parameters.AddWithValue("@IdColumnaCampo2", reportesformulas.IdColumnaCampo2);
                        command.Parameters.AddWithValue("@IdTipoColumanCampo2", reportesformulas.IdTipoColumanCampo2);
                        command.Parameters.AddWithValue("@CampoNombre", reportesformulas.CampoNombre);
            
                        // ExecuteNonQuery reports the affected rows; if the procedure turns off
                        // row counts, the result is -1, the same value the error path returns.
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesFormulasDA->ReportesFormulasUpDate");
                return -1;
            }

        }

        /// <summary>
        /// Retorna un lista de ReportesFormulass segun los identificadores del formulario, o todas si no hay seleccion
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public static List<ReportesFormulas> SelectBy(ICRUD  form)
        {
            // A null form means nothing is selected, so every row is loaded.
            if (form == null) {
            return   SelectAll();
            }
            // -1 in both ids marks no selection. If only one id is -1, the call still goes to the
            // two-id overload: getID()=5 with getID2()=-1 passes (5, -1).
            if (form.getID() == -1 && form.getID2() == -1) {
            return   SelectAll();
            }
            return     SelectBy(form.getID(),form.getID2());

        }


        /// <summary>
        /// Retorna un lista de ReportesFormulass
        /// </summary>
        /// <param name="id1"></param>
        /// <param name="id2"></param>
        /// <returns></returns>
        public static List<ReportesFormulas> SelectBy(int id1,int id2)
        {
            return    null;

        }
        

        /// <summary>
        /// Retorna un lista de ReportesFormulass a traves del sotored procedure proc_ReportesFormulasLoadDynamically
        /// </summary>
        /// <param name="id"></param>
        /// <param name="idtipoformula"></param>
        /// <param name="idcolumnacampo1"></param>
        /// <param name="idtipocolumnacampo1"></param>
        /// <param name="idcolumnacampo2"></param>
        /// <param name="idtipocolumancampo2"></param>
        /// <param name="camponombre"></param>
        /// <returns></returns>
        public static List<ReportesFormulas> SelectBy(int id, int idtipoformula, int idcolumnacampo1, int idtipocolumnacampo1, int idcolumnacampo2, int idtipocolumancampo2, string camponombre)
        {
            // Declared outside the try so the finally block can close it whether the loop finishes
            // or throws.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        // Each call builds a new list. A result set with no rows gives an empty
                        // list; null comes only from the catch.
                        List<ReportesFormulas> list = new List<ReportesFormulas>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ReportesFormulasLoadDynamically";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);
                        command.Parameters.AddWithValue("@IdTipoFormula", idtipoformula);
                        command.Parameters.AddWithValue("@IdColumnaCampo1", idcolumnacampo1);
                        command.Parameters.AddWithValue("@IdTipoColumnaCampo1", idtipocolumnacampo1);
                        command.Parameters.AddWithValue("@IdColumnaCampo2", idcolumnacampo2);
                        command.Parameters.AddWithValue("@IdTipoColumanCampo2", idtipocolumancampo2);
                        // Each filter is sent exactly as given. A null camponombre leaves the
                        // parameter value null, which SqlClient treats as not supplied, so the
                        // procedure's default for @CampoNombre applies or the call fails into the
                        // catch.
                        command.Parameters.AddWithValue("@CampoNombre", camponombre);
                        reader = command.ExecuteReader();
                        // Each row becomes a new object. Columns are looked up by name, so a
                        // column missing from the result set throws IndexOutOfRangeException and
                        // the whole call returns null through the catch.
                        while (reader.Read())
                        {
                            ReportesFormulas reportesformulasreader = new ReportesFormulas();
                            // DBNull columns are skipped, leaving that property at the value a new
                            // ReportesFormulas starts with. Convert.ToInt32 also accepts other
                            // numeric column types, so a smallint 7 becomes 7.
                            if (!Convert.IsDBNull(reader["Id"]))
                                reportesformulasreader.Id = Convert.ToInt32(reader["Id"]);
                            if (!Convert.IsDBNull(reader["IdTipoFormula"]))
                                reportesformulasreader.IdTipoFormula = Convert.ToInt32(reader["IdTipoFormula"]);
                            if (!Convert.IsDBNull(reader["IdColumnaCampo1"]))
                                reportesformulasreader.IdColumnaCampo1 = Convert.ToInt32(reader["IdColumnaCampo1"]);
                            if (!Convert.IsDBNull(reader["IdTipoColumnaCampo1"]))
                                reportesformulasreader.IdTipoColumnaCampo1 = Convert.ToInt32(reader["IdTipoColumnaCampo1"]);
                            if (!Convert.IsDBNull(reader["IdColumnaCampo2"]))
                                reportesformulasreader.IdColumnaCampo2 = Convert.ToInt32(reader["IdColumnaCampo2"]);
                            if (!Convert.IsDBNull(reader["IdTipoColumanCampo2"]))
                                reportesformulasreader.IdTipoColumanCampo2 = Convert.ToInt32(reader["IdTipoColumanCampo2"]);
                            if (!Convert.IsDBNull(reader["CampoNombre"]))
                                reportesformulasreader.CampoNombre = reader["CampoNombre"].ToString();

                            list.Add(reportesformulasreader);
                        }
                        return (list);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one partway through reading, discards the rows gathered
                // so far and returns null.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesFormulasDA->SelectBy");
                return null;
            }
            finally
            {
                // reader is still null if the failure came before ExecuteReader, which is why it
                // is checked.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Retorna un lista de ReportesFormulass a traves del sotored procedure proc_ReportesFormulasLoadAll
        /// </summary>
        /// <returns></returns>
        public static List<ReportesFormulas> SelectAll()
        {
            // Uses the same row mapping as the filtered SelectBy, but proc_ReportesFormulasLoadAll
            // takes no parameters. The mapping block is repeated in SelectBy, SelectAll and
            // ReportesFormulasSelectById, so a column change has to be made in all three.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<ReportesFormulas> list = new List<ReportesFormulas>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ReportesFormulasLoadAll";
                        command.CommandTimeout = 90;
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            ReportesFormulas reportesformulasreader = new ReportesFormulas();
                            if (!Convert.IsDBNull(reader["Id"]))
                                reportesformulasreader.Id = Convert.ToInt32(reader["Id"]);
                            if (!Convert.IsDBNull(reader["IdTipoFormula"]))
                                reportesformulasreader.IdTipoFormula = Convert.ToInt32(reader["IdTipoFormula"]);
                            if (!Convert.IsDBNull(reader["IdColumnaCampo1"]))
                                reportesformulasreader.IdColumnaCampo1 = Convert.ToInt32(reader["IdColumnaCampo1"]);
                            if (!Convert.IsDBNull(reader["IdTipoColumnaCampo1"]))
                                reportesformulasreader.IdTipoColumnaCampo1 = Convert.ToInt32(reader["IdTipoColumnaCampo1"]);
                            if (!Convert.IsDBNull(reader["IdColumnaCampo2"]))
                                reportesformulasreader.IdColumnaCampo2 = Convert.ToInt32(reader["IdColumnaCampo2"]);
                            if (!Convert.IsDBNull(reader["IdTipoColumanCampo2"]))
                                reportesformulasreader.IdTipoColumanCampo2 = Convert.ToInt32(reader["IdTipoColumanCampo2"]);
                            if (!Convert.IsDBNull(reader["CampoNombre"]))
                                reportesformulasreader.CampoNombre = reader["CampoNombre"].ToString();

                            list.Add(reportesformulasreader);
                        }
                        // Returns the list even when it is empty, so a caller can tell an empty
                        // table (empty list) from a failure (null).
                        return (list);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // Same handling as the other readers: logged, shown in a dialog, and reported as
                // null.
                MessageBox.Show(ex.Message, "ReportesFormulasDA->SelectAll");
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
        /// Delete de ReportesFormulas a través del store procedure proc_ReportesFormulasDelete
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int ReportesFormulasDeleteById(int id)
        {
            // Sends only the key to proc_ReportesFormulasDelete and returns the count from
            // ExecuteNonQuery. An id that matches no row does not raise an error here; it simply
            // yields whatever count the procedure reports.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ReportesFormulasDelete";
                       command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesFormulasDA->ReportesFormulasDeleteById");
                return -1;
            }
        }




        /// <summary>
        /// Retorna un lista de ReportesFormulass a traves del sotored procedure proc_ReportesFormulasLoadByPrimaryKey el cual retorna una registro en base al id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ReportesFormulas ReportesFormulasSelectById(int id)
        {
            // Reads at most one row: only the first row returned by
            // proc_ReportesFormulasLoadByPrimaryKey is mapped, and any further rows are ignored.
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
                        command.CommandText = "proc_ReportesFormulasLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);
                        reader = command.ExecuteReader();
                        // No row for the id yields null, and the catch below also yields null.
                        if (reader.Read())
                        {
                            ReportesFormulas reportesformulasreader = new ReportesFormulas();
                            if (!Convert.IsDBNull(reader["Id"]))
                                reportesformulasreader.Id = Convert.ToInt32(reader["Id"]);
                            if (!Convert.IsDBNull(reader["IdTipoFormula"]))
                                reportesformulasreader.IdTipoFormula = Convert.ToInt32(reader["IdTipoFormula"]);
                            if (!Convert.IsDBNull(reader["IdColumnaCampo1"]))
                                reportesformulasreader.IdColumnaCampo1 = Convert.ToInt32(reader["IdColumnaCampo1"]);
                            if (!Convert.IsDBNull(reader["IdTipoColumnaCampo1"]))
                                reportesformulasreader.IdTipoColumnaCampo1 = Convert.ToInt32(reader["IdTipoColumnaCampo1"]);
                            if (!Convert.IsDBNull(reader["IdColumnaCampo2"]))
                                reportesformulasreader.IdColumnaCampo2 = Convert.ToInt32(reader["IdColumnaCampo2"]);
                            if (!Convert.IsDBNull(reader["IdTipoColumanCampo2"]))
                                reportesformulasreader.IdTipoColumanCampo2 = Convert.ToInt32(reader["IdTipoColumanCampo2"]);
                            if (!Convert.IsDBNull(reader["CampoNombre"]))
                                reportesformulasreader.CampoNombre = reader["CampoNombre"].ToString();

                            // Returning from inside the using blocks still disposes the command
                            // and the connection before finally closes the reader.
                            return reportesformulasreader;
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesFormulasDA->ReportesFormulas");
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
        /// Calls the same primary-key procedure as ReportesFormulasSelectById, but only checks
        /// whether a first row exists, without mapping any columns.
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
                        command.CommandText = "proc_ReportesFormulasLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);
                        reader = command.ExecuteReader();
                        // Returns true as soon as one row is present; the row's contents are never
                        // read.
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
                MessageBox.Show(ex.Message, "ReportesFormulasDA->ReportesFormulas");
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
