/*
 * Creates, reads, updates and deletes Transporte records through stored procedures, mapping the
 * Id, Cuit and Nombre columns onto Transporte objects. Each database method opens its own
 * connection from Configuracion.Connection and disposes it through using blocks. A caught
 * exception is logged, shown in a message box and turned into -1, null, or true in ExistById.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Privenex.Util.Log;
using TalsaNia.Dao.Helper;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Privenex.Util.Crud;



namespace TalsaNia.Dao
{
  public static class TransporteDA 
	{
    public static int TransporteInsert(Transporte transporte)
    {
        try
        {
           using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
           {
             	using (SqlCommand cmd = new SqlCommand())
				       {
					        conn.Open();
					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_TransporteInsert";
					        // CommandTimeout is in seconds; every command in this class uses 90.
					        cmd.CommandTimeout = 90;
					        // Declared Output so the procedure can hand back the generated key; it
					        // needs an explicit SqlDbType because no value is supplied.
					        SqlParameter idParam = cmd.Parameters.Add("@Id", SqlDbType.Int);
					        idParam.Direction = ParameterDirection.Output;

          				cmd.Parameters.AddWithValue("@Cuit", transporte.Cuit);
					              
					        cmd.Parameters.AddWithValue("@Nombre", transporte.Nombre);     
	        				      
										// Bound as the procedure's return value rather than as an
										// argument; its Value is read only after ExecuteNonQuery.
										SqlParameter Param_Return_Value = cmd.Parameters.Add("@Return", SqlDbType.Int);
			  					Param_Return_Value.Direction = ParameterDirection.ReturnValue;
					                   
					        cmd.ExecuteNonQuery();
	                           
	                   // Only a code above zero counts as failure; zero and negative codes go on
	                   // to read the key.
	                   if (Convert.ToInt32(Param_Return_Value.Value) > 0) {
								       MyLog.getLog().Error("Error");
								       return -1;
	                   }

	                   //Obtengo el valor de la llave primaria que se genero
	                   transporte.Id = Convert.ToInt32(idParam.Value);
	                   return transporte.Id;
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "TransporteDA->TransporteInsert");
            return -1;
        }
    }
    
    /// <summary>
    /// Overwrites the record whose key is transporte.Id with its Cuit and Nombre. Returns
    /// ExecuteNonQuery's affected-row count, or -1 after a caught exception.
    /// </summary>
    public static int TransporteUpDate(Transporte transporte)
    {
        try
        {
           using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
           {
             	using (SqlCommand cmd = new SqlCommand())
				       {
					        conn.Open();
					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_TransporteUpdate";
					        cmd.CommandTimeout = 90;
					        cmd.Parameters.AddWithValue("@Id", transporte.Id);                   

          				cmd.Parameters.AddWithValue("@Cuit", transporte.Cuit);
					              
					        cmd.Parameters.AddWithValue("@Nombre", transporte.Nombre);     
	        				    
					     	 return cmd.ExecuteNonQuery();				        
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "TransporteDA->TransporteUpDate");
            return -1;
        }
    }

	/// <summary>
	/// A null form, or one with both IDs equal to -1, returns the full list from SelectAll.
	/// Otherwise the two IDs go to the two-int overload, whose result is returned as is.
	/// </summary>
	public static List<Transporte> SelectBy(ICRUD form)
	{
		if(form == null)
		{
		   return SelectAll();
		}
		
		if (form.getID() == -1 && form.getID2() == -1)
        {
            return SelectAll();
        }

        return SelectBy(form.getID(),form.getID2());
	}
	
    public static List<Transporte> SelectBy(int id1, int id2)
    {
        return null;
    }

	/// <summary>
	/// Returns every row proc_TransporteLoadDynamically yields for the filters: an empty list for
	/// no match, null for a caught exception.
	/// </summary>
	public static List<Transporte> SelectBy(int id, string cuit, string nombre)
    {
        SqlDataReader dr = null;
        try
        {
           using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
           {
             	using (SqlCommand cmd = new SqlCommand())
				       {
					        conn.Open();
					        List<Transporte> transporteList = new List<Transporte>();
					
					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_TransporteLoadDynamically";
					        cmd.CommandTimeout = 90;
					        cmd.Parameters.AddWithValue("@Id", id);
					              
					        // Cuit and nombre are passed unchanged; unlike DespaduDA.SelectBy, a
					        // null string is not replaced by DBNull.Value. SqlClient treats a
					        // parameter whose Value is null as not supplied.
					        cmd.Parameters.AddWithValue("@Cuit", cuit);

	        				
					              
					        cmd.Parameters.AddWithValue("@Nombre", nombre);

	        				    
					        dr = cmd.ExecuteReader();
					        
					        // Every row is mapped to its own Transporte. DBNull columns are
					        // skipped, so those properties keep their constructed values.
					        while (dr.Read()) {
					            Transporte transporte = new Transporte();
					            
					            if (!Convert.IsDBNull(dr["Id"]))
					                transporte.Id = Convert.ToInt32(dr["Id"]);

					            if (!Convert.IsDBNull(dr["Cuit"]))
					                transporte.Cuit = dr["Cuit"].ToString();

					            if (!Convert.IsDBNull(dr["Nombre"]))
					                transporte.Nombre = dr["Nombre"].ToString();

					            transporteList.Add(transporte);
					        }
					        
					        return transporteList;
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "TransporteDA->SelectBy");
            return null;
        }
        finally
		{
   			if(dr!=null)
   			{
   				dr.Close();
   			}
   		}
    }//SelectBy
   
	/// <summary>
	/// Fetches every row from proc_TransporteLoadAll, which takes no parameters. Returns an empty
	/// list when it yields none and null on a caught exception.
	/// </summary>
	public static List<Transporte> SelectAll()
    {
        SqlDataReader dr = null;
        try
        {
           using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
           {
             	using (SqlCommand cmd = new SqlCommand())
				       {
					        conn.Open();
					         List<Transporte> transporteList = new List<Transporte>();
					
					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_TransporteLoadAll";
					        cmd.CommandTimeout = 90;
					              
					        dr = cmd.ExecuteReader();
					        
					        while (dr.Read()) {
					            Transporte transporte = new Transporte();

					            
					            if (!Convert.IsDBNull(dr["Id"]))
					                transporte.Id = Convert.ToInt32(dr["Id"]);

					            if (!Convert.IsDBNull(dr["Cuit"]))
					                transporte.Cuit = dr["Cuit"].ToString();

					            if (!Convert.IsDBNull(dr["Nombre"]))
					                transporte.Nombre = dr["Nombre"].ToString();

					            transporteList.Add(transporte);
					        }
					        
					        return transporteList;
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "TransporteDA->SelectAll");
            return null;
        }
        finally
		{
   			if(dr!=null)
   			{
   				dr.Close();
   			}
   		}
    }//SelectAll
    
	/// <summary>
	/// Deletes by key, returning the affected-row count from ExecuteNonQuery, or -1 after a caught
	/// exception.
	/// </summary>
	public static int TransporteDeleteById(int id)
	{
	    try
        {
           using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
           {
             	using (SqlCommand cmd = new SqlCommand())
				       {
					        conn.Open();
					        
					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_TransporteDelete";
					        cmd.CommandTimeout = 90;
					              
					        cmd.Parameters.AddWithValue("@Id", id);
	        				    
					       return  cmd.ExecuteNonQuery();
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "TransporteDA->TransporteDeleteById");
            return -1;
        }
	}

	/// <summary>
	/// Loads by primary key and maps only the first row. Null means either no row or a caught
	/// exception, and callers cannot tell the two apart.
	/// </summary>
	public static Transporte TransporteSelectById(int id)
	{
		// Kept outside the try so the finally block can close it on both a normal return and an
		// exception. It is closed after the using blocks have already disposed the command and
		// connection.
		SqlDataReader dr = null;
        try
        {
           using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
           {
             	using (SqlCommand cmd = new SqlCommand())
				       {
					        conn.Open();
					        
					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_TransporteLoadByPrimaryKey";
					        cmd.CommandTimeout = 90;
					       
					        cmd.Parameters.AddWithValue("@Id", id);
	        				  
					        dr = cmd.ExecuteReader();
					        
					        if (dr.Read()) {
					            Transporte transporte = new Transporte();
					            
					            if (!Convert.IsDBNull(dr["Id"]))
					                transporte.Id = Convert.ToInt32(dr["Id"]);

					            if (!Convert.IsDBNull(dr["Cuit"]))
					                transporte.Cuit = dr["Cuit"].ToString();

					            if (!Convert.IsDBNull(dr["Nombre"]))
					                transporte.Nombre = dr["Nombre"].ToString();

					            // Returning inside the if leaves any further rows unread.
					            return transporte;
					        }
					        
					        return null;
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "TransporteDA->Transporte");
            return null;
        }
        finally
		{
   			if(dr!=null)
   			{
   				dr.Close();
   			}
   		}
	}

	/// <summary>
	/// Answers existence by whether proc_TransporteLoadByPrimaryKey returns any row. A caught
	/// exception also returns true.
	/// </summary>
	public static Boolean ExistById(int id)
	{
		SqlDataReader dr = null;
        try
        {
           using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
           {
             	using (SqlCommand cmd = new SqlCommand())
				       {
					        conn.Open();
					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_TransporteLoadByPrimaryKey";
					        cmd.CommandTimeout = 90;
					       
					        cmd.Parameters.AddWithValue("@Id", id);
	        				  
					        dr = cmd.ExecuteReader();
					        
					        // One successful Read is enough to answer; the row's columns are never
					        // examined.
					        if (dr.Read()) {
					           return true;
					        }
					        
					        return false;
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "TransporteDA->Transporte");
            return true;
        }
        finally
		{
   			if(dr!=null)
   			{
   				dr.Close();
   			}
   		}
	}
  }//TransporteDA
}
