/*
 * Maps SeguimientoEstado10 objects to and from the database through stored procedures: insert,
 * update, load all, load by id, delete by id and an existence check. Each method gets its own
 * connection from Configuracion.Connection, runs one procedure with a 90-second timeout, and
 * disposes of connection and command through using blocks, so the static class keeps no state
 * between calls and the methods can be called in any order. Reads copy a column onto a new object
 * only when it is not DBNull. Exceptions are caught in each method, logged through MyLog, shown in
 * a MessageBox and turned into a sentinel return (-1, null or true), so they are not rethrown to
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using TalsaNia.Dao;
using Privenex.Util.Log;


namespace  Privenex.DAO.Seguimiento{
	/// <summary>
	/// Descripci®®n breve de SeguimientoEstado10DA.
	/// </summary>
	public static class SeguimientoEstado10DA{
	    /// <summary>
	    /// Permite insertar en la base de datos
	    /// </summary>
	    /// <param name="seguimientoestado10">Objeto</param>
	    /// <returns>devuelve el id insertado </returns>
		public  static int SeguimientoEstado10Insert(SeguimientoEstado10 seguimientoestado10){
			// Any exception raised while connecting, adding parameters or executing is caught
			// below and becomes -1, the same value returned for a positive procedure result, so -1
			// alone does not tell a caller which of the two happened.
			try {
				// The connection is disposed when this block ends, including on the returns made
				// inside it.
				using (SqlConnection con = Configuracion.Connection) {

					using (var command = new SqlCommand()) {
						// Opened before execution because running a command on a closed connection
						// throws InvalidOperationException, which the catch would turn into -1.
						con.Open();
						// Asociamos la coneccion
						command.Connection = con;
						// Detallamos que es un procedimiento almacenado
						command.CommandType = System.Data.CommandType.StoredProcedure;
						// Asignamos el nombre del procedimiento almacenado
						command.CommandText = "proc_SeguimientoEstado10Insert";
						// Timeout is in seconds; a procedure running longer raises a SqlException
						// that ends in the catch block.
						command.CommandTimeout = 90;
						// Creamos los parametros

											command.Parameters.AddWithValue("@Id",seguimientoestado10.Id);
											// With CommandType.StoredProcedure the parameters bind
											// by name, so each name here must match a parameter
											// declared by the procedure; the non-date fields are
											// sent as they are.
											command.Parameters.AddWithValue("@Carpeta",seguimientoestado10.Carpeta);
											command.Parameters.AddWithValue("@Descripcion",seguimientoestado10.Descripcion);
											command.Parameters.AddWithValue("@FechaCreacion",seguimientoestado10.FechaCreacion);
											command.Parameters.AddWithValue("@UsuarioIdCreacion",seguimientoestado10.UsuarioIdCreacion);
											command.Parameters.AddWithValue("@FechaModificacion",seguimientoestado10.FechaModificacion);
											command.Parameters.AddWithValue("@UsuarioIdModificacion",seguimientoestado10.UsuarioIdModificacion);
											command.Parameters.AddWithValue("@GrupoId",seguimientoestado10.GrupoId);
											command.Parameters.AddWithValue("@Block",seguimientoestado10.Block);
											command.Parameters.AddWithValue("@UserBlock",seguimientoestado10.UserBlock);
				                                               // Null dates are replaced by DBNull.Value because a
				                                               // parameter whose Value is null is treated as not
				                                               // supplied rather than sent as SQL NULL.
				                                               if(seguimientoestado10.FechaPresentado!=null){
											command.Parameters.AddWithValue("@FechaPresentado",seguimientoestado10.FechaPresentado);
										}else{
											command.Parameters.AddWithValue("@FechaPresentado",DBNull.Value);
										}
				                                               if(seguimientoestado10.FechaAutorizado!=null){
											command.Parameters.AddWithValue("@FechaAutorizado",seguimientoestado10.FechaAutorizado);
										}else{
											command.Parameters.AddWithValue("@FechaAutorizado",DBNull.Value);
										}
				                                               if(seguimientoestado10.FechaCancelado!=null){
											command.Parameters.AddWithValue("@FechaCancelado",seguimientoestado10.FechaCancelado);
										}else{
											command.Parameters.AddWithValue("@FechaCancelado",DBNull.Value);
										}


						// Indicamos que es un parametro de salida
						SqlParameter returnValue = command.Parameters.Add("@Return", SqlDbType.Int);
						// ReturnValue receives the integer from the procedure's RETURN statement
						// and can only be read after ExecuteNonQuery has run.
						returnValue.Direction = ParameterDirection.ReturnValue;
		
						// Ejecutamos la consulta
						command.ExecuteNonQuery();
						
						// Convierto el retorno de procedimiento en int
						if (Convert.ToInt32(returnValue.Value) > 0) {
							// A positive return is treated as failure and collapsed to -1, while
							// zero or a negative value passes through unchanged: a return of 5
							// yields -1, 0 yields 0 and -3 yields -3.
							MyLog.getLog().Error("Error");
							return -1;				
						} else {
							return Convert.ToInt32(returnValue.Value);
						}
					}

				}
			}catch (Exception ex){
			     // The message is logged and also shown in a modal MessageBox captioned with class
			     // and method, so the calling thread waits until the dialog is closed.
			     MyLog.getLog().Error("Error:" + ex.Message);
			     MessageBox.Show(ex.Message,"SeguimientoEstado10DA->SeguimientoEstado10Insert");
				return -1;
			}
		}

	    /// <summary>
	    /// Permite actualizar en la base de datos
	    /// </summary>
	    /// <param name="seguimientoestado10">Objeto</param>
	    /// <returns>Retorna 1 actualizado 0 si no se actualizo</returns>
		public  static int SeguimientoEstado10UpDate(SeguimientoEstado10 seguimientoestado10){
			// Sends the same thirteen input parameters as the insert, Id included, and returns the
			// row count reported by ExecuteNonQuery, or -1 when an exception is caught and shown.
			try {
				using (SqlConnection con = Configuracion.Connection) {

					using (var command = new SqlCommand()) {
						con.Open();
						// Asociamos la coneccion			
						command.Connection = con;
						// Detallamos que es un procedimiento almacenado
						command.CommandType = System.Data.CommandType.StoredProcedure;
						// Asignamos el nombre del procedimiento almacenado
						command.CommandText = "proc_SeguimientoEstado10Update";
						// Same 90-second limit as the other methods; a timeout ends in the catch
						// and returns -1.
						command.CommandTimeout = 90;

						// Creamos los parametros
											command.Parameters.AddWithValue("@Id",seguimientoestado10.Id);
											command.Parameters.AddWithValue("@Carpeta",seguimientoestado10.Carpeta);
											command.Parameters.AddWithValue("@Descripcion",seguimientoestado10.Descripcion);
											command.Parameters.AddWithValue("@FechaCreacion",seguimientoestado10.FechaCreacion);
											command.Parameters.AddWithValue("@UsuarioIdCreacion",seguimientoestado10.UsuarioIdCreacion);
											command.Parameters.AddWithValue("@FechaModificacion",seguimientoestado10.FechaModificacion);
											command.Parameters.AddWithValue("@UsuarioIdModificacion",seguimientoestado10.UsuarioIdModificacion);
											command.Parameters.AddWithValue("@GrupoId",seguimientoestado10.GrupoId);
											command.Parameters.AddWithValue("@Block",seguimientoestado10.Block);
											command.Parameters.AddWithValue("@UserBlock",seguimientoestado10.UserBlock);
				                                               // Same rule as the insert: a null date is sent as
				                                               // DBNull.Value so the parameter is still passed to
				                                               // the procedure.
				                                               if(seguimientoestado10.FechaPresentado!=null){
											command.Parameters.AddWithValue("@FechaPresentado",seguimientoestado10.FechaPresentado);
										}else{
											command.Parameters.AddWithValue("@FechaPresentado",DBNull.Value);
										}
				                                               if(seguimientoestado10.FechaAutorizado!=null){
											command.Parameters.AddWithValue("@FechaAutorizado",seguimientoestado10.FechaAutorizado);
										}else{
											command.Parameters.AddWithValue("@FechaAutorizado",DBNull.Value);
										}
				                                               if(seguimientoestado10.FechaCancelado!=null){
											command.Parameters.AddWithValue("@FechaCancelado",seguimientoestado10.FechaCancelado);
										}else{
											command.Parameters.AddWithValue("@FechaCancelado",DBNull.Value);
										}

						// Ejecutamos la consulta
						return command.ExecuteNonQuery();  

						}

				}	
			}catch (Exception ex){
			     MyLog.getLog().Error("Error:" + ex.Message);
			     MessageBox.Show(ex.Message,"SeguimientoEstado10DA->SeguimientoEstado10UpDate");
				return -1;
				}
		}

	    /// <summary>
	    /// Permite obtener todos los seguimientoestado10
	    /// </summary>
	    /// <returns>devuelve una lista de seguimientoestado10</returns>
		public  static List<SeguimientoEstado10> SelectAll(){
			// Declared outside try so the finally block can reach the reader on every path,
			// including when an exception interrupts the loop.
			SqlDataReader dr=null;
			try {
				using (SqlConnection con = Configuracion.Connection) {

					using (var command = new SqlCommand()) {
						con.Open();
						// Created before execution, so a procedure that returns no rows gives an
						// empty list, whereas any exception gives null instead.
						List<SeguimientoEstado10> lstSeguimientoEstado10=new List<SeguimientoEstado10>();

						// Asociamos la coneccion
						command.Connection = con;
						// Detallamos que es un procedimiento almacenado
						command.CommandType = System.Data.CommandType.StoredProcedure;
						// Asignamos el nombre del procedimiento almacenado
						command.CommandText = "proc_SeguimientoEstado10LoadAll";
						command.CommandTimeout = 90;

						// Ejecutamos la consulta
						dr=command.ExecuteReader();
						// Each row becomes a new object; columns are looked up by name, so a
						// result set lacking one of these columns throws IndexOutOfRangeException,
						// which the catch turns into a null result.
						while (dr.Read()){
							//Creo un objeto vacio
							SeguimientoEstado10 objseguimientoestado10=new SeguimientoEstado10();

												           // A column is copied only when it is not DBNull;
												           // otherwise the property keeps the value it has on a
												           // newly created object.
												           if(!Convert.IsDBNull(dr["Id"])){
											objseguimientoestado10.Id=Convert.ToInt32(dr["Id"]);
										}
												           if(!Convert.IsDBNull(dr["Carpeta"])){
											objseguimientoestado10.Carpeta=dr["Carpeta"].ToString();
										}
												           if(!Convert.IsDBNull(dr["Descripcion"])){
											objseguimientoestado10.Descripcion=dr["Descripcion"].ToString();
										}
												           if(!Convert.IsDBNull(dr["FechaCreacion"])){
											objseguimientoestado10.FechaCreacion=Convert.ToDateTime(dr["FechaCreacion"]);
										}
												           if(!Convert.IsDBNull(dr["UsuarioIdCreacion"])){
											// User, group and block-user ids are read through
											// Convert.ToDecimal, while Id and Block go through
											// Convert.ToInt32, so the object's property types
											// decide which conversion each column needs.
											objseguimientoestado10.UsuarioIdCreacion=Convert.ToDecimal(dr["UsuarioIdCreacion"]);
										}
												           if(!Convert.IsDBNull(dr["FechaModificacion"])){
											objseguimientoestado10.FechaModificacion=Convert.ToDateTime(dr["FechaModificacion"]);
										}
												           if(!Convert.IsDBNull(dr["UsuarioIdModificacion"])){
											objseguimientoestado10.UsuarioIdModificacion=Convert.ToDecimal(dr["UsuarioIdModificacion"]);
										}
												           if(!Convert.IsDBNull(dr["GrupoId"])){
											objseguimientoestado10.GrupoId=Convert.ToDecimal(dr["GrupoId"]);
										}
												           if(!Convert.IsDBNull(dr["Block"])){
											objseguimientoestado10.Block=Convert.ToInt32(dr["Block"]);
										}
												           if(!Convert.IsDBNull(dr["UserBlock"])){
											objseguimientoestado10.UserBlock=Convert.ToDecimal(dr["UserBlock"]);
										}
												           if(!Convert.IsDBNull(dr["FechaPresentado"])){
											objseguimientoestado10.FechaPresentado=Convert.ToDateTime(dr["FechaPresentado"]);
										}
												           if(!Convert.IsDBNull(dr["FechaAutorizado"])){
											objseguimientoestado10.FechaAutorizado=Convert.ToDateTime(dr["FechaAutorizado"]);
										}
												           if(!Convert.IsDBNull(dr["FechaCancelado"])){
											objseguimientoestado10.FechaCancelado=Convert.ToDateTime(dr["FechaCancelado"]);
										}


							// Objects are added in the order the procedure returns rows, so the
							// list follows whatever ordering the procedure applies.
							lstSeguimientoEstado10.Add(objseguimientoestado10); //Agrego el objeto a la lista
						}
						return lstSeguimientoEstado10; //retorno la lista
		
					}

				}
			}catch (Exception ex){
			     MyLog.getLog().Error("Error:" + ex.Message);
			     MessageBox.Show(ex.Message,"SeguimientoEstado10DA->SelectAll");
				// null, not an empty list, is what callers receive after an error.
				return null;
		    }
			finally {
				// The reader is set only if ExecuteReader succeeded; the check skips Close when
				// opening or executing failed first. This finally runs after the using blocks have
				// ended.
				if(dr!=null){
					dr.Close();
				}
			}
		}

	    /// <summary>
	    /// Permite eliminar en la base de datos
	    /// </summary>
	    /// <param name="id">Id</param>
	    /// <returns>Retorna 1 si se Elimino 0 si no se Elimino</returns>
		public  static int SeguimientoEstado10DeleteById(int id){
			// Returns the row count reported by ExecuteNonQuery for the given id, or -1 when an
			// exception is caught, logged and shown.
			try {
				using (SqlConnection con = Configuracion.Connection) {

					using (var command = new SqlCommand()) {
						con.Open();
						// Asociamos la coneccion			
						command.Connection = con;
						// Detallamos que es un procedimiento almacenado
						command.CommandType = System.Data.CommandType.StoredProcedure;
						// Asignamos el nombre del procedimiento almacenado
						command.CommandText = "proc_SeguimientoEstado10Delete";
						command.CommandTimeout = 90;

						// Creamos los parametros

						command.Parameters.AddWithValue("@Id",id);

						// Ejecutamos la consulta
						return command.ExecuteNonQuery();  

						}

				}	
			}catch (Exception ex){
			     MyLog.getLog().Error("Error:" + ex.Message);
			     MessageBox.Show(ex.Message,"SeguimientoEstado10DA->SeguimientoEstado10DeleteById");
				return -1;
				}
		}

	    /// <summary>
	    /// Permite obtener en la base de datos
	    /// </summary>
	    /// <param name="id">Id</param>
	    /// <returns>devuelve SeguimientoEstado10</returns>
		public  static SeguimientoEstado10 SeguimientoEstado10SelectById(int id){
			// Follows the same reader and finally pattern as SelectAll but reads a single row
			// through the primary-key procedure.
			SqlDataReader dr=null;
			try {
				using (SqlConnection con = Configuracion.Connection) {

					using (var command = new SqlCommand()) {
						con.Open();
						// Asociamos la coneccion			
						command.Connection = con;
						// Detallamos que es un procedimiento almacenado
						command.CommandType = System.Data.CommandType.StoredProcedure;
						// Asignamos el nombre del procedimiento almacenado
						command.CommandText = "proc_SeguimientoEstado10LoadByPrimaryKey";
						command.CommandTimeout = 90;

						// Creamos los parametros

						command.Parameters.AddWithValue("@Id",id);

						// Ejecutamos la consulta
						dr=command.ExecuteReader();
						// Only one Read is made, so if the procedure returned several rows for the
						// id, all but the first are ignored.
						if(dr.Read()){
							//Creo un objeto vacio
							SeguimientoEstado10 objseguimientoestado10=new SeguimientoEstado10();

												            // The same DBNull checks and conversions as
												            // SelectAll, so a change to a column's type must be
												            // made in both places.
												            if(!Convert.IsDBNull(dr["Id"])){
											objseguimientoestado10.Id=Convert.ToInt32(dr["Id"]);
										}
												            if(!Convert.IsDBNull(dr["Carpeta"])){
											objseguimientoestado10.Carpeta=dr["Carpeta"].ToString();
										}
												            if(!Convert.IsDBNull(dr["Descripcion"])){
											objseguimientoestado10.Descripcion=dr["Descripcion"].ToString();
										}
												            if(!Convert.IsDBNull(dr["FechaCreacion"])){
											objseguimientoestado10.FechaCreacion=Convert.ToDateTime(dr["FechaCreacion"]);
										}
												            if(!Convert.IsDBNull(dr["UsuarioIdCreacion"])){
											objseguimientoestado10.UsuarioIdCreacion=Convert.ToDecimal(dr["UsuarioIdCreacion"]);
										}
												            if(!Convert.IsDBNull(dr["FechaModificacion"])){
											objseguimientoestado10.FechaModificacion=Convert.ToDateTime(dr["FechaModificacion"]);
										}
												            if(!Convert.IsDBNull(dr["UsuarioIdModificacion"])){
											objseguimientoestado10.UsuarioIdModificacion=Convert.ToDecimal(dr["UsuarioIdModificacion"]);
										}
												            if(!Convert.IsDBNull(dr["GrupoId"])){
											objseguimientoestado10.GrupoId=Convert.ToDecimal(dr["GrupoId"]);
										}
												            if(!Convert.IsDBNull(dr["Block"])){
											objseguimientoestado10.Block=Convert.ToInt32(dr["Block"]);
										}
												            if(!Convert.IsDBNull(dr["UserBlock"])){
											objseguimientoestado10.UserBlock=Convert.ToDecimal(dr["UserBlock"]);
										}
												            if(!Convert.IsDBNull(dr["FechaPresentado"])){
											objseguimientoestado10.FechaPresentado=Convert.ToDateTime(dr["FechaPresentado"]);
										}
												            if(!Convert.IsDBNull(dr["FechaAutorizado"])){
											objseguimientoestado10.FechaAutorizado=Convert.ToDateTime(dr["FechaAutorizado"]);
										}
												            if(!Convert.IsDBNull(dr["FechaCancelado"])){
											objseguimientoestado10.FechaCancelado=Convert.ToDateTime(dr["FechaCancelado"]);
										}
							return objseguimientoestado10; //Retorno el Objeto
						} else {
							// null here means no row was found; the catch also returns null, so a
							// missing id and a failure give callers the same value.
							return null; //Retorno si no encuentro el objeto
						}

					}

				}
			}catch (Exception ex){
			     MyLog.getLog().Error("Error:" + ex.Message);
			     // The caption names the class and entity rather than this method, and ExistById
			     // shows the same caption.
			     MessageBox.Show(ex.Message,"SeguimientoEstado10DA->SeguimientoEstado10");
				return null;
			} finally {
				if(dr!=null){
					dr.Close();
				}
			}
		}

	    /// <summary>
	    /// Permite obtener en la base de datos
	    /// </summary>
	    /// <param name="id">Id</param>
	    /// <returns>devuelve bool</returns>
		public  static  bool ExistById(int id){
			// Runs the same load-by-primary-key procedure as SeguimientoEstado10SelectById but
			// only tests whether a first row comes back, without reading any column.
			SqlDataReader dr=null;
			try {
				using (SqlConnection con = Configuracion.Connection) {

					using (var command = new SqlCommand()) {
						con.Open();
						// Asociamos la coneccion			
						command.Connection = con;
						// Detallamos que es un procedimiento almacenado
						command.CommandType = System.Data.CommandType.StoredProcedure;
						// Asignamos el nombre del procedimiento almacenado
						command.CommandText = "proc_SeguimientoEstado10LoadByPrimaryKey";
						command.CommandTimeout = 90;

						// Creamos los parametros

						command.Parameters.AddWithValue("@Id",id);

						// Ejecutamos la consulta
						dr=command.ExecuteReader();
						// True as soon as one row is returned: id 7 with a matching row gives
						// true, id 7 with no row gives false.
						if(dr.Read()){
							return true;
						} else {
							return false;
						}

					}

				}
			}catch (Exception ex){
			     MyLog.getLog().Error("Error:" + ex.Message);
			     MessageBox.Show(ex.Message,"SeguimientoEstado10DA->SeguimientoEstado10");
				// A caught failure also returns true, the same value as a found row.
				return true;
			} finally {
				// Closed here so the reader is released whether the method returned true, false or
				// went through the catch.
				if(dr!=null){
					dr.Close();
				}
			}
		}


	} //Fin de la clase
}
