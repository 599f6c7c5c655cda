/*
 * Maps SeguimientoDocumentos records to SQL Server stored procedures for insert, update, delete,
 * key lookup, lookup by tracking id, multi-column filtering and existence checks. Each method
 * works alone. It takes a connection from Configuracion.Connection inside a using block, opens it,
 * and builds a stored-procedure command with a 90-second timeout. It then runs the command and
 * disposes both before returning, so the methods share no state and need no call order. Readers
 * copy a column into a new SeguimientoDocumentos only when it is not DBNull, and otherwise leave
 * the property at its default. Exceptions raised while running a command are caught, logged, shown
 * in a message box and turned into -1, null or true, depending on the return type.
 */
namespace Privenex.DAO.Seguimiento
{
    using Privenex.Util.Crud;
    using Privenex.Util.Log;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    /// <summary>
    /// Static class with no fields, so there is nothing to initialise before calling any method and
    /// no data carried between calls.
    /// </summary>
    public static class SeguimientoDocumentosDA
    {
        /// <summary>
        /// Insert 
        /// </summary>
        public static int SeguimientoDocumentosInsert(SeguimientoDocumentos seguimientodocumentos)
        {
            // Inserts one row through proc_SeguimientoDocumentosInsert and returns the new key,
            // which is also written into the passed object's Id. It returns -1 when the
            // procedure's return status is positive or when an exception is caught, and in both
            // cases the object's Id keeps the value it had.
            try
            {
                // The using blocks dispose the command and connection when execution leaves them,
                // on the normal return, on the early -1 return and on an exception alike, so the
                // connection is closed before the method returns.
                using (SqlConnection openDatabase = Configuracion.Connection)
                using (SqlCommand sql = new SqlCommand())
                {
                    // The connection must be open before ExecuteNonQuery. Running a command on a
                    // closed connection throws, which would end in the catch below as -1.
                    openDatabase.Open();
                    sql.Connection = openDatabase;
                    sql.CommandType = CommandType.StoredProcedure;
                    sql.CommandText = "proc_SeguimientoDocumentosInsert";
                    // The timeout is in seconds. A procedure running longer than 90 s raises a
                    // SqlException, which the catch turns into -1; every other method here uses
                    // the same limit.
                    sql.CommandTimeout = 90;
                    // This is an output parameter: the procedure fills @Id with the key of the
                    // inserted row. Its Value is meaningful only after ExecuteNonQuery has run,
                    // which is why it is read at the end.
                    SqlParameter paramId = sql.Parameters.Add("@Id", SqlDbType.Int);
					paramId.Direction = ParameterDirection.Output;
					// AddWithValue infers the SQL type from each property's runtime value. A
					// property that is null is not sent as SQL NULL (that takes DBNull.Value); the
					// parameter then counts as not supplied, so the procedure needs its own
					// default for it or the call fails.
					sql.Parameters.AddWithValue("@IdSeguimiento", seguimientodocumentos.IdSeguimiento);
					sql.Parameters.AddWithValue("@Nombre", seguimientodocumentos.Nombre);
					sql.Parameters.AddWithValue("@Referencia", seguimientodocumentos.Referencia);
					sql.Parameters.AddWithValue("@FechaOriginal", seguimientodocumentos.FechaOriginal);
					sql.Parameters.AddWithValue("@FechaCopia", seguimientodocumentos.FechaCopia);
					sql.Parameters.AddWithValue("@IdTipoDocumento", seguimientodocumentos.IdTipoDocumento);
					sql.Parameters.AddWithValue("@FullPath", seguimientodocumentos.FullPath);
					sql.Parameters.AddWithValue("@md5", seguimientodocumentos.md5);
					sql.Parameters.AddWithValue("@Descripcion", seguimientodocumentos.Descripcion);
					// This parameter captures the integer the procedure passes to its RETURN
					// statement, used just below as a status code rather than as data.
					SqlParameter paramResult = sql.Parameters.Add("@Return", SqlDbType.Int);
					paramResult.Direction = ParameterDirection.ReturnValue;
                    sql.ExecuteNonQuery();
                    // Any positive status, for example 1, counts as failure: it is logged and -1
                    // is returned without reading @Id. A status of 0 or below counts as success.
                    if (Convert.ToInt32(paramResult.Value) > 0)
                    {
                        MyLog.getLog().Error("Error");
                        return -1;
                    }
                    // Worked example: status 0 with @Id set to 57 makes the object's Id 57 and
                    // returns 57, so callers can use either the return value or the updated
                    // object.
                    seguimientodocumentos.Id = Convert.ToInt32(paramId.Value);
                    return seguimientodocumentos.Id;
                }
            }
            catch (Exception ex)
            {
                // An exception from opening, binding or executing ends here. It is written to the
                // log, then shown in a modal message box that blocks the calling thread until
                // dismissed, and reported as -1, the same value as a failed status.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->SeguimientoDocumentosInsert");
                return -1;
            }
        }

		/// <summary>
        /// UpDate 
        /// </summary>
        public static int SeguimientoDocumentosUpDate(SeguimientoDocumentos seguimientodocumentos)
        {
            // Updates the row keyed by the object's Id through proc_SeguimientoDocumentosUpdate,
            // sending every column. It returns the count ExecuteNonQuery reports, or -1 on
            // exception; unlike the insert, no return status from the procedure is read.
            try
            {
                using (SqlConnection openDatabase = Configuracion.Connection)
                using (SqlCommand sql = new SqlCommand())
                {
                    openDatabase.Open();
                    sql.Connection = openDatabase;
                    sql.CommandType = CommandType.StoredProcedure;
                    sql.CommandText = "proc_SeguimientoDocumentosUpdate";
                    sql.CommandTimeout = 90;
                    // @Id selects the row to change, so it must already hold a real key, for
                    // example from SeguimientoDocumentosInsert or one of the select methods. It is
                    // only an input here and is never read back.
                    sql.Parameters.AddWithValue("@Id", seguimientodocumentos.Id);
					sql.Parameters.AddWithValue("@IdSeguimiento", seguimientodocumentos.IdSeguimiento);
					sql.Parameters.AddWithValue("@Nombre", seguimientodocumentos.Nombre);
					sql.Parameters.AddWithValue("@Referencia", seguimientodocumentos.Referencia);
					sql.Parameters.AddWithValue("@FechaOriginal", seguimientodocumentos.FechaOriginal);
					sql.Parameters.AddWithValue("@FechaCopia", seguimientodocumentos.FechaCopia);
					sql.Parameters.AddWithValue("@IdTipoDocumento", seguimientodocumentos.IdTipoDocumento);
					sql.Parameters.AddWithValue("@FullPath", seguimientodocumentos.FullPath);
					sql.Parameters.AddWithValue("@md5", seguimientodocumentos.md5);
					sql.Parameters.AddWithValue("@Descripcion", seguimientodocumentos.Descripcion);
                    // The result is the rows-affected count ExecuteNonQuery collects from the
                    // procedure. When the procedure reports no count, the library itself returns
                    // -1.
                    return sql.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // Handled the same way as in the insert: log, modal message box, then -1.
                MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->SeguimientoDocumentosUpDate");
                return -1;
            }
        }

        /// <summary>
        /// SelectBy 
        /// </summary>
        public static List<SeguimientoDocumentos> SelectBy(ICRUD form)
        {
            // A null form means no filter, so every row comes back through SelectAll.
            if(form == null)
            {
                return SelectAll();
            }

            // The form's getID() value is passed as a tracking id (IdSeguimiento), not as the
            // document key. The result therefore holds every document linked to that id: an empty
            // list means there are none, and null means the query failed.
            return SelectBy(form.getID());
        }

        /// <summary>
        /// SelectByIdSeguimiento 
        /// </summary>
        public static List<SeguimientoDocumentos> SelectByIdSeguimiento(int idseguimiento)
        {
            // Declared outside the try blocks so that finally can close it. It stays null when the
            // failure happens before ExecuteReader, which is why finally checks it before calling
            // Close.
            SqlDataReader _sqlDataReader = null;
            try
            {
                // The inner try handles failures of the query itself and shows them to the user.
                // The outer catch only sees exceptions that escape the inner catch or finally,
                // such as one thrown while closing the reader, and returns null without a message
                // box.
                try
                {
                    using (SqlConnection openDatabase = Configuracion.Connection)
                    using (SqlCommand sql = new SqlCommand())
                    {
                        openDatabase.Open();
                        // Created before the query runs, so a result set with no rows still yields
                        // an empty list rather than null.
                        List<SeguimientoDocumentos> _seguimientodocumentosList = new List<SeguimientoDocumentos>();
                        sql.Connection = openDatabase;
                        sql.CommandType = CommandType.StoredProcedure;
                        // The dynamic-load procedure takes one parameter per column. Here only
                        // @IdSeguimiento carries a value, and every other parameter is sent as
                        // DBNull.Value, which reaches the server as SQL NULL rather than as an
                        // unsupplied parameter.
                        sql.CommandText = "proc_SeguimientoDocumentosLoadDynamically";
                        sql.CommandTimeout = 90;
                        sql.Parameters.AddWithValue("@Id", DBNull.Value);
                        sql.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                        sql.Parameters.AddWithValue("@Nombre", DBNull.Value);
                        sql.Parameters.AddWithValue("@Referencia", DBNull.Value);
                        sql.Parameters.AddWithValue("@FechaOriginal", DBNull.Value);
                        sql.Parameters.AddWithValue("@FechaCopia", DBNull.Value);
                        sql.Parameters.AddWithValue("@IdTipoDocumento", DBNull.Value);
                        sql.Parameters.AddWithValue("@FullPath", DBNull.Value);
                        sql.Parameters.AddWithValue("@md5", DBNull.Value);
                        sql.Parameters.AddWithValue("@Descripcion", DBNull.Value);

                        // Rows are streamed: each Read advances one row and the loop stops when
                        // Read returns false, so only the list of mapped objects accumulates in
                        // memory.
                        _sqlDataReader = sql.ExecuteReader();
                        while (_sqlDataReader.Read())
                        {
                            var _seguimientodocumentos = new SeguimientoDocumentos();
                            // A column is copied only when it is not DBNull, so a NULL column
                            // leaves the property at whatever value a new SeguimientoDocumentos
                            // holds. Column names must match the procedure's result set exactly,
                            // or the indexer throws and the whole call returns null.
                            if (!Convert.IsDBNull(_sqlDataReader["Id"]))
                            {
                                _seguimientodocumentos.Id = Convert.ToInt32(_sqlDataReader["Id"]);
                            }
                            if (!Convert.IsDBNull(_sqlDataReader["IdSeguimiento"]))
                            {
                                _seguimientodocumentos.IdSeguimiento = Convert.ToInt32(_sqlDataReader["IdSeguimiento"]);
                            }
                            if (!Convert.IsDBNull(_sqlDataReader["Nombre"]))
                            {
                                _seguimientodocumentos.Nombre = _sqlDataReader["Nombre"].ToString();
                            }
                            if (!Convert.IsDBNull(_sqlDataReader["Referencia"]))
                            {
                                _seguimientodocumentos.Referencia = _sqlDataReader["Referencia"].ToString();
                            }
                            if (!Convert.IsDBNull(_sqlDataReader["FechaOriginal"]))
                            {
                                // Convert.ToInt32 and Convert.ToDateTime throw if a column holds a
                                // value they cannot convert. That aborts the whole list, not just
                                // the row.
                                _seguimientodocumentos.FechaOriginal = Convert.ToDateTime(_sqlDataReader["FechaOriginal"]);
                            }
                            if (!Convert.IsDBNull(_sqlDataReader["FechaCopia"]))
                            {
                                _seguimientodocumentos.FechaCopia = Convert.ToDateTime(_sqlDataReader["FechaCopia"]);
                            }
                            if (!Convert.IsDBNull(_sqlDataReader["IdTipoDocumento"]))
                            {
                                _seguimientodocumentos.IdTipoDocumento = Convert.ToInt32(_sqlDataReader["IdTipoDocumento"]);
                            }
                            if (!Convert.IsDBNull(_sqlDataReader["FullPath"]))
                            {
                                _seguimientodocumentos.FullPath = _sqlDataReader["FullPath"].ToString();
                            }
                            if (!Convert.IsDBNull(_sqlDataReader["md5"]))
                            {
                                _seguimientodocumentos.md5 = _sqlDataReader["md5"].ToString();
                            }
                            if (!Convert.IsDBNull(_sqlDataReader["Descripcion"]))
                            {
                                _seguimientodocumentos.Descripcion = _sqlDataReader["Descripcion"].ToString();
                            }
                            _seguimientodocumentosList.Add(_seguimientodocumentos);
                        }
                        return _seguimientodocumentosList;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->SelectBySeguimientoDocumentos");
                    // A null result, not an empty list, signals failure, so callers must check for
                    // null before iterating.
                    return null;
                }
                finally
                {   
                    if(_sqlDataReader != null)
                    {
                        _sqlDataReader.Close();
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
        /// ExistByIdSeguimiento 
        /// </summary>
        public static bool ExistByIdSeguimiento(int idseguimiento)
        {
            // Runs the same filtered query as SelectByIdSeguimiento but only asks whether at least
            // one row comes back, without mapping any columns.
            SqlDataReader _sqlDataReader = null;
            try
            {
                try
                {
                    using (SqlConnection openDatabase = Configuracion.Connection)
                    using (SqlCommand sql = new SqlCommand())
                    {
                        openDatabase.Open();
                        List<SeguimientoDocumentos> _seguimientodocumentosList = new List<SeguimientoDocumentos>();
                        sql.Connection = openDatabase;
                        sql.CommandType = CommandType.StoredProcedure;
                        sql.CommandText = "proc_SeguimientoDocumentosLoadDynamically";
                        sql.CommandTimeout = 90;
                        sql.Parameters.AddWithValue("@Id", DBNull.Value);
                        sql.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                        sql.Parameters.AddWithValue("@Nombre", DBNull.Value);
                        sql.Parameters.AddWithValue("@Referencia", DBNull.Value);
                        sql.Parameters.AddWithValue("@FechaOriginal", DBNull.Value);
                        sql.Parameters.AddWithValue("@FechaCopia", DBNull.Value);
                        sql.Parameters.AddWithValue("@IdTipoDocumento", DBNull.Value);
                        sql.Parameters.AddWithValue("@FullPath", DBNull.Value);
                        sql.Parameters.AddWithValue("@md5", DBNull.Value);
                        sql.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        _sqlDataReader = sql.ExecuteReader();
                        // One successful Read is enough: true means the tracking id has at least
                        // one document, and any further rows are left unread.
                        if(_sqlDataReader.Read())
                        {
                            return true;
                        }

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->ExistBySeguimientoDocumentos");
                    // A caught error is reported as true, the same as a found row, after being
                    // logged and shown.
                    return true;
                }
                finally
                {   
                    if(_sqlDataReader != null)
                    {
                        _sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // Exceptions that escape the inner handlers, such as one from closing the reader,
                // also yield true, but without a message box.
                return true;
            }
        }

        /// <summary>
        /// SelectBy 
        /// </summary>
        public static List<SeguimientoDocumentos> SelectBy(int idseguimiento) 
        {
            // Runs the same query and mapping as SelectByIdSeguimiento but with a single try. An
            // exception thrown while closing the reader in finally is not caught here and reaches
            // the caller.
            SqlDataReader _sqlDataReader = null;
            try
            {
                using (SqlConnection openDatabase = Configuracion.Connection)
                using (SqlCommand sql = new SqlCommand())
                {
                    openDatabase.Open();
                    List<SeguimientoDocumentos> _seguimientodocumentosList = new List<SeguimientoDocumentos>();
                    sql.Connection = openDatabase;
                    sql.CommandType = CommandType.StoredProcedure;
                    sql.CommandText = "proc_SeguimientoDocumentosLoadDynamically";
                    sql.CommandTimeout = 90;
                    sql.Parameters.AddWithValue("@Id", DBNull.Value);
                    sql.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                    sql.Parameters.AddWithValue("@Nombre", DBNull.Value);
                    sql.Parameters.AddWithValue("@Referencia", DBNull.Value);
                    sql.Parameters.AddWithValue("@FechaOriginal", DBNull.Value);
                    sql.Parameters.AddWithValue("@FechaCopia", DBNull.Value);
                    sql.Parameters.AddWithValue("@IdTipoDocumento", DBNull.Value);
                    sql.Parameters.AddWithValue("@FullPath", DBNull.Value);
                    sql.Parameters.AddWithValue("@md5", DBNull.Value);
                    sql.Parameters.AddWithValue("@Descripcion", DBNull.Value);

                    // Each row becomes one SeguimientoDocumentos with the same DBNull checks as
                    // the other readers.
                    _sqlDataReader = sql.ExecuteReader();
                    while (_sqlDataReader.Read())
                    {
                        var _seguimientodocumentos = new SeguimientoDocumentos();
                        if (!Convert.IsDBNull(_sqlDataReader["Id"]))
                        {
                            _seguimientodocumentos.Id = Convert.ToInt32(_sqlDataReader["Id"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["IdSeguimiento"]))
                        {
                            _seguimientodocumentos.IdSeguimiento = Convert.ToInt32(_sqlDataReader["IdSeguimiento"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Nombre"]))
                        {
                            _seguimientodocumentos.Nombre = _sqlDataReader["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Referencia"]))
                        {
                            _seguimientodocumentos.Referencia = _sqlDataReader["Referencia"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FechaOriginal"]))
                        {
                            _seguimientodocumentos.FechaOriginal = Convert.ToDateTime(_sqlDataReader["FechaOriginal"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FechaCopia"]))
                        {
                            _seguimientodocumentos.FechaCopia = Convert.ToDateTime(_sqlDataReader["FechaCopia"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["IdTipoDocumento"]))
                        {
                            _seguimientodocumentos.IdTipoDocumento = Convert.ToInt32(_sqlDataReader["IdTipoDocumento"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FullPath"]))
                        {
                            _seguimientodocumentos.FullPath = _sqlDataReader["FullPath"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["md5"]))
                        {
                            _seguimientodocumentos.md5 = _sqlDataReader["md5"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Descripcion"]))
                        {
                            _seguimientodocumentos.Descripcion = _sqlDataReader["Descripcion"].ToString();
                        }
                        _seguimientodocumentosList.Add(_seguimientodocumentos);
                    }
                    // An empty list means no documents carry this tracking id; the null returned
                    // below means the query failed.
                    return _seguimientodocumentosList;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->SelectBy");
                return null;
            }
            finally
            {   
                if(_sqlDataReader != null)
                {
                    _sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// ExistBy 
        /// </summary>
        public static bool ExistBy(int idseguimiento)
        {
            // Performs the same check as ExistByIdSeguimiento: true when the tracking id has at
            // least one document, and also true on any caught error.
            SqlDataReader _sqlDataReader = null;
            try
            {
                try
                {
                    using (SqlConnection openDatabase = Configuracion.Connection)
                    using (SqlCommand sql = new SqlCommand())
                    {
                        openDatabase.Open();
                        List<SeguimientoDocumentos> _seguimientodocumentosList = new List<SeguimientoDocumentos>();
                        sql.Connection = openDatabase;
                        sql.CommandType = CommandType.StoredProcedure;
                        sql.CommandText = "proc_SeguimientoDocumentosLoadDynamically";
                        sql.CommandTimeout = 90;
                        sql.Parameters.AddWithValue("@Id", DBNull.Value);
                        sql.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                        sql.Parameters.AddWithValue("@Nombre", DBNull.Value);
                        sql.Parameters.AddWithValue("@Referencia", DBNull.Value);
                        sql.Parameters.AddWithValue("@FechaOriginal", DBNull.Value);
                        sql.Parameters.AddWithValue("@FechaCopia", DBNull.Value);
                        sql.Parameters.AddWithValue("@IdTipoDocumento", DBNull.Value);
                        sql.Parameters.AddWithValue("@FullPath", DBNull.Value);
                        sql.Parameters.AddWithValue("@md5", DBNull.Value);
                        sql.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        _sqlDataReader = sql.ExecuteReader();
                        // Only the first Read matters; rows after it are never read.
                        if(_sqlDataReader.Read())
                        {
                            return true;
                        }

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->ExistBySeguimientoDocumentos");
                    return true;
                }
                finally
                {   
                    if(_sqlDataReader != null)
                    {
                        _sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// SelectBy 
        /// </summary>
        public static List<SeguimientoDocumentos> SelectBy(int id, int idseguimiento, string nombre, string referencia, DateTime fechaoriginal, DateTime fechacopia, int idtipodocumento, string fullpath, string md5, string descripcion) 
        {
            // Filters on all ten columns in one call. Every argument is sent as given, so
            // value-type arguments always carry a real value: an int of 0 or a default DateTime is
            // sent as that value, never as SQL NULL.
            SqlDataReader _sqlDataReader = null;
            try
            {
                using (SqlConnection openDatabase = Configuracion.Connection)
                using (SqlCommand sql = new SqlCommand())
                {
                    openDatabase.Open();
                    List<SeguimientoDocumentos> _seguimientodocumentosList = new List<SeguimientoDocumentos>();
                    sql.Connection = openDatabase;
                    sql.CommandType = CommandType.StoredProcedure;
                    sql.CommandText = "proc_SeguimientoDocumentosLoadDynamically";
                    sql.CommandTimeout = 90;
					// Only the string arguments can reach the procedure without a value. A null
					// string leaves its parameter unsupplied rather than set to SQL NULL, so the
					// procedure's default for it applies or the call fails.
					sql.Parameters.AddWithValue("@Id", id);
					sql.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
					sql.Parameters.AddWithValue("@Nombre", nombre);
					sql.Parameters.AddWithValue("@Referencia", referencia);
					// AddWithValue maps a DateTime to SqlDbType.DateTime, whose range begins well
					// after year 1. A date such as DateTime.MinValue therefore raises an overflow
					// when the command runs, and the catch below turns that into null.
					sql.Parameters.AddWithValue("@FechaOriginal", fechaoriginal);
					sql.Parameters.AddWithValue("@FechaCopia", fechacopia);
					sql.Parameters.AddWithValue("@IdTipoDocumento", idtipodocumento);
					sql.Parameters.AddWithValue("@FullPath", fullpath);
					sql.Parameters.AddWithValue("@md5", md5);
					sql.Parameters.AddWithValue("@Descripcion", descripcion);

                    _sqlDataReader = sql.ExecuteReader();
                    // The mapping is identical to the other readers in this class. A renamed or
                    // added column has to be changed in every copy of this block.
                    while (_sqlDataReader.Read())
                    {
                        var _seguimientodocumentos = new SeguimientoDocumentos();
                        if (!Convert.IsDBNull(_sqlDataReader["Id"]))
                        {
                            _seguimientodocumentos.Id = Convert.ToInt32(_sqlDataReader["Id"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["IdSeguimiento"]))
                        {
                            _seguimientodocumentos.IdSeguimiento = Convert.ToInt32(_sqlDataReader["IdSeguimiento"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Nombre"]))
                        {
                            _seguimientodocumentos.Nombre = _sqlDataReader["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Referencia"]))
                        {
                            _seguimientodocumentos.Referencia = _sqlDataReader["Referencia"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FechaOriginal"]))
                        {
                            _seguimientodocumentos.FechaOriginal = Convert.ToDateTime(_sqlDataReader["FechaOriginal"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FechaCopia"]))
                        {
                            _seguimientodocumentos.FechaCopia = Convert.ToDateTime(_sqlDataReader["FechaCopia"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["IdTipoDocumento"]))
                        {
                            _seguimientodocumentos.IdTipoDocumento = Convert.ToInt32(_sqlDataReader["IdTipoDocumento"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FullPath"]))
                        {
                            _seguimientodocumentos.FullPath = _sqlDataReader["FullPath"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["md5"]))
                        {
                            _seguimientodocumentos.md5 = _sqlDataReader["md5"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Descripcion"]))
                        {
                            _seguimientodocumentos.Descripcion = _sqlDataReader["Descripcion"].ToString();
                        }
                        _seguimientodocumentosList.Add(_seguimientodocumentos);
                    }
                    // An empty list means no row matched all the filters together.
                    return _seguimientodocumentosList;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->SelectBy");
                return null;
            }
            finally
            {   
                if(_sqlDataReader != null)
                {
                    _sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// SelectAll 
        /// </summary>
        public static List<SeguimientoDocumentos> SelectAll() 
        {
            // Takes no parameters: proc_SeguimientoDocumentosLoadAll returns every row it yields,
            // and all of them are held in the list at once.
            SqlDataReader _sqlDataReader = null;
            try
            {
                using (SqlConnection openDatabase = Configuracion.Connection)
                using (SqlCommand sql = new SqlCommand())
                {
                    openDatabase.Open();
                    List<SeguimientoDocumentos> _seguimientodocumentosList = new List<SeguimientoDocumentos>();
                    sql.Connection = openDatabase;
                    sql.CommandType = CommandType.StoredProcedure;
                    sql.CommandText = "proc_SeguimientoDocumentosLoadAll";
                    sql.CommandTimeout = 90;

                    _sqlDataReader = sql.ExecuteReader();
                    // Each row is mapped with the same DBNull checks as the filtered queries.
                    while (_sqlDataReader.Read())
                    {
                        var _seguimientodocumentos = new SeguimientoDocumentos();
                        if (!Convert.IsDBNull(_sqlDataReader["Id"]))
                        {
                            _seguimientodocumentos.Id = Convert.ToInt32(_sqlDataReader["Id"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["IdSeguimiento"]))
                        {
                            _seguimientodocumentos.IdSeguimiento = Convert.ToInt32(_sqlDataReader["IdSeguimiento"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Nombre"]))
                        {
                            _seguimientodocumentos.Nombre = _sqlDataReader["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Referencia"]))
                        {
                            _seguimientodocumentos.Referencia = _sqlDataReader["Referencia"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FechaOriginal"]))
                        {
                            _seguimientodocumentos.FechaOriginal = Convert.ToDateTime(_sqlDataReader["FechaOriginal"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FechaCopia"]))
                        {
                            _seguimientodocumentos.FechaCopia = Convert.ToDateTime(_sqlDataReader["FechaCopia"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["IdTipoDocumento"]))
                        {
                            _seguimientodocumentos.IdTipoDocumento = Convert.ToInt32(_sqlDataReader["IdTipoDocumento"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FullPath"]))
                        {
                            _seguimientodocumentos.FullPath = _sqlDataReader["FullPath"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["md5"]))
                        {
                            _seguimientodocumentos.md5 = _sqlDataReader["md5"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Descripcion"]))
                        {
                            _seguimientodocumentos.Descripcion = _sqlDataReader["Descripcion"].ToString();
                        }
                        _seguimientodocumentosList.Add(_seguimientodocumentos);
                    }
                    // An empty list means the procedure returned no rows; null comes only from the
                    // catch below.
                    return _seguimientodocumentosList;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->SelectAll");
                return null;
            }
            finally
            {   
                if(_sqlDataReader != null)
                {
                    _sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Delete By  Key
        /// </summary>
        public static int SeguimientoDocumentosDeleteById(int id)
        {
            // Deletes by document key through proc_SeguimientoDocumentosDelete. It returns -1 from
            // the catch, and otherwise whatever count ExecuteNonQuery reports.
            try
            {
                using (SqlConnection openDatabase = Configuracion.Connection)
                using (SqlCommand sql = new SqlCommand())
                {
                    openDatabase.Open();
                    sql.Connection = openDatabase;
                    sql.CommandType = CommandType.StoredProcedure;
                    sql.CommandText = "proc_SeguimientoDocumentosDelete";
                    sql.CommandTimeout = 90;
                    // This is the document key (Id), not the tracking id used by the list queries.
                    sql.Parameters.AddWithValue("@Id", id);
                    return sql.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {   
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->SeguimientoDocumentosDeleteById");
                return -1;
            }
        }
        /// <summary>
        /// Select By Primary Key
        /// </summary>
        public static SeguimientoDocumentos SeguimientoDocumentosSelectById(int id) 
        {
            // Loads one document by key. Null is returned both when no row matches and when the
            // query fails, so the log and message box are the only way to tell the two apart.
            SqlDataReader _sqlDataReader = null;
            try
            {
                using (SqlConnection openDatabase = Configuracion.Connection)
                using (SqlCommand sql = new SqlCommand())
                {
                    openDatabase.Open();
                    sql.Connection = openDatabase;
                    sql.CommandType = CommandType.StoredProcedure;
                    sql.CommandText = "proc_SeguimientoDocumentosLoadByPrimaryKey";
                    sql.CommandTimeout = 90;
					sql.Parameters.AddWithValue("@Id", id);

                    _sqlDataReader = sql.ExecuteReader();
                    // An if rather than a while: only the first row is mapped, and any further
                    // rows the procedure returns are ignored.
                    if (_sqlDataReader.Read())
                    {
                        var _seguimientodocumentos = new SeguimientoDocumentos();
                        if (!Convert.IsDBNull(_sqlDataReader["Id"]))
                        {
                            _seguimientodocumentos.Id = Convert.ToInt32(_sqlDataReader["Id"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["IdSeguimiento"]))
                        {
                            _seguimientodocumentos.IdSeguimiento = Convert.ToInt32(_sqlDataReader["IdSeguimiento"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Nombre"]))
                        {
                            _seguimientodocumentos.Nombre = _sqlDataReader["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Referencia"]))
                        {
                            _seguimientodocumentos.Referencia = _sqlDataReader["Referencia"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FechaOriginal"]))
                        {
                            _seguimientodocumentos.FechaOriginal = Convert.ToDateTime(_sqlDataReader["FechaOriginal"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FechaCopia"]))
                        {
                            _seguimientodocumentos.FechaCopia = Convert.ToDateTime(_sqlDataReader["FechaCopia"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["IdTipoDocumento"]))
                        {
                            _seguimientodocumentos.IdTipoDocumento = Convert.ToInt32(_sqlDataReader["IdTipoDocumento"]);
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["FullPath"]))
                        {
                            _seguimientodocumentos.FullPath = _sqlDataReader["FullPath"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["md5"]))
                        {
                            _seguimientodocumentos.md5 = _sqlDataReader["md5"].ToString();
                        }
                        if (!Convert.IsDBNull(_sqlDataReader["Descripcion"]))
                        {
                            _seguimientodocumentos.Descripcion = _sqlDataReader["Descripcion"].ToString();
                        }
                        return _seguimientodocumentos;
                    }
                    // Reached when the key matched nothing; this is not treated as an error, so
                    // nothing is logged.
                    return null;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->SeguimientoDocumentos");
                return null;
            }
            finally
            {   
                if(_sqlDataReader != null)
                {
                    _sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Exist By  Key
        /// </summary>
        public static bool ExistById(int id)
        {
            // Reduces the key lookup to yes or no: true when
            // proc_SeguimientoDocumentosLoadByPrimaryKey returns a row, false when it returns
            // none.
            SqlDataReader _sqlDataReader = null;
            try
            {
                using (SqlConnection openDatabase = Configuracion.Connection)
                using (SqlCommand sql = new SqlCommand())
                {
                    openDatabase.Open();
                    sql.Connection = openDatabase;
                    sql.CommandType = CommandType.StoredProcedure;
                    sql.CommandText = "proc_SeguimientoDocumentosLoadByPrimaryKey";
                    sql.CommandTimeout = 90;
					sql.Parameters.AddWithValue("@Id", id);
                    _sqlDataReader = sql.ExecuteReader();
                    if(_sqlDataReader.Read())
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDocumentosDA->SeguimientoDocumentos");
                // As with the other existence checks, a caught error yields true after logging and
                // the message box.
                return true;
            }
            finally
            {   
                if(_sqlDataReader != null)
                {
                    _sqlDataReader.Close();
                }
            }
        }
    }
}
