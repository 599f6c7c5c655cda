/*
 * Static data-access helpers for the ReportesTablas catalog, whose rows pair an IdSistemas with a
 * Tabla name and a NombreDescripcion. Each method opens its own SQL Server connection and runs one
 * query or stored procedure. Read methods turn each row into a ReportesTablas entity and leave a
 * property at its default when its column is DBNull. No state is kept between calls, so they can
 * be made in any order; SelectTablasDisponiblesSistema first gets a system's database name from
 * SelectNombreDBSistema and then lists that database's tables and views not yet registered for the
 * system. Errors are logged through MyLog and most are also shown in a MessageBox, after which
 * lists and entities come back null, ints -1 and existence checks true; SelectNombreDBSistema
 * alone lets exceptions reach its caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privenex.Persistence;
using Privenex.Util.Log;
using System.Windows.Forms;
using System.Collections.Generic;


namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Callers learn of a failure only from each method's sentinel return value, because almost
    /// every method handles its own exceptions.
    /// </summary>
    public static class ReportesTablasDA
    {

        #region Funciones/Procedurs Dinamicos
        #region Selects Dinamicos

        #region SelectNombreDBSistema
        /// <summary>
        /// Obtiene el nombre de la Base de datos que siguiere de acuerdo al IdSistema
        /// </summary>
        /// <returns>Informacion</returns>
        public static string SelectNombreDBSistema(int IdSistema)
        {
            // The connection is disposed in the finally block below, so it is closed both after a
            // normal return and when the query throws. There is no catch here, so errors reach the
            // caller; for SelectTablasDisponiblesSistema, its own catch then logs and shows them.
            SqlConnection cnn = new SqlConnection(Configuracion.ConnectionString);
            try
            {
                using (SqlCommand cmd = cnn.CreateCommand())
                {
                    cnn.Open();
                    cmd.CommandText = "select BaseDeDatos from ReportesSistemas where Id=@Id";
                    cmd.Parameters.AddWithValue("@Id", IdSistema);
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // The result of Read is not checked. When no ReportesSistemas row has this
                        // Id, the indexer on the next line throws InvalidOperationException, and
                        // that exception reaches the caller.
                        dr.Read();
                        return Convert.ToString(dr["BaseDeDatos"]);
                    }
                }
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Dispose();
                }
            }
        }
        #endregion

        #region SelectTablesOfDb
        /// <summary>
        /// Obtiene las tablas y vistas de la Base de datos del IdSistema que aun no estan registradas
        /// </summary>
        /// <returns>Informacion</returns>
        public static List<String> SelectTablasDisponiblesSistema(int IdSistema)
        {
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    cnn.Open();
                    // The name is looked up on a second connection that SelectNombreDBSistema
                    // opens itself, while this one is already open. If that lookup throws, for
                    // example because the IdSistema has no row, the catch below logs the error,
                    // shows it and returns null.
                    string DB = SelectNombreDBSistema(IdSistema);
                    using (SqlCommand cmd = cnn.CreateCommand())
                    {
                        // A database name cannot be passed as a parameter, so it is bracket-quoted
                        // and every "]" is doubled. For example, a name ab]c becomes [ab]]c].
                        // Table names from that catalog are compared with ReportesTablas.tabla for
                        // the rows of this system.
                        cmd.CommandText = "select table_name FROM [" + DB.Replace("]", "]]") + "].Information_Schema.tables where table_type IN ('BASE TABLE', 'VIEW') and " +
                            "table_name<>'sysdiagrams' and not exists (select tabla from ReportesTablas where tabla=table_name and IdSistemas=@Id) ORDER BY table_name ";
                        // @Id is used only inside the NOT EXISTS subquery. ReportesTablas there
                        // has no database prefix, so it is read from this connection's own
                        // database, while table_name comes from DB's catalog. Example: DB holds
                        // tables A, B and C plus sysdiagrams, and A and B are already registered
                        // for this IdSistema; the result is just C.
                        cmd.Parameters.AddWithValue("@Id", IdSistema);
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            // The list keeps the ORDER BY table_name order. When every table is
                            // already registered it comes back empty rather than null.
                            List<String> colItems = new List<String>();
                            while (dr.Read())//Corre si encontro algo
                            {
                                // A row whose table_name is DBNull is skipped, so the list holds
                                // only real names.
                                if (!Convert.IsDBNull(dr["table_name"]))//Si no esta vacio
                                {
                                    colItems.Add(Convert.ToString(dr["table_name"]));
                                }
                            }
                            return colItems;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesTablasDA->SelectTablasDisponiblesSistema");
                // Null marks a failure here, while an empty list means nothing is left to
                // register, so callers must test for null before they iterate.
                return null;
            }
        }
        #endregion

        #endregion


        #region Insert Dinamico

        #region ReportesTablasInsert
        /// <summary>
        /// Permite insertar un registro
        /// </summary>
        /// <param name="reportestablas">Entidad a insertar</param>
        public static int ReportesTablasInsert(ReportesTablas reportestablas)
        {
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_ReportesTablasInsert";
                    // Every command in this class sets a 90-second timeout in place of the
                    // provider default.
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@IdSistemas", reportestablas.IdSistemas);
                    cmd.Parameters.AddWithValue("@Tabla", reportestablas.Tabla);
                    cmd.Parameters.AddWithValue("@NombreDescripcion", reportestablas.NombreDescripcion);
                    // A ReturnValue-direction parameter captures the procedure's RETURN value. Its
                    // Value can be read only after the command has run, which is why the check
                    // comes after ExecuteNonQuery.
                    SqlParameter retorno = cmd.Parameters.Add("@Return", SqlDbType.Int);
                    retorno.Direction = ParameterDirection.ReturnValue;
                    cmd.ExecuteNonQuery();
                    // Any positive return value is logged and mapped to -1. Example: RETURN 5
                    // gives -1; RETURN 0 gives 0; RETURN -3 gives -3.
                    if (Convert.ToInt32(retorno.Value) > 0)
                    {
                        MyLog.getLog().Error("Error");
                        return -1;
                    }
                    // The caller gets the procedure's zero or negative return value unchanged. The
                    // catch below also returns -1, so a caller that treats -1 as failure handles
                    // both cases the same way.
                    return Convert.ToInt32(retorno.Value);
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesTablasDA->ReportesTablasInsert");
                return -1;
            }
        }
        #endregion
        #endregion


        #region Update Dinamico

        #region ReportesTablasUpDate
        /// <summary>
        /// Permite actualizar un registro existente
        /// </summary>
        /// <param name="reportestablas">Entidad a actualizar</param>
        public static int ReportesTablasUpDate(ReportesTablas reportestablas)
        {
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_ReportesTablasUpdate";
                    cmd.CommandTimeout = 90;
                    // All four entity properties are sent, so the entity passed in must carry
                    // every value, not just the changed ones.
                    cmd.Parameters.AddWithValue("@Id", reportestablas.Id);
                    cmd.Parameters.AddWithValue("@IdSistemas", reportestablas.IdSistemas);
                    cmd.Parameters.AddWithValue("@Tabla", reportestablas.Tabla);
                    cmd.Parameters.AddWithValue("@NombreDescripcion", reportestablas.NombreDescripcion);
                    // The result is the affected-row count that ExecuteNonQuery reports, and -1
                    // comes from the catch below on an exception.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesTablasDA->ReportesTablasUpDate");
                return -1;
            }
        }
        #endregion
        #endregion


        #region Select Dinamico

        #region SelectByIdSistemas
        /// <summary>
        /// Obtiene el valor de una entidad a traves del funcion de IdSistemas
        /// </summary>
        /// <returns>Entidad</returns>
        public static List<ReportesTablas> SelectByIdSistemas(int idsistemas)
        {
            try
            {
                // The reader is declared outside the using block so the finally below can close it
                // on both the return path and the exception path.
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        List<ReportesTablas> colReportesTablas = new List<ReportesTablas>();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReportesTablasLoadDynamically";
                        cmd.CommandTimeout = 90;
                        // Only @IdSistemas carries a value; the other three parameters go as SQL
                        // NULL. The same procedure serves every SelectBy and ExistBy method, each
                        // filling in a different set of these four parameters.
                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdSistemas", idsistemas);
                        cmd.Parameters.AddWithValue("@Tabla", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NombreDescripcion", DBNull.Value);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            ReportesTablas entity = new ReportesTablas();
                            // Each column is copied only when it is not DBNull, so a null Id or
                            // IdSistemas stays at the entity's default and a null string stays
                            // unset.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                entity.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["IdSistemas"]))
                            {
                                entity.IdSistemas = Convert.ToInt32(dr["IdSistemas"]);
                            }
                            if (!Convert.IsDBNull(dr["Tabla"]))
                            {
                                entity.Tabla = dr["Tabla"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["NombreDescripcion"]))
                            {
                                entity.NombreDescripcion = dr["NombreDescripcion"].ToString();
                            }

                            colReportesTablas.Add(entity);
                        }
                        // No matching rows gives an empty list; only an exception gives null.
                        return colReportesTablas;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    // SelectByTabla uses this same caption, so the dialog alone does not show
                    // which of the two methods failed; the log line does not show it either.
                    MessageBox.Show(ex.Message, "ReportesTablasDA->SelectByReportesTablas");
                    return null;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch only logs. It picks up anything thrown while the inner catch or
                // finally runs, such as from MessageBox.Show or dr.Close, and also returns null.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        #endregion

        #region ExistByIdSistemas
        /// <summary>
        /// Chequear si existe un registro
        /// </summary>
        /// <returns>Retorna un booleano</returns>
        public static bool ExistByIdSistemas(int idsistemas)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReportesTablasLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdSistemas", idsistemas);
                        cmd.Parameters.AddWithValue("@Tabla", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NombreDescripcion", DBNull.Value);
                        dr = cmd.ExecuteReader();
                        // Only the first row is read: one matching row is enough to return true,
                        // and no row returns false.
                        if (dr.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "ReportesTablasDA->ExistByReportesTablas");
                    // An error is reported as true, so it reads as "record exists". A caller that
                    // inserts only when this returns false will therefore skip the insert after a
                    // database error.
                    return true;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // This outer catch also returns true but shows nothing; it is reached only when
                // the inner handler or the finally itself throws.
                return true;
            }
        }
        #endregion

        #region SelectByTabla
        /// <summary>
        /// Obtiene el valor de una entidad a traves del funcion de Tabla
        /// </summary>
        /// <returns>Entidad</returns>
        public static List<ReportesTablas> SelectByTabla(string tabla)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        List<ReportesTablas> colReportesTablas = new List<ReportesTablas>();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReportesTablasLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        // Here only @Tabla has a value, so the lookup goes by table name across
                        // every system.
                        cmd.Parameters.AddWithValue("@IdSistemas", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Tabla", tabla);
                        cmd.Parameters.AddWithValue("@NombreDescripcion", DBNull.Value);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            ReportesTablas entity = new ReportesTablas();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                entity.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["IdSistemas"]))
                            {
                                entity.IdSistemas = Convert.ToInt32(dr["IdSistemas"]);
                            }
                            if (!Convert.IsDBNull(dr["Tabla"]))
                            {
                                entity.Tabla = dr["Tabla"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["NombreDescripcion"]))
                            {
                                entity.NombreDescripcion = dr["NombreDescripcion"].ToString();
                            }

                            colReportesTablas.Add(entity);
                        }
                        return colReportesTablas;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "ReportesTablasDA->SelectByReportesTablas");
                    // Null means an error, while an empty list means no row has this Tabla value.
                    return null;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The outer handler logs only and returns null, as in SelectByIdSistemas.
                return null;
            }
        }
        #endregion

        #region ExistByTabla
        /// <summary>
        /// Chequear si existe un registro
        /// </summary>
        /// <returns>Retorna un booleano</returns>
        public static bool ExistByTabla(string tabla)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReportesTablasLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdSistemas", DBNull.Value);
                        // This is the same single-filter call as SelectByTabla, but it stops at
                        // the first row.
                        cmd.Parameters.AddWithValue("@Tabla", tabla);
                        cmd.Parameters.AddWithValue("@NombreDescripcion", DBNull.Value);
                        dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "ReportesTablasDA->ExistByReportesTablas");
                    // As in ExistByIdSistemas, an error comes back as true; both checks share this
                    // dialog caption.
                    return true;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }
        #endregion

        #region SelectBy
        /// <summary>
        /// Obtiene el valor de una entidad a traves del funcion de IdSistemas y Tabla
        /// </summary>
        /// <returns>Entidad</returns>
        public static List<ReportesTablas> SelectBy(int idsistemas, string tabla)
        {
            // Unlike its siblings, this method has a single try with no outer catch, so an
            // exception thrown by the logger, the MessageBox or dr.Close propagates to the caller.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    List<ReportesTablas> colReportesTablas = new List<ReportesTablas>();
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_ReportesTablasLoadDynamically";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                    // Both @IdSistemas and @Tabla are filled in; @Id and @NombreDescripcion stay
                    // SQL NULL.
                    cmd.Parameters.AddWithValue("@IdSistemas", idsistemas);
                    cmd.Parameters.AddWithValue("@Tabla", tabla);
                    cmd.Parameters.AddWithValue("@NombreDescripcion", DBNull.Value);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        ReportesTablas entity = new ReportesTablas();
                        if (!Convert.IsDBNull(dr["Id"]))
                        {
                            entity.Id = Convert.ToInt32(dr["Id"]);
                        }
                        if (!Convert.IsDBNull(dr["IdSistemas"]))
                        {
                            entity.IdSistemas = Convert.ToInt32(dr["IdSistemas"]);
                        }
                        if (!Convert.IsDBNull(dr["Tabla"]))
                        {
                            entity.Tabla = dr["Tabla"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["NombreDescripcion"]))
                        {
                            entity.NombreDescripcion = dr["NombreDescripcion"].ToString();
                        }

                        colReportesTablas.Add(entity);
                    }
                    return colReportesTablas;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesTablasDA->SelectBy");
                // Null marks an error here; no match is an empty list.
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        #endregion

        #region ExistBy
        /// <summary>
        /// Chequear si existe un registro
        /// </summary>
        /// <returns>Retorna un booleano</returns>
        public static bool ExistBy(int idsistemas, string tabla)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReportesTablasLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        // These are the same two values as SelectBy(idsistemas, tabla), but only
                        // the presence of a first row is tested.
                        cmd.Parameters.AddWithValue("@IdSistemas", idsistemas);
                        cmd.Parameters.AddWithValue("@Tabla", tabla);
                        cmd.Parameters.AddWithValue("@NombreDescripcion", DBNull.Value);
                        dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "ReportesTablasDA->ExistByReportesTablas");
                    // An error returns true here as well, so a failed check cannot be told apart
                    // from an existing pair by the return value alone.
                    return true;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // Only failures inside the inner catch or finally reach this handler, which again
                // reports true.
                return true;
            }
        }
        #endregion

        #region SelectBy
        /// <summary>
        /// Obtiene el valor de una entidad a traves del funcion de Id, IdSistemas, Tabla y NombreDescripcion
        /// </summary>
        /// <returns>Entidad</returns>
        public static List<ReportesTablas> SelectBy(int id, int idsistemas, string tabla, string nombredescripcion)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    List<ReportesTablas> colReportesTablas = new List<ReportesTablas>();
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_ReportesTablasLoadDynamically";
                    cmd.CommandTimeout = 90;
                    // All four parameters carry values here. Because id and idsistemas are ints
                    // they are always sent as numbers, so 0 is passed as 0, not as NULL.
                    cmd.Parameters.AddWithValue("@Id", id);
                    cmd.Parameters.AddWithValue("@IdSistemas", idsistemas);
                    cmd.Parameters.AddWithValue("@Tabla", tabla);
                    cmd.Parameters.AddWithValue("@NombreDescripcion", nombredescripcion);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        ReportesTablas entity = new ReportesTablas();
                        if (!Convert.IsDBNull(dr["Id"]))
                        {
                            entity.Id = Convert.ToInt32(dr["Id"]);
                        }
                        if (!Convert.IsDBNull(dr["IdSistemas"]))
                        {
                            entity.IdSistemas = Convert.ToInt32(dr["IdSistemas"]);
                        }
                        if (!Convert.IsDBNull(dr["Tabla"]))
                        {
                            entity.Tabla = dr["Tabla"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["NombreDescripcion"]))
                        {
                            entity.NombreDescripcion = dr["NombreDescripcion"].ToString();
                        }

                        colReportesTablas.Add(entity);
                    }
                    // The list holds whatever rows the procedure returns for this combination of
                    // values; it is empty when none match.
                    return colReportesTablas;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesTablasDA->SelectBy");
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        #endregion

        #region SelectAll
        /// <summary>
        /// Obtiene todos los valores de las entidades a traves del funcion de ReportesTablas
        /// </summary>
        /// <returns>Entidad</returns>
        public static List<ReportesTablas> SelectAll()
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    List<ReportesTablas> colReportesTablas = new List<ReportesTablas>();
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // This procedure takes no parameters, so no filter is applied on this side.
                    cmd.CommandText = "proc_ReportesTablasLoadAll";
                    cmd.CommandTimeout = 90;
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        ReportesTablas entity = new ReportesTablas();
                        if (!Convert.IsDBNull(dr["Id"]))
                        {
                            entity.Id = Convert.ToInt32(dr["Id"]);
                        }
                        if (!Convert.IsDBNull(dr["IdSistemas"]))
                        {
                            entity.IdSistemas = Convert.ToInt32(dr["IdSistemas"]);
                        }
                        if (!Convert.IsDBNull(dr["Tabla"]))
                        {
                            entity.Tabla = dr["Tabla"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["NombreDescripcion"]))
                        {
                            entity.NombreDescripcion = dr["NombreDescripcion"].ToString();
                        }

                        colReportesTablas.Add(entity);
                    }
                    // An empty catalog gives an empty list; null comes only from the catch below.
                    return colReportesTablas;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesTablasDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        #endregion
        #endregion


        #region Delete Dinamico

        #region ReportesTablasDeleteById
        /// <summary>
        /// Borrar un registro de acuerdo a la llave primaria
        /// </summary>
        /// <returns>Retorna un entero</returns>
        public static int ReportesTablasDeleteById(int id)
        {
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_ReportesTablasDelete";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Id", id);
                    // The result is ExecuteNonQuery's count for the delete procedure, and -1 comes
                    // from the catch on an exception.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesTablasDA->ReportesTablasDeleteById");
                return -1;
            }
        }
        #endregion
        #endregion


        #region Select Dinamico Procedimientos Almacenados

        #region ReportesTablasSelectById
        /// <summary>
        /// Obtiene el valor de una entidad a traves de la llave primaria
        /// </summary>
        /// <returns>Entidad</returns>
        public static ReportesTablas ReportesTablasSelectById(int id)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // This is a primary-key lookup on a separate procedure rather than the shared
                    // dynamic one.
                    cmd.CommandText = "proc_ReportesTablasLoadByPrimaryKey";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Id", id);
                    dr = cmd.ExecuteReader();
                    // Only the first row is mapped and returned; the reader is then closed in the
                    // finally.
                    if (dr.Read())
                    {
                        ReportesTablas entity = new ReportesTablas();
                        if (!Convert.IsDBNull(dr["Id"]))
                        {
                            entity.Id = Convert.ToInt32(dr["Id"]);
                        }
                        if (!Convert.IsDBNull(dr["IdSistemas"]))
                        {
                            entity.IdSistemas = Convert.ToInt32(dr["IdSistemas"]);
                        }
                        if (!Convert.IsDBNull(dr["Tabla"]))
                        {
                            entity.Tabla = dr["Tabla"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["NombreDescripcion"]))
                        {
                            entity.NombreDescripcion = dr["NombreDescripcion"].ToString();
                        }

                        return entity;
                    }
                    // Null is returned both when no row has this Id and, in the catch below, on an
                    // error, so the return value alone does not separate the two cases.
                    return null;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesTablasDA->ReportesTablas");
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        #endregion

        #region ExistById
        /// <summary>
        /// Chequear si existe un registro
        /// </summary>
        /// <returns>Retorna un booleano</returns>
        public static bool ExistById(int id)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_ReportesTablasLoadByPrimaryKey";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Id", id);
                    // Existence is judged only by whether the primary-key procedure returns at
                    // least one row.
                    dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReportesTablasDA->ReportesTablas");
                // On an error this returns true, as the other existence checks do; there is no
                // outer catch here, so an exception from the handler itself propagates.
                return true;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
