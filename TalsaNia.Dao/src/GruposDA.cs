using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;
using Privenex.Util.Crud;
using TalsaNia.Dao.Helper;


namespace TalsaNia.Dao
{
	/// <summary>
	/// Static data-access helpers for groups. Each call opens its own connection from
	/// Configuracion.Connection and runs one stored procedure with a 90-second timeout. Failures
	/// are logged and turned into a sentinel return value instead of being rethrown.
	/// </summary>
	public static class GruposDA
    {
        /// <summary>
        /// Changes the active group of the current user only when that user's NivelId is 1. For any
        /// other level the call does nothing and reports nothing.
        /// </summary>
        public static void setGrupoToAdmin(decimal GrupoId)
        {
            if (
                    Factory.getUsuarios().NivelId == 1
                )
            {
                // Factory.getUsuarios() is read twice, for the check and for the write. Both reads
                // have to return the same object for the new group to stick.
                Factory.getUsuarios().Grupoid = GrupoId;
            }
        }        

        /// <summary>
        /// Inserts a group through sp_GruposInsert and returns the procedure's return value. It
        /// returns -1 when an exception is caught.
        /// </summary>
        public static int GruposInsert(Grupos grupos)
        {
            /// Establecer conexion con el motor de datos.	
			try
			{

				// The using block disposes the connection on every return path, including the
				// early return inside the command block.
				using (SqlConnection  cn =  TalsaNia.Dao.Helper.Configuracion.Connection)
				{

				    using (SqlCommand cmd = new SqlCommand())
				    {
				        // Abrir la conexion.
				        cn.Open();
				        cmd.Connection = cn;
				        // With CommandType.StoredProcedure, CommandText is taken as a procedure
				        // name, and parameters bind by their names.
				        cmd.CommandType = CommandType.StoredProcedure;
				        cmd.CommandText = "sp_GruposInsert";
				        // 90 seconds for each call. The same timeout is set in every method of
				        // this class.
				        cmd.CommandTimeout = 90;

				        // Parametro input:  @Creadopor decimal
				        cmd.Parameters.AddWithValue("@Creadopor", grupos.Creadopor);
				        // Parametro input:  @Creadoel datetime
				        cmd.Parameters.AddWithValue("@Creadoel", grupos.Creadoel);
				        // Parametro input:  @Modificadopor decimal
				        cmd.Parameters.AddWithValue("@Modificadopor", grupos.Modificadopor);
				        // Parametro input:  @Modificadoel datetime
				        cmd.Parameters.AddWithValue("@Modificadoel", grupos.Modificadoel);
				        // Parametro input:  @GrupoNombre nvarchar 100
				        cmd.Parameters.AddWithValue("@GrupoNombre", grupos.GrupoNombre);
				        // Parametro input:  @Autorizante char 10
				        cmd.Parameters.AddWithValue("@Autorizante", grupos.Autorizante);

				        // Valor de retorno del procedimiento
				        SqlParameter p = cmd.Parameters.Add("@Return", SqlDbType.Int);
				        // The return value can be read only after ExecuteNonQuery has completed.
				        // Until then p.Value is not set.
				        p.Direction = ParameterDirection.ReturnValue;

				        // Ejecutar Insert
				        cmd.ExecuteNonQuery();

				        if (Convert.ToInt32(p.Value) > 0)
				        {
				            MyLog.getLog().Error("Error");
				            return -1;
				        }

				        // Retornar el valor de retorno del procedimiento
				        return Convert.ToInt32(p.Value);
				    }
				}

			}

			catch(Exception ex)
			{
			    // Only the exception message is logged, so the stack trace is lost. Callers get -1
			    // and have to check for it.
			    MyLog.getLog().Error("Error:" + ex.Message);
				return -1;
			}				
        }

		
		/// <summary>
		/// Updates a group through proc_GruposUpdate and returns the number of rows affected. It
		/// returns -1 on an exception, so 0 means no row matched.
		/// </summary>
		public static int GruposUpDate(Grupos grupos)
		{
			// Establecer conexion con el motor de datos.	

			try
			{

				using (SqlConnection  cn =  TalsaNia.Dao.Helper.Configuracion.Connection)
				{

				    using (SqlCommand cmd = new SqlCommand())
				    {
				        // Abrir la conexion.
				        cn.Open();
				        cmd.Connection = cn;
				        cmd.CommandType = CommandType.StoredProcedure;
				        // The command only runs if the parameter names below match this
				        // procedure's parameter names.
				        cmd.CommandText = "proc_GruposUpdate";
				        cmd.CommandTimeout = 90;

				        // Parametro input:  @GeneradorID varchar 40
				        cmd.Parameters.AddWithValue("@GeneradorID", grupos.GeneradorID);
				        // Parametro input:  @Grupoid decimal
				        cmd.Parameters.AddWithValue("@Grupoid", grupos.Grupoid);
				        // Parametro input:  @Creadopor decimal
				        cmd.Parameters.AddWithValue("@Creadopor", grupos.Creadopor);
				        // Parametro input:  @Creadoel datetime
				        cmd.Parameters.AddWithValue("@Creadoel", grupos.Creadoel);
				        // Parametro input:  @Modificadopor decimal
				        cmd.Parameters.AddWithValue("@Modificadopor", grupos.Modificadopor);
				        // Parametro input:  @Modificadoel datetime
				        cmd.Parameters.AddWithValue("@Modificadoel", grupos.Modificadoel);
				        // Parametro input:  @GrupoNombre nvarchar 100
				        cmd.Parameters.AddWithValue("@GrupoNombre", grupos.GrupoNombre);
				        // Parametro input:  @Autorizante char 10
				        cmd.Parameters.AddWithValue("@Autorizante", grupos.Autorizante);


				        // Retornar cantidad de registros afectados
				        return cmd.ExecuteNonQuery();

				    }				
				}

			}

			catch(Exception ex)
			{
			    MyLog.getLog().Error("Error:" + ex.Message);
				return -1;
			}		
		}

        /// <summary>
        /// Chooses between the full list and a filtered lookup. A null form, or a form whose IDs
        /// are both -1, gets every group.
        /// </summary>
        public static System.Collections.Generic.List<Grupos> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                // -1 in both IDs means no filter. If only one ID is -1, the call still goes to the
                // two-ID overload.
                if (form.getID() == -1 && form.getID2() == -1)
                {
                    return SelectAll();
                }
                else
                {
                    return SelectBy(form.getID(), form.getID2());
                }
            }
        }

        public static System.Collections.Generic.List<Grupos> SelectBy(int id1, int id2)
        {
            return null;
        }
        
     
       
   
		/// <summary>
		/// Filters groups through proc_GruposLoadDynamically, sending every argument as a
		/// parameter. Returns an empty list when nothing matches and null on an exception.
		/// </summary>
		public static List<Grupos> SelectBy(String generadorid, decimal grupoid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, String gruponombre, String autorizante)
		{
			/// Objeto Lector.
			SqlDataReader dr = null;

			/// Establecer conexion con el motor de datos.	
			try
			{

				// The reader is declared outside the using blocks so that the finally block can
				// close it even when reading throws.
				using (SqlConnection  cn =  TalsaNia.Dao.Helper.Configuracion.Connection)
				{

				    using (SqlCommand cmd = new SqlCommand())
				    {
				        // Abrir la conexion.
				        cn.Open();

				        // The list is created only after Open succeeds. Because of that, an empty
				        // result and a connection failure come back as an empty list and null
				        // respectively.
				        List<Grupos> ret = new List<Grupos>();
				        cmd.Connection = cn;
				        cmd.CommandType = CommandType.StoredProcedure;
				        cmd.CommandText = "proc_GruposLoadDynamically";
				        cmd.CommandTimeout = 90;

				        // Parametro input:  @GeneradorID varchar 80
				        cmd.Parameters.AddWithValue("@GeneradorID", generadorid);
				        // Parametro input:  @Grupoid decimal
				        cmd.Parameters.AddWithValue("@Grupoid", grupoid);
				        // Parametro input:  @Creadopor decimal
				        cmd.Parameters.AddWithValue("@Creadopor", creadopor);
				        // Parametro input:  @Creadoel datetime
				        cmd.Parameters.AddWithValue("@Creadoel", creadoel);
				        // Parametro input:  @Modificadopor decimal
				        cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
				        // Parametro input:  @Modificadoel datetime
				        cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
				        // Parametro input:  @GrupoNombre nvarchar 100
				        cmd.Parameters.AddWithValue("@GrupoNombre", gruponombre);
				        // Parametro input:  @Autorizante char 10
				        cmd.Parameters.AddWithValue("@Autorizante", autorizante);

				        // Ejecutar Select
				        dr = cmd.ExecuteReader();
				        // Reads every row. A column holding DBNull is skipped, so the property
				        // keeps the default from its initializer.
				        while(dr.Read())
				        {
				            // Objeto que se agregara a la coleccion retornada 
				            // por este metodo.
				            Grupos objGrupos = new Grupos ();

				            // Asignar propiedades al objeto x, a partir de la fila 
				                // actual del objeto DataReader. 
				                if (Convert.IsDBNull(dr["GeneradorID"]) == false)
				                    objGrupos.GeneradorID = Convert.ToString(dr["GeneradorID"]);
				                // Grupoid arrives as SQL decimal. Convert.ToDecimal keeps its
				                // exact value.
				                if (Convert.IsDBNull(dr["Grupoid"]) == false)
				                    objGrupos.Grupoid = Convert.ToDecimal(dr["Grupoid"]);
				                if (Convert.IsDBNull(dr["Creadopor"]) == false)
				                    objGrupos.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
				                if (Convert.IsDBNull(dr["Creadoel"]) == false)
				                    objGrupos.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
				                if (Convert.IsDBNull(dr["Modificadopor"]) == false)
				                    objGrupos.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
				                if (Convert.IsDBNull(dr["Modificadoel"]) == false)
				                    objGrupos.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
				                if (Convert.IsDBNull(dr["GrupoNombre"]) == false)
				                    objGrupos.GrupoNombre = Convert.ToString(dr["GrupoNombre"]);
				                if (Convert.IsDBNull(dr["Autorizante"]) == false)
				                    objGrupos.Autorizante = Convert.ToString(dr["Autorizante"]);

				            // Agregar objeto a la coleccion retornada.
				            ret.Add(objGrupos);
				        }
				        // Retornar la coleccion.
				        return ret;
				    }			    
				}

			}

			catch(Exception ex)
			{
			    // Returning null rather than an empty list means callers must check for null
			    // before they iterate.
			    MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}

			finally
			{
				// Liberar Recursos auxiliares.
				if (dr != null) dr.Close();
			}

		}
		
		/// <summary>
		/// Loads every group through proc_GruposLoadAll. Returns an empty list when the table is
		/// empty and null on an exception.
		/// </summary>
		public static List<Grupos> SelectAll()
		{
			/// Objeto Lector.
			SqlDataReader dr = null;

			/// Establecer conexion con el motor de datos.	
			try
			{

				using (SqlConnection cn = TalsaNia.Dao.Helper.Configuracion.Connection)
				{

				    using (SqlCommand cmd = new SqlCommand())
				    {
				        // Abrir la conexion.
				        cn.Open();

				        List<Grupos> ret = new List<Grupos>();
				        cmd.Connection = cn;
				        cmd.CommandType = CommandType.StoredProcedure;
				        cmd.CommandText = "proc_GruposLoadAll";
				        cmd.CommandTimeout = 90;


				        // Ejecutar Select
				        dr = cmd.ExecuteReader();
				        // Each row is mapped the same way as in the filtered SelectBy. A column
				        // added to one mapping has to be added to the other.
				        while (dr.Read())
				        {
				            // Objeto que se agregara a la coleccion retornada 
				            // por este metodo.
				            Grupos objGrupos = new Grupos();

				            // Asignar propiedades al objeto x, a partir de la fila 
				            // actual del objeto DataReader. 
				            if (Convert.IsDBNull(dr["GeneradorID"]) == false)
				                objGrupos.GeneradorID = Convert.ToString(dr["GeneradorID"]);
				            if (Convert.IsDBNull(dr["Grupoid"]) == false)
				                objGrupos.Grupoid = Convert.ToDecimal(dr["Grupoid"]);
				            if (Convert.IsDBNull(dr["Creadopor"]) == false)
				                objGrupos.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
				            if (Convert.IsDBNull(dr["Creadoel"]) == false)
				                objGrupos.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
				            if (Convert.IsDBNull(dr["Modificadopor"]) == false)
				                objGrupos.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
				            if (Convert.IsDBNull(dr["Modificadoel"]) == false)
				                objGrupos.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
				            if (Convert.IsDBNull(dr["GrupoNombre"]) == false)
				                objGrupos.GrupoNombre = Convert.ToString(dr["GrupoNombre"]);
				            if (Convert.IsDBNull(dr["Autorizante"]) == false)
				                objGrupos.Autorizante = Convert.ToString(dr["Autorizante"]);

				            // Agregar objeto a la coleccion retornada.
				            ret.Add(objGrupos);
				        }
				        // Retornar la coleccion.
				        return ret;
				    }			    
				}

			}

			catch(Exception ex)
			{
			    // Null return value, the same as in the filtered SelectBy.
			    MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}

			finally
			{
				// Liberar Recursos auxiliares.
				if (dr != null) dr.Close();
			}

		}


		/// <summary>
		/// Deletes a group by key through proc_GruposDelete and returns the rows affected. 0 means
		/// there was no such group and -1 means an exception.
		/// </summary>
		public static int GruposDeleteById (decimal grupoid)
		{
			// Establecer conexion con el motor de datos.	

			try
			{

				using (SqlConnection  cn =  TalsaNia.Dao.Helper.Configuracion.Connection)
				{

				    using (SqlCommand cmd = new SqlCommand())
				    {
				        // Abrir la conexion.
				        cn.Open();
				        cmd.Connection = cn;
				        cmd.CommandType = CommandType.StoredProcedure;
				        cmd.CommandText = "proc_GruposDelete";
				        cmd.CommandTimeout = 90;

				        // Parametro input:  @Grupoid decimal
				        cmd.Parameters.AddWithValue("@Grupoid", grupoid);

				        // Retornar cantidad de registros afectados
				        return cmd.ExecuteNonQuery();
				    }				
				}

			}

			catch(Exception ex)
			{
			    MyLog.getLog().Error("Error:" + ex.Message);
				return -1;
			}

			
		}
		

		/// <summary>
		/// Looks a group up by primary key. Only the first row is read, and the method returns null
		/// when no row exists or an exception occurs.
		/// </summary>
		public static Grupos GruposSelectById (decimal grupoid)
		{
			/// Objeto Lector.
			SqlDataReader dr = null;

			// Establecer conexion con el motor de datos.	
			try
			{

				using (SqlConnection  cn =  TalsaNia.Dao.Helper.Configuracion.Connection)
				{

				    using (SqlCommand cmd = new SqlCommand())
				    {
				        // Abrir la conexion.
				        cn.Open();
				        cmd.Connection = cn;
				        cmd.CommandType = CommandType.StoredProcedure;
				        cmd.CommandText = "proc_GruposLoadByPrimaryKey";
				        cmd.CommandTimeout = 90;

				        // Parametro input:  @Grupoid decimal
				        cmd.Parameters.AddWithValue("@Grupoid", grupoid);

				        // Ejecutar Select
				        dr = cmd.ExecuteReader(); if(dr.Read())
				        {
				            // Objeto que retornara este metodo.
				            Grupos objGrupos = new Grupos ();

				            // Asignar propiedades al objeto x, a partir de la fila 
				                // actual del objeto DataReader. 
				                if (Convert.IsDBNull(dr["GeneradorID"]) == false)
				                    objGrupos.GeneradorID = Convert.ToString(dr["GeneradorID"]);
				                if (Convert.IsDBNull(dr["Grupoid"]) == false)
				                    objGrupos.Grupoid = Convert.ToDecimal(dr["Grupoid"]);
				                if (Convert.IsDBNull(dr["Creadopor"]) == false)
				                    objGrupos.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
				                if (Convert.IsDBNull(dr["Creadoel"]) == false)
				                    objGrupos.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
				                if (Convert.IsDBNull(dr["Modificadopor"]) == false)
				                    objGrupos.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
				                if (Convert.IsDBNull(dr["Modificadoel"]) == false)
				                    objGrupos.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
				                if (Convert.IsDBNull(dr["GrupoNombre"]) == false)
				                    objGrupos.GrupoNombre = Convert.ToString(dr["GrupoNombre"]);
				                if (Convert.IsDBNull(dr["Autorizante"]) == false)
				                    objGrupos.Autorizante = Convert.ToString(dr["Autorizante"]);

				            // Retornar el objeto.
				            return objGrupos;
				        }

				        // There was no matching row.
				        return null;
				    }			    
				}

			}

			catch(Exception ex)
			{
			    MyLog.getLog().Error("Error:" + ex.Message);
				// Unlike the other methods, this one also shows the error in a dialog box, so the
				// call blocks the UI thread until the box is closed.
				MessageBox.Show(ex.Message, "GruposDA->Grupos");
				return null;
			}

			finally
			{
				// Liberar Recursos auxiliares.
				if (dr != null) dr.Close();
			}


		}
		
		
		/// <summary>
		/// Checks for a group by running the primary-key load procedure and seeing whether it
		/// returns a row.
		/// </summary>
		public static bool ExistById (decimal grupoid)
		{
			/// Objeto Lector.
			SqlDataReader dr = null;

			// Establecer conexion con el motor de datos.	
			try
			{

				using (SqlConnection  cn =  TalsaNia.Dao.Helper.Configuracion.Connection)
				{

				    using (SqlCommand cmd = new SqlCommand())
				    {
				        // Abrir la conexion.
				        cn.Open();
				        cmd.Connection = cn;
				        cmd.CommandType = CommandType.StoredProcedure;
				        cmd.CommandText = "proc_GruposLoadByPrimaryKey";
				        cmd.CommandTimeout = 90;

				        // Parametro input:  @Grupoid decimal
				        cmd.Parameters.AddWithValue("@Grupoid", grupoid);

				        // Ejecutar Select
				        dr = cmd.ExecuteReader(); if(dr.Read())
				        {
				            // Existe el registro.
				            return true;
				        }

				        // No row was found for this key.
				        return false;
				    }			    
				}

			}

			catch(Exception ex)
			{
			    MyLog.getLog().Error("Error:" + ex.Message);
				return true;
			}

			finally
			{
				// Liberar Recursos auxiliares.
				if (dr != null) dr.Close();
			}


		}

    }
}
