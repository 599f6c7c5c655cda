/*
 * Reads and writes rows of the Roles_Autorizados entity through stored procedures, taking a
 * SqlConnection from Configuracion.Connection in each call, opening it inside a using block and
 * disposing it when the call ends. Every method catches any exception, writes it to MyLog, shows
 * it in a MessageBox and returns a sentinel instead of throwing: -1 for the write methods, null
 * for the readers and true for ExistById. The readers map columns to properties the same way,
 * skipping any column that holds DBNull. SelectBy(ICRUD) routes either to SelectAll or to a keyed
 * overload, depending on whether a form is given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using Privenex.AgentesRoles.DTO;
using Privenex.AgentesRoles.Helper;

namespace Privenex.AgentesRoles.DTO
{
	public static class Roles_AutorizadosDA
	{
        /// <summary>
        /// Inserts a row and returns the stored procedure's return code rather than an affected-row
        /// count. The caller receives 0 or lower when the procedure succeeds, and -1 when the code
        /// is positive or any exception occurs.
        /// </summary>
        public static int Roles_AutorizadosInsert(Roles_Autorizados roles_autorizados)
		{

			try
			{
				//Insert the details
                using (SqlConnection connection = Configuracion.Connection)
				//creo comando
                using (SqlCommand cmd = new SqlCommand())
				{

					//configuro comando
					connection.Open();
					cmd.Connection = connection;
					cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "sp_Roles_Autorizados_Ins_Upd";
					// CommandTimeout is in seconds, so a procedure call that runs past 10 s throws
					// and ends in the catch below, which returns -1.
					cmd.CommandTimeout = 10;

					cmd.Parameters.AddWithValue("@Ins_Upd", 0);
                    
					


                    cmd.Parameters.AddWithValue("@Creadopor", roles_autorizados.Creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", roles_autorizados.Creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", roles_autorizados.Modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", roles_autorizados.Modificadoel);
                    // Id_Agente is sent under the procedure's @Gid_Master parameter name.
                    // Parameter names must match the procedure's signature, so renaming either
                    // side breaks the call.
                    cmd.Parameters.AddWithValue("@Gid_Master", roles_autorizados.Id_Agente);
                    cmd.Parameters.AddWithValue("@Id_Rol", roles_autorizados.Id_Rol);

				
					// A ReturnValue parameter captures the integer from the procedure's RETURN
					// statement. Its Value is only filled after ExecuteNonQuery completes.
					SqlParameter returnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
					returnParameter.Direction = ParameterDirection.ReturnValue;

					cmd.ExecuteNonQuery();
					// Any positive return code counts as failure and is collapsed to -1, so the
					// specific code survives only as the generic log entry. Zero or a negative
					// code is passed back unchanged; for example, RETURN 2 yields -1 and RETURN 0
					// yields 0.
					if (Convert.ToInt32(returnParameter.Value) > 0 )
					{
						MyLog.getLog().Error("Error");
						return -1;
					}
					else
					{
						return Convert.ToInt32(returnParameter.Value);
					}
				}
			}
			catch (Exception ex)
			{
				// Failures from opening the connection, executing the command or converting the
				// return value all end here. MessageBox.Show is modal, so the calling thread waits
				// until the user dismisses it, and only then is -1 returned.
				MyLog.getLog().Error("Error:" + ex.Message);

				MessageBox.Show(ex.Message, "Roles_AutorizadosDA->Roles_AutorizadosInsert");
				return -1;
			}
		}
        public static int Roles_AutorizadosUpDate(Roles_Autorizados roles_autorizados)
		{

			try
			{
                using (SqlConnection connection = Configuracion.Connection)
				//creo comando
                using (SqlCommand cmd = new SqlCommand())
				{

					//configuro comando
					connection.Open();
					cmd.Connection = connection;
					cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_Roles_AutorizadosUpdate";
					cmd.CommandTimeout = 10;
                    cmd.Parameters.AddWithValue("@Generadorid", roles_autorizados.Generadorid);
                    cmd.Parameters.AddWithValue("@Creadopor", roles_autorizados.Creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", roles_autorizados.Creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", roles_autorizados.Modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", roles_autorizados.Modificadoel);
                    cmd.Parameters.AddWithValue("@Id_Agente", roles_autorizados.Id_Agente);
                    cmd.Parameters.AddWithValue("@Id_Rol", roles_autorizados.Id_Rol);

				
					return cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);

				MessageBox.Show(ex.Message, "Roles_AutorizadosDA->Roles_AutorizadosUpDate");
				return -1;
			}
		}
        /// <summary>
        /// A null form means no filter, so every row is returned via SelectAll. Otherwise the
        /// form's getID and getID2 values are passed to the two-int overload.
        /// </summary>
        public static List<Roles_Autorizados> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                return SelectBy(form.getID(),form.getID2());
            }
        }
        public static List<Roles_Autorizados> SelectBy(int id1, int id2)
        {
            return null;
        }
        /// <summary>
        /// Sends all seven values to proc_Roles_AutorizadosLoadDynamically and builds one
        /// Roles_Autorizados per returned row; how the values filter rows is decided by the
        /// procedure. Returns an empty list when no row matches and null when an exception is
        /// caught, so callers must check both.
        /// </summary>
        public static List<Roles_Autorizados> SelectBy(decimal generadorid,decimal creadopor,DateTime creadoel,decimal modificadopor,DateTime modificadoel,decimal id_agente,decimal id_rol)
		{
			SqlDataReader reader = null;
			try
			{
                using (SqlConnection connection = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
				{
					//configuro comando
					connection.Open();
                    List<Roles_Autorizados> Roles_AutorizadosList = new List<Roles_Autorizados>();
					cmd.Connection = connection;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_Roles_AutorizadosLoadDynamically";
					cmd.CommandTimeout = 10;

                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                    cmd.Parameters.AddWithValue("@Id_Agente", id_agente);
                    cmd.Parameters.AddWithValue("@Id_Rol", id_rol);

				
					reader = cmd.ExecuteReader();
					while( reader.Read() )
					{
                        Roles_Autorizados roles_autorizados = new Roles_Autorizados();

                        // Each column is read only when it is not DBNull, so a NULL in the
                        // database leaves that property at whatever a new Roles_Autorizados holds.
                        // Convert.ToDecimal and Convert.ToDateTime throw on an unconvertible
                        // value, which abandons the whole list and returns null from the catch.
                        if (!System.Convert.IsDBNull(reader["Generadorid"])) { roles_autorizados.Generadorid = Convert.ToDecimal(reader["Generadorid"]); }
                        if (!System.Convert.IsDBNull(reader["Creadopor"])) { roles_autorizados.Creadopor = Convert.ToDecimal(reader["Creadopor"]); }
                        if (!System.Convert.IsDBNull(reader["Creadoel"])) { roles_autorizados.Creadoel = Convert.ToDateTime(reader["Creadoel"]); }
                        if (!System.Convert.IsDBNull(reader["Modificadopor"])) { roles_autorizados.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]); }
                        if (!System.Convert.IsDBNull(reader["Modificadoel"])) { roles_autorizados.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]); }
                        if (!System.Convert.IsDBNull(reader["Id_Agente"])) { roles_autorizados.Id_Agente = Convert.ToDecimal(reader["Id_Agente"]); }
                        if (!System.Convert.IsDBNull(reader["Id_Rol"])) { roles_autorizados.Id_Rol = Convert.ToDecimal(reader["Id_Rol"]); }
                        Roles_AutorizadosList.Add(roles_autorizados);
					}
					return Roles_AutorizadosList;
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);

				MessageBox.Show(ex.Message, "Roles_AutorizadosDA->SelectBy");
				return null;
			}
			finally
			{
				// Closing the reader in finally also releases it when the loop or a conversion
				// throws. The reader is still null if the exception came before ExecuteReader.
				if (reader != null)
				{
					reader.Close();
				}
			}
		}
        /// <summary>
        /// Loads every row with proc_Roles_AutorizadosLoadAll, which takes no parameters, mapping
        /// columns exactly as the filtered overload does. An empty table gives an empty list and an
        /// error gives null.
        /// </summary>
        public static List<Roles_Autorizados> SelectAll()
		{
			SqlDataReader reader = null;
			try
			{
                using (SqlConnection connection = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
				{
					//configuro comando
					connection.Open();
                    List<Roles_Autorizados> Roles_AutorizadosList = new List<Roles_Autorizados>();
					cmd.Connection = connection;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_Roles_AutorizadosLoadAll";
					cmd.CommandTimeout = 10;
					reader = cmd.ExecuteReader();
					while( reader.Read() )
					{
						Roles_Autorizados roles_autorizados = new Roles_Autorizados();

                        if (!System.Convert.IsDBNull(reader["Generadorid"])) { roles_autorizados.Generadorid = Convert.ToDecimal(reader["Generadorid"]); }
                        if (!System.Convert.IsDBNull(reader["Creadopor"])) { roles_autorizados.Creadopor = Convert.ToDecimal(reader["Creadopor"]); }
                        if (!System.Convert.IsDBNull(reader["Creadoel"])) { roles_autorizados.Creadoel = Convert.ToDateTime(reader["Creadoel"]); }
                        if (!System.Convert.IsDBNull(reader["Modificadopor"])) { roles_autorizados.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]); }
                        if (!System.Convert.IsDBNull(reader["Modificadoel"])) { roles_autorizados.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]); }
                        if (!System.Convert.IsDBNull(reader["Id_Agente"])) { roles_autorizados.Id_Agente = Convert.ToDecimal(reader["Id_Agente"]); }
                        if (!System.Convert.IsDBNull(reader["Id_Rol"])) { roles_autorizados.Id_Rol = Convert.ToDecimal(reader["Id_Rol"]); }
                        Roles_AutorizadosList.Add(roles_autorizados);
					}
					return Roles_AutorizadosList;
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);

				MessageBox.Show(ex.Message, "Roles_AutorizadosDA->SelectAll");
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
        /// Deletes by the Generadorid key and returns ExecuteNonQuery's affected-row count, e.g. 1
        /// when the row existed and 0 when no row had that key, provided the procedure leaves row
        /// counting on. Returns -1 on an exception.
        /// </summary>
        public static int Roles_AutorizadosDeleteById(decimal generadorid)
		{
			try
			{

                using (SqlConnection connection = Configuracion.Connection)

                using (SqlCommand cmd = new SqlCommand())
				{

					//configuro comando
					connection.Open();
					cmd.Connection = connection;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_Roles_AutorizadosDelete";
					cmd.CommandTimeout = 10;

					cmd.Parameters.AddWithValue("@Generadorid", generadorid);

				
					return cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);

				MessageBox.Show(ex.Message, "Roles_AutorizadosDA->Roles_AutorizadosDeleteById");
				return -1;
			}
		}
        /// <summary>
        /// Runs the primary-key procedure and maps only the first row, ignoring any further rows.
        /// Returns null both when no row has the key and when an exception is caught.
        /// </summary>
        public static Roles_Autorizados Roles_AutorizadosSelectById(decimal generadorid)
		{
			SqlDataReader reader = null;
			try
			{
                using (SqlConnection connection = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
				{
					//configuro comando
					connection.Open();
					cmd.Connection = connection;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_Roles_AutorizadosLoadByPrimaryKey";
					cmd.CommandTimeout = 10;

					cmd.Parameters.AddWithValue("@Generadorid", generadorid);

				
					reader = cmd.ExecuteReader();
					if ( reader.Read() )
					{
                        Roles_Autorizados roles_autorizados = new Roles_Autorizados();

                        if (!System.Convert.IsDBNull(reader["Generadorid"])) { roles_autorizados.Generadorid = Convert.ToDecimal(reader["Generadorid"]); }
                        if (!System.Convert.IsDBNull(reader["Creadopor"])) { roles_autorizados.Creadopor = Convert.ToDecimal(reader["Creadopor"]); }
                        if (!System.Convert.IsDBNull(reader["Creadoel"])) { roles_autorizados.Creadoel = Convert.ToDateTime(reader["Creadoel"]); }
                        if (!System.Convert.IsDBNull(reader["Modificadopor"])) { roles_autorizados.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]); }
                        if (!System.Convert.IsDBNull(reader["Modificadoel"])) { roles_autorizados.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]); }
                        if (!System.Convert.IsDBNull(reader["Id_Agente"])) { roles_autorizados.Id_Agente = Convert.ToDecimal(reader["Id_Agente"]); }
                        if (!System.Convert.IsDBNull(reader["Id_Rol"])) { roles_autorizados.Id_Rol = Convert.ToDecimal(reader["Id_Rol"]); }
						return roles_autorizados;
					}
					else
					{
						return null;
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);

				MessageBox.Show(ex.Message, "Roles_AutorizadosDA->Roles_Autorizados");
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
        /// Reuses the primary-key procedure and only tests whether it yields at least one row,
        /// without reading any column.
        /// </summary>
        public static bool ExistById(decimal generadorid)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    //configuro comando
                    connection.Open();
                    cmd.Connection = connection;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_Roles_AutorizadosLoadByPrimaryKey";
                    cmd.CommandTimeout = 10;

                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);


                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);

                MessageBox.Show(ex.Message, "Roles_AutorizadosDA->Roles_Autorizados");
                // On any exception the method answers true, so a check that fails to run reports
                // the row as existing.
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
