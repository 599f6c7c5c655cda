/*
 * Moves CamposValores records to and from the database through stored procedures. Each method gets
 * a command from the base getSqlCommandSP, binds entity fields or arguments to named parameters,
 * and runs it. A finally block then runs the base cleanup calls: closeConnection, closeCmd,
 * closeDataReader when a reader was used, and checkOK. The catch hands any exception to setError
 * and, when that returns, the method returns a fixed result: -1, false, null or the list read so
 * far. Reader-based methods map rows with loadCamposValores, and create chains into selectById to
 * hand back the stored row.
 */
namespace Privenex.DAO.Seguimiento.DA
{
    using Privenex.DAO.Seguimiento.Entities;
    using Privenex.Persistence.Connection;
    using Privenex.Util.Crud;
    using Privenex.Util.Log;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Declares no fields, so any state carried between calls lives in DaoBase, such as the
    /// _message passed to setError.
    /// </summary>
    public class CamposValoresDA : DaoBase
    {

        /// <summary>
        /// Inserts one row and returns its new key, also writing it into camposvalores.Id. It
        /// returns -1 when the procedure's return status is positive or when an exception reaches
        /// the catch; in both cases Id is left as it was.
        /// </summary>
        public int insert(CamposValores camposvalores)
        {
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresInsert");

                // Bound as an output parameter, so the procedure fills it and its value is read
                // only after ExecuteNonQuery has returned.
                SqlParameter returnId = sqlCommand.Parameters.Add("@Id", SqlDbType.Int);
                returnId.Direction = ParameterDirection.Output;

                sqlCommand.Parameters.AddWithValue("@IdCampo", camposvalores.IdCampo);
                sqlCommand.Parameters.AddWithValue("@Codigo", camposvalores.Codigo);
                sqlCommand.Parameters.AddWithValue("@Descripcion", camposvalores.Descripcion);

                // Return Param
                SqlParameter returnValue = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                sqlCommand.ExecuteNonQuery();

                // The procedure's RETURN status decides the outcome. 0 or any negative value goes
                // on to read the key, while a positive status such as 1 logs a fixed message and
                // yields -1 without reading @Id.
                int result = Convert.ToInt32(returnValue.Value);
                if (result > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                camposvalores.Id = Convert.ToInt32(returnId.Value);

                return camposvalores.Id;
            }
            catch (Exception ex)
            {
                // When setError returns, control leaves the catch, the finally block runs, and the
                // method ends at the return -1 below.
                this.setError(ex, this._message);
            }
            finally
            {
                // The finally block runs on every path, including the early returns inside try, so
                // these cleanup calls happen once per call whether the insert worked or not.
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.checkOK();
            }
            return -1;
        }

        /// <summary>
        /// Sends all fields of camposvalores, keyed by Id, and returns whatever count
        /// ExecuteNonQuery reports, or -1 when an exception reaches the catch. Unlike insert, no
        /// procedure return status is read here.
        /// </summary>
        public int update(CamposValores camposvalores)
        {
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresUpdate");

                sqlCommand.Parameters.AddWithValue("@Id", camposvalores.Id);
                sqlCommand.Parameters.AddWithValue("@IdCampo", camposvalores.IdCampo);
                sqlCommand.Parameters.AddWithValue("@Codigo", camposvalores.Codigo);
                sqlCommand.Parameters.AddWithValue("@Descripcion", camposvalores.Descripcion);

                return sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.checkOK();
            }
            return -1;
        }

        /// <summary>
        /// Runs the same insert procedure with the same parameters as insert, but from separate
        /// arguments. It returns the row re-read by selectById instead of the key. null covers a
        /// positive return status, an exception, or no row found for the new key.
        /// </summary>
        public CamposValores create(int id, int idcampo, string codigo, string descripcion)
        {
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresInsert");

                SqlParameter returnId = sqlCommand.Parameters.Add("@Id", SqlDbType.Int);
                returnId.Direction = ParameterDirection.Output;

                sqlCommand.Parameters.AddWithValue("@IdCampo", idcampo);
                sqlCommand.Parameters.AddWithValue("@Codigo", codigo);
                sqlCommand.Parameters.AddWithValue("@Descripcion", descripcion);

                // Return Param
                SqlParameter returnValue = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                sqlCommand.ExecuteNonQuery();

                int result = Convert.ToInt32(returnValue.Value);
                if (result > 0)
                {
                    Logger.Error("Error");
                    return null;
                }

                // selectById opens its own command and reader and runs its own finally block
                // before this method's finally block repeats the cleanup calls.
                return this.selectById(Convert.ToInt32(returnId.Value));
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);
                return null;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.checkOK();
            }
        }

        /// <summary>
        /// Sends all four values to the dynamic-load procedure exactly as given and returns one
        /// object per row, in reader order. id always goes as an integer, so it is never SQL NULL
        /// here, unlike the helpers below that pass DBNull.Value.
        /// </summary>
        public System.Collections.Generic.List<CamposValores> selectBy(int id, int idcampo, string codigo, string descripcion)
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            System.Collections.Generic.List<CamposValores> list = new System.Collections.Generic.List<CamposValores>();
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresLoadDynamically");

                sqlCommand.Parameters.AddWithValue("@Id", id);
                sqlCommand.Parameters.AddWithValue("@IdCampo", idcampo);
                sqlCommand.Parameters.AddWithValue("@Codigo", codigo);
                sqlCommand.Parameters.AddWithValue("@Descripcion", descripcion);

                dr = sqlCommand.ExecuteReader();

                // Rows are mapped as they are read. If an exception breaks the loop after, say, 3
                // of 10 rows, the catch returns a list of 3, so a non-empty result does not prove
                // the read finished.
                while (dr.Read())
                {
                    CamposValores vCamposValores = this.loadCamposValores(dr);
                    list.Add(vCamposValores);
                }
                return list;
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);
                return list;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                // The reader stays null when the call failed before ExecuteReader, so
                // closeDataReader can be handed null here.
                this.closeDataReader(dr);
                this.checkOK();
            }
        }

        /// <summary>
        /// Returns every row the load-all procedure yields, in that order. An empty list can mean
        /// either no rows or a failure before the first row was added.
        /// </summary>
        public System.Collections.Generic.List<CamposValores> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            System.Collections.Generic.List<CamposValores> list = new System.Collections.Generic.List<CamposValores>();
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresLoadAll");
                dr = sqlCommand.ExecuteReader();

                while (dr.Read())
                {
                    CamposValores vCamposValores = this.loadCamposValores(dr);
                    list.Add(vCamposValores);
                }
                return list;
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);
                return list;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }

        /// <summary>
        /// Deletes by key and returns the ExecuteNonQuery count, or -1 from the catch.
        /// </summary>
        public int deleteById(int id)
        {
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresDelete");
                sqlCommand.Parameters.AddWithValue("@Id", id);
                return sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);
                return -1;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.checkOK();
            }
        }

        /// <summary>
        /// Runs the same procedure as deleteById; only camposvalores.Id is sent, so the object's
        /// other fields play no part in which row is removed.
        /// </summary>
        public int delete(CamposValores camposvalores)
        {
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresDelete");
                sqlCommand.Parameters.AddWithValue("@Id", camposvalores.Id);
                return sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);
                return -1;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.checkOK();
            }
        }

        /// <summary>
        /// Maps only the first row the key lookup returns. null means either no row or an
        /// exception, and the caller cannot tell the two apart.
        /// </summary>
        public CamposValores selectById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresLoadByPrimaryKey");
                sqlCommand.Parameters.AddWithValue("@Id", id);

                dr = sqlCommand.ExecuteReader();

                if (dr.Read())
                {
                    CamposValores vCamposValores = this.loadCamposValores(dr);

                    return vCamposValores;
                }
                return null;
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);
                return null;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }



        /// <summary>
        /// Uses the same key lookup as selectById but only checks that a first row exists, without
        /// mapping it. A row that loadCamposValores could not map still counts as existing, and an
        /// exception also yields false.
        /// </summary>
        public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresLoadByPrimaryKey");
                sqlCommand.Parameters.AddWithValue("@Id", id);

                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);
                return false;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }

        /// <summary>
        /// Reads the current row by column name, so the result sets must carry Id, IdCampo, Codigo
        /// and Descripcion. A SQL NULL leaves that property as a new CamposValores holds it. A
        /// missing column makes the reader indexer throw, which lands in the calling method's
        /// catch.
        /// </summary>
        public CamposValores loadCamposValores(SqlDataReader dr)
        {
            CamposValores camposvalores = new CamposValores();

            // Convert.ToInt32 accepts any numeric column whose value fits an int; a value outside
            // the int range throws OverflowException.
            if (!Convert.IsDBNull(dr["Id"])) camposvalores.Id = Convert.ToInt32(dr["Id"]);
            if (!Convert.IsDBNull(dr["IdCampo"])) camposvalores.IdCampo = Convert.ToInt32(dr["IdCampo"]);
            if (!Convert.IsDBNull(dr["Codigo"])) camposvalores.Codigo = dr["Codigo"].ToString();
            if (!Convert.IsDBNull(dr["Descripcion"])) camposvalores.Descripcion = dr["Descripcion"].ToString();
               
            return camposvalores;
        }

        /// <summary>
        /// Filters by IdCampo alone, sending SQL NULL for Id, Codigo and Descripcion, and keeps
        /// just the first row. Which row comes first is up to the procedure. null comes back when
        /// nothing matches or on error.
        /// </summary>
        public CamposValores selectFirstByIdCampo(int IdCampo)
        {

            CamposValores camposvalores = null;
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresLoadDynamically");

                sqlCommand.Parameters.AddWithValue("@Id", System.DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@IdCampo", IdCampo);
                sqlCommand.Parameters.AddWithValue("@Codigo", System.DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);

                dr = sqlCommand.ExecuteReader();

                if (dr.Read())
                {
                    // camposvalores is assigned only after loadCamposValores finishes, so if
                    // mapping throws, the catch still returns null.
                    camposvalores = this.loadCamposValores(dr);
                }
                return camposvalores;
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);                
                return camposvalores;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }

        /// <summary>
        /// Like selectFirstByIdCampo but also sends codigo; when several rows share the same
        /// idcampo and codigo pair, only the first is returned.
        /// </summary>
        public CamposValores selectByIdCampoCodigo(int idcampo, string codigo)
        {

            CamposValores camposvalores = null;
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresLoadDynamically");

                sqlCommand.Parameters.AddWithValue("@Id", System.DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@IdCampo", idcampo);
                sqlCommand.Parameters.AddWithValue("@Codigo", codigo);
                sqlCommand.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);

                dr = sqlCommand.ExecuteReader();

                if (dr.Read())
                {
                    camposvalores = this.loadCamposValores(dr);
                }
                return camposvalores;
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);
                return camposvalores;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }

        /// <summary>
        /// Sends the same filters as selectFirstByIdCampo but collects every row. If the procedure
        /// orders rows the same way on both calls, selectFirstByIdCampo returns the first element
        /// of this list.
        /// </summary>
        public System.Collections.Generic.List<CamposValores> selectByIdCampo(int idcampo)
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            System.Collections.Generic.List<CamposValores> list = new System.Collections.Generic.List<CamposValores>();
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_CamposValoresLoadDynamically");

                sqlCommand.Parameters.AddWithValue("@Id", System.DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@IdCampo", idcampo);
                sqlCommand.Parameters.AddWithValue("@Codigo", System.DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);

                dr = sqlCommand.ExecuteReader();

                while (dr.Read())
                {
                    CamposValores vCamposValores = this.loadCamposValores(dr);
                    list.Add(vCamposValores);
                }
                return list;
            }
            catch (Exception ex)
            {
                this.setError(ex, this._message);
                return list;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(sqlCommand);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
    }
}
