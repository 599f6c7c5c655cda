/*
 * Shifts dates by a number of working days, with the count itself coming from the database
 * function getCantidadDiasHabiles. Each shift starts the given number of calendar days away and
 * then moves one day at a time, querying the count again at each step until it reaches the target.
 * Failures are logged and shown in a message box, and the shifting methods then return null.
 */
using System;
using System.Windows.Forms;
using Privenex.Util.Log;
using System.Data.SqlClient;
using System.Data;

namespace Privenex.DAO.Seguimiento
{
    public static class FuncionesUtiles
    {
        /// <summary>
        /// Walks backwards from fechaInicial. For example, with 5 it first tries the date 5 days
        /// earlier, then moves one more day back per loop until getDiasHabiles reports at least 5
        /// between that date and fechaInicial.
        /// </summary>
        public static Nullable<DateTime> getFechaMenosDiasHabiles(DateTime fechaInicial, int cantDiasHabiles)
        {
            try
            {
                DateTime fechaFinal = fechaInicial.AddDays(-1*cantDiasHabiles);
                bool error;
                while (FuncionesUtiles.getDiasHabiles(fechaFinal, fechaInicial, out error) < cantDiasHabiles)
                {
                    // A failed count is -1, which is below any positive target, so the loop is
                    // entered and this flag is what stops it.
                    if (error) return null;
                    fechaFinal = fechaFinal.AddDays(-1);
                }
                return fechaFinal;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ViasDA->ViasInsert");
                return null;
            }
        }

        /// <summary>
        /// Mirror of getFechaMenosDiasHabiles: starts cantDiasHabiles days ahead and moves forward
        /// until the count from fechaInicial reaches the target.
        /// </summary>
        public static Nullable<DateTime> getFechaMasDiasHabiles(DateTime fechaInicial, int cantDiasHabiles)
        {
            try
            {
                DateTime fechaFinal = fechaInicial.AddDays( cantDiasHabiles);
                bool error;
                while (FuncionesUtiles.getDiasHabiles(fechaInicial, fechaFinal, out error) < cantDiasHabiles)
                {
                    if (error) return null;
                    fechaFinal = fechaFinal.AddDays(1);
                }
                return fechaFinal;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ViasDA->ViasInsert");
                return null;
            }
        }

        /// <summary>
        /// Drops the error flag, so callers see only the count.
        /// </summary>
        public static Int32 getDiasHabiles(DateTime ini, DateTime fin)
        {
            bool error;
            return getDiasHabiles(ini, fin, out error);
        }

        /// <summary>
        /// As getDiasHabiles, with error set when the count failed; a range without working days
        /// also gives -1.
        /// </summary>
        private static Int32 getDiasHabiles(DateTime ini, DateTime fin, out bool error)
        {
            error = false;
            int dias = 0;
            SqlDataReader dr = null;
            try
            {
                // This connection is opened and disposed on every call, so the loops above go
                // through it once per day stepped.
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "SELECT [dbo].[getCantidadDiasHabiles] (@fechaIni ,@fechaFin) AS DIAS ";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@fechaIni", ini);
                        cmd.Parameters.AddWithValue("@fechaFin", fin);
                        dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            dias = Convert.ToInt32(dr["DIAS"]);
                        }

                        return dias;
                    }
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ViasDA->ViasInsert");
                // -1 marks failure, though a range without working days also counts -1.
                error = true;
                return -1;
            }
        }
    }
}
