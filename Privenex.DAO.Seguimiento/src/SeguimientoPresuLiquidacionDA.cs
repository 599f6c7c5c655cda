/*
 * Reads and writes rows of a tracking table through SQL Server stored procedures, mapping each
 * row's six columns (Id, IdPresupuesto, Codigo, Descripcion, Value, TipoLiquidacion) to and from
 * SeguimientoPresuLiquidacion objects. Each method is self-contained: it takes a connection from
 * Configuracion.Connection, opens it, runs exactly one stored procedure with a 90 second timeout,
 * maps any rows, and disposes command and connection on the way out, so no state is shared and no
 * call order is needed. Lookups by budget id, by code, or by both all run the same LoadDynamically
 * procedure and differ only in which parameters carry a value and which are sent as database NULL.
 * Failures are caught, logged, usually shown in a modal message box, and turned into a sentinel
 * result: -1, null or true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using Privenex.Util.Log;
using TalsaNia.Dao;
using System.Data.OleDb;
using System.Data;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Static and stateless: every public method acquires, uses and releases its own connection, so
    /// methods can be called in any combination without setup. Single-row lookups return an object
    /// or null, list lookups return a list or null, writes return an int, and existence checks
    /// return a bool.
    /// </summary>
    public static class SeguimientoPresuLiquidacionDA
    {
        /// <summary>
        /// Inserts one row through proc_SeguimientoPresuLiquidacionInsert, sending all six
        /// properties of the object, Id included, and reading the integer the procedure passes to
        /// RETURN. A positive status is logged and turned into -1; zero or a negative status is
        /// returned unchanged; any caught exception also gives -1. Example: status 7 gives -1,
        /// status 0 gives 0, status -2 gives -2.
        /// </summary>
        public static int SeguimientoPresuLiquidacionInsert(SeguimientoPresuLiquidacion seguimientopresuliquidacion)

        {
          try
          {

             // The using block disposes whatever Configuracion.Connection returned when the method
             // leaves, whether through a return or an exception, so the connection is released
             // before the caller sees the result.
             using ( SqlConnection connection = Configuracion.Connection )
             {

               SqlCommand sqlCommand = null;
               SqlParameter sqlParameter;
             
               using( sqlCommand = new SqlCommand() )
               {
               
                  // Open runs inside the try, so an unreachable server or a login failure is an
                  // ordinary exception here and ends in the catch below with -1.
                  connection.Open();
                  sqlCommand.Connection = connection;

                  // With CommandType.StoredProcedure, CommandText is taken as a procedure name and
                  // parameters are bound by name, so each "@..." name added below must match a
                  // parameter of the procedure exactly.
                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionInsert";

                  // The timeout applies to this one command; a procedure that runs longer than 90
                  // seconds raises a SqlException, which the catch handles like any other failure.
                  sqlCommand.CommandTimeout = 90;

                  // AddWithValue infers each SQL parameter type from the .NET type of the property
                  // value, so changing a property's type on SeguimientoPresuLiquidacion changes
                  // the type sent to the procedure.
                  sqlCommand.Parameters.AddWithValue("@Id",seguimientopresuliquidacion.Id);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",seguimientopresuliquidacion.IdPresupuesto);
                  sqlCommand.Parameters.AddWithValue("@Codigo",seguimientopresuliquidacion.Codigo);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",seguimientopresuliquidacion.Descripcion);
                  sqlCommand.Parameters.AddWithValue("@Value",seguimientopresuliquidacion.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",seguimientopresuliquidacion.TipoLiquidacion);
                  // A ReturnValue parameter receives the integer given to RETURN in the procedure
                  // rather than a result column, and it is read only after execution has finished.
                  sqlParameter = sqlCommand.Parameters.Add("@Return",SqlDbType.Int);
                  sqlParameter.Direction = ParameterDirection.ReturnValue;

                  // The affected-row count that ExecuteNonQuery returns is discarded here; only
                  // the return status decides this method's result.
                  sqlCommand.ExecuteNonQuery();
                  
                  // Convert.ToInt32 turns the boxed status into an int. Only values above zero
                  // take the error branch; zero and every negative value fall through to the else
                  // branch.
                  if ( Convert.ToInt32(sqlParameter.Value) > 0 )
                  {
                      // The logged text does not include the status, so the positive code itself
                      // is not kept once -1 is returned.
                      MyLog.getLog().Error("Error");
                      return -1;
                  }
                  else
                  {
                      // Reached for zero or negative statuses, so the caller receives the
                      // procedure's own non-positive code without translation.
                      return Convert.ToInt32(sqlParameter.Value);
                  }
               }
              }
            }
            catch(Exception ex)
            {
			  // Every failure inside the try ends here, from opening the connection to reading the
			  // status. The message is logged before the box is shown, so it is recorded even
			  // while the user has the dialog open.
			  MyLog.getLog().Error("Error:" + ex.Message);
              // MessageBox.Show is modal and blocks the calling thread until the user closes it;
              // the caption combines class and method name so the user can see which operation
              // failed.
              MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SeguimientoPresuLiquidacionInsert");
              return -1;
            }
        }
        /// <summary>
        /// Sends all six properties to proc_SeguimientoPresuLiquidacionUpdate and returns what
        /// ExecuteNonQuery reports, which is the number of rows affected when the procedure reports
        /// counts; any caught exception gives -1. Which row is changed is up to the procedure,
        /// which receives Id among the values.
        /// </summary>
        public static int SeguimientoPresuLiquidacionUpDate(SeguimientoPresuLiquidacion seguimientopresuliquidacion)

        {
          try
          {

             using ( SqlConnection connection = Configuracion.Connection )
             {

              using (SqlCommand sqlCommand = new SqlCommand())
              {
                  connection.Open();
                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionUpdate";
                  
                  sqlCommand.CommandTimeout = 90;

                  // The same six value parameters as the insert, without the return-status
                  // parameter; every property is sent, including ones the caller did not change.
                  sqlCommand.Parameters.AddWithValue("@Id",seguimientopresuliquidacion.Id);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",seguimientopresuliquidacion.IdPresupuesto);
                  sqlCommand.Parameters.AddWithValue("@Codigo",seguimientopresuliquidacion.Codigo);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",seguimientopresuliquidacion.Descripcion);
                  sqlCommand.Parameters.AddWithValue("@Value",seguimientopresuliquidacion.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",seguimientopresuliquidacion.TipoLiquidacion);

                  // Returning inside both using blocks still disposes the command and then the
                  // connection before the value reaches the caller.
                  return sqlCommand.ExecuteNonQuery();
              }
              }
            }
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SeguimientoPresuLiquidacionUpDate");
              return -1;
            }
        }
    /// <summary>
    /// Runs the budget-id lookup and builds an object from the first row only; any further rows are
    /// ignored, and which row comes first depends on the order the procedure returns. The result is
    /// null both when no row matches and when an error is caught.
    /// </summary>
    public static SeguimientoPresuLiquidacion SelectFirstByIdPresupuesto(int idpresupuesto)
    {
            // The inner catch already handles every exception from the query, so this outer
            // handler only runs if the inner catch block or the finally block throws, for example
            // if closing the reader fails; it logs without showing a message box.
            try
            {
                     // Declared outside the using blocks so the finally clause can still reach the
                     // reader after the using blocks have ended.
                     SqlDataReader sqlDataReader = null;
                     // Stays null unless a row is read; that null is how the method reports no
                     // match.
                     SeguimientoPresuLiquidacion seguimientopresuliquidacion = null;
              try
              {
              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                  connection.Open();
                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                  
                  sqlCommand.CommandTimeout = 90;

                  // Only @IdPresupuesto carries the caller's value; the other five are sent as
                  // database NULL. The lookups in this class that use this procedure differ only
                  // in which of these six parameters are non-NULL.
                  sqlCommand.Parameters.AddWithValue("@Id",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",idpresupuesto);
                  sqlCommand.Parameters.AddWithValue("@Codigo",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Value",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value);

                  // The reader stays attached to the open connection, so every column must be read
                  // here, before the using blocks dispose the connection.
                  sqlDataReader = sqlCommand.ExecuteReader();

                  // Read moves to the first row and returns false on an empty result, leaving the
                  // object null; a second row, if present, is never read.
                  if ( sqlDataReader.Read() == true ) 
                  {
                  
                      seguimientopresuliquidacion = new SeguimientoPresuLiquidacion();
                
                      // Each column is copied only when it is not DBNull, so a NULL column leaves
                      // the property at whatever a newly constructed object holds, instead of
                      // making Convert throw.
                      if ( Convert.IsDBNull(sqlDataReader["Id"]) == false )
                      {
                          seguimientopresuliquidacion.Id = Convert.ToInt32(sqlDataReader["Id"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["IdPresupuesto"]) == false )
                      {
                          // Convert.ToInt32 throws if the column value cannot be represented as an
                          // int; the catch then turns the whole lookup into null rather than
                          // returning a half-filled object.
                          seguimientopresuliquidacion.IdPresupuesto = Convert.ToInt32(sqlDataReader["IdPresupuesto"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Codigo"]) == false )
                      {
                          // Text columns go through ToString, so any column type is accepted for
                          // Codigo, Descripcion and TipoLiquidacion without a conversion failure.
                          seguimientopresuliquidacion.Codigo = sqlDataReader["Codigo"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Descripcion"]) == false )
                      {
                          seguimientopresuliquidacion.Descripcion = sqlDataReader["Descripcion"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Value"]) == false )
                      {
                          // Value is read as decimal; Convert.ToDecimal accepts any numeric column
                          // type but throws for a value outside decimal's range, which again ends
                          // in the catch.
                          seguimientopresuliquidacion.Value = Convert.ToDecimal(sqlDataReader["Value"]);
                      }                  
                      if ( Convert.IsDBNull(sqlDataReader["TipoLiquidacion"]) == false )
                      {
                          seguimientopresuliquidacion.TipoLiquidacion = sqlDataReader["TipoLiquidacion"].ToString();
                      }
                  }
               // Returning here disposes the command and connection through the using blocks; the
               // finally clause below then closes the reader.
               return seguimientopresuliquidacion;
              }
              }
              }
              catch(Exception ex)
              {
			    // The caption text here is also used by SelectFirstByCodigo, so the dialog alone
			    // does not show which of the two lookups failed; the log message carries only the
			    // exception text.
			    MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SelectFirstBySeguimientoPresuLiquidacion");
                return null;
              }
              finally
              {
                  // The null check covers failures that happen before ExecuteReader returns, such
                  // as a failed Open, when there is no reader to close.
                  if (sqlDataReader != null)
                  {
                      sqlDataReader.Close();
                  }
              }
            }
            catch(Exception ex)
            {
			  // Only logs and returns null, the same result a missing row produces.
			  MyLog.getLog().Error("Error:" + ex.Message);
              return null;
            }
       }
    /// <summary>
    /// Returns every row for the budget id as a list, in the order the reader yields them. Because
    /// the list exists before any row is read, no matches gives an empty list while a caught error
    /// gives null, so callers can tell the two cases apart by checking for null.
    /// </summary>
    public static List<SeguimientoPresuLiquidacion> SelectByIdPresupuesto(int idpresupuesto)
    {
            try
            {
                     SqlDataReader sqlDataReader = null;
              try
              {
              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                   List<SeguimientoPresuLiquidacion> seguimientopresuliquidacion = null;
                  connection.Open();
				          // The list is created only after Open succeeds; if Open throws, no list
				          // is ever returned, only null from the catch.
				          seguimientopresuliquidacion = new List<SeguimientoPresuLiquidacion>();

                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                  
                  sqlCommand.CommandTimeout = 90;

                  sqlCommand.Parameters.AddWithValue("@Id",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",idpresupuesto);
                  sqlCommand.Parameters.AddWithValue("@Codigo",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Value",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value);

                  sqlDataReader = sqlCommand.ExecuteReader();

                  // Each pass creates a fresh object, so list items never share state; NULL
                  // columns leave that item's property at its constructed value.
                  while ( sqlDataReader.Read() == true ) 
                  {
                      SeguimientoPresuLiquidacion item = new SeguimientoPresuLiquidacion();
                
                      if ( Convert.IsDBNull(sqlDataReader["Id"]) == false )
                      {
                          item.Id = Convert.ToInt32(sqlDataReader["Id"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["IdPresupuesto"]) == false )
                      {
                          item.IdPresupuesto = Convert.ToInt32(sqlDataReader["IdPresupuesto"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Codigo"]) == false )
                      {
                          item.Codigo = sqlDataReader["Codigo"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Descripcion"]) == false )
                      {
                          item.Descripcion = sqlDataReader["Descripcion"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Value"]) == false )
                      {
                          item.Value = Convert.ToDecimal(sqlDataReader["Value"]);
                      }                  
                      if ( Convert.IsDBNull(sqlDataReader["TipoLiquidacion"]) == false )
                      {
                          item.TipoLiquidacion = sqlDataReader["TipoLiquidacion"].ToString();
                      }
                      // An item is added only after all six columns are mapped; if a conversion
                      // throws partway through, the whole call returns null and the rows already
                      // collected are dropped.
                      seguimientopresuliquidacion.Add(item);
                  }
               // Returns the list built so far; with three matching rows it holds three items,
               // with none it is empty.
               return seguimientopresuliquidacion;
              }
              }
              }
              catch(Exception ex)
              {
			    MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SelectBySeguimientoPresuLiquidacion");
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
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              return null;
            }
       }
        /// <summary>
        /// Answers whether at least one row exists for the budget id, using the same lookup as
        /// SelectByIdPresupuesto but reading no columns. Both catch blocks return true, so a caught
        /// failure gives the same answer as an existing row.
        /// </summary>
        public static bool ExistByIdPresupuesto(int idpresupuesto)

        {
            try
            {
                     SqlDataReader sqlDataReader = null;
              try
              {
              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                  connection.Open();

                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                  
                  sqlCommand.CommandTimeout = 90;

                  sqlCommand.Parameters.AddWithValue("@Id",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",idpresupuesto);
                  sqlCommand.Parameters.AddWithValue("@Codigo",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Value",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value);

                  // The reader is needed only for its first Read; no column is accessed.
                  sqlDataReader = sqlCommand.ExecuteReader();

                  // Read returns true as soon as one row is present; with three matching rows the
                  // answer is true and the other two are never fetched before the reader is
                  // closed.
                  if ( sqlDataReader.Read() == true ) 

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
              catch(Exception ex)
              {
			    MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->ExistBySeguimientoPresuLiquidacion");
                // Returns true after logging and showing the dialog, the same value a found row
                // gives.
                return true;
              }
              finally
              {
                  if (sqlDataReader != null)
                  {
                      sqlDataReader.Close();
                  }
              }
            }
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              // Reached only when the inner catch or finally throws; logs and returns true without
              // a dialog.
              return true;
            }
        }
    /// <summary>
    /// Same as SelectFirstByIdPresupuesto but filtered on code alone: builds an object from the
    /// first returned row, ignores any later rows, and returns null for both no match and a caught
    /// error.
    /// </summary>
    public static SeguimientoPresuLiquidacion SelectFirstByCodigo(string codigo)
    {
            try
            {
                     SqlDataReader sqlDataReader = null;
                     SeguimientoPresuLiquidacion seguimientopresuliquidacion = null;
              try
              {
              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                  connection.Open();
                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                  
                  sqlCommand.CommandTimeout = 90;

                  sqlCommand.Parameters.AddWithValue("@Id",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",DBNull.Value);
                  // Only @Codigo carries the caller's string; @IdPresupuesto and the rest are
                  // database NULL, and how codes are compared is decided by the procedure, not
                  // here.
                  sqlCommand.Parameters.AddWithValue("@Codigo",codigo);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Value",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value);

                  sqlDataReader = sqlCommand.ExecuteReader();

                  // A single Read: at most one row becomes an object, whatever the result size.
                  if ( sqlDataReader.Read() == true ) 
                  {
                  
                      seguimientopresuliquidacion = new SeguimientoPresuLiquidacion();
                
                      if ( Convert.IsDBNull(sqlDataReader["Id"]) == false )
                      {
                          seguimientopresuliquidacion.Id = Convert.ToInt32(sqlDataReader["Id"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["IdPresupuesto"]) == false )
                      {
                          seguimientopresuliquidacion.IdPresupuesto = Convert.ToInt32(sqlDataReader["IdPresupuesto"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Codigo"]) == false )
                      {
                          seguimientopresuliquidacion.Codigo = sqlDataReader["Codigo"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Descripcion"]) == false )
                      {
                          seguimientopresuliquidacion.Descripcion = sqlDataReader["Descripcion"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Value"]) == false )
                      {
                          seguimientopresuliquidacion.Value = Convert.ToDecimal(sqlDataReader["Value"]);
                      }                  
                      if ( Convert.IsDBNull(sqlDataReader["TipoLiquidacion"]) == false )
                      {
                          seguimientopresuliquidacion.TipoLiquidacion = sqlDataReader["TipoLiquidacion"].ToString();
                      }
                  }
               // Disposal of command and connection happens on return, and the finally clause then
               // closes the reader.
               return seguimientopresuliquidacion;
              }
              }
              }
              catch(Exception ex)
              {
			    MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SelectFirstBySeguimientoPresuLiquidacion");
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
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              return null;
            }
       }
    /// <summary>
    /// Returns every row for the code as a list: empty when none match, null when an error is
    /// caught, with items in reader order.
    /// </summary>
    public static List<SeguimientoPresuLiquidacion> SelectByCodigo(string codigo)
    {
            try
            {
                     SqlDataReader sqlDataReader = null;
              try
              {
              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                   List<SeguimientoPresuLiquidacion> seguimientopresuliquidacion = null;
                  connection.Open();
				          // Created after Open, so a connection failure gives null rather than an
				          // empty list.
				          seguimientopresuliquidacion = new List<SeguimientoPresuLiquidacion>();

                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                  
                  sqlCommand.CommandTimeout = 90;

                  sqlCommand.Parameters.AddWithValue("@Id",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Codigo",codigo);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Value",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value);

                  sqlDataReader = sqlCommand.ExecuteReader();

                  // Loops until Read returns false, turning each row into a new object with the
                  // same NULL-skipping rules as the single-row lookups.
                  while ( sqlDataReader.Read() == true ) 
                  {
                      SeguimientoPresuLiquidacion item = new SeguimientoPresuLiquidacion();
                
                      if ( Convert.IsDBNull(sqlDataReader["Id"]) == false )
                      {
                          item.Id = Convert.ToInt32(sqlDataReader["Id"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["IdPresupuesto"]) == false )
                      {
                          item.IdPresupuesto = Convert.ToInt32(sqlDataReader["IdPresupuesto"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Codigo"]) == false )
                      {
                          item.Codigo = sqlDataReader["Codigo"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Descripcion"]) == false )
                      {
                          item.Descripcion = sqlDataReader["Descripcion"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Value"]) == false )
                      {
                          item.Value = Convert.ToDecimal(sqlDataReader["Value"]);
                      }                  
                      if ( Convert.IsDBNull(sqlDataReader["TipoLiquidacion"]) == false )
                      {
                          item.TipoLiquidacion = sqlDataReader["TipoLiquidacion"].ToString();
                      }
                      // A conversion failure before this line discards every row gathered so far,
                      // because the catch returns null instead of the partial list.
                      seguimientopresuliquidacion.Add(item);
                  }
               return seguimientopresuliquidacion;
              }
              }
              }
              catch(Exception ex)
              {
			    MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SelectBySeguimientoPresuLiquidacion");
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
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              return null;
            }
       }
        /// <summary>
        /// Reports whether any row exists for the code, reading no columns. Like the other
        /// existence checks, it returns true from both catch blocks, so a caught failure reads as
        /// present.
        /// </summary>
        public static bool ExistByCodigo(string codigo)

        {
            try
            {
                     SqlDataReader sqlDataReader = null;
              try
              {
              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                  connection.Open();

                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                  
                  sqlCommand.CommandTimeout = 90;

                  sqlCommand.Parameters.AddWithValue("@Id",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Codigo",codigo);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Value",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value);

                  sqlDataReader = sqlCommand.ExecuteReader();

                  // One successful Read is enough to answer true; an empty result gives false.
                  if ( sqlDataReader.Read() == true ) 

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
              catch(Exception ex)
              {
			    MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->ExistBySeguimientoPresuLiquidacion");
                return true;
              }
              finally
              {
                  if (sqlDataReader != null)
                  {
                      sqlDataReader.Close();
                  }
              }
            }
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              return true;
            }
        }
        
        /// <summary>
        /// Looks up by budget id and code together and builds an object from the first row only,
        /// returning null for no match or a caught error. It uses a single try, so the finally
        /// clause that closes the reader has no outer handler around it.
        /// </summary>
        public static SeguimientoPresuLiquidacion SelectFirstBy(int idpresupuesto, string codigo)

        {
             // Declared before the try so the finally clause can close the reader whatever path
             // the method takes.
             SqlDataReader sqlDataReader = null;
             SeguimientoPresuLiquidacion seguimientopresuliquidacion = null;

            try
            {

              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                  connection.Open();
                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                  
                  sqlCommand.CommandTimeout = 90;

                  sqlCommand.Parameters.AddWithValue("@Id",DBNull.Value);
                  // Both filters carry caller values here; Id, Descripcion, Value and
                  // TipoLiquidacion are sent as database NULL.
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",idpresupuesto);
                  sqlCommand.Parameters.AddWithValue("@Codigo",codigo);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Value",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value);

                  sqlDataReader = sqlCommand.ExecuteReader();

                  // Only the first row is mapped; with several matches, the rest are left unread
                  // when the reader is closed.
                  if ( sqlDataReader.Read() == true ) 
                  {
                  
                      seguimientopresuliquidacion = new SeguimientoPresuLiquidacion();
                
                      if ( Convert.IsDBNull(sqlDataReader["Id"]) == false )
                      {
                          seguimientopresuliquidacion.Id = Convert.ToInt32(sqlDataReader["Id"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["IdPresupuesto"]) == false )
                      {
                          seguimientopresuliquidacion.IdPresupuesto = Convert.ToInt32(sqlDataReader["IdPresupuesto"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Codigo"]) == false )
                      {
                          seguimientopresuliquidacion.Codigo = sqlDataReader["Codigo"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Descripcion"]) == false )
                      {
                          seguimientopresuliquidacion.Descripcion = sqlDataReader["Descripcion"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Value"]) == false )
                      {
                          seguimientopresuliquidacion.Value = Convert.ToDecimal(sqlDataReader["Value"]);
                      }                  
                      if ( Convert.IsDBNull(sqlDataReader["TipoLiquidacion"]) == false )
                      {
                          seguimientopresuliquidacion.TipoLiquidacion = sqlDataReader["TipoLiquidacion"].ToString();
                      }
                  }
               // Null here means the reader was empty; the catch returns null as well, so the two
               // cases look alike to the caller.
               return seguimientopresuliquidacion;
              }
              }
            }
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SelectFirstBy");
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
        /// Returns all rows matching both budget id and code as a list: empty when none match, null
        /// when an error is caught, items in reader order.
        /// </summary>
        public static List<SeguimientoPresuLiquidacion> SelectBy(int idpresupuesto, string codigo)

        {
             SqlDataReader sqlDataReader = null;

            try
            {

              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                 List<SeguimientoPresuLiquidacion> seguimientopresuliquidacion = null;
                  connection.Open();
                  
				  // Created after Open succeeds, so an empty list always means the query ran and
				  // returned no rows.
				  seguimientopresuliquidacion = new List<SeguimientoPresuLiquidacion>();

                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                  
                  sqlCommand.CommandTimeout = 90;

                  sqlCommand.Parameters.AddWithValue("@Id",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",idpresupuesto);
                  sqlCommand.Parameters.AddWithValue("@Codigo",codigo);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Value",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value);

                  sqlDataReader = sqlCommand.ExecuteReader();

                  // Each row becomes a separate object; NULL columns are skipped and leave that
                  // item's property at its constructed value.
                  while ( sqlDataReader.Read() == true ) 
                  {
                      SeguimientoPresuLiquidacion item = new SeguimientoPresuLiquidacion();
                
                      if ( Convert.IsDBNull(sqlDataReader["Id"]) == false )
                      {
                          item.Id = Convert.ToInt32(sqlDataReader["Id"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["IdPresupuesto"]) == false )
                      {
                          item.IdPresupuesto = Convert.ToInt32(sqlDataReader["IdPresupuesto"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Codigo"]) == false )
                      {
                          item.Codigo = sqlDataReader["Codigo"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Descripcion"]) == false )
                      {
                          item.Descripcion = sqlDataReader["Descripcion"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Value"]) == false )
                      {
                          item.Value = Convert.ToDecimal(sqlDataReader["Value"]);
                      }                  
                      if ( Convert.IsDBNull(sqlDataReader["TipoLiquidacion"]) == false )
                      {
                          item.TipoLiquidacion = sqlDataReader["TipoLiquidacion"].ToString();
                      }
                      seguimientopresuliquidacion.Add(item);
                  }
               return seguimientopresuliquidacion;
              }
              }
            }
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SelectBy");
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
        /// Reports whether any row matches both budget id and code, reading no columns; both catch
        /// blocks return true, the same value as a match.
        /// </summary>
        public static bool ExistBy(int idpresupuesto, string codigo)

        {
            try
            {
                     SqlDataReader sqlDataReader = null;
              try
              {
              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                  connection.Open();

                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                  
                  sqlCommand.CommandTimeout = 90;

                  sqlCommand.Parameters.AddWithValue("@Id",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",idpresupuesto);
                  sqlCommand.Parameters.AddWithValue("@Codigo",codigo);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@Value",DBNull.Value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value);

                  sqlDataReader = sqlCommand.ExecuteReader();

                  // The answer depends only on whether a first row exists; its contents are never
                  // read.
                  if ( sqlDataReader.Read() == true ) 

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
              catch(Exception ex)
              {
			    MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->ExistBySeguimientoPresuLiquidacion");
                return true;
              }
              finally
              {
                  if (sqlDataReader != null)
                  {
                      sqlDataReader.Close();
                  }
              }
            }
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              return true;
            }
        }
        
        /// <summary>
        /// Passes all six arguments to the procedure as given, with none replaced by DBNull.Value.
        /// Since int and decimal cannot be null, id, idpresupuesto and value always send a concrete
        /// number: a value of 0 is sent as 0. String arguments that are null are passed as null
        /// parameter values.
        /// </summary>
        public static List<SeguimientoPresuLiquidacion> SelectBy(int id, int idpresupuesto, string codigo, string descripcion, decimal value, string tipoliquidacion)

        {
             SqlDataReader sqlDataReader = null;

            try
            {

              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                 List<SeguimientoPresuLiquidacion> seguimientopresuliquidacion = null;
                  connection.Open();
                  
				  seguimientopresuliquidacion = new List<SeguimientoPresuLiquidacion>();

                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                  
                  sqlCommand.CommandTimeout = 90;

                  // Unlike the narrower lookups, every parameter here comes from the caller; the
                  // rows returned depend on how the procedure treats each of these values.
                  sqlCommand.Parameters.AddWithValue("@Id",id);
                  sqlCommand.Parameters.AddWithValue("@IdPresupuesto",idpresupuesto);
                  sqlCommand.Parameters.AddWithValue("@Codigo",codigo);
                  sqlCommand.Parameters.AddWithValue("@Descripcion",descripcion);
                  sqlCommand.Parameters.AddWithValue("@Value",value);
                  sqlCommand.Parameters.AddWithValue("@TipoLiquidacion",tipoliquidacion);

                  sqlDataReader = sqlCommand.ExecuteReader();

                  // Same per-row mapping as the other list lookups; one new object per row, NULL
                  // columns skipped.
                  while ( sqlDataReader.Read() == true ) 
                  {
                      SeguimientoPresuLiquidacion item = new SeguimientoPresuLiquidacion();
                
                      if ( Convert.IsDBNull(sqlDataReader["Id"]) == false )
                      {
                          item.Id = Convert.ToInt32(sqlDataReader["Id"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["IdPresupuesto"]) == false )
                      {
                          item.IdPresupuesto = Convert.ToInt32(sqlDataReader["IdPresupuesto"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Codigo"]) == false )
                      {
                          item.Codigo = sqlDataReader["Codigo"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Descripcion"]) == false )
                      {
                          item.Descripcion = sqlDataReader["Descripcion"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Value"]) == false )
                      {
                          item.Value = Convert.ToDecimal(sqlDataReader["Value"]);
                      }                  
                      if ( Convert.IsDBNull(sqlDataReader["TipoLiquidacion"]) == false )
                      {
                          item.TipoLiquidacion = sqlDataReader["TipoLiquidacion"].ToString();
                      }
                      seguimientopresuliquidacion.Add(item);
                  }
               // Empty list for no rows, null only from the catch.
               return seguimientopresuliquidacion;
              }
              }
            }
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SelectBy");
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
        /// Loads every row through proc_SeguimientoPresuLiquidacionLoadAll into one list held in
        /// memory; an empty table gives an empty list and a caught error gives null.
        /// </summary>
        public static List<SeguimientoPresuLiquidacion> SelectAll()

        {
             SqlDataReader sqlDataReader = null;

            try
            {

              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                 List<SeguimientoPresuLiquidacion> seguimientopresuliquidacion = null;
                  connection.Open();
                  
				  seguimientopresuliquidacion = new List<SeguimientoPresuLiquidacion>();

                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  // No parameters are added; this procedure is called without arguments.
                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadAll";
                  
                  sqlCommand.CommandTimeout = 90;

                  sqlDataReader = sqlCommand.ExecuteReader();

                  // Reads to the end of the result, so the list size equals the number of rows
                  // returned, e.g. 250 rows give 250 items.
                  while ( sqlDataReader.Read() == true ) 
                  {
                      SeguimientoPresuLiquidacion item = new SeguimientoPresuLiquidacion();
                
                      if ( Convert.IsDBNull(sqlDataReader["Id"]) == false )
                      {
                          item.Id = Convert.ToInt32(sqlDataReader["Id"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["IdPresupuesto"]) == false )
                      {
                          item.IdPresupuesto = Convert.ToInt32(sqlDataReader["IdPresupuesto"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Codigo"]) == false )
                      {
                          item.Codigo = sqlDataReader["Codigo"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Descripcion"]) == false )
                      {
                          item.Descripcion = sqlDataReader["Descripcion"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Value"]) == false )
                      {
                          item.Value = Convert.ToDecimal(sqlDataReader["Value"]);
                      }                  
                      if ( Convert.IsDBNull(sqlDataReader["TipoLiquidacion"]) == false )
                      {
                          item.TipoLiquidacion = sqlDataReader["TipoLiquidacion"].ToString();
                      }
                      seguimientopresuliquidacion.Add(item);
                  }
               return seguimientopresuliquidacion;
              }
              }
            }
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SelectAll");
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
        /// Deletes through proc_SeguimientoPresuLiquidacionDelete with only the id and returns what
        /// ExecuteNonQuery reports, which is the affected-row count when the procedure reports
        /// counts, or -1 when an exception is caught.
        /// </summary>
        public static int SeguimientoPresuLiquidacionDeleteById(int id)

        {
          try
          {

             using ( SqlConnection connection = Configuracion.Connection )
             {

              using (SqlCommand sqlCommand = new SqlCommand())
              {
                  connection.Open();
                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionDelete";
                  
                  sqlCommand.CommandTimeout = 90;

                  // Only @Id is sent; the other columns play no part in choosing what is deleted.
                  sqlCommand.Parameters.AddWithValue("@Id",id);

                  // Returning inside the using blocks disposes command and connection before the
                  // caller receives the count.
                  return sqlCommand.ExecuteNonQuery();
              }
              }
            }
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SeguimientoPresuLiquidacionDeleteById");
              return -1;
            }
        }
        /// <summary>
        /// Loads one row through proc_SeguimientoPresuLiquidacionLoadByPrimaryKey and returns it as
        /// an object, or null when no row comes back or an error is caught.
        /// </summary>
        public static SeguimientoPresuLiquidacion SeguimientoPresuLiquidacionSelectById(int id)
    {
             SqlDataReader sqlDataReader = null;

            try
            {
                     SeguimientoPresuLiquidacion seguimientopresuliquidacion = null;
              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                  connection.Open();
                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadByPrimaryKey";
                  
                  sqlCommand.CommandTimeout = 90;

                  // Only the id is sent; this procedure takes no other filters.
                  sqlCommand.Parameters.AddWithValue("@Id",id);
                  sqlDataReader = sqlCommand.ExecuteReader();

                  // One Read: an empty result skips the mapping and falls through to return null
                  // below.
                  if ( sqlDataReader.Read() == true ) 
                  {
                  
                      seguimientopresuliquidacion = new SeguimientoPresuLiquidacion();
                
                      if ( Convert.IsDBNull(sqlDataReader["Id"]) == false )
                      {
                          seguimientopresuliquidacion.Id = Convert.ToInt32(sqlDataReader["Id"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["IdPresupuesto"]) == false )
                      {
                          seguimientopresuliquidacion.IdPresupuesto = Convert.ToInt32(sqlDataReader["IdPresupuesto"]);
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Codigo"]) == false )
                      {
                          seguimientopresuliquidacion.Codigo = sqlDataReader["Codigo"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Descripcion"]) == false )
                      {
                          seguimientopresuliquidacion.Descripcion = sqlDataReader["Descripcion"].ToString();
                      }
                      if ( Convert.IsDBNull(sqlDataReader["Value"]) == false )
                      {
                          seguimientopresuliquidacion.Value = Convert.ToDecimal(sqlDataReader["Value"]);
                      }                  
                      if ( Convert.IsDBNull(sqlDataReader["TipoLiquidacion"]) == false )
                      {
                          seguimientopresuliquidacion.TipoLiquidacion = sqlDataReader["TipoLiquidacion"].ToString();
                      }
                      // Returns from inside the if; the using blocks dispose command and
                      // connection, then the finally clause closes the reader.
                      return seguimientopresuliquidacion;
                  }
                  
                  // Reached only when Read found no row.
                  return null;
              }
              }
            }
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SeguimientoPresuLiquidacion");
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
        /// Reports whether a row with this id exists using the primary-key procedure, reading no
        /// columns. The catch returns true, the same value as a found row.
        /// </summary>
        public static bool ExistById(int id)

        {
             SqlDataReader sqlDataReader = null;

            try
            {
              using ( SqlConnection connection = Configuracion.Connection )
              {
              using (SqlCommand sqlCommand = new SqlCommand())
              {
                  connection.Open();

                  sqlCommand.Connection = connection;

                  sqlCommand.CommandType = CommandType.StoredProcedure;

                  sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadByPrimaryKey";
                  
                  sqlCommand.CommandTimeout = 90;

                  sqlCommand.Parameters.AddWithValue("@Id",id);
                  sqlDataReader = sqlCommand.ExecuteReader();

                  // A single Read decides the answer; nothing from the row is used.
                  if ( sqlDataReader.Read() == true ) 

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
            catch(Exception ex)
            {
			  MyLog.getLog().Error("Error:" + ex.Message);
              MessageBox.Show(ex.Message, "SeguimientoPresuLiquidacionDA->SeguimientoPresuLiquidacion");
              // Logs, shows the dialog, and returns true, matching what a found row returns.
              return true;
            }
            finally
            {
               // Runs after the using blocks have disposed the command and connection; the null
               // check covers failures before ExecuteReader returned.
               if (sqlDataReader != null)
               {
                   sqlDataReader.Close();
               }
            }
        }
    }
}
