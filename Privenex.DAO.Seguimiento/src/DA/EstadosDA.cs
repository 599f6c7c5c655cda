/*
 * Reads and writes Estados records through SQL Server stored procedures, one procedure call per
 * public method. Each method gets a command from the inherited getSqlCommandSP and binds
 * parameters by name. It runs the command, then in finally calls closeConnection, closeCmd,
 * closeDataReader (for reader methods) and checkOK, so cleanup runs on every return path. Read
 * paths share loadEstados to turn the current reader row into an entity. Exceptions never escape:
 * they go to setError with _message, and the method returns -1, null, false or the list built so
 * far.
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
    public class EstadosDA : DaoBase
    {

		/// <summary>
		/// Returns the procedure's RETURN status, not a row count or a new key. A status above zero
		/// is logged and turned into -1, while zero or a negative status passes through unchanged:
		/// status 0 gives 0, status 3 gives -1 and status -2 gives -2.
		/// </summary>
		public Int32 insert(Estados estados)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosInsert");
                cmd.Parameters.AddWithValue("@Id", estados.Id);
                // Null strings become DBNull.Value so the column is sent as SQL NULL; the object
                // cast is what lets ?? mix a string with DBNull.
                cmd.Parameters.AddWithValue("@Nombre", (object)estados.Nombre ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", (object)estados.Descripcion ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@AplicaTemplate", estados.AplicaTemplate);
				// This parameter only holds the procedure's RETURN status once ExecuteNonQuery has
				// finished, so it is read after that call.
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
		/// Returns the row count ExecuteNonQuery reports, or -1 after an exception. ADO.NET also
		/// reports -1 when the procedure produces no row count, so -1 on its own does not mark a
		/// failure.
		/// </summary>
		public Int32 update(Estados estados)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosUpdate");
                cmd.Parameters.AddWithValue("@Id", estados.Id);
                cmd.Parameters.AddWithValue("@Nombre", (object)estados.Nombre ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", (object)estados.Descripcion ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@AplicaTemplate", estados.AplicaTemplate);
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
            return -1;
        }

		/// <summary>
		/// All three branches return selectAll(), so the result is the whole set whatever form
		/// holds; getID and getID2 are only called when form is non-null.
		/// </summary>
		public List<Estados> selectBy(ICRUD form)
        {
			if (form == null) {
				return selectAll();
			}
			if( form.getID() != -1 || form.getID2() != -1 ){
				return selectAll();
			}				
			return selectAll();
        }    

		public static List<Estados> selectBy(Int32 id1, Int32 id2)
        {
			return null;
        } 

		/// <summary>
		/// On success, returns an object built from the arguments, not reread from the database.
		/// A positive RETURN status or an exception produces null.
		/// </summary>
		public Estados create(Int32 id, string nombre, string descripcion, Int32 aplicatemplate)
        {
			
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosInsert");
				cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@Nombre", (object)nombre ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", (object)descripcion ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@AplicaTemplate", aplicatemplate);
				SqlParameter retVal = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
				retVal.Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				// Same status rule as insert: above zero logs and yields null, while zero or
				// negative goes on to build the object.
				if( Convert.ToInt32(retVal.Value) >0 ){
		            Logger.Error("Error");
					return null;
				}
				Estados estados = new Estados();
				estados.Id = id;
				estados.Nombre = nombre;
				estados.Descripcion = descripcion;
				estados.AplicaTemplate = aplicatemplate;
	            return estados;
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
		/// The four values are handed to the dynamic-load procedure, which decides how each one
		/// narrows the result. Unlike insert, nombre and descripcion are not mapped to DBNull here.
		/// </summary>
		public List<Estados> selectBy(Int32 id, string nombre, string descripcion, Int32 aplicatemplate)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Estados> lista = new List<Estados>();
            try
            {
                cmd = getSqlCommandSP("sp_EstadosLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@Nombre", nombre);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@AplicaTemplate", aplicatemplate);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Estados estados = loadEstados(dr);
                    lista.Add(estados);
                }
                return lista;
            }
            catch (Exception ex)
            {
				setError(ex, _message);
                // Holds any rows read before the exception, so an empty or short list can mean a
                // failure as well as no match.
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

		public List<Estados> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Estados> lista = new List<Estados>();
            try
            {
                cmd = getSqlCommandSP("sp_EstadosLoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Estados estados = loadEstados(dr);
                    lista.Add(estados);
                }
                return lista;
            }
            catch (Exception ex)
            {
				// As in the filtered selectBy, a failure mid-read returns the rows already
				// collected.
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
                cmd = getSqlCommandSP("sp_EstadosDelete");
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
		/// Only estados.Id is used; a null estados throws inside try and comes back as -1 through
		/// setError.
		/// </summary>
		public Int32 delete(Estados estados)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosDelete");
                cmd.Parameters.AddWithValue("@Id", estados.Id);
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
		/// Only the first row returned is mapped. Null means either no row or an exception, and the
		/// return value alone does not tell them apart.
		/// </summary>
		public Estados selectById(Int32 id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return loadEstados(dr);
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
		/// Uses the same primary-key procedure as selectById but only checks whether a row arrives;
		/// an exception also yields false.
		/// </summary>
		public bool existById(Int32 id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosLoadByPrimaryKey");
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
		/// Maps the row the reader is on, so callers must have had Read() return true first.
		/// Columns are looked up by name, and a missing column makes the indexer throw; a DBNull
		/// column leaves that property unassigned.
		/// </summary>
		public Estados loadEstados(SqlDataReader dr)
        {
			Estados estados = new Estados();
			if(!Convert.IsDBNull(dr["Id"]))
			{
				// Convert.ToInt32 accepts other numeric column types, but throws OverflowException
				// for a value outside the Int32 range.
				estados.Id = Convert.ToInt32(dr["Id"]);
			}
			if(!Convert.IsDBNull(dr["Nombre"]))
			{
				estados.Nombre = dr["Nombre"].ToString();
			}
			if(!Convert.IsDBNull(dr["Descripcion"]))
			{
				estados.Descripcion = dr["Descripcion"].ToString();
			}
			if(!Convert.IsDBNull(dr["AplicaTemplate"]))
			{
				estados.AplicaTemplate = Convert.ToInt32(dr["AplicaTemplate"]);
			}
            return estados;
        }
    }
}
