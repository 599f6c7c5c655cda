/*
 * Static data-access methods that read and write IVACondiciones rows through SQL Server stored
 * procedures. Each method that touches the database opens a connection from
 * Configuracion.Connection, runs one procedure with a 90-second timeout, maps result columns onto
 * IVACondiciones objects, and releases the command and connection through using blocks. No state
 * is kept between calls, so the methods can be called in any order. Those methods catch every
 * exception themselves: they log it through MyLog, show it in a modal MessageBox and return a
 * sentinel (-1, null, or true in ExistById), so callers must check return values rather than
 * expect exceptions. SelectBy(ICRUD) picks between SelectAll and the two-id overload.
 */
using TalsaNia.Dao.Helper;
using Privenex.Util.Log;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Crud;

namespace TalsaNia.Dao
{
    /// <summary>
    /// Holds no fields; every method builds its own connection and command, so one call never sees
    /// another's state.
    /// </summary>
    public static class IVACondicionesDA
    {
        /// <summary>
        /// Inserta un registro en la tabla Generica.IVACondiciones
        /// </summary>
        /// <param name="ivacondiciones">Objeto a insertar</param>
        /// <returns>0 Correcto.-1 Incorrecto</returns>
        public static int IVACondicionesInsert(IVACondiciones ivacondiciones)
        {
            // Any exception from opening the connection, binding parameters or executing lands in
            // the catch below, which logs it, shows a dialog and returns -1.
            try
            {
                // The using block disposes the connection this property yields once the block
                // exits, whether by return or by exception.
                using (SqlConnection _conn = Configuracion.Connection)
                {
                    using (SqlCommand _cmd = new SqlCommand())
                    {
                        // The connection is opened before the command is bound to it;
                        // ExecuteNonQuery needs an open connection.
                        _conn.Open();
                        _cmd.Connection = _conn;
                        _cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        _cmd.CommandText = "proc_IVACondicionesInsert";
                        // Every method in this class uses 90 seconds; the SqlCommand default would
                        // be 30.
                        _cmd.CommandTimeout = 90;
                        //Parametros
                        _cmd.Parameters.AddWithValue("@Generadorid", ivacondiciones.Generadorid);
                        // Every IVACondiciones property is passed by name, including Generadorid
                        // and the audit fields; AddWithValue infers each SQL type from the .NET
                        // value, so these names must match the parameters declared by
                        // proc_IVACondicionesInsert.
                        _cmd.Parameters.AddWithValue("@Creadopor", ivacondiciones.Creadopor);
                        _cmd.Parameters.AddWithValue("@Creadoel", ivacondiciones.Creadoel);
                        _cmd.Parameters.AddWithValue("@Modificadopor", ivacondiciones.Modificadopor);
                        _cmd.Parameters.AddWithValue("@Modificadoel", ivacondiciones.Modificadoel);
                        _cmd.Parameters.AddWithValue("@CodigoId", ivacondiciones.CodigoId);
                        _cmd.Parameters.AddWithValue("@Condicion", ivacondiciones.Condicion);
                        _cmd.Parameters.AddWithValue("@Comprobante_Prov", ivacondiciones.Comprobante_Prov);
                        _cmd.Parameters.AddWithValue("@Comprobante_Cli", ivacondiciones.Comprobante_Cli);
                        _cmd.Parameters.AddWithValue("@CodigoAfip", ivacondiciones.CodigoAfip);
                        _cmd.Parameters.AddWithValue("@Condicion_Print", ivacondiciones.Condicion_Print);
                        //Return
                        SqlParameter RetValue = _cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        // ReturnValue direction captures the integer from the procedure's RETURN
                        // statement, not a row count; its Value is only filled in after execution.
                        RetValue.Direction = System.Data.ParameterDirection.ReturnValue;
                        //Ejecucion
                        _cmd.ExecuteNonQuery();
                        // A positive return code is treated as failure and becomes -1; zero or a
                        // negative code passes through unchanged, e.g. RETURN 0 gives 0, RETURN 5
                        // gives -1, RETURN -2 gives -2.
                        if (Convert.ToInt32(RetValue.Value) > 0) { MyLog.getLog().Error("Error"); return -1; };
                        return Convert.ToInt32(RetValue.Value);
                    };
                };
            }
            catch (Exception ex)
            {
                // Only the message is logged, without the stack trace, and the modal dialog blocks
                // the calling thread until dismissed.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"IVACondicionesDA->IVACondicionesInsert");
                // Same -1 as the positive-return-code path, so callers cannot tell an exception
                // from a procedure-reported failure.
                return -1;
            };
        }//Fin del Metodo Agregar

        /// <summary>
        /// Actualiza un registro en la tabla Generica.IVACondiciones
        /// </summary>
        /// <param name="ivacondiciones">Objeto a actualizar</param>
        /// <returns>0 Correcto -1 Incorrecto</returns>
        public static int IVACondicionesUpDate(IVACondiciones ivacondiciones)
        {
            // Same error handling as the insert: log, dialog, then -1.
            try
            {
                using (SqlConnection _conn = Configuracion.Connection)
                {
                    using (SqlCommand _cmd = new SqlCommand())
                    {
                        _conn.Open();
                        _cmd.Connection = _conn;
                        _cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // No return-value parameter is added here, so the method returns
                        // ExecuteNonQuery's affected-row count, e.g. 1 when one row was updated
                        // and 0 when Generadorid matched nothing.
                        _cmd.CommandText = "proc_IVACondicionesUpdate";
                        _cmd.CommandTimeout = 90;
                        //Parametros
                        _cmd.Parameters.AddWithValue("@Generadorid", ivacondiciones.Generadorid);
                        // Creadopor and Creadoel are sent as well, so whatever the passed object
                        // holds for them reaches the procedure alongside the modification values.
                        _cmd.Parameters.AddWithValue("@Creadopor", ivacondiciones.Creadopor);
                        _cmd.Parameters.AddWithValue("@Creadoel", ivacondiciones.Creadoel);
                        _cmd.Parameters.AddWithValue("@Modificadopor", ivacondiciones.Modificadopor);
                        _cmd.Parameters.AddWithValue("@Modificadoel", ivacondiciones.Modificadoel);
                        _cmd.Parameters.AddWithValue("@CodigoId", ivacondiciones.CodigoId);
                        _cmd.Parameters.AddWithValue("@Condicion", ivacondiciones.Condicion);
                        _cmd.Parameters.AddWithValue("@Comprobante_Prov", ivacondiciones.Comprobante_Prov);
                        _cmd.Parameters.AddWithValue("@Comprobante_Cli", ivacondiciones.Comprobante_Cli);
                        _cmd.Parameters.AddWithValue("@CodigoAfip", ivacondiciones.CodigoAfip);
                        _cmd.Parameters.AddWithValue("@Condicion_Print", ivacondiciones.Condicion_Print);

                        //Ejecucion
                        return _cmd.ExecuteNonQuery();
                    };
                };
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"IVACondicionesDA->IVACondicionesUpDate");
                // -1 on any exception; a successful call returns the row count instead.
                return -1;
            };
        }//Fin del Metodo Actualizar

        /// <summary>
        /// Obtiene datos de la tabla Generica.IVACondiciones
        /// </summary>
        /// <param name="form">Formulario con los filtros</param>
        /// <returns>Lista con cero o mas objetos</returns>
        public static List<IVACondiciones> SelectBy(ICRUD form)
        {
        
            // A null form is treated as no filter and loads every row.
            if (form == null) { return SelectAll(); };
            // -1 in both ids means no selection; e.g. getID()=-1 and getID2()=-1 goes to
            // SelectAll, while getID()=3 and getID2()=-1 falls through to the two-int overload.
            if (form.getID() == -1 && form.getID2() == -1) { return SelectAll(); }
            return SelectBy(form.getID(), form.getID2());
        }

       public static List<IVACondiciones> SelectBy(int id1,int id2)
        {
            return null; 
        }

        /// <summary>
        /// Passes all eleven column values to proc_IVACondicionesLoadDynamically; none is optional,
        /// so the decimal and DateTime filters always carry a value, and each returned row is
        /// mapped the same way as in SelectAll.
        /// </summary>
        public static List<IVACondiciones> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal codigoid, string condicion, string comprobante_prov, string comprobante_cli, decimal codigoafip, string condicion_print)
        {
            // Declared outside the try so the finally can close the reader even when reading a row
            // throws.
            SqlDataReader _reader = null;
            try
            {
                using (SqlConnection _conn = Configuracion.Connection)
                {
                    using (SqlCommand _cmd = new SqlCommand())
                    {
                        _conn.Open();
                        // The list is created only after Open succeeds, so a connection failure
                        // reaches the catch and returns null, not an empty list.
                        List<IVACondiciones> _retValue = new List<IVACondiciones>();
                        _cmd.Connection = _conn;
                        _cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        _cmd.CommandText = "proc_IVACondicionesLoadDynamically";
                        _cmd.CommandTimeout = 90;
                        //Parametros
                        _cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        _cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                        _cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                        _cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                        _cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                        _cmd.Parameters.AddWithValue("@CodigoId", codigoid);
                        _cmd.Parameters.AddWithValue("@Condicion", condicion);
                        _cmd.Parameters.AddWithValue("@Comprobante_Prov", comprobante_prov);
                        _cmd.Parameters.AddWithValue("@Comprobante_Cli", comprobante_cli);
                        _cmd.Parameters.AddWithValue("@CodigoAfip", codigoafip);
                        _cmd.Parameters.AddWithValue("@Condicion_Print", condicion_print);

                        //Ejecución
                        _reader = _cmd.ExecuteReader();
                        // Each row becomes a new object; a DBNull column is skipped, leaving that
                        // property at its initial value.
                        while (_reader.Read())
                        {
                            IVACondiciones _ivacondiciones = new IVACondiciones();
                            // Columns are read by name, so a result set missing any of these
                            // eleven columns throws IndexOutOfRangeException, which the catch
                            // turns into a null result.
                            if (!Convert.IsDBNull(_reader["Generadorid"])) { _ivacondiciones.Generadorid = Convert.ToDecimal(_reader["Generadorid"]); };
                            if (!Convert.IsDBNull(_reader["Creadopor"])) { _ivacondiciones.Creadopor = Convert.ToDecimal(_reader["Creadopor"]); };
                            if (!Convert.IsDBNull(_reader["Creadoel"])) { _ivacondiciones.Creadoel = Convert.ToDateTime(_reader["Creadoel"]); };
                            if (!Convert.IsDBNull(_reader["Modificadopor"])) { _ivacondiciones.Modificadopor = Convert.ToDecimal(_reader["Modificadopor"]); };
                            if (!Convert.IsDBNull(_reader["Modificadoel"])) { _ivacondiciones.Modificadoel = Convert.ToDateTime(_reader["Modificadoel"]); };
                            if (!Convert.IsDBNull(_reader["CodigoId"])) { _ivacondiciones.CodigoId = Convert.ToDecimal(_reader["CodigoId"]); };
                            // Text columns use ToString rather than a cast, so any column type
                            // yields its string form.
                            if (!Convert.IsDBNull(_reader["Condicion"])) { _ivacondiciones.Condicion = _reader["Condicion"].ToString(); };
                            if (!Convert.IsDBNull(_reader["Comprobante_Prov"])) { _ivacondiciones.Comprobante_Prov = _reader["Comprobante_Prov"].ToString(); };
                            if (!Convert.IsDBNull(_reader["Comprobante_Cli"])) { _ivacondiciones.Comprobante_Cli = _reader["Comprobante_Cli"].ToString(); };
                            if (!Convert.IsDBNull(_reader["CodigoAfip"])) { _ivacondiciones.CodigoAfip = Convert.ToDecimal(_reader["CodigoAfip"]); };
                            if (!Convert.IsDBNull(_reader["Condicion_Print"])) { _ivacondiciones.Condicion_Print = _reader["Condicion_Print"].ToString(); };
                            _retValue.Add(_ivacondiciones);
                        };
                        // A query that matches no rows returns an empty list; null comes only from
                        // the catch.
                        return _retValue;
                    };
                };
            }
            catch (Exception ex)
            {
                // Callers iterating the result must check for null first, since this is the error
                // path.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "IVACondicionesDA->SelectBy");
                return null;
            }
            finally
            {
                // Runs after the using blocks have already disposed the command and connection,
                // and closes the reader on both the success and the error path.
                if (_reader != null) { _reader.Close(); };
            };
        }//Fin del Metodo SelectBy

        /// <summary>
        /// Obtiene todos los datos de Generica.IVACondiciones
        /// </summary>
        /// <returns>Lista con cero o mas objetos IVACondiciones</returns>
        public static List<IVACondiciones> SelectAll()
        {
            // Same reader lifecycle as the filtered SelectBy: declared here so the finally can
            // close it.
            SqlDataReader _reader = null;
            try
            {
                using (SqlConnection _conn = Configuracion.Connection)
                {
                    using (SqlCommand _cmd = new SqlCommand())
                    {
                        _conn.Open();
                        List<IVACondiciones> _retValue = new List<IVACondiciones>();
                        _cmd.Connection = _conn;
                        _cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // proc_IVACondicionesLoadAll takes no parameters; the eleven-column
                        // mapping below is repeated in SelectBy and IVACondicionesSelectById, so a
                        // column added to the table needs changing in all three places.
                        _cmd.CommandText = "proc_IVACondicionesLoadAll";
                        _cmd.CommandTimeout = 90;
                        //Ejecución
                        _reader = _cmd.ExecuteReader();
                        // Every returned row is added; DBNull columns keep the object's initial
                        // values.
                        while (_reader.Read())
                        {
                            IVACondiciones _ivacondiciones = new IVACondiciones();
                            if (!Convert.IsDBNull(_reader["Generadorid"])) { _ivacondiciones.Generadorid = Convert.ToDecimal(_reader["Generadorid"]); };
                            if (!Convert.IsDBNull(_reader["Creadopor"])) { _ivacondiciones.Creadopor = Convert.ToDecimal(_reader["Creadopor"]); };
                            if (!Convert.IsDBNull(_reader["Creadoel"])) { _ivacondiciones.Creadoel = Convert.ToDateTime(_reader["Creadoel"]); };
                            if (!Convert.IsDBNull(_reader["Modificadopor"])) { _ivacondiciones.Modificadopor = Convert.ToDecimal(_reader["Modificadopor"]); };
                            if (!Convert.IsDBNull(_reader["Modificadoel"])) { _ivacondiciones.Modificadoel = Convert.ToDateTime(_reader["Modificadoel"]); };
                            if (!Convert.IsDBNull(_reader["CodigoId"])) { _ivacondiciones.CodigoId = Convert.ToDecimal(_reader["CodigoId"]); };
                            if (!Convert.IsDBNull(_reader["Condicion"])) { _ivacondiciones.Condicion = _reader["Condicion"].ToString(); };
                            if (!Convert.IsDBNull(_reader["Comprobante_Prov"])) { _ivacondiciones.Comprobante_Prov = _reader["Comprobante_Prov"].ToString(); };
                            if (!Convert.IsDBNull(_reader["Comprobante_Cli"])) { _ivacondiciones.Comprobante_Cli = _reader["Comprobante_Cli"].ToString(); };
                            if (!Convert.IsDBNull(_reader["CodigoAfip"])) { _ivacondiciones.CodigoAfip = Convert.ToDecimal(_reader["CodigoAfip"]); };
                            if (!Convert.IsDBNull(_reader["Condicion_Print"])) { _ivacondiciones.Condicion_Print = _reader["Condicion_Print"].ToString(); };
                            _retValue.Add(_ivacondiciones);
                        };
                        // An empty table gives an empty list, not null.
                        return _retValue;
                    };
                };
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "IVACondicionesDA->SelectAll");
                // null means an exception occurred, not an empty table.
                return null;
            }
            finally
            {
                // Closes the reader whichever way the try exits.
                if (_reader != null) { _reader.Close(); };
            };
        }//Fin del Metodo SelectAll

        /// <summary>
        /// Borra un registro de la tabla Generica.IVACondiciones
        /// </summary>
        /// <param name="generadorid">Campo de filtro</param>
        /// <returns>0 Correcto.-1 Incorrecto</returns>
        public static int IVACondicionesDeleteById(decimal generadorid)
        {
            // Errors go to the catch, which logs, shows a dialog and returns -1.
            try
            {
                using (SqlConnection _conn = Configuracion.Connection)
                {
                    using (SqlCommand _cmd = new SqlCommand())
                    {
                        _conn.Open();
                        _cmd.Connection = _conn;
                        _cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // Deletes by Generadorid alone; the result is ExecuteNonQuery's
                        // affected-row count, e.g. 1 for a deleted row and 0 when no row has that
                        // key.
                        _cmd.CommandText = "proc_IVACondicionesDelete";
                        _cmd.CommandTimeout = 90;
                        //Parametros
                        _cmd.Parameters.AddWithValue("@Generadorid", generadorid);

                        //Ejecución
                        return _cmd.ExecuteNonQuery();
                    };
                };
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "IVACondicionesDA->IVACondicionesDeleteById");
                // -1 signals an exception, distinct from 0, which means no row matched.
                return -1;
            };
        }//Fin del Metodo Eliminar

        /// <summary>
        /// Obtiene los datos de la tabla Generica.IVACondiciones
        /// </summary>
        /// <returns>Objeto IVACondiciones</returns>
        public static IVACondiciones IVACondicionesSelectById(decimal generadorid)
        {
            // Declared outside the try so the finally can close it on every path.
            SqlDataReader _reader = null;
            try
            {
                using (SqlConnection _conn = Configuracion.Connection)
                {
                    using (SqlCommand _cmd = new SqlCommand())
                    {
                        _conn.Open();
                        _cmd.Connection = _conn;
                        _cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // Same procedure as ExistById; only the first returned row is mapped.
                        _cmd.CommandText = "proc_IVACondicionesLoadByPrimaryKey";
                        _cmd.CommandTimeout = 90;
                        //Parametros
                        _cmd.Parameters.AddWithValue("@Generadorid", generadorid);

                        //Ejecución
                        _reader = _cmd.ExecuteReader();
                        // No row yields null, and the catch also returns null, so a null result
                        // alone does not separate a missing key from a failure.
                        if (_reader.Read())
                        {
                            IVACondiciones _ivacondiciones = new IVACondiciones();
                            if (!Convert.IsDBNull(_reader["Generadorid"])) { _ivacondiciones.Generadorid = Convert.ToDecimal(_reader["Generadorid"]); };
                            if (!Convert.IsDBNull(_reader["Creadopor"])) { _ivacondiciones.Creadopor = Convert.ToDecimal(_reader["Creadopor"]); };
                            if (!Convert.IsDBNull(_reader["Creadoel"])) { _ivacondiciones.Creadoel = Convert.ToDateTime(_reader["Creadoel"]); };
                            if (!Convert.IsDBNull(_reader["Modificadopor"])) { _ivacondiciones.Modificadopor = Convert.ToDecimal(_reader["Modificadopor"]); };
                            if (!Convert.IsDBNull(_reader["Modificadoel"])) { _ivacondiciones.Modificadoel = Convert.ToDateTime(_reader["Modificadoel"]); };
                            if (!Convert.IsDBNull(_reader["CodigoId"])) { _ivacondiciones.CodigoId = Convert.ToDecimal(_reader["CodigoId"]); };
                            if (!Convert.IsDBNull(_reader["Condicion"])) { _ivacondiciones.Condicion = _reader["Condicion"].ToString(); };
                            if (!Convert.IsDBNull(_reader["Comprobante_Prov"])) { _ivacondiciones.Comprobante_Prov = _reader["Comprobante_Prov"].ToString(); };
                            if (!Convert.IsDBNull(_reader["Comprobante_Cli"])) { _ivacondiciones.Comprobante_Cli = _reader["Comprobante_Cli"].ToString(); };
                            if (!Convert.IsDBNull(_reader["CodigoAfip"])) { _ivacondiciones.CodigoAfip = Convert.ToDecimal(_reader["CodigoAfip"]); };
                            if (!Convert.IsDBNull(_reader["Condicion_Print"])) { _ivacondiciones.Condicion_Print = _reader["Condicion_Print"].ToString(); };
                            // The reader is closed by the finally after this return value is
                            // computed.
                            return _ivacondiciones;
                        }
                        else
                        {
                            return null;
                        };
                    };
                };
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "IVACondicionesDA->IVACondiciones");
                // Returns null after logging and showing the error.
                return null;
            }
            finally
            {
                // Closes the reader after the using blocks release the connection.
                if (_reader != null) { _reader.Close(); };
            };
        }//Fin del Metodo SelectById

        /// <summary>
        /// Verifica si un registro existe en la tabla Generica.IVACondiciones
        /// </summary>
        /// <param name="generadorid">Campo clave</param>
        /// <returns>true si existe</returns>
        public static bool ExistById(decimal generadorid)
        {
            // Declared outside the try so the finally can close it.
            SqlDataReader _reader = null;
            try
            {
                using (SqlConnection _conn = Configuracion.Connection)
                {
                    using (SqlCommand _cmd = new SqlCommand())
                    {
                        _conn.Open();
                        _cmd.Connection = _conn;
                        _cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // Reuses the primary-key load procedure and only checks whether a row
                        // comes back; no column is read.
                        _cmd.CommandText = "proc_IVACondicionesLoadByPrimaryKey";
                        _cmd.CommandTimeout = 90;
                        //Parametros
                        _cmd.Parameters.AddWithValue("@Generadorid", generadorid);

                        //Ejecución
                        _reader = _cmd.ExecuteReader();
                        // Read returns true when at least one row matched the key.
                        if (_reader.Read())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        };
                    };
                };
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"IVACondicionesDA->IVACondiciones");
                // Any exception returns true, the same as a found row; e.g. a timeout for any id
                // yields true, so a caller that inserts only when this is false will not insert
                // after a failed lookup.
                return true;
            }
            finally
            {
                // Closes the reader on both the result and the exception path.
                if (_reader != null) { _reader.Close(); };
            };
        }//Fin del Metodo Existe

    }//Fin de la Clase
}
