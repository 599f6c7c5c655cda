/*
 * Maps Transporte objects to and from the database through stored procedures. Each method that
 * touches the database opens the connection given by Configuracion.Connection and runs one
 * procedure with a 10-second timeout. It either sends Id, Cuit and Nombre as parameters or copies
 * those columns back from a reader. No state is held between calls, so the methods can be used in
 * any order. Exceptions raised while talking to the database are caught, written to MyLog, shown
 * in a MessageBox and converted to a return value instead of being rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.AgentesRoles.Helper;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
    
    /// <summary>
    /// The Transporte data access class.
    /// </summary>
    public static class TransporteDA
    {

        #region methods

        #region Insert

        /// <summary>
        /// Insert method.
        /// </summary>
        /// <param name="transporte"></param>
        /// <returns>int</returns>
        public static int TransporteInsert( Transporte transporte)
        {
            
            // Any exception below, whether from Open, a timeout or converting the output key, ends
            // in the single catch and becomes -1.
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // Open runs inside the using, so if it throws the connection is still
                        // disposed and the error is still caught.
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TransporteInsert";
                        // CommandTimeout is in seconds; a procedure that runs past 10 s throws a
                        // SqlException, which the catch turns into -1.
                        cmd.CommandTimeout = 10;
            
                        // @Id travels the other way: the procedure writes the new key into this
                        // output parameter, and its Value is readable only after ExecuteNonQuery
                        // has returned.
                        SqlParameter pId = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        pId.Direction = ParameterDirection.Output;
                        // AddWithValue infers the SQL type from the runtime value; a null Cuit or
                        // Nombre goes out as a C# null rather than DBNull.Value, which SqlClient
                        // treats as an argument that was not supplied.
                        cmd.Parameters.AddWithValue("@Cuit", transporte.Cuit);
                        cmd.Parameters.AddWithValue("@Nombre", transporte.Nombre);
                    
                        // Captures the integer the procedure hands to RETURN; SQL Server supplies
                        // 0 when the procedure ends without an explicit RETURN.
                        SqlParameter SQLReturn = cmd.Parameters.Add("@Return",SqlDbType.Int);
                        SQLReturn.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // Any positive status counts as failure: RETURN 1 logs "Error" and yields
                        // -1 while transporte.Id keeps its old value; a status of 0 or below goes
                        // on to read the new key.
                        if(Convert.ToInt32(SQLReturn.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // The new key is written back into the caller's object so it matches the
                        // stored row: @Id = 42 sets transporte.Id to 42 and returns 42. If @Id
                        // comes back NULL, Convert.ToInt32 throws InvalidCastException and the
                        // catch returns -1.
                        transporte.Id = Convert.ToInt32(pId.Value);        
                        return transporte.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                // The same -1 comes from a positive procedure status and from an exception, so
                // only the log text tells the two apart; MessageBox.Show is modal, so -1 is
                // returned only after the user closes the dialog.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TransporteDA->TransporteInsert");
				return -1;
            }
        }
        #endregion

        #region Update

        /// <summary>
        /// Update method.
        /// </summary>
        /// <param name="transporte"></param>
        public static int TransporteUpDate( Transporte transporte)
        {
            // No ReturnValue parameter is added here, so the procedure's RETURN status is not
            // read; the result comes from the row count alone.
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TransporteUpdate";
                        cmd.CommandTimeout = 10;

                        // @Id selects the row to change, so the object must already carry a stored
                        // key, such as the one TransporteInsert writes back.
                        cmd.Parameters.AddWithValue("@Id", transporte.Id);
                        cmd.Parameters.AddWithValue("@Cuit", transporte.Cuit);
                        cmd.Parameters.AddWithValue("@Nombre", transporte.Nombre);

                        // ExecuteNonQuery yields the affected-row count, e.g. 1 when the Id
                        // matched and 0 when it did not; it yields -1 when the procedure runs with
                        // SET NOCOUNT ON, the same value the catch returns.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TransporteDA->TransporteUpDate");
				return -1;
            }
        }

        #endregion

        #region Select

        /// <summary>
        /// Select by form method.
        /// </summary>
        /// <param name="form"> form parameter.</param>
        /// <returns>List of Transporte</returns>
        public static List<Transporte> SelectBy(ICRUD form)
        {
            // A null form means no filter was chosen, so the full table is loaded.
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                // -1 in both ids is the no-selection marker: getID() = -1 with getID2() = -1 loads
                // everything, while getID() = 5 with getID2() = -1 passes both values to the
                // two-id overload.
                if (form.getID() == -1 && form.getID2() == -1)
                {
                    return SelectAll();
                }
                else
                {
                    return SelectBy(form.getID(), form.getID2());
                }
            }
        }

        /// <summary>
        /// Select by ids method.
        /// </summary>
        /// <param name="id1"> id1 parameter.</param>
        /// <param name="id2"> id2 parameter.</param>
        /// <returns>List of Transporte</returns>
        public static List<Transporte> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Select by description method.
        /// </summary>
        /// <param name="id"> id parameter.</param>
        /// <returns>List of Transporte</returns>
        public static List<Transporte> SelectBy(
			Int32 id , 
			string cuit , 
			string nombre )
        {
            // Declared outside the try so the finally block can close the reader even when mapping
            // a row throws partway through the results.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        // Built before the query runs, so a query with no matching rows returns an
                        // empty list; null is returned only from the catch.
                        List<Transporte> transporteCol = new List<Transporte>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TransporteLoadDynamically";
                        cmd.CommandTimeout = 10;

                        // All three filters are always sent; a null cuit or nombre becomes a C#
                        // null parameter, not DBNull.Value.
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@Cuit", cuit);
                        cmd.Parameters.AddWithValue("@Nombre", nombre);

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Transporte transporte = new Transporte();
                            // A column is copied only when it is not DBNull, so a NULL in the
                            // database leaves that property as new Transporte() set it instead of
                            // failing the conversion. A column name absent from the result throws
                            // IndexOutOfRangeException, which the catch turns into null.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                transporte.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Cuit"]))
                            {
                                transporte.Cuit = dr["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nombre"]))
                            {
                                transporte.Nombre = dr["Nombre"].ToString();
                            }
                            transporteCol.Add(transporte);
                        }
                        // Returning here leaves both using blocks, disposing the command and
                        // connection, before the outer finally closes the reader.
                        return transporteCol;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TransporteDA->SelectBy");
                // null signals failure, distinct from the empty list of a successful query that
                // matched nothing.
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }


        /// <summary>
        /// Select all method.
        /// </summary>
        /// <returns>List of Transporte</returns>
        public static List<Transporte> SelectAll()
        {
            // Same reader pattern as the filtered SelectBy but with no parameters; the column
            // mapping is repeated in each reader method, so a new column has to be added in all of
            // them.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        List<Transporte> transporteCol = new List<Transporte>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TransporteLoadAll";
                        cmd.CommandTimeout = 10;

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Transporte transporte = new Transporte();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                transporte.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Cuit"]))
                            {
                                transporte.Cuit = dr["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nombre"]))
                            {
                                transporte.Nombre = dr["Nombre"].ToString();
                            }
                            transporteCol.Add(transporte);
                        }
                        return transporteCol;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TransporteDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
		
        #endregion

        #region Delete

        /// <summary>
        /// Delete by primary key method.
        /// </summary>
        /// <param name="id">id parameter.</param>
        public static int TransporteDeleteById(int id)
        {
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TransporteDelete";
                        cmd.CommandTimeout = 10;

                        // No existence check is made first, so deleting an unknown Id is not
                        // treated as an error here.
                        cmd.Parameters.AddWithValue("@Id", id);

                        // The result is the affected-row count, typically 1 when the Id existed
                        // and 0 when it did not; -1 comes from the catch or from a procedure that
                        // runs with SET NOCOUNT ON.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TransporteDA->TransporteDeleteById");
				return -1;
            }
        }

		#endregion

		#region SelectByPrimaryKey

        /// <summary>
        /// Select by primary key method.
        /// </summary>
        /// <param name="id">id parameter.</param>
        /// <returns>Transporte</returns>
        public static Transporte TransporteSelectById(int id)
        {
            // Reads at most one row: if the procedure returns several for this Id, only the first
            // is mapped and the rest are discarded when the reader closes.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();

                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TransporteLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@Id", id);

                        dr = cmd.ExecuteReader();
                        // A false Read means no row has this Id and the method returns null, the
                        // same value the catch returns, so null alone does not show which
                        // happened.
                        if (dr.Read())
                        {
                            Transporte transporte = new Transporte();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                transporte.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Cuit"]))
                            {
                                transporte.Cuit = dr["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nombre"]))
                            {
                                transporte.Nombre = dr["Nombre"].ToString();
                            }
                            return transporte;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TransporteDA->Transporte");
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Exists by primary key method.
        /// </summary>
        /// <param name="id">id parameter.</param>
        /// <returns>bool</returns>
        public static bool ExistById(int id)
        {
            // Runs the same load-by-key procedure as TransporteSelectById but only tests whether a
            // first row exists, without mapping any columns.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();

                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TransporteLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@Id", id);

                        dr = cmd.ExecuteReader();
                        // true when the procedure returns at least one row for the Id, false when
                        // its result set is empty.
                        if (dr.Read())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TransporteDA->Transporte");
                return true;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        #endregion //SelectByPrimaryKey

        #endregion
    }
}
