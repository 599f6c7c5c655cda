/*
 * Reads and writes TiposDocumentos records, each an int Id and a Documento string, through stored
 * procedures, and every method is static. Each method that runs a procedure takes its connection
 * from Configuracion.Connection inside a using block, so the connection and command are disposed
 * when the method returns. Each of these methods also sets a 90-second command timeout. Failures
 * are logged through MyLog and shown in a MessageBox, then turned into a fallback result such as
 * -1 or null. Readers are closed in finally, after the using blocks have already disposed the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;
using Privenex.Util.Crud;
using Privenex.Persistence.Connection;

namespace Privenex.DAO.Seguimiento {
    /// <summary>
    /// Keeps no fields, so every call builds and disposes its own command and shares nothing with
    /// other calls.
    /// </summary>
    public static class TiposDocumentosDA {

		#region Insert Methods
		public static int TiposDocumentosInsert(TiposDocumentos tiposdocumentos) {
			
             try {
                // The connection is taken inside using, so whatever Configuracion.Connection
                // returns is disposed when this block ends.
                using (SqlConnection conn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        // The connection is opened before the command is wired to it, and a
                        // failure to open lands in the catch.
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TiposDocumentosInsert";
                        cmd.CommandTimeout = 90; // 90 Seconds
                        // @Id is an output parameter: the procedure supplies the new key, which is
                        // read back after execution.
                        SqlParameter parameter = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        parameter.Direction = ParameterDirection.Output;
						cmd.Parameters.AddWithValue("@Documento", tiposdocumentos.Documento);
                        SqlParameter paramRet = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        paramRet.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // A positive return code is logged and yields -1 before the output @Id is
                        // read, so the entity's Id keeps its previous value.
                        if (Convert.ToInt32(paramRet.Value) > 0) {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // Writes the generated key into the passed entity and also returns it,
                        // e.g. an output of 17 sets tiposdocumentos.Id to 17 and returns 17.
                        tiposdocumentos.Id = Convert.ToInt32(parameter.Value);
                        return tiposdocumentos.Id;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show is modal, so the calling thread waits until the user closes the
                // dialog before -1 is returned.
                MessageBox.Show(ex.Message, "TiposDocumentosDA->TiposDocumentosInsert");
                return -1;
            } finally {
            }
        }
		#endregion	
		
		#region Update Methods
		public static int TiposDocumentosUpDate(TiposDocumentos tiposdocumentos) {
			
             try {
                using (SqlConnection conn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TiposDocumentosUpdate";
                        cmd.CommandTimeout = 90; // 90 Seconds
                        cmd.Parameters.AddWithValue("@Id", tiposdocumentos.Id);
						cmd.Parameters.AddWithValue("@Documento", tiposdocumentos.Documento);
                        // Returns the affected-row count from ExecuteNonQuery, or -1 from the
                        // catch path.
                        return cmd.ExecuteNonQuery();
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosDA->TiposDocumentosUpDate");
                return -1;
            } finally {
            }
        }
		#endregion
						
		#region Select By Methods
		// <summary>
        // Método que retorna una Lista de Objetos del Tipo TiposDocumentos que tienen un determinado Id1 e Id2 para obtener un <ICRUD>
        // <param name="form"></param>
        // </summary>
		public static List<TiposDocumentos> SelectBy(ICRUD form) {
            // A null form, or one whose two IDs are both -1, means no filter and returns
            // SelectAll; any other pair of IDs is passed to SelectBy(int, int).
            if(form == null) {
                return SelectAll();
            }
            if(form.getID() == -1 && form.getID2() == -1) {
                return SelectAll();
            }    
            return SelectBy(form.getID(), form.getID2());
        }

        public static List<TiposDocumentos> SelectBy(int id1, int id2) {
                return null;
        }
		#endregion
		
		#region Select By Dynamically		
		// <summary>
        // Método que retorna una Lista de Objetos del Tipo TiposDocumentos filtrados por Id y Documento
        // <param name="id"></param>
        // <param name="documento"></param>
        // </summary>
        public static List<TiposDocumentos> SelectBy(int id, string documento) {
            SqlDataReader dr = null;
            try {
                using (SqlConnection conn = Configuracion.Connection) {

                    using (SqlCommand cmd = new SqlCommand()) {
                        conn.Open();
                        // Created inside the using block, so the catch path returns null rather
                        // than a partial list.
                        var tiposdocumentosList = new List<TiposDocumentos>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TiposDocumentosLoadDynamically";
                        cmd.CommandTimeout = 90; // 90 Seconds
						// Both values are sent as given, and the procedure decides how they filter
						// the rows.
						cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@Documento", documento);
                        dr = cmd.ExecuteReader();
                        while (dr.Read()) {
                            TiposDocumentos tiposdocumentos = new TiposDocumentos();
							// A database NULL in Id or Documento leaves that property as new
							// TiposDocumentos() set it; non-null values are converted to int and
							// string.
							if(!Convert.IsDBNull(dr["Id"])) 
								tiposdocumentos.Id = Convert.ToInt32(dr["Id"]);
							if(!Convert.IsDBNull(dr["Documento"])) 
								tiposdocumentos.Documento = dr["Documento"].ToString();
							tiposdocumentosList.Add(tiposdocumentos);
                        }
                        return tiposdocumentosList;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosDA->SelectBy");
                return null;
            } finally {
                // dr is declared outside the using blocks so it can be closed here, after the
                // command and connection have already been disposed.
                if (dr != null) {
                    dr.Close();
                }
            }
        }
		#endregion		
				
		#region Select All Methods
		// <summary>
        // Retorna todos los registros de la tabla Tipos-Documentos
        // </summary>
        public static List<TiposDocumentos> SelectAll() {
            SqlDataReader dr = null;
            try {
                using (SqlConnection conn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        conn.Open();
                        var tiposdocumentosList = new List<TiposDocumentos>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TiposDocumentosLoadAll";
                        cmd.CommandTimeout = 90; // 90 Seconds
                        // Sends no parameters; each returned row is mapped the same way as in
                        // SelectBy and added to the list.
                        dr = cmd.ExecuteReader();
                        while (dr.Read()) {
                            TiposDocumentos tiposdocumentos = new TiposDocumentos();
							if(!Convert.IsDBNull(dr["Id"])) 
								tiposdocumentos.Id = Convert.ToInt32(dr["Id"]);
							if(!Convert.IsDBNull(dr["Documento"])) 
								tiposdocumentos.Documento = dr["Documento"].ToString();
							tiposdocumentosList.Add(tiposdocumentos);
                        }
                        return tiposdocumentosList;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosDA->SelectAll");
                // Returns null rather than an empty list on failure, so a caller can tell a
                // failure from an empty table.
                return null;
            } finally {
                if (dr != null) {
                    dr.Close();
                }
            }
        }
		#endregion
				
		#region Delete By Methods		
        // <summary>
        /// Método que elimina un registro en la Tabla TiposDocumentos de la DB a partir de su PK
        /// <param name="id"></param>
        /// </summary>
        public static int TiposDocumentosDeleteById(int id) {
            try {
                using (SqlConnection conn = Configuracion.Connection) {

                    using (SqlCommand cmd = new SqlCommand()) {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TiposDocumentosDelete";
                        cmd.CommandTimeout = 90; // 90 Seconds
						cmd.Parameters.AddWithValue("@Id", id);
                        // Returns the affected-row count; -1 from the catch path is the failure
                        // signal.
                        return cmd.ExecuteNonQuery();
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosDA->TiposDocumentosDeleteById");
                return -1;
            } finally {
            }
        }
		#endregion
				
		#region Select By Methods	
        // <summary>
        // Método que retorna una fila de acuerdo al Id pasado como parámetro
        // <param name="Id"></param>
        // </summary>
        public static TiposDocumentos TiposDocumentosSelectById(int id) {
            SqlDataReader dr = null;
            try {
                using (SqlConnection conn = Configuracion.Connection) {

                    using (SqlCommand cmd = new SqlCommand()) {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TiposDocumentosLoadByPrimaryKey";
                        cmd.CommandTimeout = 90; // 90 Seconds
						cmd.Parameters.AddWithValue("@Id", id);
                        dr = cmd.ExecuteReader();
                        // Only the first row is mapped, and returning from inside the using blocks
                        // still runs the finally that closes dr.
                        if (dr.Read()) {
                            TiposDocumentos tiposdocumentos = new TiposDocumentos();
							if(!Convert.IsDBNull(dr["Id"])) 
								tiposdocumentos.Id = Convert.ToInt32(dr["Id"]);
							if(!Convert.IsDBNull(dr["Documento"])) 
								tiposdocumentos.Documento = dr["Documento"].ToString();
							return tiposdocumentos;
                        }
                        // When no row matches the key, the result is null, the same value the
                        // catch path returns.
                        return null;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosDA->TiposDocumentos");
                return null;
            } finally {
                if (dr != null) {
                    dr.Close();
                }
            }
        }
		#endregion
        
        #region Exist By Methods
        // <summary>
        // Método que valida la existencia de un registro en la tabla TiposDocumentos, comprobando que exista su PK
        // <param name="id"></param>
        // </summary>
        public static Boolean ExistById(int id) {
            SqlDataReader dr = null;
            try {
                using (SqlConnection conn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Uses the same procedure as TiposDocumentosSelectById; only the presence
                        // of a row is checked and no columns are read.
                        cmd.CommandText = "proc_TiposDocumentosLoadByPrimaryKey";
                        cmd.CommandTimeout = 90; // 90 Seconds
						cmd.Parameters.AddWithValue("@Id", id);
                        dr = cmd.ExecuteReader();
                        if(dr.Read())
                           return true;
                        return false;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosDA->TiposDocumentos");
                return true;
            } finally {
                if (dr != null) {
                    dr.Close();
                }
            }
        }
        #endregion
    }
}
