/*
 * Reads and writes Paises rows through SQL Server stored procedures and shows any error in a
 * Windows Forms message box. Each method that touches the database gets its own connection from
 * Configuracion.Connection and runs one procedure with a 90-second timeout. Its using blocks
 * dispose the command and connection on the way out, so no state is shared between calls and no
 * call order is needed. Reads turn each result row into a new Paises and skip DBNull columns;
 * insert and update send all six columns as parameters. Each of these methods catches every
 * exception, logs it through MyLog, shows it to the user and returns a sentinel (-1, null or true)
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using TalsaNia.Dao.Helper;
using Privenex.Util.Log;
using Privenex.Util.Crud;

namespace TalsaNia.Dao
{
    /// <summary>
    /// Same shape as OperativosDA but keyed by the decimal Generadorid, with audit fields passed
    /// explicitly.
    /// </summary>
    public static class PaisesDA
    {
        #region Metodos
        /// <summary>
        /// PaisesInsert
        /// </summary>
        /// <param name="paises">DataBase TalsaNia.Dao.Paises</param>
        /// <returns>int>=return value of proc_PaisesInsert or -1</returns>
        public static int PaisesInsert(Paises paises)
        {
            // The whole body sits in one try, so a failure while opening the connection, binding a
            // parameter or executing the procedure ends in the catch below and returns -1.
            try
            {
                // The using block disposes the connection on every exit, including the returns
                // further down, so it is released before the code reaches the caller.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_PaisesInsert";
                        command.CommandTimeout = 90;


                        // The key value comes from the caller and is sent as is; nothing in this
                        // method checks whether it already exists, and ExistById can be called
                        // first when that matters.
                        command.Parameters.AddWithValue("@Generadorid", paises.Generadorid);
                        command.Parameters.AddWithValue("@Creadopor", paises.Creadopor);
                        // AddWithValue infers SqlDbType.DateTime from a DateTime, and that type
                        // starts in 1753. A Creadoel or Modificadoel left at default(DateTime)
                        // therefore makes execution throw, and the method returns -1.
                        command.Parameters.AddWithValue("@Creadoel", paises.Creadoel);
                        command.Parameters.AddWithValue("@Modificadopor", paises.Modificadopor);
                        command.Parameters.AddWithValue("@Modificadoel", paises.Modificadoel);
                        // A null Pais produces a parameter whose Value is null, which ADO.NET does
                        // not send, so the procedure sees the parameter as missing; DBNull.Value
                        // is what stores a SQL NULL.
                        command.Parameters.AddWithValue("@Pais", paises.Pais);


                        // The ReturnValue direction captures the procedure's RETURN code; the name
                        // @Return is only a label, and the value is filled in only after the
                        // command has executed.
                        SqlParameter returnParam = command.Parameters.Add("@Return", SqlDbType.Int);
                        returnParam.Direction = System.Data.ParameterDirection.ReturnValue;

                        command.ExecuteNonQuery();

                        // Positive return codes are errors; a return code of 0 is the normal
                        // success result passed back to the caller.
                        if (Convert.ToInt32(returnParam.Value) > 0)
                        {
                            // This path logs only a generic text and shows no message box, unlike
                            // the catch below, so the returned code itself is not recorded.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        // Worked cases: RETURN 0 gives 0, and RETURN 3 gives -1 through the branch
                        // above. A negative code such as -5 passes through unchanged, so a
                        // procedure that returns -1 looks the same to the caller as a caught
                        // exception.
                        return Convert.ToInt32(returnParam.Value);
                    }
                }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show is modal, so the calling thread waits until the user closes the
                // box before -1 reaches the caller.
                MessageBox.Show(ex.Message, "PaisesDA->PaisesInsert");
                return -1;

            }

        }// PaisesInsert

        /// <summary>
        /// PaisesUpDate
        /// </summary>
        ///<param name="paises">DataBase TalsaNia.Dao.Paises</param>
        ///<returns>int>=number of rows affected or -1 </returns>
        public static int PaisesUpDate(Paises paises)
        {
            // Same single try as the insert; any failure is logged, shown and turned into -1.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_PaisesUpdate";
                        command.CommandTimeout = 90;


                        // Every column, including the creation audit fields, is sent, so the
                        // caller must supply the original Creadopor and Creadoel or they get
                        // overwritten.
                        command.Parameters.AddWithValue("@Generadorid", paises.Generadorid);
                        command.Parameters.AddWithValue("@Creadopor", paises.Creadopor);
                        command.Parameters.AddWithValue("@Creadoel", paises.Creadoel);
                        command.Parameters.AddWithValue("@Modificadopor", paises.Modificadopor);
                        command.Parameters.AddWithValue("@Modificadoel", paises.Modificadoel);
                        command.Parameters.AddWithValue("@Pais", paises.Pais);



                        // ExecuteNonQuery reports the rows the procedure affected, for example 1
                        // when one row matched and 0 when none did. If the procedure sets NOCOUNT
                        // ON, the call returns -1 even on success, which is the same value as the
                        // error result.
                        return command.ExecuteNonQuery();

                    }
                }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "PaisesDA->PaisesUpDate");
                return -1;

            }

        }


        /// <summary>
        /// PaisesSelect
        /// </summary>
        /// <param name="form">Privenex.Util.Crud.ICRUD</param>
        /// <returns>List of Privenex Object</returns>
        public static List<Paises> SelectBy(ICRUD form)
        {
            // A null form is taken to mean no filter, so the full list is loaded.
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                // Both ids must be -1 to mean unfiltered. For example, getID() = 7 with getID2() =
                // -1 does not take this branch and goes to the two-int overload instead.
                if (form.getID() == -1 && form.getID2() == -1)
                {
                    return SelectAll();
                }
                return SelectBy(form.getID(), form.getID2());
            }


        }
        /// <summary>
        /// PaisesSelect
        /// </summary>
        /// <param name="id1">int</param>
        /// <param name="id2">int</param>
        /// <returns>List of Privenex Object</returns>
        public static List<Paises> SelectBy(int id1, int id2)
        {
                // Always returns null, so PaisesSelectBy(ICRUD) with ids other than -1/-1 yields
                // null.
                return null;
        }

        /// <summary>
        /// PaisesSelect
        /// </summary>
        /// <param name = "generadorid">decimal</param>
        /// <param name = "creadopor">decimal</param>
        /// <param name = "creadoel">DateTime</param>
        /// <param name = "modificadopor">decimal</param>
        /// <param name = "modificadoel">DateTime</param>
        /// <param name = "pais">string</param>
        /// <returns>List of Privenex Object</returns>
        public static List<Paises> SelectBy(decimal generadorid,decimal creadopor,DateTime creadoel,decimal modificadopor,DateTime modificadoel,string pais)
        {
            // Declared before the try so the finally block can close it whether the loop finished
            // or an exception was thrown.
            SqlDataReader sqlDataReader = null;
            try
            {
              using (SqlConnection connection = Configuracion.Connection)
              {
                  using (SqlCommand command = new SqlCommand())
                  {
                      connection.Open();
                      // Empty list when no rows match; null only when an exception was caught.
                      List<Paises> list = new List<Paises>();

                      command.Connection = connection;
                      command.CommandType = System.Data.CommandType.StoredProcedure;
                      command.CommandText = "proc_PaisesLoadDynamically";
                      command.CommandTimeout = 90;


                      // All six values go to proc_PaisesLoadDynamically. Because decimal and
                      // DateTime cannot be null, this overload cannot leave one of them out, and
                      // only the procedure decides how each value narrows the result.
                      command.Parameters.AddWithValue("@Generadorid",generadorid);
                      command.Parameters.AddWithValue("@Creadopor",creadopor);
                      command.Parameters.AddWithValue("@Creadoel",creadoel);
                      command.Parameters.AddWithValue("@Modificadopor",modificadopor);
                      command.Parameters.AddWithValue("@Modificadoel",modificadoel);
                      command.Parameters.AddWithValue("@Pais",pais);


                      // The rows are read by column name below, so the result must contain all six
                      // named columns. A missing one throws IndexOutOfRangeException, which is
                      // caught, and the whole call returns null rather than a partial list.
                      sqlDataReader = command.ExecuteReader();


                      while (sqlDataReader.Read())
                      {
                          Paises item =  new Paises();

                          // Each column is copied only when not DBNull, so missing values keep the
                          // constructor defaults of Paises.
                          if (!Convert.IsDBNull(sqlDataReader["Generadorid"]))
                          {
                              // Convert.ToDecimal accepts any numeric column type here, so the
                              // mapping does not depend on the exact SQL type of the key column.
                              item.Generadorid = Convert.ToDecimal(sqlDataReader["Generadorid"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Creadopor"]))
                          {
                              item.Creadopor = Convert.ToDecimal(sqlDataReader["Creadopor"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Creadoel"]))
                          {
                              item.Creadoel = Convert.ToDateTime(sqlDataReader["Creadoel"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Modificadopor"]))
                          {
                              item.Modificadopor = Convert.ToDecimal(sqlDataReader["Modificadopor"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Modificadoel"]))
                          {
                              item.Modificadoel = Convert.ToDateTime(sqlDataReader["Modificadoel"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Pais"]))
                          {
                              item.Pais = sqlDataReader["Pais"].ToString();
                          }


                          list.Add(item);
                      }

                  // Returning inside both using blocks disposes the command and connection first;
                  // the finally block then closes the reader.
                  return list;
                  }
              }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "PaisesDA->SelectBy");
                return null;

            }
            finally
            {
                // The null check covers failures before ExecuteReader ran, such as Open throwing,
                // when there is no reader to close.
                if (sqlDataReader != null)
                    sqlDataReader.Close();
            }


        }//PaisesSelect

        /// <summary>
        /// PaisesSelectAll
        /// </summary>
        /// <returns>List of Privenex Object</returns>
        public static List<Paises> SelectAll()
        {
            SqlDataReader sqlDataReader = null;
            try
            {
              using (SqlConnection connection = Configuracion.Connection)
              {
                  using (SqlCommand command = new SqlCommand())
                  {
                      connection.Open();
                      List<Paises> list = new List<Paises>();

                      command.Connection = connection;
                      command.CommandType = CommandType.StoredProcedure;
                      // proc_PaisesLoadAll gets no parameters and every row it returns is mapped;
                      // if it returns 200 rows, the list holds 200 Paises, all loaded into memory
                      // at once.
                      command.CommandText = "proc_PaisesLoadAll";
                      command.CommandTimeout = 90;


                      sqlDataReader = command.ExecuteReader();

 
                      while (sqlDataReader.Read())
                      {
                          Paises item =  new Paises();

                          // Same DBNull-guarded mapping as in the parameterised SelectBy; a change
                          // to the column set has to be made in both copies and in
                          // PaisesSelectById.
                          if (!Convert.IsDBNull(sqlDataReader["Generadorid"]))
                          {
                              item.Generadorid = Convert.ToDecimal(sqlDataReader["Generadorid"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Creadopor"]))
                          {
                              item.Creadopor = Convert.ToDecimal(sqlDataReader["Creadopor"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Creadoel"]))
                          {
                              item.Creadoel = Convert.ToDateTime(sqlDataReader["Creadoel"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Modificadopor"]))
                          {
                              item.Modificadopor = Convert.ToDecimal(sqlDataReader["Modificadopor"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Modificadoel"]))
                          {
                              item.Modificadoel = Convert.ToDateTime(sqlDataReader["Modificadoel"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Pais"]))
                          {
                              item.Pais = sqlDataReader["Pais"].ToString();
                          }


                          list.Add(item);
                      }
                  
                  return list;
                  }
              }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "PaisesDA->SelectAll");
                // Here null, not an empty list, signals failure, and SelectBy(ICRUD) hands that
                // null on unchanged when it delegates to this method.
                return null;

            }
            finally
            {
                if (sqlDataReader != null)
                    sqlDataReader.Close();
            }
        }//end PaisesSelectAll

        /// <summary>
        /// PaisesDeleteById
        /// </summary>
        /// <param name="generadorid">decimal</param>
        /// <returns>int>=number of rows affected of -1 </returns>
        public static int PaisesDeleteById(decimal generadorid)
        {
            // Same single try as the other write methods; an exception becomes -1 after the log
            // entry and the message box.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_PaisesDelete";
                        command.CommandTimeout = 90;


                        // Only the key is passed, so the procedure decides from that one value
                        // which rows are removed.
                        command.Parameters.AddWithValue("@Generadorid", generadorid);



                        // Returns 0 when no row had that Generadorid, -1 on exception.
                        return command.ExecuteNonQuery();

                    }
                }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The result is an int count, so callers treat 0 as nothing deleted and -1 as a
                // caught exception.
                MessageBox.Show(ex.Message, "PaisesDA->PaisesDeleteById");
                return -1;

            }

        }//PaisesDeleteById
        /// <summary>
        /// PaisesSelectById
        /// </summary>
        /// <param name="generadorid">decimal</param>
        /// <returns>Privenex Object o NULL</returns>
        public static Paises PaisesSelectById(decimal generadorid)
        {
            // Declared outside the try so the finally block can close it on both the found and
            // not-found paths as well as after an exception.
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
                      command.CommandText = "proc_PaisesLoadByPrimaryKey";
                      command.CommandTimeout = 90;
                      command.Parameters.AddWithValue("@Generadorid", generadorid);


                      sqlDataReader = command.ExecuteReader();


                      // A null result means no country has that key; an exception also yields null
                      // after the message box.
                      if (sqlDataReader.Read())
                      {
                          // Only the first row is read; if the procedure returns several rows for
                          // the key, the rest stay unread and are discarded when the reader is
                          // closed.
                          Paises item = new Paises();

                          if (!Convert.IsDBNull(sqlDataReader["Generadorid"]))
                          {
                              item.Generadorid = Convert.ToDecimal(sqlDataReader["Generadorid"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Creadopor"]))
                          {
                              item.Creadopor = Convert.ToDecimal(sqlDataReader["Creadopor"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Creadoel"]))
                          {
                              item.Creadoel = Convert.ToDateTime(sqlDataReader["Creadoel"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Modificadopor"]))
                          {
                              item.Modificadopor = Convert.ToDecimal(sqlDataReader["Modificadopor"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Modificadoel"]))
                          {
                              item.Modificadoel = Convert.ToDateTime(sqlDataReader["Modificadoel"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Pais"]))
                          {
                              item.Pais = sqlDataReader["Pais"].ToString();
                          }


                          return item;
                      }
                      else
                      {

                          return null;
                      }
                  }
              }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The caption shows PaisesDA->Paises rather than the method name, the same caption
                // ExistById uses, so the box alone does not tell which lookup failed.
                MessageBox.Show(ex.Message, "PaisesDA->Paises");
                return null;

            }
            finally
            {
                if (sqlDataReader != null)
                    sqlDataReader.Close();
           }

        }//PaisesSelectById
        
        /// <summary>
        /// Runs the same load-by-key procedure as PaisesSelectById but reads no columns. Outside of
        /// errors, it returns true exactly when PaisesSelectById would return an object for the
        /// same key.
        /// </summary>
        public static bool ExistById(decimal generadorid)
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
                       command.CommandText = "proc_PaisesLoadByPrimaryKey";
                       command.CommandTimeout = 90;
                       command.Parameters.AddWithValue("@Generadorid", generadorid);


                       sqlDataReader = command.ExecuteReader();


                       // One Read is enough: the method returns true as soon as a row comes back
                       // and false for an empty result.
                       if (sqlDataReader.Read())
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
            catch (System.Exception ex)
            {
                // Errors report true, so an unreachable database looks like the key exists.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "PaisesDA->Paises");
                return true;

            }
            finally
            {
                // The reader is closed only after the using blocks have already disposed the
                // connection, on every return path including the catch.
                if (sqlDataReader != null)
                    sqlDataReader.Close();
           }




        }//ExistById



        #endregion Metodos
    }
}
