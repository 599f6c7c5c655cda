/*
 * Reads and writes SeguimientoGarantias records in SQL Server through stored procedures. Each
 * database method gets a stored-procedure command from the base class's getSqlCommandSP, adds
 * parameters by name, executes it, and turns each returned row into an entity through
 * loadSeguimientoGarantias. Failures are not thrown to the caller. The exception goes to setError,
 * and the method returns -1, null, false or a possibly partial list, depending on its return type.
 * The class declares no fields of its own, so no state is shared between calls beyond what DaoBase
 * keeps. Each database method ends in a finally block that releases the command, and the reader
 * where one was opened, before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using log4net;
using log4net.Config;
using Privenex.Persistence.Connection;
using Privenex.Util.Log;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Privenex.DAO.Seguimiento.Entities;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento.DA
{
	/// <summary>
	/// Relies on DaoBase for getSqlCommandSP, setError, _message, Logger and the closeConnection,
	/// closeCmd, closeDataReader and checkOK calls; none of these are declared here. The only
	/// exception is selectBy(ICRUD), which does no database work itself and simply forwards to
	/// selectAll.
	/// </summary>
	public class SeguimientoGarantiasDA : DaoBase
	{
		/// <summary>
		/// Inserts through the stored procedure and reads its RETURN value. A positive return is
		/// logged and turned into -1, so only zero or a negative return reaches the caller.
		/// Exceptions are handed to setError and also yield -1, so -1 is shared by both failure
		/// paths.
		/// </summary>
		public int insert(SeguimientoGarantias seguimientogarantias)
		{
			// The variable starts as null because C# needs it definitely assigned before the
			// finally block reads it. If getSqlCommandSP throws, closeCmd receives this null.
			SqlCommand cmd = null;
			try
			{
				// Parameters are added by name after the command is obtained. Each name used below
				// has to exist on the procedure's side for the call to succeed.
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasInsert");
				// Id is sent even on insert, although the mapping generates it as an identity
				// column.
				cmd.Parameters.AddWithValue("@Id", seguimientogarantias.Id);
				// AddWithValue infers the SQL type from the runtime value. A string property
				// holding a null reference is passed as a null Value rather than DBNull.Value, and
				// SqlClient treats a parameter with a null Value as one whose value was not
				// supplied.
				cmd.Parameters.AddWithValue("@Carpeta", seguimientogarantias.Carpeta);
				cmd.Parameters.AddWithValue("@Cliente", seguimientogarantias.Cliente);
				cmd.Parameters.AddWithValue("@VuestraReferencia", seguimientogarantias.VuestraReferencia);
				cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientogarantias.NumeroOficializacion);
				cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientogarantias.FechaOficializacion);
				cmd.Parameters.AddWithValue("@NRO_LINEA", seguimientogarantias.NRO_LINEA);
				cmd.Parameters.AddWithValue("@NRO_GARANTIA", seguimientogarantias.NRO_GARANTIA);
				cmd.Parameters.AddWithValue("@CODIGO_MOTIVO", seguimientogarantias.CODIGO_MOTIVO);
				// loadSeguimientoGarantias fills MONTO_AFECTADO from ToString(), so the property
				// holds text. The amount is therefore bound and sent as a string parameter, not as
				// a number.
				cmd.Parameters.AddWithValue("@MONTO_AFECTADO", seguimientogarantias.MONTO_AFECTADO);
				cmd.Parameters.AddWithValue("@IDN_DESPACHO", seguimientogarantias.IDN_DESPACHO);
				cmd.Parameters.AddWithValue("@IdCompania", seguimientogarantias.IdCompania);
				cmd.Parameters.AddWithValue("@InstBancaria", seguimientogarantias.InstBancaria);
				cmd.Parameters.AddWithValue("@PriceList", seguimientogarantias.PriceList);
				cmd.Parameters.AddWithValue("@Catalago", seguimientogarantias.Catalago);
				cmd.Parameters.AddWithValue("@DeclaracionExpo", seguimientogarantias.DeclaracionExpo);
				cmd.Parameters.AddWithValue("@Muestra", seguimientogarantias.Muestra);
				cmd.Parameters.AddWithValue("@Parcial2", seguimientogarantias.Parcial2);
				cmd.Parameters.AddWithValue("@FechaMemoAfip", seguimientogarantias.FechaMemoAfip);
				cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", seguimientogarantias.FechaPresentacionDescargo);
				cmd.Parameters.AddWithValue("@IdTipoGarantia", seguimientogarantias.IdTipoGarantia);
				cmd.Parameters.AddWithValue("@IdEstadoGarantia", seguimientogarantias.IdEstadoGarantia);
				cmd.Parameters.AddWithValue("@FechaDeEntrega", seguimientogarantias.FechaDeEntrega);
				cmd.Parameters.AddWithValue("@FechaDeCumplido", seguimientogarantias.FechaDeCumplido);
				cmd.Parameters.AddWithValue("@FechaCreacion", seguimientogarantias.FechaCreacion);
				cmd.Parameters.AddWithValue("@FechaActualizado", seguimientogarantias.FechaActualizado);
				cmd.Parameters.AddWithValue("@FechaModificado", seguimientogarantias.FechaModificado);

				// The return parameter must be added before execution; its Value is filled only
				// after ExecuteNonQuery completes.
				SqlParameter returnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
				// For a ReturnValue parameter, SqlClient fills Value from the procedure's RETURN
				// statement. The parameter name plays no part in matching it to the procedure.
				returnParameter.Direction = ParameterDirection.ReturnValue;

				// The rows-affected count that ExecuteNonQuery returns is discarded here; success
				// or failure is decided only by the RETURN value checked below.
				cmd.ExecuteNonQuery();

				// Worked examples: a RETURN of 0 comes back as 0. A RETURN of 3 is logged and
				// becomes -1. A RETURN of -2 is returned unchanged as -2.
				if (Convert.ToInt32( returnParameter.Value) > 0 )
				{
                    // Only the fixed text is written to the log; neither the return code nor any
                    // field of the record is included.
                    Logger.Error("Error");
                    return -1;
				}
				// Value is converted a second time instead of reusing the earlier result. It is
				// the same boxed int, so the result is identical.
				return Convert.ToInt32(returnParameter.Value);
			}
			catch (Exception ex)
			{
				// After setError records the exception with _message, control leaves the catch
				// block, the finally block runs, and the method reaches the final return -1.
				setError(ex, _message);
			}
			finally
			{
				// Cleanup order is connection, then command, then checkOK, and it runs on success,
				// early return and exception alike.
				closeConnection();
				// The command is closed after the connection on every path, including the early
				// return -1 and the return of the procedure's value.
				closeCmd(cmd);
				// checkOK runs last, after both resources have been handed back, on success, on
				// failure and on early return alike.
				checkOK();
			}
			// This line is reached only when the catch block ran, because the try block returns on
			// every path that completes without an exception.
			return -1;
		}
		
		/// <summary>
		/// Returns the rows-affected count from ExecuteNonQuery, which may be -1 if the procedure
		/// sets NOCOUNT; -1 is also returned after an exception, so the two cannot be told apart
		/// from the result alone.
		/// </summary>
		public int update(SeguimientoGarantias seguimientogarantias)
		{
			// The variable starts as null for the same reason as in insert: the finally block
			// needs a defined value to hand to closeCmd.
			SqlCommand cmd = null;
			try
			{
				// Only the procedure name differs from insert. There is no return-value parameter
				// here, so success is judged by the row count instead.
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasUpdate");
				// The parameter list matches insert's name for name and in the same order. A new
				// column therefore has to be added in both methods, and in the dynamic search
				// methods, to stay consistent.
				cmd.Parameters.AddWithValue("@Id", seguimientogarantias.Id);
				cmd.Parameters.AddWithValue("@Carpeta", seguimientogarantias.Carpeta);
				cmd.Parameters.AddWithValue("@Cliente", seguimientogarantias.Cliente);
				cmd.Parameters.AddWithValue("@VuestraReferencia", seguimientogarantias.VuestraReferencia);
				cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientogarantias.NumeroOficializacion);
				cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientogarantias.FechaOficializacion);
				cmd.Parameters.AddWithValue("@NRO_LINEA", seguimientogarantias.NRO_LINEA);
				cmd.Parameters.AddWithValue("@NRO_GARANTIA", seguimientogarantias.NRO_GARANTIA);
				cmd.Parameters.AddWithValue("@CODIGO_MOTIVO", seguimientogarantias.CODIGO_MOTIVO);
				cmd.Parameters.AddWithValue("@MONTO_AFECTADO", seguimientogarantias.MONTO_AFECTADO);
				cmd.Parameters.AddWithValue("@IDN_DESPACHO", seguimientogarantias.IDN_DESPACHO);
				cmd.Parameters.AddWithValue("@IdCompania", seguimientogarantias.IdCompania);
				cmd.Parameters.AddWithValue("@InstBancaria", seguimientogarantias.InstBancaria);
				cmd.Parameters.AddWithValue("@PriceList", seguimientogarantias.PriceList);
				cmd.Parameters.AddWithValue("@Catalago", seguimientogarantias.Catalago);
				cmd.Parameters.AddWithValue("@DeclaracionExpo", seguimientogarantias.DeclaracionExpo);
				cmd.Parameters.AddWithValue("@Muestra", seguimientogarantias.Muestra);
				cmd.Parameters.AddWithValue("@Parcial2", seguimientogarantias.Parcial2);
				cmd.Parameters.AddWithValue("@FechaMemoAfip", seguimientogarantias.FechaMemoAfip);
				cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", seguimientogarantias.FechaPresentacionDescargo);
				cmd.Parameters.AddWithValue("@IdTipoGarantia", seguimientogarantias.IdTipoGarantia);
				cmd.Parameters.AddWithValue("@IdEstadoGarantia", seguimientogarantias.IdEstadoGarantia);
				cmd.Parameters.AddWithValue("@FechaDeEntrega", seguimientogarantias.FechaDeEntrega);
				cmd.Parameters.AddWithValue("@FechaDeCumplido", seguimientogarantias.FechaDeCumplido);
				cmd.Parameters.AddWithValue("@FechaCreacion", seguimientogarantias.FechaCreacion);
				cmd.Parameters.AddWithValue("@FechaActualizado", seguimientogarantias.FechaActualizado);
				cmd.Parameters.AddWithValue("@FechaModificado", seguimientogarantias.FechaModificado);

				// ExecuteNonQuery sums the rows reported by the procedure's INSERT, UPDATE and
				// DELETE statements. For example, an update touching one row plus an audit insert
				// of one row returns 2, while an Id matching nothing returns 0 when counting is
				// on.
				return cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				// The exception is passed to setError and not rethrown. The method then falls
				// through to return -1.
				setError(ex, _message);
			}
			finally
			{
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
			// Only the catch path reaches this line, since the try block returns the row count
			// directly.
			return -1;
		}
		
		/// <summary>
		/// Every path here returns selectAll, whatever the form holds, including a null form.
		/// </summary>
		public List<SeguimientoGarantias> selectBy(ICRUD form)
		{
			// This null check must stay ahead of the getID calls. There is no try block in this
			// method, so a NullReferenceException there would reach the caller.
			if(form == null)
			{
				return selectAll();
			}
			// getID and getID2 are only evaluated once form is known to be non-null. Passing -1
			// for both is the case the test picks out.
			if(form.getID() == -1 && form.getID2() == -1)
			{
				return selectAll();
			}
			// Reached when either ID is something other than -1, for example getID() returning 5
			// with getID2() returning -1. The form's values are not forwarded to any query.
			return selectAll();
		}
		
		/// <summary>
		/// Looks up by Id through the dynamic-load procedure with every other filter set to DBNull.
		/// Only the first row is mapped; null is returned when nothing matches or on error.
		/// </summary>
		public  SeguimientoGarantias selectFirstById(int id)
		{
			// The reader starts as null so the finally block can release it even when the
			// exception happens before ExecuteReader.
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			// The entity is assigned only after loadSeguimientoGarantias finishes. If mapping
			// throws partway, this stays null, so the catch path returns null and never a
			// half-filled entity.
			SeguimientoGarantias seguimientogarantias = null;
			try
			{
				// The dynamic-load procedure takes all 27 parameters; each caller supplies every
				// one, DBNull meaning the column is not filtered.
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadDynamically");
				// Only @Id carries a value. Every other dynamic filter below is DBNull, so the
				// procedure has nothing else to narrow the search by.
				cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Cliente", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@NumeroOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@NRO_LINEA", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@NRO_GARANTIA", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@CODIGO_MOTIVO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@MONTO_AFECTADO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IDN_DESPACHO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdCompania", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@InstBancaria", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PriceList", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Catalago", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@DeclaracionExpo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Muestra", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Parcial2", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaMemoAfip", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdTipoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdEstadoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeEntrega", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeCumplido", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaActualizado", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificado", System.DBNull.Value);

				// The reader stays open over the command's connection until the finally block
				// closes it.
				dr = cmd.ExecuteReader();
				// Read is called once. If the procedure returned several rows for this Id, the
				// rows after the first are never read.
				if (dr.Read())
				{
					// Mapping happens here, inside the try. A missing column or a failed
					// conversion is therefore handled by the catch below.
					seguimientogarantias = loadSeguimientoGarantias(dr);
				}
				return seguimientogarantias;
			}
			catch (Exception ex)
			{
				setError(ex, _message);
				return seguimientogarantias;
			}
			finally
			{
				// In the reader-based methods the connection is closed first, then the command,
				// then the reader, and checkOK runs last. Returns inside both the try and the
				// catch pass through this block before the value reaches the caller.
				closeConnection();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
			}
		}
		
		/// <summary>
		/// First match by NRO_LINEA, or null. A null nro_linea is passed as-is, not converted to
		/// DBNull as selectFirstBy does.
		/// </summary>
		public  SeguimientoGarantias selectFirstByNRO_LINEA(string nro_linea)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			SeguimientoGarantias seguimientogarantias = null;
			try
			{
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadDynamically");
				// Unlike selectFirstById, @Id is DBNull here, so NRO_LINEA is the only value
				// supplied to the procedure.
				cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Cliente", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@NumeroOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
				// An empty string is a real value and is sent as is. Only a null reference
				// differs, as described for insert's parameters.
				cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
				cmd.Parameters.AddWithValue("@NRO_GARANTIA", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@CODIGO_MOTIVO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@MONTO_AFECTADO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IDN_DESPACHO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdCompania", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@InstBancaria", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PriceList", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Catalago", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@DeclaracionExpo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Muestra", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Parcial2", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaMemoAfip", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdTipoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdEstadoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeEntrega", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeCumplido", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaActualizado", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificado", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				// Only the first matching row is mapped, even when several rows share the
				// NRO_LINEA. Use selectByNRO_LINEA to get all of them.
				if (dr.Read())
				{
					seguimientogarantias = loadSeguimientoGarantias(dr);
				}
				return seguimientogarantias;
			}
			catch (Exception ex)
			{
				setError(ex, _message);
				return seguimientogarantias;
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
		/// All rows matching NRO_LINEA. Returns an empty list, never null, on no match or error.
		/// </summary>
		public  List<SeguimientoGarantias> selectByNRO_LINEA(string nro_linea)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			// Declared once outside the loop and reassigned for each row. Every list item is still
			// a separate object, because loadSeguimientoGarantias creates a new entity each time.
			SeguimientoGarantias seguimientogarantias;
			// The list is created before the try block so the catch can return it. Rows are added
			// as they are read, so an exception on the fifth row returns the first four.
			List<SeguimientoGarantias> seguimientoGarantiasList = new List<SeguimientoGarantias>();
			try
			{
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadDynamically");
				cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Cliente", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@NumeroOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
				// This method builds the same parameter set as selectFirstByNRO_LINEA; only the
				// reading loop differs.
				cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
				cmd.Parameters.AddWithValue("@NRO_GARANTIA", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@CODIGO_MOTIVO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@MONTO_AFECTADO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IDN_DESPACHO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdCompania", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@InstBancaria", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PriceList", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Catalago", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@DeclaracionExpo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Muestra", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Parcial2", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaMemoAfip", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdTipoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdEstadoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeEntrega", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeCumplido", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaActualizado", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificado", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				// The loop keeps going until Read returns false. If no row matches, the list stays
				// empty but is still returned as a non-null object.
				while (dr.Read())
				{
					seguimientogarantias = loadSeguimientoGarantias(dr);
					seguimientoGarantiasList.Add(seguimientogarantias);
				}
				return seguimientoGarantiasList;
			}
			catch (Exception ex)
			{
				setError(ex, _message);
				return seguimientoGarantiasList;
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
		/// True if at least one row matches NRO_LINEA; false on no match and also on error.
		/// </summary>
		public  bool existByNRO_LINEA(string nro_linea)
		{
			// No entity is built in this method, so only the reader and command need releasing in
			// the finally block.
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadDynamically");
				cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Cliente", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@NumeroOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
				// The filter is identical to selectByNRO_LINEA, so both methods agree on which
				// rows count as a match.
				cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
				cmd.Parameters.AddWithValue("@NRO_GARANTIA", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@CODIGO_MOTIVO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@MONTO_AFECTADO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IDN_DESPACHO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdCompania", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@InstBancaria", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PriceList", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Catalago", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@DeclaracionExpo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Muestra", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Parcial2", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaMemoAfip", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdTipoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdEstadoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeEntrega", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeCumplido", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaActualizado", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificado", System.DBNull.Value);

				dr = cmd.ExecuteReader();
				// One successful Read is enough to answer the question; none of the row's columns
				// are mapped.
				if (dr.Read())
				{
					// Returning from inside the try still runs the finally block first, so the
					// reader and connection are released before true reaches the caller.
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				setError(ex, _message);
				// Absence and failure both give false. Only what setError recorded can tell the
				// two apart.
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
		/// Either filter may be null, in which case DBNull is sent for it. With both null every
		/// dynamic filter is DBNull.
		/// </summary>
		public  SeguimientoGarantias selectFirstBy(int? id, string nro_linea)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			// Starts as null, so both the no-row path and the catch path return null. Because
			// assignment happens only after mapping completes, an exception during mapping still
			// leaves this null.
			SeguimientoGarantias seguimientogarantias = null;
			try
			{
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadDynamically");
				// Worked examples: selectFirstBy(null, "L1") sends DBNull for @Id and "L1" for
				// @NRO_LINEA. selectFirstBy(7, null) sends 7 and DBNull.
				if(id == null)
				{
					cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				}
				else cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Cliente", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@NumeroOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
				// This null check is what separates this method from selectFirstByNRO_LINEA, which
				// passes a null NRO_LINEA through unconverted.
				if(nro_linea == null)
				{
					cmd.Parameters.AddWithValue("@NRO_LINEA", System.DBNull.Value);
				}
				else cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
				cmd.Parameters.AddWithValue("@NRO_GARANTIA", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@CODIGO_MOTIVO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@MONTO_AFECTADO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IDN_DESPACHO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdCompania", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@InstBancaria", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PriceList", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Catalago", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@DeclaracionExpo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Muestra", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Parcial2", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaMemoAfip", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdTipoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdEstadoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeEntrega", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeCumplido", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaActualizado", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificado", System.DBNull.Value);
				dr = cmd.ExecuteReader();
				// Only the first row is taken, as in the other selectFirst methods.
				if (dr.Read())
				{
					seguimientogarantias = loadSeguimientoGarantias(dr);
				}
				return seguimientogarantias;
			}
			catch (Exception ex)
			{
				setError(ex, _message);
				return seguimientogarantias;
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
		/// List form of selectFirstBy; returns an empty list rather than null on no rows or error.
		/// </summary>
		public  List<SeguimientoGarantias> selectBy(int? id, string nro_linea)
		{
			SqlCommand cmd = null;
			SqlDataReader dr = null;
			// Created before the try block so that the catch can return it. On an exception
			// mid-read it holds the rows already mapped.
			List<SeguimientoGarantias> seguimientoGarantiasList = new List<SeguimientoGarantias>();
			try
			{
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadDynamically");
				SeguimientoGarantias seguimientogarantias;
				// The parameters are built exactly as in selectFirstBy; this method and existBy
				// repeat the same null-to-DBNull rule for both filters.
				if(id == null)
				{
					cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				}
				else cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Cliente", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@NumeroOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
				if(nro_linea == null)
				{
					cmd.Parameters.AddWithValue("@NRO_LINEA", System.DBNull.Value);
				}
				else cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
				cmd.Parameters.AddWithValue("@NRO_GARANTIA", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@CODIGO_MOTIVO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@MONTO_AFECTADO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IDN_DESPACHO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdCompania", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@InstBancaria", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PriceList", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Catalago", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@DeclaracionExpo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Muestra", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Parcial2", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaMemoAfip", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdTipoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdEstadoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeEntrega", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeCumplido", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaActualizado", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificado", System.DBNull.Value);
				dr = cmd.ExecuteReader();
				// Every matching row is mapped. With both arguments null, no filter value is
				// supplied, and the result depends entirely on how the procedure treats all-DBNull
				// input.
				while (dr.Read())
				{
					seguimientogarantias = loadSeguimientoGarantias(dr);
					seguimientoGarantiasList.Add(seguimientogarantias);
				}
				return seguimientoGarantiasList;
			}
			catch (Exception ex)
			{
				setError(ex, _message);
				return seguimientoGarantiasList;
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
		/// True when the combined Id and NRO_LINEA filter returns any row; errors also give false.
		/// </summary>
		public  bool existBy(int? id, string nro_linea)
		{
			SqlCommand cmd = null;
			SqlDataReader dr = null;
			try
			{
				List<SeguimientoGarantias> seguimientoGarantiasList = new List<SeguimientoGarantias>();
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadDynamically");
				// The filters are built the same way as in selectFirstBy and selectBy, so a row
				// that existBy finds is also one that those two methods return.
				if(id == null)
				{
					cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
				}
				else cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Cliente", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@NumeroOficializacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
				if(nro_linea == null)
				{
					cmd.Parameters.AddWithValue("@NRO_LINEA", System.DBNull.Value);
				}
				else cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
				cmd.Parameters.AddWithValue("@NRO_GARANTIA", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@CODIGO_MOTIVO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@MONTO_AFECTADO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IDN_DESPACHO", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdCompania", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@InstBancaria", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@PriceList", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Catalago", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@DeclaracionExpo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Muestra", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@Parcial2", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaMemoAfip", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdTipoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@IdEstadoGarantia", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeEntrega", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaDeCumplido", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaActualizado", System.DBNull.Value);
				cmd.Parameters.AddWithValue("@FechaModificado", System.DBNull.Value);
				dr = cmd.ExecuteReader();
				// A single Read decides the result; no row is mapped.
				if (dr.Read())
				{
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				setError(ex, _message);
				// As in existByNRO_LINEA, false here can also mean the query failed, with the
				// cause left to setError.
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
		/// Passes every argument as a filter value. Value-type parameters cannot be DBNull here, so
		/// zero ints and DateTime.MinValue are sent as real values; whether those match anything
		/// depends on the procedure.
		/// </summary>
		public  List<SeguimientoGarantias> selectBy(int id, string carpeta, string cliente, string vuestrareferencia, string numerooficializacion, System.DateTime fechaoficializacion, string nro_linea, string nro_garantia, string codigo_motivo, string monto_afectado, string idn_despacho, int idcompania, int instbancaria, int pricelist, int catalago, int declaracionexpo, int muestra, int parcial2, System.DateTime fechamemoafip, System.DateTime fechapresentaciondescargo, int idtipogarantia, int idestadogarantia, System.DateTime fechadeentrega, System.DateTime fechadecumplido, System.DateTime FechaCreacion, System.DateTime FechaActualizado, System.DateTime FechaModificado)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			// Created before the try block so that both the success path and the catch path return
			// a non-null list.
			List<SeguimientoGarantias> seguimientoGarantiasList = new List<SeguimientoGarantias>();
			try
			{
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadDynamically");
				// Every argument is bound directly, with no null-to-DBNull handling for the string
				// arguments.
				cmd.Parameters.AddWithValue("@Id", id);
				cmd.Parameters.AddWithValue("@Carpeta", carpeta);
				cmd.Parameters.AddWithValue("@Cliente", cliente);
				cmd.Parameters.AddWithValue("@VuestraReferencia", vuestrareferencia);
				cmd.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion);
				cmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
				// The parameters follow the same order and names as insert and update. That makes
				// the three lists easy to compare when a column is added or renamed.
				cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
				cmd.Parameters.AddWithValue("@NRO_GARANTIA", nro_garantia);
				cmd.Parameters.AddWithValue("@CODIGO_MOTIVO", codigo_motivo);
				cmd.Parameters.AddWithValue("@MONTO_AFECTADO", monto_afectado);
				cmd.Parameters.AddWithValue("@IDN_DESPACHO", idn_despacho);
				cmd.Parameters.AddWithValue("@IdCompania", idcompania);
				cmd.Parameters.AddWithValue("@InstBancaria", instbancaria);
				cmd.Parameters.AddWithValue("@PriceList", pricelist);
				cmd.Parameters.AddWithValue("@Catalago", catalago);
				cmd.Parameters.AddWithValue("@DeclaracionExpo", declaracionexpo);
				cmd.Parameters.AddWithValue("@Muestra", muestra);
				cmd.Parameters.AddWithValue("@Parcial2", parcial2);
				cmd.Parameters.AddWithValue("@FechaMemoAfip", fechamemoafip);
				cmd.Parameters.AddWithValue("@FechaPresentacionDescargo", fechapresentaciondescargo);
				cmd.Parameters.AddWithValue("@IdTipoGarantia", idtipogarantia);
				cmd.Parameters.AddWithValue("@IdEstadoGarantia", idestadogarantia);
				cmd.Parameters.AddWithValue("@FechaDeEntrega", fechadeentrega);
				cmd.Parameters.AddWithValue("@FechaDeCumplido", fechadecumplido);
				cmd.Parameters.AddWithValue("@FechaCreacion", FechaCreacion);
				cmd.Parameters.AddWithValue("@FechaActualizado", FechaActualizado);
				cmd.Parameters.AddWithValue("@FechaModificado", FechaModificado);

				// The procedure receives a value for every column. Which of those values it treats
				// as no filter is decided entirely on the database side.
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					// A new entity is created per row, so the list never holds the same instance
					// twice.
					SeguimientoGarantias seguimientogarantias = loadSeguimientoGarantias(dr);
					seguimientoGarantiasList.Add(seguimientogarantias);
				}
				return seguimientoGarantiasList;
			}
			catch (Exception ex)
			{
				setError(ex, _message);
				return seguimientoGarantiasList;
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
        /// Loads every row through the load-all procedure. On error the partial list is returned,
        /// not null.
        /// </summary>
        public List<SeguimientoGarantias> selectAll()
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
            List<SeguimientoGarantias> seguimientoGarantiasList = new List<SeguimientoGarantias>();
			try
			{
				// No parameters are added, because the load-all procedure returns every row, and
				// selectBy(ICRUD) relies on it.
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadAll");
				dr = cmd.ExecuteReader();
				// Every row is mapped, so this procedure has to return every column that
				// loadSeguimientoGarantias reads.
				while (dr.Read())
				{
					SeguimientoGarantias seguimientogarantias = loadSeguimientoGarantias(dr);
					seguimientoGarantiasList.Add(seguimientogarantias);
				}
				return seguimientoGarantiasList;
			}
			catch (Exception ex)
			{
				setError(ex, _message);
				// On an exception partway through the read, the rows mapped before it are returned
				// along with a list that is never null.
				return seguimientoGarantiasList;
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
		/// Deletes by Id and returns the rows-affected count, or -1 after an exception.
		/// </summary>
		public  int deleteById(int id)
		{
			SqlCommand cmd = null;
			try
			{
				// The delete procedure receives only @Id.
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasDelete");
				cmd.Parameters.AddWithValue("@Id", id);

				// Worked examples with row counting on: a matching Id gives 1 and an unknown Id
				// gives 0. With NOCOUNT set, both would give -1.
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
			// Reached only after the catch block, which is why -1 stands for an exception here.
			return -1;
		}
		
		/// <summary>
		/// Only the entity's Id is used; a null entity throws inside the try and comes back as -1.
		/// </summary>
		public  int delete(SeguimientoGarantias seguimientogarantias)
		{
			SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasDelete");
				// Shares the procedure with deleteById. Once the entity is non-null, delete(e)
				// behaves like deleteById(e.Id), and every other property is ignored.
				cmd.Parameters.AddWithValue("@Id", seguimientogarantias.Id);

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
			// Only the catch path falls through to this line.
			return -1;
		}
		
		/// <summary>
		/// Uses the primary-key procedure rather than the dynamic one. Returns null both when no
		/// row exists and after an error.
		/// </summary>
		public  SeguimientoGarantias selectById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
				// This procedure takes just @Id, unlike the dynamic-load procedure, which needs
				// all 27 parameters.
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Id", id);
				dr = cmd.ExecuteReader();
				if (dr.Read())
				{
					// loadSeguimientoGarantias finishes before the finally block runs. The row is
					// therefore fully copied into the entity before the reader and connection are
					// released.
					return loadSeguimientoGarantias(dr);
				}
				// No row for this Id gives null, the same result the catch block gives.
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
		/// Existence check via the primary-key procedure; errors and absence both give false.
		/// </summary>
		public bool existById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
				// Uses the same primary-key procedure as selectById, so existById(id) is true
				// exactly when selectById(id) would return a row, provided no error occurs.
				cmd = getSqlCommandSP("sp_SeguimientoGarantiasLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Id", id);
				dr = cmd.ExecuteReader();
				// Only whether a first row exists matters; its columns are never read.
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
		/// Maps one reader row to an entity. Every column named here must exist in the row, even if
		/// null, or the indexer throws. That includes FechaCopiaParcial, VencimientoPresentacionCO,
		/// FechaPostLibramiento and FechaRatificacion, which are read here but are not in the
		/// NHibernate mapping, so every procedure whose rows pass through this method must return
		/// them. A DBNull column leaves the property at its default, so a null date reads back as
		/// DateTime.MinValue and a null int as 0.
		/// </summary>
		public  SeguimientoGarantias loadSeguimientoGarantias(SqlDataReader dr)
		{
			// Columns are looked up by name through the reader's indexer, so their order in the
			// result set does not matter. Only their presence and names do.
			SeguimientoGarantias seguimientogarantias = new SeguimientoGarantias();
			// Each column is fetched twice, once for the DBNull test and once for the value. Every
			// field below follows this same pattern.
			if (!(Convert.IsDBNull(dr["Id"]))) 
			{
				// Convert.ToInt32 accepts any boxed numeric type. A bigint value above
				// Int32.MaxValue, such as 2147483648, throws OverflowException, which ends up in
				// the calling method's catch block.
				seguimientogarantias.Id = Convert.ToInt32(dr["Id"]);
			}
			if (!(Convert.IsDBNull(dr["Carpeta"]))) 
			{
				// ToString keeps string columns as they are. Non-string columns are rendered as
				// text in the current culture.
				seguimientogarantias.Carpeta = dr["Carpeta"].ToString();
			}
			if (!(Convert.IsDBNull(dr["Cliente"]))) 
			{
				seguimientogarantias.Cliente = dr["Cliente"].ToString();
			}
			if (!(Convert.IsDBNull(dr["VuestraReferencia"]))) 
			{
				seguimientogarantias.VuestraReferencia = dr["VuestraReferencia"].ToString();
			}
			if (!(Convert.IsDBNull(dr["NumeroOficializacion"]))) 
			{
				seguimientogarantias.NumeroOficializacion = dr["NumeroOficializacion"].ToString();
			}
			if (!(Convert.IsDBNull(dr["FechaOficializacion"]))) 
			{
				// For SQL date and datetime columns, the reader supplies a boxed DateTime, which
				// Convert.ToDateTime returns unchanged, with no parsing involved.
				seguimientogarantias.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
			}
			if (!(Convert.IsDBNull(dr["NRO_LINEA"]))) 
			{
				seguimientogarantias.NRO_LINEA = dr["NRO_LINEA"].ToString();
			}
			if (!(Convert.IsDBNull(dr["NRO_GARANTIA"]))) 
			{
				seguimientogarantias.NRO_GARANTIA = dr["NRO_GARANTIA"].ToString();
			}
			if (!(Convert.IsDBNull(dr["CODIGO_MOTIVO"]))) 
			{
				seguimientogarantias.CODIGO_MOTIVO = dr["CODIGO_MOTIVO"].ToString();
			}
			if (!(Convert.IsDBNull(dr["MONTO_AFECTADO"]))) 
			{
				// If this column is numeric in the result set, ToString formats it using the
				// current culture. For example, a decimal 1234.5 becomes "1234,5" under a
				// comma-decimal culture.
				seguimientogarantias.MONTO_AFECTADO = dr["MONTO_AFECTADO"].ToString();
			}
			if (!(Convert.IsDBNull(dr["IDN_DESPACHO"]))) 
			{
				seguimientogarantias.IDN_DESPACHO = dr["IDN_DESPACHO"].ToString();
			}
			if (!(Convert.IsDBNull(dr["IdCompania"]))) 
			{
				// The integer columns from here through Parcial2 are all converted the same way. A
				// DBNull leaves the property at its default value.
				seguimientogarantias.IdCompania = Convert.ToInt32(dr["IdCompania"]);
			}
			if (!(Convert.IsDBNull(dr["InstBancaria"]))) 
			{
				seguimientogarantias.InstBancaria = Convert.ToInt32(dr["InstBancaria"]);
			}
			if (!(Convert.IsDBNull(dr["PriceList"]))) 
			{
				seguimientogarantias.PriceList = Convert.ToInt32(dr["PriceList"]);
			}
			// The property is spelled Catalago but the column is Catalogo, matching the hbm
			// mapping; the write parameter elsewhere is @Catalago.
			if (!(Convert.IsDBNull(dr["Catalogo"]))) 
			{
				seguimientogarantias.Catalago = Convert.ToInt32(dr["Catalogo"]);
			}
			if (!(Convert.IsDBNull(dr["DeclaracionExpo"]))) 
			{
				seguimientogarantias.DeclaracionExpo = Convert.ToInt32(dr["DeclaracionExpo"]);
			}
			if (!(Convert.IsDBNull(dr["Muestra"]))) 
			{
				seguimientogarantias.Muestra = Convert.ToInt32(dr["Muestra"]);
			}
			if (!(Convert.IsDBNull(dr["Parcial2"]))) 
			{
				seguimientogarantias.Parcial2 = Convert.ToInt32(dr["Parcial2"]);
			}
			if (!(Convert.IsDBNull(dr["FechaMemoAfip"]))) 
			{
				seguimientogarantias.FechaMemoAfip = Convert.ToDateTime(dr["FechaMemoAfip"]);
			}
			if (!(Convert.IsDBNull(dr["FechaPresentacionDescargo"]))) 
			{
				seguimientogarantias.FechaPresentacionDescargo = Convert.ToDateTime(dr["FechaPresentacionDescargo"]);
			}
			if (!(Convert.IsDBNull(dr["IdTipoGarantia"]))) 
			{
				seguimientogarantias.IdTipoGarantia = Convert.ToInt32(dr["IdTipoGarantia"]);
			}
			if (!(Convert.IsDBNull(dr["IdEstadoGarantia"]))) 
			{
				seguimientogarantias.IdEstadoGarantia = Convert.ToInt32(dr["IdEstadoGarantia"]);
			}
			if (!(Convert.IsDBNull(dr["FechaDeEntrega"]))) 
			{
				seguimientogarantias.FechaDeEntrega = Convert.ToDateTime(dr["FechaDeEntrega"]);
			}
			if (!(Convert.IsDBNull(dr["FechaDeCumplido"]))) 
			{
				seguimientogarantias.FechaDeCumplido = Convert.ToDateTime(dr["FechaDeCumplido"]);
			}
			if (!(Convert.IsDBNull(dr["FechaCreacion"]))) 
			{
				seguimientogarantias.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
			}
			if (!(Convert.IsDBNull(dr["FechaActualizado"]))) 
			{
				seguimientogarantias.FechaActualizado = Convert.ToDateTime(dr["FechaActualizado"]);
			}
			if (!(Convert.IsDBNull(dr["FechaModificado"]))) 
			{
				seguimientogarantias.FechaModificado = Convert.ToDateTime(dr["FechaModificado"]);
			}
			// None of these four columns is written by insert or update in this class, so the
			// values read here come only from what the procedures return.
			if (!(Convert.IsDBNull(dr["FechaCopiaParcial"])))
			{
				seguimientogarantias.FechaCopiaParcial = Convert.ToDateTime(dr["FechaCopiaParcial"]);
			}
			if (!(Convert.IsDBNull(dr["VencimientoPresentacionCO"])))
			{
				seguimientogarantias.VencimientoPresentacionCO = Convert.ToDateTime(dr["VencimientoPresentacionCO"]);
			}
			if (!(Convert.IsDBNull(dr["FechaPostLibramiento"])))
			{
				seguimientogarantias.FechaPostLibramiento = Convert.ToDateTime(dr["FechaPostLibramiento"]);
			}
			if (!(Convert.IsDBNull(dr["FechaRatificacion"])))
			{
				seguimientogarantias.FechaRatificacion = Convert.ToDateTime(dr["FechaRatificacion"]);
			}
			// The finished entity keeps no link to the reader, so the caller can use it after the
			// reader is closed.
			return seguimientogarantias;
		}

        /// <summary>
        /// Runs the detail search procedure and returns its raw result set as a DataTable, so
        /// columns beyond the entity shape reach the caller. On any exception this returns null
        /// rather than an empty table, so callers must check for null before binding.
        /// </summary>
        public DataTable selectSearchDetallesBy(string texto, int? IdEstadoGarantia, DateTime FechaDesde, DateTime FechaHasta, bool ocultarEntregados)
        {
            // The table is created up front so Fill has a target. On the error path it is
            // discarded, and null is returned instead.
            DataTable dt = new DataTable();
            SqlDataAdapter ds = null;
            SqlCommand cmd = null;
            try
            {
                // This procedure is separate from the one selectSearchBy uses, and the rows it
                // returns are never passed through loadSeguimientoGarantias.
                cmd = getSqlCommandSP("sp_SeguimientoGarantiasDetallesSearch");
                // One free-text value feeds Carpeta, Cliente, VuestraReferencia and
                // NumeroOficializacion alike. An empty string becomes DBNull for all four, so the
                // procedure receives no text filter. A null texto is not equal to "" and goes down
                // the else branch unchanged.
                if (texto == "")
                {
                    cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                }
                else cmd.Parameters.AddWithValue("@Carpeta", texto);
                // The same texto test is repeated for each text parameter. All four therefore
                // always receive the same value: either all DBNull or all texto.
                if (texto == "")
                {
                    cmd.Parameters.AddWithValue("@Cliente", System.DBNull.Value);
                }
                else cmd.Parameters.AddWithValue("@Cliente", texto);
                if (texto == "")
                {
                    cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
                }
                else cmd.Parameters.AddWithValue("@VuestraReferencia", texto);
                // The date range is always sent, because DateTime cannot be null here. Callers
                // wanting no lower or upper bound must pass a wide range themselves, for example
                // DateTime.MinValue is outside SQL Server datetime range and would fail on
                // execute.
                cmd.Parameters.AddWithValue("@FechaOficializacionDesde", FechaDesde);
                // If FechaDesde is later than FechaHasta, both are still sent unchanged. Nothing
                // in this method checks or swaps them.
                cmd.Parameters.AddWithValue("@FechaOficializacionHasta", FechaHasta); 
                if (texto == "")
                {
                    cmd.Parameters.AddWithValue("@NumeroOficializacion", System.DBNull.Value);
                }
                else cmd.Parameters.AddWithValue("@NumeroOficializacion", texto);
                // When the state is absent, the null Nullable is passed as the value. Both
                // branches must stay so the parameter is always present, whichever way the
                // procedure reads it.
                if (IdEstadoGarantia != null)
                {
                    // Value unwraps the int, so AddWithValue infers an int parameter from it.
                    cmd.Parameters.AddWithValue("@IdEstadoGarantia", IdEstadoGarantia.Value);
                }
                else cmd.Parameters.AddWithValue("@IdEstadoGarantia", IdEstadoGarantia);
                // The flag is sent as the integers 1 or 0, not as a bool.
                if (ocultarEntregados == true)
                {
                    // Worked examples: ocultarEntregados = true sends 1 and false sends 0.
                    // AddWithValue infers an int from the literal.
                    cmd.Parameters.AddWithValue("@OcultarEntregados", 1);
                }
                else cmd.Parameters.AddWithValue("@OcultarEntregados", 0);

                // Fill opens and closes the command's connection as needed, so no reader is left
                // open here; the finally block only needs to release the connection and command.
                ds = new SqlDataAdapter(cmd);
                // Fill loads the rows and the column schema of the first result set into dt. The
                // row count it returns is not used.
                ds.Fill(dt);

                // Once filled, the table holds its own copy of the data and stays usable after the
                // finally block releases the connection.
                return dt;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return null;
            }
            finally
            {
                // No reader is opened in this method, so closeDataReader is not called here,
                // unlike the reader-based methods.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }

        /// <summary>
        /// Same filters as selectSearchDetallesBy, but maps every row through
        /// loadSeguimientoGarantias. The result set must carry every column that mapper reads. On
        /// failure the list holds whatever rows were read before the exception, possibly none.
        /// </summary>
        public List<SeguimientoGarantias> selectSearchBy(string texto, int? IdEstadoGarantia, DateTime FechaDesde, DateTime FechaHasta, bool ocultarEntregados)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
            List<SeguimientoGarantias> seguimientoGarantiasList = new List<SeguimientoGarantias>();
			try
			{
                // This search procedure feeds loadSeguimientoGarantias, so its columns must match
                // that mapper, while the detail search is free to return other columns.
                cmd = getSqlCommandSP("sp_SeguimientoGarantiasSearch");
                // Same text-to-four-filters rule as in selectSearchDetallesBy: "" becomes DBNull
                // for each text column, anything else is passed as typed.
                if (texto == "")
                {
                    cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                }
                else cmd.Parameters.AddWithValue("@Carpeta", texto);
                if (texto == "")
                {
                    cmd.Parameters.AddWithValue("@Cliente", System.DBNull.Value);
                }
                else cmd.Parameters.AddWithValue("@Cliente", texto);
                if (texto == "")
                {
                    cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
                }
                else cmd.Parameters.AddWithValue("@VuestraReferencia", texto);
                // The date range is always bound, just as in selectSearchDetallesBy, so both
                // search procedures filter on the same date parameters.
                cmd.Parameters.AddWithValue("@FechaOficializacionDesde", FechaDesde);
                cmd.Parameters.AddWithValue("@FechaOficializacionHasta", FechaHasta);
                if (texto == "")
                {
                    cmd.Parameters.AddWithValue("@NumeroOficializacion", System.DBNull.Value);
                }
                else cmd.Parameters.AddWithValue("@NumeroOficializacion", texto);
                // A null state is passed through unchanged so the parameter is always added.
                if (IdEstadoGarantia != null)
                {
                    // Value unwraps the int here, while the unnumbered else branch passes the
                    // empty Nullable through unchanged.
                    cmd.Parameters.AddWithValue("@IdEstadoGarantia",IdEstadoGarantia.Value);
                }
                else cmd.Parameters.AddWithValue("@IdEstadoGarantia", IdEstadoGarantia);
                // The flag becomes the integer 1 or 0, exactly as in selectSearchDetallesBy.
                if (ocultarEntregados == true)
                {
                    cmd.Parameters.AddWithValue("@OcultarEntregados",1);
                }
                else cmd.Parameters.AddWithValue("@OcultarEntregados", 0);
            
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					// If the search procedure leaves out any column the mapper reads, the reader's
					// indexer throws IndexOutOfRangeException on the first row, and the list comes
					// back empty.
					SeguimientoGarantias seguimientogarantias = loadSeguimientoGarantias(dr);
					seguimientoGarantiasList.Add(seguimientogarantias);
				}
				return seguimientoGarantiasList;
			}
			catch (Exception ex)
			{
				setError(ex, _message);
				// The list returned here holds only the rows mapped before the exception.
				return seguimientoGarantiasList;
			}
			finally
			{
				// The cleanup order matches the other reader methods: connection, command, reader,
				// then checkOK.
				closeConnection();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
			}
		}

	}
}
