/*
 * Reads and writes rows that pair a ParentId with an IdSeguimiento, using stored procedures and
 * one SqlCommand per call. Each public method gets a command for a named procedure from the
 * inherited getSqlCommandSP. It binds the two key values, executes the command, and in finally
 * passes the connection, command and any reader to the base class's close helpers before calling
 * checkOK. Read methods turn each row into an entity through loadSeguimientoRelaciones. Exceptions
 * raised in a method's try block go to setError with the inherited _message, and the method then
 * returns -1, false, null or the list built so far.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Privenex.Persistence.Connection;
using Privenex.Util.Log;
using Privenex.Util.Crud;

using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Keeps no fields of its own. Every method builds and releases its own command, so calls do
    /// not depend on one another or on call order. It uses the members inherited from DaoBase:
    /// getSqlCommandSP, setError, _message, checkOK and the close helpers.
    /// </summary>
    public class SeguimientoRelacionesDA : DaoBase
    {
          
      /// <summary>
      /// Sends both key values to the insert procedure and reads the procedure's RETURN value
      /// through a ReturnValue parameter. A positive return counts as failure: it is logged and -1
      /// is returned, so a procedure returning 1 yields -1. A return of zero or below is passed
      /// back unchanged, so 0 yields 0. A null entity throws when its properties are read inside
      /// the try, which also ends in -1.
      /// </summary>
      public int insert(SeguimientoRelaciones seguimientorelaciones)
		  {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoRelacionesInsert");
						cmd.Parameters.AddWithValue("@ParentId", seguimientorelaciones.ParentId);
						cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientorelaciones.IdSeguimiento);

                // The ReturnValue parameter's Value is filled only after ExecuteNonQuery
                // completes, so it must be read after that call and not before.
                SqlParameter myReturn = cmd.Parameters.Add("@Return", SqlDbType.Int); myReturn.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                 if(Convert.ToInt32(myReturn.Value) > 0)
                 { Logger.Error("Error");  return -1;}
                 return Convert.ToInt32(myReturn.Value);

            }
            catch (Exception e)
            {
                // The exception goes to setError along with the inherited _message, and the caller
                // only sees -1. The same -1 appears when the procedure reports a positive return.
                setError(e, _message);
                return -1;
            }
            finally
            {
                // Runs on every path, including the early return for a positive procedure result
                // and the catch. The connection and command are released whether the insert
                // succeeded, was rejected or threw, and checkOK comes last.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }

        }
		      /// <summary>
		      /// Runs the update procedure with the entity's two key values.
		      /// </summary>
		      public int update(SeguimientoRelaciones seguimientorelaciones)
			  {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoRelacionesUpdate");
						cmd.Parameters.AddWithValue("@ParentId", seguimientorelaciones.ParentId);
						cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientorelaciones.IdSeguimiento);

                // Returns the count that ExecuteNonQuery reports for the procedure. -1 comes from
                // the catch when anything in the try throws, including a null entity.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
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

        /// <summary>
        /// Every branch returns selectAll(): a null form, a form with either ID set and a form with
        /// both IDs at -1. The form never narrows the result, and the result is the full load-all
        /// list.
        /// </summary>
        public List<SeguimientoRelaciones> selectBy(Privenex.Util.Crud.ICRUD form)
        {
            if (form == null)
            {
                return selectAll();
            }
            if (form.getID() != -1 || form.getID2() != -1)
            {
                return selectAll();
            }


            return selectAll();
            
        }
		
		      /// <summary>
		      /// Returns the first row whose lookup was made by ParentId alone, or null.
		      /// </summary>
		      public SeguimientoRelaciones selectFirstByParentId(int parentid)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            SeguimientoRelaciones seguimientorelaciones = null;
		
            try
            {
			cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadDynamically");
				cmd.Parameters.AddWithValue("@ParentId", parentid);
				// DBNull.Value is sent so the procedure receives SQL NULL for IdSeguimiento. The
				// same LoadDynamically procedure serves every lookup below, with any key not in
				// use sent as NULL.
				cmd.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
						
                
			   dr = cmd.ExecuteReader();
                // Only the first row is read. With no rows the result is null, the same value
                // returned after an exception, so the two cases differ only in whether setError
                // was called.
                if (dr.Read())
                {
                    seguimientorelaciones = loadSeguimientoRelaciones(dr);
				
                }
                return seguimientorelaciones;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return seguimientorelaciones;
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
		      /// Returns every row from the ParentId-only lookup, as a list that is never null.
		      /// </summary>
		      public List<SeguimientoRelaciones> selectByParentId(int parentid)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoRelaciones> list = new List<SeguimientoRelaciones>();
		
            try
            {
			
			
			cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadDynamically");
				cmd.Parameters.AddWithValue("@ParentId", parentid);
				cmd.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
						
                
				dr = cmd.ExecuteReader();
                // If a row fails to map partway through, the catch returns the list with the rows
                // already added, not an empty list.
                while (dr.Read())
                {
                    SeguimientoRelaciones seguimientorelaciones = loadSeguimientoRelaciones(dr);
                    list.Add(seguimientorelaciones);
					
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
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
		
		         /// <summary>
		         /// Reports whether the ParentId-only lookup returns at least one row. The row's
		         /// columns are never read.
		         /// </summary>
		         public bool existByParentId(int parentid)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
		        try
            {
			 cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadDynamically");
				cmd.Parameters.AddWithValue("@ParentId", parentid);
				cmd.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
						
                
			   dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
				
                }
                else
                {
                    // No rows gives false, and so does a caught exception, so false alone does not
                    // mean the lookup succeeded.
                    return false;
                }
            }
            catch (Exception e)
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
		
		      /// <summary>
		      /// Mirror of selectFirstByParentId with the roles swapped: IdSeguimiento is bound and
		      /// ParentId is sent as SQL NULL. Returns the first mapped row, or null when there are
		      /// no rows or an exception is caught.
		      /// </summary>
		      public SeguimientoRelaciones selectFirstByIdSeguimiento(int idseguimiento)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            SeguimientoRelaciones seguimientorelaciones = null;
		
            try
            {
			cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadDynamically");
				cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
						
                
			   dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    seguimientorelaciones = loadSeguimientoRelaciones(dr);
				
                }
                return seguimientorelaciones;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return seguimientorelaciones;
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
		      /// Mirror of selectByParentId for IdSeguimiento. It returns a list that is never null
		      /// and may hold only part of the rows if mapping throws partway.
		      /// </summary>
		      public List<SeguimientoRelaciones> selectByIdSeguimiento(int idseguimiento)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoRelaciones> list = new List<SeguimientoRelaciones>();
		
            try
            {
			
			
			cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadDynamically");
				cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
						
                
				dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoRelaciones seguimientorelaciones = loadSeguimientoRelaciones(dr);
                    list.Add(seguimientorelaciones);
					
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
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
		
		         /// <summary>
		         /// True when the IdSeguimiento-only lookup yields a row. False both for no rows
		         /// and for a caught exception.
		         /// </summary>
		         public bool existByIdSeguimiento(int idseguimiento)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
		        try
            {
			 cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadDynamically");
				cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
						
                
			   dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
				
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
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
		
									
		//selectFirstBy For Select
         public SeguimientoRelaciones selectFirstBy(int? parentid,int? idseguimiento)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            SeguimientoRelaciones seguimientorelaciones = null;
		
            try
            {
			cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadDynamically");
						// A null argument is sent as DBNull.Value rather than passed on as null. A
						// parameter whose Value is C# null is not sent to the server, while
						// DBNull.Value arrives as SQL NULL. With both arguments null, both keys go
						// as NULL.
						if (parentid == null)
					{
					cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
					}
					else
					{
					cmd.Parameters.AddWithValue("@ParentId", parentid);
					}
			
												if (idseguimiento == null)
					{
					cmd.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
					}
					else
					{
					cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
					}
			
							
				
			   dr = cmd.ExecuteReader();
                // Only the first row is mapped; the result is null when there are no rows or an
                // exception is caught.
                if (dr.Read())
                {
                    seguimientorelaciones = loadSeguimientoRelaciones(dr);
				
                }
                return seguimientorelaciones;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return seguimientorelaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }
		
        //selectBy For Select
         public List<SeguimientoRelaciones> selectBy( int? parentid,int? idseguimiento)
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;

            // A call with two plain int arguments binds to the selectBy(int, int) overload further
            // down, not this one. This overload is chosen when an argument is typed int? or is the
            // null literal, for example selectBy(4, null).
            List<SeguimientoRelaciones> list = new List<SeguimientoRelaciones>();

            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadDynamically");

				if (parentid == null)
				{
	                cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
                }
                else
				{
                    cmd.Parameters.AddWithValue("@ParentId", parentid);
				}
				
				if (idseguimiento == null)
				{
	                cmd.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
                }
                else
				{
                    cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				}
				
		

                // Each row becomes an entity in reader order. The list is returned as filled so
                // far if anything throws.
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                   SeguimientoRelaciones seguimientorelaciones = loadSeguimientoRelaciones(dr);
                   list.Add(seguimientorelaciones);

                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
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
		   //existBy for select
         public bool existBy(int? parentid,int? idseguimiento)
        {
           SqlCommand cmd = null;
           SqlDataReader dr = null;

            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadDynamically");

				if (parentid == null)
				{
	                cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
                }
                else
				{
                    cmd.Parameters.AddWithValue("@ParentId", parentid);
				}
				
				if (idseguimiento == null)
				{
	                cmd.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
                }
                else
				{
                    cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
				}
				
		

                // Only whether a first row exists matters. A caught exception also gives false,
                // the same as no match.
                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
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
		
		
		      /// <summary>
		      /// Inserts the link and returns a new entity built from the arguments, not read back
		      /// from the database. As in insert, a positive return value from the procedure counts
		      /// as failure. Returns null on failure or exception.
		      /// </summary>
		      public SeguimientoRelaciones create(int parentid, int idseguimiento)
		  {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoRelacionesInsert");
				cmd.Parameters.AddWithValue("@ParentId", parentid);
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);

                SqlParameter myReturn = cmd.Parameters.Add("@Return", SqlDbType.Int); myReturn.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                if(Convert.ToInt32(myReturn.Value) > 0)
                { Logger.Error("Error");  return null;}
				
				SeguimientoRelaciones seguimientorelaciones = new SeguimientoRelaciones();
				seguimientorelaciones.ParentId = parentid;
				seguimientorelaciones.IdSeguimiento = idseguimiento;
						
                 return seguimientorelaciones;

            }
            catch (Exception e)
            {
                setError(e, _message);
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
		       /// Both keys are always bound here, so neither goes to the procedure as NULL. For
		       /// example, selectBy(3, 7) passes ParentId 3 and IdSeguimiento 7 to LoadDynamically
		       /// and collects every row it returns.
		       /// </summary>
		       public List<SeguimientoRelaciones> selectBy(int parentid, int idseguimiento)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoRelaciones> list = new List<SeguimientoRelaciones>();

            try
            {
			
			cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadDynamically");
						cmd.Parameters.AddWithValue("@ParentId", parentid);
				cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
								   dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoRelaciones seguimientorelaciones = loadSeguimientoRelaciones(dr);
                    list.Add(seguimientorelaciones);

                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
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
		
			 /// <summary>
			 /// Calls the load-all procedure with no parameters and maps every row. This is also
			 /// the result selectBy(ICRUD) gives for any form.
			 /// </summary>
			 public List<SeguimientoRelaciones> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoRelaciones> list = new List<SeguimientoRelaciones>();

            try
            {
			cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadAll");
				dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoRelaciones seguimientorelaciones = loadSeguimientoRelaciones(dr);
                    list.Add(seguimientorelaciones);

                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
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
		
		

        /// <summary>
        /// Uses the same delete procedure as delete, but takes the two key values directly instead
        /// of from an entity.
        /// </summary>
        public int deleteById(int parentid, int idseguimiento)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoRelacionesDelete");
							cmd.Parameters.AddWithValue("@ParentId", parentid);
							cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);

                // Returns the count ExecuteNonQuery reports, or -1 from the catch.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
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

        /// <summary>
        /// Reads the key from the entity. A null entity throws when its properties are read inside
        /// the try, so the caller gets -1 and the exception goes to setError.
        /// </summary>
        public int delete(SeguimientoRelaciones seguimientorelaciones)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoRelacionesDelete");
						cmd.Parameters.AddWithValue("@ParentId", seguimientorelaciones.ParentId);
						cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientorelaciones.IdSeguimiento);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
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

        /// <summary>
        /// Looks up both keys through the primary-key procedure rather than LoadDynamically. It
        /// returns the first mapped row, or null when there is no row or an exception is caught.
        /// </summary>
        public SeguimientoRelaciones selectById(int parentid, int idseguimiento)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadByPrimaryKey");
					cmd.Parameters.AddWithValue("@ParentId", parentid);
					cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);

                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // The entity is fully built from the reader before finally closes it, so the
                    // returned object does not need the reader to stay open.
                    return loadSeguimientoRelaciones(dr);
                }
                return null;
            }
            catch (Exception e)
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
		
		     /// <summary>
		     /// Same query as selectById, but it only reports whether a row came back. A caught
		     /// exception also yields false.
		     /// </summary>
		     public bool existById(int parentid, int idseguimiento)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoRelacionesLoadByPrimaryKey");
					cmd.Parameters.AddWithValue("@ParentId", parentid);
					cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);

                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                      return true;
                }
                return false;
            }
            catch (Exception e)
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

        /// <summary>
        /// Maps the reader's current row into a new entity by column name, so the reader must
        /// already sit on a row after a Read that returned true. A DBNull column leaves that
        /// property as the new entity has it. Other values go through Convert.ToInt32, so a numeric
        /// column of another type is converted. There is no try here: a missing column or failed
        /// conversion throws to the caller, and every caller in this class calls it inside its own
        /// try.
        /// </summary>
        public SeguimientoRelaciones loadSeguimientoRelaciones(SqlDataReader dr)
        {

            SeguimientoRelaciones seguimientorelaciones = new SeguimientoRelaciones();
                if (!Convert.IsDBNull(dr["ParentId"]))
                {
                    seguimientorelaciones.ParentId = Convert.ToInt32(dr["ParentId"]);
                }
                if (!Convert.IsDBNull(dr["IdSeguimiento"]))
                {
                    seguimientorelaciones.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                }

return seguimientorelaciones;
        }


        
    }
}
