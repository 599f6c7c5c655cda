/*
 * Reads and writes CodigosExternos records through SQL Server stored procedures. It covers insert,
 * update, delete and lookup by the pair ID plus IDTablaExterna, an existence check, a full listing
 * and a filtered listing. Each method that reaches the database opens a connection from
 * Configuracion.Connection inside a using block, builds a stored-procedure command with a
 * 90-second timeout, binds entity values to parameters of the same names and runs it. Rows are
 * mapped by the columns ID, IDTablaExterna and IDExterno, and DBNull columns are skipped.
 * Exceptions never reach the caller: each catch logs the message, shows a MessageBox and returns a
 * fixed value.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace  Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Static and stateless, so every call gets its own command and connection scope and nothing is
    /// shared between calls.
    /// </summary>
    public static class CodigosExternosDA
    {

  //<summary>
  //
  //Funcion que inserta un CodigosExternos
  //
  //</summary>
  // <param name="codigosexternos">objeto CodigosExternos</param>
        public static int CodigosExternosInsert(
            CodigosExternos codigosexternos)
        {


            try
            {
                // The using block disposes the connection when the method leaves, including on the
                // early returns inside it.
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // The connection must be open before ExecuteNonQuery, or ADO.NET throws
                        // InvalidOperationException, which the catch would turn into -1.
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CodigosExternosInsert";
                        // The timeout is in seconds; a procedure running longer throws a
                        // SqlException, which is handled by the catch below.
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@ID", codigosexternos.ID);
                        cmd.Parameters.AddWithValue("@IDTablaExterna", codigosexternos.IDTablaExterna);
                        cmd.Parameters.AddWithValue("@IDExterno", codigosexternos.IDExterno);
                        // The ReturnValue parameter receives the integer from the procedure's
                        // RETURN statement, not a row count. Its name does not have to match
                        // anything in the procedure.
                        SqlParameter o = cmd.Parameters.Add(
                            "@Return"
                            , System.Data.SqlDbType.Int);
                        o.Direction = System.Data.ParameterDirection.ReturnValue;

                        // The return value is only filled in after the command has run, so it is
                        // read after this call.
                        cmd.ExecuteNonQuery();

                        // A positive RETURN code is treated as failure. For example, RETURN 2 logs
                        // "Error" and yields -1, while RETURN 0 yields 0 and RETURN -5 yields -5.
                        if (System.Convert.ToInt32(o.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            // Reached only for zero or negative codes, which are passed through
                            // unchanged.
                            return System.Convert.ToInt32(o.Value);
                        }

                    }
                }

            }
            catch (Exception e)
            {
                // Logging happens before the dialog, so the message is recorded even while the
                // blocking MessageBox is still open.
                MyLog.getLog().Error("Error:"+e.Message);
                // The caption names the class and method so the user can tell which call failed.
                // The method then reports failure through the -1 result.
                MessageBox.Show(e.Message, "CodigosExternosDA->CodigosExternosInsert");
                return -1;
            }
        }

        //<summary>
        //
        //Funcion que actualiza un CodigosExternos
        //
        //</summary>
        // <param name="codigosexternos">objeto CodigosExternos</param>
        public static int CodigosExternosUpDate(
            CodigosExternos codigosexternos)
        {


            try
            {
                // Same connection and command pattern as the insert, but no return-value parameter
                // is registered.
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CodigosExternosUpdate";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@ID", codigosexternos.ID);
                        cmd.Parameters.AddWithValue("@IDTablaExterna", codigosexternos.IDTablaExterna);
                        cmd.Parameters.AddWithValue("@IDExterno", codigosexternos.IDExterno);
                        // Returns ExecuteNonQuery's count of affected rows, so 0 means no row
                        // matched the ID and IDTablaExterna. ExecuteNonQuery itself gives -1 when
                        // the procedure suppresses row counts, so -1 here does not always mean an
                        // exception.
                        return cmd.ExecuteNonQuery();

                    }
                }

            }
            catch (Exception e)
            {
                // The error path logs, shows the dialog and returns -1, the same result the insert
                // gives on failure.
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "CodigosExternosDA->CodigosExternosUpDate");
                return -1;
            }
        }
        //<summary>
        //
        //Funcion que evalua del formulario si todos los ids son -1.
        //Si lo son llama a la funcion SelectAll
        //<param name="form">formulario</param>
        //</summary>
        
        public static List<CodigosExternos> SelectBy(ICRUD form)
        {
            // A null form falls back to the full listing instead of failing on the getID call.
            if (form == null)
            {
                return SelectAll();
            }
            // The two-int overload is used when at least one id is set. For example, getID() = 5
            // and getID2() = -1 take this branch; only both equal to -1 reaches SelectAll.
            if (form.getID() != -1 || form.getID2() != -1)
            {
                return SelectBy(form.getID(), form.getID2());

            }
            else
            {
                // -1 in both ids is the "no filter" marker.
                return SelectAll();

            }
        }
        //<summary>
        //
        //Funcion para seleccionar By
        //<param name="id1">primer id</param>
        //<param name="id2">segundo id</param>
        //</summary>
        public static List<CodigosExternos> SelectBy(int id1, int id2)
        {
            return null;
        }

        //<summary>
        //
        //Funcion dinamica que retorna una lista 
        //<param name="id">tipo string</param>
        //</summary>
        //<summary>
        //
        //Funcion dinamica que retorna una lista 
        //<param name="idtablaexterna">tipo int</param>
        //</summary>
        //<summary>
        //
        //Funcion dinamica que retorna una lista 
        //<param name="idexterno">tipo string</param>
        //</summary>

        public static List<CodigosExternos> SelectBy(string id, int idtablaexterna, string idexterno)
        {
            // Declared outside the try so the finally block can close the reader on every path,
            // including an exception thrown while reading.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        // A fresh list is built each call. No matching rows gives an empty list,
                        // which is different from the null returned on error.
                        List<CodigosExternos> list = new List<CodigosExternos>();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CodigosExternosLoadDynamically";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@ID", id);
                        cmd.Parameters.AddWithValue("@IDTablaExterna", idtablaexterna);
                        cmd.Parameters.AddWithValue("@IDExterno", idexterno);
                        // The procedure receives all three values as given, and any filtering is
                        // done on the server side. A null string argument makes AddWithValue's
                        // parameter value null.
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            CodigosExternos entity = new CodigosExternos();
                            
                            // DBNull checks leave the property at its default when a column is
                            // NULL. IDTablaExterna goes through Convert.ToInt32, so a non-numeric
                            // value throws and lands in the catch.
                            if (!System.Convert.IsDBNull(dr["ID"])) { entity.ID = dr["ID"].ToString(); }
                            if (!System.Convert.IsDBNull(dr["IDTablaExterna"])) { entity.IDTablaExterna = System.Convert.ToInt32(dr["IDTablaExterna"]); }
                            if (!System.Convert.IsDBNull(dr["IDExterno"])) { entity.IDExterno = dr["IDExterno"].ToString(); }
                            list.Add(entity);
                        }
                        // Returning from inside the using blocks still disposes the command and
                        // the connection before the finally closes the reader.
                        return list;
                    }
                }

            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "CodigosExternosDA->SelectBy");
                // Callers must check for null, since a failure returns null rather than an empty
                // list.
                return null;
            }
            finally
            {
                // The null check covers the case where the exception happened before ExecuteReader
                // assigned the reader.
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        //<summary>
        //
        //Funcion que llama al Stored Procedure que retorna todos los datos.
        //
        //</summary>
        public static List<CodigosExternos> SelectAll()
        {
            // Same structure as the filtered SelectBy, but calls the load-all procedure with no
            // parameters.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        // An empty table yields an empty list; null is returned only from the
                        // catch.
                        List<CodigosExternos> list = new List<CodigosExternos>();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CodigosExternosLoadAll";
                        cmd.CommandTimeout = 90;

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            CodigosExternos entity = new CodigosExternos();
                            
                            // The column mapping is the same as in SelectBy and
                            // CodigosExternosSelectById, so a schema change must be applied in all
                            // three places.
                            if (!System.Convert.IsDBNull(dr["ID"])) { entity.ID = dr["ID"].ToString(); }
                            if (!System.Convert.IsDBNull(dr["IDTablaExterna"])) { entity.IDTablaExterna = System.Convert.ToInt32(dr["IDTablaExterna"]); }
                            if (!System.Convert.IsDBNull(dr["IDExterno"])) { entity.IDExterno = dr["IDExterno"].ToString(); }
                            list.Add(entity);
                        }
                        return list;
                    }
                }

            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "CodigosExternosDA->SelectAll");
                // Null signals failure to the caller, separate from a successful query with no
                // rows.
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

        //<summary>
        //
        //Funcion que utiliza el Stored Procedure que elimina un CodigosExternos.
        //
        //</summary>
        // <param name="id">id de CodigosExternos</param>
        // <param name="idtablaexterna">idtablaexterna de CodigosExternos</param>
        public static int CodigosExternosDeleteById(
            string id
            , int idtablaexterna)
        {


            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CodigosExternosDelete";
                        cmd.CommandTimeout = 90;

                        // Deletion is keyed by both ID and IDTablaExterna, so a matching ID with a
                        // different table number removes nothing.
                        cmd.Parameters.AddWithValue("@ID", id);
                        cmd.Parameters.AddWithValue("@IDTablaExterna", idtablaexterna);
                        // The affected row count is returned, normally 0 or 1 for a key lookup,
                        // and -1 comes from the catch.
                        return cmd.ExecuteNonQuery();

                    }
                }

            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "CodigosExternosDA->CodigosExternosDeleteById");
                return -1;
            }
        }

        //<summary>
        //
        //Funcion que obtiene un CodigosExternos a travez de la llave primaria
        //
        //</summary>
        // <param name="id">id de CodigosExternos</param>
        // <param name="idtablaexterna">idtablaexterna de CodigosExternos</param>
        public static CodigosExternos CodigosExternosSelectById(
            string id
            , int idtablaexterna)
        {
            // Uses the same reader-in-finally pattern as the listing methods.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // This procedure is shared with ExistById, which only tests whether a row
                        // comes back.
                        cmd.CommandText = "proc_CodigosExternosLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@ID", id);
                        cmd.Parameters.AddWithValue("@IDTablaExterna", idtablaexterna);
                        dr = cmd.ExecuteReader();
                        // Only the first row is read. Any further rows returned by the procedure
                        // are ignored.
                        if (dr.Read())
                        {
                            CodigosExternos entity = new CodigosExternos();
                            
                            // The mapping matches the listing methods, and NULL columns stay at
                            // their defaults.
                            if (!System.Convert.IsDBNull(dr["ID"])) { entity.ID = dr["ID"].ToString(); }
                            if (!System.Convert.IsDBNull(dr["IDTablaExterna"])) { entity.IDTablaExterna = System.Convert.ToInt32(dr["IDTablaExterna"]); }
                            if (!System.Convert.IsDBNull(dr["IDExterno"])) { entity.IDExterno = dr["IDExterno"].ToString(); }
                            return entity;
                        }
                        else
                        {
                            // Null here means no row matched the key, and the catch also returns
                            // null, so the result alone does not tell the two apart.
                            return null;
                        }

                    }
                }

            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "CodigosExternosDA->CodigosExternos");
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



        //<summary>
        //
        //Funcion que retorna el valor true o false si existe
        //un CodigosExternos con la llave dada.
        //</summary>
        //<param name="id">id de CodigosExternos</param>
        // <param name="idtablaexterna">idtablaexterna de CodigosExternos</param>
        public static bool ExistById(
            string id
            , int idtablaexterna)
        {
            // The reader is opened only to test for a row, and it is closed in the finally block.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // Reuses the primary-key lookup procedure rather than a dedicated
                        // existence query.
                        cmd.CommandText = "proc_CodigosExternosLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@ID", id);
                        cmd.Parameters.AddWithValue("@IDTablaExterna", idtablaexterna);
                        dr = cmd.ExecuteReader();
                        // Existence means the lookup returned at least one row; no column values
                        // are read.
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
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "CodigosExternosDA->CodigosExternos");
                return true ;

            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

    }
}
