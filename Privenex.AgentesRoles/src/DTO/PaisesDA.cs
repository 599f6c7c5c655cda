/*
 * Gives static access to Paises records through SQL Server stored procedures: insert, update,
 * delete, load all, load by key, load with six filter values, and an existence check. Each method
 * that talks to the database opens a connection from Configuracion.Connection, runs one procedure
 * with a ten-second timeout, and disposes the command and connection before returning. No state is
 * kept between calls, so they may come in any order. Readers copy each row column by column into a
 * new Paises, skipping columns that hold DBNull. Exceptions are not rethrown: each catch logs
 * through MyLog, shows a MessageBox and returns -1, null or true depending on the return type.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using Privenex.AgentesRoles.Helper;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
  public static class PaisesDA
  {
    /// <summary>
    /// Sends all six Paises properties, Generadorid included, to proc_PaisesInsert and reads the
    /// procedure's RETURN value instead of a row count. Returns that value when it is zero or
    /// negative, and -1 when it is positive or when an exception is caught.
    /// </summary>
    public static int PaisesInsert(Paises paises)
    {
      try
      {
        // Both using blocks dispose the command and the connection on every exit, including the
        // returns inside the block and an exception thrown before the catch runs.
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();

          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_PaisesInsert");
          // CommandTimeout is in seconds. A procedure running longer than 10 throws a SqlException
          // that ends in the catch below.
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", paises.Generadorid);
          command.Parameters.AddWithValue("@Creadopor", paises.Creadopor);
          command.Parameters.AddWithValue("@Creadoel", paises.Creadoel);
          command.Parameters.AddWithValue("@Modificadopor", paises.Modificadopor);
          command.Parameters.AddWithValue("@Modificadoel", paises.Modificadoel);
          command.Parameters.AddWithValue("@Pais", paises.Pais);
          // The ReturnValue parameter has to be in the collection before ExecuteNonQuery, and its
          // Value is filled in only once the call has finished.
          SqlParameter resultado = command.Parameters.Add("@Return", SqlDbType.Int);
          resultado.Direction = ParameterDirection.ReturnValue;
          command.ExecuteNonQuery();
          // Example: a RETURN of 3 logs "Error" and gives -1, while a RETURN of 0 falls through
          // and gives 0.
          if (Convert.ToInt32(resultado.Value) > 0)
          {
            MyLog.getLog().Error("Error") ;
            return -1;
          }
          return Convert.ToInt32(resultado.Value);
        }
      }
      catch (Exception ex)
      {
        // The message is logged first, then shown in a modal box that holds this call until the
        // user closes it, and -1 is returned in place of the exception.
        MyLog.getLog().Error("Error:"+ ex.Message);
        MessageBox.Show(ex.Message, "PaisesDA->PaisesInsert");
        return -1;
      }
    }

    /// <summary>
    /// Sends the same six parameters as the insert, this time to proc_PaisesUpdate, and returns the
    /// count ExecuteNonQuery reports. No RETURN value is read here; -1 comes back after a caught
    /// exception.
    /// </summary>
    public static int PaisesUpDate(Paises paises)
    {
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();

          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_PaisesUpdate");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", paises.Generadorid);
          command.Parameters.AddWithValue("@Creadopor", paises.Creadopor);
          command.Parameters.AddWithValue("@Creadoel", paises.Creadoel);
          command.Parameters.AddWithValue("@Modificadopor", paises.Modificadopor);
          command.Parameters.AddWithValue("@Modificadoel", paises.Modificadoel);
          command.Parameters.AddWithValue("@Pais", paises.Pais);
          return command.ExecuteNonQuery();
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:"+ ex.Message);
        MessageBox.Show(ex.Message, "PaisesDA->PaisesUpDate");
        return -1;
      }
    }

    /// <summary>
    /// With a null form the whole table comes back from SelectAll. Otherwise the two ids from getID
    /// and getID2 go to the int overload, and its result is returned unchanged.
    /// </summary>
    public static List<Paises> SelectBy(ICRUD form)
    {
      if (form == null)
      {
        return SelectAll();
      }
      else { return PaisesDA.SelectBy(form.getID(), form.getID2()); }
    }

    public static List<Paises> SelectBy(int id1, int id2)
    {
      return null;
    }

    /// <summary>
    /// Passes all six values to proc_PaisesLoadDynamically and maps every returned row to a Paises;
    /// which values act as filters is decided by the procedure. The decimal and DateTime arguments
    /// are value types, so only pais can be null.
    /// </summary>
    public static List<Paises> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, string pais)
    {
      // Declared outside the try so the finally block can close the reader whether the loop ends
      // normally or a read or conversion throws.
      SqlDataReader dataReader = null;
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();

          // Created before the query runs, so a procedure that returns no rows yields an empty
          // list, while null is kept for the error path.
          List<Paises> items = new List<Paises>();

          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_PaisesLoadDynamically");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", generadorid);
          command.Parameters.AddWithValue("@Creadopor", creadopor);
          command.Parameters.AddWithValue("@Creadoel", creadoel);
          command.Parameters.AddWithValue("@Modificadopor", modificadopor);
          command.Parameters.AddWithValue("@Modificadoel", modificadoel);
          command.Parameters.AddWithValue("@Pais", pais);
          dataReader = command.ExecuteReader();

          while (dataReader.Read())
          {
            Paises paises = new Paises();

            // Convert.ToDecimal and Convert.ToDateTime throw on DBNull, so each column is checked
            // first. A NULL column leaves the property at the value a new Paises starts with.
            if (!Convert.IsDBNull(dataReader["Generadorid"]))
            {
              paises.Generadorid = Convert.ToDecimal(dataReader["Generadorid"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadopor"]))
            {
              paises.Creadopor = Convert.ToDecimal(dataReader["Creadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadoel"]))
            {
              paises.Creadoel = Convert.ToDateTime(dataReader["Creadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadopor"]))
            {
              paises.Modificadopor = Convert.ToDecimal(dataReader["Modificadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadoel"]))
            {
              paises.Modificadoel = Convert.ToDateTime(dataReader["Modificadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Pais"]))
            {
              paises.Pais = dataReader["Pais"].ToString();
            }

            items.Add(paises);
          }

          return items;
        }
      }
      catch (Exception ex)
      {
        // Logged, shown and turned into null, so callers must test for null before using the list.
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "PaisesDA->SelectBy");
        return null;
      }
      finally
      {
        // Runs on both the success and the error path. dataReader is still null when the failure
        // came before ExecuteReader, hence the check.
        if (dataReader != null)
        {
          dataReader.Close();
        }
      }
    }

    /// <summary>
    /// Runs proc_PaisesLoadAll with no parameters and uses the same row mapping as the filtered
    /// SelectBy. It returns an empty list for an empty table and null after a caught exception.
    /// </summary>
    public static List<Paises> SelectAll()
    {
      SqlDataReader dataReader = null;
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();

          List<Paises> items = new List<Paises>();
          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_PaisesLoadAll");
          command.CommandTimeout = 10;
          dataReader = command.ExecuteReader();

          while (dataReader.Read())
          {
            Paises paises = new Paises();

            // Same DBNull guards as in SelectBy. A change to the column set has to be made in all
            // three readers of this class.
            if (!Convert.IsDBNull(dataReader["Generadorid"]))
            {
              paises.Generadorid = Convert.ToDecimal(dataReader["Generadorid"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadopor"]))
            {
              paises.Creadopor = Convert.ToDecimal(dataReader["Creadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadoel"]))
            {
              paises.Creadoel = Convert.ToDateTime(dataReader["Creadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadopor"]))
            {
              paises.Modificadopor = Convert.ToDecimal(dataReader["Modificadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadoel"]))
            {
              paises.Modificadoel = Convert.ToDateTime(dataReader["Modificadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Pais"]))
            {
              paises.Pais = dataReader["Pais"].ToString();
            }

            items.Add(paises);
          }

          return items;
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "PaisesDA->SelectAll");
        return null;
      }
      finally
      {
        if (dataReader != null)
        {
          dataReader.Close();
        }
      }
    }

    /// <summary>
    /// Calls proc_PaisesDelete with only the key and returns the affected-row count from
    /// ExecuteNonQuery, or -1 when an exception is caught.
    /// </summary>
    public static int PaisesDeleteById(decimal generadorid)
    {
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();

          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_PaisesDelete");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", generadorid);
          return command.ExecuteNonQuery();
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "PaisesDA->PaisesDeleteById");
        return -1;
      }
    }

    /// <summary>
    /// Loads one Paises through proc_PaisesLoadByPrimaryKey. It returns null both when no row
    /// matches and when an exception is caught, so null alone doesn't tell the two apart.
    /// </summary>
    public static Paises PaisesSelectById(decimal generadorid)
    {
      SqlDataReader dataReader = null;
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();
          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_PaisesLoadByPrimaryKey");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", generadorid);
          dataReader = command.ExecuteReader();

          // Uses if rather than while, so only the first row is mapped and any further rows from
          // the procedure are left unread.
          if (dataReader.Read())
          {
            Paises paises = new Paises();

            if (!Convert.IsDBNull(dataReader["Generadorid"]))
            {
              paises.Generadorid = Convert.ToDecimal(dataReader["Generadorid"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadopor"]))
            {
              paises.Creadopor = Convert.ToDecimal(dataReader["Creadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadoel"]))
            {
              paises.Creadoel = Convert.ToDateTime(dataReader["Creadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadopor"]))
            {
              paises.Modificadopor = Convert.ToDecimal(dataReader["Modificadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadoel"]))
            {
              paises.Modificadoel = Convert.ToDateTime(dataReader["Modificadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Pais"]))
            {
              paises.Pais = dataReader["Pais"].ToString();
            }

            return paises;
          }
          return null;
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "PaisesDA->Paises");
        return null;
      }
      finally
      {
        if (dataReader != null)
        {
          dataReader.Close();
        }
      }
    }

    /// <summary>
    /// Reuses proc_PaisesLoadByPrimaryKey and only asks whether a first row exists; no columns are
    /// read.
    /// </summary>
    public static bool ExistById(decimal generadorid)
    {
      SqlDataReader dataReader = null;
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();
          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_PaisesLoadByPrimaryKey");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", generadorid);
          dataReader = command.ExecuteReader();

          // Example: a key with a matching row gives true, and a key with none gives false.
          if (dataReader.Read())
          {
            return true;
          }
          return false;
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "PaisesDA->Paises");
        // A caught exception, such as a timeout or a failed Open, also returns true, the same
        // answer as a found row.
        return true;
      }
      finally
      {
        if (dataReader != null)
        {
          dataReader.Close();
        }
      }
    }
  }
}
