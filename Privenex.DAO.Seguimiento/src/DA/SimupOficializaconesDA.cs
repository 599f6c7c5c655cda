/*
 * Wraps a set of stored procedures on one table behind typed methods that insert, update, delete,
 * load by key, load every row, or filter rows through one dynamic-load procedure. Each method
 * builds its command through getSqlCommandSP from the base class, binds its parameters by name,
 * runs the command, and then calls closeConnection, closeCmd, closeDataReader (where a reader
 * exists) and checkOK, in that order, in its finally block. Any exception is caught and handed to
 * setError with _message. The method then returns a neutral value instead: -1, null, false, or the
 * list gathered so far. Every row read anywhere goes through loadSimupOficializacones, so the
 * column names used there must match what each procedure returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Privenex.DAO.Seguimiento.Entities;
using Privenex.Persistence.Connection;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA
{
	/// <summary>
	/// Contiene los métodos de acceso a datos relacionados con la table SimupOficializacones.
	/// </summary>
	public class SimupOficializaconesDA: DaoBase
	{
		/// <summary>
		/// Inserts the object's fields through the insert procedure, writes the generated key into
		/// the object's ID and returns that key. A positive status code or any exception returns -1
		/// and leaves ID as it was.
		/// </summary>
		public int insert(SimupOficializacones simupoficializacones)
		{
			SqlCommand sqlCommand = null; 
			
			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesInsert");

				// @ID is declared only as an output parameter, so the object's current ID is never
				// sent. The procedure fills it, and it is read back after execution.
				SqlParameter outputParameterValue = sqlCommand.Parameters.Add("@ID", SqlDbType.Int);
				outputParameterValue.Direction = ParameterDirection.Output;

				sqlCommand.Parameters.AddWithValue("@Carpeta", simupoficializacones.Carpeta);
				sqlCommand.Parameters.AddWithValue("@NumeroDespacho", simupoficializacones.NumeroDespacho);
				sqlCommand.Parameters.AddWithValue("@VuestraReferencia", simupoficializacones.VuestraReferencia);
				sqlCommand.Parameters.AddWithValue("@CuitDespachante", simupoficializacones.CuitDespachante);
				sqlCommand.Parameters.AddWithValue("@CuitImpoExpo", simupoficializacones.CuitImpoExpo);
				sqlCommand.Parameters.AddWithValue("@Creacion", simupoficializacones.Creacion);
				sqlCommand.Parameters.AddWithValue("@Procesado", simupoficializacones.Procesado);
				sqlCommand.Parameters.AddWithValue("@FechaProceso", simupoficializacones.FechaProceso);
				// Captures the procedure's RETURN value as a status code. Its Value is only
				// available once ExecuteNonQuery has completed.
				SqlParameter outputParam = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
				outputParam.Direction = ParameterDirection.ReturnValue;
				
				sqlCommand.ExecuteNonQuery();

				// Any positive status counts as failure. For example, a status of 1 logs and
				// returns -1 without touching the ID, while 0 or a negative status falls through
				// to read the key.
				if(Convert.ToInt32(outputParam.Value)>0)
				{
					Logger.Error("Error");
					return -1;
				}else{

  				    // Convert.ToInt32 throws on DBNull. If the procedure leaves @ID unset, the
  				    // catch block runs and the method ends at the trailing return -1.
  				    simupoficializacones.ID = Convert.ToInt32(outputParameterValue.Value);
          			return simupoficializacones.ID;
      			}

		}catch(Exception be){
			 // After the catch block, control leaves the try statement, so the result on exception
			 // is the return -1 below.
			 setError(be, _message);
		  }
		finally
		{
			closeConnection();
			closeCmd(sqlCommand);
			checkOK();
		}
		// Reached only after an exception has been caught; the finally cleanup has already run by
		// this point.
		return -1;
		}

		/// <summary>
		/// Sends every field, keyed by the object's ID, to the update procedure. It returns
		/// ExecuteNonQuery's affected-row count, or -1 when an exception was caught. For a stored
		/// procedure, that count depends on whether the procedure runs with SET NOCOUNT ON.
		/// </summary>
		public int update(SimupOficializacones simupoficializacones) 
		{
			SqlCommand sqlCommand = null; 
			
			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesUpdate");

				sqlCommand.Parameters.AddWithValue("@ID", simupoficializacones.ID);
				sqlCommand.Parameters.AddWithValue("@Carpeta", simupoficializacones.Carpeta);
				sqlCommand.Parameters.AddWithValue("@NumeroDespacho", simupoficializacones.NumeroDespacho);
				sqlCommand.Parameters.AddWithValue("@VuestraReferencia", simupoficializacones.VuestraReferencia);
				sqlCommand.Parameters.AddWithValue("@CuitDespachante", simupoficializacones.CuitDespachante);
				sqlCommand.Parameters.AddWithValue("@CuitImpoExpo", simupoficializacones.CuitImpoExpo);
				sqlCommand.Parameters.AddWithValue("@Creacion", simupoficializacones.Creacion);
				sqlCommand.Parameters.AddWithValue("@Procesado", simupoficializacones.Procesado);
				sqlCommand.Parameters.AddWithValue("@FechaProceso", simupoficializacones.FechaProceso);
				
				return sqlCommand.ExecuteNonQuery();
			}
			catch (Exception be)
			{
				setError(be, _message);
			}
			finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				checkOK();
			}
			return -1;
		}

		public List<SimupOficializacones> selectBy(ICRUD form)
		{
			if(form == null)
			{
				return selectAll();
			}

			if(form.getID() == -1 && form.getID2() == -1)
			{
				return selectAll();
			}
  
			return selectAll();
		}
		/// <summary>
		/// Returns the first row the dynamic-load procedure yields for the given Procesado value,
		/// or null when no row comes back or an exception is caught. Only Procesado carries a
		/// value; every other filter is sent as DBNull, and how DBNull is matched is decided inside
		/// the procedure.
		/// </summary>
		public SimupOficializacones selectFirstByProcesado(Int32 procesado) 
		{
			SqlDataReader dr = null;
			SqlCommand sqlCommand = null;
			SimupOficializacones simupoficializacones = null;

			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesLoadDynamically");
				sqlCommand.Parameters.AddWithValue("@ID", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@NumeroDespacho", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitDespachante", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitImpoExpo", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Creacion", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Procesado", procesado);
				sqlCommand.Parameters.AddWithValue("@FechaProceso", DBNull.Value);
				
				dr = sqlCommand.ExecuteReader();

				// Only the first row is read; any further rows stay unread in the reader when it
				// is closed.
				if(dr.Read())
				{
					simupoficializacones = loadSimupOficializacones(dr);
				}
				
				return simupoficializacones;
				}
			catch (Exception be)
			{
				setError(be, _message);
				return simupoficializacones;
			}
			finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				closeDataReader(dr);
				checkOK();
			}
		}
		/// <summary>
		/// Runs the same query as selectFirstByProcesado but collects every returned row, in the
		/// order the reader yields them.
		/// </summary>
		public List<SimupOficializacones> selectByProcesado(Int32 procesado)
		{
			SqlDataReader dr = null;
			SqlCommand sqlCommand = null;
			List<SimupOficializacones> simupoficializacioness = new List<SimupOficializacones>();

			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesLoadDynamically");

				sqlCommand.Parameters.AddWithValue("@ID", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@NumeroDespacho", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitDespachante", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitImpoExpo", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Creacion", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Procesado", procesado);
				sqlCommand.Parameters.AddWithValue("@FechaProceso", DBNull.Value);
				
				dr = sqlCommand.ExecuteReader();

				// Each row becomes a new object through loadSimupOficializacones. If reading fails
				// after, say, three rows, the catch returns those three rows rather than an empty
				// list.
				while(dr.Read())
				{
					SimupOficializacones simupoficializacones = loadSimupOficializacones(dr);
					simupoficializacioness.Add(simupoficializacones);
				}
				
				return simupoficializacioness;
				}
			catch (Exception be)
			{
				setError(be, _message);
				return simupoficializacioness;
			}
			finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				closeDataReader(dr);
				checkOK();
			}
		}

		/// <summary>
		/// Runs the same Procesado query and answers true as soon as one row exists. It returns
		/// false both for no rows and for a caught exception.
		/// </summary>
		public bool existByProcesado(Int32 procesado)
		{
    		SqlDataReader dr = null;
			SqlCommand sqlCommand = null;
			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesLoadDynamically");
				sqlCommand.Parameters.AddWithValue("@ID", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@NumeroDespacho", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitDespachante", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitImpoExpo", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Creacion", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Procesado", procesado);
				sqlCommand.Parameters.AddWithValue("@FechaProceso", DBNull.Value);
				
				dr = sqlCommand.ExecuteReader();

				// Only the presence of a first row matters; its columns are never mapped.
				if(dr.Read())
				{
					return true;
				}
				
                return false;

                }
			catch (Exception be)
			{
				setError(be, _message);
                return false;
			}
			finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				closeDataReader(dr);
				checkOK();
			}
		}

		/// <summary>
		/// Nullable variant of selectFirstByProcesado. A null procesado is sent as DBNull, so every
		/// filter parameter reaches the procedure as NULL; a value is sent as that number.
		/// </summary>
		public SimupOficializacones selectFirstBy(Int32? procesado) 
		{
			SqlDataReader dr = null;
			SqlCommand sqlCommand = null;
			SimupOficializacones simupoficializacones = null;

			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesLoadDynamically");
				sqlCommand.Parameters.AddWithValue("@ID", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@NumeroDespacho", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitDespachante", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitImpoExpo", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Creacion", DBNull.Value);
				// This branch turns a null argument into DBNull.Value, so the parameter travels as
				// an explicit SQL NULL.
				if(!procesado.HasValue)
				{
					sqlCommand.Parameters.AddWithValue("@Procesado",DBNull.Value);
				}else{
					sqlCommand.Parameters.AddWithValue("@Procesado", procesado);
				}
					
				sqlCommand.Parameters.AddWithValue("@FechaProceso", DBNull.Value);
				
				dr = sqlCommand.ExecuteReader();

				if(dr.Read())
				{
					simupoficializacones = loadSimupOficializacones(dr);
				}
				
				return simupoficializacones;
				}
			catch (Exception be)
			{
				setError(be, _message);
				return simupoficializacones;
			}
			finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				closeDataReader(dr);
				checkOK();
			}
		}

		/// <summary>
		/// Recupera una lista de SimupOficializacones que coinciden con los indicados
		/// para los parámetros Procesado.
		/// </summary>
		public List<SimupOficializacones> selectBy(Int32? procesado)
		{
			// The result list is created before the try, so the catch can return it. An exception
			// therefore yields whatever rows were read before it, and never null.
			SqlCommand sqlCommand  = null;
			SqlDataReader dr  = null;
			List<SimupOficializacones> Simupoficializacioness = new List<SimupOficializacones>();

			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesLoadDynamically");
				sqlCommand.Parameters.AddWithValue("@ID", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@NumeroDespacho", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitDespachante", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitImpoExpo", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Creacion", DBNull.Value);
				// Same null-to-DBNull mapping as in selectFirstBy, so both methods send identical
				// parameters for the same argument.
				if(!procesado.HasValue)
				{
					sqlCommand.Parameters.AddWithValue("@Procesado",DBNull.Value);
				}else{
					sqlCommand.Parameters.AddWithValue("@Procesado", procesado);
				}
					
				sqlCommand.Parameters.AddWithValue("@FechaProceso", DBNull.Value);
				
				dr = sqlCommand.ExecuteReader();

				// Rows are appended in reader order. A query with no matches returns an empty
				// list.
				while(dr.Read())
				{
					SimupOficializacones simupoficializaciones = loadSimupOficializacones(dr);
					Simupoficializacioness.Add(simupoficializaciones);
				}
				
				return Simupoficializacioness;
				}
			catch (Exception be)
			{
				setError(be, _message);
				return Simupoficializacioness;
			}
			finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				closeDataReader(dr);
				checkOK();
			}
		}

		/// <summary>
		/// Uses the same filter as selectBy(Int32?) but only checks whether a first row exists. A
		/// caught exception gives false, the same answer as no match.
		/// </summary>
		public bool existBy(Int32? procesado)
		{
			SqlCommand sqlCommand = null;
			SqlDataReader dr = null;
				
			try
			{
				List<SimupOficializacones> Simupoficializacioness = new List<SimupOficializacones>();
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesLoadDynamically");
				sqlCommand.Parameters.AddWithValue("@ID", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@NumeroDespacho", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitDespachante", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@CuitImpoExpo", DBNull.Value);
				sqlCommand.Parameters.AddWithValue("@Creacion", DBNull.Value);
				if(!procesado.HasValue)
				{
					sqlCommand.Parameters.AddWithValue("@Procesado",DBNull.Value);
				}else{
					sqlCommand.Parameters.AddWithValue("@Procesado", procesado);
				}
					
				sqlCommand.Parameters.AddWithValue("@FechaProceso", DBNull.Value);
				
				dr = sqlCommand.ExecuteReader();

				if(dr.Read())
				{
					return true;
				}
				
				return false;
				}
			catch (Exception be)
			{
				setError(be, _message);
				return false;
			}
			finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				closeDataReader(dr);
				checkOK();
			}
		}

		/// <summary>
		/// Inserts a row from separate values and returns it as re-read by selectById with the new
		/// key. It returns null on a positive status code or on an exception.
		/// </summary>
		public SimupOficializacones create(Int32 id, String carpeta, String numerodespacho, String vuestrareferencia, String cuitdespachante, String cuitimpoexpo, DateTime creacion, Int32 procesado, DateTime fechaproceso) 
		{
			SqlCommand sqlCommand = null;
			
			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesInsert");
				
				// As in insert, @ID is bound as output only, so the key comes from the procedure.
				SqlParameter outputParameterValue = sqlCommand.Parameters.Add("@ID", SqlDbType.Int);
				outputParameterValue.Direction = ParameterDirection.Output;
				sqlCommand.Parameters.AddWithValue("@Carpeta", carpeta);
				sqlCommand.Parameters.AddWithValue("@NumeroDespacho", numerodespacho);
				sqlCommand.Parameters.AddWithValue("@VuestraReferencia", vuestrareferencia);
				sqlCommand.Parameters.AddWithValue("@CuitDespachante", cuitdespachante);
				sqlCommand.Parameters.AddWithValue("@CuitImpoExpo", cuitimpoexpo);
				sqlCommand.Parameters.AddWithValue("@Creacion", creacion);
				sqlCommand.Parameters.AddWithValue("@Procesado", procesado);
				sqlCommand.Parameters.AddWithValue("@FechaProceso", fechaproceso);
				
				SqlParameter outputParam = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
				outputParam.Direction = ParameterDirection.ReturnValue;
				sqlCommand.ExecuteNonQuery();
				// Same status rule as in insert: a positive RETURN value logs and yields null, and
				// nothing is re-read.
				if(Convert.ToInt32(outputParam.Value)>0)
				{
					Logger.Error("Error");
					return null;
				}

  				// selectById builds its own command and runs its own finally cleanup before this
  				// method's finally block runs.
  				return selectById(Convert.ToInt32(outputParameterValue.Value));
			}
			catch (Exception be)
			{
				setError(be, _message);
				return null;
			}finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				checkOK();
			}
		}

		/// <summary>
		/// Binds every argument as a filter value for the dynamic-load procedure. Because id,
		/// creacion, procesado and fechaproceso are value types, they always carry a concrete value
		/// and are never sent as DBNull.
		/// </summary>
		public List<SimupOficializacones> selectBy(Int32 id, String carpeta, String numerodespacho, String vuestrareferencia, String cuitdespachante, String cuitimpoexpo, DateTime creacion, Int32 procesado, DateTime fechaproceso)
		{
			SqlDataReader dr = null;
			SqlCommand sqlCommand = null;
			List<SimupOficializacones> simupoficializacioness = new List<SimupOficializacones>();

			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesLoadDynamically");

				sqlCommand.Parameters.AddWithValue("@ID", id);
				sqlCommand.Parameters.AddWithValue("@Carpeta", carpeta);
				sqlCommand.Parameters.AddWithValue("@NumeroDespacho", numerodespacho);
				sqlCommand.Parameters.AddWithValue("@VuestraReferencia", vuestrareferencia);
				sqlCommand.Parameters.AddWithValue("@CuitDespachante", cuitdespachante);
				sqlCommand.Parameters.AddWithValue("@CuitImpoExpo", cuitimpoexpo);
				sqlCommand.Parameters.AddWithValue("@Creacion", creacion);
				sqlCommand.Parameters.AddWithValue("@Procesado", procesado);
				sqlCommand.Parameters.AddWithValue("@FechaProceso", fechaproceso);
				dr = sqlCommand.ExecuteReader();

				// Each matching row is mapped and appended in reader order. On exception, the rows
				// gathered so far are returned.
				while(dr.Read())
				{
					SimupOficializacones simupoficializaciones = loadSimupOficializacones(dr);
					simupoficializacioness.Add(simupoficializaciones);
				}
				
				return simupoficializacioness;
				}
			catch (Exception be)
			{
				setError(be, _message);
				return simupoficializacioness;
			}
			finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				closeDataReader(dr);
				checkOK();
			}
		}

		/// <summary>
		/// Loads every row returned by the load-all procedure, with no parameters. An empty table
		/// gives an empty list, never null.
		/// </summary>
		public List<SimupOficializacones> selectAll() 
		{
			SqlDataReader dr = null;
			SqlCommand sqlCommand = null;
			List<SimupOficializacones> simupoficializacioness = new List<SimupOficializacones>();

			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesLoadAll");
				// No parameters are added, so the command is executed exactly as getSqlCommandSP
				// returns it.
				dr = sqlCommand.ExecuteReader();
				
				while(dr.Read())
				{
					SimupOficializacones simupoficializaciones = loadSimupOficializacones(dr);
					simupoficializacioness.Add(simupoficializaciones);
				}
				
				return simupoficializacioness;
			}
			catch (Exception be)
			{
				setError(be, _message);
				return simupoficializacioness;
			}finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				closeDataReader(dr);
				checkOK();
			}
		}

		/// <summary>
		/// Deletes by key through the delete procedure. It returns ExecuteNonQuery's result, or -1
		/// after a caught exception.
		/// </summary>
		public int deleteById(Int32 id)
		{
			SqlCommand sqlCommand = null;
			
			try
			{
					sqlCommand = getSqlCommandSP("sp_SimupOficializaconesDelete");

					sqlCommand.Parameters.AddWithValue("@ID", id);
			
					return sqlCommand.ExecuteNonQuery();
				}catch(Exception be){
					setError(be, _message);
					return -1;
				}
				finally
				{
					closeConnection();
					closeCmd(sqlCommand);
					checkOK();
				}
		}

		/// <summary>
		/// Performs the same delete as deleteById using only the object's ID; every other field is
		/// ignored. A null argument throws inside the try, so the result is -1.
		/// </summary>
		public int delete(SimupOficializacones simupoficializacones)
		{
			SqlCommand sqlCommand = null;
			
			try
			{
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesDelete");

				sqlCommand.Parameters.AddWithValue("@ID", simupoficializacones.ID);
			
				return sqlCommand.ExecuteNonQuery();
				}catch(Exception be){
					setError(be, _message);
					return -1;
				}
				finally
				{
					closeConnection();
					closeCmd(sqlCommand);
					checkOK();
				}
		}

		/// <summary>
		/// Loads one row by primary key. A null result means either no such row or a caught
		/// exception; the two cases look the same to the caller.
		/// </summary>
		public SimupOficializacones selectById(Int32 id)
		{
			SqlDataReader dr = null;
			SqlCommand sqlCommand = null;

			try
			{   				
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesLoadByPrimaryKey");

				sqlCommand.Parameters.AddWithValue("@ID", id);
				dr = sqlCommand.ExecuteReader();

				// Only the first row is mapped. The return inside the try still passes through the
				// finally cleanup before the object reaches the caller.
				if(dr.Read())
				{
  					return loadSimupOficializacones(dr);
      				}
				
				return null;
				}
			catch(Exception be)
			{
				setError(be, _message);
				return null;
			}
			finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				closeDataReader(dr);
				checkOK();
			}
		}

		/// <summary>
		/// Checks existence through the primary-key procedure. It returns true when a row comes
		/// back, and false for no row or an exception.
		/// </summary>
		public bool existById(Int32 id)
		{
			SqlDataReader dr = null;
			SqlCommand sqlCommand = null;

			try
			{   				
				sqlCommand = getSqlCommandSP("sp_SimupOficializaconesLoadByPrimaryKey");

				sqlCommand.Parameters.AddWithValue("@ID", id);
				dr = sqlCommand.ExecuteReader();

				if(dr.Read())
				{
  				    return true;
      				}
				
				return false;
				}
			catch(Exception be)
			{
				setError(be, _message);
				return false;
			}
			finally 
			{
				closeConnection();
				closeCmd(sqlCommand);
				closeDataReader(dr);
				checkOK();
			}
		}
    

		/// <summary>
		/// Implementación específica para convertir un dr a un objeto SimupOficializacones
		/// </summary>
		public SimupOficializacones loadSimupOficializacones(SqlDataReader dr)
		{
			// Maps the reader's current row to a new object by column name. Each column is checked
			// for DBNull first; for example, a row whose FechaProceso is NULL skips that
			// assignment and keeps whatever the new object already holds. If a named column is
			// missing from the result set, the reader indexer throws IndexOutOfRangeException. In
			// every caller shown here, that exception ends up in the caller's catch block.
			SimupOficializacones simupoficializacones = new SimupOficializacones();

			// Convert.IsDBNull is needed because Convert.ToInt32 and Convert.ToDateTime throw on
			// DBNull rather than returning a default.
			if(!Convert.IsDBNull(dr["ID"]))
			{
				simupoficializacones.ID = Convert.ToInt32(dr["ID"]);
			}
			if(!Convert.IsDBNull(dr["Carpeta"]))
			{
				// String columns go through ToString, so any non-null column value is accepted as
				// text whatever its SQL type.
				simupoficializacones.Carpeta = dr["Carpeta"].ToString();
			}
			if(!Convert.IsDBNull(dr["NumeroDespacho"]))
			{
				simupoficializacones.NumeroDespacho = dr["NumeroDespacho"].ToString();
			}
			if(!Convert.IsDBNull(dr["VuestraReferencia"]))
			{
				simupoficializacones.VuestraReferencia = dr["VuestraReferencia"].ToString();
			}
			if(!Convert.IsDBNull(dr["CuitDespachante"]))
			{
				simupoficializacones.CuitDespachante = dr["CuitDespachante"].ToString();
			}
			if(!Convert.IsDBNull(dr["CuitImpoExpo"]))
			{
				simupoficializacones.CuitImpoExpo = dr["CuitImpoExpo"].ToString();
			}
			if(!Convert.IsDBNull(dr["Creacion"]))
			{
				// Convert.ToDateTime on a SQL date or datetime value returns that DateTime
				// unchanged, and it is stored without any time-zone handling.
				simupoficializacones.Creacion = Convert.ToDateTime(dr["Creacion"]);
			}
			if(!Convert.IsDBNull(dr["Procesado"]))
			{
				// Convert.ToInt32 accepts any numeric column type that fits in an int; a value
				// outside that range throws OverflowException.
				simupoficializacones.Procesado = Convert.ToInt32(dr["Procesado"]);
			}
			if(!Convert.IsDBNull(dr["FechaProceso"]))
			{
				simupoficializacones.FechaProceso = Convert.ToDateTime(dr["FechaProceso"]);
			}
			
			return simupoficializacones;
		}
	}
}
