/*
 * Reads and writes stamp-tracking records only through stored procedures named
 * sp_SeguimientoEstampillasDatos*. Each method that reaches the database gets a command from
 * getSqlCommandSP in DaoBase, runs it, and in finally calls closeConnection, closeCmd,
 * closeDataReader when a reader was used, and checkOK. Exceptions are not rethrown: they go to
 * setError with _message, and the method returns null, -1, false or the list built so far. Every
 * read maps rows through loadSeguimientoEstampillasDatos. Both insert paths read the new key from
 * an output parameter and treat a positive procedure return value as failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Privenex.DAO.Seguimiento.Entities;
using Privenex.Persistence.Connection;
using Privenex.Util.Crud;
using Privenex.Util.Log;


namespace  Privenex.DAO.Seguimiento.DA
{
	public class SeguimientoEstampillasDatosDA : DaoBase{


		public SeguimientoEstampillasDatos selectByDespacho(string despacho) {
	    SqlDataReader dr = null;
	    SqlCommand cmd = null;
	    List<SeguimientoEstampillasDatos> lstSeguimientoEstampillasDatoss = new List<SeguimientoEstampillasDatos>();
	    try {
		     cmd = getSqlCommandSP("sp_SeguimientoEstampillasDatosLoadDynamically");
             cmd.Parameters.AddWithValue("@ID", DBNull.Value);
             cmd.Parameters.AddWithValue("@Despacho", despacho);
             cmd.Parameters.AddWithValue("@FechaLiberacionPlaza", DBNull.Value);
             cmd.Parameters.AddWithValue("@FechaSolicitud", DBNull.Value);
             cmd.Parameters.AddWithValue("@FechaDeRetiro", DBNull.Value);
             cmd.Parameters.AddWithValue("@FechaSolicitudFinalizacion", DBNull.Value);
             cmd.Parameters.AddWithValue("@Urgente", DBNull.Value);
             cmd.Parameters.AddWithValue("@FechaDeFinalizacion", DBNull.Value);
             cmd.Parameters.AddWithValue("@SendMailAlertaNuevaGarantia", DBNull.Value);
             cmd.Parameters.AddWithValue("@SendMailAlertaSolicitudEstampilla", DBNull.Value);
             cmd.Parameters.AddWithValue("@SendMailAlertaFinalizacion", DBNull.Value);
             dr = cmd.ExecuteReader();
		if (dr.Read()){
                return loadSeguimientoEstampillasDatos(dr);
            }
            return null;
	    } catch (Exception err) {
	        setError(err, _message);
	        return null;
	    } finally {
	        // The finally block runs on the early return inside try as well as on the null and
	        // error paths, so the command and reader are released in every case.
	        closeConnection();
	        closeCmd(cmd);
	        closeDataReader(dr);
	        checkOK();
	    }
	}
		//function for insert the SeguimientoEstampillasDatos
		public int insert(SeguimientoEstampillasDatos seguimientoestampillasdatos) {
			// Returns the new ID and also writes it into the passed entity, or returns -1 if the
			// procedure's return value is positive or an exception occurs. A null entity throws at
			// the first property read and ends up as -1.
			SqlCommand cmd = null;
			try {
            cmd = getSqlCommandSP("sp_SeguimientoEstampillasDatosInsert");
                  // Declared as output with no input value; the procedure fills it and the value
                  // is read after execution.
                  SqlParameter ID = cmd.Parameters.Add("@ID", SqlDbType.Int);
                  ID.Direction = ParameterDirection.Output;
                  cmd.Parameters.AddWithValue("@Despacho", seguimientoestampillasdatos.Despacho); 
                 cmd.Parameters.AddWithValue("@FechaLiberacionPlaza", seguimientoestampillasdatos.FechaLiberacionPlaza); 
                 cmd.Parameters.AddWithValue("@FechaSolicitud", seguimientoestampillasdatos.FechaSolicitud); 
                 cmd.Parameters.AddWithValue("@FechaDeRetiro", seguimientoestampillasdatos.FechaDeRetiro); 
                 cmd.Parameters.AddWithValue("@FechaSolicitudFinalizacion", seguimientoestampillasdatos.FechaSolicitudFinalizacion); 
                 cmd.Parameters.AddWithValue("@Urgente", seguimientoestampillasdatos.Urgente); 
                 cmd.Parameters.AddWithValue("@FechaDeFinalizacion", seguimientoestampillasdatos.FechaDeFinalizacion); 
                 cmd.Parameters.AddWithValue("@SendMailAlertaNuevaGarantia", seguimientoestampillasdatos.SendMailAlertaNuevaGarantia); 
                 cmd.Parameters.AddWithValue("@SendMailAlertaSolicitudEstampilla", seguimientoestampillasdatos.SendMailAlertaSolicitudEstampilla); 
                 cmd.Parameters.AddWithValue("@SendMailAlertaFinalizacion", seguimientoestampillasdatos.SendMailAlertaFinalizacion); 
                  // The ReturnValue direction captures the procedure's RETURN status, which the
                  // check below uses to detect failure.
                  SqlParameter returnInsert = cmd.Parameters.Add("@Return", SqlDbType.Int);
                  returnInsert.Direction = ParameterDirection.ReturnValue;
			cmd.ExecuteNonQuery();
			// Example: a return status of 0 goes on to read the new ID, while a status of 1 logs
			// "Error" and returns -1 without touching the entity's ID.
			if( Convert.ToInt32(returnInsert.Value) > 0 ) {
                Logger.Error("Error");
             	return -1;

            }    
        
			// If the output comes back as DBNull, Convert.ToInt32 throws, and the catch plus the
			// final return -1 handle it.
			seguimientoestampillasdatos.ID = Convert.ToInt32(ID.Value);
			return seguimientoestampillasdatos.ID;
			} catch (Exception err) {
				setError(err, _message);
			} finally {
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
			// Reached only through the catch, since every other path inside try returns.
			return -1;
		}

		//function for Update the SeguimientoEstampillasDatos
		public int update(SeguimientoEstampillasDatos seguimientoestampillasdatos) {
			// Sends the entity's ID to pick the row and every other field as its new value.
			// Returns the affected-row count from ExecuteNonQuery, or -1 after an exception,
			// including one from a null entity.
			SqlCommand cmd = null;
			try {
            cmd = getSqlCommandSP("sp_SeguimientoEstampillasDatosUpdate");
			cmd.Parameters.AddWithValue("@ID", seguimientoestampillasdatos.ID); 
                 cmd.Parameters.AddWithValue("@Despacho", seguimientoestampillasdatos.Despacho); 
                 cmd.Parameters.AddWithValue("@FechaLiberacionPlaza", seguimientoestampillasdatos.FechaLiberacionPlaza); 
                 cmd.Parameters.AddWithValue("@FechaSolicitud", seguimientoestampillasdatos.FechaSolicitud); 
                 cmd.Parameters.AddWithValue("@FechaDeRetiro", seguimientoestampillasdatos.FechaDeRetiro); 
                 cmd.Parameters.AddWithValue("@FechaSolicitudFinalizacion", seguimientoestampillasdatos.FechaSolicitudFinalizacion); 
                 cmd.Parameters.AddWithValue("@Urgente", seguimientoestampillasdatos.Urgente); 
                 cmd.Parameters.AddWithValue("@FechaDeFinalizacion", seguimientoestampillasdatos.FechaDeFinalizacion); 
                 cmd.Parameters.AddWithValue("@SendMailAlertaNuevaGarantia", seguimientoestampillasdatos.SendMailAlertaNuevaGarantia); 
                 cmd.Parameters.AddWithValue("@SendMailAlertaSolicitudEstampilla", seguimientoestampillasdatos.SendMailAlertaSolicitudEstampilla); 
                 cmd.Parameters.AddWithValue("@SendMailAlertaFinalizacion", seguimientoestampillasdatos.SendMailAlertaFinalizacion); 
 			return cmd.ExecuteNonQuery();
			} catch (Exception err) {
				setError(err, _message);
			} finally {			
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
			return -1;
		}

			
		/// <summary>
		/// Whatever form holds, including null, the result is selectAll's full list. Both branches
		/// of the ID test and the null fallthrough make the same call, so getID and getID2 only
		/// decide which branch runs.
		/// </summary>
		public List<SeguimientoEstampillasDatos> selectBy(ICRUD form) {
			if(form != null)
	        {
	            if(form.getID() != -1 || form.getID2() != -1)
	            {	                
	            	return selectAll();	                 
	            }
	            else
	                return selectAll();
	        }
	        return selectAll();
		}

		/// <summary>
		/// Returns null without any query, so callers must handle a null list.
		/// </summary>
		public static List<SeguimientoEstampillasDatos> selectBy(int id1, int id2) {
			return null;
		}

		//function for obtaint the returnvalues 
		public SeguimientoEstampillasDatos create(int id, string despacho, DateTime fechaliberacionplaza, DateTime fechasolicitud, DateTime fechaderetiro, DateTime fechasolicitudfinalizacion, int urgente, DateTime fechadefinalizacion, int sendmailalertanuevagarantia, int sendmailalertasolicitudestampilla, int sendmailalertafinalizacion) {
			// Calls the same insert procedure as insert, but from loose arguments, then reads the
			// new row back through selectById. Returns null when the return status is positive or
			// an exception occurs.
			SqlCommand cmd = null;
			try {
			cmd = getSqlCommandSP("sp_SeguimientoEstampillasDatosInsert");
			SqlParameter ID = cmd.Parameters.Add("@ID", SqlDbType.Int);
			ID.Direction = ParameterDirection.Output;
			cmd.Parameters.AddWithValue("@Despacho", despacho); 
			cmd.Parameters.AddWithValue("@FechaLiberacionPlaza", fechaliberacionplaza); 
			cmd.Parameters.AddWithValue("@FechaSolicitud", fechasolicitud); 
			cmd.Parameters.AddWithValue("@FechaDeRetiro", fechaderetiro); 
			cmd.Parameters.AddWithValue("@FechaSolicitudFinalizacion", fechasolicitudfinalizacion); 
			cmd.Parameters.AddWithValue("@Urgente", urgente); 
			cmd.Parameters.AddWithValue("@FechaDeFinalizacion", fechadefinalizacion); 
			cmd.Parameters.AddWithValue("@SendMailAlertaNuevaGarantia", sendmailalertanuevagarantia); 
			cmd.Parameters.AddWithValue("@SendMailAlertaSolicitudEstampilla", sendmailalertasolicitudestampilla); 
			cmd.Parameters.AddWithValue("@SendMailAlertaFinalizacion", sendmailalertafinalizacion); 
			SqlParameter returnInsert = cmd.Parameters.Add("@Return", SqlDbType.Int);
				returnInsert.Direction = ParameterDirection.ReturnValue;
			cmd.ExecuteNonQuery();
			if( Convert.ToInt32(returnInsert.Value) > 0 ) {
                Logger.Error("Error");
             	return null;

            }          
			// selectById runs inside this try, so its own cleanup finishes before this method's
			// finally runs. The result is the row as stored, not the arguments passed in.
			return selectById(Convert.ToInt32(ID.Value));
			} catch (Exception err) {
				setError(err, _message);
				return null;
			} finally {
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
		}

		//function for selectbyfilters 
		public List<SeguimientoEstampillasDatos> selectBy(int id, string despacho, DateTime fechaliberacionplaza, DateTime fechasolicitud, DateTime fechaderetiro, DateTime fechasolicitudfinalizacion, int urgente, DateTime fechadefinalizacion, int sendmailalertanuevagarantia, int sendmailalertasolicitudestampilla, int sendmailalertafinalizacion) {
			// Passes every argument as a filter to the dynamic-load procedure. Because these are
			// value types, no filter can be DBNull here, unlike selectByDespacho; urgente, for
			// example, is always sent with a concrete value such as 0. Returns every row the
			// procedure yields.
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<SeguimientoEstampillasDatos> lstSeguimientoEstampillasDatoss = new List<SeguimientoEstampillasDatos>();
			try {
				cmd = getSqlCommandSP("sp_SeguimientoEstampillasDatosLoadDynamically");
			cmd.Parameters.AddWithValue("@ID", id);
			cmd.Parameters.AddWithValue("@Despacho", despacho);
			cmd.Parameters.AddWithValue("@FechaLiberacionPlaza", fechaliberacionplaza);
			cmd.Parameters.AddWithValue("@FechaSolicitud", fechasolicitud);
			cmd.Parameters.AddWithValue("@FechaDeRetiro", fechaderetiro);
			cmd.Parameters.AddWithValue("@FechaSolicitudFinalizacion", fechasolicitudfinalizacion);
			cmd.Parameters.AddWithValue("@Urgente", urgente);
			cmd.Parameters.AddWithValue("@FechaDeFinalizacion", fechadefinalizacion);
			cmd.Parameters.AddWithValue("@SendMailAlertaNuevaGarantia", sendmailalertanuevagarantia);
			cmd.Parameters.AddWithValue("@SendMailAlertaSolicitudEstampilla", sendmailalertasolicitudestampilla);
			cmd.Parameters.AddWithValue("@SendMailAlertaFinalizacion", sendmailalertafinalizacion);
			dr = cmd.ExecuteReader();
			while (dr.Read()) {
				SeguimientoEstampillasDatos seguimientoestampillasdatos = loadSeguimientoEstampillasDatos(dr);
				lstSeguimientoEstampillasDatoss.Add(seguimientoestampillasdatos);
			}
			return lstSeguimientoEstampillasDatoss;
			} catch (Exception err) {
				setError(err, _message);
				// Any rows added before the failure stay in the list, so an error can return a
				// partial list rather than null.
				return lstSeguimientoEstampillasDatoss;
			} finally {
				closeConnection();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
			}
		}

		//function for obtaint all SeguimientoEstampillasDatos
		public List<SeguimientoEstampillasDatos> selectAll() {
			// Takes no parameters and returns the rows in the order the procedure yields them. The
			// result is an empty list when there are no rows and a partial list on error, but
			// never null.
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<SeguimientoEstampillasDatos> lstSeguimientoEstampillasDatoss = new List<SeguimientoEstampillasDatos>();
			try {
				cmd = getSqlCommandSP("sp_SeguimientoEstampillasDatosLoadAll");
				dr = cmd.ExecuteReader();
				while (dr.Read()) {
					SeguimientoEstampillasDatos seguimientoestampillasdatos  = loadSeguimientoEstampillasDatos(dr);
					lstSeguimientoEstampillasDatoss.Add(seguimientoestampillasdatos);
				}
				return lstSeguimientoEstampillasDatoss;
			} catch (Exception err) {
				setError(err, _message);
				return lstSeguimientoEstampillasDatoss;
			} finally {
				closeConnection();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
			}
		}

		//function for Delete by int 
		public int deleteById(int id){
			// Returns the affected-row count from ExecuteNonQuery, or -1 when an exception occurs.
			SqlCommand cmd = null;
			try {
				cmd = getSqlCommandSP("sp_SeguimientoEstampillasDatosDelete");
				cmd.Parameters.AddWithValue("@ID", id);
				return cmd.ExecuteNonQuery();
			} catch (Exception err) {
				setError(err, _message);
				return -1;
			} finally {			
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
		}

		//function for Delete by object
		public int delete(SeguimientoEstampillasDatos seguimientoestampillasdatos){
			// Only the entity's ID is used. A null entity throws inside try and returns -1, the
			// same result as a database error.
			SqlCommand cmd = null;
			try {
				cmd = getSqlCommandSP("sp_SeguimientoEstampillasDatosDelete");
				cmd.Parameters.AddWithValue("@ID", seguimientoestampillasdatos.ID);
				return cmd.ExecuteNonQuery();
			} catch (Exception err) {
				setError(err, _message);
				return -1;
			} finally {			
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
		}

		//function for select by id the SeguimientoEstampillasDatos
		public SeguimientoEstampillasDatos selectById(int id) {
		    // Returns the first row for the key, or null. Null covers both a missing row and an
		    // exception, so callers cannot tell the two apart from the result alone.
		    SqlDataReader dr = null;
		    SqlCommand cmd = null;
		    try {
		        cmd = getSqlCommandSP("sp_SeguimientoEstampillasDatosLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@ID", id);
		        dr = cmd.ExecuteReader();
		        if (dr.Read()){
		            return loadSeguimientoEstampillasDatos(dr);
		        }
		        return null;
		    } catch (Exception err) {
		        setError(err, _message);
		        return null;
		    } finally {
		        closeConnection();
		        closeCmd(cmd);
		        closeDataReader(dr);
		        checkOK();
		    }
		}

		//function for exist by id the SeguimientoEstampillasDatos
		public bool existById(int id) {
		    // Returns true as soon as the key procedure yields a row. False is returned both for a
		    // missing row and after an exception, so false does not by itself prove the row is
		    // absent.
		    SqlDataReader dr = null;
		    SqlCommand cmd = null;
		    try {
		        cmd = getSqlCommandSP("sp_SeguimientoEstampillasDatosLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@ID", id);
		        dr = cmd.ExecuteReader();
		        if (dr.Read()){
		            return true;
		        }
		        return false;
		    } catch (Exception err) {
		        setError(err, _message);
		        return false;
		    } finally {
		        closeConnection();
		        closeCmd(cmd);
		        closeDataReader(dr);
		        checkOK();
		    }
		}

		//function for load the SeguimientoEstampillasDatos
		public SeguimientoEstampillasDatos loadSeguimientoEstampillasDatos(SqlDataReader dr)
		{
			// Expects a reader already positioned on a row by a successful Read. A NULL column
			// leaves that property at the entity's default. A column the procedure does not return
			// makes the indexer throw, and the caller's catch turns that into null or a partial
			// list.
			SeguimientoEstampillasDatos seguimientoestampillasdatos = new SeguimientoEstampillasDatos();
			if(!Convert.IsDBNull(dr["ID"]))
				seguimientoestampillasdatos.ID = Convert.ToInt32(dr["ID"]);
			if(!Convert.IsDBNull(dr["Despacho"]))
				seguimientoestampillasdatos.Despacho = dr["Despacho"].ToString();
			if(!Convert.IsDBNull(dr["FechaLiberacionPlaza"]))
				seguimientoestampillasdatos.FechaLiberacionPlaza = Convert.ToDateTime(dr["FechaLiberacionPlaza"]);
			if(!Convert.IsDBNull(dr["FechaSolicitud"]))
				seguimientoestampillasdatos.FechaSolicitud = Convert.ToDateTime(dr["FechaSolicitud"]);
			if(!Convert.IsDBNull(dr["FechaDeRetiro"]))
				seguimientoestampillasdatos.FechaDeRetiro = Convert.ToDateTime(dr["FechaDeRetiro"]);
			if(!Convert.IsDBNull(dr["FechaSolicitudFinalizacion"]))
				seguimientoestampillasdatos.FechaSolicitudFinalizacion = Convert.ToDateTime(dr["FechaSolicitudFinalizacion"]);
			if(!Convert.IsDBNull(dr["Urgente"]))
				seguimientoestampillasdatos.Urgente = Convert.ToInt32(dr["Urgente"]);
			if(!Convert.IsDBNull(dr["FechaDeFinalizacion"]))
				seguimientoestampillasdatos.FechaDeFinalizacion = Convert.ToDateTime(dr["FechaDeFinalizacion"]);
			if(!Convert.IsDBNull(dr["SendMailAlertaNuevaGarantia"]))
				seguimientoestampillasdatos.SendMailAlertaNuevaGarantia = Convert.ToInt32(dr["SendMailAlertaNuevaGarantia"]);
			if(!Convert.IsDBNull(dr["SendMailAlertaSolicitudEstampilla"]))
				seguimientoestampillasdatos.SendMailAlertaSolicitudEstampilla = Convert.ToInt32(dr["SendMailAlertaSolicitudEstampilla"]);
			if(!Convert.IsDBNull(dr["SendMailAlertaFinalizacion"]))
				seguimientoestampillasdatos.SendMailAlertaFinalizacion = Convert.ToInt32(dr["SendMailAlertaFinalizacion"]);
			return seguimientoestampillasdatos;
		}
	}
}
