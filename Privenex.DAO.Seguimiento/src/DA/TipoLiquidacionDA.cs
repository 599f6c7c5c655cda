using Privenex.Persistence.Connection;
using System.Collections.Generic;
using Privenex.DAO.Seguimiento.Entities;
using System.Data.SqlClient;
using System.Data;
using System;
using System.Data.Common;
using log4net;
using Privenex.Util.Log;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Every method opens one command per call, and its finally block closes connection and command
    /// and then calls checkOK, whatever the outcome.
    /// </summary>
    public class TipoLiquidacionDA : DaoBase
    {
		#region insert

		/// <summary>
		/// Este metodo guarda en la tabla TipoLiquidacion la instancia de objeto recibida.
		/// </summary>
		/// <param name="TipoLiquidacion"></param>
		/// <returns>Codigo de error</returns>
		public int insert(TipoLiquidacion tipoliquidacion)
		{
			SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_TipoLiquidacionInsert");

				
				// Set the parameters
				cmd.Parameters.AddWithValue("@Codigo", tipoliquidacion.Codigo);
				cmd.Parameters.AddWithValue("@Descripcion", tipoliquidacion.Descripcion);

				// The procedure's RETURN value is read through this parameter once ExecuteNonQuery
				// has finished.
				SqlParameter returnParam = cmd.Parameters.Add("@Return", SqlDbType.Int);
				returnParam.Direction = ParameterDirection.ReturnValue;

				// Execution 
				cmd.ExecuteNonQuery();
				// Any positive return code is logged and turned into -1, so callers see only -1 or
				// a value of zero or below.
				if (Convert.ToInt32(returnParam.Value) > 0)
				{
					Logger.Error("Error");
					return -1;
				}
				else 
				{	
					return Convert.ToInt32(returnParam.Value);
				}				
				}
				catch (Exception ex){
					// Errors are handed to setError instead of being thrown, so the method falls
					// through to the -1 below.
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
        #endregion

		#region update

		/// <summary>
		/// Este metodo actualiza en la tabla TipoLiquidacion el objeto recibido.
		/// </summary>
		/// <param name="TipoLiquidacion"></param>
		/// <returns>Cantidad de registros afectados</returns>
		public int update(TipoLiquidacion tipoliquidacion)
		{
			SqlCommand cmd = null;
			
			try{
				cmd = getSqlCommandSP("sp_TipoLiquidacionUpdate");

								
				cmd.Parameters.AddWithValue("@Codigo", tipoliquidacion.Codigo);
				cmd.Parameters.AddWithValue("@Descripcion", tipoliquidacion.Descripcion);
				
			    // The result is the affected-row count the driver reports, which can be -1 when
			    // the procedure suppresses counts.
			    return cmd.ExecuteNonQuery();
            
			}catch (Exception ex){
				setError(ex, _message);
			}finally
			{
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
			return -1;
        }
        #endregion
		#region selectBy
		/// <summary>
		/// Este metodo selecciona de la tabla tipoliquidacions.
		/// </summary>
		///<param name= "ICRUD"></param>
		/// <returns></returns>

		public List<TipoLiquidacion> selectBy(ICRUD form)
		{
			// Every branch ends in selectAll, so the form's ids never filter the result.
			if (form == null)
			{
				return selectAll();
			}
			else if (form.getID() == -1 && form.getID2() == -1)
			{
				return selectAll();
			}
			return selectAll();
		}

		/// <summary>
		/// Este metodo selecciona de la tabla Tipo Liquidacion General Queda de prueba.
		/// </summary>
		/// <param Description="id1"></param>
		/// <param Description="id2"></param>
		/// <returns></returns>
		public static List<TipoLiquidacion> selectBy(int id1, int id2)
		{
			return null;
		}
		#endregion

        #region create

		/// <summary>
		/// Este metodo crea un objeto TipoLiquidacion y lo guarda en la tabla TipoLiquidacion.
		/// </summary>
		/// <param name="codigo"></param>
		/// <param name="descripcion"></param>
		/// <returns>El objeto TipoLiquidacion creado</returns>
		public TipoLiquidacion create(string codigo, string descripcion)
		{
			 SqlCommand cmd = null;
            try
            {	
				// Runs the same procedure as insert; a positive return code means the insert was
				// rejected and no object is returned.
				cmd = getSqlCommandSP("sp_TipoLiquidacionInsert");
				cmd.Parameters.AddWithValue("@Codigo", codigo);
				cmd.Parameters.AddWithValue("@Descripcion", descripcion);
				SqlParameter returnParam = cmd.Parameters.Add("@Return", SqlDbType.Int);
				returnParam.Direction = ParameterDirection.ReturnValue;

				// Execution 
				cmd.ExecuteNonQuery();
						
				if (Convert.ToInt32(returnParam.Value) > 0)
				{
					Logger.Error("Error");
					return null;
				}

				// The returned object is built from the arguments, not reread from the table, so
				// any value the procedure sets is absent.
				TipoLiquidacion tipoliquidacion = new TipoLiquidacion();
				tipoliquidacion.Codigo = codigo;
				tipoliquidacion.Descripcion = descripcion;
				return tipoliquidacion;
			}
			catch (Exception ex)
            {
				setError(ex, _message);
				// A null return means the call threw or the procedure rejected the insert.
				return null;
            }
            finally
            {				
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }	
        }
        #endregion

		#region selectWithParameters
		/// <summary>
		/// Este metodo selecciona de la tabla TipoLiquidaciones los elementos que cumplan con los datos parámetros.
		/// </summary>
		/// <param name="codigo"></param>
		/// <param name="descripcion"></param>
		/// <returns></returns>
		public List<TipoLiquidacion> selectBy(string codigo, string descripcion)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			// The list exists before the try, so a failure part-way through returns the rows read
			// so far rather than null.
			List<TipoLiquidacion>
				list = new List<TipoLiquidacion>();
			try{
				cmd = getSqlCommandSP("sp_TipoLiquidacionLoadDynamically");
						
				cmd.Parameters.AddWithValue("@Codigo", codigo);
				cmd.Parameters.AddWithValue("@Descripcion", descripcion);
				// Both filter values go to the procedure as given; how a null or empty value is
				// treated is up to the procedure.
				dr = cmd.ExecuteReader();	
            
				while (dr.Read()){
					TipoLiquidacion auxTipoLiquidacion = loadTipoLiquidacion(dr);
					list.Add(auxTipoLiquidacion);
				}
				return list;
			}catch (Exception ex){
				setError(ex, _message);
				return list;
			}finally
			{
				// The connection is closed before the reader; both still run on every path.
				closeConnection();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
			}
        }
        #endregion

        #region selectAll

        /// <summary>
        /// Este metodo selecciona toda la tabla tipoliquidacions.
        /// </summary>
        /// <returns></returns>
        public List<TipoLiquidacion> selectAll()
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<TipoLiquidacion>
				list = new List<TipoLiquidacion>();
			try
			{
				cmd = getSqlCommandSP("sp_TipoLiquidacionLoadAll");
						
				dr = cmd.ExecuteReader();	
            
				while (dr.Read()){
					TipoLiquidacion auxTipoLiquidacion = loadTipoLiquidacion(dr);
					list.Add(auxTipoLiquidacion);
				}
				return list;
			}catch (Exception ex){
				setError(ex, _message);
				return list;
			}finally
			{
				closeConnection();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
			}
		}
        #endregion

		#region delete
        
		/// <summary>
		/// Este metodo borra de la tabla TipoLiquidacion la instancia a traves del ID.
		/// </summary>
		/// <param name="codigo"></param>
		/// <returns>Cantidad de registros borrados</returns>
		public int deleteById(string codigo)
		{
			SqlCommand cmd = null;
			try{
				cmd = getSqlCommandSP("sp_TipoLiquidacionDelete");

                cmd.Parameters.AddWithValue("@Codigo", codigo);
		       // Returns the affected-row count; 0 means no row had that code.
		       return cmd.ExecuteNonQuery();

            }catch (Exception ex){
				setError(ex, _message);
				return -1;
			}finally
			{
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
		}

		/// <summary>
		/// Este metodo borra de la tabla TipoLiquidacion el objeto recibido.
		/// </summary>
		/// <param name="TipoLiquidacion"></param>
		/// <returns></returns>
		public int delete(TipoLiquidacion tipoliquidacion)
		{
			SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_TipoLiquidacionDelete");

				// Only Codigo goes to the delete, so Descripcion on the passed object plays no
				// part.
				cmd.Parameters.AddWithValue("@Codigo", tipoliquidacion.Codigo);
		       return cmd.ExecuteNonQuery();			
			}catch (Exception ex){
				setError(ex, _message);
				return -1;
			}finally
			{
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
		}
		#endregion

		#region selectById
		/// <summary>
		/// Este metodo selecciona de la tabla TipoLiquidacion por id 1.
		/// </summary>
		/// <param name="codigo"></param>
		/// <returns></returns>
		public TipoLiquidacion selectById(string codigo)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_TipoLiquidacionLoadByPrimaryKey");

				cmd.Parameters.AddWithValue("@Codigo", codigo);
				dr = cmd.ExecuteReader();				
            
				// Only the first row is read; any further rows with the same code are ignored.
				if (dr.Read()){
					return loadTipoLiquidacion(dr);
				}else{
					return null;
				}
			}catch (Exception ex){
				// Both an error and a missing row give null, so callers cannot tell them apart.
				setError(ex, _message);
				return null;
			}finally
			{
				closeConnection();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
			}
        }
        #endregion

		#region existById

		/// <summary>
		/// Este metodo verifica si existe en la tabla TipoLiquidacion la instancia a traves del ID.
		/// </summary>
		/// <param name="codigo"></param>
		/// <returns>True si existe el registro</returns>
		public bool existById(string codigo)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			try {
				cmd = getSqlCommandSP("sp_TipoLiquidacionLoadByPrimaryKey");

				cmd.Parameters.AddWithValue("@Codigo", codigo);
				dr = cmd.ExecuteReader();

				// Uses the full load procedure just to test whether a row is present, and false is
				// returned on error as well as when absent.
				if (dr.Read()){
					return true; 
				}else{
					return false;
				}
			}catch (Exception ex){
				setError(ex, _message);
				return false;
			}finally
			{
				closeConnection();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
			}
        }
        #endregion

		#region mapper

		/// <summary>
		/// Este metodo carga un elemento de la instancia de SqlDataReader en un TipoLiquidacion.
		/// </summary>
		/// <param name="dr"></param>
		/// <returns>El objeto TipoLiquidacion cargado</returns>
		public TipoLiquidacion loadTipoLiquidacion(SqlDataReader dr) 
		{
			TipoLiquidacion tipoliquidacion = new TipoLiquidacion();
			// DBNull columns are skipped, leaving the property at whatever the new object holds.
			if(!Convert.IsDBNull(dr["Codigo"])) tipoliquidacion.Codigo = dr["Codigo"].ToString();
			if(!Convert.IsDBNull(dr["Descripcion"])) tipoliquidacion.Descripcion = dr["Descripcion"].ToString();
			return tipoliquidacion;
		}
		#endregion
    }
}
