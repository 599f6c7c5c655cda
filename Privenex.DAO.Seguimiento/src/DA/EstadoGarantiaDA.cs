/*
 * Reads and writes EstadoGarantia records through stored procedures, in the same pattern as
 * CamposValoresDA: get a command from getSqlCommandSP, bind parameters, execute, then run the base
 * cleanup calls in finally. The key parameter and column are named ID in upper case, and the
 * mapped text fields are Nombre, Descripcion and EstadoAfip. After an exception goes to setError,
 * a method returns -1, false, null or the list read so far. Query methods map rows with
 * loadEstadoGarantia, and create re-reads the inserted row through selectById.
 */
namespace Privenex.DAO.Seguimiento.DA
{
    using Privenex.DAO.Seguimiento.Entities;
    using Privenex.Persistence.Connection;
    using Privenex.Util.Crud;
    using Privenex.Util.Log;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Declares no fields; as in CamposValoresDA, any state between calls lives in DaoBase.
    /// </summary>
    public class EstadoGarantiaDA : DaoBase
    {
        public int insert(EstadoGarantia estadogarantia)
        {
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_EstadoGarantiaInsert");

                // Bound as output, so its value exists only after ExecuteNonQuery has returned.
                SqlParameter returnId = sqlCommand.Parameters.Add("@ID", SqlDbType.Int);
                returnId.Direction = ParameterDirection.Output;

                sqlCommand.Parameters.AddWithValue("@Nombre", estadogarantia.Nombre);
                sqlCommand.Parameters.AddWithValue("@Descripcion", estadogarantia.Descripcion);
                sqlCommand.Parameters.AddWithValue("@EstadoAfip", estadogarantia.EstadoAfip);

                // Return Param
                SqlParameter returnValue = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                sqlCommand.ExecuteNonQuery();

                int result = Convert.ToInt32(returnValue.Value);
                if (result > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                estadogarantia.ID = Convert.ToInt32(returnId.Value);

                return estadogarantia.ID;
            }
            catch (Exception ex)
            {
                // When setError returns, control falls through to the return -1 after the finally
                // block.
                this.setError(ex, this._message);
            }
            finally
            {
                this.closeConnection();
                // Reached even after the returns inside try, so the cleanup runs on success, on a
                // positive status and after a caught error.
                this.closeCmd(sqlCommand);
                this.checkOK();
            }
            return -1;
        }

        /// <summary>
        /// Sends all four fields keyed by ID and returns the ExecuteNonQuery count, or -1 from the
        /// catch. No return status is checked.
        /// </summary>
        public int update(EstadoGarantia estadogarantia)
        {
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_EstadoGarantiaUpdate");

                sqlCommand.Parameters.AddWithValue("@ID", estadogarantia.ID);
                sqlCommand.Parameters.AddWithValue("@Nombre", estadogarantia.Nombre);
                sqlCommand.Parameters.AddWithValue("@Descripcion", estadogarantia.Descripcion);
                sqlCommand.Parameters.AddWithValue("@EstadoAfip", estadogarantia.EstadoAfip);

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

        public System.Collections.Generic.List<EstadoGarantia> selectBy(ICRUD form)
        {
            if (form != null)
            {
                if (form.getID() != -1 || form.getID2() != -1)
                {
                    return this.selectAll();
                }
                return this.selectAll();
            }
            return this.selectAll();
        }

        public static System.Collections.Generic.List<EstadoGarantia> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Inserts from separate values and returns the row as read back by selectById, so the
        /// caller gets what the database stored rather than the arguments. null covers a positive
        /// return status, an exception, or a key with no row.
        /// </summary>
        public EstadoGarantia create(int id, string nombre, string descripcion, string estadoafip)
        {
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_EstadoGarantiaInsert");

                SqlParameter returnId = sqlCommand.Parameters.Add("@ID", SqlDbType.Int);
                returnId.Direction = ParameterDirection.Output;

                sqlCommand.Parameters.AddWithValue("@Nombre", nombre);
                sqlCommand.Parameters.AddWithValue("@Descripcion", descripcion);
                sqlCommand.Parameters.AddWithValue("@EstadoAfip", estadoafip);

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

                // selectById runs its own command and cleanup before this method's finally block
                // repeats the cleanup calls.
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
        /// Passes all four filters to the dynamic-load procedure as given, with id always sent as
        /// an integer, and returns one object per row. Rows added before an exception stay in the
        /// returned list.
        /// </summary>
        public System.Collections.Generic.List<EstadoGarantia> selectBy(int id, string nombre, string descripcion, string estadoafip)
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            System.Collections.Generic.List<EstadoGarantia> list = new System.Collections.Generic.List<EstadoGarantia>();
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_EstadoGarantiaLoadDynamically");

                sqlCommand.Parameters.AddWithValue("@ID", id);
                sqlCommand.Parameters.AddWithValue("@Nombre", nombre);
                sqlCommand.Parameters.AddWithValue("@Descripcion", descripcion);
                sqlCommand.Parameters.AddWithValue("@EstadoAfip", estadoafip);

                dr = sqlCommand.ExecuteReader();

                while (dr.Read())
                {
                    EstadoGarantia vEstadoGarantia = this.loadEstadoGarantia(dr);
                    list.Add(vEstadoGarantia);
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
        /// Returns every row from the load-all procedure. An empty list can mean no rows or a
        /// failure before the first row was added.
        /// </summary>
        public System.Collections.Generic.List<EstadoGarantia> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            System.Collections.Generic.List<EstadoGarantia> list = new System.Collections.Generic.List<EstadoGarantia>();
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_EstadoGarantiaLoadAll");
                dr = sqlCommand.ExecuteReader();

                while (dr.Read())
                {
                    EstadoGarantia vEstadoGarantia = this.loadEstadoGarantia(dr);
                    list.Add(vEstadoGarantia);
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
        /// Deletes by ID and returns the ExecuteNonQuery count, or -1 from the catch. delete runs
        /// the same procedure with estadogarantia.ID.
        /// </summary>
        public int deleteById(int id)
        {
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_EstadoGarantiaDelete");
                sqlCommand.Parameters.AddWithValue("@ID", id);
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

        public int delete(EstadoGarantia estadogarantia)
        {
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_EstadoGarantiaDelete");
                sqlCommand.Parameters.AddWithValue("@ID", estadogarantia.ID);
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
        /// Maps only the first row for the key. null means no row or an error, which look the same
        /// to the caller.
        /// </summary>
        public EstadoGarantia selectById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_EstadoGarantiaLoadByPrimaryKey");
                sqlCommand.Parameters.AddWithValue("@ID", id);

                dr = sqlCommand.ExecuteReader();

                if (dr.Read())
                {
                    EstadoGarantia vEstadoGarantia = this.loadEstadoGarantia(dr);

                    return vEstadoGarantia;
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
        /// Same lookup as selectById without mapping, so true needs only that a row exists; an
        /// error also yields false.
        /// </summary>
        public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = this.getSqlCommandSP("sp_EstadoGarantiaLoadByPrimaryKey");
                sqlCommand.Parameters.AddWithValue("@ID", id);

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
        /// Reads the columns ID, Nombre, Descripcion and EstadoAfip by name. A SQL NULL leaves the
        /// property as a new EstadoGarantia holds it, and a missing column throws into the calling
        /// method's catch.
        /// </summary>
        public EstadoGarantia loadEstadoGarantia(SqlDataReader dr)
        {
            EstadoGarantia estadogarantia = new EstadoGarantia();

            if (!Convert.IsDBNull(dr["ID"])) estadogarantia.ID = Convert.ToInt32(dr["ID"]);
            if (!Convert.IsDBNull(dr["Nombre"])) estadogarantia.Nombre = dr["Nombre"].ToString();
            if (!Convert.IsDBNull(dr["Descripcion"])) estadogarantia.Descripcion = dr["Descripcion"].ToString();
            // EstadoAfip is taken as text through ToString, whatever the column's SQL type.
            if (!Convert.IsDBNull(dr["EstadoAfip"])) estadogarantia.EstadoAfip = dr["EstadoAfip"].ToString();

            return estadogarantia;
        }
    }
}
