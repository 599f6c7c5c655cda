/*
 * Stores and loads SeguimientoEstadoDjaiLna records through stored procedures for insert/create,
 * update, delete and several loads. Each method gets its command from the DaoBase helper
 * getSqlCommandSP and calls the base close helpers and checkOK in a finally block. Each method
 * that builds entities from rows sends them through loadSeguimientoEstadoDjaiLna, so a column
 * change is made in one place. Failures go to base.setError and come back as -1, null, false or a
 * possibly partial list instead of being thrown. create uses the same insert procedure as insert
 * and then reloads the new row through selectById.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Persistence.Connection;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA {
	/// <summary>
	/// Summary description for SeguimientoEstadoDjaiLna.
	/// </summary>
	public class SeguimientoEstadoDjaiLnaDA :  DaoBase {


				//// <summary>
		/// insert.
		/// </summary>
		/// <param name="seguimientoestadodjailna"></param>
		public int insert(SeguimientoEstadoDjaiLna seguimientoestadodjailna) {
			SqlCommand cmd = null;
			try {
				cmd = base.getSqlCommandSP("sp_SeguimientoEstadoDjaiLnaInsert");
				// @Id is an output parameter so the procedure can hand back the generated key; its
				// value can only be read after ExecuteNonQuery has run.
				SqlParameter outputId = cmd.Parameters.Add("@Id", SqlDbType.Int);
				outputId.Direction = ParameterDirection.Output;
				cmd.Parameters.AddWithValue("@ParentIdDjai",		seguimientoestadodjailna.ParentIdDjai);
				cmd.Parameters.AddWithValue("@IdLna",		seguimientoestadodjailna.IdLna);
				// The procedure's RETURN value is captured on its own; a positive value is treated
				// as failure, so zero or a negative value counts as success.
				SqlParameter r = cmd.Parameters.Add("@Return", SqlDbType.Int); 
                r.Direction = ParameterDirection.ReturnValue;

				cmd.ExecuteNonQuery();
                // Example: RETURN 1 logs and gives -1 without touching the entity's Id, while
                // RETURN 0 falls through and copies the output key.
                if (Convert.ToInt32(r.Value) > 0) {
                    Logger.Error("Error");
                    return -1;
                }

				// Writing the key back onto the entity passed in lets the caller go on using the
				// same object as the saved row.
				seguimientoestadodjailna.Id = System.Convert.ToInt32(outputId.Value);
				return seguimientoestadodjailna.Id;

			} catch (Exception ex) {
				// After the catch, the finally block runs and control reaches the trailing return
				// -1.
				base.setError(ex, _message);
			} finally {
				// Runs on success, on an early return and on an exception alike; each database
				// method in this class ends with this same close-and-check sequence.
				base.closeConnection();
				base.closeCmd(cmd);
				base.checkOK();
			}
			// Reached only when the try block threw, because every path that does not throw
			// returns inside it.
			return -1;
		}


				//// <summary>
		/// update.
		/// </summary>
		/// <param name="seguimientoestadodjailna"></param>
		public int update(SeguimientoEstadoDjaiLna seguimientoestadodjailna) {
			SqlCommand cmd = null;
			try {
				// There is no @Return parameter here, so the method passes on whatever row count
				// ExecuteNonQuery reports for the procedure, and -1 after an exception.
				cmd = base.getSqlCommandSP("sp_SeguimientoEstadoDjaiLnaUpdate");
				cmd.Parameters.AddWithValue("@Id",		seguimientoestadodjailna.Id);
				cmd.Parameters.AddWithValue("@ParentIdDjai",		seguimientoestadodjailna.ParentIdDjai);
				cmd.Parameters.AddWithValue("@IdLna",		seguimientoestadodjailna.IdLna);

				return cmd.ExecuteNonQuery();
			} catch (Exception ex) {
				base.setError(ex, _message);
			} finally {
				base.closeConnection();
				base.closeCmd(cmd);
				base.checkOK();
			}
			return -1;
		}


		
		/// <summary>
		/// selectBy
		/// </summary>
		/// <param name="form"></param>
		public List<SeguimientoEstadoDjaiLna> selectBy(ICRUD form) {
			if (form == null) {
				return selectAll();
			}

			if (form.getID() != -1 || form.getID2() != -1) {
				return selectAll();
			}
			return selectAll();
		}

		
		/// <summary>
		/// selectBy
		/// </summary>
		/// <param name="id1"></param>
		/// <param name="id2"></param>
		public static List<SeguimientoEstadoDjaiLna> selectBy(int id1, int id2) {
			return null;
		}

		//// <summary>
		/// create.
		/// </summary>
		//// <param name="id"></param>
		//// <param name="parentiddjai"></param>
		//// <param name="idlna"></param>
		public SeguimientoEstadoDjaiLna create(int id, int parentiddjai, int idlna) {
			// Same procedure and the same positive-RETURN failure rule as insert, but the method
			// returns a freshly loaded entity instead of filling one it was given.
			SqlCommand cmd = null;
			try {
				cmd = base.getSqlCommandSP("sp_SeguimientoEstadoDjaiLnaInsert");

				SqlParameter outputId = cmd.Parameters.Add("@Id", SqlDbType.Int);
				outputId.Direction = ParameterDirection.Output;
				cmd.Parameters.AddWithValue("@ParentIdDjai", parentiddjai);
				cmd.Parameters.AddWithValue("@IdLna", idlna);
                SqlParameter r = cmd.Parameters.Add("@Return", SqlDbType.Int); 
                r.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
                if (Convert.ToInt32(r.Value) > 0) {
                    Logger.Error("Error");
                    return null;
                }

				// The reload runs through selectById, which uses its own command and runs its own
				// finally cleanup before this method's finally block runs.
				return selectById(Convert.ToInt32(outputId.Value));
			} catch (Exception ex) {
				base.setError(ex, _message);
				// Returning from the catch still runs the finally block below.
				return null;
			} finally {
				base.closeConnection();
				base.closeCmd(cmd);
				base.checkOK();
			}
		}
		
		/// <summary>
		/// selectBy
		/// </summary>
		/// <param name="id"></param>
		/// <param name="parentiddjai"></param>
		/// <param name="idlna"></param>
		public List<SeguimientoEstadoDjaiLna> selectBy(int id, int parentiddjai, int idlna) {
			SqlDataReader dr = null;
			SqlCommand cmd=null;
			// The list is created before the try so the catch can return it; after a failure part
			// way through reading, the caller gets the rows read so far, possibly none, and never
			// null.
			List<SeguimientoEstadoDjaiLna> seguimientoestadodjailnaList = new List<SeguimientoEstadoDjaiLna>();
			try {
				// All three arguments are passed straight to the dynamic-load procedure; how each
				// value filters the rows is decided inside that procedure.
				cmd = base.getSqlCommandSP("sp_SeguimientoEstadoDjaiLnaLoadDynamically");
				cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@ParentIdDjai", parentiddjai);
				cmd.Parameters.AddWithValue("@IdLna", idlna);
				dr = cmd.ExecuteReader();
				while (dr.Read()) {
					SeguimientoEstadoDjaiLna seguimientoestadodjailna = this.loadSeguimientoEstadoDjaiLna(dr);
					seguimientoestadodjailnaList.Add(seguimientoestadodjailna);
				}
				return seguimientoestadodjailnaList;
			} catch (Exception ex) {
				base.setError(ex, _message);
				return seguimientoestadodjailnaList;
			} finally {
				base.closeConnection();
				base.closeCmd(cmd);
				base.closeDataReader(dr);
				base.checkOK();
			}
		}
		
		/// <summary>
		/// selectAll.
		/// </summary>
		public List<SeguimientoEstadoDjaiLna> selectAll() {
			SqlDataReader dr = null;
			SqlCommand cmd=null;
			// Same contract as the filtered selectBy: an empty list when there are no rows, and a
			// partial list on error.
			List<SeguimientoEstadoDjaiLna> seguimientoestadodjailnaList = new List<SeguimientoEstadoDjaiLna>();
			try {
				cmd = base.getSqlCommandSP("sp_SeguimientoEstadoDjaiLnaLoadAll");
				dr = cmd.ExecuteReader();
				while (dr.Read()) {
					SeguimientoEstadoDjaiLna seguimientoestadodjailna = this.loadSeguimientoEstadoDjaiLna(dr);
					seguimientoestadodjailnaList.Add(seguimientoestadodjailna);
				}
				return seguimientoestadodjailnaList;
			} catch (Exception ex) {
				base.setError(ex, _message);
				return seguimientoestadodjailnaList;
			} finally {
				base.closeConnection();
				base.closeCmd(cmd);
				base.closeDataReader(dr);
				base.checkOK();
			}
		}

		/// <summary>
		/// deleteById.
		/// </summary>
		/// <param name="id"></param>
		public int deleteById(int id) {
			SqlCommand cmd = null;
			try {
				cmd = base.getSqlCommandSP("sp_SeguimientoEstadoDjaiLnaDelete");
				cmd.Parameters.AddWithValue("@Id", id);
				return cmd.ExecuteNonQuery();
			} catch (Exception ex) {
				base.setError(ex, _message);
				return -1;
			} finally {
				base.closeConnection();
				base.closeCmd(cmd);
				base.checkOK();
			}
		}


		public int delete(SeguimientoEstadoDjaiLna seguimientoestadodjailna) {
			SqlCommand cmd = null;
			try {
				cmd = base.getSqlCommandSP("sp_SeguimientoEstadoDjaiLnaDelete");
				cmd.Parameters.AddWithValue("@Id", seguimientoestadodjailna.Id);
				return cmd.ExecuteNonQuery();
			} catch (Exception ex) {
				base.setError(ex, _message);
				return -1;
			} finally {
				base.closeConnection();
				base.closeCmd(cmd);
				base.checkOK();
			}
		}



				
		/// <summary>
		/// selectById.
		/// </summary>
		/// <param name="id"></param>
		public SeguimientoEstadoDjaiLna selectById(int id) {
			SqlDataReader dr = null;
			SqlCommand cmd=null;
			try {
				cmd = base.getSqlCommandSP("sp_SeguimientoEstadoDjaiLnaLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Id", id);
				dr = cmd.ExecuteReader();
				// Only the first row is mapped; a key with no row gives null, the same value
				// returned after an error.
				if (dr.Read()) {
					return this.loadSeguimientoEstadoDjaiLna(dr);
				}
				return null;
			} catch (Exception ex) {
				base.setError(ex, _message);
				return null;
			} finally {
				base.closeConnection();
				base.closeCmd(cmd);
				base.closeDataReader(dr);
				base.checkOK();
			}
		}


		/// <summary>
		/// existById
		/// </summary>
		/// <param name="id"></param>
		public bool existById(int id) {
			SqlDataReader dr = null;
			SqlCommand cmd=null;
			try {
				cmd = base.getSqlCommandSP("sp_SeguimientoEstadoDjaiLnaLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Id", id);
				dr = cmd.ExecuteReader();
				// Uses the same primary-key procedure as selectById but only checks whether a
				// first row exists, without mapping any columns.
				if (dr.Read()) {
					return true;
				}
				return false;
			} catch (Exception ex) {
				base.setError(ex, _message);
				return false;
			} finally {
				base.closeConnection();
				base.closeCmd(cmd);
				base.closeDataReader(dr);
				base.checkOK();
			}
		}

		



		/// <summary>
		/// Expects the reader to be positioned on a row that has Id, ParentIdDjai and IdLna
		/// columns; each column is checked for DBNull first, and a null column leaves that property
		/// at the value the constructor gave it.
		/// </summary>
		public SeguimientoEstadoDjaiLna loadSeguimientoEstadoDjaiLna(SqlDataReader dr) {
			SeguimientoEstadoDjaiLna seguimientoestadodjailna = new SeguimientoEstadoDjaiLna();
			if(!Convert.IsDBNull(dr["Id"])){
				seguimientoestadodjailna.Id = Convert.ToInt32(dr["Id"]);
			}
			if(!Convert.IsDBNull(dr["ParentIdDjai"])){
				seguimientoestadodjailna.ParentIdDjai = Convert.ToInt32(dr["ParentIdDjai"]);
			}
			if(!Convert.IsDBNull(dr["IdLna"])){
				seguimientoestadodjailna.IdLna = Convert.ToInt32(dr["IdLna"]);
			}
			return seguimientoestadodjailna;
		}




	}
}
