/*
 * Reads every row of the conpresu table with a plain SQL query that selects only concepto, turning
 * each row into a conpresu entity through loadconpresu. The connection comes from
 * ConfiguracionZaltano.Connection and is disposed by its using block. On success the list is
 * returned, which is empty when the table has no rows. On any exception the error is only logged,
 * with no message box, and null is returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util;
using Privenex.Util.Log;
using System.Collections.Generic;
namespace Privenex.Zaltano.DAL.DA
{
    #region DA

    public class conpresuDA
    {
        /// <summary>
        /// Obtener todos los conceptos de presupuesto
        /// </summary>
        /// <returns></returns>
        public List<Privenex.Zaltano.DAL.Entities.conpresu> selectAll()
        { 
            SqlDataReader dr = null;
            // Created before the try, but the catch returns null, so a caller never receives a
            // list that was partly filled before the failure.
            List<Privenex.Zaltano.DAL.Entities.conpresu> list = new List<Privenex.Zaltano.DAL.Entities.conpresu>();
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // With no WHERE or ORDER BY, every row comes back in whatever order the
                        // server chooses.
                        string sql = "SELECT    concepto FROM conpresu ";               
                        
                        cmd.CommandText = sql;
                        cmd.CommandTimeout = 90;
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Privenex.Zaltano.DAL.Entities.conpresu temp = loadconpresu(dr);
                            list.Add(temp);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null signals failure, while an empty table yields an empty list, so callers must
                // check for null before iterating.
                return null;
            }
        }

        /// <summary>
        /// Cargar los datos de la base de datos al objeto.
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public Privenex.Zaltano.DAL.Entities.conpresu loadconpresu(SqlDataReader dr)
        {
            Privenex.Zaltano.DAL.Entities.conpresu item = new Privenex.Zaltano.DAL.Entities.conpresu();
            
            // A DBNull concepto leaves Concepto unassigned.
            if (!Convert.IsDBNull(dr["concepto"]))
            {
                item.Concepto = dr["concepto"].ToString();
            }
            
            return item;
        }
     
    }
    #endregion
}
