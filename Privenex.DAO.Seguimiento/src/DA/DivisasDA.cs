/*
 * Reads and writes Divisas records through stored procedures. Each method that runs a command gets
 * it from getSqlCommandSP in DaoBase, fills its parameters from the entity or from the arguments,
 * and executes it. Result rows are mapped by loadDivisas. Cleanup happens in a finally block that
 * closes the connection, the command and any reader, then calls checkOK. closeConnection takes no
 * argument, so the connection it closes lives in the base class rather than in the method. Catch
 * blocks pass the exception to setError and then yield -1, null, false or the list read so far.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using System.Windows.Forms;
using System.Data;

namespace Privenex.DAO.Seguimiento.DA
{
    public class DivisasDA : DaoBase
    {

        /// <summary>
        /// Sends every field of divisas to sp_DivisasInsert and reports the procedure's RETURN
        /// value, not a row count. A RETURN of 0 or below passes through unchanged, while a
        /// positive value is logged and turned into -1; for example, RETURN 0 yields 0 and RETURN 2
        /// yields -1. A null divisas throws inside the try, so it also ends in setError and -1.
        /// </summary>
        public int insert(Divisas divisas)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DivisasInsert");
                cmd.Parameters.AddWithValue("@ID", divisas.ID);
                cmd.Parameters.AddWithValue("@Descripcion", divisas.Descripcion);
                cmd.Parameters.AddWithValue("@Cambio", divisas.Cambio);
                cmd.Parameters.AddWithValue("@SimboloMoneda", divisas.SimboloMoneda);
                cmd.Parameters.AddWithValue("@ReferenciaCultural", divisas.ReferenciaCultural);
                cmd.Parameters.AddWithValue("@ISOMoneda", divisas.ISOMoneda);
                // Because the parameter's Direction is ReturnValue, SqlClient fills it from the
                // procedure's RETURN statement, whatever name it is given.
                SqlParameter sqlParameter= cmd.Parameters.Add("@Return", SqlDbType.Int);
                sqlParameter.Direction = ParameterDirection.ReturnValue;
                
                cmd.ExecuteNonQuery();                
                // The RETURN value is only filled in once ExecuteNonQuery has finished, so it is
                // read after the call.
                if( Convert.ToInt32(sqlParameter.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }   
                return Convert.ToInt32(sqlParameter.Value);
            }
            catch (Exception ex)
            {
                setError(ex, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Reached only when an exception went to the catch block, after the finally cleanup
            // has run.
            return -1;
        }





        /// <summary>
        /// Passes every field, ID included, to sp_DivisasUpdate and returns the rows-affected count
        /// from ExecuteNonQuery, so 0 can mean no row matched. After an exception, the return that
        /// follows the finally block gives -1. If the procedure sets NOCOUNT ON, ExecuteNonQuery
        /// itself also returns -1.
        /// </summary>
        public int update(Divisas divisas)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DivisasUpdate");
                cmd.Parameters.AddWithValue("@ID", divisas.ID);
                cmd.Parameters.AddWithValue("@Descripcion", divisas.Descripcion);
                cmd.Parameters.AddWithValue("@Cambio", divisas.Cambio);
                cmd.Parameters.AddWithValue("@SimboloMoneda", divisas.SimboloMoneda);
                cmd.Parameters.AddWithValue("@ReferenciaCultural", divisas.ReferenciaCultural);
                cmd.Parameters.AddWithValue("@ISOMoneda", divisas.ISOMoneda);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, _message);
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
        /// Every branch ends in selectAll, so whatever form holds, the result is the full list. The
        /// null test must come first because the next condition calls methods on form.
        /// </summary>
        public List<Divisas> selectBy(ICRUD form)
        {
            if (form == null)
                return selectAll();

            if (form.getID() == -1 && form.getID2() == -1)
                return selectAll();

            return selectAll();
        }



        public static List<Divisas> selectBy(int id1, int id2)
        {
            return null;
        }




        public Divisas searchFirstByID(string id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            Divisas divisas = null;
            try
            {
                // Every search method passes all six parameters to sp_DivisasLoadSearch. The ones
                // this method does not filter on are sent as DBNull.Value rather than omitted.
                cmd = getSqlCommandSP("sp_DivisasLoadSearch");
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                cmd.Parameters.AddWithValue("@Cambio", DBNull.Value);
                cmd.Parameters.AddWithValue("@SimboloMoneda", DBNull.Value);
                cmd.Parameters.AddWithValue("@ReferenciaCultural", DBNull.Value);
                cmd.Parameters.AddWithValue("@ISOMoneda", DBNull.Value);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                    divisas = loadDivisas(dr);
                return divisas;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return divisas;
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
        /// Same query as searchFirstByID, but every returned row is mapped and collected. The list
        /// is created before the try, so the result is never null, and a failure partway through
        /// still returns the rows already read.
        /// </summary>
        public List<Divisas> searchByID(string id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Divisas> divisas_List = new List<Divisas>();
            try
            {
                cmd = getSqlCommandSP("sp_DivisasLoadSearch");
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                cmd.Parameters.AddWithValue("@Cambio", DBNull.Value);
                cmd.Parameters.AddWithValue("@SimboloMoneda", DBNull.Value);
                cmd.Parameters.AddWithValue("@ReferenciaCultural", DBNull.Value);
                cmd.Parameters.AddWithValue("@ISOMoneda", DBNull.Value);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Divisas divisas = loadDivisas(dr);
                    divisas_List.Add(divisas);
                }
                return divisas_List;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return divisas_List;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }



        public Divisas searchFirstByDescripcion(string descripcion)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            Divisas divisas = null;
            try
            {
                cmd = getSqlCommandSP("sp_DivisasLoadSearch");
                cmd.Parameters.AddWithValue("@ID", DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@Cambio", DBNull.Value);
                cmd.Parameters.AddWithValue("@SimboloMoneda", DBNull.Value);
                cmd.Parameters.AddWithValue("@ReferenciaCultural", DBNull.Value);
                cmd.Parameters.AddWithValue("@ISOMoneda", DBNull.Value);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                    divisas = loadDivisas(dr);
                return divisas;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return divisas;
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
        /// List form of searchFirstByDescripcion. A failure after some rows were read returns those
        /// rows.
        /// </summary>
        public List<Divisas> searchByDescripcion(string descripcion)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Divisas> divisas_List = new List<Divisas>();
            try
            {
                cmd = getSqlCommandSP("sp_DivisasLoadSearch");
                cmd.Parameters.AddWithValue("@ID", DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@Cambio", DBNull.Value);
                cmd.Parameters.AddWithValue("@SimboloMoneda", DBNull.Value);
                cmd.Parameters.AddWithValue("@ReferenciaCultural", DBNull.Value);
                cmd.Parameters.AddWithValue("@ISOMoneda", DBNull.Value);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Divisas divisas = loadDivisas(dr);
                    divisas_List.Add(divisas);
                }
                return divisas_List;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return divisas_List;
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
        /// Sends both id and descripcion to the search procedure and keeps only the first row. How
        /// the two filters combine is decided by the procedure.
        /// </summary>
        public Divisas searchFirstBy(string id, string descripcion)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            Divisas divisas = null;
            try
            {
                cmd = getSqlCommandSP("sp_DivisasLoadSearch");
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@Cambio", DBNull.Value);
                cmd.Parameters.AddWithValue("@SimboloMoneda", DBNull.Value);
                cmd.Parameters.AddWithValue("@ReferenciaCultural", DBNull.Value);
                cmd.Parameters.AddWithValue("@ISOMoneda", DBNull.Value);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                    divisas = loadDivisas(dr);
                return divisas;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return divisas;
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
        /// List form of searchFirstBy. An empty list means either no match or a failure before the
        /// first row was read.
        /// </summary>
        public List<Divisas> searchBy(string id, string descripcion)
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            List<Divisas> divisas_List = new List<Divisas>();
            try
            {
                cmd = getSqlCommandSP("sp_DivisasLoadSearch");
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@Cambio", DBNull.Value);
                cmd.Parameters.AddWithValue("@SimboloMoneda", DBNull.Value);
                cmd.Parameters.AddWithValue("@ReferenciaCultural", DBNull.Value);
                cmd.Parameters.AddWithValue("@ISOMoneda", DBNull.Value);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Divisas divisas = loadDivisas(dr);
                    divisas_List.Add(divisas);
                }
                return divisas_List;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return divisas_List;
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
        /// Runs the same procedure as insert, but takes the fields as separate arguments. It hands
        /// back a new Divisas holding them instead of the RETURN value, and any exception also
        /// gives null.
        /// </summary>
        public Divisas create(string id, string descripcion, decimal cambio, string simbolomoneda, string referenciacultural, string isomoneda)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DivisasInsert");
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@Cambio", cambio);
                cmd.Parameters.AddWithValue("@SimboloMoneda", simbolomoneda);
                cmd.Parameters.AddWithValue("@ReferenciaCultural", referenciacultural);
                cmd.Parameters.AddWithValue("@ISOMoneda", isomoneda);
                SqlParameter sqlParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                sqlParameter.Direction = ParameterDirection.ReturnValue;
                // A positive return value from the procedure means the row was rejected, and null
                // is returned. Otherwise the returned object is built from the arguments, not read
                // back from the database.
                cmd.ExecuteNonQuery();
                if (Convert.ToInt32(sqlParameter.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }
                Divisas divisas = new Divisas();
                divisas.ID = id;
                divisas.Descripcion = descripcion;
                divisas.Cambio = cambio;
                divisas.SimboloMoneda = simbolomoneda;
                divisas.ReferenciaCultural = referenciacultural;
                divisas.ISOMoneda = isomoneda;
                return divisas;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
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
        /// Calls sp_DivisasLoadDynamically with all six values. Because cambio is a non-nullable
        /// decimal, it is always sent as a number: a caller cannot leave it out, and 0 goes as 0,
        /// not DBNull.
        /// </summary>
        public List<Divisas> selectBy(string id, string descripcion, decimal cambio, string simbolomoneda, string referenciacultural, string isomoneda)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Divisas> divisas_List = new List<Divisas>();
            try
            {
                cmd = getSqlCommandSP("sp_DivisasLoadDynamically");
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@Cambio", cambio);
                cmd.Parameters.AddWithValue("@SimboloMoneda", simbolomoneda);
                cmd.Parameters.AddWithValue("@ReferenciaCultural", referenciacultural);
                cmd.Parameters.AddWithValue("@ISOMoneda", isomoneda);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Divisas divisas = loadDivisas(dr);
                    divisas_List.Add(divisas);
                }
                return divisas_List;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return divisas_List;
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
        /// Loads every row through sp_DivisasLoadAll, which takes no parameters; selectBy(ICRUD)
        /// relies on it. An empty list means either no rows or a failure before the first row was
        /// read.
        /// </summary>
        public List<Divisas> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Divisas> divisas_List = new List<Divisas>();
            try
            {
                cmd = getSqlCommandSP("sp_DivisasLoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Divisas divisas = loadDivisas(dr);
                    divisas_List.Add(divisas);
                }
                return divisas_List;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return divisas_List;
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
        /// Deletes by key and returns the rows affected, which is 0 when no row had that ID; after
        /// an exception it returns -1.
        /// </summary>
        public int deleteById(string id)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DivisasDelete");
                cmd.Parameters.AddWithValue("@ID", id);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, _message);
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
        /// Only divisas.ID is used, so the other fields may hold anything. A null divisas throws
        /// inside the try and ends as -1.
        /// </summary>
        public int delete(Divisas divisas)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DivisasDelete");
                cmd.Parameters.AddWithValue("@ID", divisas.ID);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, _message);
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
        /// Looks up one row by primary key through sp_DivisasLoadByPrimaryKey. Null means either no
        /// row or a failure.
        /// </summary>
        public Divisas selectById(string id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DivisasLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@ID", id);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return loadDivisas(dr);
                }
                return null;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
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
        /// Runs the same primary-key procedure as selectById but only checks whether a row came
        /// back, without mapping it. A failure also returns false, so false does not prove the ID
        /// is unused.
        /// </summary>
        public bool existById(string id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            
            try
            {
                cmd = getSqlCommandSP("sp_DivisasLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@ID", id);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                    return true;

                return false;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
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
        /// Maps the reader's current row, so the caller must already have called Read() and got
        /// true. Each column is read by name. A NULL column leaves that property as the new Divisas
        /// sets it, and a missing column makes the indexer throw, which the calling method's catch
        /// receives.
        /// </summary>
        public Divisas loadDivisas(SqlDataReader dr)
        {
            Divisas divisas = new Divisas();

            if (!Convert.IsDBNull(dr["ID"])) divisas.ID = dr["ID"].ToString();

            if (!Convert.IsDBNull(dr["Descripcion"])) divisas.Descripcion = dr["Descripcion"].ToString();

            // Convert.ToDecimal accepts any numeric column type here; a value that cannot be
            // converted throws.
            if (!Convert.IsDBNull(dr["Cambio"])) divisas.Cambio = Convert.ToDecimal(dr["Cambio"]);

            if (!Convert.IsDBNull(dr["SimboloMoneda"])) divisas.SimboloMoneda = dr["SimboloMoneda"].ToString();

            if (!Convert.IsDBNull(dr["ReferenciaCultural"])) divisas.ReferenciaCultural = dr["ReferenciaCultural"].ToString();

            if (!Convert.IsDBNull(dr["ISOMoneda"])) divisas.ISOMoneda = dr["ISOMoneda"].ToString();


            return divisas;
        }
    }
}
