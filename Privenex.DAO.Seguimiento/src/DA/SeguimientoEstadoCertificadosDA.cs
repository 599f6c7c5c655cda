/*
 * Reads and writes certificate-status tracking rows through stored procedures, turning each result
 * row into a SeguimientoEstadoCertificados bean. Each method that runs a query gets its command
 * from getSqlCommandSP and adds named parameters before executing. Its finally block then calls
 * closeConnection, closeCmd, closeDataReader when a reader was opened, and checkOK. Exceptions are
 * not rethrown: they go to setError with the inherited _message, and the method returns a sentinel
 * such as -1, null, false or the list built so far. The reading methods share
 * loadSeguimientoEstadoCertificados for row mapping, and insert and create run the same insert
 * procedure.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.Entities;
using System.Data;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.DA
{
	/// <summary>
	/// Data access for the tracking entity. The command, connection, error and cleanup helpers, and
	/// _message, all come from DaoBase.
	/// </summary>
	public class SeguimientoEstadoCertificadosDA : DaoBase
	{
	
		/// <summary>
		/// Sends all twelve bean properties to the insert procedure and turns the procedure's
		/// return code into the method result.
		/// </summary>
		public int insert(SeguimientoEstadoCertificados seguimientoestadocertificados){
		
			SqlCommand cmd = null;			
			
			try {
						
				cmd = getSqlCommandSP ("sp_SeguimientoEstadoCertificadosInsert");			
				
				cmd.Parameters.AddWithValue ("@Id" , seguimientoestadocertificados.Id);
				cmd.Parameters.AddWithValue ("@Carpeta" , seguimientoestadocertificados.Carpeta);
				cmd.Parameters.AddWithValue ("@EstadoCertificados" , seguimientoestadocertificados.EstadoCertificados);
				cmd.Parameters.AddWithValue ("@FechaEstado" , seguimientoestadocertificados.FechaEstado);
				cmd.Parameters.AddWithValue ("@Descripcion" , seguimientoestadocertificados.Descripcion);
				cmd.Parameters.AddWithValue ("@FechaCreacion" , seguimientoestadocertificados.FechaCreacion);
				cmd.Parameters.AddWithValue ("@UsuarioIdCreacion" , seguimientoestadocertificados.UsuarioIdCreacion);
				cmd.Parameters.AddWithValue ("@FechaModificacion" , seguimientoestadocertificados.FechaModificacion);
				cmd.Parameters.AddWithValue ("@UsuarioIdModificacion" , seguimientoestadocertificados.UsuarioIdModificacion);
				cmd.Parameters.AddWithValue ("@GrupoId" , seguimientoestadocertificados.GrupoId);
				cmd.Parameters.AddWithValue ("@Block" , seguimientoestadocertificados.Block);
				cmd.Parameters.AddWithValue ("@UserBlock" , seguimientoestadocertificados.UserBlock);

				// A ReturnValue parameter captures the integer the procedure RETURNs. It is read
				// only after ExecuteNonQuery, because it has no value until the command has run.
				SqlParameter paramReturn = cmd.Parameters.Add ("@Return" , SqlDbType.Int);
				paramReturn.Direction = ParameterDirection.ReturnValue;
				
				cmd.ExecuteNonQuery ();
				
				// A positive return code is logged and mapped to -1. Otherwise the code itself is
				// returned. For example, a return of 0 gives 0, a return of 3 gives -1, and a
				// return of -2 gives -2.
				if (Convert.ToInt32 (paramReturn.Value) > 0) {
					Util.Log.Logger.Error("Error");
					return -1;
				} else {
					return Convert.ToInt32(paramReturn.Value);
				}
				
			} catch (Exception ex) {
				// After setError, control runs the finally block and then reaches the final return
				// -1. So an exception and a positive return code both give the caller -1.
				this.setError (ex, _message);
			}
			finally {
				closeConnection ();
				closeCmd (cmd);
				checkOK ();
			}
			
			return -1;		
		}
	
		/// <summary>
		/// Sends the same twelve fields as insert, including Id, but to the update procedure. It
		/// reads no return code.
		/// </summary>
		public int update(SeguimientoEstadoCertificados seguimientoestadocertificados)
		{
		
			SqlCommand cmd = null;
			
			try {
						
				cmd = getSqlCommandSP ("sp_SeguimientoEstadoCertificadosUpdate");			
				
				cmd.Parameters.AddWithValue ("@Id" , seguimientoestadocertificados.Id);
				cmd.Parameters.AddWithValue ("@Carpeta" , seguimientoestadocertificados.Carpeta);
				cmd.Parameters.AddWithValue ("@EstadoCertificados" , seguimientoestadocertificados.EstadoCertificados);
				cmd.Parameters.AddWithValue ("@FechaEstado" , seguimientoestadocertificados.FechaEstado);
				cmd.Parameters.AddWithValue ("@Descripcion" , seguimientoestadocertificados.Descripcion);
				cmd.Parameters.AddWithValue ("@FechaCreacion" , seguimientoestadocertificados.FechaCreacion);
				cmd.Parameters.AddWithValue ("@UsuarioIdCreacion" , seguimientoestadocertificados.UsuarioIdCreacion);
				cmd.Parameters.AddWithValue ("@FechaModificacion" , seguimientoestadocertificados.FechaModificacion);
				cmd.Parameters.AddWithValue ("@UsuarioIdModificacion" , seguimientoestadocertificados.UsuarioIdModificacion);
				cmd.Parameters.AddWithValue ("@GrupoId" , seguimientoestadocertificados.GrupoId);
				cmd.Parameters.AddWithValue ("@Block" , seguimientoestadocertificados.Block);
				cmd.Parameters.AddWithValue ("@UserBlock" , seguimientoestadocertificados.UserBlock);

				// The result is the count that ExecuteNonQuery reports. The finally block still
				// runs after this value has been taken.
				return cmd.ExecuteNonQuery ();
				
			} catch (Exception ex) {
				this.setError (ex, _message);
			}
			finally {
				closeConnection ();
				closeCmd (cmd);
				checkOK ();
			}
			
			return -1;		
		}
	
	
	
		/// <summary>
		/// Every branch, including a null form and IDs of -1, returns selectAll(). The form's IDs
		/// therefore never narrow the result.
		/// </summary>
		public List<SeguimientoEstadoCertificados> selectBy(ICRUD form)
		{
			if(form==null)
				return selectAll();

			if(form.getID()==-1 && form.getID2()==-1)
				return selectAll();

			return selectAll();		
		}

		/// <summary>
		/// Returns null without running any query. Being static, it has no access to the instance
		/// helpers the other methods use.
		/// </summary>
		public static List<SeguimientoEstadoCertificados> selectBy(int id1, int id2){
			return null;
		}
		
		
		
		
		
		/// <summary>
		/// Runs the insert procedure with loose arguments instead of a bean. It returns a bean on
		/// success and null on a positive return code or on an exception.
		/// </summary>
		public SeguimientoEstadoCertificados create(int id,String carpeta,int estadocertificados,DateTime fechaestado,String descripcion,DateTime fechacreacion,Decimal usuarioidcreacion,DateTime fechamodificacion,Decimal usuarioidmodificacion,Decimal grupoid,int block,Decimal userblock)
		{
			SqlCommand cmd = null;
			
			try {
						
				cmd = getSqlCommandSP ("sp_SeguimientoEstadoCertificadosInsert");			
				
				cmd.Parameters.AddWithValue ("@Id" , id);
				cmd.Parameters.AddWithValue ("@Carpeta" , carpeta);
				cmd.Parameters.AddWithValue ("@EstadoCertificados" , estadocertificados);
				cmd.Parameters.AddWithValue ("@FechaEstado" , fechaestado);
				cmd.Parameters.AddWithValue ("@Descripcion" , descripcion);
				cmd.Parameters.AddWithValue ("@FechaCreacion" , fechacreacion);
				cmd.Parameters.AddWithValue ("@UsuarioIdCreacion" , usuarioidcreacion);
				cmd.Parameters.AddWithValue ("@FechaModificacion" , fechamodificacion);
				cmd.Parameters.AddWithValue ("@UsuarioIdModificacion" , usuarioidmodificacion);
				cmd.Parameters.AddWithValue ("@GrupoId" , grupoid);
				cmd.Parameters.AddWithValue ("@Block" , block);
				cmd.Parameters.AddWithValue ("@UserBlock" , userblock);

				SqlParameter paramReturn = cmd.Parameters.Add ("@Return" , SqlDbType.Int);
				paramReturn.Direction = ParameterDirection.ReturnValue;
				
				cmd.ExecuteNonQuery ();
				// Same rule as insert: a positive procedure return code is logged and the method
				// returns null. Zero or a negative code counts as success.
				if (Convert.ToInt32 (paramReturn.Value) > 0) {
					Util.Log.Logger.Error("Error");
					return null;
				}
				
				// The returned bean echoes the arguments. It is not re-read from the database.
				SeguimientoEstadoCertificados bean = new SeguimientoEstadoCertificados();
				
				bean.Id = id;
				bean.Carpeta = carpeta;
				bean.EstadoCertificados = estadocertificados;
				bean.FechaEstado = fechaestado;
				bean.Descripcion = descripcion;
				bean.FechaCreacion = fechacreacion;
				bean.UsuarioIdCreacion = usuarioidcreacion;
				bean.FechaModificacion = fechamodificacion;
				bean.UsuarioIdModificacion = usuarioidmodificacion;
				bean.GrupoId = grupoid;
				bean.Block = block;
				bean.UserBlock = userblock;

				
				return bean;
				
			} catch (Exception ex) {
				this.setError (ex, _message);
				// Here a null result means the insert raised an exception. That error has already
				// been recorded by setError.
				return null;
			}
			finally {
				closeConnection ();
				closeCmd (cmd);
				checkOK ();
			}
		}

		/// <summary>
		/// Passes all twelve values to the dynamic-load procedure. Which of them the procedure
		/// actually uses as filters is decided inside the procedure. Value-type arguments such as
		/// int and DateTime always send a value, never DBNull.
		/// </summary>
		public List<SeguimientoEstadoCertificados> selectBy(int id,String carpeta,int estadocertificados,DateTime fechaestado,String descripcion,DateTime fechacreacion,Decimal usuarioidcreacion,DateTime fechamodificacion,Decimal usuarioidmodificacion,Decimal grupoid,int block,Decimal userblock)
		{
		    SqlDataReader dr = null;
		    SqlCommand cmd = null;

	        List<SeguimientoEstadoCertificados> lst = new List<SeguimientoEstadoCertificados>();

             try {
                cmd = getSqlCommandSP ("sp_SeguimientoEstadoCertificadosLoadDynamically");
                

				cmd.Parameters.AddWithValue ("@Id" , id);
				cmd.Parameters.AddWithValue ("@Carpeta" , carpeta);
				cmd.Parameters.AddWithValue ("@EstadoCertificados" , estadocertificados);
				cmd.Parameters.AddWithValue ("@FechaEstado" , fechaestado);
				cmd.Parameters.AddWithValue ("@Descripcion" , descripcion);
				cmd.Parameters.AddWithValue ("@FechaCreacion" , fechacreacion);
				cmd.Parameters.AddWithValue ("@UsuarioIdCreacion" , usuarioidcreacion);
				cmd.Parameters.AddWithValue ("@FechaModificacion" , fechamodificacion);
				cmd.Parameters.AddWithValue ("@UsuarioIdModificacion" , usuarioidmodificacion);
				cmd.Parameters.AddWithValue ("@GrupoId" , grupoid);
				cmd.Parameters.AddWithValue ("@Block" , block);
				cmd.Parameters.AddWithValue ("@UserBlock" , userblock);

                // Every row the reader yields is mapped and appended in reader order. No rows
                // gives an empty list, not null.
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstadoCertificados bean = loadSeguimientoEstadoCertificados(dr);
					lst.Add(bean);
                }
					return lst;
            } catch (Exception ex) {
                this.setError (ex, _message);
				// On an exception the list is returned as it stands. Rows read before the failure
				// are kept, so a non-empty result does not prove the query completed.
				return lst;
            }
            finally {
                closeConnection ();
                closeCmd(cmd);
                closeDataReader (dr);
                checkOK ();
            }		
			
			
		
		}
	
		/// <summary>
		/// Loads every row through the load-all procedure, with the same mapping and the same
		/// partial-list behavior on error as the filtered selectBy.
		/// </summary>
		public List<SeguimientoEstadoCertificados> selectAll()
		{
		    SqlDataReader dr = null;
		    SqlCommand cmd = null;

	        List<SeguimientoEstadoCertificados> lst = new List<SeguimientoEstadoCertificados>();

             try {
                cmd = getSqlCommandSP ("sp_SeguimientoEstadoCertificadosLoadAll");
                

                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstadoCertificados bean = loadSeguimientoEstadoCertificados(dr);
					lst.Add(bean);
                }
					return lst;
            } catch (Exception ex) {
                this.setError (ex, _message);
				return lst;
            }
            finally {
                closeConnection ();
                closeCmd(cmd);
                closeDataReader (dr);
                checkOK ();
            }		
			
			
		
		}
		
		/// <summary>
		/// Deletes by key and returns the ExecuteNonQuery count, or -1 after an exception has been
		/// passed to setError.
		/// </summary>
		public int deleteById(int id){
			SqlCommand cmd = null;
			
			try {
						
				cmd = getSqlCommandSP ("sp_SeguimientoEstadoCertificadosDelete");
				cmd.Parameters.AddWithValue ("@Id" , id);
				
				return cmd.ExecuteNonQuery ();
				
			} catch (Exception ex) {
				this.setError (ex, _message);
				return -1;
			}
			finally {
				closeConnection ();
				closeCmd (cmd);
				checkOK ();
			}			
		}
		
		/// <summary>
		/// Uses the same delete procedure as deleteById and sends only the bean's Id. The other
		/// properties are ignored.
		/// </summary>
		public int delete(SeguimientoEstadoCertificados seguimientoestadocertificados)
		{
			SqlCommand cmd = null;
			
			try {
						
				cmd = getSqlCommandSP ("sp_SeguimientoEstadoCertificadosDelete");
			cmd.Parameters.AddWithValue ("@Id" , seguimientoestadocertificados.Id);
			
				return cmd.ExecuteNonQuery ();
				
			} catch (Exception ex) {
				this.setError (ex, _message);
				return -1;
			}
			finally {
				closeConnection ();
				closeCmd (cmd);
				checkOK ();
			}		
		}
		
		/// <summary>
		/// Fetches one row by primary key. Null comes back both when no row matches and when an
		/// exception occurred, so setError's record is the only way to tell the two apart.
		/// </summary>
		public SeguimientoEstadoCertificados selectById(int id){

		    SqlDataReader dr = null;
		    SqlCommand cmd = null;

            try {
                cmd = getSqlCommandSP ("sp_SeguimientoEstadoCertificadosLoadByPrimaryKey");
				cmd.Parameters.AddWithValue ("@Id" , id);
			
                dr = cmd.ExecuteReader();
                // Only the first row is mapped. Any further rows the procedure returns are not
                // read.
                if (dr.Read())
                {
                    SeguimientoEstadoCertificados bean = loadSeguimientoEstadoCertificados(dr);

                    return bean;
                }
				else
					return null;
            } catch (Exception ex) {
                this.setError (ex, _message);
				return null;
            }
            finally {
                closeConnection ();
                closeCmd(cmd);
                closeDataReader (dr);
                checkOK ();
            }
				
		}
		
		/// <summary>
		/// Runs the same primary-key procedure as selectById but maps nothing. It only checks
		/// whether at least one row came back. An exception also yields false.
		/// </summary>
		public bool existById(int id){
		    SqlDataReader dr = null;
		    SqlCommand cmd = null;

            try {
                cmd = getSqlCommandSP ("sp_SeguimientoEstadoCertificadosLoadByPrimaryKey");
				cmd.Parameters.AddWithValue ("@Id" , id);
			
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
				else
					return false;
            } catch (Exception ex) {
                this.setError (ex, _message);
				return false;
            }
            finally {
                closeConnection ();
                closeCmd(cmd);
                closeDataReader (dr);
                checkOK ();
            }				
		}
		
		
		/// <summary>
		/// Maps the reader's current row by column name. The caller must already have called Read()
		/// and got true. A missing column name makes the indexer throw, and that exception reaches
		/// the caller's catch block.
		/// </summary>
		public SeguimientoEstadoCertificados loadSeguimientoEstadoCertificados(SqlDataReader dr)
		{
              SeguimientoEstadoCertificados bean = new SeguimientoEstadoCertificados();
                 // Each column is copied only when it is not DBNull. A NULL column leaves the
                 // property at whatever value a new SeguimientoEstadoCertificados gives it. Text
                 // columns use ToString(), and the user and group IDs are converted to Decimal.
                 if (!Convert.IsDBNull(dr["Id"])) bean.Id = Convert.ToInt32(dr["Id"]);
                 if (!Convert.IsDBNull(dr["Carpeta"])) bean.Carpeta = dr["Carpeta"].ToString();
                 if (!Convert.IsDBNull(dr["EstadoCertificados"])) bean.EstadoCertificados = Convert.ToInt32(dr["EstadoCertificados"]);
                 if (!Convert.IsDBNull(dr["FechaEstado"])) bean.FechaEstado = Convert.ToDateTime(dr["FechaEstado"]);
                 if (!Convert.IsDBNull(dr["Descripcion"])) bean.Descripcion = dr["Descripcion"].ToString();
                 if (!Convert.IsDBNull(dr["FechaCreacion"])) bean.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                 if (!Convert.IsDBNull(dr["UsuarioIdCreacion"])) bean.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
                 if (!Convert.IsDBNull(dr["FechaModificacion"])) bean.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
                 if (!Convert.IsDBNull(dr["UsuarioIdModificacion"])) bean.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
                 if (!Convert.IsDBNull(dr["GrupoId"])) bean.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
                 if (!Convert.IsDBNull(dr["Block"])) bean.Block = Convert.ToInt32(dr["Block"]);
                 if (!Convert.IsDBNull(dr["UserBlock"])) bean.UserBlock = Convert.ToDecimal(dr["UserBlock"]);

			return bean;		
		}
		
		
		
		
	}
	
	
}
