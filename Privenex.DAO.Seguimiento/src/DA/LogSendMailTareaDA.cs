/*
 * Stores and retrieves LogSendMailTarea records through stored procedures, one procedure per
 * operation, and turns each result row into an entity with loadLogSendMailTarea. Each method that
 * runs a command gets it from getSqlCommandSP, binds parameters by name and executes it. In a
 * finally block it then calls closeConnection, closeCmd, closeDataReader when a reader was opened,
 * and checkOK, whether the call succeeded or not. Exceptions are not rethrown: they go to setError
 * with _message, and the caller gets a sentinel instead (-1, null, false or the list read so far).
 * Insert and create judge success by the procedure's return code and take the new key from the @ID
 * output parameter.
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
		/// Holds no fields of its own, so each call builds and releases its own command through the
		/// DaoBase helpers it inherits.
		/// </summary>
		public class LogSendMailTareaDA: DaoBase {
			/// <summary>
			/// Inserts the entity, writes the new key back into logsendmailtarea.ID and returns it.
			/// Returns -1 when the procedure reports failure or an exception occurs.
			/// </summary>
			public int insert(LogSendMailTarea logsendmailtarea) {
			    SqlCommand sqlCommand = null;
				try {
					sqlCommand = getSqlCommandSP("sp_LogSendMailTareaInsert");

					// Sends no input value; declared Output so the procedure can hand back the key
					// it generated, which is readable once ExecuteNonQuery has returned.
					SqlParameter _id = sqlCommand.Parameters.Add("@ID", System.Data.SqlDbType.Int);
					_id.Direction = ParameterDirection.Output;

					sqlCommand.Parameters.AddWithValue("@IdSeguimientoTarea", logsendmailtarea.IdSeguimientoTarea);
					sqlCommand.Parameters.AddWithValue("@CodError", logsendmailtarea.CodError);
					sqlCommand.Parameters.AddWithValue("@Exception", logsendmailtarea.Exception);
					sqlCommand.Parameters.AddWithValue("@DescripcionException", logsendmailtarea.DescripcionException);
					sqlCommand.Parameters.AddWithValue("@DescripcionError", logsendmailtarea.DescripcionError);

				    // Receives the procedure's RETURN code, which is only filled in after
				    // execution.
				    SqlParameter returnValue = sqlCommand.Parameters.Add("@Return", System.Data.SqlDbType.Int);
				    returnValue.Direction = ParameterDirection.ReturnValue;

					sqlCommand.ExecuteNonQuery();
					// Any positive return code counts as failure. Example: code 0 with @ID = 15
					// sets ID to 15 and returns 15, while code 2 logs "Error" and returns -1,
					// leaving ID untouched.
					if(Convert.ToInt32(returnValue.Value) > 0) {
					    Logger.Error("Error");
					    return -1;
					} else {
						logsendmailtarea.ID = Convert.ToInt32(_id.Value);
						return logsendmailtarea.ID;
					}
				} catch(Exception e) { 
					// After setError, control passes through finally to the trailing return -1, so
					// an exception and a reported failure give the same result.
					this.setError(e, _message);
				} finally {
					closeConnection ();
					closeCmd (sqlCommand);
					checkOK ();
				}
				return -1;
			}
	
			/// <summary>
			/// Sends every field, including ID, to the update procedure and returns
			/// ExecuteNonQuery's affected-row count, or -1 after an exception.
			/// </summary>
			public int update(LogSendMailTarea logsendmailtarea) {
			    SqlCommand sqlCommand = null;
				try {
					sqlCommand = getSqlCommandSP("sp_LogSendMailTareaUpdate");

					sqlCommand.Parameters.AddWithValue("@ID", logsendmailtarea.ID);
					sqlCommand.Parameters.AddWithValue("@IdSeguimientoTarea", logsendmailtarea.IdSeguimientoTarea);
					sqlCommand.Parameters.AddWithValue("@CodError", logsendmailtarea.CodError);
					sqlCommand.Parameters.AddWithValue("@Exception", logsendmailtarea.Exception);
					sqlCommand.Parameters.AddWithValue("@DescripcionException", logsendmailtarea.DescripcionException);
					sqlCommand.Parameters.AddWithValue("@DescripcionError", logsendmailtarea.DescripcionError);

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
		/// Every branch, including a null form, calls selectAll, so the form's IDs do not narrow
		/// the result.
		/// </summary>
		public List<LogSendMailTarea> selectBy(ICRUD form) {
			if(form==null) {
				return selectAll();
			}
			if(form.getID()!=-1 || form.getID2()!=-1) {
					return selectAll();
			} else {
					return selectAll();
			}        
		}

		public static List<LogSendMailTarea> selectBy(int id1,int id2) {
					return null;
		}

		/// <summary>
		/// Inserts a record from the loose values and returns it as re-read by selectById, so the
		/// result holds what is stored rather than the arguments. Returns null on a positive return
		/// code, when no row is found, or on an exception.
		/// </summary>
		public LogSendMailTarea create (int id, int idseguimientotarea, int coderror, string exception, string descripcionexception, string descripcionerror) {
			SqlCommand sqlCommand = null;
			try {
					sqlCommand = getSqlCommandSP("sp_LogSendMailTareaInsert");

					SqlParameter _id = sqlCommand.Parameters.Add("@ID", System.Data.SqlDbType.Int);
					_id.Direction = ParameterDirection.Output;

					sqlCommand.Parameters.AddWithValue("@IdSeguimientoTarea", idseguimientotarea);
					sqlCommand.Parameters.AddWithValue("@CodError", coderror);
					sqlCommand.Parameters.AddWithValue("@Exception", exception);
					sqlCommand.Parameters.AddWithValue("@DescripcionException", descripcionexception);
					sqlCommand.Parameters.AddWithValue("@DescripcionError", descripcionerror);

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
		/// Passes all six values to the dynamic-load procedure, which alone decides how they
		/// filter. Each returned row becomes one entity, in reader order.
		/// </summary>
		public List<LogSendMailTarea> selectBy(int id,int idseguimientotarea,int coderror,string exception,string descripcionexception,string descripcionerror) {
			SqlDataReader sqlDataReader = null;
			SqlCommand sqlCommand = null;
			// Created before the try so the catch can return it: an exception mid-read yields the
			// rows already mapped, possibly none, but never null.
			List<LogSendMailTarea> list = new List<LogSendMailTarea> ();
			
			try {
				sqlCommand = getSqlCommandSP("sp_LogSendMailTareaLoadDynamically");

				sqlCommand.Parameters.AddWithValue("@ID", id);
				sqlCommand.Parameters.AddWithValue("@IdSeguimientoTarea", idseguimientotarea);
				sqlCommand.Parameters.AddWithValue("@CodError", coderror);
				sqlCommand.Parameters.AddWithValue("@Exception", exception);
				sqlCommand.Parameters.AddWithValue("@DescripcionException", descripcionexception);
				sqlCommand.Parameters.AddWithValue("@DescripcionError", descripcionerror);

				sqlDataReader = sqlCommand.ExecuteReader();
				while (sqlDataReader.Read()) {
					LogSendMailTarea logsendmailtarea = loadLogSendMailTarea(sqlDataReader);
					list.Add (logsendmailtarea);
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
		/// Returns every record from the load-all procedure, or an empty list when there are none.
		/// </summary>
		public List<LogSendMailTarea> selectAll() {
			SqlDataReader sqlDataReader = null;
			SqlCommand sqlCommand = null;
			List<LogSendMailTarea> list = new List<LogSendMailTarea> ();
			
			try {
				sqlCommand = getSqlCommandSP("sp_LogSendMailTareaLoadAll");
				sqlDataReader = sqlCommand.ExecuteReader();
				while (sqlDataReader.Read()) {
					LogSendMailTarea logsendmailtarea = loadLogSendMailTarea(sqlDataReader);
					list.Add (logsendmailtarea);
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
		/// Runs the delete procedure for the key and returns ExecuteNonQuery's count, or -1 after
		/// an exception.
		/// </summary>
		public int deleteById(int id) {
			SqlCommand sqlCommand = null;
			try {
				sqlCommand = getSqlCommandSP("sp_LogSendMailTareaDelete");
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
			/// Uses the same delete procedure as deleteById, keyed by the entity's ID; the entity's
			/// other fields are not sent.
			/// </summary>
			public int delete(LogSendMailTarea logsendmailtarea) {
				SqlCommand sqlCommand = null;
				try {
					sqlCommand = getSqlCommandSP("sp_LogSendMailTareaDelete");
					sqlCommand.Parameters.AddWithValue("@ID", logsendmailtarea.ID);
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
		/// Maps only the first row the procedure returns. Returns null when there is no row or when
		/// an exception occurred.
		/// </summary>
		public LogSendMailTarea selectById(int id) {
			SqlDataReader sqlDataReader = null;
			SqlCommand sqlCommand = null;
			
			try {
				sqlCommand = getSqlCommandSP("sp_LogSendMailTareaLoadByPrimaryKey");
				sqlCommand.Parameters.AddWithValue("@ID", id);
				sqlDataReader = sqlCommand.ExecuteReader();
				if (sqlDataReader.Read()) {
					return loadLogSendMailTarea(sqlDataReader);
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
		/// Runs the same primary-key load but only checks whether a row exists. Because an
		/// exception also gives false, false alone does not show that the record is absent.
		/// </summary>
		public bool existById(int id) {
			SqlDataReader sqlDataReader = null;
			SqlCommand sqlCommand = null;
			
			try {
				sqlCommand = getSqlCommandSP("sp_LogSendMailTareaLoadByPrimaryKey");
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
		/// Builds an entity from the row the reader is currently on, so Read must already have
		/// returned true. A DBNull column is skipped and the property keeps its default. A missing
		/// column makes the indexer throw, which the calling methods catch.
		/// </summary>
		public LogSendMailTarea loadLogSendMailTarea(SqlDataReader dr) {
			LogSendMailTarea logsendmailtarea = new LogSendMailTarea();
			
			if (!Convert.IsDBNull (dr["ID"])) 
				logsendmailtarea.ID = Convert.ToInt32 (dr["ID"]);	
			
			if (!Convert.IsDBNull (dr["IdSeguimientoTarea"])) 
				logsendmailtarea.IdSeguimientoTarea = Convert.ToInt32 (dr["IdSeguimientoTarea"]);	
			
			if (!Convert.IsDBNull (dr["CodError"])) 
				logsendmailtarea.CodError = Convert.ToInt32 (dr["CodError"]);	
			
			if (!Convert.IsDBNull (dr["Exception"])) 
				logsendmailtarea.Exception = dr["Exception"].ToString ();	
			
			if (!Convert.IsDBNull (dr["DescripcionException"])) 
				logsendmailtarea.DescripcionException = dr["DescripcionException"].ToString ();	
			
			if (!Convert.IsDBNull (dr["DescripcionError"])) 
				logsendmailtarea.DescripcionError = dr["DescripcionError"].ToString ();	
			
			return logsendmailtarea;
		} 

	}
} // end namespace
