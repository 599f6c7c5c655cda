/*
 * Maps rows of one table to and from HistoricoAvisosHistoricos entities through stored procedures,
 * using the command and connection helpers inherited from DaoBase. Every method that talks to the
 * database gets its command from getSqlCommandSP, fills its parameters from an entity or a filter
 * value, and runs it. Its finally block then calls closeConnection, closeCmd, closeDataReader when
 * a reader was opened, and checkOK. Every read goes through loadHistoricoAvisosHistoricos, which
 * copies one reader row into a new entity. Exceptions are caught and passed to setError with
 * _message, and the method then returns a sentinel such as -1, false, null or the list built so
 * far.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Privenex.Util.Log;
using Privenex.Util;

namespace Privenex.DAO.Seguimiento.DA
{
	/// <summary>
	/// Offers insert, update, two deletes, and lookups keyed either by the primary key Id or by
	/// idAvisoHistoricos. It declares no fields of its own, so any state it uses, such as _message,
	/// comes from DaoBase.
	/// </summary>
	public class HistoricoAvisosHistoricosDA:  Privenex.Persistence.Connection.DaoBase
	{

	  
		/**
		* Metodo que inserta un nuevo registro
		*/
		public int insert(Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos historicoavisoshistoricos)
		{
			// Declared outside the try so the finally block can reach it; if getSqlCommandSP
			// throws, cmd is still null when closeCmd runs.
			SqlCommand cmd = null;

			try
			{

				cmd = getSqlCommandSP ("sp_HistoricoAvisosHistoricosInsert");

		 		// @Id is an output parameter. The procedure writes the new key into it, and the
		 		// key is read back only after the return-value check passes.
		 		SqlParameter pId = cmd.Parameters.Add ("@Id",SqlDbType.Int);
		 		pId.Direction = ParameterDirection.Output;

				// Values are bound by name with AddWithValue, which infers each SQL type from the
				// value's .NET type. A property that is null, rather than DBNull.Value, leaves its
				// parameter without a value; SQL Server reports it as not supplied, and the call
				// ends in the catch block.
				cmd.Parameters.AddWithValue ("@idAvisoHistoricos",historicoavisoshistoricos.idAvisoHistoricos);
				cmd.Parameters.AddWithValue ("@id_de_subitem",historicoavisoshistoricos.id_de_subitem);
				cmd.Parameters.AddWithValue ("@Interno",historicoavisoshistoricos.Interno);
				cmd.Parameters.AddWithValue ("@identificador_externo",historicoavisoshistoricos.identificador_externo);
				cmd.Parameters.AddWithValue ("@COD_aviso",historicoavisoshistoricos.COD_aviso);
				cmd.Parameters.AddWithValue ("@Descripcion_aviso",historicoavisoshistoricos.Descripcion_aviso);
				cmd.Parameters.AddWithValue ("@CodCatalogo_de_subItem",historicoavisoshistoricos.CodCatalogo_de_subItem);
				cmd.Parameters.AddWithValue ("@CodArticulo_de_subItem",historicoavisoshistoricos.CodArticulo_de_subItem);
				cmd.Parameters.AddWithValue ("@PA_de_subItem",historicoavisoshistoricos.PA_de_subItem);
				cmd.Parameters.AddWithValue ("@Nro_de_Item",historicoavisoshistoricos.Nro_de_Item);
				cmd.Parameters.AddWithValue ("@FechaCreado",historicoavisoshistoricos.FechaCreado);
				cmd.Parameters.AddWithValue ("@FechaModificado",historicoavisoshistoricos.FechaModificado);
				cmd.Parameters.AddWithValue ("@SolicitudInformacion",historicoavisoshistoricos.SolicitudInformacion);
				cmd.Parameters.AddWithValue ("@RespuestaInformacion",historicoavisoshistoricos.RespuestaInformacion);
				cmd.Parameters.AddWithValue ("@EnviadaFirma",historicoavisoshistoricos.EnviadaFirma);
				cmd.Parameters.AddWithValue ("@RecibidaFirmada",historicoavisoshistoricos.RecibidaFirmada);
				cmd.Parameters.AddWithValue ("@Presentada",historicoavisoshistoricos.Presentada);
				cmd.Parameters.AddWithValue ("@Intervenida",historicoavisoshistoricos.Intervenida);
				cmd.Parameters.AddWithValue ("@Comentario",historicoavisoshistoricos.Comentario);
				// The parameter is named factura_nro while the entity property is Factura_nro;
				// update and loadHistoricoAvisosHistoricos use the same pairing.
				cmd.Parameters.AddWithValue ("@factura_nro",historicoavisoshistoricos.Factura_nro);
				cmd.Parameters.AddWithValue ("@EnvioCatalogo",historicoavisoshistoricos.EnvioCatalogo);
				cmd.Parameters.AddWithValue ("@ReciboCatalogo",historicoavisoshistoricos.ReciboCatalogo);
				cmd.Parameters.AddWithValue ("@Estado",historicoavisoshistoricos.Estado);

				// Par&aacute;metro de retorno
				SqlParameter rValue = cmd.Parameters.Add ("@Return", SqlDbType.Int);
				// ReturnValue carries the procedure's RETURN status, which ADO.NET fills in once
				// ExecuteNonQuery has finished.
				rValue.Direction = ParameterDirection.ReturnValue;

				//Ejecuta el comando sql y retorna el valor de la llave si fuera creada
				cmd.ExecuteNonQuery ();

				// Only a strictly positive status counts as failure. A status of 1 logs and
				// returns -1 without reading @Id, while 0 or any negative status goes on to read
				// the key.
				if(Convert.ToInt32(rValue.Value) > 0)
				{
					Logger.Error ("Error");
					return -1;
				}

				// The key is written back into the passed entity as well as returned, so a
				// generated 57 leaves the caller's object with Id 57. If the procedure left @Id
				// unset, its Value is DBNull, Convert.ToInt32 throws InvalidCastException, and the
				// catch turns that into -1.
				historicoavisoshistoricos.Id = Convert.ToInt32 (pId.Value);
				return historicoavisoshistoricos.Id;
			}
			catch (Exception e)
			{
				// Once setError returns, control leaves the catch and reaches the final return of
				// -1.
				setError(e,_message);
			}
			finally
			{
            	closeConnection ();
				closeCmd(cmd);
				checkOK();
			}
			// The logged-status path and the exception path both return -1, so callers cannot tell
			// them apart by the result.
			return -1;
		}
		/**
		* Metodo que actualiza a manera generica un registro
		*/
		public int update(Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos historicoavisoshistoricos)
		{
			SqlCommand cmd = null;
			try
			{

				// Every column, including @Id, is sent as input. Unlike insert, there is no output
				// or return-value parameter, so the result is only what ExecuteNonQuery reports.
				cmd = getSqlCommandSP("sp_HistoricoAvisosHistoricosUpdate");
				cmd.Parameters.AddWithValue ("@Id",historicoavisoshistoricos.Id);
				cmd.Parameters.AddWithValue ("@idAvisoHistoricos",historicoavisoshistoricos.idAvisoHistoricos);
				cmd.Parameters.AddWithValue ("@id_de_subitem",historicoavisoshistoricos.id_de_subitem);
				cmd.Parameters.AddWithValue ("@Interno",historicoavisoshistoricos.Interno);
				cmd.Parameters.AddWithValue ("@identificador_externo",historicoavisoshistoricos.identificador_externo);
				cmd.Parameters.AddWithValue ("@COD_aviso",historicoavisoshistoricos.COD_aviso);
				cmd.Parameters.AddWithValue ("@Descripcion_aviso",historicoavisoshistoricos.Descripcion_aviso);
				cmd.Parameters.AddWithValue ("@CodCatalogo_de_subItem",historicoavisoshistoricos.CodCatalogo_de_subItem);
				cmd.Parameters.AddWithValue ("@CodArticulo_de_subItem",historicoavisoshistoricos.CodArticulo_de_subItem);
				cmd.Parameters.AddWithValue ("@PA_de_subItem",historicoavisoshistoricos.PA_de_subItem);
				cmd.Parameters.AddWithValue ("@Nro_de_Item",historicoavisoshistoricos.Nro_de_Item);
				cmd.Parameters.AddWithValue ("@FechaCreado",historicoavisoshistoricos.FechaCreado);
				cmd.Parameters.AddWithValue ("@FechaModificado",historicoavisoshistoricos.FechaModificado);
				cmd.Parameters.AddWithValue ("@SolicitudInformacion",historicoavisoshistoricos.SolicitudInformacion);
				cmd.Parameters.AddWithValue ("@RespuestaInformacion",historicoavisoshistoricos.RespuestaInformacion);
				cmd.Parameters.AddWithValue ("@EnviadaFirma",historicoavisoshistoricos.EnviadaFirma);
				cmd.Parameters.AddWithValue ("@RecibidaFirmada",historicoavisoshistoricos.RecibidaFirmada);
				cmd.Parameters.AddWithValue ("@Presentada",historicoavisoshistoricos.Presentada);
				cmd.Parameters.AddWithValue ("@Intervenida",historicoavisoshistoricos.Intervenida);
				cmd.Parameters.AddWithValue ("@Comentario",historicoavisoshistoricos.Comentario);
				cmd.Parameters.AddWithValue ("@factura_nro",historicoavisoshistoricos.Factura_nro);
				cmd.Parameters.AddWithValue ("@EnvioCatalogo",historicoavisoshistoricos.EnvioCatalogo);
				cmd.Parameters.AddWithValue ("@ReciboCatalogo",historicoavisoshistoricos.ReciboCatalogo);
				cmd.Parameters.AddWithValue ("@Estado",historicoavisoshistoricos.Estado);

		 		// ExecuteNonQuery returns the number of rows affected, for example 1 when the Id
		 		// matched and 0 when none did. If the procedure suppresses row counts, it returns
		 		// -1, the same value the failure path uses.
		 		return cmd.ExecuteNonQuery ();

			}
			catch (Exception e)
			{

				setError(e,_message);
			}
			finally

			{
            	closeConnection ();
				closeCmd(cmd);
				checkOK();
			}
			// Reached only after the catch block. A null entity also ends here, because reading
			// its Id throws inside the try after the command was created.
			return -1;
		} 

		/**
		 * Metodo que obtiene la lista de la tabla por medio de un objeto que extiende de la interface ICrud
		 */
		public List<Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos> selectBy(Privenex.Util.Crud.ICRUD form)
		{
			// Every branch calls selectAll, so neither a null form nor the values of getID and
			// getID2 change the result. Because || short-circuits, getID2 is called only when
			// getID returns -1.
			if(form!=null)
				if(form.getID() != -1 ||  form.getID2() != -1)
					return selectAll();
				else
					return selectAll();
			else
				return selectAll();
		}

		/// <summary>
		/// Runs the dynamic-load procedure with idAvisoHistoricos as the only argument that carries
		/// a value, and turns the first returned row, if any, into an entity.
		/// </summary>
		public Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos selectFirstByidAvisoHistoricos(int idavisohistoricos)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			// Starts as null, so both the no-row case and the exception case return null.
			Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos historicoavisoshistoricos = null;

			try
			{
				cmd = getSqlCommandSP("sp_HistoricoAvisosHistoricosLoadDynamically");
				// Every parameter the procedure declares is supplied, with DBNull.Value for those
				// not used as a filter. How DBNull arguments narrow the query is decided inside
				// the procedure.
				cmd.Parameters.AddWithValue ("@Id",DBNull.Value);
				cmd.Parameters.AddWithValue ("@idAvisoHistoricos",idavisohistoricos);
				cmd.Parameters.AddWithValue ("@id_de_subitem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Interno",DBNull.Value);
				cmd.Parameters.AddWithValue ("@identificador_externo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@COD_aviso",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Descripcion_aviso",DBNull.Value);
				cmd.Parameters.AddWithValue ("@CodCatalogo_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@CodArticulo_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@PA_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Nro_de_Item",DBNull.Value);
				cmd.Parameters.AddWithValue ("@FechaCreado",DBNull.Value);
				cmd.Parameters.AddWithValue ("@FechaModificado",DBNull.Value);
				cmd.Parameters.AddWithValue ("@SolicitudInformacion",DBNull.Value);
				cmd.Parameters.AddWithValue ("@RespuestaInformacion",DBNull.Value);
				cmd.Parameters.AddWithValue ("@EnviadaFirma",DBNull.Value);
				cmd.Parameters.AddWithValue ("@RecibidaFirmada",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Presentada",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Intervenida",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Comentario",DBNull.Value);
				cmd.Parameters.AddWithValue ("@factura_nro",DBNull.Value);
				cmd.Parameters.AddWithValue ("@EnvioCatalogo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@ReciboCatalogo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Estado",DBNull.Value);
				dr = cmd.ExecuteReader ();
				// Only the first row is read even if the procedure returns several; the rest are
				// discarded when the reader is closed in finally.
				if (dr.Read())
				{
					historicoavisoshistoricos = loadHistoricoAvisosHistoricos (dr);

				}
				// The return value is taken before finally runs, and the entity holds copies of
				// the row's values, so closing the reader afterwards does not affect it.
				return historicoavisoshistoricos;
			}
			catch (Exception e)
			{
				setError(e,_message);
				return historicoavisoshistoricos;
			}
			finally
			{
            	closeConnection ();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();	
			}	
		} 

			/// <summary>
			/// Makes the same call as selectFirstByidAvisoHistoricos but keeps every returned row,
			/// in the order the procedure yields them.
			/// </summary>
			public List<Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos> selectByidAvisoHistoricos(int idavisohistoricos)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null; 
			// The list is created before the try, so an empty list, not null, comes back when no
			// row matches.
			List<Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos> _historicoavisoshistoricosList = new List<Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos>();

			try
			{
				cmd = getSqlCommandSP("sp_HistoricoAvisosHistoricosLoadDynamically");
				cmd.Parameters.AddWithValue ("@Id",DBNull.Value);
				cmd.Parameters.AddWithValue ("@idAvisoHistoricos",idavisohistoricos);
				cmd.Parameters.AddWithValue ("@id_de_subitem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Interno",DBNull.Value);
				cmd.Parameters.AddWithValue ("@identificador_externo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@COD_aviso",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Descripcion_aviso",DBNull.Value);
				cmd.Parameters.AddWithValue ("@CodCatalogo_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@CodArticulo_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@PA_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Nro_de_Item",DBNull.Value);
				cmd.Parameters.AddWithValue ("@FechaCreado",DBNull.Value);
				cmd.Parameters.AddWithValue ("@FechaModificado",DBNull.Value);
				cmd.Parameters.AddWithValue ("@SolicitudInformacion",DBNull.Value);
				cmd.Parameters.AddWithValue ("@RespuestaInformacion",DBNull.Value);
				cmd.Parameters.AddWithValue ("@EnviadaFirma",DBNull.Value);
				cmd.Parameters.AddWithValue ("@RecibidaFirmada",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Presentada",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Intervenida",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Comentario",DBNull.Value);
				cmd.Parameters.AddWithValue ("@factura_nro",DBNull.Value);
				cmd.Parameters.AddWithValue ("@EnvioCatalogo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@ReciboCatalogo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Estado",DBNull.Value);
				dr = cmd.ExecuteReader ();
				while (dr.Read())
				{
					Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos historicoavisoshistoricos = loadHistoricoAvisosHistoricos (dr);
					// Each row gets its own entity from loadHistoricoAvisosHistoricos, so list
					// items share no state with each other or with the reader.
					_historicoavisoshistoricosList.Add (historicoavisoshistoricos);
				}
				return _historicoavisoshistoricosList;
			}
			catch (Exception e)
			{
				setError(e,_message);
				// If reading fails partway, the rows already added are returned, so a partial list
				// looks the same as a complete one to the caller.
				return _historicoavisoshistoricosList;
			}
			finally
			{
            	closeConnection ();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();	
			}		
		} 

			/// <summary>
			/// Checks only whether the procedure yields at least one row; no columns are read.
			/// </summary>
			public bool existByidAvisoHistoricos(int idavisohistoricos)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null; 

			try
			{
				cmd = getSqlCommandSP("sp_HistoricoAvisosHistoricosLoadDynamically");
				cmd.Parameters.AddWithValue ("@Id",DBNull.Value);
				cmd.Parameters.AddWithValue ("@idAvisoHistoricos",idavisohistoricos);
				cmd.Parameters.AddWithValue ("@id_de_subitem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Interno",DBNull.Value);
				cmd.Parameters.AddWithValue ("@identificador_externo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@COD_aviso",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Descripcion_aviso",DBNull.Value);
				cmd.Parameters.AddWithValue ("@CodCatalogo_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@CodArticulo_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@PA_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Nro_de_Item",DBNull.Value);
				cmd.Parameters.AddWithValue ("@FechaCreado",DBNull.Value);
				cmd.Parameters.AddWithValue ("@FechaModificado",DBNull.Value);
				cmd.Parameters.AddWithValue ("@SolicitudInformacion",DBNull.Value);
				cmd.Parameters.AddWithValue ("@RespuestaInformacion",DBNull.Value);
				cmd.Parameters.AddWithValue ("@EnviadaFirma",DBNull.Value);
				cmd.Parameters.AddWithValue ("@RecibidaFirmada",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Presentada",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Intervenida",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Comentario",DBNull.Value);
				cmd.Parameters.AddWithValue ("@factura_nro",DBNull.Value);
				cmd.Parameters.AddWithValue ("@EnvioCatalogo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@ReciboCatalogo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Estado",DBNull.Value);
				dr = cmd.ExecuteReader ();

				// One successful Read is enough to report existence; the remaining rows are never
				// fetched.
				if (dr.Read())
				{
					return true;
				}

				return false;


			}
			catch (Exception e)
			{
				setError(e,_message);
				// false is returned both when nothing matched and when an exception was caught, so
				// the two outcomes look the same to the caller.
				return false;
			}
			finally
			{
            	closeConnection ();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();	
			}			
		} 

	/**
	 * Metodo para obtener el primer registro filtrado por idavisohistoricos
	 */
		public Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos selectFirstBy(int? idavisohistoricos)
		{
			// Nullable counterpart of selectFirstByidAvisoHistoricos; the result is null when no
			// row is found or an exception is caught.
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos historicoavisoshistoricos = null;

			try
			{
				cmd = getSqlCommandSP("sp_HistoricoAvisosHistoricosLoadDynamically");
				cmd.Parameters.AddWithValue ("@Id",DBNull.Value);
				// A null filter becomes DBNull.Value, so selectFirstBy(null) sends DBNull for
				// every parameter. A value such as 12 is bound as an int, the same as
				// selectFirstByidAvisoHistoricos(12).
				if ( idavisohistoricos == null )
				{ 	
					cmd.Parameters.AddWithValue ("@idAvisoHistoricos",DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue ("@idAvisoHistoricos",idavisohistoricos);
				}
				cmd.Parameters.AddWithValue ("@id_de_subitem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Interno",DBNull.Value);
				cmd.Parameters.AddWithValue ("@identificador_externo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@COD_aviso",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Descripcion_aviso",DBNull.Value);
				cmd.Parameters.AddWithValue ("@CodCatalogo_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@CodArticulo_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@PA_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Nro_de_Item",DBNull.Value);
				cmd.Parameters.AddWithValue ("@FechaCreado",DBNull.Value);
				cmd.Parameters.AddWithValue ("@FechaModificado",DBNull.Value);
				cmd.Parameters.AddWithValue ("@SolicitudInformacion",DBNull.Value);
				cmd.Parameters.AddWithValue ("@RespuestaInformacion",DBNull.Value);
				cmd.Parameters.AddWithValue ("@EnviadaFirma",DBNull.Value);
				cmd.Parameters.AddWithValue ("@RecibidaFirmada",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Presentada",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Intervenida",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Comentario",DBNull.Value);
				cmd.Parameters.AddWithValue ("@factura_nro",DBNull.Value);
				cmd.Parameters.AddWithValue ("@EnvioCatalogo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@ReciboCatalogo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Estado",DBNull.Value);
				dr = cmd.ExecuteReader ();
				if (dr.Read())
				{
					// The first row is copied into a new entity. Later rows are ignored, as in the
					// non-nullable version.
					historicoavisoshistoricos = loadHistoricoAvisosHistoricos (dr);

				}
				return historicoavisoshistoricos;
			}
			catch (Exception e)
			{
				setError(e,_message);
				return historicoavisoshistoricos;
			}
			finally
			{
            	closeConnection ();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();	
			}
		} 

		/**
		* Metodo para obtener todos los registros filtrados por idavisohistoricos
		*/
			public List<Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos> selectBy(int? idavisohistoricos)
		{
			// Nullable counterpart of selectByidAvisoHistoricos. With null, no argument carries a
			// value, and the rows returned are whatever the procedure yields for all-DBNull input.
			SqlCommand cmd = null; 
			SqlDataReader dr = null;
			List<Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos> _historicoavisoshistoricosList = new List<Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos>();

			try
			{
				cmd = getSqlCommandSP("sp_HistoricoAvisosHistoricosLoadDynamically");
				cmd.Parameters.AddWithValue ("@Id",DBNull.Value);
				// Applies the same null-to-DBNull mapping as selectFirstBy, so both methods send
				// identical arguments for the same filter.
				if ( idavisohistoricos == null )
				{ 	
					cmd.Parameters.AddWithValue ("@idAvisoHistoricos",DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue ("@idAvisoHistoricos",idavisohistoricos);
				}
				cmd.Parameters.AddWithValue ("@id_de_subitem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Interno",DBNull.Value);
				cmd.Parameters.AddWithValue ("@identificador_externo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@COD_aviso",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Descripcion_aviso",DBNull.Value);
				cmd.Parameters.AddWithValue ("@CodCatalogo_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@CodArticulo_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@PA_de_subItem",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Nro_de_Item",DBNull.Value);
				cmd.Parameters.AddWithValue ("@FechaCreado",DBNull.Value);
				cmd.Parameters.AddWithValue ("@FechaModificado",DBNull.Value);
				cmd.Parameters.AddWithValue ("@SolicitudInformacion",DBNull.Value);
				cmd.Parameters.AddWithValue ("@RespuestaInformacion",DBNull.Value);
				cmd.Parameters.AddWithValue ("@EnviadaFirma",DBNull.Value);
				cmd.Parameters.AddWithValue ("@RecibidaFirmada",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Presentada",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Intervenida",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Comentario",DBNull.Value);
				cmd.Parameters.AddWithValue ("@factura_nro",DBNull.Value);
				cmd.Parameters.AddWithValue ("@EnvioCatalogo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@ReciboCatalogo",DBNull.Value);
				cmd.Parameters.AddWithValue ("@Estado",DBNull.Value);
				dr = cmd.ExecuteReader ();
				while (dr.Read())
				{
					Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos historicoavisoshistoricos = loadHistoricoAvisosHistoricos (dr);
					_historicoavisoshistoricosList.Add (historicoavisoshistoricos);
				}
				// Holds every row the reader produced; an empty list means the procedure returned
				// nothing.
				return _historicoavisoshistoricosList;
			}
			catch (Exception e)
			{
				setError(e,_message);
				// As in selectByidAvisoHistoricos, a failure partway through still returns the
				// rows already loaded.
				return _historicoavisoshistoricosList;
			}
			finally
			{
	           	closeConnection ();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
			}			
		} 

			//EXISTE
			/*
			 * Chequea la existencia mediante los filtros idavisohistoricos
			 */
			public bool existBy(int? idavisohistoricos)
			{
				// Nullable counterpart of existByidAvisoHistoricos, with the same null-to-DBNull
				// mapping as selectFirstBy.
				SqlCommand cmd = null;
				SqlDataReader dr = null;

				try
				{
					cmd = getSqlCommandSP("sp_HistoricoAvisosHistoricosLoadDynamically");
					cmd.Parameters.AddWithValue ("@Id",DBNull.Value);
					if ( idavisohistoricos == null )
					{ 	
						cmd.Parameters.AddWithValue ("@idAvisoHistoricos",DBNull.Value);
					}
					else
					{
						cmd.Parameters.AddWithValue ("@idAvisoHistoricos",idavisohistoricos);
					}
					cmd.Parameters.AddWithValue ("@id_de_subitem",DBNull.Value);
					cmd.Parameters.AddWithValue ("@Interno",DBNull.Value);
					cmd.Parameters.AddWithValue ("@identificador_externo",DBNull.Value);
					cmd.Parameters.AddWithValue ("@COD_aviso",DBNull.Value);
					cmd.Parameters.AddWithValue ("@Descripcion_aviso",DBNull.Value);
					cmd.Parameters.AddWithValue ("@CodCatalogo_de_subItem",DBNull.Value);
					cmd.Parameters.AddWithValue ("@CodArticulo_de_subItem",DBNull.Value);
					cmd.Parameters.AddWithValue ("@PA_de_subItem",DBNull.Value);
					cmd.Parameters.AddWithValue ("@Nro_de_Item",DBNull.Value);
					cmd.Parameters.AddWithValue ("@FechaCreado",DBNull.Value);
					cmd.Parameters.AddWithValue ("@FechaModificado",DBNull.Value);
					cmd.Parameters.AddWithValue ("@SolicitudInformacion",DBNull.Value);
					cmd.Parameters.AddWithValue ("@RespuestaInformacion",DBNull.Value);
					cmd.Parameters.AddWithValue ("@EnviadaFirma",DBNull.Value);
					cmd.Parameters.AddWithValue ("@RecibidaFirmada",DBNull.Value);
					cmd.Parameters.AddWithValue ("@Presentada",DBNull.Value);
					cmd.Parameters.AddWithValue ("@Intervenida",DBNull.Value);
					cmd.Parameters.AddWithValue ("@Comentario",DBNull.Value);
					cmd.Parameters.AddWithValue ("@factura_nro",DBNull.Value);
					cmd.Parameters.AddWithValue ("@EnvioCatalogo",DBNull.Value);
					cmd.Parameters.AddWithValue ("@ReciboCatalogo",DBNull.Value);
					cmd.Parameters.AddWithValue ("@Estado",DBNull.Value);
					dr = cmd.ExecuteReader ();

					// true as soon as one row exists; false when there are none or when an
					// exception was caught.
					if (dr.Read())
					{
						return true;
					}

					return false;


				}
				catch (Exception e)
				{
					setError(e,_message);
					return false;
				}
				finally
				{
					closeConnection ();
				 	closeCmd(cmd);
				 	closeDataReader(dr);
				 	checkOK();
				}			
			}


		/*
		 * Metodo que obtiene una lista con todos los registros
		 */
		public List<Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos> selectAll()
		{
			// The list is created before the try, so callers always get a list back and never
			// null.
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos> _historicoavisoshistoricosList = new List<Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos>();			

			try
			{
				// The load-all procedure takes no parameters, so unlike the filtered reads this
				// call does not depend on how DBNull arguments are handled.
				cmd = getSqlCommandSP ("sp_HistoricoAvisosHistoricosLoadAll");

				dr = cmd.ExecuteReader ();
				while (dr.Read())
				{
					Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos historicoavisoshistoricos = loadHistoricoAvisosHistoricos (dr);
					_historicoavisoshistoricosList.Add (historicoavisoshistoricos);
				} 
				return _historicoavisoshistoricosList;
			}
			catch (Exception e)
			{
				setError(e,_message);
				// After a failure, the rows read so far are returned, the same as in the filtered
				// list methods.
				return _historicoavisoshistoricosList;
			}
			finally
			{
            	closeConnection ();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
			}			
		} 

		//DELETE BY ID

		/**
		* Metodo que elimina un registro
		*/
		public int deleteById(int id)
		{
			SqlCommand cmd = null;

			try
			{
				// Only the key is sent. The result is the affected-row count from ExecuteNonQuery,
				// for example 1 for a removed row and 0 for an unknown id.
				cmd = getSqlCommandSP ("sp_HistoricoAvisosHistoricosDelete");
				cmd.Parameters.AddWithValue ("@Id",id);
				return cmd.ExecuteNonQuery ();
			}
			catch (Exception e)
			{
				setError(e,_message);
				// -1 here also covers a missing connection or a failure inside the procedure.
				return -1;
			}
			finally
			{
            	closeConnection ();
				closeCmd(cmd);
				checkOK();
			}
		}



			/**
			* Metodo que elimina un registro
			*/
			public int delete(Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos historicoavisoshistoricos)
			{
				SqlCommand cmd = null;

				try
				{
					// Uses the same procedure as deleteById, keyed by the entity's Id. No other
					// property of the entity is sent.
					cmd = getSqlCommandSP ("sp_HistoricoAvisosHistoricosDelete");
					cmd.Parameters.AddWithValue ("@Id",historicoavisoshistoricos.Id);
					return cmd.ExecuteNonQuery ();
				}
				catch (Exception e)
				{
					setError(e,_message);
					// A null entity throws when its Id is read and ends on this -1 path.
					return -1;
				}
				finally
				{
		           	closeConnection ();
					closeCmd(cmd);
					checkOK();
				}
			}

		// SELECT BY ID
		/*
		 * Metodo que carga un registro  en base al id de la PK
		 */
		public Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos selectById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
            try
            {
				// Looks up by primary key with a procedure of its own that takes only @Id, unlike
				// the filtered reads that send every column.
				cmd = getSqlCommandSP("sp_HistoricoAvisosHistoricosLoadByPrimaryKey");
				cmd.Parameters.AddWithValue ("@Id",id);
				dr = cmd.ExecuteReader ();
				/// Si encontro el registro lo carga
				if (dr.Read())
				{
					// The row is copied into a new entity before finally closes the reader, so the
					// returned object stays usable.
					Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos historicoavisoshistoricos = loadHistoricoAvisosHistoricos (dr);

					///Retorna el bean cargado
					return historicoavisoshistoricos;
				}
				// null means no row had this id; a caught exception also returns null, so the two
				// cases look the same to the caller.
				return null;


			}
			catch (Exception e)
			{
				setError(e,_message);
				return null;
			}
			finally
			{
            	closeConnection ();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();	
			}
		} 

		//EXIST BY ID
		/*
		* Metodo que chequea la existencia de un registro  mediante el id de la PK
		*/
		public bool existById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;

			try
			{
				// Uses the same primary-key procedure as selectById but only tests whether a row
				// comes back.
				cmd = getSqlCommandSP("sp_HistoricoAvisosHistoricosLoadByPrimaryKey");
				cmd.Parameters.AddWithValue ("@Id",id);
				dr = cmd.ExecuteReader ();
				/// Si encontro el registro
				if (dr.Read())
				{
					return true;
				}
				return false;
			}
			catch (Exception e)
			{
				setError(e,_message);
				// false covers both a missing row and a caught exception.
				return false;
			}
			finally
			{
            	closeConnection ();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();	
			}				
		} 

		
		/**
		 * Metodo que carga la fila obtenida por el SqlDataReader .
		 */
		public Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos loadHistoricoAvisosHistoricos(SqlDataReader dr)
		{
			// Must be called on a reader whose Read has just returned true, and it reads only that
			// current row. A new entity is created on each call. Each column is looked up by name,
			// so the result set must contain every name read below; a missing one makes the
			// indexer throw IndexOutOfRangeException, which reaches the calling method's catch.
			Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos historicoavisoshistoricos = new Privenex.DAO.Seguimiento.Entities.HistoricoAvisosHistoricos ();
			// A DBNull column is skipped rather than converted, so the property keeps whatever
			// value the entity's constructor gave it.
			if (!Convert.IsDBNull (dr ["Id"]))
				historicoavisoshistoricos.Id = Convert.ToInt32(dr ["Id"]);

			if (!Convert.IsDBNull (dr ["idAvisoHistoricos"]))
				historicoavisoshistoricos.idAvisoHistoricos = Convert.ToInt32(dr ["idAvisoHistoricos"]);

			if (!Convert.IsDBNull (dr ["id_de_subitem"]))
				historicoavisoshistoricos.id_de_subitem = Convert.ToInt32(dr ["id_de_subitem"]);

			// Text columns are copied with ToString; the key columns above go through
			// Convert.ToInt32.
			if (!Convert.IsDBNull (dr ["Interno"]))
				historicoavisoshistoricos.Interno = dr ["Interno"].ToString();

			if (!Convert.IsDBNull (dr ["identificador_externo"]))
				historicoavisoshistoricos.identificador_externo = dr ["identificador_externo"].ToString();

			if (!Convert.IsDBNull (dr ["COD_aviso"]))
				historicoavisoshistoricos.COD_aviso = dr ["COD_aviso"].ToString();

			if (!Convert.IsDBNull (dr ["Descripcion_aviso"]))
				historicoavisoshistoricos.Descripcion_aviso = dr ["Descripcion_aviso"].ToString();

			if (!Convert.IsDBNull (dr ["CodCatalogo_de_subItem"]))
				historicoavisoshistoricos.CodCatalogo_de_subItem = dr ["CodCatalogo_de_subItem"].ToString();

			if (!Convert.IsDBNull (dr ["CodArticulo_de_subItem"]))
				historicoavisoshistoricos.CodArticulo_de_subItem = dr ["CodArticulo_de_subItem"].ToString();

			if (!Convert.IsDBNull (dr ["PA_de_subItem"]))
				historicoavisoshistoricos.PA_de_subItem = dr ["PA_de_subItem"].ToString();

			if (!Convert.IsDBNull (dr ["Nro_de_Item"]))
				historicoavisoshistoricos.Nro_de_Item = dr ["Nro_de_Item"].ToString();

			// Date columns go through Convert.ToDateTime, and each one is skipped when DBNull,
			// like every other column.
			if (!Convert.IsDBNull (dr ["FechaCreado"]))
				historicoavisoshistoricos.FechaCreado = Convert.ToDateTime(dr ["FechaCreado"]);

			if (!Convert.IsDBNull (dr ["FechaModificado"]))
				historicoavisoshistoricos.FechaModificado = Convert.ToDateTime(dr ["FechaModificado"]);

			if (!Convert.IsDBNull (dr ["SolicitudInformacion"]))
				historicoavisoshistoricos.SolicitudInformacion = Convert.ToDateTime(dr ["SolicitudInformacion"]);

			if (!Convert.IsDBNull (dr ["RespuestaInformacion"]))
				historicoavisoshistoricos.RespuestaInformacion = Convert.ToDateTime(dr ["RespuestaInformacion"]);

			if (!Convert.IsDBNull (dr ["EnviadaFirma"]))
				historicoavisoshistoricos.EnviadaFirma = Convert.ToDateTime(dr ["EnviadaFirma"]);

			if (!Convert.IsDBNull (dr ["RecibidaFirmada"]))
				historicoavisoshistoricos.RecibidaFirmada = Convert.ToDateTime(dr ["RecibidaFirmada"]);

			if (!Convert.IsDBNull (dr ["Presentada"]))
				historicoavisoshistoricos.Presentada = Convert.ToDateTime(dr ["Presentada"]);

			if (!Convert.IsDBNull (dr ["Intervenida"]))
				historicoavisoshistoricos.Intervenida = Convert.ToDateTime(dr ["Intervenida"]);

			if (!Convert.IsDBNull (dr ["Comentario"]))
				historicoavisoshistoricos.Comentario = dr ["Comentario"].ToString();

			// The column factura_nro fills the property Factura_nro, matching the parameter name
			// used by insert and update.
			if (!Convert.IsDBNull (dr ["factura_nro"]))
				historicoavisoshistoricos.Factura_nro = dr ["factura_nro"].ToString();

			if (!Convert.IsDBNull (dr ["EnvioCatalogo"]))
				historicoavisoshistoricos.EnvioCatalogo = Convert.ToDateTime(dr ["EnvioCatalogo"]);

			if (!Convert.IsDBNull (dr ["ReciboCatalogo"]))
				historicoavisoshistoricos.ReciboCatalogo = Convert.ToDateTime(dr ["ReciboCatalogo"]);

			if (!Convert.IsDBNull (dr ["Estado"]))
				historicoavisoshistoricos.Estado = dr ["Estado"].ToString();

		// Returns the filled entity; properties whose columns were DBNull keep their constructor
		// defaults.
		return historicoavisoshistoricos;
		}		 
			 
			 
	}
}
