/*
 * Reads and writes guarantee-tracking detail rows in SQL Server through stored procedures,
 * converting between SeguimientoGarantiasDatos objects and SqlParameter sets or SqlDataReader
 * rows. Each public method follows the same cycle: it gets a stored-procedure command from the
 * inherited getSqlCommandSP, binds parameters, and executes. Its finally block then calls
 * closeConnection, closeCmd, closeDataReader where a reader exists, and checkOK. Lookups by
 * follow-up id, line number or dispatch all go through one dynamic-load procedure, with unused
 * filters sent as DBNull.Value, while id lookups use the primary-key procedure. Every reader-based
 * method builds its entities through loadSeguimientoGarantiasDatos, so that mapper's column list
 * is the shape each of these procedures must return. Caught exceptions go to setError and are not
 * rethrown; the method then returns -1, false, null or the list built so far.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Persistence;
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using Privenex.Util;
using Log = Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA
{
public partial class SeguimientoGarantiasDatosDA : DaoBase
{

	/** ES **/
	//GENERA UN NUEVO REGISTRO: Tambien puede generarse de forma (NO DEL MODO ORACLE) el id autoincremental.
	public int insert(SeguimientoGarantiasDatos seguimientogarantiasdatos)
	{
		
		// Sends every entity field to the insert procedure and returns the new row id, which is
		// also written back into the entity's Id. A positive return status or any exception gives
		// -1 and leaves Id unchanged. Example: the procedure returns status 0 and sets @Id to 57,
		// so Id becomes 57 and 57 is returned; status 1 logs and yields -1.
		SqlCommand cmd = null;
		
		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosInsert");
			// The new key comes back only through this output parameter, and its value is read
			// after ExecuteNonQuery, in the success branch.
			SqlParameter outParameter = cmd.Parameters.Add("@Id", SqlDbType.Int);
			outParameter.Direction = ParameterDirection.Output;
			cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientogarantiasdatos.IdSeguimiento);
			cmd.Parameters.AddWithValue("@NRO_LINEA", seguimientogarantiasdatos.NRO_LINEA);
			// A SqlParameter whose Value is null is not sent at all, so empty nullable fields are
			// bound to DBNull.Value instead, which reaches the procedure as SQL NULL.
			if(!seguimientogarantiasdatos.IdCompania.HasValue) { cmd.Parameters.AddWithValue("@IdCompania", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@IdCompania", seguimientogarantiasdatos.IdCompania); }
			
			// These six values are bound as they are, with no null check, unlike the optional
			// fields around them.
			cmd.Parameters.AddWithValue("@InstBancaria", seguimientogarantiasdatos.InstBancaria);
			cmd.Parameters.AddWithValue("@PriceList", seguimientogarantiasdatos.PriceList);
			cmd.Parameters.AddWithValue("@Catalago", seguimientogarantiasdatos.Catalago);
			cmd.Parameters.AddWithValue("@DeclaracionExpo", seguimientogarantiasdatos.DeclaracionExpo);
			cmd.Parameters.AddWithValue("@Muestra", seguimientogarantiasdatos.Muestra);
			cmd.Parameters.AddWithValue("@Parcial2", seguimientogarantiasdatos.Parcial2);
			if(!seguimientogarantiasdatos.FechaMemoAfip.HasValue) { cmd.Parameters.AddWithValue("@FechaMemoAfip", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaMemoAfip", seguimientogarantiasdatos.FechaMemoAfip.Value); }
			
			if(!seguimientogarantiasdatos.FechaPresentacionDescargo.HasValue) { cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", seguimientogarantiasdatos.FechaPresentacionDescargo.Value); }
			
			if(!seguimientogarantiasdatos.IdTipoGarantia.HasValue) { cmd.Parameters.AddWithValue("@IdTipoGarantia", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@IdTipoGarantia", seguimientogarantiasdatos.IdTipoGarantia); }
			
			if(!seguimientogarantiasdatos.IdEstadoGarantia.HasValue) { cmd.Parameters.AddWithValue("@IdEstadoGarantia", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@IdEstadoGarantia", seguimientogarantiasdatos.IdEstadoGarantia); }
			
			if(!seguimientogarantiasdatos.FechaDeEntrega.HasValue) { cmd.Parameters.AddWithValue("@FechaDeEntrega", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaDeEntrega", seguimientogarantiasdatos.FechaDeEntrega.Value); }
			
			if(!seguimientogarantiasdatos.FechaDeCumplido.HasValue) { cmd.Parameters.AddWithValue("@FechaDeCumplido", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaDeCumplido", seguimientogarantiasdatos.FechaDeCumplido.Value); }
			
			// Despacho is compared with null rather than tested with HasValue because it holds a
			// reference. An empty string is not null and is sent as an empty string.
			if(seguimientogarantiasdatos.Despacho == null) { cmd.Parameters.AddWithValue("@Despacho", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@Despacho", seguimientogarantiasdatos.Despacho); }
			
			if(!seguimientogarantiasdatos.FechaCreacion.HasValue) { cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaCreacion", seguimientogarantiasdatos.FechaCreacion.Value); }
			
			if(!seguimientogarantiasdatos.FechaActualizado.HasValue) { cmd.Parameters.AddWithValue("@FechaActualizado", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaActualizado", seguimientogarantiasdatos.FechaActualizado.Value); }
			
			if(!seguimientogarantiasdatos.FechaModificado.HasValue) { cmd.Parameters.AddWithValue("@FechaModificado", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaModificado", seguimientogarantiasdatos.FechaModificado.Value); }
			
			if(!seguimientogarantiasdatos.FechaCopiaParcial.HasValue) { cmd.Parameters.AddWithValue("@FechaCopiaParcial", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaCopiaParcial", seguimientogarantiasdatos.FechaCopiaParcial.Value); }
			
			if(!seguimientogarantiasdatos.VencimientoPresentacionCO.HasValue) { cmd.Parameters.AddWithValue("@VencimientoPresentacionCO", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@VencimientoPresentacionCO", seguimientogarantiasdatos.VencimientoPresentacionCO.Value); }
			
			if(!seguimientogarantiasdatos.FechaPostLibramiento.HasValue) { cmd.Parameters.AddWithValue("@FechaPostLibramiento", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaPostLibramiento", seguimientogarantiasdatos.FechaPostLibramiento.Value); }
			
			if(!seguimientogarantiasdatos.FechaRatificacion.HasValue) { cmd.Parameters.AddWithValue("@FechaRatificacion", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaRatificacion", seguimientogarantiasdatos.FechaRatificacion.Value); }
			
			//Retorna codigo de error
			SqlParameter codigoRetorno = cmd.Parameters.Add("@Return", SqlDbType.Int);
			// The procedure's RETURN status lands here. It is separate from the @Id output.
			codigoRetorno.Direction = ParameterDirection.ReturnValue;
			cmd.ExecuteNonQuery();

			// Only a positive status counts as failure; a status of zero or below takes the
			// success branch and reads @Id.
			if (Convert.ToInt32(codigoRetorno.Value) > 0)
			{
				Log.Logger.Error("Error");
				return -1;
			}
			else
			{
				// If the procedure leaves @Id as NULL, Convert.ToInt32 on DBNull throws
				// InvalidCastException, which the catch turns into a -1 result.
				seguimientogarantiasdatos.Id = Convert.ToInt32(outParameter.Value);
				return seguimientogarantiasdatos.Id;
			}
		}
		catch (Exception ex)
		{
			// The exception is handed to setError together with the inherited _message and is not
			// rethrown. Control then reaches the final return -1 once finally has run.
			setError(ex, _message);
		}
		finally
		{
			// These cleanup calls also run for the returns inside try, after the returned value
			// has already been computed.
			closeConnection();
			closeCmd(cmd);
			checkOK();
		}
		
		// Reached only after an exception, because every path that does not throw returns inside
		// the try.
		return -1;
	
	}
	
	/** ES **/
	// ACTUALIZA UN REGISTRO
	public int update(SeguimientoGarantiasDatos seguimientogarantiasdatos)
	{
	
		// Overwrites the row keyed by the entity's Id with all of its fields and returns what
		// ExecuteNonQuery reports, normally the affected-row count. Unlike insert, it binds no
		// @Return parameter, so the procedure's status code is not inspected. ExecuteNonQuery
		// itself gives -1 when row counts are suppressed, the same value the catch path produces.
		SqlCommand cmd = null;

		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosUpdate");
			cmd.Parameters.AddWithValue("@Id", seguimientogarantiasdatos.Id);
			cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientogarantiasdatos.IdSeguimiento);
			cmd.Parameters.AddWithValue("@NRO_LINEA", seguimientogarantiasdatos.NRO_LINEA);
			// Casting a Nullable to object boxes an empty value as null, so ?? substitutes
			// DBNull.Value. For example, a null IdCompania sends SQL NULL and an IdCompania of 3
			// sends 3.
			cmd.Parameters.AddWithValue("@IdCompania", (object)seguimientogarantiasdatos.IdCompania ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@InstBancaria", seguimientogarantiasdatos.InstBancaria);
			cmd.Parameters.AddWithValue("@PriceList", seguimientogarantiasdatos.PriceList);
			cmd.Parameters.AddWithValue("@Catalago", seguimientogarantiasdatos.Catalago);
			cmd.Parameters.AddWithValue("@DeclaracionExpo", seguimientogarantiasdatos.DeclaracionExpo);
			cmd.Parameters.AddWithValue("@Muestra", seguimientogarantiasdatos.Muestra);
			cmd.Parameters.AddWithValue("@Parcial2", seguimientogarantiasdatos.Parcial2);
			cmd.Parameters.AddWithValue("@FechaMemoAfip", (object)seguimientogarantiasdatos.FechaMemoAfip ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", (object)seguimientogarantiasdatos.FechaPresentacionDescargo ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@IdTipoGarantia", (object)seguimientogarantiasdatos.IdTipoGarantia ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@IdEstadoGarantia", (object)seguimientogarantiasdatos.IdEstadoGarantia ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeEntrega", (object)seguimientogarantiasdatos.FechaDeEntrega ?? DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeCumplido", (object)seguimientogarantiasdatos.FechaDeCumplido ?? DBNull.Value);
			// Despacho is already a reference, so the cast here only gives both operands of ?? the
			// common type object.
			cmd.Parameters.AddWithValue("@Despacho", (object)seguimientogarantiasdatos.Despacho ?? DBNull.Value);
			
			// From here on the dates use an explicit null check that maps an empty value to
			// DBNull.Value. The nullable fields above map an empty value to DBNull.Value inline.
			if(seguimientogarantiasdatos.FechaCreacion == null) { cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaCreacion", seguimientogarantiasdatos.FechaCreacion.Value); }
			
			if(seguimientogarantiasdatos.FechaActualizado == null) { cmd.Parameters.AddWithValue("@FechaActualizado", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaActualizado", seguimientogarantiasdatos.FechaActualizado.Value); }
			
			if(seguimientogarantiasdatos.FechaModificado == null) { cmd.Parameters.AddWithValue("@FechaModificado", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaModificado", seguimientogarantiasdatos.FechaModificado.Value); }
			
			if(seguimientogarantiasdatos.FechaCopiaParcial == null) { cmd.Parameters.AddWithValue("@FechaCopiaParcial", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaCopiaParcial", seguimientogarantiasdatos.FechaCopiaParcial.Value); }
			
			if(seguimientogarantiasdatos.VencimientoPresentacionCO == null) { cmd.Parameters.AddWithValue("@VencimientoPresentacionCO", DBNull.Value); }
			else{ cmd.Parameters.AddWithValue("@VencimientoPresentacionCO", seguimientogarantiasdatos.VencimientoPresentacionCO.Value); }
			
			if(seguimientogarantiasdatos.FechaPostLibramiento == null) { cmd.Parameters.AddWithValue("@FechaPostLibramiento", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaPostLibramiento", seguimientogarantiasdatos.FechaPostLibramiento.Value); }
			
			if(seguimientogarantiasdatos.FechaRatificacion == null) { cmd.Parameters.AddWithValue("@FechaRatificacion", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@FechaRatificacion", seguimientogarantiasdatos.FechaRatificacion.Value); }
			
			// The count is returned straight from the try block; finally still runs its cleanup
			// before the caller receives it.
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
		
		// Reached only after an exception, since the try returns on every other path.
		return -1;
	
	}

	/** ES **/
	//RETORNA LOS REGISTROS
	public List<SeguimientoGarantiasDatos> selectBy(ICRUD form)
	{
		// Every branch ends in selectAll, so the result is the whole table no matter what form
		// holds: null, both ids equal to -1, or any other ids.
		if(form == null)
		{
			return selectAll();
		}
		else
		{ 				
			// Because && short-circuits, getID2 is called only when getID returns -1.
			if(form.getID() == -1 && form.getID2() == -1)
			{				
				return selectAll();
			}
			else
			{				
			
				return selectAll(); 
			}
		}
	}

	/** ES **/
	//RETORNA EL PRIMER REGISTRO DE UN SEGUIMIENTO
	public SeguimientoGarantiasDatos selectFirstByIdSeguimiento(int idseguimiento)
	{
		// Returns the first row the dynamic-load procedure yields for this follow-up id. It
		// returns null when there is no row or when an exception occurs. Which row comes first
		// depends on the procedure's ordering; later rows are never read.
		SqlDataReader dr = null;
		SqlCommand cmd = null;		
		SeguimientoGarantiasDatos seguimientogarantiasdatos = null;

		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosLoadDynamically");
			// The procedure receives twenty filter parameters, and only @IdSeguimiento carries a
			// value here. The four later date columns that insert and update write are not among
			// these parameters.
			cmd.Parameters.AddWithValue("@Id", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
			cmd.Parameters.AddWithValue("@NRO_LINEA", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdCompania", DBNull.Value);
			cmd.Parameters.AddWithValue("@InstBancaria", DBNull.Value);
			cmd.Parameters.AddWithValue("@PriceList", DBNull.Value);
			cmd.Parameters.AddWithValue("@Catalago", DBNull.Value);
			cmd.Parameters.AddWithValue("@DeclaracionExpo", DBNull.Value);
			cmd.Parameters.AddWithValue("@Muestra", DBNull.Value);
			cmd.Parameters.AddWithValue("@Parcial2", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaMemoAfip", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdTipoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdEstadoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeEntrega", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeCumplido", DBNull.Value);
			cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaActualizado", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
			// The reader has to stay open while loadSeguimientoGarantiasDatos runs. That is why
			// mapping happens inside the try, before finally closes the reader.
			dr = cmd.ExecuteReader();
			
			if (dr.Read())
			{
				seguimientogarantiasdatos = loadSeguimientoGarantiasDatos(dr);
			}
			return seguimientogarantiasdatos;
		}
		catch (Exception ex)
		{
			setError(ex, _message);
			return seguimientogarantiasdatos;
		}
		finally
		{
			closeConnection();
			closeCmd(cmd);
			closeDataReader(dr);
			checkOK();
		}
	}

	/** ES **/
	//RETORNA LOS REGISTROS relacionados a un Seguimiento
	public List<SeguimientoGarantiasDatos> selectByIdSeguimiento(int idseguimiento)
	{
		// Collects every row for this follow-up id; no match gives an empty list, never null. On
		// an exception the list keeps the rows mapped before it, for example two entities if the
		// third row fails to convert.
		SqlDataReader dr = null;
		SqlCommand cmd = null;		
		List<SeguimientoGarantiasDatos> seguimientogarantiasdatoss = new List<SeguimientoGarantiasDatos>();

		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosLoadDynamically");
			cmd.Parameters.AddWithValue("@Id", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
			cmd.Parameters.AddWithValue("@NRO_LINEA", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdCompania", DBNull.Value);
			cmd.Parameters.AddWithValue("@InstBancaria", DBNull.Value);
			cmd.Parameters.AddWithValue("@PriceList", DBNull.Value);
			cmd.Parameters.AddWithValue("@Catalago", DBNull.Value);
			cmd.Parameters.AddWithValue("@DeclaracionExpo", DBNull.Value);
			cmd.Parameters.AddWithValue("@Muestra", DBNull.Value);
			cmd.Parameters.AddWithValue("@Parcial2", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaMemoAfip", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdTipoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdEstadoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeEntrega", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeCumplido", DBNull.Value);
			cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaActualizado", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
			dr = cmd.ExecuteReader();		
			
			// Each Read advances one row and yields one new entity, so the list order is the
			// procedure's row order.
			while (dr.Read())
			{
				SeguimientoGarantiasDatos seguimientogarantiasdatos = loadSeguimientoGarantiasDatos(dr);
				seguimientogarantiasdatoss.Add(seguimientogarantiasdatos);
			}
			
			return seguimientogarantiasdatoss;
		}
		catch (Exception ex)
		{
			setError(ex, _message);
			return seguimientogarantiasdatoss;
		}
		finally
		{
			closeConnection();
			closeCmd(cmd);
			closeDataReader(dr);
			checkOK();
		}
	}

	public bool existByIdSeguimiento(int idseguimiento)
	{
		// Reports whether at least one row exists for the follow-up id by reading only the first
		// row. False covers both no rows and a failed query, so the result alone cannot tell these
		// cases apart.
		SqlDataReader dr = null;
		SqlCommand cmd = null;
			

		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosLoadDynamically");
			cmd.Parameters.AddWithValue("@Id", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
			cmd.Parameters.AddWithValue("@NRO_LINEA", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdCompania", DBNull.Value);
			cmd.Parameters.AddWithValue("@InstBancaria", DBNull.Value);
			cmd.Parameters.AddWithValue("@PriceList", DBNull.Value);
			cmd.Parameters.AddWithValue("@Catalago", DBNull.Value);
			cmd.Parameters.AddWithValue("@DeclaracionExpo", DBNull.Value);
			cmd.Parameters.AddWithValue("@Muestra", DBNull.Value);
			cmd.Parameters.AddWithValue("@Parcial2", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaMemoAfip", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdTipoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdEstadoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeEntrega", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeCumplido", DBNull.Value);
			cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaActualizado", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
			dr = cmd.ExecuteReader();
			
			if(dr.Read())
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
	
	public SeguimientoGarantiasDatos selectFirstByDespachoNroLinea(string despacho, string NRO_LINEA)
	{
		// Looks up the first row by dispatch and line number. NRO_LINEA is guarded against null,
		// but despacho is bound as given, and a null despacho gives a parameter with a null Value,
		// which SqlClient does not send.
		SqlDataReader dr = null;
		SqlCommand cmd = null;		
		SeguimientoGarantiasDatos seguimientogarantiasdatos = null;

		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosLoadDynamically");
			cmd.Parameters.AddWithValue("@Id", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
			// A null line number becomes DBNull.Value, so the parameter is still sent.
			if(NRO_LINEA == null) { cmd.Parameters.AddWithValue("@NRO_LINEA", DBNull.Value); } 
			else { cmd.Parameters.AddWithValue("@NRO_LINEA", NRO_LINEA); }			
			cmd.Parameters.AddWithValue("@IdCompania", DBNull.Value);
			cmd.Parameters.AddWithValue("@InstBancaria", DBNull.Value);
			cmd.Parameters.AddWithValue("@PriceList", DBNull.Value);
			cmd.Parameters.AddWithValue("@Catalago", DBNull.Value);
			cmd.Parameters.AddWithValue("@DeclaracionExpo", DBNull.Value);
			cmd.Parameters.AddWithValue("@Muestra", DBNull.Value);
			cmd.Parameters.AddWithValue("@Parcial2", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaMemoAfip", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdTipoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdEstadoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeEntrega", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeCumplido", DBNull.Value);
			cmd.Parameters.AddWithValue("@Despacho", despacho);
			cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaActualizado", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
			dr = cmd.ExecuteReader();
			
			if (dr.Read())
			{
				seguimientogarantiasdatos = loadSeguimientoGarantiasDatos(dr);
			}
			return seguimientogarantiasdatos;
		}
		catch (Exception ex)
		{
			setError(ex, _message);
			return seguimientogarantiasdatos;
		}
		finally
		{
			closeConnection();
			closeCmd(cmd);
			closeDataReader(dr);
			checkOK();
		}
	}

	/** ES **/
	//RETORNA EL PRIMER REGISTRO QUE COINCIDE
	public SeguimientoGarantiasDatos selectFirstBy(int? idseguimiento, string NRO_LINEA)
	{
		// Both criteria are optional, and each one that is null is sent as DBNull.Value. Example:
		// selectFirstBy(12, null) sends 12 for @IdSeguimiento and NULL for @NRO_LINEA, then
		// returns the first row read or null.
		SqlDataReader dr = null;
		SqlCommand cmd = null;		
		SeguimientoGarantiasDatos seguimientogarantiasdatos = null;

		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosLoadDynamically");
			cmd.Parameters.AddWithValue("@Id", DBNull.Value);
			// idseguimiento is an int?, so the else branch passes it boxed with its underlying
			// value.
			if(idseguimiento == null) { cmd.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value); }
			else{ cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento); }
			
			if(NRO_LINEA == null) { cmd.Parameters.AddWithValue("@NRO_LINEA", DBNull.Value); } 
			else{ cmd.Parameters.AddWithValue("@NRO_LINEA", NRO_LINEA); }
			
			cmd.Parameters.AddWithValue("@IdCompania", DBNull.Value);
			cmd.Parameters.AddWithValue("@InstBancaria", DBNull.Value);
			cmd.Parameters.AddWithValue("@PriceList", DBNull.Value);
			cmd.Parameters.AddWithValue("@Catalago", DBNull.Value);
			cmd.Parameters.AddWithValue("@DeclaracionExpo", DBNull.Value);
			cmd.Parameters.AddWithValue("@Muestra", DBNull.Value);
			cmd.Parameters.AddWithValue("@Parcial2", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaMemoAfip", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdTipoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdEstadoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeEntrega", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeCumplido", DBNull.Value);
			cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaActualizado", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
			dr = cmd.ExecuteReader();
			
			if (dr.Read())
			{
				seguimientogarantiasdatos = loadSeguimientoGarantiasDatos(dr);
			}
			return seguimientogarantiasdatos;
		}
		catch (Exception ex)
		{
			setError(ex, _message);
			return seguimientogarantiasdatos;
		}
		finally
		{
			closeConnection();
			closeCmd(cmd);
			closeDataReader(dr);
			checkOK();
		}
	}
	
	//BUSCA LOS REGISTROS POR IdSeguimiento
	public List<SeguimientoGarantiasDatos> selectBy(int? idseguimiento)
	{
		// Follows the same list-building path as selectByIdSeguimiento, but the id may be null, in
		// which case @IdSeguimiento is also sent as DBNull.Value. On an exception it returns the
		// rows mapped so far.
		SqlCommand cmd = null;
		SqlDataReader dr = null;		
		List<SeguimientoGarantiasDatos> seguimientogarantiasdatoss = new List<SeguimientoGarantiasDatos>();
			

		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosLoadDynamically");
			cmd.Parameters.AddWithValue("@Id", DBNull.Value);
			if(idseguimiento == null) { cmd.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value); }
			else{ cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento); }
			
			cmd.Parameters.AddWithValue("@NRO_LINEA", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdCompania", DBNull.Value);
			cmd.Parameters.AddWithValue("@InstBancaria", DBNull.Value);
			cmd.Parameters.AddWithValue("@PriceList", DBNull.Value);
			cmd.Parameters.AddWithValue("@Catalago", DBNull.Value);
			cmd.Parameters.AddWithValue("@DeclaracionExpo", DBNull.Value);
			cmd.Parameters.AddWithValue("@Muestra", DBNull.Value);
			cmd.Parameters.AddWithValue("@Parcial2", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaMemoAfip", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdTipoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdEstadoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeEntrega", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeCumplido", DBNull.Value);
			cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaActualizado", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
			dr = cmd.ExecuteReader();
		
			while (dr.Read())
			{
				SeguimientoGarantiasDatos seguimientogarantiasdatos = loadSeguimientoGarantiasDatos(dr);
				seguimientogarantiasdatoss.Add(seguimientogarantiasdatos);
			}
			return seguimientogarantiasdatoss;
		}
		catch (Exception ex)
		{
			setError(ex, _message);
			return seguimientogarantiasdatoss;
		}
		finally
		{
			closeConnection();			
			closeCmd(cmd);			
			closeDataReader(dr);
			checkOK();
		}
	}

	public bool existBy(int? idseguimiento)
	{
		// Nullable-id counterpart of existByIdSeguimiento: it returns true once the first row is
		// read, and false when there are no rows or an exception occurs.
		SqlCommand cmd = null;
		SqlDataReader dr = null;	
			

		try
		{
			List<SeguimientoGarantiasDatos> seguimientogarantiasdatoss = new List<SeguimientoGarantiasDatos>();
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosLoadDynamically");
			cmd.Parameters.AddWithValue("@Id", DBNull.Value);
			if(idseguimiento == null) { cmd.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value); }
			else{ cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento); }
			
			cmd.Parameters.AddWithValue("@NRO_LINEA", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdCompania", DBNull.Value);
			cmd.Parameters.AddWithValue("@InstBancaria", DBNull.Value);
			cmd.Parameters.AddWithValue("@PriceList", DBNull.Value);
			cmd.Parameters.AddWithValue("@Catalago", DBNull.Value);
			cmd.Parameters.AddWithValue("@DeclaracionExpo", DBNull.Value);
			cmd.Parameters.AddWithValue("@Muestra", DBNull.Value);
			cmd.Parameters.AddWithValue("@Parcial2", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaMemoAfip", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdTipoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@IdEstadoGarantia", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeEntrega", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaDeCumplido", DBNull.Value);
			cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaActualizado", DBNull.Value);
			cmd.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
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
	
	/** ES **/
	//RETORNA TODOS LOS REGISTROS
	public List<SeguimientoGarantiasDatos> selectAll()
	{
		// Calls the load-all procedure with no parameters and maps each row the same way as the
		// filtered lookups. An exception yields the rows read so far, which may be an empty list.
		SqlDataReader dr = null;
		SqlCommand cmd = null;		
		List<SeguimientoGarantiasDatos> seguimientogarantiasdatoss = new List<SeguimientoGarantiasDatos>();

		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosLoadAll");			
			dr = cmd.ExecuteReader();

			while (dr.Read())
			{
				SeguimientoGarantiasDatos seguimientogarantiasdatos = loadSeguimientoGarantiasDatos(dr);
				seguimientogarantiasdatoss.Add(seguimientogarantiasdatos);
			}
			return seguimientogarantiasdatoss;
		}
		catch (Exception ex)
		{
			setError(ex, _message);
			return seguimientogarantiasdatoss;
		}
		finally
		{
			closeConnection();
			closeCmd(cmd);
			closeDataReader(dr);
			checkOK();
		}
	}

	/** ES **/
	// ELIMINA UN REGISTRO POR ID
	public int deleteById(int id)
	{
		// Deletes the row with this key and returns the count ExecuteNonQuery reports, or -1 after
		// an exception.
		SqlCommand cmd = null;
		
		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosDelete");			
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
	
	/** ES **/
	// ELIMINA UN REGISTRO
	public int delete(SeguimientoGarantiasDatos seguimientogarantiasdatos)
	{
		// Uses the same procedure as deleteById, keyed by the entity's Id. A null entity throws
		// when Id is read, and the catch turns that into -1.
		SqlCommand cmd = null;
		
		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosDelete");
			cmd.Parameters.AddWithValue("@Id", seguimientogarantiasdatos.Id);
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
	
	/** ES **/
	//RETORNA UN REGISTRO SEGUN SU ID
	public SeguimientoGarantiasDatos selectById(int id)
	{
		// Loads one row through the primary-key procedure. Null means either that no row has this
		// id or that an exception occurred, since both paths return null.
		SqlDataReader dr = null;
		SqlCommand cmd = null;			

		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosLoadByPrimaryKey");			
			cmd.Parameters.AddWithValue("@Id", id);		
			dr = cmd.ExecuteReader();
			
			if (dr.Read())
			{
				return loadSeguimientoGarantiasDatos(dr);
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
	/// Checks whether a row exists through the same primary-key procedure as selectById, without
	/// mapping it. False also results from an exception.
	/// </summary>
	public bool existById(int id)
	{
		SqlDataReader dr = null;
		SqlCommand cmd = null;
			

		try
		{
			cmd = getSqlCommandSP("sp_SeguimientoGarantiasDatosLoadByPrimaryKey");
			cmd.Parameters.AddWithValue("@Id", id);
			dr = cmd.ExecuteReader();
			
			if(dr.Read())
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
	/// Builds one entity from the reader's current row, so the caller must already have called Read
	/// and got true. Each column is looked up by name, so every procedure feeding this method must
	/// return all twenty-four columns, or dr[name] throws IndexOutOfRangeException.
	/// </summary>
	public SeguimientoGarantiasDatos loadSeguimientoGarantiasDatos(SqlDataReader dr)
	{
		SeguimientoGarantiasDatos seguimientogarantiasdatos = new SeguimientoGarantiasDatos();
		
		// For a NULL column the assignment is skipped, and the property keeps the value the new
		// entity started with.
		if (!Convert.IsDBNull(dr["Id"]))
		{
			seguimientogarantiasdatos.Id = Convert.ToInt32(dr["Id"]);
		}

		if (!Convert.IsDBNull(dr["IdSeguimiento"]))
		{
			seguimientogarantiasdatos.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
		}

		if (!Convert.IsDBNull(dr["NRO_LINEA"]))
		{
			// Text columns are taken with ToString, so a non-string column here would arrive as
			// its text form.
			seguimientogarantiasdatos.NRO_LINEA = dr["NRO_LINEA"].ToString();
		}

		if (!Convert.IsDBNull(dr["IdCompania"]))
		{
			seguimientogarantiasdatos.IdCompania = Convert.ToInt32(dr["IdCompania"]);
		}

		if (!Convert.IsDBNull(dr["InstBancaria"]))
		{
			// Convert.ToInt32 accepts any numeric column type. A value outside the Int32 range
			// throws OverflowException, which propagates to the calling method's catch.
			seguimientogarantiasdatos.InstBancaria = Convert.ToInt32(dr["InstBancaria"]);
		}

		if (!Convert.IsDBNull(dr["PriceList"]))
		{
			seguimientogarantiasdatos.PriceList = Convert.ToInt32(dr["PriceList"]);
		}

		if (!Convert.IsDBNull(dr["Catalago"]))
		{
			seguimientogarantiasdatos.Catalago = Convert.ToInt32(dr["Catalago"]);
		}

		if (!Convert.IsDBNull(dr["DeclaracionExpo"]))
		{
			seguimientogarantiasdatos.DeclaracionExpo = Convert.ToInt32(dr["DeclaracionExpo"]);
		}

		if (!Convert.IsDBNull(dr["Muestra"]))
		{
			seguimientogarantiasdatos.Muestra = Convert.ToInt32(dr["Muestra"]);
		}

		if (!Convert.IsDBNull(dr["Parcial2"]))
		{
			seguimientogarantiasdatos.Parcial2 = Convert.ToInt32(dr["Parcial2"]);
		}

		if (!Convert.IsDBNull(dr["FechaMemoAfip"]))
		{
			// Convert.ToDateTime returns a date column's value as stored, with no time-zone
			// conversion.
			seguimientogarantiasdatos.FechaMemoAfip = Convert.ToDateTime(dr["FechaMemoAfip"]);
		}

		if (!Convert.IsDBNull(dr["FechaPresentacionDescargo"]))
		{
			seguimientogarantiasdatos.FechaPresentacionDescargo = Convert.ToDateTime(dr["FechaPresentacionDescargo"]);
		}

		if (!Convert.IsDBNull(dr["IdTipoGarantia"]))
		{
			seguimientogarantiasdatos.IdTipoGarantia = Convert.ToInt32(dr["IdTipoGarantia"]);
		}

		if (!Convert.IsDBNull(dr["IdEstadoGarantia"]))
		{
			seguimientogarantiasdatos.IdEstadoGarantia = Convert.ToInt32(dr["IdEstadoGarantia"]);
		}

		if (!Convert.IsDBNull(dr["FechaDeEntrega"]))
		{
			seguimientogarantiasdatos.FechaDeEntrega = Convert.ToDateTime(dr["FechaDeEntrega"]);
		}

		if (!Convert.IsDBNull(dr["FechaDeCumplido"]))
		{
			seguimientogarantiasdatos.FechaDeCumplido = Convert.ToDateTime(dr["FechaDeCumplido"]);
		}

		if (!Convert.IsDBNull(dr["Despacho"]))
		{
			seguimientogarantiasdatos.Despacho = dr["Despacho"].ToString();
		}

		if (!Convert.IsDBNull(dr["FechaCreacion"]))
		{
			seguimientogarantiasdatos.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
		}

		if (!Convert.IsDBNull(dr["FechaActualizado"]))
		{
			seguimientogarantiasdatos.FechaActualizado = Convert.ToDateTime(dr["FechaActualizado"]);
		}

		if (!Convert.IsDBNull(dr["FechaModificado"]))
		{
			seguimientogarantiasdatos.FechaModificado = Convert.ToDateTime(dr["FechaModificado"]);
		}

		// These four columns are read here and written by insert and update, but the dynamic
		// lookups do not pass them as filters.
		if (!Convert.IsDBNull(dr["FechaCopiaParcial"]))
		{
			seguimientogarantiasdatos.FechaCopiaParcial = Convert.ToDateTime(dr["FechaCopiaParcial"]);
		}

		if (!Convert.IsDBNull(dr["VencimientoPresentacionCO"]))
		{
			seguimientogarantiasdatos.VencimientoPresentacionCO = Convert.ToDateTime(dr["VencimientoPresentacionCO"]);
		}

		if (!Convert.IsDBNull(dr["FechaPostLibramiento"]))
		{
			seguimientogarantiasdatos.FechaPostLibramiento = Convert.ToDateTime(dr["FechaPostLibramiento"]);
		}

		if (!Convert.IsDBNull(dr["FechaRatificacion"]))
		{
			seguimientogarantiasdatos.FechaRatificacion = Convert.ToDateTime(dr["FechaRatificacion"]);
		}

		// A new entity is created on each call, so entities collected into a list never share an
		// instance.
		return seguimientogarantiasdatos;
	}
}
}
