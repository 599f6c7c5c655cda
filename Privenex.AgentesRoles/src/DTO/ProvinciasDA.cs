/*
 * Reads and writes Provincias records through SQL Server stored procedures, one static method per
 * operation, following PaisesDA step for step. Each database call gets a connection from
 * Configuracion.Connection, opens it, runs a single procedure with a 10-second timeout and lets
 * the using blocks dispose it. The methods share no state and need no call order. Result rows are
 * copied column by column into new Provincias objects. Exceptions stay inside the class: they are
 * logged, shown in a MessageBox and replaced by -1 for counts, null for loads and true for the
 * existence check.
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
  public static class ProvinciasDA
  {
    /// <summary>
    /// Writes a new province via proc_ProvinciasInsert, including the caller-chosen Generadorid.
    /// Success is judged by the procedure's RETURN value, not by rows affected.
    /// </summary>
    public static int ProvinciasInsert(Provincias provincias)
    {
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();

          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_ProvinciasInsert");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", provincias.Generadorid);
          command.Parameters.AddWithValue("@Creadopor", provincias.Creadopor);
          command.Parameters.AddWithValue("@Creadoel", provincias.Creadoel);
          command.Parameters.AddWithValue("@Modificadopor", provincias.Modificadopor);
          command.Parameters.AddWithValue("@Modificadoel", provincias.Modificadoel);
          command.Parameters.AddWithValue("@Provincia", provincias.Provincia);
          // Must be added before execution. After ExecuteNonQuery its Value holds the integer the
          // procedure returned.
          SqlParameter resultado = command.Parameters.Add("@Return", SqlDbType.Int);
          resultado.Direction = ParameterDirection.ReturnValue;
          command.ExecuteNonQuery();
          // Any positive RETURN counts as failure: a RETURN of 1 is logged and becomes -1, while 0
          // or a negative value is handed back unchanged.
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
        // After logging, the modal box waits for the user before -1 reaches the caller.
        MyLog.getLog().Error("Error:"+ ex.Message);
        MessageBox.Show(ex.Message, "ProvinciasDA->ProvinciasInsert");
        return -1;
      }
    }

    /// <summary>
    /// Overwrites a province through proc_ProvinciasUpdate with all six properties and returns the
    /// count ExecuteNonQuery reports, or -1 on a caught exception.
    /// </summary>
    public static int ProvinciasUpDate(Provincias provincias)
    {
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();

          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_ProvinciasUpdate");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", provincias.Generadorid);
          command.Parameters.AddWithValue("@Creadopor", provincias.Creadopor);
          command.Parameters.AddWithValue("@Creadoel", provincias.Creadoel);
          command.Parameters.AddWithValue("@Modificadopor", provincias.Modificadopor);
          command.Parameters.AddWithValue("@Modificadoel", provincias.Modificadoel);
          command.Parameters.AddWithValue("@Provincia", provincias.Provincia);
          return command.ExecuteNonQuery();
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:"+ ex.Message);
        MessageBox.Show(ex.Message, "ProvinciasDA->ProvinciasUpDate");
        return -1;
      }
    }

    /// <summary>
    /// A null form returns every province via SelectAll. Otherwise getID and getID2 are passed to
    /// SelectBy(int, int), and its result is returned as it is.
    /// </summary>
    public static List<Provincias> SelectBy(ICRUD form)
    {
      if (form == null)
      {
        return SelectAll();
      }
      else { return ProvinciasDA.SelectBy(form.getID(), form.getID2()); }
    }

    public static List<Provincias> SelectBy(int id1, int id2)
    {
      return null;
    }

    /// <summary>
    /// Hands the six values to proc_ProvinciasLoadDynamically and builds one Provincias per
    /// returned row; the filtering itself happens inside the procedure.
    /// </summary>
    public static List<Provincias> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, string provincia)
    {
      // Kept outside the try so the finally block can reach it.
      SqlDataReader dataReader = null;
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();

          // An empty list means the query ran and matched nothing; null is kept for the catch
          // below.
          List<Provincias> items = new List<Provincias>();

          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_ProvinciasLoadDynamically");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", generadorid);
          command.Parameters.AddWithValue("@Creadopor", creadopor);
          command.Parameters.AddWithValue("@Creadoel", creadoel);
          command.Parameters.AddWithValue("@Modificadopor", modificadopor);
          command.Parameters.AddWithValue("@Modificadoel", modificadoel);
          command.Parameters.AddWithValue("@Provincia", provincia);
          dataReader = command.ExecuteReader();

          while (dataReader.Read())
          {
            Provincias provincias = new Provincias();

            // Each column is checked for DBNull before conversion because Convert.ToDecimal and
            // Convert.ToDateTime throw on it. A NULL leaves the default, for example Creadopor 0,
            // Creadoel the time the object was built, and Provincia null.
            if (!Convert.IsDBNull(dataReader["Generadorid"]))
            {
              provincias.Generadorid = Convert.ToDecimal(dataReader["Generadorid"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadopor"]))
            {
              provincias.Creadopor = Convert.ToDecimal(dataReader["Creadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadoel"]))
            {
              provincias.Creadoel = Convert.ToDateTime(dataReader["Creadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadopor"]))
            {
              provincias.Modificadopor = Convert.ToDecimal(dataReader["Modificadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadoel"]))
            {
              provincias.Modificadoel = Convert.ToDateTime(dataReader["Modificadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Provincia"]))
            {
              provincias.Provincia = dataReader["Provincia"].ToString();
            }

            items.Add(provincias);
          }

          return items;
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "ProvinciasDA->SelectBy");
        return null;
      }
      finally
      {
        // dataReader is still null if Open or ExecuteReader failed, so the check avoids a
        // NullReferenceException in the finally.
        if (dataReader != null)
        {
          dataReader.Close();
        }
      }
    }

    /// <summary>
    /// Loads every province via proc_ProvinciasLoadAll with no parameters. It uses the same mapping
    /// and the same empty-list versus null rules as the filtered SelectBy.
    /// </summary>
    public static List<Provincias> SelectAll()
    {
      SqlDataReader dataReader = null;
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();

          List<Provincias> items = new List<Provincias>();
          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_ProvinciasLoadAll");
          command.CommandTimeout = 10;
          dataReader = command.ExecuteReader();

          while (dataReader.Read())
          {
            Provincias provincias = new Provincias();

            // These guards repeat in SelectBy and ProvinciasSelectById, so a new column must be
            // mapped in all three places.
            if (!Convert.IsDBNull(dataReader["Generadorid"]))
            {
              provincias.Generadorid = Convert.ToDecimal(dataReader["Generadorid"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadopor"]))
            {
              provincias.Creadopor = Convert.ToDecimal(dataReader["Creadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadoel"]))
            {
              provincias.Creadoel = Convert.ToDateTime(dataReader["Creadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadopor"]))
            {
              provincias.Modificadopor = Convert.ToDecimal(dataReader["Modificadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadoel"]))
            {
              provincias.Modificadoel = Convert.ToDateTime(dataReader["Modificadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Provincia"]))
            {
              provincias.Provincia = dataReader["Provincia"].ToString();
            }

            items.Add(provincias);
          }

          return items;
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "ProvinciasDA->SelectAll");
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
    /// Deletes by key through proc_ProvinciasDelete. It returns the affected-row count from
    /// ExecuteNonQuery, or -1 after a caught exception.
    /// </summary>
    public static int ProvinciasDeleteById(decimal generadorid)
    {
      try
      {
        using (SqlConnection sqlConnection = Configuracion.Connection)
        using (SqlCommand command = new SqlCommand())
        {
          sqlConnection.Open();

          command.Connection = sqlConnection;
          command.CommandType = CommandType.StoredProcedure;
          command.CommandText = ("proc_ProvinciasDelete");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", generadorid);
          return command.ExecuteNonQuery();
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "ProvinciasDA->ProvinciasDeleteById");
        return -1;
      }
    }

    /// <summary>
    /// Fetches one province by key via proc_ProvinciasLoadByPrimaryKey, returning null if no row
    /// comes back or if an exception is caught.
    /// </summary>
    public static Provincias ProvinciasSelectById(decimal generadorid)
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
          command.CommandText = ("proc_ProvinciasLoadByPrimaryKey");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", generadorid);
          dataReader = command.ExecuteReader();

          // Only the first row is read; extra rows from the procedure are ignored.
          if (dataReader.Read())
          {
            Provincias provincias = new Provincias();

            if (!Convert.IsDBNull(dataReader["Generadorid"]))
            {
              provincias.Generadorid = Convert.ToDecimal(dataReader["Generadorid"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadopor"]))
            {
              provincias.Creadopor = Convert.ToDecimal(dataReader["Creadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Creadoel"]))
            {
              provincias.Creadoel = Convert.ToDateTime(dataReader["Creadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadopor"]))
            {
              provincias.Modificadopor = Convert.ToDecimal(dataReader["Modificadopor"]);
            }
            if (!Convert.IsDBNull(dataReader["Modificadoel"]))
            {
              provincias.Modificadoel = Convert.ToDateTime(dataReader["Modificadoel"]);
            }
            if (!Convert.IsDBNull(dataReader["Provincia"]))
            {
              provincias.Provincia = dataReader["Provincia"].ToString();
            }

            return provincias;
          }
          return null;
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "ProvinciasDA->Provincias");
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
    /// Runs the same primary-key procedure as ProvinciasSelectById but only tests whether Read
    /// finds a row, so nothing is mapped.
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
          command.CommandText = ("proc_ProvinciasLoadByPrimaryKey");
          command.CommandTimeout = 10;
          command.Parameters.AddWithValue("@Generadorid", generadorid);
          dataReader = command.ExecuteReader();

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
        MessageBox.Show(ex.Message, "ProvinciasDA->Provincias");
        // On a caught exception the answer is true, so a failed lookup reads the same as a found
        // province.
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
