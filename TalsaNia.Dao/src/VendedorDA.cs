/*
 * Provides static data access for Vendedor rows through stored procedures, following the same
 * pattern of one new connection per call, one procedure with a 90 second timeout, DBNull-skipping
 * column mapping, and errors that are logged, shown in a MessageBox and turned into sentinel
 * results. The key is an int Id that the insert procedure generates and that VendedorInsert copies
 * back onto the object it was given. List reads go through SelectBy or SelectAll. SelectByNombre
 * reuses the dynamic-load procedure with only the name set and returns a single object.
 */
namespace TalsaNia.Dao
{

	using System;
	using System.Data.SqlClient;
	using System.Data;
	using System.Collections.Generic;
	using Privenex.Util.Log;
	using System.Windows.Forms;
	using TalsaNia.Dao.Helper;
	using Privenex.Util.Crud;

	public static class VendedorDA
	{

		/// <summary>
		/// The Id is not supplied by the caller; the procedure supplies it through an output
		/// parameter, and on success it is written back onto the passed object.
		/// </summary>
		public static int VendedorInsert(Vendedor vendedor)
		{

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_VendedorInsert";
						procCommand.CommandTimeout = 90;

						// Declared Output before the input values; parameters are bound by name,
						// so the order they are added in does not matter.
						SqlParameter pID = procCommand.Parameters.Add("@Id", SqlDbType.Int);
						pID.Direction = ParameterDirection.Output;

						procCommand.Parameters.AddWithValue("@Codigo", vendedor.Codigo);
						procCommand.Parameters.AddWithValue("@Nombre", vendedor.Nombre);
						procCommand.Parameters.AddWithValue("@Domicilio", vendedor.Domicilio);
						procCommand.Parameters.AddWithValue("@Nivel", vendedor.Nivel);
						procCommand.Parameters.AddWithValue("@IdentificadorTributario", vendedor.IdentificadorTributario);
						procCommand.Parameters.AddWithValue("@NombreCorto", vendedor.NombreCorto);

					    SqlParameter pRETURN = procCommand.Parameters.Add("@Return", SqlDbType.Int);
						pRETURN.Direction = ParameterDirection.ReturnValue;

					    procCommand.ExecuteNonQuery();

					    // A positive return value means failure: the method returns -1 and
					    // vendedor.Id keeps its previous value. Otherwise the output Id is stored
					    // and returned. For example, a return of 0 with @Id set to 42 leaves
					    // vendedor.Id at 42 and returns 42.
					    if(Convert.ToInt32(pRETURN.Value) > 0){
					        MyLog.getLog().Error("Error");
					        return -1;
					    }else{
					        // If the procedure returns without setting @Id, its value is DBNull,
					        // Convert.ToInt32 throws InvalidCastException, and the catch turns
					        // that into -1.
					        vendedor.Id = Convert.ToInt32(pID.Value);
					        return vendedor.Id;
					    }

					}

				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "VendedorDA->VendedorInsert");
				return -1;
			}

		}

		/// <summary>
		/// Sends the Id together with every other field, so the row is matched by the object's
		/// current Id. Returns the row count from ExecuteNonQuery, and -1 when an exception is
		/// caught.
		/// </summary>
		public static int VendedorUpDate(Vendedor vendedor)
		{

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_VendedorUpdate";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Id", vendedor.Id);
						procCommand.Parameters.AddWithValue("@Codigo", vendedor.Codigo);
						procCommand.Parameters.AddWithValue("@Nombre", vendedor.Nombre);
						procCommand.Parameters.AddWithValue("@Domicilio", vendedor.Domicilio);
						procCommand.Parameters.AddWithValue("@Nivel", vendedor.Nivel);
						procCommand.Parameters.AddWithValue("@IdentificadorTributario", vendedor.IdentificadorTributario);
						procCommand.Parameters.AddWithValue("@NombreCorto", vendedor.NombreCorto);

						return procCommand.ExecuteNonQuery();

					}

				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "VendedorDA->VendedorUpDate");
				return -1;
			}

		}

		/// <summary>
		/// Only the exact pair (-1, -1), or a null form, means no filter and lists everything. A
		/// mixed pair such as (-1, 5) goes to the two-int overload.
		/// </summary>
		public static List<Vendedor> SelectBy(ICRUD form)
		{
			if(form == null)
			{
				return SelectAll();
			}
			else
			{
				if(form.getID()==-1 && form.getID2()==-1)
				{
					return SelectAll();
				}
				else
				{
				    return SelectBy(form.getID(), form.getID2());
			    }
			}
		}

		public static List<Vendedor> SelectBy(int id1, int id2)
		{
			return null;
		}

		/// <summary>
		/// Sends all seven values as given to proc_VendedorLoadDynamically. Because id is an int it
		/// is always a concrete number here, whereas SelectByNombre sends DBNull for it.
		/// </summary>
		public static List<Vendedor> SelectBy(int id, string codigo, string nombre, string domicilio, string nivel, string identificadortributario, string nombrecorto)
		{
			// Declared outside the try so the finally block can close the reader on every path.
			SqlDataReader  procReader = null;

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						// Created before execution, so no matches gives an empty list; null is
						// returned only after a caught exception.
						List<Vendedor> vendedorList = new List<Vendedor>();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_VendedorLoadDynamically";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Id", id);
						procCommand.Parameters.AddWithValue("@Codigo", codigo);
						procCommand.Parameters.AddWithValue("@Nombre", nombre);
						procCommand.Parameters.AddWithValue("@Domicilio", domicilio);
						procCommand.Parameters.AddWithValue("@Nivel", nivel);
						procCommand.Parameters.AddWithValue("@IdentificadorTributario", identificadortributario);
						procCommand.Parameters.AddWithValue("@NombreCorto", nombrecorto);

						procReader = procCommand.ExecuteReader();

						while(procReader.Read()){
							
							Vendedor vendedor = new Vendedor();
						
							// Each column is tested for DBNull first, because Convert.ToInt32
							// throws on DBNull. A NULL column leaves the Vendedor property at its
							// default.
							if(!Convert.IsDBNull(procReader["Id"]))
							{
								vendedor.Id = Convert.ToInt32(procReader["Id"]);
							}
							
							if((!Convert.IsDBNull(procReader["Codigo"])))
							{
								vendedor.Codigo = procReader["Codigo"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Nombre"])))
							{
								vendedor.Nombre = procReader["Nombre"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Domicilio"])))
							{
								vendedor.Domicilio = procReader["Domicilio"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Nivel"])))
							{
								vendedor.Nivel = procReader["Nivel"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["IdentificadorTributario"])))
							{
								vendedor.IdentificadorTributario = procReader["IdentificadorTributario"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["NombreCorto"])))
							{
								vendedor.NombreCorto = procReader["NombreCorto"].ToString();
							}
							
							 vendedorList.Add(vendedor);
						}
						// The return passes through the using blocks, so the command and
						// connection are disposed before the finally block closes the reader.
						return vendedorList;
					}
				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "VendedorDA->SelectBy");
				return null;
			}finally{
				if(procReader!=null)
				procReader.Close();
			}

		}

		/// <summary>
		/// Uses the same mapping as the filtered SelectBy but sends no parameters to
		/// proc_VendedorLoadAll; an empty table gives an empty list.
		/// </summary>
		public static List<Vendedor> SelectAll()
		{
			SqlDataReader  procReader = null;

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						List<Vendedor> vendedorList = new List<Vendedor>();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_VendedorLoadAll";
						procCommand.CommandTimeout = 90;

						procReader = procCommand.ExecuteReader();

						while(procReader.Read()){
							
							Vendedor vendedor = new Vendedor();
						
							if(!Convert.IsDBNull(procReader["Id"]))
							{
								vendedor.Id = Convert.ToInt32(procReader["Id"]);
							}
							
							if((!Convert.IsDBNull(procReader["Codigo"])))
							{
								vendedor.Codigo = procReader["Codigo"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Nombre"])))
							{
								vendedor.Nombre = procReader["Nombre"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Domicilio"])))
							{
								vendedor.Domicilio = procReader["Domicilio"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Nivel"])))
							{
								vendedor.Nivel = procReader["Nivel"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["IdentificadorTributario"])))
							{
								vendedor.IdentificadorTributario = procReader["IdentificadorTributario"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["NombreCorto"])))
							{
								vendedor.NombreCorto = procReader["NombreCorto"].ToString();
							}
							
							 vendedorList.Add(vendedor);
						}
						return vendedorList;
					}
				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "VendedorDA->SelectAll");
				return null;
			}finally{
				if(procReader!=null)
				procReader.Close();
			}

		}

		/// <summary>
		/// Returns the affected-row count, 0 when no row has that Id, provided the procedure
		/// reports counts; a caught exception gives -1.
		/// </summary>
		public static int VendedorDeleteById(int id)
		{

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_VendedorDelete";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Id", id);

						return procCommand.ExecuteNonQuery();

					}

				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "VendedorDA->VendedorDeleteById");
				return -1;
			}

		}

		/// <summary>
		/// Maps only the first row the key procedure returns. A missing Id and a caught exception
		/// both give null.
		/// </summary>
		public static Vendedor VendedorSelectById(int id)
		{
			SqlDataReader  procReader = null;

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				   using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_VendedorLoadByPrimaryKey";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Id", id);

						procReader = procCommand.ExecuteReader();

						if(procReader.Read()){
							
							Vendedor vendedor = new Vendedor();
						
							if(!Convert.IsDBNull(procReader["Id"]))
							{
								vendedor.Id = Convert.ToInt32(procReader["Id"]);
							}
							
							if((!Convert.IsDBNull(procReader["Codigo"])))
							{
								vendedor.Codigo = procReader["Codigo"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Nombre"])))
							{
								vendedor.Nombre = procReader["Nombre"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Domicilio"])))
							{
								vendedor.Domicilio = procReader["Domicilio"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Nivel"])))
							{
								vendedor.Nivel = procReader["Nivel"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["IdentificadorTributario"])))
							{
								vendedor.IdentificadorTributario = procReader["IdentificadorTributario"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["NombreCorto"])))
							{
								vendedor.NombreCorto = procReader["NombreCorto"].ToString();
							}
							
							 return vendedor;
						}
						return null;
					}
				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				// The caption reads VendedorDA->Vendedor, the same text ExistById shows, so the
				// dialog alone does not say which method failed.
				MessageBox.Show(e.Message, "VendedorDA->Vendedor");
				return null;
			}finally{
				if(procReader!=null)
				procReader.Close();
			}

		}

		/// <summary>
		/// Runs the same key procedure as VendedorSelectById and only checks whether a row is
		/// returned, without reading any columns.
		/// </summary>
		public static bool ExistById(int id)
		{
			SqlDataReader procReader = null;

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_VendedorLoadByPrimaryKey";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Id", id);

						procReader = procCommand.ExecuteReader();

						if(procReader.Read()){
							return true;
						}else{
							return false;
						}
					}
				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "VendedorDA->Vendedor");
				// Returning true here makes a failure look the same as a found row to any caller
				// that checks only the result.
				return true;//implica error
			}finally{
				if(procReader!=null)
				procReader.Close();
			}

		}

		/// <summary>
		/// Looks up a seller by name alone, through the same dynamic-load procedure that the
		/// filtered SelectBy uses.
		/// </summary>
		public static Vendedor SelectByNombre(string nombre)
		{
			SqlDataReader  procReader = null;

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_VendedorLoadDynamically";
						procCommand.CommandTimeout = 90;

						// All filters except the name are sent explicitly as DBNull.Value, so each
						// parameter is present with a SQL NULL value.
						procCommand.Parameters.AddWithValue("@Id", DBNull.Value);
						procCommand.Parameters.AddWithValue("@Codigo", DBNull.Value);
						procCommand.Parameters.AddWithValue("@Nombre", nombre);
						procCommand.Parameters.AddWithValue("@Domicilio", DBNull.Value);
						procCommand.Parameters.AddWithValue("@Nivel", DBNull.Value);
						procCommand.Parameters.AddWithValue("@IdentificadorTributario", DBNull.Value);
						procCommand.Parameters.AddWithValue("@NombreCorto", DBNull.Value);

						procReader = procCommand.ExecuteReader();

						// Only the first matching row is mapped. If several sellers match, the
						// procedure's row order decides which one is returned, and no match
						// returns null.
						if(procReader.Read()){
							
							Vendedor vendedor = new Vendedor();
						
							if(!Convert.IsDBNull(procReader["Id"]))
							{
								vendedor.Id = Convert.ToInt32(procReader["Id"]);
							}
							
							if((!Convert.IsDBNull(procReader["Codigo"])))
							{
								vendedor.Codigo = procReader["Codigo"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Nombre"])))
							{
								vendedor.Nombre = procReader["Nombre"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Domicilio"])))
							{
								vendedor.Domicilio = procReader["Domicilio"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["Nivel"])))
							{
								vendedor.Nivel = procReader["Nivel"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["IdentificadorTributario"])))
							{
								vendedor.IdentificadorTributario = procReader["IdentificadorTributario"].ToString();
							}
							
							if((!Convert.IsDBNull(procReader["NombreCorto"])))
							{
								vendedor.NombreCorto = procReader["NombreCorto"].ToString();
							}
							
							 return vendedor;
						}
						return null;
					}
				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				// The caption reads VendedorDA->SelectBy, the same as the list query, so the
				// dialog does not single out this method.
				MessageBox.Show(e.Message, "VendedorDA->SelectBy");
				return null;
			}finally{
				if(procReader!=null)
				procReader.Close();
			}

		}
	}
}
