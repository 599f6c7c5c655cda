/*
 * Static data-access methods that move SeguimientoEstado2 records between callers and SQL Server
 * stored procedures: insert, update, delete by id, load all, load by primary key and a filtered
 * load. Each method takes a connection from Configuracion.Connection, opens it, runs one stored
 * procedure with a 90-second timeout, and disposes the connection and command through using blocks
 * before returning. Exceptions never leave these methods: each is logged, shown in a message box,
 * and turned into -1 for the write methods or null for the read methods, so callers must check
 * return values instead of catching. The three readers map rows the same way, leaving any property
 * whose column is DB null at its default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.Util.Crud;
namespace Privenex.DAO.Seguimiento
{ 
	public static class SeguimientoEstado2DA
	{							   

		/// <summary>
		/// Sends all seven properties, Id included, to the insert procedure and returns the
		/// procedure's integer RETURN status instead of a row count. A positive status is logged
		/// and replaced by -1, while zero or a negative status comes back unchanged; for example a
		/// status of 3 yields -1 and a status of 0 yields 0.
		/// </summary>
		public static int SeguimientoEstado2Insert (SeguimientoEstado2 seguimientoestado2)
		{
			try
			{			
				using( SqlConnection conexion = Configuracion.Connection )
				using( SqlCommand command = new SqlCommand() )
				{
					conexion.Open();
					command.Connection = conexion;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_SeguimientoEstado2Insert"; 
					// Ninety seconds replaces the ADO.NET default of thirty; every method in this
					// class uses the same value.
					command.CommandTimeout = 90;
										 
					command.Parameters.AddWithValue("@Id", seguimientoestado2.Id);
					command.Parameters.AddWithValue("@Carpeta", seguimientoestado2.Carpeta);
					command.Parameters.AddWithValue("@NroDocTransporte", seguimientoestado2.NroDocTransporte);
					command.Parameters.AddWithValue("@NombreTransporte", seguimientoestado2.NombreTransporte);
					command.Parameters.AddWithValue("@NroOrdenCompra", seguimientoestado2.NroOrdenCompra);
					command.Parameters.AddWithValue("@NroReferencia", seguimientoestado2.NroReferencia);
					command.Parameters.AddWithValue("@Descripcion", seguimientoestado2.Descripcion);
					// A ReturnValue parameter holds the procedure's RETURN status, and its Value
					// is only filled once ExecuteNonQuery has finished.
					SqlParameter returnParameter = command.Parameters.Add("@Return", System.Data.SqlDbType.Int);
					returnParameter.Direction = System.Data.ParameterDirection.ReturnValue;
					command.ExecuteNonQuery();
					if (Convert.ToInt32(returnParameter.Value)>0)
					{
						MyLog.getLog().Error("Error");
						return -1;
					}
					  
					// Only reached when the status is zero or less, so this never returns a
					// positive number.
					return Convert.ToInt32(returnParameter.Value);
				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				// The message box is modal, so the calling thread waits here until the user closes
				// it; the caption names the class and method to tell failures apart.
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoEstado2DA->SeguimientoEstado2Insert" );
				return -1;
			}
		}	
		/// <summary>
		/// Sends the same seven parameters as the insert, with Id selecting the row, and returns
		/// whatever row count ExecuteNonQuery reports. ADO.NET reports -1 when the procedure
		/// suppresses row counts, which is also the value this method returns on an exception.
		/// </summary>
		public static int SeguimientoEstado2UpDate (SeguimientoEstado2 seguimientoestado2)
		{
			try
			{	
				using( SqlConnection conexion = Configuracion.Connection )
				using( SqlCommand command = new SqlCommand() )
				{
					conexion.Open();
					command.Connection = conexion;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_SeguimientoEstado2Update"; 
					command.CommandTimeout = 90;
										  
					command.Parameters.AddWithValue("@Id", seguimientoestado2.Id);
					command.Parameters.AddWithValue("@Carpeta", seguimientoestado2.Carpeta);
					command.Parameters.AddWithValue("@NroDocTransporte", seguimientoestado2.NroDocTransporte);
					command.Parameters.AddWithValue("@NombreTransporte", seguimientoestado2.NombreTransporte);
					command.Parameters.AddWithValue("@NroOrdenCompra", seguimientoestado2.NroOrdenCompra);
					command.Parameters.AddWithValue("@NroReferencia", seguimientoestado2.NroReferencia);
					command.Parameters.AddWithValue("@Descripcion", seguimientoestado2.Descripcion);
					return command.ExecuteNonQuery();
				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoEstado2DA->SeguimientoEstado2UpDate" );
				return -1;
			}
		}	
		/// <summary>
		/// Returns the row count from ExecuteNonQuery, so 0 means no row matched the Id, given that
		/// the procedure reports counts.
		/// </summary>
		public static int SeguimientoEstado2DeleteById (int Id)
		{
			try
			{	
				using( SqlConnection conexion = Configuracion.Connection )
				using( SqlCommand command = new SqlCommand() )
				{
					conexion.Open();
					command.Connection = conexion;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_SeguimientoEstado2Delete"; 
					command.CommandTimeout = 90;
										  
					command.Parameters.AddWithValue("@Id", Id);
					return command.ExecuteNonQuery();
				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoEstado2DA->SeguimientoEstado2DeleteById" );
				return -1;
			}
		}  

		/// <summary>
		/// A null form loads every row through SelectAll; otherwise the form's two ids go to the
		/// two-int overload below.
		/// </summary>
		public static List<SeguimientoEstado2> SelectBy(ICRUD form)
		{
			if (form == null)
			{
				return SelectAll();   
			}	
			return SelectBy(form.getID(), form.getID2());
		}

		/// <summary>
		/// Returns null for any pair of ids without touching the database, so the ICRUD overload
		/// yields null whenever a form is given.
		/// </summary>
		public static List<SeguimientoEstado2> SelectBy(int id1, int id2)
		{
			return null;
		}

		/// <summary>
		/// Each argument is passed unchanged to the dynamic-load procedure, which decides how each
		/// one filters. A null string sets the parameter's value to null rather than DBNull.Value,
		/// and ADO.NET then omits that parameter, so the procedure's default for it applies.
		/// </summary>
		public static List<SeguimientoEstado2> SelectBy(int id,string carpeta, string nrodoctransporte, string nombretransporte, string nroordencompra, string nroreferencia, string descripcion )
		{
			// Declared outside the try so that the finally block can still close the reader when
			// reading throws partway through.
			SqlDataReader result = null;
			try
			{
				using( SqlConnection conexion = Configuracion.Connection )
				using( SqlCommand command = new SqlCommand() )
				{
					conexion.Open();
					List<SeguimientoEstado2> lst = new List<SeguimientoEstado2>();
					command.Connection = conexion;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_SeguimientoEstado2LoadDynamically";
					command.CommandTimeout = 90;
						   
					command.Parameters.AddWithValue("@Id", id);
					command.Parameters.AddWithValue("@Carpeta", carpeta);
					command.Parameters.AddWithValue("@NroDocTransporte", nrodoctransporte);
					command.Parameters.AddWithValue("@NombreTransporte", nombretransporte);
					command.Parameters.AddWithValue("@NroOrdenCompra", nroordencompra);
					command.Parameters.AddWithValue("@NroReferencia", nroreferencia);
					command.Parameters.AddWithValue("@Descripcion", descripcion);
					result = command.ExecuteReader();
					while(result.Read())
					{
						SeguimientoEstado2 sdto = new SeguimientoEstado2();
						// The null check matters most here because Convert.ToInt32 throws on
						// DBNull; a null Id column leaves Id at its default of 0.
						if (!Convert.IsDBNull(result["Id"]))
						{
							sdto.Id = Convert.ToInt32(result["Id"]);
						}
						if (!Convert.IsDBNull(result["Carpeta"]))
						{
							sdto.Carpeta = result["Carpeta"].ToString();
						}
						if (!Convert.IsDBNull(result["NroDocTransporte"]))
						{
							sdto.NroDocTransporte = result["NroDocTransporte"].ToString();
						}
						if (!Convert.IsDBNull(result["NombreTransporte"]))
						{
							sdto.NombreTransporte = result["NombreTransporte"].ToString();
						}
						if (!Convert.IsDBNull(result["NroOrdenCompra"]))
						{
							sdto.NroOrdenCompra = result["NroOrdenCompra"].ToString();
						}
						if (!Convert.IsDBNull(result["NroReferencia"]))
						{
							sdto.NroReferencia = result["NroReferencia"].ToString();
						}
						if (!Convert.IsDBNull(result["Descripcion"]))
						{
							sdto.Descripcion = result["Descripcion"].ToString();
						}
						lst.Add(sdto); 
					}
					// An empty list means the query ran and matched no rows, which callers can
					// tell apart from the null returned on failure.
					return lst;

				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoEstado2DA->SelectBy" );
				return null;
			}
			finally
			{
				// By this point the using blocks have already disposed the command and connection,
				// and the reader is closed afterwards.
				if(result != null)
				{
					result.Close();
				}
			}
		}

		/// <summary>
		/// Same mapping as the filtered SelectBy, but the load-all procedure takes no parameters.
		/// </summary>
		public static List<SeguimientoEstado2> SelectAll()
		{
			SqlDataReader result = null;
			try
			{
				using( SqlConnection conexion = Configuracion.Connection )
				using( SqlCommand command = new SqlCommand() )
				{
					conexion.Open();
					List<SeguimientoEstado2> lst = new List<SeguimientoEstado2>();
					command.Connection = conexion;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_SeguimientoEstado2LoadAll";
					command.CommandTimeout = 90;
						   
					result = command.ExecuteReader();
					while(result.Read())
					{
						SeguimientoEstado2 sdto = new SeguimientoEstado2();
						if (!Convert.IsDBNull(result["Id"]))
						{
							sdto.Id = Convert.ToInt32(result["Id"]);
						}
						if (!Convert.IsDBNull(result["Carpeta"]))
						{
							sdto.Carpeta = result["Carpeta"].ToString();
						}
						if (!Convert.IsDBNull(result["NroDocTransporte"]))
						{
							sdto.NroDocTransporte = result["NroDocTransporte"].ToString();
						}
						if (!Convert.IsDBNull(result["NombreTransporte"]))
						{
							sdto.NombreTransporte = result["NombreTransporte"].ToString();
						}
						if (!Convert.IsDBNull(result["NroOrdenCompra"]))
						{
							sdto.NroOrdenCompra = result["NroOrdenCompra"].ToString();
						}
						if (!Convert.IsDBNull(result["NroReferencia"]))
						{
							sdto.NroReferencia = result["NroReferencia"].ToString();
						}
						if (!Convert.IsDBNull(result["Descripcion"]))
						{
							sdto.Descripcion = result["Descripcion"].ToString();
						}
						lst.Add(sdto); 
					}
					return lst;

				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoEstado2DA->SelectAll" );
				return null;
			}
			finally
			{
				if(result != null)
				{
					result.Close();
				}
			}
		}		
		/// <summary>
		/// Returns the record with the given Id, or null both when no row comes back and when an
		/// exception occurs, so a caller cannot tell these two cases apart from the result.
		/// </summary>
		public static SeguimientoEstado2 SeguimientoEstado2SelectById (int id)
		{
			SqlDataReader result = null;
			try 
			{
				using( SqlConnection conexion = Configuracion.Connection )
				using( SqlCommand command = new SqlCommand() )
				{
					conexion.Open();
					command.Connection = conexion;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_SeguimientoEstado2LoadByPrimaryKey";
					command.CommandTimeout = 90;
						   
					command.Parameters.AddWithValue("@Id", id);
					result = command.ExecuteReader();
					// Only the first row is read; any further rows the procedure returns are
					// ignored.
					if(result.Read())
					{
						SeguimientoEstado2 retorno = new SeguimientoEstado2(); 
						if (!Convert.IsDBNull(result["Id"]))
						{
							retorno.Id = Convert.ToInt32(result["Id"]);
						}
						if (!Convert.IsDBNull(result["Carpeta"]))
						{
							retorno.Carpeta = result["Carpeta"].ToString();
						}
						if (!Convert.IsDBNull(result["NroDocTransporte"]))
						{
							retorno.NroDocTransporte = result["NroDocTransporte"].ToString();
						}
						if (!Convert.IsDBNull(result["NombreTransporte"]))
						{
							retorno.NombreTransporte = result["NombreTransporte"].ToString();
						}
						if (!Convert.IsDBNull(result["NroOrdenCompra"]))
						{
							retorno.NroOrdenCompra = result["NroOrdenCompra"].ToString();
						}
						if (!Convert.IsDBNull(result["NroReferencia"]))
						{
							retorno.NroReferencia = result["NroReferencia"].ToString();
						}
						if (!Convert.IsDBNull(result["Descripcion"]))
						{
							retorno.Descripcion = result["Descripcion"].ToString();
						}
						return retorno;
					}
					return null;

				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoEstado2DA->SeguimientoEstado2" );
				return null;
			}
			finally
			{
				if(result != null)
				{
					result.Close();
				}
			}
		}
	}
}
