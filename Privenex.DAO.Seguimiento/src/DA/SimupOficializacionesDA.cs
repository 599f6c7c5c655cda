/*
 * Reads and writes SimupOficializaciones rows through stored procedures, plus two inline SQL
 * statements, and maps each row to the entity of the same name. Each database method gets its
 * command from the DaoBase base class, binds parameters by name, executes, and then cleans up in
 * finally: closeConnection, closeCmd, closeDataReader where a reader is used, and then checkOK.
 * Exceptions thrown inside a try are passed to setError, and the method then returns -1, null,
 * false or the list built so far. Every method that returns entities builds them with
 * loadSimupOficializaciones, so each result set it reads must carry all thirteen column names.
 */
using Privenex.DAO.Seguimiento.Entities;


namespace Privenex.DAO.Seguimiento.DA
{
	/// <summary>
	/// Declares no fields of its own. _message and the command, cleanup and error helpers all come
	/// from DaoBase.
	/// </summary>
	public class SimupOficializacionesDA : Privenex.Persistence.Connection.DaoBase
	{
		#region simupoficializacionesinsert
		/// <summary>
		/// Inserts the entity through sp_SimupOficializacionesInsert. On success it writes the new
		/// key into the entity's ID and also returns it. A result of -1 means either a positive
		/// procedure return code or a caught exception.
		/// </summary>
		public int insert(Privenex.DAO.Seguimiento.Entities.SimupOficializaciones simupoficializaciones)
		{
			System.Data.SqlClient.SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_SimupOficializacionesInsert");
				// @ID is output-only, so the entity's current ID is not sent. The procedure fills
				// this parameter with the new key.
				System.Data.SqlClient.SqlParameter outPutId = cmd.Parameters.Add("@ID", System.Data.SqlDbType.Int);
				outPutId.Direction = System.Data.ParameterDirection.Output;
				cmd.Parameters.AddWithValue("@IdSeguimiento", simupoficializaciones.IdSeguimiento);
				cmd.Parameters.AddWithValue("@Carpeta", simupoficializaciones.Carpeta);
				cmd.Parameters.AddWithValue("@NumeroDespacho", simupoficializaciones.NumeroDespacho);
				cmd.Parameters.AddWithValue("@VuestraReferencia", simupoficializaciones.VuestraReferencia);
				cmd.Parameters.AddWithValue("@CuitDespachante", simupoficializaciones.CuitDespachante);
				cmd.Parameters.AddWithValue("@CuitImpoExpo", simupoficializaciones.CuitImpoExpo);
				cmd.Parameters.AddWithValue("@Creacion", simupoficializaciones.Creacion);
				cmd.Parameters.AddWithValue("@Procesado", simupoficializaciones.Procesado);
				cmd.Parameters.AddWithValue("@FechaProceso", simupoficializaciones.FechaProceso);
				cmd.Parameters.AddWithValue("@CarpetaBase", simupoficializaciones.CarpetaBase);
				cmd.Parameters.AddWithValue("@FechaOficializacion", simupoficializaciones.FechaOficializacion);
				cmd.Parameters.AddWithValue("@TipoImpoExpo", simupoficializaciones.TipoImpoExpo);
				// This parameter collects the procedure's RETURN code. It is only meaningful after
				// the command has executed.
				System.Data.SqlClient.SqlParameter returnValue = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
				returnValue.Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				// Any positive code counts as failure. For example, a return of 1 logs "Error" and
				// gives -1, and the entity's ID stays unchanged. A code of 0 or below is treated
				// as success.
				if (System.Convert.ToInt32(returnValue.Value) > 0)
				{
					Privenex.Util.Log.Logger.Error("Error");
					return -1;
				}
				else
				{
					// Output parameters are filled only when ExecuteNonQuery finishes, so this
					// read has to come after the execute. If the key is 57, ID becomes 57 and 57
					// is returned. If @ID comes back as DBNull, Convert.ToInt32 throws and the
					// catch path leads to -1.
					simupoficializaciones.ID =System.Convert.ToInt32(outPutId.Value);
					return simupoficializaciones.ID;
				}
			}
			catch (System.Exception e)  
			{
				// After setError, control leaves the catch, runs finally, and then reaches the
				// closing return -1.
				setError(e, _message);
			}
			finally
			{
				// finally also runs after the returns inside the try, so the connection and
				// command are released on every path.
				closeConnection();
				closeCmd(cmd);
			    checkOK();
			}
			return -1;
		}
		#endregion

		#region simupoficializacionesupdate
		/// <summary>
		/// Sends every column, including ID, to sp_SimupOficializacionesUpdate. The result is the
		/// affected-row count reported by ExecuteNonQuery, or -1 after a caught exception.
		/// </summary>
		public int update(Privenex.DAO.Seguimiento.Entities.SimupOficializaciones simupoficializaciones)
		{
			System.Data.SqlClient.SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_SimupOficializacionesUpdate");
				// Unlike in insert, @ID is an input here. The entity must already hold a key, for
				// example one set by insert or loaded by a select.
				cmd.Parameters.AddWithValue("@ID", simupoficializaciones.ID);
				cmd.Parameters.AddWithValue("@IdSeguimiento", simupoficializaciones.IdSeguimiento);
				cmd.Parameters.AddWithValue("@Carpeta", simupoficializaciones.Carpeta);
				cmd.Parameters.AddWithValue("@NumeroDespacho", simupoficializaciones.NumeroDespacho);
				cmd.Parameters.AddWithValue("@VuestraReferencia", simupoficializaciones.VuestraReferencia);
				cmd.Parameters.AddWithValue("@CuitDespachante", simupoficializaciones.CuitDespachante);
				cmd.Parameters.AddWithValue("@CuitImpoExpo", simupoficializaciones.CuitImpoExpo);
				cmd.Parameters.AddWithValue("@Creacion", simupoficializaciones.Creacion);
				cmd.Parameters.AddWithValue("@Procesado", simupoficializaciones.Procesado);
				cmd.Parameters.AddWithValue("@FechaProceso", simupoficializaciones.FechaProceso);
				cmd.Parameters.AddWithValue("@CarpetaBase", simupoficializaciones.CarpetaBase);
				cmd.Parameters.AddWithValue("@FechaOficializacion", simupoficializaciones.FechaOficializacion);
				cmd.Parameters.AddWithValue("@TipoImpoExpo", simupoficializaciones.TipoImpoExpo);
				return cmd.ExecuteNonQuery();
			}
			catch (System.Exception e)  
			{
				setError(e, _message);
			}
			finally
			{
				closeConnection();
				closeCmd(cmd);
			    checkOK();
			}
			return -1;
		}
		#endregion  
		#region _simupoficializacionessc

		/// <summary>
		/// Obtiene el primer elemento segun procesado. (llamar directamente al SP, metodo agregado a mano).
		/// </summary>
		public Privenex.DAO.Seguimiento.Entities.SimupOficializaciones selectFirstByProcesado(int procesado)
		{
			System.Data.SqlClient.SqlDataReader dr = null;
			System.Data.SqlClient.SqlCommand cmd = null;
			Privenex.DAO.Seguimiento.Entities.SimupOficializaciones simupoficializaciones = null;
		    try
			{
                // All thirteen filter parameters are bound. Every one is DBNull except @Procesado,
                // which carries the argument.
                cmd = getSqlCommandSP("sp_SimupOficializacionesLoadDynamically");
                cmd.Parameters.AddWithValue("@ID", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NumeroDespacho", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitDespachante", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitImpoExpo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Procesado",procesado);
                cmd.Parameters.AddWithValue("@FechaProceso", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CarpetaBase", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@TipoImpoExpo", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // Only the first row is mapped and any further rows are ignored. If there is no
                // row, null is returned.
                if(dr.Read())
                {
                    simupoficializaciones = loadSimupOficializaciones(dr);
                }
                return simupoficializaciones;
			}
            catch (System.Exception e)  
            {
                setError(e, _message);
                // This path returns null, because the variable is only assigned after
                // loadSimupOficializaciones maps a row without error, and nothing after that
                // assignment inside the try can throw.
                return simupoficializaciones;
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
	    /// Runs an inline UPDATE on SeguimientoEstado1, not on the SimupOficializaciones table. It
	    /// copies Carpeta into CarpetaBase for rows whose ParentId is null and whose CarpetaBase is
	    /// null or empty. Nothing is returned to the caller.
	    /// </summary>
	    public void updateCarpetaBaseParaCarpetaPadres()
	    {
            System.Data.SqlClient.SqlDataReader dr = null;
            System.Data.SqlClient.SqlCommand cmd = null;
            System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones> simupoficializacioness = new System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones>();
            try
            {
                // Rows that already have a non-empty CarpetaBase, and rows with a ParentId, are
                // left untouched. A second run therefore changes nothing unless new rows of that
                // kind have appeared.
                cmd = getSqlCommandText("update SeguimientoEstado1 set CarpetaBase = Carpeta where ParentId is null and (CarpetaBase is null or CarpetaBase = '')");
                cmd.ExecuteReader();
            }
            catch (System.Exception e)  
            {
                setError(e, _message);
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
		/// Seleciona por la llave "procesado" - varios registros (metodo agregado a mano).
		/// </summary>
		public System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones> selectByProcesado(int procesado)
		{
			System.Data.SqlClient.SqlDataReader dr = null;
			System.Data.SqlClient.SqlCommand cmd = null;
			System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones> simupoficializacioness = new System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones>();
		    try
			{
                // Inline SELECT * replaces the stored procedure here. Because
                // loadSimupOficializaciones reads columns by name, the table must keep all
                // thirteen names; extra columns are simply not read.
                cmd = getSqlCommandText("SELECT * FROM SimupOficializaciones WHERE Procesado = @Procesado");
                cmd.Parameters.AddWithValue("@Procesado",procesado);
                dr = cmd.ExecuteReader();
                // Each matching row becomes one entity. No match gives an empty list, not null.
                while(dr.Read())
                {
                    Privenex.DAO.Seguimiento.Entities.SimupOficializaciones sc = loadSimupOficializaciones(dr);
                    simupoficializacioness.Add(sc);
                }
                return simupoficializacioness;
			}
            catch (System.Exception e)  
			{
                setError(e, _message);
                // The list is returned with whatever rows were mapped before the failure. For
                // example, if the third row throws, the list holds two entities, so a short list
                // does not prove there were no further matches.
                return simupoficializacioness;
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
		/// Verifica si existe por la llave "procesado".
		/// </summary>
		public bool existByProcesado(int procesado)
		{
			System.Data.SqlClient.SqlDataReader dr = null;
			System.Data.SqlClient.SqlCommand cmd = null;
		    try
			{
                cmd = getSqlCommandSP("sp_SimupOficializacionesLoadDynamically");
                cmd.Parameters.AddWithValue("@ID", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NumeroDespacho", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitDespachante", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitImpoExpo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Procesado",procesado);
                cmd.Parameters.AddWithValue("@FechaProceso", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CarpetaBase", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@TipoImpoExpo", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // Existence depends only on whether the procedure yields at least one row. The
                // row's contents are never read.
                if(dr.Read())
                {
                    return true;
                }
                return false;
			}
            catch (System.Exception e)  
            {
                setError(e, _message);
                // A caught exception also gives false, so false can mean either no match or a
                // failure.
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
		/// Obtiene el primer elemento segun los filtros enviados (llamar directamente al SP, metodo agregado a mano).
		/// </summary>
		public Privenex.DAO.Seguimiento.Entities.SimupOficializaciones selectFirstBy(int? procesado)
		{
			System.Data.SqlClient.SqlDataReader dr = null;
			System.Data.SqlClient.SqlCommand cmd = null;
			Privenex.DAO.Seguimiento.Entities.SimupOficializaciones simupoficializaciones = null;
		    try
			{
                cmd = getSqlCommandSP("sp_SimupOficializacionesLoadDynamically");
                cmd.Parameters.AddWithValue("@ID", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NumeroDespacho", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitDespachante", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitImpoExpo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creacion", System.DBNull.Value);
                // A null procesado is sent as DBNull, so in that case every parameter of the call
                // is DBNull. A value such as 1 is bound as that int.
                if (!procesado.HasValue)
                {
                    cmd.Parameters.AddWithValue("@Procesado", System.DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Procesado", procesado);
                }
                cmd.Parameters.AddWithValue("@FechaProceso", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CarpetaBase", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@TipoImpoExpo", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // Same first-row rule as selectFirstByProcesado, but here the Procesado filter may
                // be left null as well.
                if(dr.Read())
                {
                    simupoficializaciones = loadSimupOficializaciones(dr);
                }
                return simupoficializaciones;
			}
            catch (System.Exception e)  
            {
                setError(e, _message);
                return simupoficializaciones;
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
		/// Seleciona segun los filtros enviados - varios registros (llamar directamente al SP, metodo agregado a mano).
		/// </summary>
		public System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones> selectBy(int? procesado)
		{
			System.Data.SqlClient.SqlCommand cmd = null;
			System.Data.SqlClient.SqlDataReader dr = null;
			System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones> simupoficializacioness = new System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones>();
		    try
			{
                cmd = getSqlCommandSP("sp_SimupOficializacionesLoadDynamically");
                cmd.Parameters.AddWithValue("@ID", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NumeroDespacho", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitDespachante", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitImpoExpo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creacion", System.DBNull.Value);
                if (!procesado.HasValue)
                {
                    cmd.Parameters.AddWithValue("@Procesado", System.DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Procesado", procesado);
                }
                cmd.Parameters.AddWithValue("@FechaProceso", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CarpetaBase", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@TipoImpoExpo", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // Gathers every row the procedure returns, in the order it returns them. An empty
                // result gives an empty list.
                while(dr.Read())
                {
                    Privenex.DAO.Seguimiento.Entities.SimupOficializaciones sc = loadSimupOficializaciones(dr);
                    simupoficializacioness.Add(sc);
                }
                return simupoficializacioness;
			}
            catch (System.Exception e)  
			{
                setError(e, _message);
                // As in the other list readers, the list may hold only the rows mapped before the
                // exception.
                return simupoficializacioness;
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
		/// Verifica si existe segun los filtros enviados.
		/// </summary>
		public bool existBy(int? procesado)
		{
			System.Data.SqlClient.SqlCommand cmd = null;
			System.Data.SqlClient.SqlDataReader dr = null;
			try
			{
                System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones> simupoficializacioness = new System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones>();
                cmd = getSqlCommandSP("sp_SimupOficializacionesLoadDynamically");
                cmd.Parameters.AddWithValue("@ID", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NumeroDespacho", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@VuestraReferencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitDespachante", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CuitImpoExpo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creacion", System.DBNull.Value);
                if (!procesado.HasValue)
                {
                    cmd.Parameters.AddWithValue("@Procesado", System.DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Procesado", procesado);
                }
                cmd.Parameters.AddWithValue("@FechaProceso", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@CarpetaBase", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaOficializacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@TipoImpoExpo", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // Returns true as soon as a first row exists, without mapping it. With a null
                // procesado, the outcome depends only on what the procedure returns when every
                // filter is DBNull.
                if(dr.Read())
                {
                    return true;
                }
                return false;
			}
            catch (System.Exception e)  
            {
                setError(e, _message);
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
		
		#region simupoficializacionescreate
        /// <summary>
        /// Inserts from separate arguments, using the same procedure and return-code rule as
        /// insert. It then reads the new row back with selectById, so the caller gets what that
        /// select returns rather than the arguments. Null means a positive return code, a caught
        /// exception, or no row found by selectById.
        /// </summary>
        public Privenex.DAO.Seguimiento.Entities.SimupOficializaciones create(int id, int idseguimiento, string carpeta, string numerodespacho, string vuestrareferencia, string cuitdespachante, string cuitimpoexpo, System.DateTime creacion, int procesado, System.DateTime fechaproceso, string carpetabase, System.DateTime fechaoficializacion, string tipoimpoexpo)
		{
			System.Data.SqlClient.SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_SimupOficializacionesInsert");
				System.Data.SqlClient.SqlParameter outPutId = cmd.Parameters.Add("@ID", System.Data.SqlDbType.Int);
				outPutId.Direction = System.Data.ParameterDirection.Output;
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				cmd.Parameters.AddWithValue("@Carpeta", carpeta);
				cmd.Parameters.AddWithValue("@NumeroDespacho", numerodespacho);
				cmd.Parameters.AddWithValue("@VuestraReferencia", vuestrareferencia);
				cmd.Parameters.AddWithValue("@CuitDespachante", cuitdespachante);
				cmd.Parameters.AddWithValue("@CuitImpoExpo", cuitimpoexpo);
				cmd.Parameters.AddWithValue("@Creacion", creacion);
				cmd.Parameters.AddWithValue("@Procesado", procesado);
				cmd.Parameters.AddWithValue("@FechaProceso", fechaproceso);
				cmd.Parameters.AddWithValue("@CarpetaBase", carpetabase);
				cmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
				cmd.Parameters.AddWithValue("@TipoImpoExpo", tipoimpoexpo);
				System.Data.SqlClient.SqlParameter returnValue = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
				returnValue.Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				// A positive code such as 2 logs "Error" and returns null before any read-back.
				if (System.Convert.ToInt32(returnValue.Value) > 0)
				{
					Privenex.Util.Log.Logger.Error("Error");
					return null;
				}
				else
				{
					// selectById runs while this method's command is still open and does its own
					// cleanup in its own finally. If it returns null, because there is no row or
					// it hit its own error, that null passes straight through to the caller.
					return selectById(System.Convert.ToInt32(outPutId.Value));
				}
			}
			catch (System.Exception e)  
			{
				setError(e, _message);
			}
			finally
			{
				closeConnection();
				closeCmd(cmd);
			    checkOK();
			}
			return null;
		}
		#endregion
		
		#region simupoficializacionesselectBy
		/// <summary>
		/// Unlike the int? overloads, every filter comes from an argument. The int and DateTime
		/// filters are therefore always sent as concrete values and can never be DBNull through
		/// this overload.
		/// </summary>
		public System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones> selectBy(int id, int idseguimiento, string carpeta, string numerodespacho, string vuestrareferencia, string cuitdespachante, string cuitimpoexpo, System.DateTime creacion, int procesado, System.DateTime fechaproceso, string carpetabase, System.DateTime fechaoficializacion, string tipoimpoexpo)
		{
			System.Data.SqlClient.SqlDataReader dr = null;
			System.Data.SqlClient.SqlCommand cmd = null;
			System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones> simupoficializacioness = new System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones>();
			try
			{
				cmd = getSqlCommandSP("sp_SimupOficializacionesLoadDynamically");
				cmd.Parameters.AddWithValue("@ID", id);
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				cmd.Parameters.AddWithValue("@Carpeta", carpeta);
				cmd.Parameters.AddWithValue("@NumeroDespacho", numerodespacho);
				cmd.Parameters.AddWithValue("@VuestraReferencia", vuestrareferencia);
				cmd.Parameters.AddWithValue("@CuitDespachante", cuitdespachante);
				cmd.Parameters.AddWithValue("@CuitImpoExpo", cuitimpoexpo);
				cmd.Parameters.AddWithValue("@Creacion", creacion);
				cmd.Parameters.AddWithValue("@Procesado", procesado);
				cmd.Parameters.AddWithValue("@FechaProceso", fechaproceso);
				cmd.Parameters.AddWithValue("@CarpetaBase", carpetabase);
				cmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
				cmd.Parameters.AddWithValue("@TipoImpoExpo", tipoimpoexpo);
				dr = cmd.ExecuteReader();
				// Every row the procedure returns is mapped. After an error, the list may be
				// partial, as in the other list readers.
				while (dr.Read())
				{
					Privenex.DAO.Seguimiento.Entities.SimupOficializaciones sc = loadSimupOficializaciones(dr);
					simupoficializacioness.Add(sc);
				}
				return simupoficializacioness;
			}
			catch (System.Exception e)  
			{
				setError(e, _message);
				return simupoficializacioness;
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
		
		#region simupoficializacionesselectALL

		public System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones> selectAll()
		{
			System.Data.SqlClient.SqlDataReader dr = null;
			System.Data.SqlClient.SqlCommand cmd = null;
			System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones> simupoficializacioness = new System.Collections.Generic.List<Privenex.DAO.Seguimiento.Entities.SimupOficializaciones>();
			try
			{
				// sp_SimupOficializacionesLoadAll takes no parameters. Every returned row is
				// mapped, and after an error the list may hold only the rows read so far.
				cmd = getSqlCommandSP("sp_SimupOficializacionesLoadAll");
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					Privenex.DAO.Seguimiento.Entities.SimupOficializaciones sc = loadSimupOficializaciones(dr);
					simupoficializacioness.Add(sc);
				}
				return simupoficializacioness;
			}
			catch (System.Exception e)  
			{
				setError(e, _message);
				return simupoficializacioness;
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
		
		#region simupoficializacionesdelete
		/// <summary>
		/// Deletes by key and returns the affected-row count from ExecuteNonQuery, or -1 after a
		/// caught exception.
		/// </summary>
		public int deleteById(int id)
		{
			System.Data.SqlClient.SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_SimupOficializacionesDelete");
				cmd.Parameters.AddWithValue("@ID", id);
				return cmd.ExecuteNonQuery();
			}
			catch (System.Exception e)  
			{
				setError(e, _message);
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
		/// Works like deleteById but takes the key from the entity's ID, and no other field is
		/// sent. A null entity throws inside the try, which also ends in -1.
		/// </summary>
		public int delete(Privenex.DAO.Seguimiento.Entities.SimupOficializaciones simupoficializaciones)
		{
			System.Data.SqlClient.SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_SimupOficializacionesDelete");
				cmd.Parameters.AddWithValue("@ID", simupoficializaciones.ID);
				return cmd.ExecuteNonQuery();
			}
			catch (System.Exception e)  
			{
				setError(e, _message);
			}
			finally
			{
				closeConnection();
				closeCmd(cmd);
			    checkOK();
			}
			return -1;
		}
		#endregion
		
		#region simupoficializacionesselectByPrimaryKey
		/// <summary>
		/// Reads one row by key through sp_SimupOficializacionesLoadByPrimaryKey. Null means either
		/// no row or a caught exception. create relies on this method to return the row it just
		/// inserted.
		/// </summary>
		public Privenex.DAO.Seguimiento.Entities.SimupOficializaciones selectById(int id)
		{
			System.Data.SqlClient.SqlDataReader dr = null;
			System.Data.SqlClient.SqlCommand cmd = null;
		    try
			{
				cmd = getSqlCommandSP("sp_SimupOficializacionesLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@ID", id);
				dr = cmd.ExecuteReader();
				if(dr.Read())
				{
					return loadSimupOficializaciones(dr);
				}
				return null;
			}
            catch (System.Exception e)  
            {
                setError(e, _message);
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
		#endregion
		#region simupoficializacionesexistByPrimaryKey
		/// <summary>
		/// Uses the same procedure as selectById but only checks whether a first row exists. False
		/// covers both a missing key and an error.
		/// </summary>
		public bool existById(int id)
		{
			System.Data.SqlClient.SqlDataReader dr = null;
			System.Data.SqlClient.SqlCommand cmd = null;
		    try
			{
				cmd = getSqlCommandSP("sp_SimupOficializacionesLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@ID", id);
				dr = cmd.ExecuteReader();
				if(dr.Read())
				{
					return true;
				}
				return false;
			}
            catch (System.Exception e)  
            {
                setError(e, _message);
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
		
		
		#region simupoficiales_load
		/// <summary>
		/// Carga los valores de la tabla y los setea en la entidad segun el nombre de la columna.
		/// Los campos con DBNull no se setean.
		/// </summary>
   		public Privenex.DAO.Seguimiento.Entities.SimupOficializaciones loadSimupOficializaciones(System.Data.SqlClient.SqlDataReader dr)
        {
            // The reader must already be on a row, which each caller ensures with a successful
            // Read. Each column is looked up by name, so a result set without, for example,
            // CarpetaBase throws here, and that exception reaches the caller's catch.
            Privenex.DAO.Seguimiento.Entities.SimupOficializaciones simupoficializaciones = new Privenex.DAO.Seguimiento.Entities.SimupOficializaciones();
             if (!System.Convert.IsDBNull(dr["ID"]))
            {
                // Convert.ToInt32 accepts any numeric column type, but a value outside the int
                // range throws. For example, a bigint column holding 3000000000 would fail here.
                simupoficializaciones.ID = System.Convert.ToInt32(dr["ID"]);
            }
             if (!System.Convert.IsDBNull(dr["IdSeguimiento"]))
            {
                simupoficializaciones.IdSeguimiento = System.Convert.ToInt32(dr["IdSeguimiento"]);
            }
             if (!System.Convert.IsDBNull(dr["Carpeta"]))
            {
                // String columns go through ToString, so a non-text column would still be stored
                // as its text form rather than failing.
                simupoficializaciones.Carpeta= dr["Carpeta"].ToString();
            }
             if (!System.Convert.IsDBNull(dr["NumeroDespacho"]))
            {
                simupoficializaciones.NumeroDespacho= dr["NumeroDespacho"].ToString();
            }
             if (!System.Convert.IsDBNull(dr["VuestraReferencia"]))
            {
                simupoficializaciones.VuestraReferencia= dr["VuestraReferencia"].ToString();
            }
             if (!System.Convert.IsDBNull(dr["CuitDespachante"]))
            {
                simupoficializaciones.CuitDespachante= dr["CuitDespachante"].ToString();
            }
             if (!System.Convert.IsDBNull(dr["CuitImpoExpo"]))
            {
                simupoficializaciones.CuitImpoExpo= dr["CuitImpoExpo"].ToString();
            }
             if (!System.Convert.IsDBNull(dr["Creacion"]))
            {
                simupoficializaciones.Creacion = System.Convert.ToDateTime(dr["Creacion"]);
            }
             if (!System.Convert.IsDBNull(dr["Procesado"]))
            {
                simupoficializaciones.Procesado = System.Convert.ToInt32(dr["Procesado"]);
            }
             if (!System.Convert.IsDBNull(dr["FechaProceso"]))
            {
                simupoficializaciones.FechaProceso = System.Convert.ToDateTime(dr["FechaProceso"]);
            }
             if (!System.Convert.IsDBNull(dr["CarpetaBase"]))
            {
                simupoficializaciones.CarpetaBase= dr["CarpetaBase"].ToString();
            }
             if (!System.Convert.IsDBNull(dr["FechaOficializacion"]))
            {
                simupoficializaciones.FechaOficializacion = System.Convert.ToDateTime(dr["FechaOficializacion"]);
            }
             if (!System.Convert.IsDBNull(dr["TipoImpoExpo"]))
            {
                simupoficializaciones.TipoImpoExpo= dr["TipoImpoExpo"].ToString();
            }
			return simupoficializaciones;
		}
		#endregion
		

	}
}
