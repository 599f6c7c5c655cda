/*
 * Loads every row of the TAX table into TAX entities. selectAll runs one query and passes each
 * reader row to loadconpresu, which copies the non-NULL columns into a new TAX. A failure is
 * logged and returns null, not an empty list. An empty list means the table has no rows, and null
 * means the query failed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Privenex.Util.Log;
using Privenex.Zaltano.DAL.Entities;
using Privenex.Zaltano;

namespace Privenex.Zaltano.DAL.DA
{
    public class TAXDA
    {
        public List<TAX> selectAll()
        {

            SqlDataReader cursor = null;
            List<TAX> dl = new List<TAX>();
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;

                        // BTAXBOC is selected but not mapped by loadconpresu.
                        String sql = @"SELECT CTAX, LTAXABR, CTAXTIPCTO, BTAXBOC, CTAXPOG FROM TAX ";

                        cmd.CommandText = sql;
                        cmd.CommandTimeout = 90;
                        cursor = cmd.ExecuteReader();
                        while (cursor.Read())
                        {
                            TAX tax = loadconpresu(cursor);
                            dl.Add(tax);

                        }
                        // Returning inside the using blocks still disposes the command and the
                        // connection before the list reaches the caller.
                        return dl;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Maps the row the reader is currently on, so Read must already have returned true. A NULL
        /// column leaves the matching property at its default in a new TAX.
        /// </summary>
        public TAX loadconpresu(SqlDataReader dr)
        {
            TAX tax = new TAX();

            if (!Convert.IsDBNull(dr["CTAX"]))
            {
                tax.CTAX = dr["CTAX"].ToString();
            }
            if (!Convert.IsDBNull(dr["LTAXABR"]))
            {
                tax.LTAXABR = dr["LTAXABR"].ToString();
            }
            if (!Convert.IsDBNull(dr["CTAXTIPCTO"]))
            {
                tax.CTAXTIPCTO = dr["CTAXTIPCTO"].ToString();
            }
            if (!Convert.IsDBNull(dr["CTAXPOG"]))
            {
                tax.CTAXPOG = dr["CTAXPOG"].ToString();
            }
            return tax;

        }
    }
}
