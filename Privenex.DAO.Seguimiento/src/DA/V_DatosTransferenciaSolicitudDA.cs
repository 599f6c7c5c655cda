/*
 * Reads bank-transfer rows from the stored procedure sp_DatosTransferenciaSolicitud and maps them
 * into V_DatosTransferenciaSolicitud objects. The three methods call the same procedure with two,
 * one or no parameters, then copy the same eight columns with the same null checks. Each call
 * opens its own connection from Configuracion.Connection and disposes it before returning. Any
 * exception is logged through MyLog and turns into a null result, so callers must check for null
 * rather than catch.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Privenex.Util.Log;
using Privenex.Persistence.Connection;

namespace Privenex.DAO.Seguimiento.DA
{
    public class V_DatosTransferenciaSolicitudDA : DaoBase
    {
        /// <summary>
        /// Passes both keys to the procedure and maps only the first row returned; any further rows
        /// are ignored.
        /// </summary>
        public V_DatosTransferenciaSolicitud selectBy(int generadorId, int codigoEstablecimiento)
        {
            try
            {
                // Declared outside the using block so the finally clause can close it even when
                // mapping a column throws.
                SqlDataReader myReader = null;
                // Created before the query runs, so an empty result still returns this instance
                // with default property values. For example, generadorId 7 and
                // codigoEstablecimiento 12 with no matching row give a non-null object, so null
                // means only that an error occurred.
                V_DatosTransferenciaSolicitud tDatosTransferenciaSolicitud = new V_DatosTransferenciaSolicitud();
                try
                {
                    // The using block disposes the connection and command on every exit path,
                    // including the return inside it.
                    using (SqlConnection myConnection = Privenex.DAO.Seguimiento.Configuracion.Connection)
                    using (SqlCommand myCommand = new SqlCommand())
                    {
                        myConnection.Open();
                        myCommand.Connection = myConnection;
                        myCommand.CommandType = CommandType.StoredProcedure;
                        myCommand.CommandText = "sp_DatosTransferenciaSolicitud";
                        // Ninety seconds applies only to this method; the other two methods keep
                        // SqlCommand's default timeout.
                        myCommand.CommandTimeout = 90;
                        // Parameter names must match what the procedure declares; AddWithValue
                        // infers the SQL type from the int argument.
                        myCommand.Parameters.AddWithValue("@Generadorid", generadorId);
                        myCommand.Parameters.AddWithValue("@CodigoEstablecimiento", codigoEstablecimiento);
                        myReader = myCommand.ExecuteReader();
                        // Read is called once, so this branch maps at most one row.
                        if (myReader.Read())
                        {
                            // Each column is checked for DBNull first, so a NULL leaves that
                            // property at whatever value the constructor gave it. Convert.ToInt32
                            // accepts other numeric or numeric-text values, but non-numeric text
                            // throws FormatException, which the catch below turns into a null
                            // return.
                            if (!Convert.IsDBNull(myReader["Generadorid"])) tDatosTransferenciaSolicitud.Generadorid = Convert.ToInt32(myReader["Generadorid"]);
                            if (!Convert.IsDBNull(myReader["BancoNombre"])) tDatosTransferenciaSolicitud.BancoNombre = myReader["BancoNombre"].ToString();
                            if (!Convert.IsDBNull(myReader["BancoCC"])) tDatosTransferenciaSolicitud.BancoCC = myReader["BancoCC"].ToString();
                            if (!Convert.IsDBNull(myReader["TitularCuenta"])) tDatosTransferenciaSolicitud.TitularCuenta = myReader["TitularCuenta"].ToString();
                            if (!Convert.IsDBNull(myReader["CuitCuenta"])) tDatosTransferenciaSolicitud.CuitCuenta = myReader["CuitCuenta"].ToString();
                            if (!Convert.IsDBNull(myReader["CBU"])) tDatosTransferenciaSolicitud.CBU = myReader["CBU"].ToString();
                            if (!Convert.IsDBNull(myReader["CuitDespaduana"])) tDatosTransferenciaSolicitud.CuitDespaduana = myReader["CuitDespaduana"].ToString();
                            if (!Convert.IsDBNull(myReader["CodigoEstablecimiento"])) tDatosTransferenciaSolicitud.CodigoEstablecimiento = Convert.ToInt32(myReader["CodigoEstablecimiento"]);
                        }
                        // Returning from inside the using block disposes the command and
                        // connection before the finally clause closes the reader.
                        return tDatosTransferenciaSolicitud;
                    }
                }
                catch (Exception e)
                {
                    // Only the exception message is logged, not its stack trace, and the caller
                    // receives null instead of the exception.
                    MyLog.getLog().Error("Error:" + e.Message);
                    return null;
                }
                finally
                {
                    // Runs after the using block has already disposed the connection, and is
                    // skipped when ExecuteReader never returned a reader.
                    if (myReader != null) myReader.Close();
                }
            }
            catch (Exception ex)
            {
                // Logs in the same format as the inner handler, so both failure paths look
                // identical in the log.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        public List<V_DatosTransferenciaSolicitud> selectByCodigoEstablecimiento(int CodigoEstablecimiento)
        {
            try
            {
                SqlDataReader myReader = null;
                try
                {
                    using (SqlConnection myConnection = Privenex.DAO.Seguimiento.Configuracion.Connection)
                    using (SqlCommand myCommand = new SqlCommand())
                    {
                        myConnection.Open();
                        // Created after the connection opens, so an open failure skips the list
                        // entirely and the method returns null.
                        List<V_DatosTransferenciaSolicitud> customerList = new List<V_DatosTransferenciaSolicitud>();
                        myCommand.Connection = myConnection;
                        myCommand.CommandType = CommandType.StoredProcedure;
                        myCommand.CommandText = "sp_DatosTransferenciaSolicitud";
                        myCommand.Parameters.AddWithValue("@CodigoEstablecimiento", CodigoEstablecimiento);
                        myReader = myCommand.ExecuteReader();
                        // Loops over every row; when no rows come back the result is an empty
                        // list, which is distinct from the null returned on error.
                        while (myReader.Read())
                        {
                            // A new object per row keeps each list entry independent of the
                            // others.
                            V_DatosTransferenciaSolicitud tDatosTransferenciaSolicitud = new V_DatosTransferenciaSolicitud();
                            if (!Convert.IsDBNull(myReader["Generadorid"])) tDatosTransferenciaSolicitud.Generadorid = Convert.ToInt32(myReader["Generadorid"]);
                            if (!Convert.IsDBNull(myReader["BancoNombre"])) tDatosTransferenciaSolicitud.BancoNombre = myReader["BancoNombre"].ToString();
                            if (!Convert.IsDBNull(myReader["BancoCC"])) tDatosTransferenciaSolicitud.BancoCC = myReader["BancoCC"].ToString();
                            if (!Convert.IsDBNull(myReader["TitularCuenta"])) tDatosTransferenciaSolicitud.TitularCuenta = myReader["TitularCuenta"].ToString();
                            if (!Convert.IsDBNull(myReader["CuitCuenta"])) tDatosTransferenciaSolicitud.CuitCuenta = myReader["CuitCuenta"].ToString();
                            if (!Convert.IsDBNull(myReader["CBU"])) tDatosTransferenciaSolicitud.CBU = myReader["CBU"].ToString();
                            if (!Convert.IsDBNull(myReader["CuitDespaduana"])) tDatosTransferenciaSolicitud.CuitDespaduana = myReader["CuitDespaduana"].ToString();
                            if (!Convert.IsDBNull(myReader["CodigoEstablecimiento"])) tDatosTransferenciaSolicitud.CodigoEstablecimiento = Convert.ToInt32(myReader["CodigoEstablecimiento"]);
                            // Entries are added in the order the procedure returns the rows.
                            customerList.Add(tDatosTransferenciaSolicitud);
                        }
                        return customerList;
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    // A failure partway through the loop discards the rows already read and
                    // returns null rather than a partial list.
                    return null;
                }
                finally
                {
                    if (myReader != null) myReader.Close();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Calls the procedure with no parameters at all and maps every row in the same way as
        /// selectByCodigoEstablecimiento.
        /// </summary>
        public List<V_DatosTransferenciaSolicitud> selectAll()
        {
            try
            {
                SqlDataReader myReader = null;
                try
                {
                    using (SqlConnection myConnection = Privenex.DAO.Seguimiento.Configuracion.Connection)
                    using (SqlCommand myCommand = new SqlCommand())
                    {
                        myConnection.Open();
                        List<V_DatosTransferenciaSolicitud> customerList = new List<V_DatosTransferenciaSolicitud>();
                        myCommand.Connection = myConnection;
                        myCommand.CommandType = CommandType.StoredProcedure;
                        myCommand.CommandText = "sp_DatosTransferenciaSolicitud";
                        // With no parameters added, the rows returned depend entirely on how the
                        // procedure behaves when its inputs are omitted.
                        myReader = myCommand.ExecuteReader();
                        while (myReader.Read())
                        {
                            V_DatosTransferenciaSolicitud tDatosTransferenciaSolicitud = new V_DatosTransferenciaSolicitud();
                            if (!Convert.IsDBNull(myReader["Generadorid"])) tDatosTransferenciaSolicitud.Generadorid = Convert.ToInt32(myReader["Generadorid"]);
                            if (!Convert.IsDBNull(myReader["BancoNombre"])) tDatosTransferenciaSolicitud.BancoNombre = myReader["BancoNombre"].ToString();
                            if (!Convert.IsDBNull(myReader["BancoCC"])) tDatosTransferenciaSolicitud.BancoCC = myReader["BancoCC"].ToString();
                            if (!Convert.IsDBNull(myReader["TitularCuenta"])) tDatosTransferenciaSolicitud.TitularCuenta = myReader["TitularCuenta"].ToString();
                            if (!Convert.IsDBNull(myReader["CuitCuenta"])) tDatosTransferenciaSolicitud.CuitCuenta = myReader["CuitCuenta"].ToString();
                            if (!Convert.IsDBNull(myReader["CBU"])) tDatosTransferenciaSolicitud.CBU = myReader["CBU"].ToString();
                            if (!Convert.IsDBNull(myReader["CuitDespaduana"])) tDatosTransferenciaSolicitud.CuitDespaduana = myReader["CuitDespaduana"].ToString();
                            if (!Convert.IsDBNull(myReader["CodigoEstablecimiento"])) tDatosTransferenciaSolicitud.CodigoEstablecimiento = Convert.ToInt32(myReader["CodigoEstablecimiento"]);
                            customerList.Add(tDatosTransferenciaSolicitud);
                        }
                        // An empty list means the call succeeded and the procedure returned no
                        // rows.
                        return customerList;
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    return null;
                }
                finally
                {
                    // Closing here releases the reader whether the loop ended normally or threw.
                    if (myReader != null) myReader.Close();
                }
            }
            catch (Exception ex)
            {
                // Like the other methods, this reports failure only as a null return together with
                // a log entry.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
    }
}
