/*
 * Reads and writes SeguimientoEstadoDjai records through SQL Server stored procedures, one
 * procedure call per public method. The entity has fourteen fields: text, an Int32 state and block
 * flag, decimal user and group ids, and four dates. Each method gets a command from
 * getSqlCommandSP, binds parameters by name and runs it. In finally it calls closeConnection,
 * closeCmd, closeDataReader (for reader methods) and checkOK, so cleanup runs on every return
 * path. All readers, including the load-by-parent query, map rows through
 * loadSeguimientoEstadoDjai. Exceptions never escape: setError receives them with _message, and
 * the method returns -1, null, false or the partial list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

using Privenex.DAO.Seguimiento.Entities;
using Privenex.Persistence.Connection;
using Privenex.Util.Log;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.DA
{
    public class SeguimientoEstadoDjaiDA : DaoBase
    {
		public List<SeguimientoEstadoDjai> selectByParentId(int parentId)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoEstadoDjai> lista = new List<SeguimientoEstadoDjai>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoDjaiLoadByParent");
				cmd.Parameters.AddWithValue("@IdParent", parentId);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstadoDjai seguimientoestadodjai = loadSeguimientoEstadoDjai(dr);
                    lista.Add(seguimientoestadodjai);
                }
                return lista;
            }
            catch (Exception ex)
            {
				setError(ex, _message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

		/// <summary>
		/// Returns the procedure's RETURN status, not a row count or a new key: status 0 gives 0,
		/// status 4 is logged and gives -1, and a negative status passes through unchanged.
		/// </summary>
		public Int32 insert(SeguimientoEstadoDjai seguimientoestadodjai)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoDjaiInsert");
                cmd.Parameters.AddWithValue("@Id", seguimientoestadodjai.Id);
                // Strings go to AddWithValue without the DBNull substitution EstadosDA uses. A
                // null Carpeta, DJAI or Descripcion leaves the parameter Value null, and ADO.NET
                // does not send such a parameter, so the procedure sees it as not supplied.
                cmd.Parameters.AddWithValue("@Carpeta", seguimientoestadodjai.Carpeta);
                cmd.Parameters.AddWithValue("@DJAI", seguimientoestadodjai.DJAI);
                cmd.Parameters.AddWithValue("@EstadoDjai", seguimientoestadodjai.EstadoDjai);
                cmd.Parameters.AddWithValue("@Descripcion", seguimientoestadodjai.Descripcion);
                // Dates are sent as given. DateTime.MinValue is a valid .NET value but lies before
                // the range of the SQL Server datetime type, so it fails there if the column uses
                // that type.
                cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestadodjai.FechaCreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestadodjai.UsuarioIdCreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestadodjai.FechaModificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestadodjai.UsuarioIdModificacion);
                cmd.Parameters.AddWithValue("@GrupoId", seguimientoestadodjai.GrupoId);
                cmd.Parameters.AddWithValue("@Block", seguimientoestadodjai.Block);
                cmd.Parameters.AddWithValue("@UserBlock", seguimientoestadodjai.UserBlock);
                // If FechaOficializacion or FechaAprobacion holds a null DateTime?, boxing gives a
                // null Value rather than DBNull, with the same not-supplied effect as a null
                // string.
                cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoestadodjai.FechaOficializacion);
                cmd.Parameters.AddWithValue("@FechaAprobacion", seguimientoestadodjai.FechaAprobacion);
				// The ReturnValue parameter is only filled once ExecuteNonQuery has finished,
				// which is why it is checked after that call.
				SqlParameter retVal = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
				retVal.Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				if( Convert.ToInt32(retVal.Value) >0 ){
		            Logger.Error("Error");
					return -1;
				}
	            return Convert.ToInt32(retVal.Value);
            }
            catch (Exception ex)
            {
				setError(ex, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Reached only when the catch ran, because every path through try returns.
            return -1;
        }

		/// <summary>
		/// Binds the same fourteen values as insert under the same names and returns the row count
		/// ExecuteNonQuery reports. ADO.NET also reports -1 when the procedure produces no count,
		/// which matches the value returned after an exception.
		/// </summary>
		public Int32 update(SeguimientoEstadoDjai seguimientoestadodjai)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoDjaiUpdate");
                cmd.Parameters.AddWithValue("@Id", seguimientoestadodjai.Id);
                cmd.Parameters.AddWithValue("@Carpeta", seguimientoestadodjai.Carpeta);
                cmd.Parameters.AddWithValue("@DJAI", seguimientoestadodjai.DJAI);
                cmd.Parameters.AddWithValue("@EstadoDjai", seguimientoestadodjai.EstadoDjai);
                cmd.Parameters.AddWithValue("@Descripcion", seguimientoestadodjai.Descripcion);
                cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestadodjai.FechaCreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestadodjai.UsuarioIdCreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestadodjai.FechaModificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestadodjai.UsuarioIdModificacion);
                cmd.Parameters.AddWithValue("@GrupoId", seguimientoestadodjai.GrupoId);
                cmd.Parameters.AddWithValue("@Block", seguimientoestadodjai.Block);
                cmd.Parameters.AddWithValue("@UserBlock", seguimientoestadodjai.UserBlock);
                cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoestadodjai.FechaOficializacion);
                cmd.Parameters.AddWithValue("@FechaAprobacion", seguimientoestadodjai.FechaAprobacion);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
				setError(ex, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Only reached from the catch, since the try block returns the row count directly.
            return -1;
        }

		/// <summary>
		/// All three branches return selectAll(), so the result never depends on form; getID and
		/// getID2 are only called when form is non-null.
		/// </summary>
		public List<SeguimientoEstadoDjai> selectBy(ICRUD form)
        {
			if (form == null) {
				return selectAll();
			}
			if( form.getID() != -1 || form.getID2() != -1 ){
				return selectAll();
			}				
			return selectAll();
        }    

		public static List<SeguimientoEstadoDjai> selectBy(Int32 id1, Int32 id2)
        {
			return null;
        } 

		/// <summary>
		/// Sends the values to the insert procedure and returns an entity built from the arguments
		/// instead of one reread from the database. A positive return status or an exception
		/// yields null.
		/// </summary>
		public SeguimientoEstadoDjai create(Int32 id, string carpeta, string djai, Int32 estadodjai, string descripcion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, Int32 block, decimal userblock, DateTime fechaoficializacion, DateTime fechaaprobacion)
        {
			
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoDjaiInsert");
				// Binds the arguments under the same names as insert. The object returned below is
				// copied from these same arguments, so any value the procedure sets or changes on
				// its own is not reflected in it.
				cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@Carpeta", carpeta);
				cmd.Parameters.AddWithValue("@DJAI", djai);
				cmd.Parameters.AddWithValue("@EstadoDjai", estadodjai);
				cmd.Parameters.AddWithValue("@Descripcion", descripcion);
				cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
				cmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
				cmd.Parameters.AddWithValue("@GrupoId", grupoid);
				cmd.Parameters.AddWithValue("@Block", block);
				cmd.Parameters.AddWithValue("@UserBlock", userblock);
				cmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
				cmd.Parameters.AddWithValue("@FechaAprobacion", fechaaprobacion);
				SqlParameter retVal = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
				retVal.Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				// A status above zero is logged and yields null; zero or negative goes on to build
				// the object, e.g. status 0 returns the populated entity.
				if( Convert.ToInt32(retVal.Value) >0 ){
		            Logger.Error("Error");
					return null;
				}
				SeguimientoEstadoDjai seguimientoestadodjai = new SeguimientoEstadoDjai();
				seguimientoestadodjai.Id = id;
				seguimientoestadodjai.Carpeta = carpeta;
				seguimientoestadodjai.DJAI = djai;
				seguimientoestadodjai.EstadoDjai = estadodjai;
				seguimientoestadodjai.Descripcion = descripcion;
				seguimientoestadodjai.FechaCreacion = fechacreacion;
				seguimientoestadodjai.UsuarioIdCreacion = usuarioidcreacion;
				seguimientoestadodjai.FechaModificacion = fechamodificacion;
				seguimientoestadodjai.UsuarioIdModificacion = usuarioidmodificacion;
				seguimientoestadodjai.GrupoId = grupoid;
				seguimientoestadodjai.Block = block;
				seguimientoestadodjai.UserBlock = userblock;
				seguimientoestadodjai.FechaOficializacion = fechaoficializacion;
				seguimientoestadodjai.FechaAprobacion = fechaaprobacion;
	            return seguimientoestadodjai;
            }
            catch (Exception ex)
            {
				setError(ex, _message);
				return null;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
		}

		/// <summary>
		/// All fourteen values are passed to the dynamic-load procedure as filters. The DateTime,
		/// Int32 and decimal arguments cannot be null, so a concrete value is always sent for each
		/// of them, and the procedure decides how each one affects the match.
		/// </summary>
		public List<SeguimientoEstadoDjai> selectBy(Int32 id, string carpeta, string djai, Int32 estadodjai, string descripcion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, Int32 block, decimal userblock, DateTime fechaoficializacion, DateTime fechaaprobacion)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoEstadoDjai> lista = new List<SeguimientoEstadoDjai>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoDjaiLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                cmd.Parameters.AddWithValue("@DJAI", djai);
                cmd.Parameters.AddWithValue("@EstadoDjai", estadodjai);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                cmd.Parameters.AddWithValue("@GrupoId", grupoid);
                cmd.Parameters.AddWithValue("@Block", block);
                cmd.Parameters.AddWithValue("@UserBlock", userblock);
                cmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
                cmd.Parameters.AddWithValue("@FechaAprobacion", fechaaprobacion);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstadoDjai seguimientoestadodjai = loadSeguimientoEstadoDjai(dr);
                    lista.Add(seguimientoestadodjai);
                }
                return lista;
            }
            catch (Exception ex)
            {
				// A failure mid-read returns the rows already collected, so a short list does not
				// prove there were no more matches.
				setError(ex, _message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

		public List<SeguimientoEstadoDjai> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoEstadoDjai> lista = new List<SeguimientoEstadoDjai>();
            try
            {
                // Loads every row with no parameters. On failure the rows read so far come back
                // through the same catch pattern.
                cmd = getSqlCommandSP("sp_SeguimientoEstadoDjaiLoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstadoDjai seguimientoestadodjai = loadSeguimientoEstadoDjai(dr);
                    lista.Add(seguimientoestadodjai);
                }
                return lista;
            }
            catch (Exception ex)
            {
				setError(ex, _message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

		/// <summary>
		/// Both delete methods call the same procedure keyed only on Id and return the affected-row
		/// count, or -1 after an exception.
		/// </summary>
		public Int32 deleteById(Int32 id)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoDjaiDelete");
                cmd.Parameters.AddWithValue("@Id", id);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
				setError(ex, _message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }

		/// <summary>
		/// Only the Id of the entity is sent; a null argument throws inside try and is returned as
		/// -1 via setError.
		/// </summary>
		public Int32 delete(SeguimientoEstadoDjai seguimientoestadodjai)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoDjaiDelete");
                cmd.Parameters.AddWithValue("@Id", seguimientoestadodjai.Id);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
				setError(ex, _message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }

		/// <summary>
		/// Maps only the first row returned. Null means either no row or an exception, and the
		/// return value alone does not distinguish them.
		/// </summary>
		public SeguimientoEstadoDjai selectById(Int32 id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoDjaiLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return loadSeguimientoEstadoDjai(dr);
                }
                return null;
            }
            catch (Exception ex)
            {
				setError(ex, _message);
				return null;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

		/// <summary>
		/// Uses the same primary-key procedure as selectById but only checks whether any row
		/// arrives; an exception also gives false.
		/// </summary>
		public bool existById(Int32 id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoDjaiLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
				setError(ex, _message);
				return false;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

		/// <summary>
		/// Maps the reader's current row, so the caller must already have had Read() return true.
		/// Columns are looked up by name, and a missing column makes the indexer throw; a DBNull
		/// column leaves that property unassigned on the new entity.
		/// </summary>
		public SeguimientoEstadoDjai loadSeguimientoEstadoDjai(SqlDataReader dr)
        {
			SeguimientoEstadoDjai seguimientoestadodjai = new SeguimientoEstadoDjai();
			if(!Convert.IsDBNull(dr["Id"]))
			{
				seguimientoestadodjai.Id = Convert.ToInt32(dr["Id"]);
			}
			if(!Convert.IsDBNull(dr["Carpeta"]))
			{
				seguimientoestadodjai.Carpeta = dr["Carpeta"].ToString();
			}
			if(!Convert.IsDBNull(dr["DJAI"]))
			{
				seguimientoestadodjai.DJAI = dr["DJAI"].ToString();
			}
			if(!Convert.IsDBNull(dr["EstadoDjai"]))
			{
				// Convert.ToInt32 accepts other numeric column types but throws OverflowException
				// for values outside the Int32 range.
				seguimientoestadodjai.EstadoDjai = Convert.ToInt32(dr["EstadoDjai"]);
			}
			if(!Convert.IsDBNull(dr["Descripcion"]))
			{
				seguimientoestadodjai.Descripcion = dr["Descripcion"].ToString();
			}
			if(!Convert.IsDBNull(dr["FechaCreacion"]))
			{
				seguimientoestadodjai.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
			}
			if(!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
			{
				// User and group ids are held as decimal, matching the decimal parameters of
				// create and selectBy; Convert.ToDecimal takes any numeric column type.
				seguimientoestadodjai.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
			}
			if(!Convert.IsDBNull(dr["FechaModificacion"]))
			{
				seguimientoestadodjai.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
			}
			if(!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
			{
				seguimientoestadodjai.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
			}
			if(!Convert.IsDBNull(dr["GrupoId"]))
			{
				seguimientoestadodjai.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
			}
			if(!Convert.IsDBNull(dr["Block"]))
			{
				// Block is read as Int32, while the related UserBlock below is read as decimal
				// like the other user ids.
				seguimientoestadodjai.Block = Convert.ToInt32(dr["Block"]);
			}
			if(!Convert.IsDBNull(dr["UserBlock"]))
			{
				seguimientoestadodjai.UserBlock = Convert.ToDecimal(dr["UserBlock"]);
			}
			if(!Convert.IsDBNull(dr["FechaOficializacion"]))
			{
				// Only these two dates are assigned through a DateTime? cast; FechaCreacion and
				// FechaModificacion above are assigned as plain DateTime.
				seguimientoestadodjai.FechaOficializacion = (DateTime?) Convert.ToDateTime(dr["FechaOficializacion"]);
			}
			if(!Convert.IsDBNull(dr["FechaAprobacion"]))
			{
				seguimientoestadodjai.FechaAprobacion = (DateTime?) Convert.ToDateTime(dr["FechaAprobacion"]);
			}
            return seguimientoestadodjai;
        }

    }

}
