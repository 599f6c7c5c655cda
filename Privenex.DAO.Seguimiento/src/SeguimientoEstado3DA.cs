/*
 * Reads and writes SeguimientoEstado3 records through SQL Server stored procedures, using a fresh
 * connection from Configuracion.Connection for each call. Each database method opens the
 * connection and builds a stored-procedure command with a 90-second timeout. It binds parameters
 * by name, then either executes the command or maps reader rows onto new SeguimientoEstado3
 * objects column by column. Nothing is kept between calls, so the methods can be called in any
 * order. Methods that touch the database catch every exception, log it through MyLog and show it
 * in a message box, then return -1 for counts and codes or null for lookups and lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.Util.Crud;
namespace Privenex.DAO.Seguimiento
{
	/// <summary>
	/// Static and stateless: callers never create an instance. Each database call owns its own
	/// connection and command, and the using blocks dispose both before the method returns, early
	/// returns included.
	/// </summary>
	public static  class SeguimientoEstado3DA
	{
		/// <summary>
		/// this method insert a SeguimientoEstado3 to the database and return a Integer 
		/// </summary>
		/// <param name="seguimientoestado3" >SeguimientoEstado3</param>
		/// <returns>Integer</returns>
		public static int SeguimientoEstado3Insert (SeguimientoEstado3 seguimientoestado3){
	 	     // The outcome comes back through the procedure's RETURN value rather than through
	 	     // rows. A positive RETURN is logged and reported as -1, and any other value is passed
	 	     // back unchanged, so a RETURN of 0 yields 0.
	 	     try{			   
                using(SqlConnection con = Configuracion.Connection){
					using(SqlCommand sqlCom = new SqlCommand()){
						// The connection is opened before the command is configured. The inner
						// using disposes the command first, then the outer one closes the
						// connection.
						con.Open();
						sqlCom.Connection = con;
						sqlCom.CommandType = CommandType.StoredProcedure;
						sqlCom.CommandText = "proc_SeguimientoEstado3Insert";
						sqlCom.CommandTimeout = 90;
						// Every property is bound by name to the procedure parameter of the same
						// name, and AddWithValue infers each SQL type from the property's runtime
						// value.
						sqlCom.Parameters.AddWithValue("@Id", seguimientoestado3.Id);
						sqlCom.Parameters.AddWithValue("@Carpeta", seguimientoestado3.Carpeta);
						sqlCom.Parameters.AddWithValue("@Descripcion", seguimientoestado3.Descripcion);
						sqlCom.Parameters.AddWithValue("@FechaCreacion", seguimientoestado3.FechaCreacion);
						sqlCom.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado3.UsuarioIdCreacion);
						sqlCom.Parameters.AddWithValue("@FechaModificacion", seguimientoestado3.FechaModificacion);
						sqlCom.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado3.UsuarioIdModificacion);
						sqlCom.Parameters.AddWithValue("@GrupoId", seguimientoestado3.GrupoId);
                        // This parameter is marked ReturnValue, so once ExecuteNonQuery finishes
                        // its Value holds the integer from the procedure's RETURN statement.
                        SqlParameter retorno = sqlCom.Parameters.Add("@Return", SqlDbType.Int);
                        retorno.Direction = ParameterDirection.ReturnValue;
						sqlCom.ExecuteNonQuery();
						if(Convert.ToInt32(retorno.Value) > 0){
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        return Convert.ToInt32(retorno.Value);
					}
				}
            }
            catch (Exception ex){
            	// Any exception lands here, from a failed Open or a command that exceeds the
            	// 90-second timeout. It is logged and shown in a message box captioned with the
            	// class and method name, then reported as -1.
            	MyLog.getLog().Error("Error:" + ex.Message);
            	MessageBox.Show(ex.Message, "SeguimientoEstado3DA->SeguimientoEstado3Insert");
                return -1;
            }
		}
		/// <summary>
		/// this method update a SeguimientoEstado3 in the database and return a Integer
		/// </summary>
		/// <param name="seguimientoestado3" >SeguimientoEstado3</param>
		/// <returns>Integer</returns>
		public static int SeguimientoEstado3UpDate (SeguimientoEstado3 seguimientoestado3){
            // Sends the same eight properties as the insert, creation fields included, to the
            // update procedure. It returns the row count that ExecuteNonQuery reports, or -1 after
            // a caught exception.
            try{
				using(SqlConnection con = Configuracion.Connection){
					using(SqlCommand sqlCom = new SqlCommand()){
						con.Open();
						sqlCom.Connection = con;
						sqlCom.CommandType = CommandType.StoredProcedure;
						sqlCom.CommandText = "proc_SeguimientoEstado3Update";
						sqlCom.CommandTimeout = 90;
						sqlCom.Parameters.AddWithValue("@Id", seguimientoestado3.Id);
						sqlCom.Parameters.AddWithValue("@Carpeta", seguimientoestado3.Carpeta);
						sqlCom.Parameters.AddWithValue("@Descripcion", seguimientoestado3.Descripcion);
						sqlCom.Parameters.AddWithValue("@FechaCreacion", seguimientoestado3.FechaCreacion);
						sqlCom.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado3.UsuarioIdCreacion);
						sqlCom.Parameters.AddWithValue("@FechaModificacion", seguimientoestado3.FechaModificacion);
						sqlCom.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado3.UsuarioIdModificacion);
						sqlCom.Parameters.AddWithValue("@GrupoId", seguimientoestado3.GrupoId);
						return sqlCom.ExecuteNonQuery();
					}
				}
            }
            catch(Exception ex){
            	MyLog.getLog().Error("Error:" + ex.Message);
            	MessageBox.Show(ex.Message, "SeguimientoEstado3DA->SeguimientoEstado3UpDate");
                return -1;
            }
		}
		/// <summary>
		/// this method returns a list of SeguimientoEstado3 with the selected parameter
		/// </summary>
		/// <returns>List of SeguimientoEstado3</returns>
		public static List<SeguimientoEstado3> SelectBy(Privenex.Util.Crud.ICRUD form){
			// A null form means no selection criteria, so every record is loaded through
			// SelectAll. Otherwise the form's two ids go to the two-int overload.
			if(form == null){
				return SelectAll();
			}else{
				return SelectBy(form.getID(), form.getID2());
			}
		}
		/// <summary>
		/// this method returns null
		/// </summary>
		/// <returns>null</returns>
		public static List<SeguimientoEstado3> SelectBy(int id1, int id2){
			return null;
		}
		/// <summary>
		/// this method returns a list of SeguimientoEstado3 
		/// </summary>
		/// <returns>List of SeguimientoEstado3</returns>
		public static List<SeguimientoEstado3> SelectBy(int id,String carpeta,String descripcion,DateTime fechacreacion,Decimal usuarioidcreacion,DateTime fechamodificacion,Decimal usuarioidmodificacion,Decimal grupoid){
			// The reader is declared outside the try so that the finally block can reach it and
			// close it on both the success path and the exception path.
			SqlDataReader Dr = null;
			try{
                using(SqlConnection con = Configuracion.Connection)
				{
				 	using(SqlCommand sqlCom = new SqlCommand())
					{
						con.Open();
						// The list is created only after Open succeeds. A connection failure
						// therefore ends in the catch and returns null, while an empty list means
						// the procedure ran and returned no rows.
						List<SeguimientoEstado3> seguimientoestado3List = new List<SeguimientoEstado3>();
						sqlCom.Connection = con;
						sqlCom.CommandType = CommandType.StoredProcedure;
						sqlCom.CommandText = "proc_SeguimientoEstado3LoadDynamically";
						sqlCom.CommandTimeout = 90;
						// Every argument is passed on unchanged, including defaults such as 0 or
						// DateTime.MinValue. Which of them actually narrow the rows is decided
						// inside the procedure, not here.
						sqlCom.Parameters.AddWithValue("@Id",id);
						sqlCom.Parameters.AddWithValue("@Carpeta",carpeta);
						sqlCom.Parameters.AddWithValue("@Descripcion",descripcion);
						sqlCom.Parameters.AddWithValue("@FechaCreacion",fechacreacion);
						sqlCom.Parameters.AddWithValue("@UsuarioIdCreacion",usuarioidcreacion);
						sqlCom.Parameters.AddWithValue("@FechaModificacion",fechamodificacion);
						sqlCom.Parameters.AddWithValue("@UsuarioIdModificacion",usuarioidmodificacion);
						sqlCom.Parameters.AddWithValue("@GrupoId",grupoid);

						
				    	// The reader streams rows one at a time. Each row becomes a new object, so
				    	// the list holds rows in the order the procedure returned them.
				    	Dr = sqlCom.ExecuteReader();
				    	while (Dr.Read())
				    	{
					         SeguimientoEstado3 seguimientoestado3 = new SeguimientoEstado3();
							// A column is copied only when it is not DBNull, so a NULL leaves that
							// property at the value the SeguimientoEstado3 constructor gave it.
							// Columns are looked up by name, so a result set missing one of them
							// throws IndexOutOfRangeException and ends in the catch.
							if(!Convert.IsDBNull(Dr["Id"])){seguimientoestado3.Id = Convert.ToInt32(Dr["Id"]);}
							if(!Convert.IsDBNull(Dr["Carpeta"])){seguimientoestado3.Carpeta = Dr["Carpeta"].ToString();}
							if(!Convert.IsDBNull(Dr["Descripcion"])){seguimientoestado3.Descripcion = Dr["Descripcion"].ToString();}
							if(!Convert.IsDBNull(Dr["FechaCreacion"])){seguimientoestado3.FechaCreacion = Convert.ToDateTime(Dr["FechaCreacion"]);}
							if(!Convert.IsDBNull(Dr["UsuarioIdCreacion"])){seguimientoestado3.UsuarioIdCreacion = Convert.ToDecimal(Dr["UsuarioIdCreacion"]);}
							if(!Convert.IsDBNull(Dr["FechaModificacion"])){seguimientoestado3.FechaModificacion = Convert.ToDateTime(Dr["FechaModificacion"]);}
							if(!Convert.IsDBNull(Dr["UsuarioIdModificacion"])){seguimientoestado3.UsuarioIdModificacion = Convert.ToDecimal(Dr["UsuarioIdModificacion"]);}
							if(!Convert.IsDBNull(Dr["GrupoId"])){seguimientoestado3.GrupoId = Convert.ToDecimal(Dr["GrupoId"]);}

							seguimientoestado3List.Add(seguimientoestado3);
				    	}
				    	
				    	// Returning from inside the using blocks disposes the command and
				    	// connection first. After that, the finally block closes the reader.
				    	return seguimientoestado3List;
					}
				}
            }
            catch (Exception ex){
            	// On failure the caller gets null rather than a list, so a result must be checked
            	// for null before it is iterated.
            	MyLog.getLog().Error("Error:" + ex.Message);
            	MessageBox.Show(ex.Message, "SeguimientoEstado3DA->SelectBy");
                return null;
            }
            finally{
			    if (Dr != null){
			        Dr.Close();
			    }
            }
		}
		/// <summary>
		/// this method returns a list of SeguimientoEstado3  
		/// </summary>
		/// <returns>List of SeguimientoEstado3</returns>
		public static List<SeguimientoEstado3> SelectAll(){
			// Uses the same DBNull-guarded, name-based row mapping as the filtered SelectBy, but
			// the load-all procedure takes no parameters.
			SqlDataReader Dr = null;
			try{
                using(SqlConnection con = Configuracion.Connection){
				 	using(SqlCommand sqlCom = new SqlCommand()){
						con.Open();
						List<SeguimientoEstado3> seguimientoestado3List = new List<SeguimientoEstado3>();
						sqlCom.Connection = con;
						sqlCom.CommandType = CommandType.StoredProcedure;
						sqlCom.CommandText = "proc_SeguimientoEstado3LoadAll";
						sqlCom.CommandTimeout = 90;
						
				    	// The command has no parameters, so each row the procedure returns is
				    	// added to the list.
				    	Dr = sqlCom.ExecuteReader();
				    	while (Dr.Read()){
					         SeguimientoEstado3 seguimientoestado3 = new SeguimientoEstado3();
							if(!Convert.IsDBNull(Dr["Id"])){seguimientoestado3.Id = Convert.ToInt32(Dr["Id"]);}
							if(!Convert.IsDBNull(Dr["Carpeta"])){seguimientoestado3.Carpeta = Dr["Carpeta"].ToString();}
							if(!Convert.IsDBNull(Dr["Descripcion"])){seguimientoestado3.Descripcion = Dr["Descripcion"].ToString();}
							if(!Convert.IsDBNull(Dr["FechaCreacion"])){seguimientoestado3.FechaCreacion = Convert.ToDateTime(Dr["FechaCreacion"]);}
							if(!Convert.IsDBNull(Dr["UsuarioIdCreacion"])){seguimientoestado3.UsuarioIdCreacion = Convert.ToDecimal(Dr["UsuarioIdCreacion"]);}
							if(!Convert.IsDBNull(Dr["FechaModificacion"])){seguimientoestado3.FechaModificacion = Convert.ToDateTime(Dr["FechaModificacion"]);}
							if(!Convert.IsDBNull(Dr["UsuarioIdModificacion"])){seguimientoestado3.UsuarioIdModificacion = Convert.ToDecimal(Dr["UsuarioIdModificacion"]);}
							if(!Convert.IsDBNull(Dr["GrupoId"])){seguimientoestado3.GrupoId = Convert.ToDecimal(Dr["GrupoId"]);}

							seguimientoestado3List.Add(seguimientoestado3);
				    	}
				    	return seguimientoestado3List;
					}
				}
            }
            catch (Exception ex){
            	// As in SelectBy, a failure returns null, while a successful call with no rows
            	// returns an empty list.
            	MyLog.getLog().Error("Error:" + ex.Message);
            	MessageBox.Show(ex.Message, "SeguimientoEstado3DA->SelectAll");
                return null;
            }finally{
			    if (Dr != null){
			        Dr.Close();
			    }
            }
		}
		
		/// <summary>
		/// this method Delete a SeguimientoEstado3 in the database
		/// </summary>
		/// <returns>int</returns>
		public static int SeguimientoEstado3DeleteById(int id){
			// Deletes by Id alone and returns the row count from ExecuteNonQuery. After a caught
			// exception it returns -1.
			try{
                using(SqlConnection con = Configuracion.Connection){
					using(SqlCommand sqlCom = new SqlCommand()){
						con.Open();
						sqlCom.Connection = con;
						sqlCom.CommandType = CommandType.StoredProcedure;
						sqlCom.CommandText = "proc_SeguimientoEstado3Delete";
						sqlCom.CommandTimeout = 90;
						// The Id is the only parameter, so matching rows is left entirely to the
						// delete procedure.
						sqlCom.Parameters.AddWithValue("@Id", id);
						return sqlCom.ExecuteNonQuery();
					}
				}
            }
            catch (Exception ex){
            	MyLog.getLog().Error("Error:" + ex.Message);
            	MessageBox.Show(ex.Message, "SeguimientoEstado3DA->SeguimientoEstado3DeleteById");
                return -1;
            }
        }
		/// <summary>
		/// this method return a SeguimientoEstado3
		/// </summary>
		/// <returns>SeguimientoEstado3</returns>
		public static SeguimientoEstado3 SeguimientoEstado3SelectById(int id){
			// Looks up a single record through the primary-key procedure. At most the first row is
			// read and any further rows are ignored.
			SqlDataReader Dr = null;
			try{
                using(SqlConnection con = Configuracion.Connection){
					using(SqlCommand sqlCom = new SqlCommand()){
						con.Open();
						sqlCom.Connection = con;
						sqlCom.CommandType = CommandType.StoredProcedure;
						sqlCom.CommandText = "proc_SeguimientoEstado3LoadByPrimaryKey";
						sqlCom.CommandTimeout = 90;
						sqlCom.Parameters.AddWithValue("@Id", id);
                        
						Dr = sqlCom.ExecuteReader();
						// If is used instead of while because only one record is expected. When no
						// row comes back, the method returns null, the same value a caught
						// exception produces.
						if (Dr.Read()){
					        SeguimientoEstado3 seguimientoestado3 = new SeguimientoEstado3();
						    // The mapping matches the list methods, so a NULL column leaves the
						    // constructor's value for that property.
						    if(!Convert.IsDBNull(Dr["Id"])){seguimientoestado3.Id = Convert.ToInt32(Dr["Id"]);}
							if(!Convert.IsDBNull(Dr["Carpeta"])){seguimientoestado3.Carpeta = Dr["Carpeta"].ToString();}
							if(!Convert.IsDBNull(Dr["Descripcion"])){seguimientoestado3.Descripcion = Dr["Descripcion"].ToString();}
							if(!Convert.IsDBNull(Dr["FechaCreacion"])){seguimientoestado3.FechaCreacion = Convert.ToDateTime(Dr["FechaCreacion"]);}
							if(!Convert.IsDBNull(Dr["UsuarioIdCreacion"])){seguimientoestado3.UsuarioIdCreacion = Convert.ToDecimal(Dr["UsuarioIdCreacion"]);}
							if(!Convert.IsDBNull(Dr["FechaModificacion"])){seguimientoestado3.FechaModificacion = Convert.ToDateTime(Dr["FechaModificacion"]);}
							if(!Convert.IsDBNull(Dr["UsuarioIdModificacion"])){seguimientoestado3.UsuarioIdModificacion = Convert.ToDecimal(Dr["UsuarioIdModificacion"]);}
							if(!Convert.IsDBNull(Dr["GrupoId"])){seguimientoestado3.GrupoId = Convert.ToDecimal(Dr["GrupoId"]);}
							return seguimientoestado3;
						}else{
							return null;
						}						
					}
				}
            }
            catch (Exception ex){
            	MyLog.getLog().Error("Error:" + ex.Message);
            	MessageBox.Show(ex.Message, "SeguimientoEstado3DA->SeguimientoEstado3");
                return null;
            }
            finally{
			    if (Dr != null){
			        Dr.Close();
			    }
            }
		}
		/// <summary>
		/// this method returns TRUE if a SeguimientoEstado3 exist, else FALSE
		/// </summary>
		/// <returns>Boolean</returns>
		public static Boolean ExistById(int id){
			// Runs the same primary-key procedure as SeguimientoEstado3SelectById. It only checks
			// whether a first row exists and reads no columns.
			SqlDataReader Dr = null;
			try{
                using(SqlConnection con = Configuracion.Connection){
					using(SqlCommand sqlCom = new SqlCommand()){
						con.Open();
						sqlCom.Connection = con;
						sqlCom.CommandType = CommandType.StoredProcedure;
						sqlCom.CommandText = "proc_SeguimientoEstado3LoadByPrimaryKey";
						sqlCom.CommandTimeout = 90;
						sqlCom.Parameters.AddWithValue("@Id", id);

						Dr = sqlCom.ExecuteReader();
						// Read returns true as soon as one row is available, so the answer does
						// not depend on how many rows the procedure returns.
						if (Dr.Read()){
							return true;
						}else{
							return false;
						}
					}
				}
            }
            catch (Exception ex){
            	MyLog.getLog().Error("Error:" + ex.Message);
            	MessageBox.Show(ex.Message, "SeguimientoEstado3DA->SeguimientoEstado3");
                return true;
            }finally{
			    // The finally block closes the reader after the using blocks have already disposed
			    // the connection, on both the true and the false path.
			    if (Dr != null){
			        Dr.Close();
			    }
            }
		}
	}
}
