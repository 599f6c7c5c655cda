/*
 * Static data access for TipoPersona records. Each method that reaches the database opens its own
 * connection from Configuracion.Connection, runs a stored procedure with a 90-second timeout, and
 * disposes the connection and command through using blocks. Each loader maps rows inline with
 * DBNull checks, so the same column mapping appears three times. Errors are logged through MyLog
 * and also shown in a MessageBox, then returned as -1 or null, so a failure makes the calling
 * thread wait on a dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento {
	/// <summary>
	/// Summary description for TipoPersona.
	/// </summary>

	public static class TipoPersonaDA {


				

				
		

		///<summary>
		/// InsertTipoPersona
		/// </summary>
		/// <param name="tipopersona"></param>
		public static int TipoPersonaInsert(TipoPersona tipopersona) {	
			// @Id is sent as an input value taken from the entity, so the caller chooses the key;
			// it is not returned by the procedure.
			try {				
				using(SqlConnection connection= Configuracion.Connection)
				using(SqlCommand cmd=new SqlCommand()) {
					connection.Open();					
					cmd.Connection=connection;
					cmd.CommandType=CommandType.StoredProcedure;
					cmd.CommandText="proc_TipoPersonaInsert";	
					cmd.CommandTimeout=90;	
					cmd.Parameters.AddWithValue("@Id",		tipopersona.Id);	
					cmd.Parameters.AddWithValue("@NombreCorto",		tipopersona.NombreCorto);	
					// Nombre and Descripcion may be null and are sent as DBNull, while NombreCorto
					// is passed unchanged, unlike these two optional fields.
					cmd.Parameters.AddWithValue("@Nombre",		(object)tipopersona.Nombre ?? DBNull.Value);	
					cmd.Parameters.AddWithValue("@Descripcion",		(object)tipopersona.Descripcion ?? DBNull.Value);
					// The RETURN value is captured to detect failure: any positive value is
					// treated as an error.
					SqlParameter r= cmd.Parameters.Add("@Return", SqlDbType.Int); 
                    r.Direction=ParameterDirection.ReturnValue;
					cmd.ExecuteNonQuery();	
                    if (Convert.ToInt32(r.Value)>0) {
                        MyLog.getLog().Error("Error");
                        return -1;
                    }            
					// On success the method returns the procedure's RETURN value itself, which by
					// the check above is zero or negative; it is neither a row count nor a new
					// key. Example: RETURN 0 gives 0.
					return Convert.ToInt32(r.Value);
				}
			}
			catch (Exception ex) {	
				// Logging comes before the dialog, so the log entry is written even while the
				// dialog is still open.
				MyLog.getLog().Error("Error:"+ex.Message);		
				// MessageBox.Show is modal, so -1 is returned only after the user dismisses the
				// dialog.
				MessageBox.Show(ex.Message,"TipoPersonaDA->TipoPersonaInsert");	
				return -1;
			}
		}

				

				
		///<summary>
		/// UpdateTipoPersona
		/// </summary>
		/// <param name="tipopersona"></param>
		public static int TipoPersonaUpDate(TipoPersona tipopersona) {
			try {				
				using(SqlConnection connection= Configuracion.Connection)
				using(SqlCommand cmd=new SqlCommand()) {
					connection.Open();					
					cmd.Connection=connection;
					cmd.CommandType=CommandType.StoredProcedure;
					cmd.CommandText="proc_TipoPersonaUpdate";	
					cmd.CommandTimeout=90;	
					cmd.Parameters.AddWithValue("@Id",		tipopersona.Id);	
					cmd.Parameters.AddWithValue("@NombreCorto",		tipopersona.NombreCorto);	
					cmd.Parameters.AddWithValue("@Nombre",		(object)tipopersona.Nombre ?? DBNull.Value);	
					cmd.Parameters.AddWithValue("@Descripcion",		(object)tipopersona.Descripcion ?? DBNull.Value);
					// Returns the row count ExecuteNonQuery reports; unlike the insert, this
					// method has no RETURN-value check.
					return cmd.ExecuteNonQuery();	
				}
			}
			catch (Exception ex) {	
				MyLog.getLog().Error("Error:"+ex.Message);		
				MessageBox.Show(ex.Message,"TipoPersonaDA->TipoPersonaUpDate");
				return -1;	
			}
		}
	

				
		

		///<summary>
		/// SelectByTipoPersona
		/// </summary>
		/// <param name="form"></param>
		public static List<TipoPersona> SelectBy(ICRUD form) {
			// A null form falls back to the full list; otherwise the form's two IDs are forwarded
			// to SelectBy(int, int).
			if (form == null) {
				return TipoPersonaDA.SelectAll();
			}			
			return TipoPersonaDA.SelectBy(form.getID(), form.getID2());
		}

				
		

		///<summary>
		/// SelectByTipoPersona
		/// </summary>
		/// <param name="id1"></param>
		/// <param name="id2"></param>
		public static List<TipoPersona> SelectBy(int id1, int id2) {			
			return null;
		}

				

				
		

		///<summary>
		/// SelectByTipoPersona
		/// </summary>
		/// <param name="id"></param>
		/// <param name="nombrecorto"></param>
		/// <param name="nombre"></param>
		/// <param name="descripcion"></param>
		public static List<TipoPersona> SelectBy(int id, string nombrecorto, string nombre, string descripcion) {
			SqlDataReader dr=null;
			try {
				using(SqlConnection connection= Configuracion.Connection)
				using(SqlCommand cmd=new SqlCommand()) {
					connection.Open();
					// Any exception, whether before or during reading, ends in the catch and gives
					// null, never a partial list.
					List<TipoPersona> tipopersonaList = new List<TipoPersona>();
					cmd.Connection=connection;
					cmd.CommandType=CommandType.StoredProcedure;
					cmd.CommandText="proc_TipoPersonaLoadDynamically";	
					cmd.CommandTimeout=90;	
					// Arguments go to the procedure unchanged; null strings are not turned into
					// DBNull here, unlike in the insert and update.
					cmd.Parameters.AddWithValue("@Id", id);
					cmd.Parameters.AddWithValue("@NombreCorto", nombrecorto);
					cmd.Parameters.AddWithValue("@Nombre", nombre);
					cmd.Parameters.AddWithValue("@Descripcion", descripcion);
					// The reader is declared outside the using blocks so the outer finally can
					// still reach it.
					dr=cmd.ExecuteReader();					
					while(dr.Read()) {
                        TipoPersona tipopersona = new TipoPersona();
                        // Each column is copied only when it is not DBNull, so skipped columns
                        // keep the defaults the TipoPersona constructor set; string columns are
                        // read with ToString.
                        if (!Convert.IsDBNull(dr["Id"])) {
                            tipopersona.Id = Convert.ToInt32(dr["Id"]);
                        }
                        if (!Convert.IsDBNull(dr["NombreCorto"])) {
                            tipopersona.NombreCorto = dr["NombreCorto"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Nombre"])) {
                            tipopersona.Nombre = dr["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Descripcion"])) {
                            tipopersona.Descripcion = dr["Descripcion"].ToString();
                        }

						tipopersonaList.Add(tipopersona);
					}
					return tipopersonaList;
				}
			}
			catch (Exception ex) {	
				MyLog.getLog().Error("Error:"+ex.Message);		
				MessageBox.Show(ex.Message,"TipoPersonaDA->SelectBy");
				return null;	
			}  finally {
				// Runs after the using blocks have disposed the command and connection; the null
				// check covers failures that happen before ExecuteReader.
				if (dr != null) {
					dr.Close();
				}
			}
		}

				
		

		///<summary>
		/// SelectAllTipoPersona
		/// </summary>
		public static List<TipoPersona> SelectAll() {
			SqlDataReader dr=null;
			try {
				using(SqlConnection connection= Configuracion.Connection)
				using(SqlCommand cmd=new SqlCommand()) {
					connection.Open();
					// Same inline mapping as in SelectBy, so a column change has to be made in all
					// three loaders.
					List<TipoPersona> tipopersonaList = new List<TipoPersona>();
					cmd.Connection=connection;
					cmd.CommandType=CommandType.StoredProcedure;
					cmd.CommandText="proc_TipoPersonaLoadAll";	
					cmd.CommandTimeout=90;	
					dr=cmd.ExecuteReader();					
					while(dr.Read()) {
                        TipoPersona tipopersona = new TipoPersona();
                        if (!Convert.IsDBNull(dr["Id"])) {
                            tipopersona.Id = Convert.ToInt32(dr["Id"]);
                        }
                        if (!Convert.IsDBNull(dr["NombreCorto"])) {
                            tipopersona.NombreCorto = dr["NombreCorto"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Nombre"])) {
                            tipopersona.Nombre = dr["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Descripcion"])) {
                            tipopersona.Descripcion = dr["Descripcion"].ToString();
                        }

						tipopersonaList.Add(tipopersona);
					}
					return tipopersonaList;
				}
			}
			catch (Exception ex) {	
				MyLog.getLog().Error("Error:"+ex.Message);		
				MessageBox.Show(ex.Message,"TipoPersonaDA->SelectAll");
				// Null, not an empty list, signals failure, so callers must check for null before
				// iterating; an empty table gives an empty list.
				return null;	
			}  finally {
				if (dr != null) {
					dr.Close();
				}
			}
		}

				
		

		///<summary>
		/// TipoPersonaDeleteById
		/// </summary>
		/// <param name="id"></param>
		public static int TipoPersonaDeleteById(int id) {
			try {				
				using(SqlConnection connection= Configuracion.Connection)
				using(SqlCommand cmd=new SqlCommand()) {
					connection.Open();					
					cmd.Connection=connection;
					cmd.CommandType=CommandType.StoredProcedure;
					cmd.CommandText="proc_TipoPersonaDelete";	
					cmd.CommandTimeout=90;	
					cmd.Parameters.AddWithValue("@Id", id);
					// Reports the affected-row count ExecuteNonQuery returns for the procedure, or
					// -1 after an exception.
					return cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex) {	
				MyLog.getLog().Error("Error:"+ex.Message);		
				MessageBox.Show(ex.Message,"TipoPersonaDA->TipoPersonaDeleteById");
				return -1;
			}
		}

				

				
		

		///<summary>
		/// TipoPersonaSelectById
		/// </summary>
		/// <param name="id"></param>
		public static TipoPersona TipoPersonaSelectById(int id) {
			SqlDataReader dr=null;
			try {
				using(SqlConnection connection= Configuracion.Connection)
				using(SqlCommand cmd=new SqlCommand()) {
					connection.Open();					
					cmd.Connection=connection;
					cmd.CommandType=CommandType.StoredProcedure;
					cmd.CommandText="proc_TipoPersonaLoadByPrimaryKey";	
					cmd.CommandTimeout=90;	
					cmd.Parameters.AddWithValue("@Id", id);
					dr=cmd.ExecuteReader();					
					// Only the first row is used; when there is no row the method returns null,
					// the same value as on error, although an error also shows a dialog.
					if(dr.Read()) {
						TipoPersona tipopersona = new TipoPersona();
                        if (!Convert.IsDBNull(dr["Id"])) {
                            tipopersona.Id = Convert.ToInt32(dr["Id"]);
                        }
                        if (!Convert.IsDBNull(dr["NombreCorto"])) {
                            tipopersona.NombreCorto = dr["NombreCorto"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Nombre"])) {
                            tipopersona.Nombre = dr["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Descripcion"])) {
                            tipopersona.Descripcion = dr["Descripcion"].ToString();
                        }
						return tipopersona;
					}
					return null;
				}
			} catch (Exception ex) {	
				MyLog.getLog().Error("Error:"+ex.Message);		
				MessageBox.Show(ex.Message,"TipoPersonaDA->TipoPersona");
				return null;	
			}  finally {
				if (dr != null) {
					dr.Close();
				}
			}
		}
	}
}
