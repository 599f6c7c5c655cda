/*
 * Reads and writes CondicionVenta records, each with an Id, a Codigo and a Descripcion, almost
 * entirely through SQL Server stored procedures. The data methods share one shape: getSqlCommandSP
 * builds the command, parameters are added, the command runs, and loadCondicionVenta maps each
 * returned row. A finally block then calls closeConnection, closeCmd, closeDataReader for readers,
 * and checkOK last, all inherited from DaoBase. Exact lookups go to
 * sp_CondicionVentaLoadDynamically and the search variants go to sp_CondicionVentaLoadSearch, with
 * unused filters sent as DBNull. create inserts a row and then reads it back through selectById.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using Privenex.Persistence.Connection;
using Log = Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Data access for CondicionVenta, mostly through stored procedures. Failures go through
    /// setError and the methods return -1, null, false or a partial list.
    /// </summary>
    public class CondicionVentaDA : DaoBase {

        /// <summary>
        /// Returns the new Id, or -1 when the procedure's return value is above zero or an
        /// exception occurs. Only on success is Id written back to the argument.
        /// </summary>
        public int insert(CondicionVenta condicionventa)
        {
            // cmd starts as null outside the try so the finally block can reach it; if
            // getSqlCommandSP throws, closeCmd is handed null.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaInsert");

                // @Id is an output parameter, so the caller's condicionventa.Id is never sent. The
                // procedure supplies the new key, and it can be read only after ExecuteNonQuery.
                SqlParameter param_Id= cmd.Parameters.Add("@Id", SqlDbType.Int);
                param_Id.Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@Codigo", condicionventa.Codigo);
                cmd.Parameters.AddWithValue("@Descripcion", condicionventa.Descripcion);
                // The procedure's RETURN value signals failure when it is above zero; the name
                // @Return is not passed as an input.
                SqlParameter paramReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                // A SQL Server procedure with no explicit RETURN yields 0, and a negative value
                // also counts as success here. For example, RETURN 1 makes the method return -1,
                // while RETURN -5 lets it go on and read @Id.
                paramReturn.Direction = ParameterDirection.ReturnValue;
                // Output and return values are filled in only once the command has run, so both
                // reads must come after this call.
                cmd.ExecuteNonQuery();
                // The output @Id is read only after this check, so a failed insert never
                // overwrites condicionventa.Id.
                if (Convert.ToInt32(paramReturn.Value)>0){
                    // Only a fixed text is logged on this path, and setError is not called, so a
                    // rejected insert is reported differently from one that throws.
                    Log.Logger.Error("Error");
                    return -1;
                }
                   
                // If the procedure leaves @Id unset, its Value is DBNull and Convert.ToInt32
                // throws InvalidCastException. The catch then turns that into -1, with
                // condicionventa.Id left unchanged.
                condicionventa.Id= Convert.ToInt32(param_Id.Value); 
                return condicionventa.Id;
            }
                catch (Exception e)
            {
                // After setError, control leaves the catch and reaches the final return -1 once
                // the finally block has run.
                setError(e, this._message);
               
            }
            finally
            {
                // The finally block runs on every path, including the early returns inside the
                // try, so the cleanup happens once per call whatever the outcome.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Reached only from the catch, because both paths through the try return earlier.
            return -1;
        }

        /// <summary>
        /// Returns the rows-affected count from ExecuteNonQuery. If the procedure runs SET NOCOUNT
        /// ON, that count is -1 even on success, the same value used for failure.
        /// </summary>
        public int update(CondicionVenta condicionventa)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaUpdate");
                      

                // The Id is sent as it stands, with no check that it refers to an existing row.
                // With a null argument, this line throws NullReferenceException, which the catch
                // turns into -1.
                cmd.Parameters.AddWithValue("@Id", condicionventa.Id);
                cmd.Parameters.AddWithValue("@Codigo", condicionventa.Codigo);
                cmd.Parameters.AddWithValue("@Descripcion", condicionventa.Descripcion);
                // The count reports the rows the procedure changed, so an Id that matches nothing
                // gives 0 when NOCOUNT is off.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                setError(e, this._message);
                
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Reached only after the catch has run setError.
            return -1;
        }


        /// <summary>
        /// Every branch returns selectAll, so the form's contents never change the result.
        /// </summary>
        public List<CondicionVenta> selectBy(ICRUD form)
        {
            // There is no try here, unlike the other methods, so an exception thrown by form.getID
            // or form.getID2 reaches the caller instead of going through setError.
            if (form == null)
            {
                return selectAll();
            }
            else if (form.getID() != -1 || form.getID2() != -1)
            {
                // With a non-null form, getID is always called, and getID2 only when getID returns
                // -1, because || stops early.
                return selectAll();
            }
            else
            {
                 return selectAll();
            }
        }//end method

        /*****************************
         * 
         * FILTRO DINAMICOS (BY)
         * 
         * 
         ****************************/

        public CondicionVenta selectFirstByCodigo(string codigo) 
        {
            // dr, cmd and the result are declared before the try so the catch can return the
            // result and the finally block can close whatever was opened.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            CondicionVenta condicionventa = null;
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadDynamically");
                // DBNull for @Id and @Descripcion leaves those filters unset. A null codigo is not
                // converted, and ADO.NET then treats @Codigo as not supplied, so either the
                // procedure's own default applies or the call fails and null comes back.
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);

                dr = cmd.ExecuteReader();

                // Only the first row is mapped; any further matches are ignored, and which row
                // comes first depends on the procedure's ordering.
                if (dr.Read())
                {
                    condicionventa = loadCondicionVenta(dr);
                }
                return condicionventa;
            }
            catch (Exception e)
            {
                setError(e, this._message);
                // condicionventa is assigned only after loadCondicionVenta returns, so an
                // exception on the way always leads to null here.
                return condicionventa;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                // dr is still null when ExecuteReader was never reached, for example when building
                // the command failed.
                closeDataReader(dr);
                checkOK();
            }
        }

        /// <summary>
        /// Same query as selectFirstByCodigo, but returns every row; the list is empty, not null,
        /// on no match or error.
        /// </summary>
        public List<CondicionVenta> selectByCodigo(string codigo) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // The list is created before the try, so a failure mid-read returns the rows already
            // loaded. For example, an exception while mapping the third row leaves a list of two.
            List<CondicionVenta> list = new List<CondicionVenta>();
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);

                dr = cmd.ExecuteReader();

                // Each row is mapped separately and appended, so the list keeps the order in which
                // the procedure returns rows.
                while (dr.Read())
                {
                    CondicionVenta condicionventa = loadCondicionVenta(dr);
                    list.Add(condicionventa);
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// True when the exact-code query returns at least one row; false both on no match and on
        /// error.
        /// </summary>
        public bool existByCodigo(string codigo) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);

                dr = cmd.ExecuteReader();

                // The row is not mapped; one successful Read is enough to answer the question.
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// Identical to selectFirstByCodigo.
        /// </summary>
        public CondicionVenta selectFirstBy(string codigo) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            CondicionVenta condicionventa = null;
            try
            {
                // Same procedure and parameters as selectFirstByCodigo, so the two methods always
                // return the same result for the same codigo.
                cmd = getSqlCommandSP("sp_CondicionVentaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    condicionventa = loadCondicionVenta(dr);
                }
                return condicionventa;
            }
            catch (Exception e)
            {
                setError(e, this._message);
                return condicionventa;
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
        /// Identical to selectByCodigo.
        /// </summary>
        public  List<CondicionVenta> selectBy(string codigo) 
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            List<CondicionVenta> list = new List<CondicionVenta>();
            try
            {
                // Same call as selectByCodigo; an error here also yields whatever rows were read
                // before it.
                cmd = getSqlCommandSP("sp_CondicionVentaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CondicionVenta condicionventa = loadCondicionVenta(dr);
                    list.Add(condicionventa);
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// Identical to existByCodigo.
        /// </summary>
        public bool existBy(string codigo) 
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            try
            {
                List<CondicionVenta> list = new List<CondicionVenta>();
                // Same query as existByCodigo, so both give the same answer for the same codigo.
                cmd = getSqlCommandSP("sp_CondicionVentaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /*********************************************************************************
        *METODOS DINAMICOS CON COMPARACION LIKE
        * 
          ********************************************************************************/

        public CondicionVenta searchFirstByCodigo(string codigo) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            CondicionVenta condicionventa = null;
            try
            {
                // The parameters match the exact lookup one for one; only the procedure differs,
                // so the matching rule for codigo is decided entirely inside
                // sp_CondicionVentaLoadSearch.
                cmd = getSqlCommandSP("sp_CondicionVentaLoadSearch");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    condicionventa = loadCondicionVenta(dr);
                }
                return condicionventa;
            }
            catch (Exception e)
            {
                setError(e, this._message);
                return condicionventa;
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
        /// List form of searchFirstByCodigo. It returns an empty list when nothing matches and a
        /// partial list if an error occurs while reading.
        /// </summary>
        public List<CondicionVenta> searchByCodigo(string codigo) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<CondicionVenta> list = new List<CondicionVenta>();
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadSearch");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CondicionVenta condicionventa = loadCondicionVenta(dr);
                    list.Add(condicionventa);
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// Searches by description only; Codigo is sent as DBNull so it does not restrict the
        /// result.
        /// </summary>
        public CondicionVenta searchFirstByDescripcion(string descripcion) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            CondicionVenta condicionventa = null;
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadSearch");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    condicionventa = loadCondicionVenta(dr);
                }
                return condicionventa;
            }
            catch (Exception e)
            {
                setError(e, this._message);
                return condicionventa;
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
        /// List form of searchFirstByDescripcion; as in the other list lookups, an error returns
        /// the rows gathered so far instead of null.
        /// </summary>
        public List<CondicionVenta> searchByDescripcion(string descripcion) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<CondicionVenta> list = new List<CondicionVenta>();
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadSearch");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CondicionVenta condicionventa = loadCondicionVenta(dr);
                    list.Add(condicionventa);
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// Sends both filters together; how they combine is decided by the procedure.
        /// </summary>
        public CondicionVenta searchFirstBy(string codigo, string descripcion) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            CondicionVenta condicionventa = null;
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadSearch");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                // Either argument passed as a C# null is not turned into DBNull here, so the
                // procedure sees that parameter as not supplied rather than as an unused filter.
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    condicionventa = loadCondicionVenta(dr);
                }
                return condicionventa;
            }
            catch (Exception e)
            {
                setError(e, this._message);
                return condicionventa;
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
        /// List form of searchFirstBy with the same two filters, and the same empty-or-partial list
        /// on no match or error.
        /// </summary>
        public List<CondicionVenta> searchBy(string codigo, string descripcion) 
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            List<CondicionVenta> list = new List<CondicionVenta>();
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadSearch");
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CondicionVenta condicionventa = loadCondicionVenta(dr);
                    list.Add(condicionventa);
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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


        /**********************************************************
         * 
         *  SELECCION DINAMICA 
         * 
         *********************************************************/

        public CondicionVenta create(int id, string codigo, string descripcion)
        {
            SqlCommand cmd = null;
            try
            {
                // Same procedure and parameter layout as insert, so the key comes from the
                // procedure's @Id output and not from the caller.
                cmd = getSqlCommandSP("sp_CondicionVentaInsert");

                SqlParameter param_Id= cmd.Parameters.Add("@Id", SqlDbType.Int);
                param_Id.Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                SqlParameter paramReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                paramReturn.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                // As in insert, a positive RETURN value marks failure; here it yields null, not
                // -1.
                if (Convert.ToInt32( paramReturn.Value)>0){
                    Log.Logger.Error("Error");
                    return null;
                }
                else{
                    // selectById runs its own finally, including closeConnection and checkOK,
                    // before this method's finally runs them again. The result is null if the new
                    // row cannot be read back or if @Id came back as DBNull.
                    return selectById(Convert.ToInt32(param_Id.Value));
                }
               
            }
                catch (Exception e)
            {
                setError(e, this._message);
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
        /// Unlike the other dynamic lookups, this one sends id as a value. 0 is sent as 0 and is
        /// not treated as no filter.
        /// </summary>
        public  List<CondicionVenta> selectBy(int id, string codigo, string descripcion) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<CondicionVenta> list = new List<CondicionVenta>();
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadDynamically");
                // The id is sent as a plain int, so this overload always filters on some Id value.
                // Codigo and descripcion go as given, with the same not-supplied rule for null
                // strings as the other lookups.
                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CondicionVenta condicionventa = loadCondicionVenta(dr);
                    list.Add(condicionventa);
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// Loads every row through sp_CondicionVentaLoadAll with no parameters. The result is an
        /// empty list when the table is empty or the call fails before the first row, and a partial
        /// list if mapping fails part way.
        /// </summary>
        public  List<CondicionVenta> selectAll() 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<CondicionVenta> list = new List<CondicionVenta>();
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadAll");

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CondicionVenta condicionventa = loadCondicionVenta(dr);
                    list.Add(condicionventa);
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// Returns the rows-affected count, or -1 on error. When the row is missing the result is
        /// 0, or -1 if NOCOUNT is on.
        /// </summary>
        public int deleteById(int id)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaDelete");
                // The row is selected only by Id; deleting an Id that does not exist is not
                // treated as an error.
                cmd.Parameters.AddWithValue("@Id", id);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// Throws NullReferenceException on a null argument; it is caught and reported through
        /// setError, and the method returns -1.
        /// </summary>
        public int delete(CondicionVenta condicionventa)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaDelete");
                // Only the Id of the entity is used; Codigo and Descripcion play no part in
                // choosing the row to delete.
                cmd.Parameters.AddWithValue("@Id", condicionventa.Id);
              return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// Returns null both when the Id is missing and on error.
        /// </summary>
        public CondicionVenta selectById(int id) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                // Uses the primary-key procedure with only @Id, unlike the filtered lookups that
                // pass all three parameters.
                cmd = getSqlCommandSP("sp_CondicionVentaLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);

                dr = cmd.ExecuteReader();

                // At most one row is expected for a key; the first row read is the one mapped.
                if (dr.Read())
                {
                    return loadCondicionVenta(dr);
                }
                return null;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// Same query as selectById, but it only tests for a row. It returns false both when the Id
        /// is missing and when the query fails.
        /// </summary>
        public bool existById(int id) 
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_CondicionVentaLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                setError(e, this._message);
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
        /// Carga objeto en especial 
        /// </summary>
        public CondicionVenta loadCondicionVenta(SqlDataReader dr)
        {
            // The entity starts from its default values, and each column below overwrites a
            // property only when the database value is not DBNull.
            CondicionVenta condicionventa = new CondicionVenta();
            // Indexing by name requires an Id column in the result set; a missing column throws
            // IndexOutOfRangeException, which the calling method's catch handles.
            if (!Convert.IsDBNull(dr["Id"]))
            {
                // Convert.ToInt32 accepts any integer-compatible column type and throws if the
                // value cannot fit in an int.
                condicionventa.Id = Convert.ToInt32(dr["Id"]);
            }
            if (!Convert.IsDBNull(dr["Codigo"]))
            {
                // A NULL Codigo leaves the property at its default rather than setting it to an
                // empty string.
                condicionventa.Codigo = dr["Codigo"].ToString();
            }
            if (!Convert.IsDBNull(dr["Descripcion"]))
            {
                // Same rule for Descripcion: a NULL column keeps the default, and any other value
                // is stored as its string form.
                condicionventa.Descripcion = dr["Descripcion"].ToString();
            }
            return condicionventa;
        }
    }// End of class
}
