/*
 * Reads and writes rows of establishment records through stored procedures, mapping each result
 * row into an Establecimientos entity. Every method gets a command from getSqlCommandSP, fills its
 * parameters, executes it, and in a finally block calls closeConnection, closeCmd, closeDataReader
 * where a reader was opened, and then checkOK. Exceptions are not rethrown: they go to setError
 * with _message, and the method returns a fallback value instead (-1, null, false or the list
 * built so far). All row reads pass through loadEstablecimientos. The lookup methods share
 * sp_EstablecimientosLoadDynamically and differ only in which of its nine filter parameters carry
 * a value rather than DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Persistence.Connection;
using System.Data;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA
{
    #region class EstablecimientosDA
	/// <summary>
	///  DataAccess class for Establecimientos	/// </summary>
	public class EstablecimientosDA : DaoBase
	{
		#region DataBase Function
		/// <summary>
		/// 		insert
		/// </summary>
		/// <param name="establecimientos"></param>
		/// <returns>OID del objeto insertado</returns>
		public int insert(Establecimientos establecimientos)
		{
			SqlCommand cmd = null;
		
			try		
			{		
				cmd = getSqlCommandSP("sp_EstablecimientosInsert");
				// The new key comes back in this output parameter, so it is added without a value;
				// after execution its Value holds what the procedure assigned.
				SqlParameter parm = cmd.Parameters.Add("@Generadorid", SqlDbType.Int );
				parm.Direction = System.Data.ParameterDirection.Output;
				
				cmd.Parameters.AddWithValue("@Creadopor",establecimientos.Creadopor);
				cmd.Parameters.AddWithValue("@Creadoel",establecimientos.Creadoel);
				cmd.Parameters.AddWithValue("@Modificadopor",establecimientos.Modificadopor);
				cmd.Parameters.AddWithValue("@Modificadoel",establecimientos.Modificadoel);
				cmd.Parameters.AddWithValue("@Codigo",establecimientos.Codigo);
				cmd.Parameters.AddWithValue("@Razon_Social",establecimientos.Razon_Social);
				cmd.Parameters.AddWithValue("@Prefijo",establecimientos.Prefijo);
				cmd.Parameters.AddWithValue("@Cuit",establecimientos.Cuit);

				// A ReturnValue parameter captures the procedure's RETURN code; its name is not
				// sent as an input, and its Value is only filled once ExecuteNonQuery has
				// finished.
				SqlParameter retVal = cmd.Parameters.Add("@Return" , SqlDbType.Int);
				retVal.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				
				// A positive return code is treated as failure: the error is logged and -1 is
				// returned, and the entity's Generadorid is left untouched. For example, a return
				// code of 1 yields -1, while a return code of 0 with @Generadorid set to 42 goes
				// on to the next step.
				if(Convert.ToInt32(retVal.Value) > 0)
				{
					Logger.Error("Error");
					return -1;
				}

                // The generated key is copied onto the entity passed in, so the caller's object
                // holds its new id. The same value is returned, for example 42.
                establecimientos.Generadorid = Convert.ToInt32(parm.Value);
				return establecimientos.Generadorid;
			}				
			catch(Exception e)		
			{		
				// Any exception, including a database error, is recorded through setError and not
				// rethrown. Control then falls through to the final return -1 after the finally
				// block runs.
				this.setError(e, _message);		
			}			
			finally			
			{		
				this.closeConnection();					
				this.closeCmd(cmd);				
				this.checkOK();			
			}
			
			// Reached only after an exception, because every successful or rejected path has
			// already returned.
			return -1;
		}


		/// <summary>
		/// 		update
		/// </summary>
		/// <param name="establecimientos"></param>
		/// <returns>numero de objetos actualizados</returns>
		public int update(Establecimientos establecimientos)
		{
			SqlCommand cmd = null;
		
			try		
			{		
				// Every column, including Generadorid and the creation fields, is sent from the
				// entity, so the caller must supply a fully populated object and not only the
				// changed fields.
				cmd = getSqlCommandSP("sp_EstablecimientosUpdate");

				cmd.Parameters.AddWithValue("@Generadorid",establecimientos.Generadorid);
				cmd.Parameters.AddWithValue("@Creadopor",establecimientos.Creadopor);
				cmd.Parameters.AddWithValue("@Creadoel",establecimientos.Creadoel);
				cmd.Parameters.AddWithValue("@Modificadopor",establecimientos.Modificadopor);
				cmd.Parameters.AddWithValue("@Modificadoel",establecimientos.Modificadoel);
				cmd.Parameters.AddWithValue("@Codigo",establecimientos.Codigo);
				cmd.Parameters.AddWithValue("@Razon_Social",establecimientos.Razon_Social);
				cmd.Parameters.AddWithValue("@Prefijo",establecimientos.Prefijo);
				cmd.Parameters.AddWithValue("@Cuit",establecimientos.Cuit);

				// The count of affected rows reported by the server is returned; -1 is returned
				// only through the exception path below.
				return cmd.ExecuteNonQuery();			
			}				
			catch(Exception e)		
			{		
				this.setError(e, _message);		
			}			
			finally			
			{		
				this.closeConnection();					
				this.closeCmd(cmd);				
				this.checkOK();			
			}
			
			return -1;
		}

        public List<Establecimientos> selectBy(ICRUD form)
        {
            // Null is tested first so that getID and getID2 are never called on a null form. Each
            // branch returns the result of selectAll.
            if (form == null)
            {
                return selectAll();
            }
            else if (form.getID() == -1 && form.getID2() == -1)
            {
                return selectAll();
            }
            else
            {
                return selectAll();
            }
        }


        public Establecimientos selectFirstByCodigo(int codigo)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            Establecimientos aux = null;
            try
            {
                // Only @Codigo carries a value; the eight other filters are sent as DBNull so that
                // the procedure receives every parameter it declares.
                cmd = getSqlCommandSP("sp_EstablecimientosLoadDynamically");
                cmd.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Razon_Social", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Prefijo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Cuit", System.DBNull.Value);

                dr = cmd.ExecuteReader();

                // At most the first row is mapped, and any further matching rows are ignored. With
                // no match, aux stays null and null is returned.
                if (dr.Read())
                {
                    aux = loadEstablecimientos(dr);
                }
                return aux;
            }
            catch (Exception e)
            {
                // aux is returned as it stands, which is null unless mapping had already completed
                // before the failure.
                this.setError(e, _message);
                return aux;

            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
				this.closeDataReader(dr);
                this.checkOK();

            }
        }


        public List<Establecimientos> selectByCodigo(int codigo)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            // The list is created before the try so the catch can return it. After a failure
            // partway through reading, the caller gets the rows mapped so far with no other signal
            // than setError.
            List<Establecimientos> lista = new List<Establecimientos>();
            try
            {
                cmd = getSqlCommandSP("sp_EstablecimientosLoadDynamically");
                cmd.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Razon_Social", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Prefijo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Cuit", System.DBNull.Value);

                dr = cmd.ExecuteReader();

                // Each matching row becomes one entity, in the order the procedure returns them.
                // No matches gives an empty list, not null.
                while (dr.Read())
                {
                    Establecimientos aux1 = loadEstablecimientos(dr);
                    lista.Add(aux1);
                }
                return lista;
            }
            catch (Exception e)
            {
                this.setError(e, _message);
                return lista;

            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
				this.closeDataReader(dr);
                this.checkOK();

            }
        }


        public bool existByCodigo(int codigo)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstablecimientosLoadDynamically");
                cmd.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Razon_Social", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Prefijo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Cuit", System.DBNull.Value);

                dr = cmd.ExecuteReader();

                // Existence is decided by whether any row comes back. For example, two rows with
                // codigo 5 still give true after reading only the first one; no entity is built.
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                this.setError(e, _message);
                // False is also the result after an exception, so a false answer does not
                // distinguish "not found" from "query failed".
                return false;

            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
				this.closeDataReader(dr);
                this.checkOK();

            }
        }



        public Establecimientos selectFirstBy(int? codigo)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            Establecimientos aux = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstablecimientosLoadDynamically");
                cmd.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
                // A null codigo is sent as DBNull.Value explicitly. In ADO.NET a parameter whose
                // Value is a plain null is treated as not supplied, which would leave the
                // procedure without @Codigo.
                if (!(codigo == null))
                {
                    cmd.Parameters.AddWithValue("@Codigo", codigo);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Codigo", System.DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@Razon_Social", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Prefijo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Cuit", System.DBNull.Value);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    aux = loadEstablecimientos(dr);
                }
                return aux;
            }
            catch (Exception e)
            {
                this.setError(e, _message);
                return aux;

            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
				this.closeDataReader(dr);
                this.checkOK();

            }
        }


        public List<Establecimientos> selectBy(int? codigo)
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;

            List<Establecimientos> lista = new List<Establecimientos>();
            try
            {
                // Same parameter layout as selectFirstBy: a null codigo becomes DBNull, and every
                // matching row is mapped into the list instead of only the first.
                cmd = getSqlCommandSP("sp_EstablecimientosLoadDynamically");
                cmd.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
                if (!(codigo == null))
                {
                    cmd.Parameters.AddWithValue("@Codigo", codigo);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Codigo", System.DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@Razon_Social", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Prefijo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Cuit", System.DBNull.Value);

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Establecimientos aux1 = loadEstablecimientos(dr);
                    lista.Add(aux1);
                }
                return lista;
            }
            catch (Exception e)
            {
                this.setError(e, _message);
                return lista;

            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
				this.closeDataReader(dr);				
                this.checkOK();

            }
        }


        public bool existBy(int? codigo)
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            try
            {
                // Uses the same null-to-DBNull handling of codigo as selectFirstBy; returns true
                // as soon as one row is readable.
                cmd = getSqlCommandSP("sp_EstablecimientosLoadDynamically");
                cmd.Parameters.AddWithValue("@Generadorid", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Creadoel", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadopor", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Modificadoel", System.DBNull.Value);
                if (!(codigo == null))
                {
                    cmd.Parameters.AddWithValue("@Codigo", codigo);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Codigo", System.DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@Razon_Social", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Prefijo", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Cuit", System.DBNull.Value);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                this.setError(e, _message);
                return false;

            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
				this.closeDataReader(dr);				
                this.checkOK();

            }
        }
        #endregion

		/// <summary>
		/// The generadorid argument is not used, because the key is produced by the insert
		/// procedure through the output parameter.
		/// </summary>
		public Establecimientos create(int generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, int codigo, string razon_social, string prefijo, string cuit)
		{
			SqlCommand cmd = null;
		
			try		
			{		
				cmd = getSqlCommandSP("sp_EstablecimientosInsert");
				SqlParameter parm = cmd.Parameters.Add("@Generadorid", SqlDbType.Int );
				parm.Direction = System.Data.ParameterDirection.Output;
				
				cmd.Parameters.AddWithValue("@Creadopor",creadopor);
				cmd.Parameters.AddWithValue("@Creadoel",creadoel);
				cmd.Parameters.AddWithValue("@Modificadopor",modificadopor);
				cmd.Parameters.AddWithValue("@Modificadoel",modificadoel);
				cmd.Parameters.AddWithValue("@Codigo",codigo);
				cmd.Parameters.AddWithValue("@Razon_Social",razon_social);
				cmd.Parameters.AddWithValue("@Prefijo",prefijo);
				cmd.Parameters.AddWithValue("@Cuit",cuit);

				SqlParameter retVal = cmd.Parameters.Add("@Return" , SqlDbType.Int);
				retVal.Direction = ParameterDirection.ReturnValue;
				cmd.ExecuteNonQuery();
				
				// A positive return code logs an error and yields null, matching the failure rule
				// in insert.
				if(Convert.ToInt32(retVal.Value) > 0)
				{
					Logger.Error("Error");
					return null;
				}

                // The created entity is not built from the arguments; it is re-read by its new key
                // with selectById, so the result reflects the row as the database stored it. This
                // lookup runs before this method's finally block.
                return selectById((Convert.ToInt32(parm.Value)));
			}				
			catch(Exception e)		
			{		
				this.setError(e, _message);		
			}			
			finally			
			{		
				this.closeConnection();					
				this.closeCmd(cmd);				
				this.checkOK();			
			}
			
			return null;
		}

        /// <summary>
        /// Every column is used as a filter at once. The value-type arguments cannot be null, so
        /// each of them is always sent as a concrete value.
        /// </summary>
        public List<Establecimientos> selectBy(int generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, int codigo, string razon_social, string prefijo, string cuit)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            List<Establecimientos> lista = new List<Establecimientos>();
            try
            {
                cmd = getSqlCommandSP("sp_EstablecimientosLoadDynamically");
                cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Razon_Social", razon_social);
                cmd.Parameters.AddWithValue("@Prefijo", prefijo);
                cmd.Parameters.AddWithValue("@Cuit", cuit);

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Establecimientos aux1 = loadEstablecimientos(dr);
                    lista.Add(aux1);
                }
                return lista;
            }
            catch (Exception e)
            {
                this.setError(e, _message);
                return lista;

            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
				this.closeDataReader(dr);
                this.checkOK();

            }
        }

		
        public List<Establecimientos> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            List<Establecimientos> lista = new List<Establecimientos>();
            try
            {
                // This procedure takes no parameters and returns every row, each mapped through
                // loadEstablecimientos.
                cmd = getSqlCommandSP("sp_EstablecimientosLoadAll");

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Establecimientos aux1 = loadEstablecimientos(dr);
                    lista.Add(aux1);
                }
                return lista;
            }
            catch (Exception e)
            {
                this.setError(e, _message);
                return lista;

            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
				this.closeDataReader(dr);
                this.checkOK();

            }
        }
		

		
		/// <summary>
		/// Deletes by key alone and returns the affected row count, or -1 after an exception.
		/// </summary>
		public int deleteById(int generadorid)
		{
			SqlCommand cmd = null;
		
			try		
			{		
				cmd = getSqlCommandSP("sp_EstablecimientosDelete");

				cmd.Parameters.AddWithValue("@Generadorid",generadorid);

				return cmd.ExecuteNonQuery();			
			}				
			catch(Exception e)		
			{		
				this.setError(e, _message);		
			}			
			finally			
			{		
				this.closeConnection();					
				this.closeCmd(cmd);				
				this.checkOK();			
			}
			
			return -1;
		}
		
		
		/// <summary>
		/// Only the entity's Generadorid is sent; its other fields play no part in choosing the row
		/// to delete.
		/// </summary>
		public int delete(Establecimientos establecimientos)
		{
			SqlCommand cmd = null;
		
			try		
			{		
				cmd = getSqlCommandSP("sp_EstablecimientosDelete");

				cmd.Parameters.AddWithValue("@Generadorid",establecimientos.Generadorid);

				return cmd.ExecuteNonQuery();			
			}				
			catch(Exception e)		
			{		
				this.setError(e, _message);		
			}			
			finally			
			{		
				this.closeConnection();					
				this.closeCmd(cmd);				
				this.checkOK();			
			}
			
			return -1;
		}
				
	
		public Establecimientos selectById(int generadorid)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
		
			try		
			{		
				// The lookup uses the primary-key procedure and maps at most the first row. A key
				// with no row yields null.
				cmd = getSqlCommandSP("sp_EstablecimientosLoadByPrimaryKey");
			
				cmd.Parameters.AddWithValue("@Generadorid",generadorid);
                
				dr = cmd.ExecuteReader();
				
				if(dr.Read())				
				{							
					return loadEstablecimientos(dr);
				}
				return null;
			}				
			catch(Exception e)		
			{		
				this.setError(e, _message);		
			}			
			finally			
			{		
				this.closeConnection();					
				this.closeCmd(cmd);				
				this.closeDataReader(dr);
                this.checkOK();
			}
			// Reached only when an exception was caught, so a null result covers both a missing
			// key and a failed query.
			return null;
		}
		
		public bool existById(int generadorid)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
		
			try		
			{		
				// Uses the same primary-key procedure as selectById, but only checks whether a row
				// comes back, without mapping it.
				cmd = getSqlCommandSP("sp_EstablecimientosLoadByPrimaryKey");
			
				cmd.Parameters.AddWithValue("@Generadorid",generadorid);
                
				dr = cmd.ExecuteReader();
				
				if(dr.Read())				
				{							
					return true;		
				}
				return false;
			}				
			catch(Exception e)		
			{		
				this.setError(e, _message);		
			}			
			finally			
			{		
				this.closeConnection();					
				this.closeCmd(cmd);				
				this.closeDataReader(dr);
                this.checkOK();
			}
			return false;
		}
		
		
	
	
			
		        
        /// <summary>
        /// Reads columns by name, so every procedure whose rows pass through here must return all
        /// nine columns. A missing column makes the reader indexer throw, and that exception is
        /// caught by the calling method.
        /// </summary>
        public Establecimientos loadEstablecimientos(SqlDataReader dr)
        {
            Establecimientos establecimientos = new Establecimientos();
            
			// Each column is tested for DBNull before conversion. A null column leaves the
			// matching property at whatever a new Establecimientos holds, instead of throwing in
			// Convert.
			if(!Convert.IsDBNull(dr["Generadorid"]))
				establecimientos.Generadorid = Convert.ToInt32(dr["Generadorid"]);
								
			if(!Convert.IsDBNull(dr["Creadopor"]))
				establecimientos.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
								
			if(!Convert.IsDBNull(dr["Creadoel"]))
				establecimientos.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
								
			if(!Convert.IsDBNull(dr["Modificadopor"]))
				establecimientos.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
								
			if(!Convert.IsDBNull(dr["Modificadoel"]))
				establecimientos.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
								
			if(!Convert.IsDBNull(dr["Codigo"]))
				establecimientos.Codigo = Convert.ToInt32(dr["Codigo"]);
								
			if(!Convert.IsDBNull(dr["Razon_Social"]))
				establecimientos.Razon_Social = dr["Razon_Social"].ToString();
								
			if(!Convert.IsDBNull(dr["Prefijo"]))
				establecimientos.Prefijo = dr["Prefijo"].ToString();
								
			if(!Convert.IsDBNull(dr["Cuit"]))
				establecimientos.Cuit = dr["Cuit"].ToString();


            return establecimientos;
        }
        
	}
	#endregion
}
