/*
 * Reads folder numbers and folder counters from SQL Server, partly through stored procedures and
 * partly through COUNT queries run directly against SeguimientoEstado1. getNroCarpeta99999 is the
 * only method that calls another one here. It takes the string from getNroCarpetaUnico99999 and
 * strips its leading zeros, while every other method runs on its own. The methods share no fields.
 * Each one takes a connection from Configuracion.Connection and disposes it when its using block
 * ends, so they can be called in any order.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using System.Windows.Forms;
using Privenex.Util;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Static helpers for folder numbers and counters. Each method opens its own connection. Errors
    /// are logged and shown in a MessageBox, then a sentinel is returned ("" or -1), so these
    /// methods require a UI thread context.
    /// </summary>
    public static class  CarpetaDA2
    {



        public static string getNroCarpetaUnico99999(int codigoEstablecimiento, int idServicio)
        {
          
            try
            {
                // The using block disposes the connection even on the early return inside, so
                // nothing is left open for the caller.
                using (SqlConnection con = Configuracion.Connection)
                {

                    using (SqlCommand cmd=new SqlCommand())
                    {
                        // The connection only has to be open before ExecuteNonQuery. Setting the
                        // command's properties does not need an open connection.
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_GetNroCarpetaInterno";
                        // 90 seconds replaces the default 30-second SqlCommand timeout. A slower
                        // procedure raises a timeout exception, which the catch below turns into
                        // "".
                        cmd.CommandTimeout = 90;
                        // The output parameter is declared as NVarChar of size 9. A longer value
                        // from the procedure would be cut to 9 characters.
                        SqlParameter spNroCarpeta = cmd.Parameters.Add("@NroCarpeta", SqlDbType.NVarChar, 9);
                        spNroCarpeta.Direction = ParameterDirection.Output;

                        // AddWithValue infers SQL int parameters from the C# int arguments.
                        cmd.Parameters.AddWithValue("@codigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);

                      
                        // The ReturnValue parameter gets the procedure's RETURN status. Its Value
                        // is only filled in after ExecuteNonQuery completes.
                        SqlParameter spReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        spReturn.Direction = ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();
                        // The output value is read before the return code is checked. If the
                        // output is DBNull, ToString gives "".
                        string NroCarpeta = cmd.Parameters["@NroCarpeta"].Value.ToString();


                        // A positive return code means failure and is turned into "". Callers test
                        // for "" to detect this.
                        if (Convert.ToInt32(spReturn.Value) > 0)
                        {
                            MyLog.getLog().Error("Carpeta->getNroCarpetaUnico() Error");
                            return "";
                        }
                        return NroCarpeta;
                    }                   
                    
                }
            
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show blocks until the user closes the dialog, so the "" result
                // reaches the caller only after that.
                MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
           
        }

 /// <summary>
 /// Wraps getNroCarpetaUnico99999 and normalises its text. Database errors are caught inside that
 /// call, which shows its own message box and returns "". That "" passes through here unchanged.
 /// This catch mostly handles a failed number conversion.
 /// </summary>
 public static string getNroCarpeta99999(int codigoEstablecimiento, Servicios servicio)
 {

     try
     {
        
           
            // Only holds the parsed value between the conversion and ToString.
            int Contador = 0;
            string CartaInterno = "";
   

            // A null servicio falls back to service id 1.
            if (servicio == null)
            {
                CartaInterno = getNroCarpetaUnico99999(codigoEstablecimiento, 1);
            }
            else
            {
                // The service's ID becomes the @IdServicio argument of the procedure.
                CartaInterno = getNroCarpetaUnico99999(codigoEstablecimiento, servicio.ID);

            }

            // Skipping the conversion for "" matters: Convert.ToInt32("") would throw, and the
            // catch would show a needless message box. A sign is also normalised, for example
            // "-05" becomes "-5".
            if (CartaInterno != "")
            {
                // This round-trip through int strips leading zeros, for example "000123" becomes
                // "123". A value that is not numeric, or that exceeds the int range, throws and is
                // caught below, which returns "".
                Contador = Convert.ToInt32(CartaInterno);
                CartaInterno = Contador.ToString();
            }
              
               
           
            // The result is either "" or the number written without leading zeros.
            return CartaInterno;
         
        }
        catch (Exception ex)
        {
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
            return "";

        }
      
}

        /// <summary>
        /// Counts folders whose Carpeta begins with the prefix, including a folder equal to the
        /// prefix itself. For example, with rows "A12", "A12D01" and "A12X" and prefix "A12", the
        /// result is 3. It returns -1 after an exception.
        /// </summary>
        public static int getContadorCarpetaInternoProximoLetra(string Carpeta)
        {
            MyLog.getLog().Debug("Carpeta->getProximoContadorByCarpetaIC06() Inicio");
            SqlDataReader dr = null;
            try
            {
                using(SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd=new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.Text;
                        // Counts folders whose Carpeta starts with the given prefix. LIKE
                        // wildcards inside Carpeta, such as % or _, are still treated as
                        // wildcards. COUNT always returns exactly one row, so the starting value
                        // of 1 is never used.
                        cmd.CommandText = "SELECT  count(*) as Contador FROM SeguimientoEstado1 WHERE (Carpeta LIKE @NroCarpeta + '%')";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@NroCarpeta", Carpeta);
                        dr = cmd.ExecuteReader();
                        int Contador = 1;
                        if (dr.Read())
                        {
                            Contador =Convert.ToInt32(dr["Contador"]);
                        }
                        // The returned value is the count of matching rows as it stands, with
                        // nothing added to it.
                        return Contador;

                    }
                
                }
                

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CarpetaDA->getProximoContadorByCarpetaIC06");
                return -1;

            }
            finally
            {
                // The finally block runs after the return value is fixed, on the -1 path as well,
                // so the closing debug line is written on every exit.
                MyLog.getLog().Debug("CarpetaDA->getProximoContadorByCarpetaIC06 Fin ");
            }
        }

        /// <summary>
        /// Has the same shape as getContadorCarpetaInternoProximoLetra, but the pattern is
        /// narrower. In LIKE, '_' matches any single character, not only digits, so prefix "A12"
        /// also counts "A12DXY".
        /// </summary>
        public static int getContadorCarpetaInternoProximo(string Carpeta)
        {
            // The log text names getProximoContadorByCarpetaIC06, so these entries cannot be told
            // apart from that method's entries by message alone.
            MyLog.getLog().Debug("Carpeta->getProximoContadorByCarpetaIC06() Inicio");
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.Text;
                        // The pattern matches the prefix followed by the letter D and exactly two
                        // more characters. For example, prefix "A12" matches "A12D01" but does not
                        // match "A12D1" or "A12D001".
                        cmd.CommandText = "SELECT  count(*) as Contador FROM SeguimientoEstado1 WHERE (Carpeta LIKE @NroCarpeta + 'D__')";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@NroCarpeta", Carpeta);
                        dr = cmd.ExecuteReader();
                        int Contador = 1;
                        if (dr.Read())
                        {
                            Contador = Convert.ToInt32(dr["Contador"]);
                        }
                        return Contador;

                    }

                }


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CarpetaDA->getProximoContadorByCarpetaIC06");
                return -1;

            }
            finally
            {
                MyLog.getLog().Debug("CarpetaDA->getProximoContadorByCarpetaIC06 Fin ");
            }
        }
        public static int getContadorCarpetaInterno(string Carpeta,int codigoEstablecimiento,int idServicio)
        {
            MyLog.getLog().Debug("Carpeta->getContadorCarpetaInterno() Inicio");
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using(SqlCommand cmd=new SqlCommand())
                    {                    
                       
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_GetNroCarpetaStringContador";
                        cmd.CommandTimeout = 90;
                     
                        // The output parameter gets no input value. The procedure fills it in, and
                        // it can be read only after execution.
                        SqlParameter spContador = cmd.Parameters.Add("@Contador", SqlDbType.Int);
                        spContador.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@NroCarpeta", Carpeta);
                        cmd.Parameters.AddWithValue("@codigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                         SqlParameter spReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        spReturn.Direction = ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();
                        // The name "@contador" differs in case from the declared "@Contador". The
                        // lookup still works because SqlParameterCollection matches names
                        // case-insensitively. If the output is DBNull, Convert.ToInt32 returns 0.
                        int NroContador =Convert.ToInt32(cmd.Parameters["@contador"].Value);


                        // The output is read before this check, but that read cannot throw on
                        // DBNull, so the order does no harm. A positive code discards the value.
                        if (Convert.ToInt32(spReturn.Value) > 0)
                        {
                            MyLog.getLog().Error("Carpeta->getContadorCarpetaInterno() Error");
                            return -1;
                        }
                        return NroContador;
                    }

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CarpetaDA->getContadorCarpetaInterno");
                return -1;

            }
            finally
            {
                MyLog.getLog().Debug("CarpetaDA->getContadorCarpetaInterno Fin ");
            }


        }

        /// <summary>
        /// codigoEstablecimiento and idServicio are not used. The count depends only on the Carpeta
        /// prefix, the same as in getContadorCarpetaInternoProximoLetra.
        /// </summary>
        public static int getProximoContadorByCarpetaIC06(string Carpeta, int codigoEstablecimiento, int idServicio)
        {
            MyLog.getLog().Debug("Carpeta->getProximoContadorByCarpetaIC06() Inicio");
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.Text;
                        // This query text is identical to the one in
                        // getContadorCarpetaInternoProximoLetra, so both methods return the same
                        // count for the same Carpeta.
                        cmd.CommandText = "SELECT  count(*) as Contador FROM SeguimientoEstado1 WHERE (Carpeta LIKE @NroCarpeta + '%')";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@NroCarpeta", Carpeta);
                        dr = cmd.ExecuteReader();
                        int Contador = 1;
                        if (dr.Read())
                        {
                            Contador = Convert.ToInt32(dr["Contador"]);
                        }
                        return Contador;

                    }

                }


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CarpetaDA->getProximoContadorByCarpetaIC06");
                return -1;

            }
            finally
            {
                MyLog.getLog().Debug("CarpetaDA->getProximoContadorByCarpetaIC06 Fin ");
            }
        }

        public static int getProximoContadorByCarpeta(string Carpeta, int codigoEstablecimiento, int idServicio,int proximo)
        {
            MyLog.getLog().Debug("Carpeta->getContadorByCarpeta() Inicio");
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using(SqlCommand cmd = new SqlCommand())
                    {                    
                       
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_GetNroProximoContadorCarpetaInterno";
                        cmd.CommandTimeout = 90;   
                     
                        // Here the output is declared in lowercase as "@contador", the same
                        // spelling used in the lookup after execution.
                        SqlParameter spContador = cmd.Parameters.Add("@contador", SqlDbType.Int);
                        spContador.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@NroCarpeta", Carpeta);
                        cmd.Parameters.AddWithValue("@codigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                         cmd.Parameters.AddWithValue("@Proximo", proximo);
                        SqlParameter spReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        spReturn.Direction = ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();
                        // If the procedure leaves the output unset, its value is DBNull and
                        // Convert.ToInt32 gives 0. A result of 0 therefore does not prove the
                        // procedure computed zero.
                        int NroContador = Convert.ToInt32(cmd.Parameters["@contador"].Value);


                        // When this check fails, the counter read just above is discarded and -1
                        // is returned instead.
                        if (Convert.ToInt32(spReturn.Value) > 0)
                        {
                            MyLog.getLog().Error("Carpeta->getContadorByCarpeta() Error");
                            return -1;
                        }
                        return NroContador;

                    }
                }
                

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CarpetaDA->getContadorByCarpeta");
                // Callers get the same -1 for an exception and for a positive return code. Only
                // the exception path also shows a message box.
                return -1;

            }
            finally
            {
                // Because this is in the finally block, the closing debug entry is logged after
                // both successful and failed calls.
                MyLog.getLog().Debug("CarpetaDA->getContadorByCarpeta Fin ");
            }


        }
    }
}
