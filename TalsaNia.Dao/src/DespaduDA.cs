/*
 * Creates, reads, updates and deletes Despadu records by calling stored procedures, mapping the
 * Id, Cuit and Nombre columns onto Despadu objects. Each database method takes a new connection
 * from Configuracion.Connection, opens it and lets using blocks dispose it, so calls share no
 * connection. Database errors are caught inside each of those methods: they are logged, shown in a
 * message box and turned into -1, null, or true in ExistById. Callers must therefore check results
 * rather than catch exceptions.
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
  public static class DespaduDA 
	{
    public static int DespaduInsert(Despadu despadu)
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
					        cmd.CommandText = "proc_DespaduInsert";
					        // CommandTimeout is in seconds; every command in this class uses 90.
					        cmd.CommandTimeout = 90;
					        SqlParameter idParam = cmd.Parameters.Add("@Id", SqlDbType.Int);
					        idParam.Direction = ParameterDirection.Output;

          				cmd.Parameters.AddWithValue("@Cuit", despadu.Cuit);
					              
					        // Cuit and Nombre are passed exactly as held on the object, with no
					        // DBNull substitution.
					        cmd.Parameters.AddWithValue("@Nombre", despadu.Nombre);     
	        				      
										// Bound as the procedure's return value rather than as an
										// argument, so it only receives the RETURN code after
										// execution.
										SqlParameter Param_Return_Value = cmd.Parameters.Add("@Return", SqlDbType.Int);
			  					Param_Return_Value.Direction = ParameterDirection.ReturnValue;
					                   
					        // The affected-row count is ignored; success is judged only by the
					        // return code.
					        cmd.ExecuteNonQuery();
	                           
	                   // Output and return parameters are filled once ExecuteNonQuery completes,
	                   // which is why they are read here and not before.
	                   if (Convert.ToInt32(Param_Return_Value.Value) > 0) {
								       MyLog.getLog().Error("Error");
								       return -1;
	                   }

	                   //Obtengo el valor de la llave primaria que se genero
	                   despadu.Id = Convert.ToInt32(idParam.Value);
	                   return despadu.Id;
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "DespaduDA->DespaduInsert");
            return -1;
        }
    }
    
    /// <summary>
    /// Sends all three fields to proc_DespaduUpdate and returns the affected-row count reported by
    /// ExecuteNonQuery, or -1 if an exception was caught.
    /// </summary>
    public static int DespaduUpDate(Despadu despadu)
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
					        cmd.CommandText = "proc_DespaduUpdate";
					        cmd.CommandTimeout = 90;
					        cmd.Parameters.AddWithValue("@Id", despadu.Id);                   

          				cmd.Parameters.AddWithValue("@Cuit", despadu.Cuit);
					              
					        cmd.Parameters.AddWithValue("@Nombre", despadu.Nombre);     
	        				    
					     	 return cmd.ExecuteNonQuery();				        
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "DespaduDA->DespaduUpDate");
            return -1;
        }
    }

	/// <summary>
	/// A null form, or a form whose two IDs are both -1, returns every row. Any other pair goes to
	/// the two-int overload, and its result is returned unchanged.
	/// </summary>
	public static List<Despadu> SelectBy(ICRUD form)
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
	
    public static List<Despadu> SelectBy(int id1, int id2)
    {
        return null;
    }

	public static Despadu SelectByNombre(string nombre)
        {
            // Declared outside the try so the finally block can close the reader whether the
            // method returns normally or fails.
            SqlDataReader dr = null;
            Despadu despadu = null;
            try
            {
               using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
               {
                    using (SqlCommand cmd = new SqlCommand())
				    {
					        conn.Open();
					        List<Despadu> despaduList = new List<Despadu>();

					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_DespaduLoadDynamically";
					        cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
					        cmd.Parameters.AddWithValue("@Nombre", nombre);



					        dr = cmd.ExecuteReader();

                            if (dr.Read())
                            {
                                despadu = new Despadu();

                                // Each column is checked for DBNull before conversion; a NULL
                                // column leaves that property at whatever the Despadu constructor
                                // set.
                                if (!Convert.IsDBNull(dr["Id"]))
                                    despadu.Id = Convert.ToInt32(dr["Id"]);

                                if (!Convert.IsDBNull(dr["Cuit"]))
                                    despadu.Cuit = dr["Cuit"].ToString();

                                if (!Convert.IsDBNull(dr["Nombre"]))
                                    despadu.Nombre = dr["Nombre"].ToString();

                            }
					        // Still null here when Read found no row.
					        return despadu;
				       }
               }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "DespaduDA->SelectByNombre");
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
	

	public static Despadu SelectByCuit(string cuit)
    {
        SqlDataReader dr = null;
        Despadu despadu = null;
        try
        {
           using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
           {
                using (SqlCommand cmd = new SqlCommand())
				{
					        conn.Open();
					        List<Despadu> despaduList = new List<Despadu>();
					
					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_DespaduLoadDynamically";
					        cmd.CommandTimeout = 90;
					        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
					        cmd.Parameters.AddWithValue("@Cuit",cuit);

                            cmd.Parameters.AddWithValue("@Nombre",DBNull.Value);

                            
					        dr = cmd.ExecuteReader();
					        
					        if (dr.Read()) { 
					            despadu = new Despadu();					            
                                if (!Convert.IsDBNull(dr["Id"]))
					                despadu.Id = Convert.ToInt32(dr["Id"]);

					            if (!Convert.IsDBNull(dr["Cuit"]))
					                despadu.Cuit = dr["Cuit"].ToString();

					            if (!Convert.IsDBNull(dr["Nombre"]))
					                despadu.Nombre = dr["Nombre"].ToString();

					         
					        }
					        return despadu;
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "DespaduDA->SelectBy");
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
	/// Returns every row the dynamic-load procedure yields for the given filters. An empty list
	/// means no match, while null means an exception was caught, so callers can tell the two apart.
	/// </summary>
	public static List<Despadu> SelectBy(int id, string cuit, string nombre)
    {
        SqlDataReader dr = null;
        try
        {
           using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
           {
                using (SqlCommand cmd = new SqlCommand())
				{
					        conn.Open();
					        List<Despadu> despaduList = new List<Despadu>();
					
					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_DespaduLoadDynamically";
					        cmd.CommandTimeout = 90;
					        // @Id is always sent as the integer given, so this overload cannot
					        // pass SQL NULL for it.
					        cmd.Parameters.AddWithValue("@Id", id);
					              
					        // The (object) cast lets ?? combine a string with DBNull. A null cuit
					        // or nombre is then sent as SQL NULL instead of leaving the parameter
					        // unsupplied, which is how SqlClient treats a null Value.
					        cmd.Parameters.AddWithValue("@Cuit", (object)cuit ?? DBNull.Value);

	        				
					              
					        cmd.Parameters.AddWithValue("@Nombre", (object)nombre ?? DBNull.Value);

	        				    
					        dr = cmd.ExecuteReader();
					        
					        // Each row becomes its own Despadu, so the list entries are
					        // independent objects.
					        while (dr.Read()) {
					            Despadu despadu = new Despadu();
					            
					            if (!Convert.IsDBNull(dr["Id"]))
					                despadu.Id = Convert.ToInt32(dr["Id"]);

					            if (!Convert.IsDBNull(dr["Cuit"]))
					                despadu.Cuit = dr["Cuit"].ToString();

					            if (!Convert.IsDBNull(dr["Nombre"]))
					                despadu.Nombre = dr["Nombre"].ToString();

					            despaduList.Add(despadu);
					        }
					        
					        return despaduList;
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "DespaduDA->SelectBy");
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
	/// Reads all rows from proc_DespaduLoadAll, which takes no parameters. Returns an empty list
	/// when the procedure yields none and null after a caught exception.
	/// </summary>
	public static List<Despadu> SelectAll()
    {
        SqlDataReader dr = null;
        try
        {
           using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
           {
                using (SqlCommand cmd = new SqlCommand())
				{
					        conn.Open();
					         List<Despadu> despaduList = new List<Despadu>();
					
					        cmd.Connection = conn;
					        cmd.CommandType = CommandType.StoredProcedure;
					        cmd.CommandText = "proc_DespaduLoadAll";
					        cmd.CommandTimeout = 90;
					              
					        dr = cmd.ExecuteReader();
					        
					        while (dr.Read()) {
					            Despadu despadu = new Despadu();

					            
					            if (!Convert.IsDBNull(dr["Id"]))
					                despadu.Id = Convert.ToInt32(dr["Id"]);

					            if (!Convert.IsDBNull(dr["Cuit"]))
					                despadu.Cuit = dr["Cuit"].ToString();

					            if (!Convert.IsDBNull(dr["Nombre"]))
					                despadu.Nombre = dr["Nombre"].ToString();

					            despaduList.Add(despadu);
					        }
					        
					        return despaduList;
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "DespaduDA->SelectAll");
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
	/// Deletes by key and returns ExecuteNonQuery's affected-row count, or -1 after a caught
	/// exception.
	/// </summary>
	public static int DespaduDeleteById(int id)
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
					        cmd.CommandText = "proc_DespaduDelete";
					        cmd.CommandTimeout = 90;
					              
					        cmd.Parameters.AddWithValue("@Id", id);
	        				    
					       return  cmd.ExecuteNonQuery();
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "DespaduDA->DespaduDeleteById");
            return -1;
        }
	}

	/// <summary>
	/// Loads one record by primary key; if several rows come back, only the first is mapped. Null
	/// means either no match or a caught exception.
	/// </summary>
	public static Despadu DespaduSelectById(int id)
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
					        cmd.CommandText = "proc_DespaduLoadByPrimaryKey";
					        cmd.CommandTimeout = 90;
					       
					        cmd.Parameters.AddWithValue("@Id", id);
	        				  
					        dr = cmd.ExecuteReader();
					        
					        if (dr.Read()) {
					            Despadu despadu = new Despadu();
					            
					            if (!Convert.IsDBNull(dr["Id"]))
					                despadu.Id = Convert.ToInt32(dr["Id"]);

					            if (!Convert.IsDBNull(dr["Cuit"]))
					                despadu.Cuit = dr["Cuit"].ToString();

					            if (!Convert.IsDBNull(dr["Nombre"]))
					                despadu.Nombre = dr["Nombre"].ToString();

					            return despadu;
					        }
					        
					        return null;
				       }
           }
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "DespaduDA->Despadu");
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
	/// Uses the same primary-key procedure as DespaduSelectById but only checks whether a row came
	/// back, without mapping it. A caught exception returns true, the same answer as a found row.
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
					        cmd.CommandText = "proc_DespaduLoadByPrimaryKey";
					        cmd.CommandTimeout = 90;
					       
					        cmd.Parameters.AddWithValue("@Id", id);
	        				  
					        dr = cmd.ExecuteReader();
					        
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
            MessageBox.Show(ex.Message, "DespaduDA->Despadu");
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
  }//DespaduDA
}
