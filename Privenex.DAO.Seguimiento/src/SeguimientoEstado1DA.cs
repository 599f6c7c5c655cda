/*
 * Reads, searches, inserts, updates and deletes SeguimientoEstado1 rows in SQL Server through
 * ADO.NET, using hand-written text queries for a few filters and stored procedures for the rest.
 * Every query that yields rows walks a SqlDataReader and turns each row into an object through
 * loadSeguimientoEstado1, so each of those queries must return the loader's full set of column
 * names. The state wrappers for finished, active and cancelled rows add no filtering of their own:
 * they pass an EstadoSeguimiento value to SelectAll, SelectByGrupoId, SelectBy or SearchBy, and
 * the cancelled variants join four such results into one list. The ICRUD overloads pick between a
 * whole group and one record, depending on whether a form is given. No state is kept between
 * calls, and the report methods fill a DataTable through SqlDataAdapter instead of using the
 * loader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;
using Privenex.Util.Crud;
namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Static data-access class for SeguimientoEstado1 rows. Every method opens its own connection
    /// and closes it before returning. Database errors are logged and, in most methods, shown in a
    /// MessageBox; the caller then gets an empty list, null, -1 or true, depending on the method,
    /// instead of an exception.
    /// </summary>
    public static class SeguimientoEstado1DA
    {
        /// <summary>
        /// Seleciona las estados de las operacion. Donde se deben actualizar desde RET
        /// </summary>
        /// <returns></returns>
        public static List<SeguimientoEstado1> SelectParaActualizarDesdeRet()
        {
            // The reader is declared before the try so the finally block can reach it. It is
            // assigned only once ExecuteReader succeeds, which is why the finally block checks it
            // for null.
            SqlDataReader dr = null;
            // The list is created before the try so the catch can still return it. If mapping
            // fails partway through the loop, the rows already added stay in the list, so a
            // failure can give a partial result instead of an empty one.
            List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();
            try
            {
                // The using block disposes the connection whenever control leaves it, on the
                // normal return and on an exception alike. The catch and finally blocks below
                // therefore run only after that disposal has happened.
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    // The command starts empty and is set up step by step below. It is tied to the
                    // connection only when its Connection property is assigned.
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // Opening the connection inside the try means a connection failure, such
                        // as an unreachable server, goes to the same catch as a query failure, and
                        // the method then returns the empty list.
                        cnn.Open();

                        // The command runs on the connection opened just above. A command without
                        // a connection would fail at ExecuteReader, not at this point.
                        cmd.Connection = cnn;
                        // With Text, CommandText is sent to the server as a SQL batch and not
                        // looked up as a procedure name.
                        cmd.CommandType = CommandType.Text;
                        // Rows qualify only when all three filters pass: the creation-date cutoff,
                        // not yet flagged as updated from RET (NULL or 0), and a non-empty
                        // Despacho on the joined SeguimientoOperaciones row. The cutoff is a
                        // string literal, so SQL Server reads it under the session's date format.
                        String selectCommand = "SELECT SeguimientoEstado1.* FROM SeguimientoOperaciones INNER JOIN "+
                                        "SeguimientoEstado1 ON SeguimientoOperaciones.Id = SeguimientoEstado1.Id WHERE "+
												"(SeguimientoEstado1.FechaCreacion >= '1/1/2016') and "+
                                                " ((SeguimientoEstado1.ActualizadoDesdeRet IS NULL) OR " +
                                                " (SeguimientoEstado1.ActualizadoDesdeRet = 0)) AND "+
                                                "   ((SeguimientoOperaciones.Despacho IS NOT NULL) AND (SeguimientoOperaciones.Despacho <> '')) ";
                                                 
                        // Only this query is sent to the debug log; the other methods do not log
                        // their SQL.
                        Logger.Debug(selectCommand);
                        // The text assigned here is the same string that was just logged, so the
                        // debug log shows exactly what the server receives. This query has no
                        // parameters, so nothing is missing from that log line.
                        cmd.CommandText = selectCommand;
                        // Ninety seconds; every command in this class uses the same timeout.
                        cmd.CommandTimeout = 90;

                        // ExecuteReader sends the query and returns a forward-only reader. Rows
                        // are fetched one at a time by Read, so only the list being built here
                        // holds the results.
                        dr = cmd.ExecuteReader();
                        // Each Read moves to the next row and returns false after the last one.
                        // Selecting SeguimientoEstado1.* keeps the joined SeguimientoOperaciones
                        // columns out of the result, so a name such as Id, which both tables have,
                        // appears only once for the loader.
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        // The list is returned while the reader is still open; the finally block
                        // closes it afterwards.
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is written; the stack trace and any inner exception are not part
                // of this log line.
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show is modal. The calling thread waits here until the user closes
                // the dialog, and only then does the method return its result.
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectParaActualizarDesdeRet");
                // This is the same list instance the loop was filling. It is empty when the
                // failure came before the first row and holds the rows read so far otherwise.
                return cList;
            }
            finally
            {
                // dr stays null if the failure happens before ExecuteReader, so the guard avoids a
                // NullReferenceException inside finally.
                if (dr != null)
                {
                    // By the time this runs, the using blocks have already disposed the command
                    // and the connection. Close then releases the reader object itself.
                    dr.Close();
                }
            }
        }           



        /// <summary>
        /// Returns only the first matching row, even when several rows share the same
        /// VuestraReferencia. Returns null both when nothing matches and when the query fails, so
        /// callers cannot tell the two cases apart.
        /// </summary>
        public static SeguimientoEstado1 SelectByVuestraReferencia(String vuestraReferencia)
        {
            // The reader is declared outside the try so the finally block can close it on every
            // way out of the method.
            SqlDataReader dr = null;
            // op stays null unless a row is read, and it is assigned and returned in the same
            // branch.
            SeguimientoEstado1 op = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // The connection must be open before ExecuteReader. Opening it inside the
                        // try sends an open failure to the catch, which returns null.
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        // Equality follows SQL Server rules: trailing spaces are ignored, so "R9"
                        // and "R9  " match, and letter case matters only when the column's
                        // collation is case-sensitive.
                        String selectCommand = "SELECT SeguimientoEstado1.* FROM SeguimientoEstado1  where VuestraReferencia = @VuestraReferencia  ";
                        // The value is passed as a parameter, so quotes inside vuestraReferencia
                        // cannot change the SQL text.
                        cmd.Parameters.AddWithValue("@VuestraReferencia", vuestraReferencia);


                        // CommandText is set after the parameter was added. The order does not
                        // matter, because parameters are bound by name when the command runs.
                        cmd.CommandText = selectCommand;
                        cmd.CommandTimeout = 90;
                        dr = cmd.ExecuteReader();
                        // Read returns false on an empty result, which leads to the null return
                        // below. Any further matching rows are left unread and are dropped when
                        // the reader closes.
                        if (dr.Read())
                        {
                            op = loadSeguimientoEstado1(dr);

                            return op;
                        }

                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectParaActualizarDesdeRet");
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

        /// <summary>
        /// First row (lowest Id) whose Carpeta equals carpeta or whose VuestraReferencia equals
        /// vuestraReferencia; null when nothing matches or the query fails.
        /// </summary>
        public static SeguimientoEstado1 SelectByCarpetaOVuestraReferencia(String carpeta, String vuestraReferencia)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        // Either condition is enough for a row to match. Example: carpeta "A1"
                        // matches the row with Id 7 and vuestraReferencia "R9" matches Id 3. ORDER
                        // BY Id puts Id 3 first, so that row is returned even though the folder
                        // matched a different row.
                        cmd.CommandText = "SELECT SeguimientoEstado1.* FROM SeguimientoEstado1 where Carpeta = @Carpeta or VuestraReferencia = @VuestraReferencia ORDER BY Id";
                        // If either argument is null, AddWithValue stores a null Value and
                        // SqlClient treats the parameter as not supplied. Execution then throws
                        // and the catch returns null. An empty string instead is sent and compared
                        // as ''.
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.Parameters.AddWithValue("@VuestraReferencia", vuestraReferencia);
                        cmd.CommandTimeout = 90;
                        dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            // Only the first row of the ordered result is mapped; the rest are
                            // dropped when the finally block closes the reader.
                            return loadSeguimientoEstado1(dr);
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectByCarpetaOVuestraReferencia");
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

        /// <summary>
        /// Returns at most 20 rows, ordered from highest Id to lowest. On failure it returns the
        /// empty list created above it.
        /// </summary>
        public static List<SeguimientoEstado1> SelectTopVuestraReferencia()
        {
            SqlDataReader dr = null;
            // The list is created before the try so the catch can return it. A failure before any
            // row is read gives an empty list, the same as when no row qualifies.
            List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                       

                        // Only rows whose VuestraReferencia is filled in (not NULL, not blank).
                        String selectCommand = "SELECT TOP (20) * FROM SeguimientoEstado1 WHERE (VuestraReferencia IS NOT NULL) AND (RTRIM(LTRIM(VuestraReferencia)) <> '') ORDER BY Id DESC " ;
                                              
                        cmd.CommandText = selectCommand;
                        cmd.CommandTimeout = 90;

                        dr = cmd.ExecuteReader();
                        // Because of TOP (20), this loop maps at most twenty rows, each through
                        // the shared loader.
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectByParentIdOficializadas");
                return cList;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }

        }


        /// <summary>
        /// This overload runs the same query as the one without parameters, plus an IdCliente
        /// filter. It returns at most twenty rows for that client, highest Id first, or an empty
        /// list when the client has none or the query fails.
        /// </summary>
        public static List<SeguimientoEstado1> SelectTopVuestraReferencia(Int32 idCliente)
        {
            SqlDataReader dr = null;
            List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;


                        // The missing space before ORDER BY is harmless: SQL Server accepts the
                        // closing parenthesis directly followed by ORDER.
                        String selectCommand = "SELECT TOP (20) * FROM SeguimientoEstado1 WHERE ((VuestraReferencia IS NOT NULL) AND (RTRIM(LTRIM(VuestraReferencia)) <> '')) AND (IdCliente = @IdCliente)"+
                         "ORDER BY Id DESC             ";

                        cmd.CommandText = selectCommand;
                        cmd.CommandTimeout = 90;
                        // The parameter is added after CommandText is set; binding by name at
                        // execution makes that order free. idCliente is an Int32, so AddWithValue
                        // sends an int parameter.
                        cmd.Parameters.AddWithValue("@IdCliente", idCliente);

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectByParentIdOficializadas");
                return cList;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }

        }

        /// <summary>
        /// Seleciona la ids de las operaciones de despacho que no estan oficializadas
        /// </summary>
        /// <param name="subregimen"></param>
        public static List<SeguimientoEstado1> SelectByICSinOficializar(String subregimen)
        {
            SqlDataReader dr = null;
            List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        // The extra EstadoOficializacion column comes first in the result; the
                        // loader reads columns by name, so that position does not matter.
                        String selectCommand = "SELECT SeguimientoEstado4.EstadoOficializacion, SeguimientoEstado1.* FROM SeguimientoEstado1 INNER JOIN "+
                        "SeguimientoEstado4 ON SeguimientoEstado1.Id = SeguimientoEstado4.Id WHERE " +
                        "       ( "+
                        "       (SeguimientoEstado4.EstadoOficializacion IS NULL)  OR "+
                        "       (SeguimientoEstado4.EstadoOficializacion <> 1) "+
                        ") AND "+
                        "       (SeguimientoEstado1.IdSubRegimen = @IdSubRegimen )";
                        cmd.CommandText = selectCommand;
                        cmd.CommandTimeout = 90;

                        // When subregimen is null the parameter is never added while the SQL still
                        // names @IdSubRegimen, so execution throws and the catch returns the empty
                        // list.
                        if (subregimen != null)
                        {
                            // A non-null empty string is still added, so the query runs and
                            // compares IdSubRegimen with ''.
                            cmd.Parameters.AddWithValue("@IdSubRegimen", subregimen);
                        }
                        
                        // Nothing is sent to the server until this call, so a missing
                        // @IdSubRegimen only shows up as an error here.
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectByParentIdOficializadas");
                return cList;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();

                }
            }

        }

        /// <summary>
        /// Top-level rows only, meaning ParentId is NULL or 0, within one group. Each optional
        /// filter is added only when its argument is non-null. Carpeta matches as a substring here,
        /// unlike the four-argument overload, which needs an exact match.
        /// </summary>
        public static List<SeguimientoEstado1> SelectAllPadres(decimal GrupoId, string IdSubRegimen, string IdSubRegimen2, String carpeta, DateTime? ini, DateTime? fin)
        {
            SqlDataReader dr = null;
            List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        // Every optional clause below starts with AND, so this base WHERE must
                        // stay first and be a complete condition on its own. Treating ParentId
                        // NULL and 0 alike keeps rows stored either way as top-level.
                        String selectCommand = "SELECT SeguimientoEstado1.* FROM SeguimientoEstado1 WHERE (ParentId IS NULL OR ParentId = 0) AND (GrupoId = @GrupoId)  ";

                        // carpeta is tested once here to add the clause and again further down to
                        // add its value. Both checks must stay in step, or the SQL names @Carpeta
                        // without a value and execution fails.
                        if (carpeta != null)
                        {
                            // Wrapping the parameter in '%' on the SQL side gives a contains-match
                            // without putting user text into the SQL. For example, "12" matches
                            // folders "A-120" and "312".
                            selectCommand += "AND (Carpeta LIKE '%' + @Carpeta + '%') ";
                        }
                        // Example: GrupoId 5, carpeta "12", ini set and IdSubRegimen "A" give the
                        // base WHERE followed by the LIKE clause, the BETWEEN clause and the
                        // subregimen clause, in that order. Five parameters are added besides
                        // @GrupoId: @Carpeta, @FechaIni, @FechaFin, @IdSubRegimen and
                        // @IdSubRegimen2.
                        if (ini != null)
                        {
                            // Only ini decides whether the range applies; fin is passed exactly as
                            // given. BETWEEN includes both ends, so a fin at midnight leaves out
                            // the rest of that day.
                            selectCommand += " AND   (FechaCreacion BETWEEN  @FechaIni AND  @FechaFin) ";
                        }
                        // Only IdSubRegimen decides whether the subregimen clause exists. A null
                        // IdSubRegimen with a non-null IdSubRegimen2 applies no subregimen filter
                        // at all in this overload.
                        if (IdSubRegimen != null)
                        {
                            // IdSubRegimen2 is added as a parameter only under the same condition
                            // as this clause, so the two always appear together.
                            selectCommand += " AND ((IdSubRegimen = @IdSubRegimen) OR (IdSubRegimen = @IdSubRegimen2)  )";
                        }

                        // The finished text is assigned once, after all optional clauses have been
                        // appended. Anything appended to selectCommand after this line would not
                        // reach the command.
                        cmd.CommandText = selectCommand;
                        cmd.CommandTimeout = 90;

                        // @GrupoId is added without a condition because the base WHERE always
                        // names it. GrupoId is a decimal, so it goes out as a decimal parameter.
                        cmd.Parameters.AddWithValue("@GrupoId", GrupoId);
                        if (IdSubRegimen != null)
                        {
                            cmd.Parameters.AddWithValue("@IdSubRegimen", IdSubRegimen);
                        }
                        // This guard tests IdSubRegimen, not IdSubRegimen2, to match the clause
                        // above that names both parameters.
                        if (IdSubRegimen != null)
                        {
                            // The cast to object lets ?? choose between a string and DBNull. A
                            // null IdSubRegimen2 becomes SQL NULL, and IdSubRegimen = NULL is
                            // never true. With "A" and null, only rows with code "A" come back.
                            cmd.Parameters.AddWithValue("@IdSubRegimen2", (object)IdSubRegimen2 ?? DBNull.Value);
                        }
                        if (carpeta != null)
                        {
                            // The raw text is sent and the '%' wrapping happens in SQL, so a '%'
                            // or '_' typed by the user still works as a LIKE wildcard. For
                            // example, "1_2" also matches "132".
                            cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        }
                        if (ini != null)
                        {
                            // This branch runs only when ini has a value, so @FechaIni always gets
                            // a real date. The DateTime? is boxed as a plain DateTime.
                            cmd.Parameters.AddWithValue("@FechaIni", ini);
                            // fin is not checked here. A null fin gives @FechaFin a null Value,
                            // which SqlClient treats as not supplied, so execution throws and the
                            // catch returns the empty list.
                            cmd.Parameters.AddWithValue("@FechaFin", fin);
                        }
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectByParentIdOficializadas");
                return cList;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }

        }

        /// <summary>
        /// Same top-level and group filters as the other overload, but the subregimen clause adapts
        /// to whichever of the two codes is present. Carpeta must match exactly.
        /// </summary>
        public static List<SeguimientoEstado1> SelectAllPadres(decimal GrupoId,String carpeta, string IdSubRegimen, string IdSubRegimen2)
        {
            SqlDataReader dr = null;
            List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        // This base condition is shared with the other overload: top-level rows,
                        // with ParentId NULL or 0, in one group. Each optional clause is appended
                        // after it and starts with AND.
                        String selectCommand = "SELECT SeguimientoEstado1.* FROM SeguimientoEstado1 WHERE " +
                                               " (ParentId IS NULL OR ParentId = 0)  AND (GrupoId = @GrupoId) ";
                        // There are four cases: both codes give an OR of the two; only one gives a
                        // single equality; neither gives no subregimen filter at all.
                        if (IdSubRegimen != null && IdSubRegimen2!= null)
                        {
                            // Example: "A" and "B" return rows whose code is either A or B.
                            selectCommand = selectCommand + " AND ((IdSubRegimen = @IdSubRegimen) or (IdSubRegimen = @IdSubRegimen2))";
                        }
                        else if (IdSubRegimen != null)
                        {
                            // With only IdSubRegimen given, there is a single equality on
                            // @IdSubRegimen.
                            selectCommand = selectCommand + " AND (IdSubRegimen = @IdSubRegimen)";
                        }
                        else if (IdSubRegimen2 != null)
                        {
                            // With only IdSubRegimen2 given, the same column is compared with
                            // @IdSubRegimen2, so the one code can be passed in either argument.
                            selectCommand = selectCommand + " AND (IdSubRegimen = @IdSubRegimen2)";
                        }

                        if (carpeta != null)
                        {
                            // Example: "12" matches only a folder that is exactly "12"; "A-120"
                            // and "312" are not returned here, though the LIKE overload would
                            // return them.
                            selectCommand =  selectCommand + " AND (Carpeta = @Carpeta) ";
                        } 
                        

                        cmd.CommandText = selectCommand;
                        cmd.CommandTimeout = 90;
                        // The base condition always uses @GrupoId, so it is the one parameter
                        // added without a null check.
                        cmd.Parameters.AddWithValue("@GrupoId", GrupoId);
                        // Each parameter is added only when it is non-null, which matches exactly
                        // the clauses built above, so no named parameter is ever left without a
                        // value.
                        if (IdSubRegimen != null)
                        {
                            cmd.Parameters.AddWithValue("@IdSubRegimen", IdSubRegimen);
                        }
                        if (IdSubRegimen2 != null)
                        {
                            cmd.Parameters.AddWithValue("@IdSubRegimen2", IdSubRegimen2);
                        }
                        if (carpeta != null)
                        {
                            cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        }                       
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectByParentIdOficializadas");
                return cList;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();

                }
            }

        }
        /// <summary>
        /// Lists rows not yet fully made official: EstadoOficializacion NULL or not 1, or no DJAI
        /// value. Rows are limited to one parent and, optionally, one subregimen. Both inner joins
        /// drop rows that lack a SeguimientoEstado4 or SeguimientoEstadoDjai entry.
        /// </summary>
        public static List<SeguimientoEstado1> SelectByParentIdOficializadas(int parentId, String subregimen)
        {
            SqlDataReader dr = null;
            List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.Text;
                        // A row stays when any of the three holds. Example: a row with
                        // EstadoOficializacion 1 and a DJAI value is left out, while the same row
                        // with a NULL DJAI is listed.
                        String selectCommand = "SELECT SeguimientoEstado4.EstadoOficializacion, SeguimientoEstado1.* FROM SeguimientoEstado1 INNER JOIN " +
                        "SeguimientoEstado4 ON SeguimientoEstado1.Id = SeguimientoEstado4.Id INNER JOIN " +
                        "SeguimientoEstadoDjai ON SeguimientoEstado1.Id = SeguimientoEstadoDjai.Id WHERE "+
                        "       ( "+
                        "       (SeguimientoEstado4.EstadoOficializacion IS NULL)  OR "+
                        "       (SeguimientoEstado4.EstadoOficializacion <> 1) OR "+
                        "       (SeguimientoEstadoDJAI.DJAI IS NULL)"+    
                                ") ";
                                
                        // It starts as null but is assigned in both branches below before it is
                        // used.
                        String whereParentId = null;
                        // A parentId of 0 means top-level rows, and those are matched with IS
                        // NULL. Rows stored with ParentId = 0 are therefore not returned here,
                        // unlike SelectAllPadres, which accepts both.
                        if (parentId == 0)
                            whereParentId = " AND (SeguimientoEstado1.ParentId is null) ";
                        else
                            whereParentId = " AND (SeguimientoEstado1.ParentId = @ParentId) ";

                        // The local subRegimen holds SQL text, while the parameter subregimen
                        // holds the value. The two names differ only in letter case, so take care
                        // when renaming either one.
                        String subRegimen = null;
                        // A null subregimen appends an empty string, so no subregimen filter is
                        // applied.
                        if (subregimen == null)
                        {
                            subRegimen = "";
                        }
                        else
                        {
                            subRegimen = " AND (IdSubRegimen = @IdSubRegimen)";
                        }

                        // The text is built in this order: the OR group, the ParentId clause, then
                        // the optional subregimen clause. Example: parentId 12 and subregimen "A"
                        // append the @ParentId equality and then " AND (IdSubRegimen =
                        // @IdSubRegimen)", and both parameters are added below.
                        selectCommand = selectCommand + whereParentId + subRegimen;
                        

                        cmd.CommandText = selectCommand;
                        cmd.CommandTimeout = 90;
                        // @ParentId is added only when the SQL names it, that is, when parentId is
                        // non-zero.
                        if (parentId != 0)
                            cmd.Parameters.AddWithValue("@ParentId", parentId);
                        if (subregimen != null)
                        {
                            // This check mirrors the null test that chose the SQL fragment above,
                            // so @IdSubRegimen is present exactly when the text names it.
                            cmd.Parameters.AddWithValue("@IdSubRegimen", subregimen);
                        }
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectByParentIdOficializadas");
                return cList;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                   
                }
            }

        }

        /// <summary>
        /// Child rows of one parent, fetched through the generic load procedure. Every other filter
        /// parameter is sent as SQL NULL. Returns null on failure, unlike the text-query methods
        /// above, which return an empty list.
        /// </summary>
        public static List<SeguimientoEstado1> SelectByParentId(int parentId)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        // The list is created inside the using blocks, so the catch cannot see it.
                        // That is why a failure here returns null instead of an empty list.
                        List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

                        cmd.Connection = cnn;
                        // This procedure is called with its full parameter list each time. The set
                        // of parameters sent differs between methods in this class: some send
                        // Campo1 through Campo5 and IdNroInternoDetalle, others do not.
                        cmd.CommandType = CommandType.StoredProcedure;
                        // This is the generic dynamic load procedure. The rows it returns depend
                        // on which of the parameters below carry values.
                        cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
                        cmd.CommandTimeout = 90;
                          
                           // With CommandType.StoredProcedure these parameters are bound by name,
                           // so the order in which they are added does not have to match the
                           // procedure's declaration.
                           cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
                            cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
                            cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                            cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                            cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                            cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                            cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                            cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                            cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Via", DBNull.Value);
                            cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                            cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Estado", DBNull.Value);
                            cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
                            cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                            cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
                            // The only non-NULL argument here. A parentId of 0 is sent as the
                            // value 0, not as NULL.
                            cmd.Parameters.AddWithValue("@ParentId", parentId);    
                            // This call ends with @FechaVencimientoForzoso and @CarpetaBase. It
                            // sends no Campo1 to Campo5 and no IdNroInternoDetalle parameters.
                            cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);
                            cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", DBNull.Value);
                            cmd.Parameters.AddWithValue("@CarpetaBase", DBNull.Value);
                       


                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectBy");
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

        /// <summary>
        /// Finished rows across all groups. The reader declared here is never assigned, so its
        /// finally block does nothing. SelectAll already catches its own errors and returns null.
        /// </summary>
        public static List<SeguimientoEstado1> SelectFinalizadas()
        {
            // The outer catch only receives exceptions thrown from inside the inner catch or
            // finally, such as a failure of the logger or of MessageBox. It logs them and returns
            // null without showing a dialog.
            try
            {
                SqlDataReader dr = null;
                try
                {
                    // EstadoSeguimiento.finalizada is cast to int because SelectAll takes the
                    // state as a number.
                    List<SeguimientoEstado1> cList =
                    SelectAll((int)EstadoSeguimiento.finalizada);
        
                    return cList;
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectFinalizadas");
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
                return null;
            }
        }
        /// <summary>
        /// Merges the four cancelled states into one list, in this order: client, customs, bank,
        /// payment. If any SelectAll call returns null, AddRange throws ArgumentNullException; the
        /// inner catch handles it and the whole method returns null.
        /// </summary>
        public static List<SeguimientoEstado1> SelectAnulasAll()
        {
			// The try blocks are nested as in SelectFinalizadas: the inner catch logs and shows
			// the error, and the outer one only logs.
			try
			{
				SqlDataReader dr = null;
				try
				{
					// These are four separate SelectAll calls, each with its own connection and
					// query, so the lists are read one after another and not in a single
					// statement.
					List<SeguimientoEstado1> cList =
						SelectAll((int)EstadoSeguimiento.anuladaCliente);
					List<SeguimientoEstado1> cList2 =
						 SelectAll((int)EstadoSeguimiento.anuladaAduana);
					// AddRange appends in place to the first list, and that list becomes the
					// result. Example: 3 client, 0 customs, 2 bank and 1 payment rows give 6 rows,
					// with the client rows first.
					cList.AddRange(cList2);
					List<SeguimientoEstado1> cList3 =
						 SelectAll((int)EstadoSeguimiento.anuladaBanco);
					cList.AddRange(cList3);
					List<SeguimientoEstado1> cList4 =
						 SelectAll((int)EstadoSeguimiento.anuladasPago);
					cList.AddRange(cList4);
					return cList;
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectBySeguimientoEstado1");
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
				return null;
			}
		}

		/// <summary>
		/// Each -1 sentinel (group, operation, client) and a null oficializada become SQL NULL for
		/// the procedure. Any other value is sent as it is. The date bounds are passed unchanged.
		/// </summary>
		public static List<SeguimientoEstado1> FilterBy(DateTime? FechaInicio, DateTime? FechaFin, decimal IdGrupo, int IdOperacion, decimal IdCliente, bool? oficializada)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						// The list is created inside the using blocks, so neither catch can return
						// it, and failures yield null.
						List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						// The square brackets only quote the identifier for SQL Server; the
						// command text is the procedure name and nothing else.
						cmd.CommandText = "[BO_SeguimientoEstado1FilterBy]";
						// If a date bound is null, AddWithValue stores a null Value. SqlClient
						// treats that as a parameter that was not supplied, not as SQL NULL.
						cmd.Parameters.AddWithValue("@FechaCreacionInicio", FechaInicio);
						cmd.Parameters.AddWithValue("@FechaCreacionFin", FechaFin);
						// -1 is the "any group" value. It is compared as a decimal, so -1.0 counts
						// as well.
						if (IdGrupo == -1)
						{
							// DBNull.Value sends a real SQL NULL for @GrupoId, which is not the
							// same as leaving the parameter unset.
							cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
						}
						else
						{
							cmd.Parameters.AddWithValue("@GrupoId", IdGrupo);
						}
						// IdOperacion is an int, so -1 is an exact sentinel. Zero or any other
						// value is sent as a real filter.
						if (IdOperacion == -1)
						{
							cmd.Parameters.AddWithValue("@IdOperacion", System.DBNull.Value);
						}
						else
						{
							cmd.Parameters.AddWithValue("@IdOperacion", IdOperacion);
						}
						// IdCliente is a decimal, like IdGrupo, so this sentinel test compares
						// decimals and -1.00 also counts as "any client".
						if (IdCliente == -1)
						{
							cmd.Parameters.AddWithValue("@IdCliente", System.DBNull.Value);
						}
						else
						{
							cmd.Parameters.AddWithValue("@IdCliente", IdCliente);
						}
						if (oficializada == null)
						{
							cmd.Parameters.AddWithValue("@Oficializado", System.DBNull.Value);
						}
						else
						{
							// oficializada.Value unwraps the bool. AddWithValue maps a bool to a
							// bit parameter, so true is sent as 1 and false as 0.
							cmd.Parameters.AddWithValue("@Oficializado", oficializada.Value);
						}
						// The timeout is set after the parameters; any point before ExecuteReader
						// has the same effect.
						cmd.CommandTimeout = 90;

						dr = cmd.ExecuteReader();
						while (dr.Read())
							cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
						return cList;
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SeguimientoEstado1DA->FilterBy");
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

		/// <summary>
		/// Active rows across all groups; a thin wrapper around SelectAll.
		/// </summary>
		public static List<SeguimientoEstado1> SelectActiveAll()
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    // Returning from inside the try still runs the finally block. Whatever
                    // SelectAll returns, including its null on failure, is passed through
                    // unchanged.
                    return SelectAll((int)EstadoSeguimiento.activa);
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectActiveAll");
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
                return null;
            }
        }

        /// <summary>
        /// Rows in one EstadoSeguimiento state, with every other filter sent as SQL NULL. Both
        /// catch blocks return null, so callers that merge several results must check each one for
        /// null.
        /// </summary>
        public static List<SeguimientoEstado1> SelectAll(int estado)
        {
            // There are two nested try blocks. The inner one handles database failures with a log
            // line and a dialog, and the outer one catches anything thrown during that handling
            // and only logs it.
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                            cnn.Open();
							// The list is declared inside the using blocks, so neither catch can
							// return it.
							List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

							cmd.Connection = cnn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            // This is the same dynamic load procedure as the other filtered loads;
                            // here only @Estado carries a value.
                            cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
                        cmd.CommandTimeout = 90;

                            cmd.Parameters.AddWithValue("@Id",DBNull.Value);
                            cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
                            cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
                            cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                            cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                            cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                            cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                            cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                            cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                            cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Via", DBNull.Value);
                            cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                            cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
							// estado is an int, so EstadoSeguimiento values must be cast before
							// the call, as the wrapper methods do.
							cmd.Parameters.AddWithValue("@Estado", estado);
                            cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
                            cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                            cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
                            cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
                            cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
                            // The list ends at @Prioridad. This call does not send
                            // @FechaVencimientoForzoso, @CarpetaBase, Campo1 to Campo5 or
                            // @IdNroInternoDetalle.
                            cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);

                            dr = cmd.ExecuteReader();
                            while (dr.Read())
                                cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                            return cList;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectAll");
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
                return null;
            }
        }

        /// <summary>
        /// Runs SearchBy once for each cancelled state and concatenates the results. All filters,
        /// including idGrupo, are forwarded unchanged. A null result from any call makes AddRange
        /// throw, and the method then returns null.
        /// </summary>
        public static List<SeguimientoEstado1> SearchByAnuladas(String carpeta,
                                         String despachante,
                                          String mercaderia,
                                          String descripcion,
                                          String nroreferencia,
                                          String tareasNombre,
                                          String tareasDescripcion,
                                          String TareasReferencia,
                                          Decimal? idGrupo,
                                          int? codigoEstablecimiento,
                                          int? idServicio,
                                          DateTime fechaCreacionInicio,
                                          DateTime fechaCreacionFin                                          ) {
            // The outer catch handles failures thrown while the inner catch or finally runs, and
            // it only logs them.
            try
            {
                SqlDataReader dr = null;
                try
                {
                    // This is the first of four SearchBy calls that differ only in the last
                    // argument, the state. Each opens its own connection and runs the search
                    // procedure once.
                    List<SeguimientoEstado1> cList =
                  SearchBy(carpeta, despachante, mercaderia,
                          descripcion, nroreferencia, tareasNombre, tareasDescripcion, TareasReferencia,
                          idGrupo, codigoEstablecimiento, idServicio,
                          fechaCreacionInicio, fechaCreacionFin, (int)EstadoSeguimiento.anuladaCliente);
                    List<SeguimientoEstado1> cList2 =
                        SearchBy(carpeta, despachante, mercaderia,
                          descripcion, nroreferencia, tareasNombre, tareasDescripcion, TareasReferencia,
                          idGrupo, codigoEstablecimiento, idServicio,
                          fechaCreacionInicio, fechaCreacionFin, (int)EstadoSeguimiento.anuladaAduana);
                    // Each later result is appended in place to cList. Example: 2 client, 1
                    // customs, 0 bank and 4 payment matches give 7 rows, in that order.
                    cList.AddRange(cList2);
                    List<SeguimientoEstado1> cList3 =
                       SearchBy(carpeta, despachante, mercaderia,
                          descripcion, nroreferencia, tareasNombre, tareasDescripcion, TareasReferencia,
                          idGrupo, codigoEstablecimiento, idServicio,
                          fechaCreacionInicio, fechaCreacionFin, (int)EstadoSeguimiento.anuladaBanco);
                    cList.AddRange(cList3);

                    List<SeguimientoEstado1> cList4 =
                         SearchBy(carpeta, despachante, mercaderia,
                          descripcion, nroreferencia, tareasNombre, tareasDescripcion, TareasReferencia,
                          idGrupo, codigoEstablecimiento, idServicio,
                          fechaCreacionInicio, fechaCreacionFin, (int)EstadoSeguimiento.anuladasPago);
                    cList.AddRange(cList4);
                    return cList;
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectBySeguimientoEstado1");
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
                return null;
            }
        }

        /// <summary>
        /// Search limited to finished rows. All filters, including idGrupo, are forwarded
        /// unchanged.
        /// </summary>
        public static List<SeguimientoEstado1> SearchByFinalizadas(String carpeta,
                                                  String despachante,
                                                   String mercaderia,
                                                   String descripcion,
                                                   String nroreferencia,
                                                   String tareasNombre,
                                                   String tareasDescripcion,
                                                   String TareasReferencia,
                                                   Decimal? idGrupo,
                                                   int? codigoEstablecimiento,
                                                   int? idServicio,
                                                   DateTime fechaCreacionInicio,
                                                   DateTime fechaCreacionFin) {

            // This method has no try block of its own, so the caller gets SearchBy's result
            // directly, including its null on failure.
            return SearchBy(carpeta, despachante, mercaderia,
                          descripcion, nroreferencia, tareasNombre, tareasDescripcion, TareasReferencia,
                          idGrupo, codigoEstablecimiento, idServicio,
                          fechaCreacionInicio,fechaCreacionFin,(int)EstadoSeguimiento.finalizada);
        }

        /// <summary>
        /// Search limited to active rows. All filters, including idGrupo, are forwarded unchanged.
        /// </summary>
        public static List<SeguimientoEstado1> SearchByActivas(String carpeta,
                                                  String despachante,
                                                   String mercaderia,
                                                   String descripcion,
                                                   String nroreferencia,
                                                   String tareasNombre,
                                                   String tareasDescripcion,
                                                   String TareasReferencia,
                                                   Decimal? idGrupo,
                                                   int? codigoEstablecimiento,
                                                   int? idServicio,
                                                   DateTime fechaCreacionInicio,
                                                   DateTime fechaCreacionFin)
        {

            // Same pass-through as SearchByFinalizadas, but for the active state. Both date bounds
            // are non-nullable DateTime values, so a caller must always supply a real creation
            // range.
            return SearchBy(carpeta, despachante, mercaderia,
                          descripcion, nroreferencia, tareasNombre, tareasDescripcion, TareasReferencia,
                          idGrupo, codigoEstablecimiento, idServicio,
                          fechaCreacionInicio, fechaCreacionFin, (int)EstadoSeguimiento.activa);
        }



        /// <summary>
        /// Full-text style search run by the BO_SeguimientoEstado1Search procedure. A null nullable
        /// argument becomes SQL NULL. Null strings are passed with a null Value, which SqlClient
        /// treats as a parameter that was not supplied.
        /// </summary>
        public static List<SeguimientoEstado1> SearchBy(String carpeta, 
                                           String despachante,
                                            String mercaderia,
                                            String descripcion, 
                                            String nroreferencia,
                                            String tareasNombre,
                                            String tareasDescripcion,
                                            String TareasReferencia,
                                            Decimal? idGrupo,
                                            int? codigoEstablecimiento, 
                                            int? idServicio,
                                            DateTime fechaCreacionInicio,
                                            DateTime fechaCreacionFin, 
                                            int? estadoSeguimiento)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        // The list is created inside the using blocks, so the catch returns null
                        // instead of any partial list.
                        List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Unlike the dynamic load procedure, this one receives only the fourteen
                        // search parameters added below.
                        cmd.CommandText = "BO_SeguimientoEstado1Search";
                        cmd.CommandTimeout = 90;

                        // The eight string filters are added without a DBNull guard. A null string
                        // here therefore behaves differently from a null idGrupo,
                        // codigoEstablecimiento or idServicio, which are converted to DBNull.
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.Parameters.AddWithValue("@Despachante", despachante);
                        cmd.Parameters.AddWithValue("@Mercaderia", mercaderia);
                        cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                        cmd.Parameters.AddWithValue("@NroReferencia", nroreferencia);
                        cmd.Parameters.AddWithValue("@TareasNombre", tareasNombre);
                        cmd.Parameters.AddWithValue("@TareasDescripcion", tareasDescripcion);
                        cmd.Parameters.AddWithValue("@TareasReferencia", TareasReferencia);
                        // idGrupo == null is true when the Decimal? has no value, and that case
                        // gets an explicit SQL NULL.
                        if (idGrupo == null)
                        {
                            cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
                        }
                        else
                        {
                            // A Decimal? that has a value boxes to a plain decimal, so
                            // AddWithValue sees a decimal and types the parameter accordingly.
                            cmd.Parameters.AddWithValue("@GrupoId", idGrupo);
                        }
                        if (codigoEstablecimiento == null)
                        {
                            cmd.Parameters.AddWithValue("@CodigoEstablecimiento", System.DBNull.Value);
                        }
                        else
                        {
                            // The same boxing rule applies: an int? with a value reaches
                            // AddWithValue as an int.
                            cmd.Parameters.AddWithValue("@CodigoEstablecimiento", codigoEstablecimiento);
                        }

                        if (idServicio == null)
                        {
                            cmd.Parameters.AddWithValue("@IdServicio", System.DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                        }

                        // The date bounds are non-nullable DateTime, so they are always sent.
                        // Passing DateTime.MinValue fails, because it lies outside SQL datetime's
                        // range.
                        cmd.Parameters.AddWithValue("@FechaCreacionInicio", fechaCreacionInicio);
                        cmd.Parameters.AddWithValue("@FechaCreacionFin", fechaCreacionFin);

                        // estadoSeguimiento is nullable, so a search across every state is
                        // possible. Each wrapper in this class passes one specific state.
                        if (estadoSeguimiento == null)
                        {
                            cmd.Parameters.AddWithValue("@estado", System.DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@estado", estadoSeguimiento);
                        }
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA.My->SearchBy");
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

        /// <summary>
        /// Finished rows of one group. Returns null if SelectByGrupoId fails.
        /// </summary>
        public static List<SeguimientoEstado1> SelectFinalizadasByGrupoId(decimal grupoid)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    // This uses the group-and-state overload of SelectByGrupoId; the one-argument
                    // overload would return every state instead.
                    List<SeguimientoEstado1> cList =
                    SelectByGrupoId(grupoid, (int)EstadoSeguimiento.finalizada);
                    return cList;
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectFinalizadasByGrupoId");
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
                return null;
            }
        }

        /// <summary>
        /// The four cancelled states of one group, concatenated in the same order as
        /// SelectAnulasAll. cList2 is reused for each state. A null from any call ends in null
        /// through the catch.
        /// </summary>
        public static List<SeguimientoEstado1> SelectAnuladasByGrupoId(decimal grupoid)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    // The first result becomes the list that collects the rest; the other three
                    // are appended to it in place.
                    List<SeguimientoEstado1> cList =
                        SelectByGrupoId( grupoid,(int)EstadoSeguimiento.anuladaCliente);
                    List<SeguimientoEstado1> cList2 =
                         SelectByGrupoId(grupoid, (int)EstadoSeguimiento.anuladaAduana);
                    cList.AddRange(cList2);
                    // Reassigning cList2 does not affect rows already in cList, because AddRange
                    // copied those elements when it was called.
                    cList2 =
                         SelectByGrupoId(grupoid, (int)EstadoSeguimiento.anuladaBanco);
                    cList.AddRange(cList2);
                    cList2 =
                         SelectByGrupoId(grupoid, (int)EstadoSeguimiento.anuladasPago);
                    cList.AddRange(cList2);
                    return cList;
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectAnuladasByGrupoId");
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
                return null;
            }
        }

        /// <summary>
        /// Active rows of one group.
        /// </summary>
        public static List<SeguimientoEstado1> SelectActiveByGrupoId(decimal grupoid)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    // The result is returned straight from the inner try. SelectByGrupoId's null
                    // on failure passes through unchanged, and the finally block still runs.
                    return SelectByGrupoId( grupoid,(int)EstadoSeguimiento.activa);
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectActiveByGrupoId");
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
                return null;
            }
        }
        /// <summary>
        /// One group and one state. All other filters are sent as SQL NULL.
        /// </summary>
        public static List<SeguimientoEstado1> SelectByGrupoId(decimal grupoid,int estado)
        {
            // The inner catch handles query failures with a dialog; the outer one only logs what
            // is thrown during that handling.
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cnn.Open();
                            List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

                            cmd.Connection = cnn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
                            cmd.CommandTimeout = 90;

                            cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
                            cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
                            cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                            cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                            cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                            cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                            cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                            cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                            cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Via", DBNull.Value);
                            cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
                            cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                            cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            // grupoid is a decimal and is sent as given. Unlike FilterBy, -1 has
                            // no special meaning here and is sent as a real group value.
                            cmd.Parameters.AddWithValue("@GrupoId", grupoid);
                            cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
                            cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
                            // This is the second argument with a value, the state combined with
                            // the group.
                            cmd.Parameters.AddWithValue("@Estado", estado);
                            cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
                            cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                            cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                            cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
                            cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
                            cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
                            // Like SelectAll(int), this call stops at @Prioridad and sends none of
                            // the later optional parameters.
                            cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);

                            dr = cmd.ExecuteReader();
                            while (dr.Read())
                                cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                            return cList;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectByGrupoId");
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
                return null;
            }

        }

        /// <summary>
        /// Finished rows matching both the Id and the group.
        /// </summary>
        public static List<SeguimientoEstado1> SelectFinalizadasBy(int id, decimal grupoid)
        {
            // There is a single try level here, unlike the group-wide wrappers, which add an outer
            // catch that only logs.
            SqlDataReader dr = null;
            try
            {
                // SelectBy returns null on its own failure, and that null is returned as it is.
                List<SeguimientoEstado1> cList =
                 SelectBy(id, grupoid, (int)EstadoSeguimiento.finalizada);
             
                return cList;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectFinalizadasBy");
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
        /// <summary>
        /// The cancelled states for one Id and group, concatenated. A null from any SelectBy call
        /// makes the method return null.
        /// </summary>
        public static List<SeguimientoEstado1> SelectAnuladasBy(int id,decimal grupoid)
        {
            SqlDataReader dr = null;
            try
            {
                // These are four SelectBy calls for the same id and group, one per cancelled
                // state; the first list collects the others.
                List<SeguimientoEstado1> cList =
                    SelectBy(id, grupoid, (int)EstadoSeguimiento.anuladaCliente);
                List<SeguimientoEstado1> cList2 =
                     SelectBy(id, grupoid, (int)EstadoSeguimiento.anuladaAduana);
                // Example: lists of 1, 0, 0 and 0 rows give a one-row result, taken from the
                // client-cancelled call.
                cList.AddRange(cList2);
                cList2 =
                     SelectBy(id, grupoid, (int)EstadoSeguimiento.anuladaBanco);
                cList.AddRange(cList2);
                cList2 =
                     SelectBy(id, grupoid, (int)EstadoSeguimiento.anuladasPago);
                cList.AddRange(cList2);
                return cList;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectAnuladasBy");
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

        /// <summary>
        /// The active row for one Id and group.
        /// </summary>
        public static List<SeguimientoEstado1> SelectActiveBy(int id, decimal grupoid)
        {
            SqlDataReader dr = null;
            try
            {
                // SelectBy's list is returned directly, including null when SelectBy fails.
                return SelectBy(id, grupoid, (int)EstadoSeguimiento.activa);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectActiveBy");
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

        /// <summary>
        /// Filters on Id, group and state together, so the list has at most the rows that match all
        /// three.
        /// </summary>
        public static List<SeguimientoEstado1> SelectBy(int id, decimal grupoid, int estado)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
                        cmd.CommandTimeout = 90;

                        // @Id, @GrupoId and @Estado are the three arguments with values, and every
                        // other filter is sent as SQL NULL.
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                        cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                        cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                        cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                        cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                        cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                        cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Via", DBNull.Value);
                        cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                        cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@GrupoId", grupoid);
                        cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Estado", estado);
                        cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
                        cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                        cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
                        cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
                        cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectBy");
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

        /// <summary>
        /// A null form means there is no current record, so the whole group is listed. Otherwise
        /// the form's getID() narrows the result to that one record.
        /// </summary>
        public static List<SeguimientoEstado1> SelectFinalizadasBy(ICRUD form,decimal grupoId)
        {
            // Only null is tested. For any other form, getID() supplies the Id that is passed on.
            if (form == null)
            {
                // This is the group-wide path: finished rows of every record in the group.
                return SelectFinalizadasByGrupoId(grupoId);
            }
            else
            {
               // This is the per-record path: both the form's id and the group must match.
               return SelectFinalizadasBy(form.getID(), grupoId);
            }
        }
        /// <summary>
        /// Cancelled-state counterpart of the form-based SelectFinalizadasBy. A null form lists the
        /// group's cancelled rows; otherwise only those of the form's record are listed.
        /// </summary>
        public static List<SeguimientoEstado1> SelectAnuladasBy(ICRUD form, decimal grupoId)
        {
            if (form == null)
            {
                return SelectAnuladasByGrupoId(grupoId);
            }
            else
            {
                return SelectAnuladasBy(form.getID(), grupoId);
            }
        }
        /// <summary>
        /// Active-state counterpart, with the same null-form rule and the same two paths.
        /// </summary>
        public static List<SeguimientoEstado1> SelectActiveBy(ICRUD form, decimal grupoId)
        {
            if (form == null)
            {
                return SelectActiveByGrupoId(grupoId);
            }
            else
            {
                return SelectActiveBy(form.getID(), grupoId);
            }
        }
        /// <summary>
        /// Same null-form rule, without a state filter.
        /// </summary>
        public static List<SeguimientoEstado1> SelectBy(ICRUD form, decimal grupoId)
        {
            if (form == null)
            {
                // This calls the one-argument SelectByGrupoId, which returns the group's rows in
                // every state.
                return SelectByGrupoId(grupoId);
            }
            else
            {
                // This calls the two-argument SelectBy, which sends @Estado as SQL NULL.
                return SelectBy(form.getID(), grupoId);
            }
        }

        /// <summary>
        /// Builds the report table for one Id with a single text query. Lookups use left joins, so
        /// missing Via, OrigenDestino, CondicionVenta or Aduana rows leave those columns NULL
        /// instead of dropping the record.
        /// </summary>
        public static DataTable getSeguimientoReporteAlritro(int id)
        {
            DataTable dt = new DataTable();
            SqlDataAdapter da = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        // In the query below, SeguimientoEstado1_1 is the parent row reached
                        // through ParentId, and its inner join with SeguimientoEstadoDjai fills
                        // CarpetaDjai and DJAI only when the parent has a DJAI entry. Otherwise
                        // both are NULL while the record itself still appears. Contenedores is
                        // built with FOR XML PATH(''), so a character such as & in a container
                        // number comes out escaped as &amp;.
                        cmd.CommandType = CommandType.Text;
                        // FechaArribo is formatted with style 101 (mm/dd/yyyy). The FechaCreacion
                        // column is today's date from GETDATE() in style 103 (dd/mm/yyyy), not the
                        // stored creation date. OrigenDestino is renamed Origen, and the joined
                        // description takes the OrigenDestino name.
                        cmd.CommandText = "SELECT SeguimientoEstado1.Id, SeguimientoEstado1.Carpeta, SeguimientoEstado1.IdPresupuesto, SeguimientoEstado1.IdOperacion,"+  
			"SeguimientoEstado1.Despachante, SeguimientoEstado1.IdCliente, SeguimientoEstado1.Cliente, SeguimientoEstado1.eMail, SeguimientoEstado1.Cuit, "+
			"SeguimientoEstado1.VendedorComprador, SeguimientoEstado1.Mercaderia, SeguimientoEstado1.Descripcion, SeguimientoEstado1.OrigenDestino as Origen, " +
                     "OrigenDestino.Descripcion as OrigenDestino, " +
			"SeguimientoEstado1.Aduana, SeguimientoEstado1.Contacto, SeguimientoEstado1.Telefono, SeguimientoEstado1.IdCondicionVenta, "+
                     "CondicionVenta.Codigo as Incoterms ,  " +
			"SeguimientoEstado1.Costos,upper(SeguimientoEstado1.IdDivisasCostos) as IdDivisasCostos, SeguimientoEstado1.PaseDolarCostos, SeguimientoEstado1.Seguro, "+ 
               "upper( SeguimientoEstado1.IdDivisasSeguro) as IdDivisasSeguro, SeguimientoEstado1.PaseDolarSeguro, SeguimientoEstado1.Flete,  upper(SeguimientoEstado1.IdDivisaFlete) as IdDivisaFlete, "+
			"SeguimientoEstado1.PaseDolarFlete, SeguimientoEstado1.BaseImponible, SeguimientoEstado1.BaseIva, SeguimientoEstado1.AjusteIncluir,  "+
			"SeguimientoEstado1.AjusteDeducir, SeguimientoEstado1.MedioTransporte,  CONVERT(VARCHAR(10), SeguimientoEstado1.FechaArribo, 101) as FechaArribo, SeguimientoEstado1.Giro,  "+
			"SeguimientoEstado1.TipoDeCambio,  CONVERT(VARCHAR(10), GETDATE(), 103) as FechaCreacion, SeguimientoEstado1.UsuarioIdCreacion, "+
			"SeguimientoEstado1.FechaModificacion, SeguimientoEstado1.UsuarioIdModificacion, SeguimientoEstado1.GrupoId,  "+
			"SeguimientoEstado1.NroDocTransporte, SeguimientoEstado1.NombreTransporte, SeguimientoEstado1.NroOrdenCompra,  "+
			"SeguimientoEstado1.NroReferencia, SeguimientoEstado1.Block, SeguimientoEstado1.UserBlock, SeguimientoEstado1.Estado, "+
			"SeguimientoEstado1.EstadoLegajoActivo, SeguimientoEstado1.ComentarioCancelacion, SeguimientoEstado1.VuestraReferencia, "+
			"SeguimientoEstado1.DatosTransporte, SeguimientoEstado1.CodigoEstablecimiento, SeguimientoEstado1.IdServicio,  "+
			"SeguimientoEstado1.IdSubRegimen, SeguimientoEstado1.ParentId, SeguimientoEstado1.ObservacionReintegro,  "+
			"SeguimientoEstado1.IdEstadoReintegro, SeguimientoEstado1_1.Carpeta AS CarpetaDjai, SeguimientoEstadoDjai.DJAI, Vias.Descripcion AS Via,  "+
            "SeguimientoEstado1.FechaVencimientoForzoso, " +
            "Aduanas.Descripcion AS AduanaDescripcion, " +
            " ( "+ 
			"  SELECT Descripcion FROM  SeguimientoReferencias WHERE (Referencia LIKE '%FACTURA%') AND (IdSeguimiento = SeguimientoEstado1.id) " +
            "     ) " +
            " SeguimientoReferenciaFactura, "+
            "SeguimientoEstado1.CodigoSubProducto, "+
            "CantidadContenedores = (SELECT count(id) FROM DetalleSeguimientoContenedores WHERE Id = SeguimientoEstado1.Id), "+
            "PesoBrutoTotal = (SELECT SUM(ISNULL(PesoBruto, 0)) AS PesoBruto FROM DetalleSeguimientoContenedores WHERE Id = SeguimientoEstado1.Id), "+
            "Contenedores = STUFF( "+
            "(  "+
            "    SELECT SD2.NroContenedor + ' '  "+
            "    FROM  PrivenexSeguimiento.dbo.DetalleSeguimientoContenedores as SD2  "+                 
            "    WHERE SD2.id  = SeguimientoEstado1.Id "+
            "    FOR XML PATH('')  "+
            "    ) "+
            "    , 1, 0, ''"+
			") , "+

            "NroBooking  = (SELECT TOP 1 NroBooking FROM SeguimientoContenedores WHERE  Id = SeguimientoEstado1.Id ), "+
            "NumeroOficializacion = (SELECT      NumeroOficializacion FROM            SeguimientoEstado4 WHERE  Id = SeguimientoEstado1.Id), "+
            "FechaOficializacion = (SELECT      FechaOficializacion FROM            SeguimientoEstado4 WHERE  Id = SeguimientoEstado1.Id) "+

         "FROM SeguimientoEstado1 LEFT OUTER JOIN "+
         "     Vias ON SeguimientoEstado1.Via = Vias.ID LEFT OUTER JOIN "+
         "     SeguimientoEstadoDjai INNER JOIN "+
        "      SeguimientoEstado1 AS SeguimientoEstado1_1 ON SeguimientoEstadoDjai.Id = SeguimientoEstado1_1.Id ON  "+
        "      SeguimientoEstado1.ParentId = SeguimientoEstado1_1.Id "+
        "     left outer join OrigenDestino on OrigenDestino.ID=SeguimientoEstado1.OrigenDestino "+
        "     left outer join CondicionVenta on CondicionVenta.Id=SeguimientoEstado1.IdCondicionVenta "+
        "     left outer join Aduanas on  SeguimientoEstado1.Aduana = Aduanas.Id "+
        "WHERE (SeguimientoEstado1.Id = @Id) "   ;
                          // Contenedores joins the container numbers, each followed by one space;
                          // for example, C1 and C2 give "C1 C2 ". STUFF with a length of 0 removes
                          // nothing. The scalar subqueries for the invoice reference,
                          // NumeroOficializacion and FechaOficializacion must each return at most
                          // one row, or SQL Server raises an error.
                          cmd.CommandTimeout = 90;
                        // @Id appears only in the final WHERE; the correlated subqueries reach the
                        // record through SeguimientoEstado1.Id. With no containers,
                        // CantidadContenedores is 0 but PesoBrutoTotal is NULL, because SUM over
                        // no rows is NULL. With weights 100 and NULL it is 100. NroBooking uses
                        // TOP 1 without ORDER BY, so with several bookings any one of them may
                        // appear.
                        cmd.Parameters.AddWithValue("@Id", id);
                        
                        // The adapter fills dt over the already opened connection and leaves it
                        // open; the using block closes it.
                        da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                        // Fill has loaded the whole result into dt before this return. The table
                        // has one column per select-list name, such as Origen, Incoterms and
                        // AduanaDescripcion.
                        return dt;

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->getCaratulaRPT()");
                return null;
            }
            finally
            {
                if (dt != null)
                {
                    dt.Dispose();
                }
            }

        }

        /// <summary>
        /// Report table from the sp_SeguimientoEstado1Reporte procedure for one Id. Returns null on
        /// failure.
        /// </summary>
        public static DataTable getSeguimientoEstado1Reporte(int id)
        {
            DataTable dt = new DataTable();
            SqlDataAdapter da = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The columns of the returned table are set by the procedure, not by this
                        // method; only @Id is sent.
                        cmd.CommandText = "sp_SeguimientoEstado1Reporte";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        da = new SqlDataAdapter(cmd);
                        // The connection is already open, so Fill uses it as it is and copies
                        // every row into dt before the using blocks dispose the connection.
                        da.Fill(dt);
                        return dt;

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->getCaratulaRPT()");
                return null;
            }
            finally
            {
                if (dt != null)
                {
                    dt.Dispose();
                }
            }

        }

        /// <summary>
        /// Cover-sheet table built from the primary-key load procedure. Returns null on failure.
        /// </summary>
        public static DataTable getCaratulaRPT(int id)
        {
            DataTable dt = new DataTable();
            SqlDataAdapter da = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // This is the same primary-key procedure that SeguimientoEstado1SelectById
                        // uses, but here the row goes into a DataTable for reporting instead of
                        // through the loader.
                        cmd.CommandText = "proc_SeguimientoEstado1LoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                        return dt;

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->getCaratulaRPT()");
                return null;
            }
            finally
            {
                if (dt != null)
                {
                    dt.Dispose();
                }
            }

        }

        /// <summary>
        /// Rows for one folder, with every other filter sent as SQL NULL. A null carpeta is passed
        /// with a null Value, which SqlClient treats as a parameter that was not supplied.
        /// </summary>
        public static List<SeguimientoEstado1> SelectByCarpeta(String carpeta)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        // The list is scoped inside the using blocks, so failures return null
                        // instead of a list.
                        List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        // carpeta is sent as the caller gives it, without trimming, so any padding
                        // or case difference is left to the procedure's own comparison.
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                        cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                        cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                        cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                        cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                        cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                        cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Via", DBNull.Value);
                        cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                        cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Estado", DBNull.Value);
                        cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
                        cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                        cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
                        cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
                        cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);
                        // This call sends @FechaVencimientoForzoso and @CarpetaBase as SQL NULL,
                        // but no Campo parameters and no IdNroInternoDetalle parameter.
                        cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", DBNull.Value);
                        cmd.Parameters.AddWithValue("@CarpetaBase", DBNull.Value);


                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectBy");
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

        /// <summary>
        /// Realiza una busquedad de la carpeta y el Codigo de Establecimiento.
        /// En el codigo de establecimiento se trata de buscar la referencia de la tarea que contenga el codigo de estableciomiento
        /// </summary>
        /// <param name="carpeta">Id de la carpeta</param>
        /// <param name="codigoEstablecimiento"></param>
        /// <param name="idServicio"></param>
        /// <returns></returns>
        public static List<SeguimientoEstado1> SelectByCarpeta(String carpeta, int codigoEstablecimiento,int idServicio)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        // carpeta is sent as given; a null string reaches SqlClient as a parameter
                        // with a null Value.
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                        cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                        cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                        cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                        cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                        cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                        cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Via", DBNull.Value);
                        cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
                        cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                        cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Estado", DBNull.Value);
                        cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
                        cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                        cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                        // codigoEstablecimiento and idServicio are non-nullable ints, so both are
                        // always sent as values. A caller cannot leave either one unfiltered, and
                        // 0 is sent as 0.
                        cmd.Parameters.AddWithValue("@CodigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                        cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);                       
                        cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
                        cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);
                        cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", DBNull.Value);
                        cmd.Parameters.AddWithValue("@CarpetaBase", DBNull.Value);

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
                        return cList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectBy");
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
        /// <summary>
        /// Inserts a new row through proc_SeguimientoEstado1Insert and returns its Id, also writing
        /// that Id into the object passed in. Returns -1 when the procedure returns a positive code
        /// or when an exception is caught.
        /// </summary>
        public static int SeguimientoEstado1Insert(SeguimientoEstado1 seguimientoestado1)
        {
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado1Insert";
                        cmd.CommandTimeout = 90;
                        // Output parameter; the procedure fills it, and it is read only after
                        // ExecuteNonQuery.
                        SqlParameter Id = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        Id.Direction = ParameterDirection.Output;
                        // Each value comes straight from the object's property of the same name,
                        // one parameter per property, bound by name. Id is not among these because
                        // the procedure supplies it through the output parameter.
                        cmd.Parameters.AddWithValue("@Carpeta", seguimientoestado1.Carpeta);
                        cmd.Parameters.AddWithValue("@IdPresupuesto", seguimientoestado1.IdPresupuesto);
                        cmd.Parameters.AddWithValue("@IdOperacion", seguimientoestado1.IdOperacion);
                        cmd.Parameters.AddWithValue("@Despachante", seguimientoestado1.Despachante);
                        cmd.Parameters.AddWithValue("@IdCliente", seguimientoestado1.IdCliente);
                        cmd.Parameters.AddWithValue("@Cliente", seguimientoestado1.Cliente);
                        cmd.Parameters.AddWithValue("@eMail", seguimientoestado1.eMail);
                        cmd.Parameters.AddWithValue("@Cuit", seguimientoestado1.Cuit);
                        cmd.Parameters.AddWithValue("@VendedorComprador", seguimientoestado1.VendedorComprador);
                        cmd.Parameters.AddWithValue("@Mercaderia", seguimientoestado1.Mercaderia);
                        cmd.Parameters.AddWithValue("@Descripcion", seguimientoestado1.Descripcion);
                        cmd.Parameters.AddWithValue("@OrigenDestino", seguimientoestado1.OrigenDestino);
                        cmd.Parameters.AddWithValue("@Aduana", seguimientoestado1.Aduana);
                        cmd.Parameters.AddWithValue("@Contacto", seguimientoestado1.Contacto);
                        cmd.Parameters.AddWithValue("@Telefono", seguimientoestado1.Telefono);
                        cmd.Parameters.AddWithValue("@IdCondicionVenta", seguimientoestado1.IdCondicionVenta);
                        cmd.Parameters.AddWithValue("@Costos", seguimientoestado1.Costos);
                        cmd.Parameters.AddWithValue("@IdDivisasCostos", seguimientoestado1.IdDivisasCostos);
                        cmd.Parameters.AddWithValue("@PaseDolarCostos", seguimientoestado1.PaseDolarCostos);
                        cmd.Parameters.AddWithValue("@Seguro", seguimientoestado1.Seguro);
                        cmd.Parameters.AddWithValue("@IdDivisasSeguro", seguimientoestado1.IdDivisasSeguro);
                        cmd.Parameters.AddWithValue("@PaseDolarSeguro", seguimientoestado1.PaseDolarSeguro);
                        cmd.Parameters.AddWithValue("@Flete", seguimientoestado1.Flete);
                        cmd.Parameters.AddWithValue("@IdDivisaFlete", seguimientoestado1.IdDivisaFlete);
                        cmd.Parameters.AddWithValue("@PaseDolarFlete", seguimientoestado1.PaseDolarFlete);
                        cmd.Parameters.AddWithValue("@BaseImponible", seguimientoestado1.BaseImponible);
                        cmd.Parameters.AddWithValue("@BaseIva", seguimientoestado1.BaseIva);
                        cmd.Parameters.AddWithValue("@AjusteIncluir", seguimientoestado1.AjusteIncluir);
                        cmd.Parameters.AddWithValue("@AjusteDeducir", seguimientoestado1.AjusteDeducir);
                        cmd.Parameters.AddWithValue("@Via", seguimientoestado1.Via);
                        cmd.Parameters.AddWithValue("@MedioTransporte", seguimientoestado1.MedioTransporte);
                        cmd.Parameters.AddWithValue("@FechaArribo", seguimientoestado1.FechaArribo);
                        cmd.Parameters.AddWithValue("@Giro", seguimientoestado1.Giro);
                        cmd.Parameters.AddWithValue("@TipoDeCambio", seguimientoestado1.TipoDeCambio);
                        cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestado1.FechaCreacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado1.UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestado1.FechaModificacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado1.UsuarioIdModificacion);
                        cmd.Parameters.AddWithValue("@GrupoId", seguimientoestado1.GrupoId);
                        cmd.Parameters.AddWithValue("@NroDocTransporte", seguimientoestado1.NroDocTransporte);
                        cmd.Parameters.AddWithValue("@NombreTransporte", seguimientoestado1.NombreTransporte);
                        cmd.Parameters.AddWithValue("@NroOrdenCompra", seguimientoestado1.NroOrdenCompra);
                        cmd.Parameters.AddWithValue("@NroReferencia", seguimientoestado1.NroReferencia);
                        cmd.Parameters.AddWithValue("@Estado", seguimientoestado1.Estado);
                        // On insert, @EstadoLegajoActivo receives the value of the Estado
                        // property, not EstadoLegajoActivo.
                        cmd.Parameters.AddWithValue("@EstadoLegajoActivo", seguimientoestado1.Estado);
                        cmd.Parameters.AddWithValue("@ComentarioCancelacion", seguimientoestado1.ComentarioCancelacion);
                        cmd.Parameters.AddWithValue("@VuestraReferencia", seguimientoestado1.VuestraReferencia);
                        cmd.Parameters.AddWithValue("@DatosTransporte", seguimientoestado1.DatosTransporte);
                        cmd.Parameters.AddWithValue("@CodigoEstablecimiento", seguimientoestado1.CodigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", seguimientoestado1.IdServicio);
                        cmd.Parameters.AddWithValue("@IdSubRegimen", seguimientoestado1.IdSubRegimen);
                        cmd.Parameters.AddWithValue("@ParentId", seguimientoestado1.ParentId);
                        cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", seguimientoestado1.ActualizadoDesdeRet);
                        cmd.Parameters.AddWithValue("@Prioridad", seguimientoestado1.Prioridad);

                        // Nullable members are converted to DBNull here, because a null Value
                        // would be treated as a parameter that was not supplied. The members above
                        // this point are sent as they are.
                        if (seguimientoestado1.FechaVencimientoForzoso != null)
                        {
                            cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", seguimientoestado1.FechaVencimientoForzoso);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", System.DBNull.Value);
                        }

                        if (seguimientoestado1.CarpetaBase != null)
                        {
                            cmd.Parameters.AddWithValue("@CarpetaBase", seguimientoestado1.CarpetaBase);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@CarpetaBase", System.DBNull.Value);
                        }

                        if (seguimientoestado1.Campo1 != null)
                        {
                            cmd.Parameters.AddWithValue("@Campo1", seguimientoestado1.Campo1);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Campo1", System.DBNull.Value);
                        }

                        if (seguimientoestado1.Campo2 != null)
                        {
                            cmd.Parameters.AddWithValue("@Campo2", seguimientoestado1.Campo2);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Campo2", System.DBNull.Value);
                        }

                        if (seguimientoestado1.Campo3 != null)
                        {
                            cmd.Parameters.AddWithValue("@Campo3", seguimientoestado1.Campo3);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Campo3", System.DBNull.Value);
                        }

                        if (seguimientoestado1.Campo4 != null)
                        {
                            cmd.Parameters.AddWithValue("@Campo4", seguimientoestado1.Campo4);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Campo4", System.DBNull.Value);
                        }

                        if (seguimientoestado1.Campo5 != null)
                        {
                            cmd.Parameters.AddWithValue("@Campo5", seguimientoestado1.Campo5);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Campo5", System.DBNull.Value);
                        }

                        if (seguimientoestado1.IdNroInternoDetalle != null)
                        {
                            cmd.Parameters.AddWithValue("@IdNroInternoDetalle", seguimientoestado1.IdNroInternoDetalle);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@IdNroInternoDetalle", System.DBNull.Value);
                        }

                       

                        // The return-value parameter is read only after execution; a positive
                        // value is treated as a failure.
                        SqlParameter Return = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        Return.Direction = ParameterDirection.ReturnValue;

                        // No rows are read back; the only results used are the output @Id and the
                        // return code.
                        cmd.ExecuteNonQuery();
                       
                        // Zero and negative return values count as success and lead to reading the
                        // output Id.
                        if (Convert.ToInt32(Return.Value) > 0)
                        {
                            // This path logs the fixed text "Error" and shows no dialog, unlike
                            // the exception path below.
                            MyLog.getLog().Error("Error");                            
                            // The catch returns this same -1, so the result alone does not show
                            // whether the procedure returned an error code or an exception
                            // occurred.
                            return -1;
                        }
                        else
                        {
                            // Example: the procedure returns 0 and sets @Id to 57, so the object's
                            // Id becomes 57 and 57 is returned. With a return value of 2, the
                            // object's Id is left as it was.
                            seguimientoestado1.Id = Convert.ToInt32(Id.Value);
                        }
                        return seguimientoestado1.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SeguimientoEstado1Insert");
                return -1;
            }
        }

        /// <summary>
        /// Updates the row with this Id and returns the affected-row count from ExecuteNonQuery; 0
        /// means no row had that Id. On an exception it logs the full exception text and returns -1
        /// without showing a MessageBox, unlike most methods here. Unlike insert, this sends
        /// CodigoSubProducto and the object's own EstadoLegajoActivo.
        /// </summary>
        public static int SeguimientoEstado1UpDate(SeguimientoEstado1 seguimientoestado1)
        {
            try
            {

                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado1Update";
                        cmd.CommandTimeout = 90;
                        // @Id selects the row to update, so the object's Id must already hold an
                        // existing row's value, such as the one SeguimientoEstado1Insert wrote
                        // back.
                        cmd.Parameters.AddWithValue("@Id", seguimientoestado1.Id);
                        cmd.Parameters.AddWithValue("@Carpeta", seguimientoestado1.Carpeta);
                        cmd.Parameters.AddWithValue("@IdPresupuesto", seguimientoestado1.IdPresupuesto);
                        cmd.Parameters.AddWithValue("@IdOperacion", seguimientoestado1.IdOperacion);
                        cmd.Parameters.AddWithValue("@Despachante", seguimientoestado1.Despachante);
                        cmd.Parameters.AddWithValue("@IdCliente", seguimientoestado1.IdCliente);
                        cmd.Parameters.AddWithValue("@Cliente", seguimientoestado1.Cliente);
                        cmd.Parameters.AddWithValue("@eMail", seguimientoestado1.eMail);
                        cmd.Parameters.AddWithValue("@Cuit", seguimientoestado1.Cuit);
                        cmd.Parameters.AddWithValue("@VendedorComprador", seguimientoestado1.VendedorComprador);
                        cmd.Parameters.AddWithValue("@Mercaderia", seguimientoestado1.Mercaderia);
                        cmd.Parameters.AddWithValue("@Descripcion", seguimientoestado1.Descripcion);
                        cmd.Parameters.AddWithValue("@OrigenDestino", seguimientoestado1.OrigenDestino);
                        cmd.Parameters.AddWithValue("@Aduana", seguimientoestado1.Aduana);
                        cmd.Parameters.AddWithValue("@Contacto", seguimientoestado1.Contacto);
                        cmd.Parameters.AddWithValue("@Telefono", seguimientoestado1.Telefono);
                        cmd.Parameters.AddWithValue("@IdCondicionVenta", seguimientoestado1.IdCondicionVenta);
                        cmd.Parameters.AddWithValue("@Costos", seguimientoestado1.Costos);
                        cmd.Parameters.AddWithValue("@IdDivisasCostos", seguimientoestado1.IdDivisasCostos);
                        cmd.Parameters.AddWithValue("@PaseDolarCostos", seguimientoestado1.PaseDolarCostos);
                        cmd.Parameters.AddWithValue("@Seguro", seguimientoestado1.Seguro);
                        cmd.Parameters.AddWithValue("@IdDivisasSeguro", seguimientoestado1.IdDivisasSeguro);
                        cmd.Parameters.AddWithValue("@PaseDolarSeguro", seguimientoestado1.PaseDolarSeguro);
                        cmd.Parameters.AddWithValue("@Flete", seguimientoestado1.Flete);
                        cmd.Parameters.AddWithValue("@IdDivisaFlete", seguimientoestado1.IdDivisaFlete);
                        cmd.Parameters.AddWithValue("@PaseDolarFlete", seguimientoestado1.PaseDolarFlete);
                        cmd.Parameters.AddWithValue("@BaseImponible", seguimientoestado1.BaseImponible);
                        cmd.Parameters.AddWithValue("@BaseIva", seguimientoestado1.BaseIva);
                        cmd.Parameters.AddWithValue("@AjusteIncluir", seguimientoestado1.AjusteIncluir);
                        cmd.Parameters.AddWithValue("@AjusteDeducir", seguimientoestado1.AjusteDeducir);
                        cmd.Parameters.AddWithValue("@Via", seguimientoestado1.Via);
                        cmd.Parameters.AddWithValue("@MedioTransporte", seguimientoestado1.MedioTransporte);
                        cmd.Parameters.AddWithValue("@FechaArribo", seguimientoestado1.FechaArribo);
                        cmd.Parameters.AddWithValue("@Giro", seguimientoestado1.Giro);
                        cmd.Parameters.AddWithValue("@TipoDeCambio", seguimientoestado1.TipoDeCambio);
                        cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestado1.FechaCreacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado1.UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestado1.FechaModificacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado1.UsuarioIdModificacion);
                        cmd.Parameters.AddWithValue("@GrupoId", seguimientoestado1.GrupoId);
                        cmd.Parameters.AddWithValue("@NroDocTransporte", seguimientoestado1.NroDocTransporte);
                        cmd.Parameters.AddWithValue("@NombreTransporte", seguimientoestado1.NombreTransporte);
                        cmd.Parameters.AddWithValue("@NroOrdenCompra", seguimientoestado1.NroOrdenCompra);
                        cmd.Parameters.AddWithValue("@NroReferencia", seguimientoestado1.NroReferencia);
                        cmd.Parameters.AddWithValue("@Estado", seguimientoestado1.Estado);
                        // The object's own EstadoLegajoActivo is sent here, so an update can store
                        // a value different from Estado.
                        cmd.Parameters.AddWithValue("@EstadoLegajoActivo", seguimientoestado1.EstadoLegajoActivo);
                        cmd.Parameters.AddWithValue("@ComentarioCancelacion", seguimientoestado1.ComentarioCancelacion);
                        cmd.Parameters.AddWithValue("@VuestraReferencia", seguimientoestado1.VuestraReferencia);
                        cmd.Parameters.AddWithValue("@DatosTransporte", seguimientoestado1.DatosTransporte);
                        cmd.Parameters.AddWithValue("@CodigoEstablecimiento", seguimientoestado1.CodigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", seguimientoestado1.IdServicio);
                        cmd.Parameters.AddWithValue("@IdSubRegimen", seguimientoestado1.IdSubRegimen);
                        cmd.Parameters.AddWithValue("@ParentId", seguimientoestado1.ParentId);
                        cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", seguimientoestado1.ActualizadoDesdeRet);
                        cmd.Parameters.AddWithValue("@Prioridad", seguimientoestado1.Prioridad);

                        if (seguimientoestado1.FechaVencimientoForzoso != null)
                        {
                            cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", seguimientoestado1.FechaVencimientoForzoso);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", System.DBNull.Value);
                        }

                        if (seguimientoestado1.CarpetaBase != null)
                        {
                            cmd.Parameters.AddWithValue("@CarpetaBase", seguimientoestado1.CarpetaBase);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@CarpetaBase", System.DBNull.Value);
                        }

                        // Among the write methods in this class, only this one sends
                        // CodigoSubProducto; the insert does not pass it.
                        if (seguimientoestado1.CodigoSubProducto != null)
                        {
                            cmd.Parameters.AddWithValue("@CodigoSubProducto", seguimientoestado1.CodigoSubProducto);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@CodigoSubProducto", System.DBNull.Value);
                        }

                        if (seguimientoestado1.Campo1 != null)
                        {
                            cmd.Parameters.AddWithValue("@Campo1", seguimientoestado1.Campo1);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Campo1", System.DBNull.Value);
                        }

                        if (seguimientoestado1.Campo2 != null)
                        {
                            cmd.Parameters.AddWithValue("@Campo2", seguimientoestado1.Campo2);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Campo2", System.DBNull.Value);
                        }

                        if (seguimientoestado1.Campo3 != null)
                        {
                            cmd.Parameters.AddWithValue("@Campo3", seguimientoestado1.Campo3);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Campo3", System.DBNull.Value);
                        }

                        if (seguimientoestado1.Campo4 != null)
                        {
                            cmd.Parameters.AddWithValue("@Campo4", seguimientoestado1.Campo4);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Campo4", System.DBNull.Value);
                        }

                        if (seguimientoestado1.Campo5 != null)
                        {
                            cmd.Parameters.AddWithValue("@Campo5", seguimientoestado1.Campo5);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Campo5", System.DBNull.Value);
                        }

                        if (seguimientoestado1.IdNroInternoDetalle != null)
                        {
                            cmd.Parameters.AddWithValue("@IdNroInternoDetalle", seguimientoestado1.IdNroInternoDetalle);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@IdNroInternoDetalle", System.DBNull.Value);
                        }

                        // The returned count is the number of rows that the procedure's statements
                        // report as affected.
                        return (cmd.ExecuteNonQuery());
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.ToString());
                return -1;
            }
        }
		/// <summary>
		/// Loads by Id through the dynamic procedure and returns a list, normally with one entry or
		/// none. Returns null on failure.
		/// </summary>
		public static List<SeguimientoEstado1> SelectById(int id)
		{
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cnn.Open();
							List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
							cmd.CommandTimeout = 90;

							// @Id is the only argument with a value. Like the Exist methods, this
							// call also sends Campo1 to Campo5 and IdNroInternoDetalle, all as SQL
							// NULL.
							cmd.Parameters.AddWithValue("@Id", id);
							cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
							cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
							cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
							cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
							cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
							cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
							cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
							cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
							cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
							cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
							cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
							cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
							cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
							cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
							cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
							cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
							cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
							cmd.Parameters.AddWithValue("@Via", DBNull.Value);
							cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
							cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
							cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@GrupoId", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
							cmd.Parameters.AddWithValue("@Estado", DBNull.Value);
							cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
							cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
							cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
							cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
							cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
							cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", DBNull.Value);
							cmd.Parameters.AddWithValue("@CarpetaBase", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo1", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo2", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo3", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo4", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo5", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdNroInternoDetalle", DBNull.Value);

							dr = cmd.ExecuteReader();
							while (dr.Read())
								cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
							return cList;
						}
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectBySeguimientoEstado1");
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
				return null;
			}

		}

		/// <summary>
		/// True when at least one row exists for the Id. Failures also return true, so a caller
		/// cannot tell an error from a match.
		/// </summary>
		public static bool ExistById(int id)
		{
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cnn.Open();
							List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
							cmd.CommandTimeout = 90;

							cmd.Parameters.AddWithValue("@Id", id);
							cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
							cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
							cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
							cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
							cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
							cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
							cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
							cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
							cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
							cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
							cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
							cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
							cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
							cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
							cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
							cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
							cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
							cmd.Parameters.AddWithValue("@Via", DBNull.Value);
							cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
							cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
							cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@GrupoId", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
							cmd.Parameters.AddWithValue("@Estado", DBNull.Value);
							cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
							cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
							cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
							cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
							cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
							cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", DBNull.Value);
							cmd.Parameters.AddWithValue("@CarpetaBase", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo1", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo2", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo3", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo4", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo5", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdNroInternoDetalle", DBNull.Value);

							dr = cmd.ExecuteReader();
							// Only the first Read matters: one row is enough for true, and no row
							// is mapped, so the loader's column requirements do not apply here.
							if (dr.Read())
							{
								return true;
							}

							// This line is reached only when the procedure returned no rows for
							// this Id.
							return false;
						}
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SeguimientoEstado1DA->ExistBySeguimientoEstado1");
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
		/// <summary>
		/// Every row of one group in any state, with all other filters sent as SQL NULL.
		/// </summary>
		public static List<SeguimientoEstado1> SelectByGrupoId(decimal grupoid)
		{
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cnn.Open();
							List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
							cmd.CommandTimeout = 90;

							cmd.Parameters.AddWithValue("@Id", DBNull.Value);
							cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
							cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
							cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
							cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
							cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
							cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
							cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
							cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
							cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
							cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
							cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
							cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
							cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
							cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
							cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
							cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
							cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
							cmd.Parameters.AddWithValue("@Via", DBNull.Value);
							cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
							cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
							cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
							// grupoid is the only argument with a value. @Estado is SQL NULL here,
							// and that is the difference from the group-and-state overload.
							cmd.Parameters.AddWithValue("@GrupoId", grupoid);
							cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
							cmd.Parameters.AddWithValue("@Estado", DBNull.Value);
							cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
							cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
							cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
							cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
							cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
							cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", DBNull.Value);
							cmd.Parameters.AddWithValue("@CarpetaBase", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo1", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo2", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo3", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo4", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo5", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdNroInternoDetalle", DBNull.Value);

							dr = cmd.ExecuteReader();
							while (dr.Read())
								cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
							return cList;
						}
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectBySeguimientoEstado1");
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
				return null;
			}

		}

		/// <summary>
		/// True when the group has any row. As in ExistById, failures also return true.
		/// </summary>
		public static bool ExistByGrupoId(decimal grupoid)
		{
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cnn.Open();
							List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
							cmd.CommandTimeout = 90;

							cmd.Parameters.AddWithValue("@Id", DBNull.Value);
							cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
							cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
							cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
							cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
							cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
							cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
							cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
							cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
							cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
							cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
							cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
							cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
							cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
							cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
							cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
							cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
							cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
							cmd.Parameters.AddWithValue("@Via", DBNull.Value);
							cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
							cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
							cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
							// Only the group is sent, so one row of any state in the group is
							// enough for true.
							cmd.Parameters.AddWithValue("@GrupoId", grupoid);
							cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
							cmd.Parameters.AddWithValue("@Estado", DBNull.Value);
							cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
							cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
							cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
							cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
							cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
							cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", DBNull.Value);
							cmd.Parameters.AddWithValue("@CarpetaBase", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo1", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo2", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo3", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo4", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo5", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdNroInternoDetalle", DBNull.Value);

							dr = cmd.ExecuteReader();
							// Read is called once; the method stops at the first row the procedure
							// returns.
							if (dr.Read())
							{
								return true;
							}

							return false;
						}
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SeguimientoEstado1DA->ExistBySeguimientoEstado1");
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
		/// <summary>
		/// Rows matching both the Id and the group, in any state.
		/// </summary>
		public static List<SeguimientoEstado1> SelectBy(int id, decimal grupoid)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
						cmd.CommandTimeout = 90;

						// @Id and @GrupoId carry values, and @Estado is SQL NULL, so rows in any
						// state match.
						cmd.Parameters.AddWithValue("@Id", id);
						cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
						cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
						cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
						cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
						cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
						cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
						cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
						cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
						cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
						cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
						cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
						cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
						cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
						cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
						cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
						cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
						cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
						cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
						cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
						cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
						cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
						cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
						cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
						cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
						cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
						cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
						cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
						cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
						cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
						cmd.Parameters.AddWithValue("@Via", DBNull.Value);
						cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
						cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
						cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
						cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
						cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
						cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
						cmd.Parameters.AddWithValue("@GrupoId", grupoid);
						cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
						cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
						cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
						cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
						cmd.Parameters.AddWithValue("@Estado", DBNull.Value);
						cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
						cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
						cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
						cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
						cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
						cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
						cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
						cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
						cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
						cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);
						cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", DBNull.Value);
						cmd.Parameters.AddWithValue("@CarpetaBase", DBNull.Value);
						cmd.Parameters.AddWithValue("@Campo1", DBNull.Value);
						cmd.Parameters.AddWithValue("@Campo2", DBNull.Value);
						cmd.Parameters.AddWithValue("@Campo3", DBNull.Value);
						cmd.Parameters.AddWithValue("@Campo4", DBNull.Value);
						cmd.Parameters.AddWithValue("@Campo5", DBNull.Value);
						cmd.Parameters.AddWithValue("@IdNroInternoDetalle", DBNull.Value);

						dr = cmd.ExecuteReader();
						while (dr.Read())
							cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
						return cList;
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectBy");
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

		/// <summary>
		/// Returns true when the dynamic load procedure returns any row for this Id and group. A
		/// failure shows a dialog, like the other Exist methods.
		/// </summary>
		public static bool ExistBy(int id, decimal grupoid)
		{
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cnn.Open();
							List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_SeguimientoEstado1LoadDynamically";
							cmd.CommandTimeout = 90;

							cmd.Parameters.AddWithValue("@Id", id);
							cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdPresupuesto", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdCliente", DBNull.Value);
							cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
							cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
							cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
							cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
							cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
							cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
							cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
							cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
							cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
							cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
							cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
							cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
							cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
							cmd.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
							cmd.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
							cmd.Parameters.AddWithValue("@BaseIva", DBNull.Value);
							cmd.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
							cmd.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
							cmd.Parameters.AddWithValue("@Via", DBNull.Value);
							cmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
							cmd.Parameters.AddWithValue("@Giro", DBNull.Value);
							cmd.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@GrupoId", grupoid);
							cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
							cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
							// Unlike the other calls to this procedure in this class, this one
							// also sends @Block and @UserBlock, both as SQL NULL.
							cmd.Parameters.AddWithValue("@Block", DBNull.Value);
							cmd.Parameters.AddWithValue("@UserBlock", DBNull.Value);
							cmd.Parameters.AddWithValue("@Estado", DBNull.Value);
							cmd.Parameters.AddWithValue("@EstadoLegajoActivo", DBNull.Value);
							cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
							cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
							cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
							cmd.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
							cmd.Parameters.AddWithValue("@ParentId", DBNull.Value);
							cmd.Parameters.AddWithValue("@ActualizadoDesdeRet", DBNull.Value);
							cmd.Parameters.AddWithValue("@Prioridad", DBNull.Value);
							cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", DBNull.Value);
							cmd.Parameters.AddWithValue("@CarpetaBase", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo1", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo2", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo3", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo4", DBNull.Value);
							cmd.Parameters.AddWithValue("@Campo5", DBNull.Value);
							cmd.Parameters.AddWithValue("@IdNroInternoDetalle", DBNull.Value);

							dr = cmd.ExecuteReader();
							// A single Read decides the result, and no row is mapped.
							if (dr.Read())
							{
								return true;
							}

							return false;
						}
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SeguimientoEstado1DA->ExistBySeguimientoEstado1");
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
		/// <summary>
		/// Rows created between the two dates, with the same -1 "any group" rule as FilterBy. The
		/// dates are non-nullable here, so they are always sent.
		/// </summary>
		public static List<SeguimientoEstado1> FilterByCreacion(DateTime FechaInicio, DateTime FechaFin, decimal IdGrupo)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						// The procedure name is bracket-quoted, as in FilterBy. Both dates are
						// plain DateTime values and are passed unchanged.
						cmd.CommandText = "[BO_SeguimientoEstado1FilterByCreacion]";
						cmd.Parameters.AddWithValue("@FechaCreacionInicio", FechaInicio);
						cmd.Parameters.AddWithValue("@FechaCreacionFin", FechaFin);
						// -1 is the "any group" value and is compared as a decimal: 5 is sent as
						// 5, while -1 becomes SQL NULL.
						if (IdGrupo == -1)
						{
							cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
						}
						else
						{
							cmd.Parameters.AddWithValue("@GrupoId", IdGrupo);
						}
						cmd.CommandTimeout = 90;

						dr = cmd.ExecuteReader();
						while (dr.Read())
							cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
						return cList;
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SeguimientoEstado1DA->FilterByCreacion");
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
		/// <summary>
		/// Every row, through the load-all procedure, with no filter. Returns null on failure.
		/// </summary>
		public static List<SeguimientoEstado1> SelectAll()
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<SeguimientoEstado1> cList = new List<SeguimientoEstado1>();

						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						// No parameters are sent, and every row the procedure returns is mapped
						// into the list.
						cmd.CommandText = "proc_SeguimientoEstado1LoadAll";
						cmd.CommandTimeout = 90;

						dr = cmd.ExecuteReader();
						while (dr.Read())
							cList.Add(SeguimientoEstado1DA.loadSeguimientoEstado1(dr));
						return cList;
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SelectAll");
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

		/// <summary>
		/// Returns the affected-row count, where 0 means no row had that Id, or -1 on failure after
		/// showing the error.
		/// </summary>
		public static int SeguimientoEstado1DeleteById(int id)
		{
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_SeguimientoEstado1Delete";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", id);
						return (cmd.ExecuteNonQuery());
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SeguimientoEstado1DeleteById");
				return -1;
			}
		}

		/// <summary>
		/// Single row by primary key, or null both when it is missing and when the query fails.
		/// </summary>
		public static SeguimientoEstado1 SeguimientoEstado1SelectById(int id)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();

						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						// This is a primary-key load, so one row at most is expected, and the
						// reader is checked once instead of in a loop.
						cmd.CommandText = "proc_SeguimientoEstado1LoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", id);

						dr = cmd.ExecuteReader();
						if (dr.Read())
						{
							// The row is mapped by the same loader as the list methods, so this
							// procedure's result must include every column the loader reads.
							SeguimientoEstado1 seguimientoestado1 = loadSeguimientoEstado1(dr);

							return seguimientoestado1;
						}

						return null;
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SeguimientoEstado1DA->SeguimientoEstado1");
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

		/// <summary>
		/// Maps the current reader row to a new object. Columns are read by name, so every query
		/// passed here must return every column listed below, including CodigoSubProducto, Campo1
		/// through Campo5 and IdNroInternoDetalle. A missing column throws
		/// IndexOutOfRangeException, and the caller's catch then applies. A NULL column leaves the
		/// property at its default value.
		/// </summary>
		public static SeguimientoEstado1 loadSeguimientoEstado1(SqlDataReader dr)
		{
			// A new object is created for each row, so no two list entries share an instance. The
			// reader is not advanced here; the caller's Read does that.
			SeguimientoEstado1 seguimientoestado1 = new SeguimientoEstado1();
			// Each column is read twice, once for the DBNull test and once for the value. The test
			// uses Convert.IsDBNull because the indexer returns DBNull.Value, not null, for SQL
			// NULL.
			if (!Convert.IsDBNull(dr["Id"]))
			{
				// Convert.ToInt32 accepts any numeric column type. A decimal is rounded to the
				// nearest integer, with halves going to the even one: 2.5 gives 2 and 3.5 gives 4.
				// A value outside the Int32 range throws, and the caller's catch handles it.
				seguimientoestado1.Id = Convert.ToInt32(dr["Id"]);
			}

			if (!Convert.IsDBNull(dr["Carpeta"]))
			{
				// Text columns are taken through ToString, and no trimming is applied, so values
				// from fixed-length char columns keep their trailing spaces.
				seguimientoestado1.Carpeta = dr["Carpeta"].ToString();
			}

			if (!Convert.IsDBNull(dr["IdPresupuesto"]))
			{
				seguimientoestado1.IdPresupuesto = Convert.ToInt32(dr["IdPresupuesto"]);
			}

			if (!Convert.IsDBNull(dr["IdOperacion"]))
			{
				seguimientoestado1.IdOperacion = Convert.ToInt32(dr["IdOperacion"]);
			}

			if (!Convert.IsDBNull(dr["Despachante"]))
			{
				seguimientoestado1.Despachante = dr["Despachante"].ToString();
			}

			if (!Convert.IsDBNull(dr["IdCliente"]))
			{
				seguimientoestado1.IdCliente = Convert.ToInt32(dr["IdCliente"]);
			}

			if (!Convert.IsDBNull(dr["Cliente"]))
			{
				seguimientoestado1.Cliente = dr["Cliente"].ToString();
			}

			if (!Convert.IsDBNull(dr["eMail"]))
			{
				seguimientoestado1.eMail = dr["eMail"].ToString();
			}

			if (!Convert.IsDBNull(dr["Cuit"]))
			{
				seguimientoestado1.Cuit = dr["Cuit"].ToString();
			}

			if (!Convert.IsDBNull(dr["VendedorComprador"]))
			{
				seguimientoestado1.VendedorComprador = dr["VendedorComprador"].ToString();
			}

			if (!Convert.IsDBNull(dr["Mercaderia"]))
			{
				seguimientoestado1.Mercaderia = dr["Mercaderia"].ToString();
			}

			if (!Convert.IsDBNull(dr["Descripcion"]))
			{
				seguimientoestado1.Descripcion = dr["Descripcion"].ToString();
			}

			if (!Convert.IsDBNull(dr["OrigenDestino"]))
			{
				seguimientoestado1.OrigenDestino = dr["OrigenDestino"].ToString();
			}

			if (!Convert.IsDBNull(dr["Aduana"]))
			{
				seguimientoestado1.Aduana = dr["Aduana"].ToString();
			}

			if (!Convert.IsDBNull(dr["Contacto"]))
			{
				seguimientoestado1.Contacto = dr["Contacto"].ToString();
			}

			if (!Convert.IsDBNull(dr["Telefono"]))
			{
				seguimientoestado1.Telefono = dr["Telefono"].ToString();
			}

			if (!Convert.IsDBNull(dr["IdCondicionVenta"]))
			{
				seguimientoestado1.IdCondicionVenta = Convert.ToInt32(dr["IdCondicionVenta"]);
			}

			if (!Convert.IsDBNull(dr["Costos"]))
			{
				// Amounts are converted with Convert.ToDecimal, which keeps the scale the database
				// sends; for example, 12.50 stays 12.50.
				seguimientoestado1.Costos = Convert.ToDecimal(dr["Costos"]);
			}

			if (!Convert.IsDBNull(dr["IdDivisasCostos"]))
			{
				// Currency codes are read as stored. The upper-casing done by the report query is
				// not applied here, so "usd" stays "usd".
				seguimientoestado1.IdDivisasCostos = dr["IdDivisasCostos"].ToString();
			}

			if (!Convert.IsDBNull(dr["PaseDolarCostos"]))
			{
				seguimientoestado1.PaseDolarCostos = Convert.ToDecimal(dr["PaseDolarCostos"]);
			}

			if (!Convert.IsDBNull(dr["Seguro"]))
			{
				seguimientoestado1.Seguro = Convert.ToDecimal(dr["Seguro"]);
			}

			if (!Convert.IsDBNull(dr["IdDivisasSeguro"]))
			{
				seguimientoestado1.IdDivisasSeguro = dr["IdDivisasSeguro"].ToString();
			}

			if (!Convert.IsDBNull(dr["PaseDolarSeguro"]))
			{
				seguimientoestado1.PaseDolarSeguro = Convert.ToDecimal(dr["PaseDolarSeguro"]);
			}

			if (!Convert.IsDBNull(dr["Flete"]))
			{
				seguimientoestado1.Flete = Convert.ToDecimal(dr["Flete"]);
			}

			if (!Convert.IsDBNull(dr["IdDivisaFlete"]))
			{
				seguimientoestado1.IdDivisaFlete = dr["IdDivisaFlete"].ToString();
			}

			if (!Convert.IsDBNull(dr["PaseDolarFlete"]))
			{
				seguimientoestado1.PaseDolarFlete = Convert.ToDecimal(dr["PaseDolarFlete"]);
			}

			if (!Convert.IsDBNull(dr["BaseImponible"]))
			{
				seguimientoestado1.BaseImponible = Convert.ToDecimal(dr["BaseImponible"]);
			}

			if (!Convert.IsDBNull(dr["BaseIva"]))
			{
				seguimientoestado1.BaseIva = Convert.ToDecimal(dr["BaseIva"]);
			}

			if (!Convert.IsDBNull(dr["AjusteIncluir"]))
			{
				seguimientoestado1.AjusteIncluir = Convert.ToDecimal(dr["AjusteIncluir"]);
			}

			if (!Convert.IsDBNull(dr["AjusteDeducir"]))
			{
				seguimientoestado1.AjusteDeducir = Convert.ToDecimal(dr["AjusteDeducir"]);
			}

			if (!Convert.IsDBNull(dr["Via"]))
			{
				seguimientoestado1.Via = dr["Via"].ToString();
			}

			if (!Convert.IsDBNull(dr["MedioTransporte"]))
			{
				seguimientoestado1.MedioTransporte = dr["MedioTransporte"].ToString();
			}

			if (!Convert.IsDBNull(dr["FechaArribo"]))
			{
				// Only FechaArribo is set to null explicitly when the column is NULL; all other
				// NULL columns leave the property untouched.
				seguimientoestado1.FechaArribo = Convert.ToDateTime(dr["FechaArribo"]);
			}
			else
			{
                seguimientoestado1.FechaArribo = null;
            }

			if (!Convert.IsDBNull(dr["Giro"]))
			{
				seguimientoestado1.Giro = dr["Giro"].ToString();
			}

			if (!Convert.IsDBNull(dr["TipoDeCambio"]))
			{
				seguimientoestado1.TipoDeCambio = Convert.ToDecimal(dr["TipoDeCambio"]);
			}

			if (!Convert.IsDBNull(dr["FechaCreacion"]))
			{
				seguimientoestado1.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
			}

			if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
			{
				// The user ids and GrupoId are read as decimal, while the other identifiers are
				// read as Int32.
				seguimientoestado1.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
			}

			if (!Convert.IsDBNull(dr["FechaModificacion"]))
			{
				seguimientoestado1.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
			}

			if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
			{
				seguimientoestado1.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
			}

			if (!Convert.IsDBNull(dr["GrupoId"]))
			{
				seguimientoestado1.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
			}

			if (!Convert.IsDBNull(dr["NroDocTransporte"]))
			{
				seguimientoestado1.NroDocTransporte = dr["NroDocTransporte"].ToString();
			}

			if (!Convert.IsDBNull(dr["NombreTransporte"]))
			{
				seguimientoestado1.NombreTransporte = dr["NombreTransporte"].ToString();
			}

			if (!Convert.IsDBNull(dr["NroOrdenCompra"]))
			{
				seguimientoestado1.NroOrdenCompra = dr["NroOrdenCompra"].ToString();
			}

			if (!Convert.IsDBNull(dr["NroReferencia"]))
			{
				seguimientoestado1.NroReferencia = dr["NroReferencia"].ToString();
			}

			// Estado and EstadoLegajoActivo are read independently, so the object keeps any
			// difference between the two stored columns.
			if (!Convert.IsDBNull(dr["Estado"]))
			{
				seguimientoestado1.Estado = Convert.ToInt32(dr["Estado"]);
			}

			if (!Convert.IsDBNull(dr["EstadoLegajoActivo"]))
			{
				seguimientoestado1.EstadoLegajoActivo = Convert.ToInt32(dr["EstadoLegajoActivo"]);
			}

			if (!Convert.IsDBNull(dr["ComentarioCancelacion"]))
			{
				seguimientoestado1.ComentarioCancelacion = dr["ComentarioCancelacion"].ToString();
			}

			if (!Convert.IsDBNull(dr["VuestraReferencia"]))
			{
				seguimientoestado1.VuestraReferencia = dr["VuestraReferencia"].ToString();
			}

			if (!Convert.IsDBNull(dr["DatosTransporte"]))
			{
				seguimientoestado1.DatosTransporte = dr["DatosTransporte"].ToString();
			}

			if (!Convert.IsDBNull(dr["CodigoEstablecimiento"]))
			{
				seguimientoestado1.CodigoEstablecimiento = Convert.ToInt32(dr["CodigoEstablecimiento"]);
			}

			if (!Convert.IsDBNull(dr["IdServicio"]))
			{
				seguimientoestado1.IdServicio = Convert.ToInt32(dr["IdServicio"]);
			}

			// IdSubRegimen is read as a string, matching the string arguments that the subregimen
			// filters in this class take.
			if (!Convert.IsDBNull(dr["IdSubRegimen"]))
			{
				seguimientoestado1.IdSubRegimen = dr["IdSubRegimen"].ToString();
			}

			if (!Convert.IsDBNull(dr["ParentId"]))
			{
				seguimientoestado1.ParentId = Convert.ToInt32(dr["ParentId"]);
			}

			// SelectParaActualizarDesdeRet treats NULL and 0 alike, but here they differ: 0 sets
			// the property to 0, while NULL leaves its default.
			if (!Convert.IsDBNull(dr["ActualizadoDesdeRet"]))
			{
				seguimientoestado1.ActualizadoDesdeRet = Convert.ToInt32(dr["ActualizadoDesdeRet"]);
			}

			// Prioridad is read as text and is sent back unchanged by the insert and the update.
			if (!Convert.IsDBNull(dr["Prioridad"]))
			{
				seguimientoestado1.Prioridad = dr["Prioridad"].ToString();
			}

			if (!Convert.IsDBNull(dr["FechaVencimientoForzoso"]))
			{
				seguimientoestado1.FechaVencimientoForzoso = Convert.ToDateTime(dr["FechaVencimientoForzoso"]);
			}

			if (!Convert.IsDBNull(dr["CarpetaBase"]))
			{
				seguimientoestado1.CarpetaBase = dr["CarpetaBase"].ToString();
			}

			// CodigoSubProducto is read here and written back by the update. A text query that
			// listed columns instead of using SeguimientoEstado1.* would have to include it.
			if (!Convert.IsDBNull(dr["CodigoSubProducto"]))
			{
				seguimientoestado1.CodigoSubProducto = dr["CodigoSubProducto"].ToString();
			}

			// The Campo columns must be present in every result given to this loader, including
			// results of procedure calls that sent no Campo parameters.
			if (!Convert.IsDBNull(dr["Campo1"]))
			{
				seguimientoestado1.Campo1 = dr["Campo1"].ToString();
			}

			if (!Convert.IsDBNull(dr["Campo2"]))
			{
				seguimientoestado1.Campo2 = dr["Campo2"].ToString();
			}

			if (!Convert.IsDBNull(dr["Campo3"]))
			{
				seguimientoestado1.Campo3 = dr["Campo3"].ToString();
			}

			if (!Convert.IsDBNull(dr["Campo4"]))
			{
				seguimientoestado1.Campo4 = dr["Campo4"].ToString();
			}

			if (!Convert.IsDBNull(dr["Campo5"]))
			{
				seguimientoestado1.Campo5 = dr["Campo5"].ToString();
			}

			// IdNroInternoDetalle is the last column read. A new column on the object needs a read
			// here, and every query that feeds this loader must then return it.
			if (!Convert.IsDBNull(dr["IdNroInternoDetalle"]))
			{
				seguimientoestado1.IdNroInternoDetalle = Convert.ToInt32(dr["IdNroInternoDetalle"]);
			}

			return seguimientoestado1;
		}
	}
}
