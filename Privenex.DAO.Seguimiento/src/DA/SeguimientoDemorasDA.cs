/*
 * Provides stored-procedure data access for SeguimientoDemoras rows, plus a report of delayed
 * operations, using helpers inherited from DaoBase. Each method that runs a command gets it from
 * getSqlCommandSP, binds parameters by name and executes it. In finally it then calls
 * closeConnection, closeCmd, closeDataReader when a reader was opened, and checkOK. Select methods
 * turn each row into an entity through loadSeguimientoDemoras, and most filtered reads share
 * sp_SeguimientoDemorasLoadDynamically, sending DBNull for each filter they leave unused.
 * Exceptions inside these methods are passed to setError with _message rather than rethrown, and
 * the method returns a fallback value: -1, false, null or the list built so far.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TalsaNia.Dao;
using Privenex.Persistence.Connection;
using Privenex.Util.Crud;
using Privenex.Util;
using Log = Privenex.Util.Log;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.DAO.Seguimiento.DA
{
	/// <summary>
	/// Esta Clase provee el Acceso a Datos para la Tabla SeguimientoDemoras
	/// </summary>
	public class SeguimientoDemorasDA: DaoBase
	{

		#region Metodos Generados
		/// <summary>
		/// Inserta un registro en la tabla SeguimientoDemoras
		/// </summary>
		/// <param name="seguimientodemoras">Entidad SeguimientoDemoras</param>
		/// <returns>int</returns>
		public int insert(SeguimientoDemoras seguimientodemoras)
		{
            // Declared before the try so the finally block can hand it to closeCmd even when
            // getSqlCommandSP failed and it is still null.
            SqlCommand cmd = null;
			try
			{
				// Binding is by parameter name, so the order of the Add calls below does not have
				// to follow the procedure's signature.
				cmd = getSqlCommandSP("sp_SeguimientoDemorasInsert");
				
				// @Id is an output parameter: it holds no useful value until ExecuteNonQuery has
				// run, and it is read back into the entity further down.
				SqlParameter param_Id = cmd.Parameters.Add("@Id", SqlDbType.Int);
				param_Id.Direction = ParameterDirection.Output;					
				
				// AddWithValue infers each SQL type from the CLR type of the entity property, so
				// changing a property type on the entity changes the type sent to the procedure.
				cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientodemoras.IdSeguimiento);					
				cmd.Parameters.AddWithValue("@Demoras", seguimientodemoras.Demoras);					
				cmd.Parameters.AddWithValue("@Descripcion", seguimientodemoras.Descripcion);					
				cmd.Parameters.AddWithValue("@FechaCreacion", seguimientodemoras.FechaCreacion);					
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientodemoras.UsuarioIdCreacion);					
				cmd.Parameters.AddWithValue("@FechaModificacion", seguimientodemoras.FechaModificacion);					
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientodemoras.UsuarioIdModificacion);					
				cmd.Parameters.AddWithValue("@GrupoId", seguimientodemoras.GrupoId);					
				cmd.Parameters.AddWithValue("@Observacion", seguimientodemoras.Observacion);					
				cmd.Parameters.AddWithValue("@PostOficializacion", seguimientodemoras.PostOficializacion);					
				cmd.Parameters.AddWithValue("@AplicaIntervencion", seguimientodemoras.AplicaIntervencion);					                
				
				// The procedure's RETURN value is captured apart from @Id so it can be checked as
				// a success or failure signal after execution.
				SqlParameter ret = cmd.Parameters.Add("@Return", SqlDbType.Int);
				ret.Direction = ParameterDirection.ReturnValue;
				
				cmd.ExecuteNonQuery();
				// Example: RETURN 0 skips this block, and an @Id output of 42 becomes the entity's
				// Id and the result. RETURN 3 logs "Error" and gives -1 without touching the
				// entity. Any negative RETURN value passes this test the same way 0 does.
				if (Convert.ToInt32(ret.Value) > 0)  {
				        Log.Logger.Error("Error");
				        return -1;
				}
				// The new key is written back onto the caller's own entity, so that same object
				// can be passed straight to update or delete afterwards.
				seguimientodemoras.Id = Convert.ToInt32(param_Id.Value);
				return seguimientodemoras.Id;

			}
			catch(System.Exception ee)
			{
				// The exception goes to setError together with the inherited _message. Control
				// then leaves the try and reaches the final return -1.
				setError(ee, _message);
			}
			finally
			{
				// Runs on success, on the early -1 and after a caught exception. A return value
				// already computed in the try is kept while these cleanup calls run.
				closeConnection();
                closeCmd(cmd);
				checkOK();
			}
			// Reached only after an exception was caught, so callers see the same -1 here as for a
			// positive RETURN value.
			return -1;
		}


		/// <summary>
		/// Actualiza un registro en la tabla SeguimientoDemoras
		/// </summary>
		/// <param name="seguimientodemoras">Entidad SeguimientoDemoras</param>
		/// <returns>int</returns>
		public int update(SeguimientoDemoras seguimientodemoras)
		{
            SqlCommand cmd = null;
			try
			{
				// Unlike insert, every column including @Id is sent as an input value, and no
				// RETURN value parameter is added or checked.
				cmd = getSqlCommandSP("sp_SeguimientoDemorasUpdate");
				cmd.Parameters.AddWithValue("@Id", seguimientodemoras.Id);					
				cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientodemoras.IdSeguimiento);					
				cmd.Parameters.AddWithValue("@Demoras", seguimientodemoras.Demoras);					
				cmd.Parameters.AddWithValue("@Descripcion", seguimientodemoras.Descripcion);					
				cmd.Parameters.AddWithValue("@FechaCreacion", seguimientodemoras.FechaCreacion);					
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientodemoras.UsuarioIdCreacion);					
				cmd.Parameters.AddWithValue("@FechaModificacion", seguimientodemoras.FechaModificacion);					
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientodemoras.UsuarioIdModificacion);					
				cmd.Parameters.AddWithValue("@GrupoId", seguimientodemoras.GrupoId);					
				cmd.Parameters.AddWithValue("@Observacion", seguimientodemoras.Observacion);					
				cmd.Parameters.AddWithValue("@PostOficializacion", seguimientodemoras.PostOficializacion);					
				cmd.Parameters.AddWithValue("@AplicaIntervencion", seguimientodemoras.AplicaIntervencion);					                

				// The result is ExecuteNonQuery's affected-row count. SQL Server reports -1 there
				// when the procedure sets NOCOUNT ON, which is the same value the catch path below
				// produces.
				return cmd.ExecuteNonQuery();

			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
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
		/// Selecciona los registros de la tabla SeguimientoDemoras
		/// </summary>
		/// <param name="form">Formulario ICRUD</param>
		/// <returns>Lista de SeguimientoDemoras</returns>
		public List<SeguimientoDemoras> selectBy(ICRUD form)
		{
			// A null form is accepted and yields the full table through selectAll.
			if (null == form)
			{
				return selectAll();
			}
			else if (-1 != form.getID() || -1 != form.getID2())
			{
			    return selectAll();
		 	}
			else
			{
				return selectAll();
			}
		}
		#endregion
		#region Custom Methods
    	/// <summary>
		/// Selecciona el primer registro por Id
		/// </summary>
		///<param name="id">Id</param>
		/// <returns>Entidad SeguimientoDemoras</returns>
		public SeguimientoDemoras selectFirstById(int id)
		{
            // Both start as null so the finally block can pass whichever of them were actually
            // created to the close helpers.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
			// Stays null when no row comes back or when an exception is caught, so callers must
			// test the result for null.
			SeguimientoDemoras seguimientodemoras = null;
			try			{
				// Only @Id carries a value; the other eleven filters are sent as DBNull, and the
				// procedure decides how a DBNull filter is applied.
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadDynamically");
				cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Demoras", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Observacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PostOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@AplicaIntervencion", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				// A single Read: only the first returned row is turned into an entity, even if the
				// procedure returns more.
				if (dr.Read())
				{
				    seguimientodemoras = loadSeguimientoDemoras(dr);
				}
                return seguimientodemoras;
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
                return seguimientodemoras;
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
		/// Selecciona un registro en la tabla SeguimientoDemoras
		/// </summary>
		///<param name="id">Id</param>
		/// <returns>Lista de SeguimientoDemoras</returns>
		public List<SeguimientoDemoras> selectById(int id)
		{
            SqlDataReader dr = null;
            SqlCommand cmd = null;
			// Created before the try so the catch can return it. It is empty if the query failed
			// before any row was read, or partly filled if loadSeguimientoDemoras threw partway
			// through.
			List<SeguimientoDemoras> listaSeguimientoDemoras = new List<SeguimientoDemoras>();
			try			{
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadDynamically");
				// Example: selectById(7) sends @Id = 7 with the other eleven filters as DBNull and
				// returns every row the procedure yields, in the procedure's order.
				cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Demoras", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Observacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PostOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@AplicaIntervencion", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				// Each row becomes a new entity added in read order, so the list keeps the
				// ordering of the procedure's result set.
				while (dr.Read())
				{
					SeguimientoDemoras seguimientodemoras = loadSeguimientoDemoras(dr);
					listaSeguimientoDemoras.Add(seguimientodemoras);
				}
                return listaSeguimientoDemoras;
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
                return listaSeguimientoDemoras;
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
		/// Selecciona el primer registro por IdSeguimiento
		/// </summary>
		///<param name="idseguimiento">IdSeguimiento</param>
		/// <returns>Entidad SeguimientoDemoras</returns>
		public SeguimientoDemoras selectFirstByIdSeguimiento(int idseguimiento)
		{
            SqlDataReader dr = null;
            SqlCommand cmd = null;
			SeguimientoDemoras seguimientodemoras = null;
			try			{
				// Here the filter value goes into @IdSeguimiento and @Id is sent as DBNull.
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadDynamically");
				cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				cmd.Parameters.AddWithValue("@Demoras", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Observacion", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				// When several rows share this IdSeguimiento, which one is returned depends on the
				// order in which the procedure emits them.
				if (dr.Read())
				{
				    seguimientodemoras = loadSeguimientoDemoras(dr);
				}
                return seguimientodemoras;
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
                return seguimientodemoras;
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
		/// Selecciona un registro en la tabla SeguimientoDemoras
		/// </summary>
		///<param name="idseguimiento">IdSeguimiento</param>
		/// <returns>Lista de SeguimientoDemoras</returns>
		public List<SeguimientoDemoras> selectByIdSeguimiento(int idseguimiento)
		{
            SqlDataReader dr = null;
            SqlCommand cmd = null;
			List<SeguimientoDemoras> listaSeguimientoDemoras = new List<SeguimientoDemoras>();
			try			{
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadDynamically");
				cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				// Example: selectByIdSeguimiento(12) returns every row the procedure yields for
				// IdSeguimiento 12, while selectFirstByIdSeguimiento(12) keeps only the first of
				// those rows.
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				cmd.Parameters.AddWithValue("@Demoras", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Observacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PostOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@AplicaIntervencion", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					SeguimientoDemoras seguimientodemoras = loadSeguimientoDemoras(dr);
					listaSeguimientoDemoras.Add(seguimientodemoras);
				}
                return listaSeguimientoDemoras;
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
                return listaSeguimientoDemoras;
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
		/// Retorna true o false si el registro existe por idseguimiento
		/// </summary>
		///<param name="idseguimiento">IdSeguimiento</param>
		/// <returns>Valor bool</returns>
		public bool existByIdSeguimiento(int idseguimiento)
		{
            SqlDataReader dr = null;
            SqlCommand cmd = null;
			try			{
				// Runs the same dynamic load as the select methods but builds no entity; it only
				// checks whether a first row exists.
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadDynamically");
				cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				cmd.Parameters.AddWithValue("@Demoras", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Observacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PostOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@AplicaIntervencion", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				// One Read is enough: true when at least one row came back, false on an empty
				// result set.
				if (dr.Read())
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
			    // A caught exception also yields false, so false means either no matching row or
			    // an error already recorded through setError.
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
		/// Selecciona el primer registro por Id and IdSeguimiento
		/// </summary>
		///<param name="id">Id</param>
		///<param name="idseguimiento">IdSeguimiento</param>
		/// <returns>Entidad SeguimientoDemoras</returns>
		public SeguimientoDemoras selectFirstBy(int? id, int? idseguimiento)
		{
            SqlDataReader dr = null;
            SqlCommand cmd = null;
			SeguimientoDemoras seguimientodemoras = null;
			try			{
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadDynamically");
				// A null argument becomes DBNull and a present one is sent as its value, so
				// callers can filter by either key, by both or by neither.
				if (!id.HasValue)
				{
					cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				}
				else
				{
					// The int? is boxed when passed to AddWithValue; with HasValue true that boxes
					// to a plain int, so the parameter is typed as int.
					cmd.Parameters.AddWithValue("@Id", id);
				}
				if (!idseguimiento.HasValue)
				{
					cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				}
				cmd.Parameters.AddWithValue("@Demoras", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Observacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PostOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@AplicaIntervencion", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				// Example: selectFirstBy(null, 12) sends @Id = DBNull and @IdSeguimiento = 12,
				// then returns the first row or null when none comes back.
				if (dr.Read())
				{
				    seguimientodemoras = loadSeguimientoDemoras(dr);
				}
                return seguimientodemoras;
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
                return seguimientodemoras;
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
		/// Selecciona un registro en la tabla SeguimientoDemoras
		/// </summary>
		///<param name="id">Id</param>
		///<param name="idseguimiento">IdSeguimiento</param>
		/// <returns>Lista de SeguimientoDemoras</returns>
		public List<SeguimientoDemoras> selectBy(int? id, int? idseguimiento)
		{
            SqlDataReader dr = null;
            SqlCommand cmd = null;
			List<SeguimientoDemoras> listaSeguimientoDemoras = new List<SeguimientoDemoras>();
			try			{
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadDynamically");
				// Same nullable-to-DBNull mapping as selectFirstBy, but every returned row is
				// collected instead of only the first.
				if (!id.HasValue)
				{
					cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@Id", id);
				}
				if (!idseguimiento.HasValue)
				{
					cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				}
				cmd.Parameters.AddWithValue("@Demoras", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Observacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PostOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@AplicaIntervencion", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					SeguimientoDemoras seguimientodemoras = loadSeguimientoDemoras(dr);
					listaSeguimientoDemoras.Add(seguimientodemoras);
				}
                return listaSeguimientoDemoras;
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
                return listaSeguimientoDemoras;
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
		/// Retorna true o false si el registro existe por id and idseguimiento
		/// </summary>
		///<param name="id">Id</param>
		///<param name="idseguimiento">IdSeguimiento</param>
		/// <returns>Valor bool</returns>
		public bool existBy(int? id, int? idseguimiento)
		{
            SqlCommand cmd = null;
            SqlDataReader dr = null;
			try{
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadDynamically");
				// With both arguments null, every filter is DBNull, and the answer depends only on
				// whether the procedure returns any row for that input.
				if (!id.HasValue)
				{
					cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@Id", id);
				}
				if (!idseguimiento.HasValue)
				{
					cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				}
				cmd.Parameters.AddWithValue("@Demoras", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Observacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PostOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@AplicaIntervencion", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
                // As in existByIdSeguimiento, false here means the query failed and setError was
                // called, not that no row matched.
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
		/// Selecciona un registro en la tabla SeguimientoDemoras
		/// </summary>
		///<param name="id">Id</param>
		///<param name="idseguimiento">IdSeguimiento</param>
		///<param name="demoras">Demoras</param>
		///<param name="descripcion">Descripcion</param>
		///<param name="fechacreacion">FechaCreacion</param>
		///<param name="usuarioidcreacion">UsuarioIdCreacion</param>
		///<param name="fechamodificacion">FechaModificacion</param>
		///<param name="usuarioidmodificacion">UsuarioIdModificacion</param>
		///<param name="grupoid">GrupoId</param>
		///<param name="observacion">Observacion</param>
		///<param name="postoficializacion">PostOficializacion</param>
		///<param name="aplicaintervencion">AplicaIntervencion</param>
		/// <returns>Lista de SeguimientoDemoras</returns>
		public List<SeguimientoDemoras> selectBy(
				int id, 
				int idseguimiento, 
				string demoras, 
				string descripcion, 
				DateTime fechacreacion, 
				decimal usuarioidcreacion, 
				DateTime fechamodificacion, 
				decimal usuarioidmodificacion, 
				decimal grupoid, 
				string observacion, 
				int postoficializacion, 
				int aplicaintervencion			)
		{
            SqlDataReader dr = null;
            SqlCommand cmd = null;
			List<SeguimientoDemoras> listaSeguimientoDemoras = new List<SeguimientoDemoras>();
			try			{
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadDynamically");
				// Every argument is sent as given and none is replaced by DBNull, so value-type
				// defaults such as id = 0 reach the procedure as real filter values.
				cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				cmd.Parameters.AddWithValue("@Demoras", demoras);
				cmd.Parameters.AddWithValue("@Descripcion", descripcion);
				// AddWithValue maps DateTime to SQL datetime, so a value earlier than that type's
				// range, such as DateTime.MinValue, fails when the command runs; the error goes to
				// setError and an empty list is returned.
				cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
				cmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
				cmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
				cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
				cmd.Parameters.AddWithValue("@GrupoId", grupoid);
				cmd.Parameters.AddWithValue("@Observacion", observacion);
				cmd.Parameters.AddWithValue("@PostOficializacion", postoficializacion);
				cmd.Parameters.AddWithValue("@AplicaIntervencion", aplicaintervencion);

				dr = cmd.ExecuteReader();
				// Same row-by-row loading as the other list methods, so a failure during reading
				// returns only the rows loaded up to that point.
				while (dr.Read())
				{
					SeguimientoDemoras seguimientodemoras = loadSeguimientoDemoras(dr);
					listaSeguimientoDemoras.Add(seguimientodemoras);
				}
                return listaSeguimientoDemoras;
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
                return listaSeguimientoDemoras;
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
		/// Selecciona todos los registros de la tabla SeguimientoDemoras
		/// </summary>
		/// <returns>Lista de SeguimientoDemoras</returns>
		public List<SeguimientoDemoras> selectAll()
		{
            SqlDataReader dr = null;
            SqlCommand cmd = null;
			// Built before the try so both the normal path and the catch return the same list
			// object.
			List<SeguimientoDemoras> listaSeguimientoDemoras = new List<SeguimientoDemoras>();
			try			{
				// Uses a separate load-all procedure that takes no parameters, so no filter is
				// sent at all.
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadAll");
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					SeguimientoDemoras seguimientodemoras = loadSeguimientoDemoras(dr);
					listaSeguimientoDemoras.Add(seguimientodemoras);
				}
                return listaSeguimientoDemoras;
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
                return listaSeguimientoDemoras;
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
		/// Elimina un registro en la tabla SeguimientoDemoras
		/// </summary>
		///<param name="id">Id</param>
		/// <returns>int</returns>
		public int deleteById(int id)
		{
            SqlCommand cmd = null;
			try
			{
				// Only the primary key is sent. The result is ExecuteNonQuery's affected-row
				// count, and -1 comes from the final return when an exception was caught.
				cmd = getSqlCommandSP("sp_SeguimientoDemorasDelete");
				cmd.Parameters.AddWithValue("@Id", id);
				return cmd.ExecuteNonQuery();
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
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
		/// Elimina un registro en la tabla SeguimientoDemoras
		/// </summary>
		/// <param name="seguimientodemoras">Entidad SeguimientoDemoras</param>
		/// <returns>Invoca a deleteById(int Id)</returns>
		public int delete(SeguimientoDemoras seguimientodemoras)
		{
			// Only the entity's Id is used. A null entity throws NullReferenceException right
			// here, outside any try, so it reaches the caller without going through setError.
			return deleteById(seguimientodemoras.Id);
		}

		/// <summary>
		/// Retorna true o false si el registro existe por PK
		/// </summary>
		///<param name="id">Id</param>
		/// <returns>Valor bool</returns>
		public bool existById(int id)
		{
            SqlDataReader dr = null;
            SqlCommand cmd = null;
			try
			{
				// Checks the key through the primary-key procedure rather than the dynamic-load
				// one; no entity is built, only the presence of a first row is tested.
				cmd = getSqlCommandSP("sp_SeguimientoDemorasLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Id", id);
				dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(System.Exception ee)
			{
				setError(ee, _message);
				// A caught exception gives false, the same answer as a missing row.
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
		#endregion

		#region Funciones Internas

		/// <summary>
		/// Carga una entidad desde un SqlDataReader para la tabla SeguimientoDemoras
		/// </summary>
		/// <param name="dr">SqlDataReader</param>
		/// <returns>Entidad SeguimientoDemoras</returns>
		public SeguimientoDemoras loadSeguimientoDemoras(SqlDataReader dr)
		{
			// The caller must already have advanced the reader to a row with a successful Read;
			// this method reads that current row and never moves the reader.
			SeguimientoDemoras seguimientodemoras = new SeguimientoDemoras();
            // Columns are looked up by name, so the procedure's result set must contain every
            // column read here. A missing one makes the reader's indexer throw
            // IndexOutOfRangeException, which the calling select method catches and passes to
            // setError.
            if (!Convert.IsDBNull(dr["Id"]))
			    seguimientodemoras.Id = Convert.ToInt32(dr["Id"]);
            if (!Convert.IsDBNull(dr["IdSeguimiento"]))
			    seguimientodemoras.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
            // A DBNull column is skipped, leaving that property as the freshly constructed entity
            // had it, instead of failing the conversion.
            if (!Convert.IsDBNull(dr["Demoras"]))
			    seguimientodemoras.Demoras = dr["Demoras"].ToString();
            if (!Convert.IsDBNull(dr["Descripcion"]))
			    seguimientodemoras.Descripcion = dr["Descripcion"].ToString();
            if (!Convert.IsDBNull(dr["FechaCreacion"]))
			    seguimientodemoras.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            // The user and group identifiers are read as decimal, matching the decimal parameters
            // of the twelve-argument selectBy overload.
            if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
			    seguimientodemoras.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
            if (!Convert.IsDBNull(dr["FechaModificacion"]))
			    seguimientodemoras.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
            if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
			    seguimientodemoras.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
            if (!Convert.IsDBNull(dr["GrupoId"]))
			    seguimientodemoras.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
            if (!Convert.IsDBNull(dr["Observacion"]))
			    seguimientodemoras.Observacion = dr["Observacion"].ToString();
            // These values go through Convert.ToInt32, so a bool from the reader becomes 1 for
            // true and 0 for false.
            if (!Convert.IsDBNull(dr["PostOficializacion"]))
			    seguimientodemoras.PostOficializacion = Convert.ToInt32(dr["PostOficializacion"]);
            if (!Convert.IsDBNull(dr["AplicaIntervencion"]))
			    seguimientodemoras.AplicaIntervencion = Convert.ToInt32(dr["AplicaIntervencion"]);
			// A new entity is returned for each call, so entities in a result list never share
			// state.
			return seguimientodemoras;
		}	
		
		#endregion
		#region Construtor
		/// <summary>
		/// Adds nothing beyond the parameterless DaoBase constructor.
		/// </summary>
		public SeguimientoDemorasDA():base()
		{}
		#endregion

	    /// <summary>
	    /// Reads the delayed-operations report from Bo_ListDemoras, optionally narrowed by
	    /// establishment code, service and a creation-date range, and maps each row by hand into
	    /// OperacionesDemoradas.
	    /// </summary>
	    public List<OperacionesDemoradas> getOperacionesDemoradas(int? codigoEstablecimiento, int? idServicio,
            DateTime? fechaDesde,
            DateTime? fechaHasta)
	    {
            SqlDataReader dr = null;
	        SqlCommand cmd = null;
            List<OperacionesDemoradas> listaOperacionesDemoradas = new List<OperacionesDemoradas>();
            try
            {
                cmd = getSqlCommandSP("Bo_ListDemoras");
                // Each null argument is sent as DBNull, and each present one is unwrapped by cast,
                // so any combination of filters can be left open.
                if (codigoEstablecimiento != null)
                {
                    cmd.Parameters.AddWithValue("@CodigoEstablecimiento", (int)codigoEstablecimiento);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@CodigoEstablecimiento", System.DBNull.Value);
                }
                if (idServicio != null)
                {
                    cmd.Parameters.AddWithValue("@IdServicio", (int)idServicio);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@IdServicio", System.DBNull.Value);
                }
                // Example: fechaDesde set and fechaHasta null sends @FechaCreacionDesde with that
                // date and @FechaCreacionHasta as DBNull; how an open end of the range is treated
                // is up to the procedure.
                if (fechaDesde != null)
                {
                    cmd.Parameters.AddWithValue("@FechaCreacionDesde", (DateTime)fechaDesde);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@FechaCreacionDesde", System.DBNull.Value);
                }
                if (fechaHasta != null)
                {
                    cmd.Parameters.AddWithValue("@FechaCreacionHasta", (DateTime)fechaHasta);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@FechaCreacionHasta", System.DBNull.Value);
                }
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // These rows have their own columns, so they are mapped here rather than
                    // through loadSeguimientoDemoras.
                    var operacionesDemoradas = new OperacionesDemoradas();
                    // Unlike loadSeguimientoDemoras, none of these columns is checked for DBNull
                    // before conversion.
                    operacionesDemoradas.Carpeta = dr["Carpeta"].ToString();
                    operacionesDemoradas.Demoras = dr["Demoras"].ToString();
                    operacionesDemoradas.Descripcion = dr["Descripcion"].ToString();
                    operacionesDemoradas.Despachante = dr["Despachante"].ToString();
                    // A DBNull FechaDemora makes Convert.ToDateTime throw InvalidCastException.
                    // The catch then returns the operations collected before that row.
                    operacionesDemoradas.FechaDemora = Convert.ToDateTime(dr["FechaDemora"]);
                     
                    listaOperacionesDemoradas.Add(operacionesDemoradas);
				}
                return listaOperacionesDemoradas;
			}
			catch(System.Exception ee)
			{
                // As in the other list methods, the error is recorded through setError and the
                // partly filled list is returned instead of throwing.
                setError(ee, _message);
                return listaOperacionesDemoradas;
			}
			finally
			{
				closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
				checkOK();
			}
	        
	    }

	}
}
