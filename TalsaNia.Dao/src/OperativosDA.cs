/*
 * Data access for Operativos records. Each database method opens a connection from
 * Configuracion.Connection inside using blocks and runs one SQL Server stored procedure with a
 * 90-second timeout. Insert, update and delete send the entity's fields as parameters, while the
 * read methods map the Id and Nombre columns of each result row into new Operativos objects. Those
 * methods catch any exception, write its message to MyLog and show it in a MessageBox instead of
 * throwing. They then return -1 from the int methods and null from those returning lists or an
 * entity, so callers must test the result rather than expect exceptions.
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
    /// Static class with no fields, so each call is independent and nothing is cached between
    /// calls.
    /// </summary>
    public static class OperativosDA
    {
        #region Metodos
        /// <summary>
        /// OperativosInsert
        /// </summary>
        /// <param name="operativos">DataBase TalsaNia.Dao.Operativos</param>
        /// <returns>int>=new Id of the inserted Operativos or -1</returns>
        public static int OperativosInsert(Operativos operativos)
        {
            try
            {
                // Connection and command are disposed by the using blocks on every exit, including
                // the early return of -1 below.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_OperativosInsert";
                        command.CommandTimeout = 90;


                        // Output parameter that the procedure fills with the new key; its value is
                        // read only after ExecuteNonQuery has run.
                        SqlParameter idParam = command.Parameters.Add("@Id", SqlDbType.Int);
                        idParam.Direction = System.Data.ParameterDirection.Output;

                        command.Parameters.AddWithValue("@Nombre", operativos.Nombre);


                        // Captures the procedure's RETURN status, which SQL Server sets to 0 when
                        // the procedure ends without an explicit return value.
                        SqlParameter returnParam = command.Parameters.Add("@Return", SqlDbType.Int);
                        returnParam.Direction = System.Data.ParameterDirection.ReturnValue;

                        command.ExecuteNonQuery();

                        // Any positive status counts as failure. For example, a status of 2 logs
                        // Error and yields -1 without touching operativos.Id, while a status of 0
                        // falls through and the output key is used.
                        if (Convert.ToInt32(returnParam.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        // The new key is written back onto the caller's object as well as
                        // returned, e.g. @Id = 15 sets operativos.Id to 15 and returns 15. A NULL
                        // @Id makes Convert.ToInt32 throw on DBNull, which the catch turns into
                        // -1.
                        operativos.Id =Convert.ToInt32(idParam.Value);
                    
                        return operativos.Id;
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Reached on connection, procedure or conversion errors, and also when operativos
                // is null, since reading its Nombre throws inside the try.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->OperativosInsert");
                return -1;

            }

        }// OperativosInsert

        /// <summary>
        /// OperativosUpDate
        /// </summary>
        ///<param name="operativos">DataBase TalsaNia.Dao.Operativos</param>
        ///<returns>int>=number of rows affected or -1 </returns>
        public static int OperativosUpDate(Operativos operativos)
        {
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_OperativosUpdate";
                        command.CommandTimeout = 90;


                        // Id picks the row to change and Nombre carries the new value; both come
                        // from the passed object, so a null argument ends in the catch and -1.
                        command.Parameters.AddWithValue("@Id", operativos.Id);
                        command.Parameters.AddWithValue("@Nombre", operativos.Nombre);



                        // Returns the row count that ExecuteNonQuery reports for the procedure;
                        // the catch below returns -1 on failure.
                        return command.ExecuteNonQuery();

                    }
                }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->OperativosUpDate");
                return -1;

            }

        }


        /// <summary>
        /// OperativosSelect
        /// </summary>
        /// <param name="form">Privenex.Util.Crud.ICRUD</param>
        /// <returns>List of Privenex Object</returns>
        public static List<Operativos> SelectBy(ICRUD form)
        {
            // A null form means no filter, so the full SelectAll result is returned.
            if (form == null)
            {
                return SelectAll();
            }

            // -1 in both IDs means no selection. getID() = -1 with getID2() = -1 loads every row,
            // while getID() = 3 with getID2() = -1 goes to the two-int overload.
            if (form.getID() == -1 && form.getID2() == -1)
            {
                return SelectAll();
            }
            else
            {
                return SelectBy(form.getID(), form.getID2());
            }


        }
        /// <summary>
        /// OperativosSelect
        /// </summary>
        /// <param name="id1">int</param>
        /// <param name="id2">int</param>
        /// <returns>List of Privenex Object</returns>
        public static List<Operativos> SelectBy(int id1, int id2)
        {
                return null;
        }

        /// <summary>
        /// OperativosSelect
        /// </summary>
        /// <param name = "id">int</param>
        /// <param name = "nombre">string</param>
        /// <returns>List of Privenex Object</returns>
        public static List<Operativos> SelectBy(int id,string nombre)
        {
            // Declared outside the try so the finally block can close it whether the loop
            // finishes, returns or throws.
            SqlDataReader sqlDataReader = null;
            try
            {
              using (SqlConnection connection = Configuracion.Connection)
              {
                  using (SqlCommand command = new SqlCommand())
                  {
                      connection.Open();
                      List<Operativos> list = new List<Operativos>();

                      command.Connection = connection;
                      command.CommandType = System.Data.CommandType.StoredProcedure;
                      command.CommandText = "proc_OperativosLoadDynamically";
                      command.CommandTimeout = 90;


                      // Both values are passed unchanged; how they narrow the result is decided by
                      // proc_OperativosLoadDynamically, not by this method.
                      command.Parameters.AddWithValue("@Id",id);
                      command.Parameters.AddWithValue("@Nombre",nombre);


                      sqlDataReader = command.ExecuteReader();


                      // Each row becomes a new Operativos. A result set without an Id or Nombre
                      // column makes the reader indexer throw, which ends in the catch and returns
                      // null.
                      while (sqlDataReader.Read())
                      {
                          Operativos item =  new Operativos();

                          // A NULL column leaves the property at its default, so a row with a NULL
                          // Id yields an item with Id 0.
                          if (!Convert.IsDBNull(sqlDataReader["Id"]))
                          {
                              item.Id = Convert.ToInt32(sqlDataReader["Id"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                          {
                              item.Nombre = sqlDataReader["Nombre"].ToString();
                          }


                          list.Add(item);
                      }

                  // No matching rows give an empty list; null comes only from the catch, so
                  // callers can tell none found from failed.
                  return list;
                  }
              }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->SelectBy");
                return null;

            }
            finally
            {
                // Runs after the using blocks have exited, so the reader is closed on the error
                // path as well as on success.
                if (sqlDataReader != null)
                    sqlDataReader.Close();
            }


        }//OperativosSelect

        /// <summary>
        /// OperativosSelectAll
        /// </summary>
        /// <returns>List of Privenex Object</returns>
        public static List<Operativos> SelectAll()
        {
            SqlDataReader sqlDataReader = null;
            try
            {
              using (SqlConnection connection = Configuracion.Connection)
              {
                  using (SqlCommand command = new SqlCommand())
                  {
                      connection.Open();
                      List<Operativos> list = new List<Operativos>();

                      command.Connection = connection;
                      command.CommandType = CommandType.StoredProcedure;
                      // Takes no parameters, so the procedure alone decides which rows come back
                      // and in what order; the row mapping below matches SelectBy(int, string).
                      command.CommandText = "proc_OperativosLoadAll";
                      command.CommandTimeout = 90;


                      sqlDataReader = command.ExecuteReader();

 
                      while (sqlDataReader.Read())
                      {
                          Operativos item =  new Operativos();

                          if (!Convert.IsDBNull(sqlDataReader["Id"]))
                          {
                              item.Id = Convert.ToInt32(sqlDataReader["Id"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                          {
                              item.Nombre = sqlDataReader["Nombre"].ToString();
                          }


                          list.Add(item);
                      }
                  
                  // An empty table gives an empty list; null again signals only a caught failure.
                  return list;
                  }
              }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->SelectAll");
                return null;

            }
            finally
            {
                if (sqlDataReader != null)
                    sqlDataReader.Close();
            }
        }//end OperativosSelectAll

        /// <summary>
        /// OperativosDeleteById
        /// </summary>
        /// <param name="id">int</param>
        /// <returns>int>=number of rows affected of -1 </returns>
        public static int OperativosDeleteById(int id)
        {
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_OperativosDelete";
                        command.CommandTimeout = 90;


                        // Only the key is sent; the result is the row count ExecuteNonQuery
                        // reports for proc_OperativosDelete, or -1 from the catch.
                        command.Parameters.AddWithValue("@Id", id);



                        return command.ExecuteNonQuery();

                    }
                }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->OperativosDeleteById");
                return -1;

            }

        }//OperativosDeleteById
        /// <summary>
        /// OperativosSelectById
        /// </summary>
        /// <param name="id">int</param>
        /// <returns>Privenex Object o NULL</returns>
        public static Operativos OperativosSelectById(int id)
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
                      command.CommandText = "proc_OperativosLoadByPrimaryKey";
                      command.CommandTimeout = 90;
                      command.Parameters.AddWithValue("@Id", id);


                      sqlDataReader = command.ExecuteReader();


                      // Only the first row is read; any further rows the procedure returns are
                      // ignored.
                      if (sqlDataReader.Read())
                      {
                          Operativos item = new Operativos();

                          if (!Convert.IsDBNull(sqlDataReader["Id"]))
                          {
                              item.Id = Convert.ToInt32(sqlDataReader["Id"]);
                          }
                          if (!Convert.IsDBNull(sqlDataReader["Nombre"]))
                          {
                              item.Nombre = sqlDataReader["Nombre"].ToString();
                          }


                          return item;
                      }
                      else
                      {

                          // No row for this Id gives null, the same value the catch returns.
                          return null;
                      }
                  }
              }

            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->Operativos");
                return null;

            }
            finally
            {
                if (sqlDataReader != null)
                    sqlDataReader.Close();
           }

        }//OperativosSelectById

        /// <summary>
        /// Runs the same procedure as OperativosSelectById but maps no columns and only checks for
        /// a first row: a row gives true, no row gives false.
        /// </summary>
        public static bool ExistById(int id)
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
                       command.CommandText = "proc_OperativosLoadByPrimaryKey";
                       command.CommandTimeout = 90;
                       command.Parameters.AddWithValue("@Id", id);


                       sqlDataReader = command.ExecuteReader();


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
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OperativosDA->Operativos");
                return true;

            }
            finally
            {
                if (sqlDataReader != null)
                    sqlDataReader.Close();
           }




        }//ExistById



        #endregion Metodos
    }
}
