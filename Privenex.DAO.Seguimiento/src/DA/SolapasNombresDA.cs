/*
 * Reads and inserts SolapasNombres rows. Reads go either through inline SQL or through the stored
 * procedure sp_SolapasNombresLoadDynamically, and every row is turned into an entity by
 * loadSolapasNombres. Inserts go through sp_SolapasNombresInsert. Each method takes its command
 * from the DaoBase helpers. In finally, every reading method calls closeConnection, closeCmd,
 * closeDataReader and checkOK, and insert calls the same helpers except closeDataReader.
 * Exceptions are caught and handed to setError with _message instead of being thrown. The caller
 * then gets whatever had been built so far: a list holding the rows read before the failure, null,
 * or -1.
 */
using System;
using System.Collections.Generic;
using Privenex.Persistence.Connection;
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.DAO.Seguimiento.DA
{
    public class SolapasNombresDA : DaoBase
    {
        /// <summary>
        /// Returns every row for the service, sorted by Orden in ascending order. The list is empty
        /// when nothing matches, and it holds only the rows read before an error if one occurs.
        /// </summary>
        public List<SolapasNombres> selectBy(int idservicio)
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            List<SolapasNombres> lst = new List<SolapasNombres>();
            try
            {
                // SELECT * feeds loadSolapasNombres, which reads nine columns by name,
                // SolapaDefault among them. If a column is missing, the indexer throws, and the
                // method ends in the catch.
                cmd = this.getSqlCommandText("SELECT * FROM SolapasNombres WHERE IdServicio = @IdServicio ORDER BY Orden ");
                cmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SolapasNombres solapasnombres = loadSolapasNombres(dr);
                    lst.Add(solapasnombres);
                }
                return lst;
            }
            catch (Exception e)
            {
                // The list is returned as it stands, so the caller cannot tell an empty result
                // from a failed read unless it checks the error state set here.
                setError(e, _message);
                return lst;
            }
            finally
            {
                // Cleanup runs after the return value has been fixed, so the returned list is
                // already filled. Only the connection, command and reader are released here.
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        public int insert(SolapasNombres solapasnombres)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SolapasNombresInsert");
                SqlParameter Id = cmd.Parameters.Add("@Id", System.Data.SqlDbType.Int);
                Id.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapasnombres.SolapaSeguimiento);
                cmd.Parameters.AddWithValue("@SolapaTemplate", solapasnombres.SolapaTemplate);
                cmd.Parameters.AddWithValue("@Visible", solapasnombres.Visible);
                cmd.Parameters.AddWithValue("@Label", solapasnombres.Label);
                cmd.Parameters.AddWithValue("@Orden", solapasnombres.Orden);
                cmd.Parameters.AddWithValue("@Estado", solapasnombres.Estado);
                cmd.Parameters.AddWithValue("@IdServicio", solapasnombres.IdServicio);
                // A ReturnValue parameter captures the procedure's RETURN status. It is separate
                // from the @Id output parameter.
                SqlParameter ErrorCode = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                ErrorCode.Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                if (Convert.ToInt32(ErrorCode.Value) > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return -1;
                }
                else
                {
                    // The generated key is written back into the caller's entity as well as being
                    // returned.
                    solapasnombres.Id = Convert.ToInt32(Id.Value);
                    return solapasnombres.Id;
                }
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
            // Reached only after an exception, because both branches in the try return.
            return -1;
        }

        public SolapasNombres selectFirstBySolapaSeguimiento(string solapaseguimiento)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            SolapasNombres solapasnombres = null;
            try
            {
                cmd = this.getSqlCommandSP("sp_SolapasNombresLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);
                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Visible", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Orden", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@IdServicio", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // Only the first row is read. Which row that is depends on the ordering inside the
                // procedure.
                if (dr.Read())
                {
                    solapasnombres = loadSolapasNombres(dr);
                }
                return solapasnombres;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return solapasnombres;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        public SolapasNombres selectFirstByEstado(int estado)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            SolapasNombres solapasnombres = null;
            try
            {
                cmd = this.getSqlCommandSP("sp_SolapasNombresLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Visible", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Orden", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Estado", estado);
                cmd.Parameters.AddWithValue("@IdServicio", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    solapasnombres = loadSolapasNombres(dr);
                }
                return solapasnombres;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return solapasnombres;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        public List<SolapasNombres> selectByIdServicio(int idservicio)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SolapasNombres> lst = new List<SolapasNombres>();
            try
            {
                cmd = this.getSqlCommandSP("sp_SolapasNombresLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Visible", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Orden", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SolapasNombres solapasnombres = loadSolapasNombres(dr);
                    lst.Add(solapasnombres);
                }
                return lst;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return lst;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        public SolapasNombres selectFirstBy(string solapaseguimiento, string solapatemplate, int? estado, int? idservicio)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            SolapasNombres solapasnombres = null;
            try
            {
                cmd = this.getSqlCommandSP("sp_SolapasNombresLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                // The null check sends an explicit DBNull, so the procedure always receives the
                // parameter.
                if (solapaseguimiento == null)
                {
                    cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);
                }
                if (solapatemplate == null)
                {
                    cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@SolapaTemplate", solapatemplate);
                }
                cmd.Parameters.AddWithValue("@Visible", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Orden", System.DBNull.Value);
                if (estado == null)
                {
                    cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Estado", estado.Value);
                }
                if (idservicio == null)
                {
                    cmd.Parameters.AddWithValue("@IdServicio", System.DBNull.Value);
                }
                else
                {
                    // When idservicio is not null, the nullable int boxes to a plain int value.
                    cmd.Parameters.AddWithValue("@IdServicio", idservicio);
                }
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    solapasnombres = loadSolapasNombres(dr);
                }
                return solapasnombres;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return solapasnombres;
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
        /// Builds an entity from the reader's current row, so the caller must already have called
        /// Read and got true. A DBNull column leaves that property at the entity's default. A
        /// column that is absent from the result set throws.
        /// </summary>
        public SolapasNombres loadSolapasNombres(SqlDataReader dr)
        {
            SolapasNombres solapasnombres = new SolapasNombres();
            if (!Convert.IsDBNull(dr["Id"]))
            {
                solapasnombres.Id = Convert.ToInt32(dr["Id"]);
            }
            if (!Convert.IsDBNull(dr["SolapaSeguimiento"]))
            {
                solapasnombres.SolapaSeguimiento = dr["SolapaSeguimiento"].ToString();
            }
            if (!Convert.IsDBNull(dr["SolapaTemplate"]))
            {
                solapasnombres.SolapaTemplate = dr["SolapaTemplate"].ToString();
            }
            if (!Convert.IsDBNull(dr["Visible"]))
            {
                solapasnombres.Visible = Convert.ToInt32(dr["Visible"]);
            }
            if (!Convert.IsDBNull(dr["Label"]))
            {
                solapasnombres.Label = dr["Label"].ToString();
            }
            if (!Convert.IsDBNull(dr["Orden"]))
            {
                solapasnombres.Orden = Convert.ToInt32(dr["Orden"]);
            }
            if (!Convert.IsDBNull(dr["Estado"]))
            {
                solapasnombres.Estado = Convert.ToInt32(dr["Estado"]);
            }
            if (!Convert.IsDBNull(dr["IdServicio"]))
            {
                solapasnombres.IdServicio = Convert.ToInt32(dr["IdServicio"]);
            }
            if (!Convert.IsDBNull(dr["SolapaDefault"]))
            {
                solapasnombres.SolapaDefault = Convert.ToInt32(dr["SolapaDefault"]);
            }
            return solapasnombres;
        }



    }
}
