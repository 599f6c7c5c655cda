/*
 * Stores and retrieves Servicios records through stored procedures and maps each result row to a
 * Servicios entity with loadServicios. Methods that run a command build it with getSqlCommandSP,
 * bind named parameters and execute it. In finally they run closeConnection, closeCmd,
 * closeDataReader when a reader was used, and checkOK. Exceptions are passed to setError with
 * _message rather than rethrown, so callers see -1, null, false or a partial list. New keys come
 * back in the @ID output parameter, and a positive procedure return code means the insert failed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Persistence.Connection;
using System.Data;
using Privenex.DAO;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA {
		/// <summary>
		/// Has no fields of its own; every call creates and releases its own command through the
		/// DaoBase helpers.
		/// </summary>
		public class ServiciosDA: DaoBase {
			public int insert(Servicios servicios) {
			    SqlCommand sqlCommand = null;
				try {
					sqlCommand = getSqlCommandSP("sp_ServiciosInsert");

					// Output only: no value is sent, and the procedure fills it with the generated
					// key, readable once ExecuteNonQuery returns.
					SqlParameter _id = sqlCommand.Parameters.Add("@ID", System.Data.SqlDbType.Int);
					_id.Direction = ParameterDirection.Output;

					sqlCommand.Parameters.AddWithValue("@Nombre", servicios.Nombre);
					sqlCommand.Parameters.AddWithValue("@TipoReporte", servicios.TipoReporte);
					sqlCommand.Parameters.AddWithValue("@PrefijoCodigo", servicios.PrefijoCodigo);
					sqlCommand.Parameters.AddWithValue("@SufijoCodigo", servicios.SufijoCodigo);

				    SqlParameter returnValue = sqlCommand.Parameters.Add("@Return", System.Data.SqlDbType.Int);
				    returnValue.Direction = ParameterDirection.ReturnValue;

					sqlCommand.ExecuteNonQuery();
					if(Convert.ToInt32(returnValue.Value) > 0) {
					    Logger.Error("Error");
					    return -1;
					} else {
						servicios.ID = Convert.ToInt32(_id.Value);
						return servicios.ID;
					}
				} catch(Exception e) { 
					// Control then passes through finally to the trailing return -1.
					this.setError(e, _message);
				} finally {
					closeConnection ();
					closeCmd (sqlCommand);
					checkOK ();
				}
				return -1;
			}
	
			/// <summary>
			/// Binds ID plus the four other fields and returns the affected-row count, or -1 after
			/// an exception.
			/// </summary>
			public int update(Servicios servicios) {
			    SqlCommand sqlCommand = null;
				try {
					sqlCommand = getSqlCommandSP("sp_ServiciosUpdate");

					sqlCommand.Parameters.AddWithValue("@ID", servicios.ID);
					sqlCommand.Parameters.AddWithValue("@Nombre", servicios.Nombre);
					sqlCommand.Parameters.AddWithValue("@TipoReporte", servicios.TipoReporte);
					sqlCommand.Parameters.AddWithValue("@PrefijoCodigo", servicios.PrefijoCodigo);
					sqlCommand.Parameters.AddWithValue("@SufijoCodigo", servicios.SufijoCodigo);

					return sqlCommand.ExecuteNonQuery();
				} catch(Exception e) { 
					this.setError(e, _message);
				} finally {
					closeConnection ();
					closeCmd (sqlCommand);
					checkOK ();
				}
				return -1;
			}
	
		
		/// <summary>
		/// Every branch, including a null form, returns selectAll, so the form's contents never
		/// narrow the result.
		/// </summary>
		public List<Servicios> selectBy(ICRUD form) {
			if(form==null) {
				return selectAll();
			}
			if(form.getID()!=-1 || form.getID2()!=-1) {
					return selectAll();
			} else {
					return selectAll();
			}        
		}

		public static List<Servicios> selectBy(int id1,int id2) {
					return null;
		}

		/// <summary>
		/// Inserts from the loose values and returns the stored record as re-read with selectById,
		/// not an object built from the arguments. Returns null when the return code is positive,
		/// no row is found, or an exception occurs.
		/// </summary>
		public Servicios create (int id, string nombre, int tiporeporte, string prefijocodigo, string sufijocodigo) {
			SqlCommand sqlCommand = null;
			try {
					sqlCommand = getSqlCommandSP("sp_ServiciosInsert");

					SqlParameter _id = sqlCommand.Parameters.Add("@ID", System.Data.SqlDbType.Int);
					_id.Direction = ParameterDirection.Output;

					sqlCommand.Parameters.AddWithValue("@Nombre", nombre);
					sqlCommand.Parameters.AddWithValue("@TipoReporte", tiporeporte);
					sqlCommand.Parameters.AddWithValue("@PrefijoCodigo", prefijocodigo);
					sqlCommand.Parameters.AddWithValue("@SufijoCodigo", sufijocodigo);

				    SqlParameter returnValue = sqlCommand.Parameters.Add("@Return", System.Data.SqlDbType.Int);
				    returnValue.Direction = ParameterDirection.ReturnValue;

					sqlCommand.ExecuteNonQuery();
					if(Convert.ToInt32(returnValue.Value) > 0) {
					    Logger.Error("Error");
					    return null;
					} else {
						return selectById(Convert.ToInt32(_id.Value));
					}
			} catch(Exception e) { 
				this.setError(e, _message);
				return null;
			} finally {
				closeConnection ();
				closeCmd (sqlCommand);
				checkOK ();
			}
		}
		
		/// <summary>
		/// The dynamic-load procedure receives all five values and decides how they match; rows map
		/// to entities in reader order.
		/// </summary>
		public List<Servicios> selectBy(int id,string nombre,int tiporeporte,string prefijocodigo,string sufijocodigo) {
			SqlDataReader sqlDataReader = null;
			SqlCommand sqlCommand = null;
			// Declared outside the try so a failed read still returns the entities mapped before
			// the exception, never null.
			List<Servicios> list = new List<Servicios> ();
			
			try {
				sqlCommand = getSqlCommandSP("sp_ServiciosLoadDynamically");

				sqlCommand.Parameters.AddWithValue("@ID", id);
				sqlCommand.Parameters.AddWithValue("@Nombre", nombre);
				sqlCommand.Parameters.AddWithValue("@TipoReporte", tiporeporte);
				sqlCommand.Parameters.AddWithValue("@PrefijoCodigo", prefijocodigo);
				sqlCommand.Parameters.AddWithValue("@SufijoCodigo", sufijocodigo);

				sqlDataReader = sqlCommand.ExecuteReader();
				while (sqlDataReader.Read()) {
					Servicios servicios = loadServicios(sqlDataReader);
					list.Add (servicios);
				}
				return list;
			} catch(Exception e) { 
				this.setError(e, _message);
				return list;
			} finally {
				closeConnection ();
				closeCmd (sqlCommand);
				closeDataReader (sqlDataReader);
				checkOK ();
			}
		}
		
		/// <summary>
		/// Returns all records from the load-all procedure: an empty list when none exist, or when
		/// the query fails before the first row.
		/// </summary>
		public List<Servicios> selectAll() {
			SqlDataReader sqlDataReader = null;
			SqlCommand sqlCommand = null;
			List<Servicios> list = new List<Servicios> ();
			
			try {
				sqlCommand = getSqlCommandSP("sp_ServiciosLoadAll");
				sqlDataReader = sqlCommand.ExecuteReader();
				while (sqlDataReader.Read()) {
					Servicios servicios = loadServicios(sqlDataReader);
					list.Add (servicios);
				}
				return list;
			} catch(Exception e) { 
				this.setError(e, _message);
				return list;
			} finally {
				closeConnection ();
				closeCmd (sqlCommand);
				closeDataReader (sqlDataReader);
				checkOK ();
			}
		}
		
		/// <summary>
		/// Returns ExecuteNonQuery's count for the delete procedure, or -1 after an exception.
		/// </summary>
		public int deleteById(int id) {
			SqlCommand sqlCommand = null;
			try {
				sqlCommand = getSqlCommandSP("sp_ServiciosDelete");
				sqlCommand.Parameters.AddWithValue("@ID", id);
				return sqlCommand.ExecuteNonQuery();
			} catch(Exception e) { 
				this.setError(e, _message);
				return -1;
			} finally {
				closeConnection ();
				closeCmd (sqlCommand);
				checkOK ();
			}
		}
		
			/// <summary>
			/// Uses the same procedure as deleteById, sending only servicios.ID.
			/// </summary>
			public int delete(Servicios servicios) {
				SqlCommand sqlCommand = null;
				try {
					sqlCommand = getSqlCommandSP("sp_ServiciosDelete");
					sqlCommand.Parameters.AddWithValue("@ID", servicios.ID);
					return sqlCommand.ExecuteNonQuery();
				} catch(Exception e) { 
					this.setError(e, _message);
					return -1;
				} finally {
					closeConnection ();
					closeCmd (sqlCommand);
					checkOK ();
				}
			}
		
		/// <summary>
		/// Maps the first row only; returns null for no match or an exception.
		/// </summary>
		public Servicios selectById(int id) {
			SqlDataReader sqlDataReader = null;
			SqlCommand sqlCommand = null;
			
			try {
				sqlCommand = getSqlCommandSP("sp_ServiciosLoadByPrimaryKey");
				sqlCommand.Parameters.AddWithValue("@ID", id);
				sqlDataReader = sqlCommand.ExecuteReader();
				if (sqlDataReader.Read()) {
					return loadServicios(sqlDataReader);
				}
				
				return null;
			} catch(Exception e) { 
				this.setError(e, _message);
				return null;
			} finally {
				closeConnection ();
				closeCmd (sqlCommand);
				closeDataReader (sqlDataReader);
				checkOK ();
			}
		}		
		
		/// <summary>
		/// Returns true when the primary-key load yields any row; false covers both no row and an
		/// exception.
		/// </summary>
		public bool existById(int id) {
			SqlDataReader sqlDataReader = null;
			SqlCommand sqlCommand = null;
			
			try {
				sqlCommand = getSqlCommandSP("sp_ServiciosLoadByPrimaryKey");
				sqlCommand.Parameters.AddWithValue("@ID", id);
				sqlDataReader = sqlCommand.ExecuteReader();
				if (sqlDataReader.Read()) {
					return true;
				}
				
				return false;
			} catch(Exception e) { 
				this.setError(e, _message);
				return false;
			} finally {
				closeConnection ();
				closeCmd (sqlCommand);
				closeDataReader (sqlDataReader);
				checkOK ();
			}
		}				
		/// <summary>
		/// Expects the reader to be already advanced onto a row. DBNull columns are skipped,
		/// leaving the property's default. TipoReporte is converted to int, while the text fields
		/// use ToString.
		/// </summary>
		public Servicios loadServicios(SqlDataReader dr) {
			Servicios servicios = new Servicios();
			
			if (!Convert.IsDBNull (dr["ID"])) 
				servicios.ID = Convert.ToInt32 (dr["ID"]);	
			
			if (!Convert.IsDBNull (dr["Nombre"])) 
				servicios.Nombre = dr["Nombre"].ToString ();	
			
			if (!Convert.IsDBNull (dr["TipoReporte"])) 
				servicios.TipoReporte = Convert.ToInt32 (dr["TipoReporte"]);	
			
			if (!Convert.IsDBNull (dr["PrefijoCodigo"])) 
				servicios.PrefijoCodigo = dr["PrefijoCodigo"].ToString ();	
			
			if (!Convert.IsDBNull (dr["SufijoCodigo"])) 
				servicios.SufijoCodigo = dr["SufijoCodigo"].ToString ();	
			
			return servicios;
		} 

	}
} // end namespace
