/*
 * Reads and writes EstadoReintegro rows through stored procedures, using the DaoBase helpers. Each
 * method gets a command from getSqlCommandSP, binds the entity's ID, Nombre, Descripcion and
 * EstadoAfip, runs the command, and then calls closeConnection, closeCmd and checkOK in finally.
 * The read methods turn reader rows into entities through the shared loadEstadoReintegro. When a
 * call fails, the exception goes to setError together with the inherited _message, and the caller
 * gets a sentinel value. That value is -1 for counts, null for single objects and false for
 * existence checks. For list queries it is whatever list had been filled so far.
 */
using System;
using System.Collections.Generic;
using Privenex.DAO.Seguimiento.Entities;
using TalsaNia.Dao;
using System.Data;
using System.Data.SqlClient;
using TalsaNia;
using Privenex.DAO.Seguimiento;

using Privenex.Util.Crud;
using Privenex.Util.Log;



namespace Privenex.DAO.Seguimiento.DA
{
  	  public class EstadoReintegroDA : Privenex.Persistence.Connection.DaoBase
    {
			/// <summary>
			/// Inserta la tabla EstadoReintegro
			/// </summary>
			public int insert(EstadoReintegro estadoreintegro)
			{
				  // Declared outside the try so that finally can pass it to closeCmd; if
				  // getSqlCommandSP throws, it is still null at that point.
				  SqlCommand cmd = null; 
				  try 
				  {
							cmd  = getSqlCommandSP("sp_EstadoReintegroInsert");
							cmd.Parameters.AddWithValue("@ID", estadoreintegro.ID);
							cmd.Parameters.AddWithValue("@Nombre", estadoreintegro.Nombre);
							cmd.Parameters.AddWithValue("@Descripcion", estadoreintegro.Descripcion);
							cmd.Parameters.AddWithValue("@EstadoAfip", estadoreintegro.EstadoAfip);
							// The procedure's RETURN value arrives in this ReturnValue parameter,
							// and it is only filled once ExecuteNonQuery has run.
							SqlParameter par = cmd.Parameters.Add("@Return", SqlDbType.Int);
							par.Direction = ParameterDirection.ReturnValue;
							cmd.ExecuteNonQuery();
							// A positive return is logged and turned into -1, and any other value
							// is passed back as it is. For example, a return of 3 gives -1, while
							// 0 gives 0.
							if(Convert.ToInt32(par.Value) >0)
							{
									 Logger.Error("Error");
                             return -1;
							}
							return Convert.ToInt32(par.Value);
				}
				catch (Exception e)
				{ 
					// After setError the method leaves the try and reaches the -1 at the end.
					setError(e,_message); 
				}
				finally
				{ 
					 // Finally runs on every exit, including the returns inside the try, so these
					 // cleanup calls happen after both success and failure.
					 closeConnection();
					 closeCmd(cmd);
                checkOK();
				}
            // Reached only after a caught exception, because every path through the try returns.
            return -1 ;
			}


		    /// <summary>
			/// Actualiza la tabla EstadoReintegro
		    /// </summary>
			public int update(EstadoReintegro estadoreintegro)
			{
				  SqlCommand cmd = null; 
				  try 
				  {
							cmd  = getSqlCommandSP("sp_EstadoReintegroUpdate");
							cmd.Parameters.AddWithValue("@ID", estadoreintegro.ID);
							cmd.Parameters.AddWithValue("@Nombre", estadoreintegro.Nombre);
							cmd.Parameters.AddWithValue("@Descripcion", estadoreintegro.Descripcion);
							cmd.Parameters.AddWithValue("@EstadoAfip", estadoreintegro.EstadoAfip);
                     // Returns the affected-row count that ExecuteNonQuery reports; an exception
                     // gives the -1 below instead.
                     return cmd.ExecuteNonQuery();                       
				}
				catch (Exception e)
				{ 
					setError(e,_message); 
				}
				finally
				{ 
					 closeConnection();
					 closeCmd(cmd);
                checkOK();
				}
            return -1 ;
                   

			}
		
			/// <summary>
			/// Every branch calls selectAll, so the result is the full table whatever form holds.
			/// getID and getID2 are still called whenever form is not null.
			/// </summary>
			public  List<EstadoReintegro> selectBy(ICRUD form)
			{
              if (form == null)
              {
                 return  selectAll();
              }else if (form.getID() != -1 || form.getID2() != -1)
              {
                  return  selectAll();
              }else
              {
                  return  selectAll();
              }
			}

          public static List<EstadoReintegro> selectBy(int id1, int id2)
          {
              return null;
          }

			/// <summary>
			/// Builds the returned object from the arguments, not from the database. Returns null
			/// when the procedure's return value is positive or an exception is thrown.
			/// </summary>
			public EstadoReintegro create(int id,string nombre,string descripcion,string estadoafip)
			{
				SqlCommand cmd = null;
				try
				{
					// Uses the same insert procedure, parameters and positive-return rule as
					// insert; only the shape of the result differs.
					cmd = getSqlCommandSP("sp_EstadoReintegroInsert");
					cmd.Parameters.AddWithValue("@ID",id);
					cmd.Parameters.AddWithValue("@Nombre",nombre);
					cmd.Parameters.AddWithValue("@Descripcion",descripcion);
					cmd.Parameters.AddWithValue("@EstadoAfip",estadoafip);
					SqlParameter par = cmd.Parameters.Add("@Return",SqlDbType.Int);
					par.Direction = ParameterDirection.ReturnValue;
					cmd.ExecuteNonQuery();
					if(Convert.ToInt32(par.Value) >0)
					{
						Logger.Error("Error");
						return null;
					}
					EstadoReintegro estadoreintegro = new EstadoReintegro();
					estadoreintegro.ID = id;
					estadoreintegro.Nombre = nombre;
					estadoreintegro.Descripcion = descripcion;
					estadoreintegro.EstadoAfip = estadoafip;
					return estadoreintegro;
            }catch (Exception e)
				{
					setError(e,_message); 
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
			/// All four values are bound as filters on the dynamic-load procedure, which decides
			/// how each one restricts the rows.
			/// </summary>
			public List<EstadoReintegro> selectBy(int id,string nombre,string descripcion,string estadoafip)
			{
				SqlDataReader dr = null;
            SqlCommand cmd = null;
				// Created before the try so the catch can return it. After a failure partway
				// through reading, it holds the rows already loaded; if the command fails before
				// any row, it is empty.
				List <EstadoReintegro> estadoreintegroList = new List<EstadoReintegro>();
				try
				{
					cmd  = getSqlCommandSP("sp_EstadoReintegroLoadDynamically");
					cmd.Parameters.AddWithValue("@ID",id);
					cmd.Parameters.AddWithValue("@Nombre",nombre);
					cmd.Parameters.AddWithValue("@Descripcion",descripcion);
					cmd.Parameters.AddWithValue("@EstadoAfip",estadoafip);
					dr = cmd.ExecuteReader();
					while(dr.Read())
					{
						EstadoReintegro estadoreintegro = loadEstadoReintegro(dr);
						estadoreintegroList.Add(estadoreintegro);
					}
					return estadoreintegroList;
            }catch (Exception e)
				{
					setError(e,_message); 
               return estadoreintegroList;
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
			/// selecciona todos los elementos de EstadoReintegro
			/// </summary>
			public List<EstadoReintegro> selectAll()
			{
				SqlDataReader dr = null;
            SqlCommand cmd = null;
				List <EstadoReintegro> estadoreintegroList = new List<EstadoReintegro>();
				try
				{
					// The procedure takes no parameters, and each row it yields becomes one
					// entity.
					cmd  = getSqlCommandSP("sp_EstadoReintegroLoadAll");

					dr = cmd.ExecuteReader();
					while(dr.Read())
					{
						EstadoReintegro estadoreintegro = loadEstadoReintegro(dr);
						estadoreintegroList.Add(estadoreintegro);
					}
					return estadoreintegroList;
            }catch (Exception e)
				{
					setError(e,_message); 
               return estadoreintegroList;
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
			/// Borra un elemtno de tabla EstadoReintegro
			/// </summary>
			public int deleteById(int id)
			{
				SqlCommand cmd = null;
				try
				{
					// Only the ID is sent to the delete procedure, and the method returns its
					// affected-row count.
					cmd = getSqlCommandSP("sp_EstadoReintegroDelete");
					cmd.Parameters.AddWithValue("@ID",id);
					return cmd.ExecuteNonQuery();
            }catch (Exception e)
				{
					setError(e,_message); 
               return -1 ;
				}
				finally
				{
					 closeConnection();
					 closeCmd(cmd);
                checkOK();
				}

			}
			/// <summary>
			/// Borra un elemtno de tabla EstadoReintegro
			/// </summary>
			public int delete(EstadoReintegro estadoreintegro)
			{
				SqlCommand cmd = null;
				try
				{
					// Only the ID is sent, so delete(x) behaves like deleteById(x.ID). A null
					// argument throws here and ends in the catch with -1.
					cmd = getSqlCommandSP("sp_EstadoReintegroDelete");
					cmd.Parameters.AddWithValue("@ID",estadoreintegro.ID);
					return cmd.ExecuteNonQuery();
            }catch (Exception e)
				{
					setError(e,_message); 
               return -1 ;
				}
				finally
				{
					 closeConnection();
					 closeCmd(cmd);
                checkOK();
				}

			}
			/// <summary>
			/// Selecciona y retorna un elemento  de la tabla EstadoReintegro
			/// </summary>
			public EstadoReintegro selectById(int id)
			{

				SqlDataReader dr = null;
            SqlCommand cmd = null;
				try
				{
					cmd  = getSqlCommandSP("sp_EstadoReintegroLoadByPrimaryKey");
					cmd.Parameters.AddWithValue("@ID",id);
					dr = cmd.ExecuteReader();
					// Only the first row is loaded and any later rows are ignored. An empty result
					// gives null, and so does an exception.
					if(dr.Read())
					{
						return loadEstadoReintegro(dr);
					}
					return null;
            }catch (Exception e)
				{
					setError(e,_message); 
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
			/// Verifica si existe un elemento en la tabla EstadoReintegro
			/// </summary>
			public bool existById(int id)
			{
				SqlDataReader dr = null;
            SqlCommand cmd = null;
				try
				{
					// Runs the same lookup as selectById but only checks whether a first row
					// exists, without mapping it.
					cmd = getSqlCommandSP("sp_EstadoReintegroLoadByPrimaryKey");
					cmd.Parameters.AddWithValue("@ID",id);
					dr = cmd.ExecuteReader();
					if(dr.Read())
						return true;
					else
						return false;
            }catch (Exception e)
				{
					setError(e,_message); 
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
		    /// Reads the reader's current row by column name. The caller must already have called
		    /// Read and got true, and a missing column makes the indexer throw, which lands in the
		    /// caller's catch.
		    /// </summary>
		    public EstadoReintegro loadEstadoReintegro(SqlDataReader dr)
		    {
                     EstadoReintegro estadoreintegro = new EstadoReintegro();
					 // A DBNull column is skipped, so that property keeps the initial value of the
					 // new object.
					 if(! Convert.IsDBNull(dr["ID"]))
							estadoreintegro.ID = Convert.ToInt32(dr["ID"]);
					 if(! Convert.IsDBNull(dr["Nombre"]))
							estadoreintegro.Nombre = dr["Nombre"].ToString();
					 if(! Convert.IsDBNull(dr["Descripcion"]))
							estadoreintegro.Descripcion = dr["Descripcion"].ToString();
					 if(! Convert.IsDBNull(dr["EstadoAfip"]))
							estadoreintegro.EstadoAfip = dr["EstadoAfip"].ToString();
                     return estadoreintegro;
			}
	}
}
