/*
 * Maps Demoras records to and from stored procedures named sp_Demoras*, with each instance method
 * building its command through getSqlCommandSP inherited from DaoBase. Every database method
 * follows the same shape: add parameters, run the command and turn rows into Demoras with
 * loadDemoras. A finally block then calls closeConnection, closeCmd, closeDataReader where a
 * reader exists, and checkOK, on success and failure alike. Exceptions are handed to setError with
 * _message, and a fallback value of -1, null, false or the list so far is returned instead of
 * throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Log;
using Privenex.Util.Crud;
namespace Privenex.DAO.Seguimiento.DA
{
	/// <summary>
	/// DA class for entity Demoras.
	/// </summary>
	public class DemorasDA : DaoBase
	{
		/// <summary>
		/// Insert a Demoras record.
		/// </summary>

		public int insert(Demoras demoras)
		{
			// Inserts through sp_DemorasInsert, which fills the new key into the output parameter
			// @Id. A return code above zero is logged and gives -1 with demoras untouched;
			// otherwise the output Id is written back into demoras and returned. Example: return
			// code 0 with @Id 42 sets demoras.Id to 42 and returns 42.
			SqlCommand cmd = null;

			try
			{
				cmd = getSqlCommandSP("sp_DemorasInsert");
				SqlParameter campoId = cmd.Parameters.Add("@Id", SqlDbType.Int); campoId.Direction = ParameterDirection.Output;
				cmd.Parameters.AddWithValue("@Demora",demoras.Demora);
				cmd.Parameters.AddWithValue("@Descripcion",demoras.Descripcion);
				cmd.Parameters.AddWithValue("@PostOficializacion",demoras.PostOficializacion);
				cmd.Parameters.AddWithValue("@AplicaIntervencion",demoras.AplicaIntervencion);
				SqlParameter Return = cmd.Parameters.Add("@Return", SqlDbType.Int);
				Return.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();

				if (Convert.ToInt32(Return.Value) > 0) 
				{
					Logger.Error("Error");
					return -1;
				}
				demoras.Id = Convert.ToInt32(campoId.Value);
				return demoras.Id;
			}
			catch(Exception ex)
			{ 
				// After setError, control passes through finally and reaches the trailing return
				// -1.
				setError(ex,_message); 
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
		/// UpDate a Demoras record.
		/// </summary>
		public int update(Demoras demoras)
		{

			// Updates every column of the row with demoras.Id and returns ExecuteNonQuery's
			// affected-row count; an exception falls through to -1.
			SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_DemorasUpdate");
				cmd.Parameters.AddWithValue("@Id",demoras.Id);
				cmd.Parameters.AddWithValue("@Demora",demoras.Demora);
				cmd.Parameters.AddWithValue("@Descripcion",demoras.Descripcion);
				cmd.Parameters.AddWithValue("@PostOficializacion",demoras.PostOficializacion);
				cmd.Parameters.AddWithValue("@AplicaIntervencion",demoras.AplicaIntervencion);

				return cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{ 
				setError(ex,_message); 
			}
			finally
			{
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
			return -1;
		}


		public List<Demoras> selectBy(ICRUD form)
		{
			if(form == null)
			{return selectAll(); }
			if(form.getID() == -1 && form.getID2() == -1)
			{return selectAll(); }

			return selectAll(); 

		}

		public static List<Demoras> selectBy(int id1,int id2)
		{
			return null;
		}

		public Demoras create( int id
,string demora
,string descripcion
,int postoficializacion
,int aplicaintervencion
 )
		{

			// Same insert as insert(Demoras) but from loose values. On success the new row is read
			// back through selectById, which runs its own cleanup calls before this method's
			// finally block runs them again.
			SqlCommand cmd = null;
			try
			{
				cmd = getSqlCommandSP("sp_DemorasInsert");
				SqlParameter campoId = cmd.Parameters.Add("@Id", SqlDbType.Int); campoId.Direction = ParameterDirection.Output;
				cmd.Parameters.AddWithValue("@Demora",demora);
				cmd.Parameters.AddWithValue("@Descripcion",descripcion);
				cmd.Parameters.AddWithValue("@PostOficializacion",postoficializacion);
				cmd.Parameters.AddWithValue("@AplicaIntervencion",aplicaintervencion);
				SqlParameter Return = cmd.Parameters.Add("@Return", SqlDbType.Int);
				Return.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();

				if (Convert.ToInt32(Return.Value) > 0) 
				{
					Logger.Error("Error");
					return null;
				}

				return selectById(Convert.ToInt32(campoId.Value));
			}
			catch(Exception ex)
			{ 
				setError(ex,_message);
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
		/// Return Demoras bye demora.
		/// </summary>
		public Demoras selectByDemora(string demora)
		{
			
			// Looks up a single Demoras by name: @Id is sent as DBNull, only @Demora is supplied,
			// and just the first row read is mapped. Returns null when no row matches or an
			// exception occurs.
			SqlDataReader dr = null;
			SqlCommand cmd = null;

			Demoras demoras = null;

			try
			{
				cmd = getSqlCommandSP("sp_DemorasLoadDynamically");
                                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
				cmd.Parameters.AddWithValue("@Demora",demora);

                                dr = cmd.ExecuteReader();

				if(dr.Read())
				{
					demoras = loadDemoras(dr);
				}
                                return demoras;
			}
			catch(Exception ex)
			{ 
				setError(ex,_message); 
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
		/// Return Demoras entities.
		/// </summary>
		public List<Demoras> selectBy( int id
,string demora
,string descripcion
,int postoficializacion
,int aplicaintervencion
 )
		{
			
			// The list exists before try so the catch can return it: an exception yields the rows
			// mapped before the failure, or an empty list if there were none.
			SqlDataReader dr = null;
			SqlCommand cmd = null;

			List<Demoras> demoraLs = new List<Demoras>();

			try
			{
				cmd = getSqlCommandSP("sp_DemorasLoadDynamically");
				cmd.Parameters.AddWithValue("@Id",id);
				cmd.Parameters.AddWithValue("@Demora",demora);
				cmd.Parameters.AddWithValue("@Descripcion",descripcion);
				cmd.Parameters.AddWithValue("@PostOficializacion",postoficializacion);
				cmd.Parameters.AddWithValue("@AplicaIntervencion",aplicaintervencion);

				dr = cmd.ExecuteReader();

				while(dr.Read())
				{
					Demoras demoras = loadDemoras(dr);
					demoraLs.Add(demoras);
				}
				return demoraLs;
			}
			catch(Exception ex)
			{ 
				setError(ex,_message); 
				return demoraLs;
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
		/// Loads every row through sp_DemorasLoadAll; like selectBy, it returns an empty or partly
		/// filled list rather than null on failure.
		/// </summary>
		public List<Demoras> selectAll()
		{
			
			SqlDataReader dr = null;
			SqlCommand cmd = null;

			List<Demoras> demoraLs = new List<Demoras>();

			try
			{
				cmd = getSqlCommandSP("sp_DemorasLoadAll");
				dr = cmd.ExecuteReader();

				while(dr.Read())
				{
					Demoras demoras = loadDemoras(dr);
					demoraLs.Add(demoras);
				}
				return demoraLs;
			}
			catch(Exception ex)
			{ 
				setError(ex,_message); 
				return demoraLs;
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
		/// Deletes by key and returns ExecuteNonQuery's affected-row count, or -1 after setError;
		/// delete(Demoras) below does the same using demoras.Id.
		/// </summary>
		public int deleteById(int id)
		{

			SqlCommand cmd = null;

			try
			{
				cmd = getSqlCommandSP("sp_DemorasDelete");
				cmd.Parameters.AddWithValue("@Id",id);
				return cmd.ExecuteNonQuery();
			}
			catch(Exception ex){ 
				setError(ex,_message); 
				return -1;
			}
			finally
			{
				closeConnection();
				closeCmd(cmd);
				checkOK();
			}
		}


		public int delete(Demoras demoras)
		{

			SqlCommand cmd = null;

			try
			{
				cmd = getSqlCommandSP("sp_DemorasDelete");
				cmd.Parameters.AddWithValue("@Id",demoras.Id);
				return cmd.ExecuteNonQuery();
			}
			catch(Exception ex){ 
				setError(ex,_message); 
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
		/// Return a Demoras.
		/// </summary>
		public Demoras selectById(int id)
		{

			// Returns the first row for the key as mapped by loadDemoras, or null when none comes
			// back or an exception occurs.
			SqlDataReader dr = null;
			SqlCommand cmd = null;

			try
			{
				cmd = getSqlCommandSP("sp_DemorasLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Id",id);
				dr = cmd.ExecuteReader();
				if(dr.Read())
				{
					return loadDemoras(dr);
				}
				return null;
			}
			catch(Exception ex){ 
				setError(ex,_message);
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
		/// True only when the primary-key load returns a row; an exception gives false here.
		/// </summary>
		public bool existById(int id)
		{

            SqlDataReader dr = null;
            SqlCommand cmd = null;
            
			try
			{
				cmd = getSqlCommandSP("sp_DemorasLoadByPrimaryKey");
				cmd.Parameters.AddWithValue("@Id",id);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
                return false;
			}
			catch(Exception ex){ 
				setError(ex,_message);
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
		/// Fill properties of the Demoras with the rows in the data reader.
		/// </summary>
		public Demoras loadDemoras(SqlDataReader dr)
		{
			// Reads the five columns by name, so each procedure's result set must include all of
			// them or the indexer throws. DBNull columns are skipped and keep whatever a new
			// Demoras holds. The reader must already be positioned on a row by Read().
			Demoras demoras = new Demoras();

			if(!Convert.IsDBNull(dr["Id"])) demoras.Id = Convert.ToInt32(dr["Id"]);
			if(!Convert.IsDBNull(dr["Demora"])) demoras.Demora = dr["Demora"].ToString();
			if(!Convert.IsDBNull(dr["Descripcion"])) demoras.Descripcion = dr["Descripcion"].ToString();
			if(!Convert.IsDBNull(dr["PostOficializacion"])) demoras.PostOficializacion = Convert.ToInt32(dr["PostOficializacion"]);
			if(!Convert.IsDBNull(dr["AplicaIntervencion"])) demoras.AplicaIntervencion = Convert.ToInt32(dr["AplicaIntervencion"]);

			return demoras;
		}
	}
}
