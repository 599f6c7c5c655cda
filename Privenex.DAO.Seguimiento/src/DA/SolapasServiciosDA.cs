using System;
using Privenex.Persistence.Connection;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using System.Data;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento.DA
{
	//<summary>
	///Class that represent the table SolapasServicios.
	///</summary>
	public class SolapasServiciosDA : DaoBase
	{


		///<summary>
		///This method Insert a row in ResolucionAguasNacionales.dbo.SolapasServicios table.
		///</summary>
		public int insert(SolapasServicios solapasserivicios)
		{
			SqlCommand cmd=null;
			try
			{
				cmd = getSqlCommandSP("sp_SolapasServiciosInsert");
				cmd.Parameters.AddWithValue("@SolapaSeguimiento",solapasserivicios.SolapaSeguimiento);
				cmd.Parameters.AddWithValue("@IdServicio",solapasserivicios.IdServicio);
				cmd.Parameters.AddWithValue("@Visible",solapasserivicios.Visible);
				cmd.Parameters.AddWithValue("@Orden",solapasserivicios.Orden);
				cmd.Parameters.AddWithValue("@SolapaDefault",solapasserivicios.SolapaDefault);
				SqlParameter retorno = cmd.Parameters.Add("@Return",System.Data.SqlDbType.Int);
				retorno.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();

				// The stored procedure's return value is read as a status: any positive value is
				// treated as failure and logged, so only zero or a negative value is passed back
				// to the caller.
				if(Convert.ToInt32(retorno.Value) > 0)
				{
					Privenex.Util.Log.Logger.Error("Error");
					return -1;
				}	

				// Reached only when the return value is zero or negative, so a successful insert
				// yields that value rather than a row count.
				return Convert.ToInt32(retorno.Value);
				
			}
			catch(Exception e)
			{
				// Errors are handed to the base class rather than thrown, so the caller sees only
				// the -1 returned below.
				setError(e, _message);
			}
			finally
			{
				// The connection is closed before the command is released, and checkOK runs last,
				// after both are closed, on success and on failure alike.
				closeConnection();
				closeCmd(cmd);
				checkOK();
				
			}
			// Reached only after an exception, because the try block returns on every other path.
			return -1;
		}


		///<summary>
		///This method Update a row in ResolucionAguasNacionales.dbo.SolapasServicios table.
		///</summary>
		public int update(SolapasServicios solapasserivicios)
		{
			SqlCommand cmd=null;
			try
			{
				cmd = getSqlCommandSP("sp_SolapasServiciosUpdate");
				cmd.Parameters.AddWithValue("@SolapaSeguimiento",solapasserivicios.SolapaSeguimiento);
				cmd.Parameters.AddWithValue("@IdServicio",solapasserivicios.IdServicio);
				cmd.Parameters.AddWithValue("@Visible",solapasserivicios.Visible);
				cmd.Parameters.AddWithValue("@Orden",solapasserivicios.Orden);
				cmd.Parameters.AddWithValue("@SolapaDefault",solapasserivicios.SolapaDefault);
				// Returns the row count from ExecuteNonQuery, which can be zero when no row
				// matches the key; -1 is returned only after an exception.
				return cmd.ExecuteNonQuery();
			}
			catch(Exception e)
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


		///<summary>
		///This method gets all the rows the table ResolucionAguasNacionales.dbo.SolapasServicios returns a collection of SolapasServicios objects.
		///</summary>
		public List<SolapasServicios> selectBy(ICRUD form)
		{
			// Every branch below falls through to selectAll, so the form's ids never narrow the
			// result.
			if(form == null)
				return selectAll();
			if(form.getID() == -1 && form.getID2() == -1)
				return selectAll();
			return selectAll();
		}

		///<summary>
		///This method gets all the rows the table ResolucionAguasNacionales.dbo.SolapasServicios returns a collection of SolapasServicios objects.
		///</summary>
		public static List<SolapasServicios> selectBy(int id1, int id2)
		{
			return null;
		}

		///<summary>
		///This method insert a row in ResolucionAguasNacionales.dbo.SolapasServicios table.
		///</summary>
		public SolapasServicios create(string solapaseguimiento,int idservicio,int visible,int orden,int solapaDefault)
		{
			// As in insert, a positive return value from the procedure counts as failure; the
			// entity is built from the arguments.
			SqlCommand cmd=null;
			try 
			{
				cmd = getSqlCommandSP("sp_SolapasServiciosInsert");
				cmd.Parameters.AddWithValue("@SolapaSeguimiento",solapaseguimiento);
				cmd.Parameters.AddWithValue("@IdServicio",idservicio);
				cmd.Parameters.AddWithValue("@Visible",visible);
				cmd.Parameters.AddWithValue("@Orden",orden);
				cmd.Parameters.AddWithValue("@SolapaDefault",solapaDefault);
				SqlParameter retorno = cmd.Parameters.Add("@Return",System.Data.SqlDbType.Int);
				retorno.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				if(Convert.ToInt32(retorno.Value) > 0)
				{
					Privenex.Util.Log.Logger.Error("Error");
					return null;
				}
				SolapasServicios solapasserivicios = new SolapasServicios();
				solapasserivicios.SolapaSeguimiento = solapaseguimiento;
				solapasserivicios.IdServicio = idservicio;
				solapasserivicios.Visible = visible;
				solapasserivicios.Orden = orden;
				solapasserivicios.SolapaDefault = solapaDefault;
				return solapasserivicios;

			} 
			catch (Exception e)
			{
				setError(e, _message);
			}
			finally
			{
				closeConnection();
				closeCmd(cmd);
				checkOK();
				
			}
			// Reached after the error has been passed to setError.
			return null;
		}


		///<summary>
		///This method gets all the rows the table ResolucionAguasNacionales.dbo.SolapasServicios returns a collection of SolapasServicios objects.
		///</summary>
		public List<SolapasServicios> selectBy(string solapaseguimiento, int? idservicio, int? visible, int? orden, int? solapaDefault)
		{
			SqlDataReader dr = null;
			SqlCommand cmd=null;
			List<SolapasServicios> list = new List<SolapasServicios>();
			try
			{
				cmd = getSqlCommandSP("sp_SolapasServiciosLoadDynamically");
				// Each filter left null is sent as DBNull instead of being omitted, so the
				// procedure always receives all five parameters.
				if(solapaseguimiento != null)
					cmd.Parameters.AddWithValue("@SolapaSeguimiento",solapaseguimiento);
				else
					cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);
				if(idservicio.HasValue)
					cmd.Parameters.AddWithValue("@IdServicio",idservicio.Value);
				else
					cmd.Parameters.AddWithValue("@IdServicio", System.DBNull.Value);
				if(visible.HasValue)
					cmd.Parameters.AddWithValue("@Visible",visible.Value);
				else
					cmd.Parameters.AddWithValue("@Visible", System.DBNull.Value);
				if(orden.HasValue)
					cmd.Parameters.AddWithValue("@Orden",orden.Value);
				else
					cmd.Parameters.AddWithValue("@Orden", System.DBNull.Value);
				if(solapaDefault.HasValue)
					cmd.Parameters.AddWithValue("@SolapaDefault",solapaDefault.Value);
				else
					cmd.Parameters.AddWithValue("@SolapaDefault", System.DBNull.Value);
				dr = cmd.ExecuteReader();
				while(dr.Read())
				{
					SolapasServicios solapasserivicios;
					solapasserivicios = loadSolapasServicios(dr);
					list.Add(solapasserivicios);
				}
				return list;
			}
			catch(Exception e)
			{
				setError(e, _message);
				// On failure the caller gets the rows read so far, possibly an empty list, not
				// null, so an empty result can also mean an error.
				return list;
			}
			
			finally
			{
				closeConnection();
				closeCmd(cmd);
				// The connection is closed before the data reader here, the reverse of the order
				// used to open them.
				closeDataReader(dr);
				checkOK();
				
			}


		}


		///<summary>
		///This method gets all the rows the table ResolucionAguasNacionales.dbo.SolapasServicios returns a collection of SolapasServicios objects.
		///</summary>
		public List<SolapasServicios> selectAll()
		{
			SqlDataReader dr = null;
			SqlCommand cmd=null;
			List<SolapasServicios> list = new List<SolapasServicios>();
			try
			{
				cmd = getSqlCommandSP("sp_SolapasServiciosLoadAll");
				dr = cmd.ExecuteReader();
				while(dr.Read())
				{
					SolapasServicios solapasserivicios;
					solapasserivicios = loadSolapasServicios(dr);
					list.Add(solapasserivicios);
				}
				return list;
			}
			catch(Exception e)
			{
				setError(e, _message);
				// As in the filtered query, an error yields a partial or empty list rather than
				// null.
				return list;
			}
			
			finally
			{
				closeConnection();
				closeCmd(cmd);
				closeDataReader(dr);
				checkOK();
				
			}
		}


		///<summary>
		///This method delete a row in ResolucionAguasNacionales.dbo.SolapasServicios table.
		///</summary>
		public int deleteById(string solapaseguimiento, int idservicio)
		{
			SqlCommand cmd=null;
			try
			{
				cmd = getSqlCommandSP("sp_SolapasServiciosDelete");
				cmd.Parameters.AddWithValue("@SolapaSeguimiento",solapaseguimiento);
				cmd.Parameters.AddWithValue("@IdServicio",idservicio);
				// Same call as delete below, but keyed by explicit arguments; returns the affected
				// row count, which is zero when nothing matched.
				return cmd.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				setError(e, _message);
				return -1;
			}
			
			finally
			{
				closeConnection();
				closeCmd(cmd);
				checkOK();
				
			}
		}


		///<summary>
		///This method delete a row in ResolucionAguasNacionales.dbo.SolapasServicios table.
		///</summary>
		public int delete(SolapasServicios solapasserivicios)
		{
			SqlCommand cmd=null;
			try
			{
				cmd = getSqlCommandSP("sp_SolapasServiciosDelete");
				cmd.Parameters.AddWithValue("@SolapaSeguimiento",solapasserivicios.SolapaSeguimiento);
				cmd.Parameters.AddWithValue("@IdServicio",solapasserivicios.IdServicio);
				return cmd.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				setError(e, _message);
				return -1;
			}
			
			finally
			{
				closeConnection();
				closeCmd(cmd);
				checkOK();
				
			}
		}
		///<summary>
		///This method gets a rows by id in the table ResolucionAguasNacionales.dbo.SolapasServicios returns a  SolapasServicios object.
		///</summary>
		public SolapasServicios selectById(string solapaseguimiento, int idservicio)
{
			SqlDataReader dr = null;
			SqlCommand cmd=null;
			try
			{
				cmd = getSqlCommandSP("sp_SolapasServiciosLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@SolapaSeguimiento",solapaseguimiento);
				cmd.Parameters.AddWithValue("@IdServicio",idservicio);
				dr = cmd.ExecuteReader();
				// Only the first row is read; any further rows returned by the procedure are
				// ignored.
				if(dr.Read())
				{
					return loadSolapasServicios(dr);
				}
				// Null means no row for this key, and it is also what is returned after an error.
				return null;
			}
			catch(Exception e)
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
		///<summary>
		///This method exists a row by id in the table ResolucionAguasNacionales.dbo.SolapasServicios returns a bool object.
		///</summary>
		public bool existById(string solapaseguimiento, int idservicio)
{
			SqlDataReader dr = null;
			SqlCommand cmd=null;
			try
			{
				cmd = getSqlCommandSP("sp_SolapasServiciosLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@SolapaSeguimiento",solapaseguimiento);
				cmd.Parameters.AddWithValue("@IdServicio",idservicio);
				dr = cmd.ExecuteReader();
				// Reuses the primary-key load procedure and only tests for a first row; false also
				// covers the error path, so a failure reads as "not found".
				if(dr.Read())
				{
					return true;
				}
				return false;
			}
			catch(Exception e)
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
		///<summary>
		///This method load a row in ResolucionAguasNacionales.dbo.SolapasServicios table.
		///</summary>
		public SolapasServicios loadSolapasServicios(SqlDataReader dr)
		{
			// Columns that come back as DBNull are skipped, leaving the entity's default values in
			// place.
			SolapasServicios solapasserivicios = new SolapasServicios();
			if(!Convert.IsDBNull(dr["SolapaSeguimiento"]))
			{
				// The values below are read by column name, so the procedures feeding this method
				// must return all five columns with exactly these names.
				solapasserivicios.SolapaSeguimiento = dr["SolapaSeguimiento"].ToString();
			}
			if(!Convert.IsDBNull(dr["IdServicio"]))
			{
				solapasserivicios.IdServicio = Convert.ToInt32(dr["IdServicio"]);
			}
			if(!Convert.IsDBNull(dr["Visible"]))
			{
				solapasserivicios.Visible = Convert.ToInt32(dr["Visible"]);
			}
			if(!Convert.IsDBNull(dr["Orden"]))
			{
				solapasserivicios.Orden = Convert.ToInt32(dr["Orden"]);
			}
			if(!Convert.IsDBNull(dr["SolapaDefault"]))
			{
				solapasserivicios.SolapaDefault = Convert.ToInt32(dr["SolapaDefault"]);
			}
			return solapasserivicios;
		}

	}
	//End of class
}
