/*
 * Maps rows of the Reportes data to Reportes objects and back, using only stored procedures
 * through helpers inherited from DaoBase. Each data method follows the same path: getSqlCommandSP
 * builds a command, the method adds named parameters, executes it, and a finally block calls
 * closeConnection, closeCmd, closeDataReader when a reader was opened, and then checkOK. Failures
 * are caught and handed to setError with the inherited _message; the caller gets -1, null, false
 * or the list as far as it was filled. Every reading method turns reader rows into objects through
 * loadReportes. The select, exist and search families differ only in the procedure called and in
 * whether IdServicio is sent as a value or as DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Persistence.Connection;
using Privenex.Util.Crud;

using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Holds no fields of its own; everything it shares between calls (getSqlCommandSP, setError,
    /// the close helpers, checkOK and _message) comes from DaoBase. Each method creates its command
    /// locally, so calls do not depend on one another's order.
    /// </summary>
    public class ReportesDA : DaoBase
    {
        public int insert(Reportes reportes)
        {
            #region Transaccion

            // Declared outside the try so the finally block can hand it to closeCmd; it is still
            // null there if getSqlCommandSP throws.
            SqlCommand sqlcmd = null;

            try
            {
                sqlcmd = getSqlCommandSP("sp_ReportesInsert");

                // @Id carries no input value; the procedure fills it with the key of the new row,
                // and the key is readable only after ExecuteNonQuery has run.
                SqlParameter paramOut = sqlcmd.Parameters.Add("@Id", SqlDbType.Int);
                paramOut.Direction = ParameterDirection.Output;

                // A null reportes throws NullReferenceException on this first property access, and
                // the catch turns it into -1.
                sqlcmd.Parameters.AddWithValue("@Nombre", reportes.Nombre);
                sqlcmd.Parameters.AddWithValue("@Descripcion", reportes.Descripcion);
                sqlcmd.Parameters.AddWithValue("@IdServicio", reportes.IdServicio);
                sqlcmd.Parameters.AddWithValue("@Compiled", reportes.Compiled);
                sqlcmd.Parameters.AddWithValue("@CacheSql", reportes.CacheSql);

                // A ReturnValue parameter captures the procedure's RETURN status rather than being
                // passed as an argument.
                SqlParameter paramRe = sqlcmd.Parameters.Add("@Return", SqlDbType.Int);
                paramRe.Direction = ParameterDirection.ReturnValue;

                sqlcmd.ExecuteNonQuery();

                // Only a status above zero counts as failure; 0 and negative values fall through
                // to reading the key. For example, RETURN 1 logs and yields -1, while RETURN 0
                // continues and returns the new Id.
                if (Convert.ToInt32(paramRe.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;                    
                }

                // If the procedure leaves @Id unset, its value is DBNull and Convert.ToInt32
                // throws InvalidCastException, which the catch reports as -1.
                reportes.Id = Convert.ToInt32(paramOut.Value);


                return reportes.Id;
            }
            catch (Exception ex)
            {
                // The caller only ever sees -1 here, so the exception's details are available only
                // through what setError does with it.
                setError(ex, this._message);
                return -1;
            }
            finally
            {
                // Runs after both the normal return and the catch, so the connection and command
                // are released whether the insert worked or not; checkOK runs only after all
                // cleanup.
                closeConnection();
                closeCmd(sqlcmd);
                checkOK();
            }
            
            #endregion
        }

        public int update(Reportes reportes)
        {
            #region Transaccion

            SqlCommand sqlcmd = null;

            try
            {
                sqlcmd = getSqlCommandSP("sp_ReportesUpdate");
                
                // reportes.Id identifies the row to change; a null reportes throws here and the
                // method returns -1.
                sqlcmd.Parameters.AddWithValue("@Id", reportes.Id);
                sqlcmd.Parameters.AddWithValue("@Nombre", reportes.Nombre);
                sqlcmd.Parameters.AddWithValue("@Descripcion", reportes.Descripcion);
                sqlcmd.Parameters.AddWithValue("@IdServicio", reportes.IdServicio);
                sqlcmd.Parameters.AddWithValue("@Compiled", reportes.Compiled);
                sqlcmd.Parameters.AddWithValue("@CacheSql", reportes.CacheSql);

                
                return sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                checkOK();
            }

            #endregion
        }

        /// <summary>
        /// Return All Reportes or only One Reportes by Filter 
        /// </summary>
        /// <param name="form" type="ICRUD">Filter a fromCRUD</param>
        /// <returns>Return an object Reportes</returns>
        public List<Reportes> selectBy(ICRUD form) 
        {
            #region Transaccion
            // The null check must come first so getID is never called on a null form.
            if (form == null)
            {
                return selectAll(); 
            }
            if (form.getID() == -1 && form.getID2()==-1)
            {
                return selectAll();
            }
            return selectAll();
            #endregion
        }

        /* **********************************************************************************************
         *  **********************************************************************************************
         * * Modificaciones extras y necesarias para los lookup
         * 
         * **********************************************************************************************
         * **********************************************************************************************
         */
        
        /// <summary>
        /// Selecciona el primera fila de la tabla filtrado por  IdServicio
        /// </summary>
        /// <param name="idservicio"> IdServicio</param>
        /// <returns>retorna un objeto de tipo Reportes </returns>
        public Reportes selectFirstByIdServicio(int idservicio) {

            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            // Stays null unless a row is read, so a missing match and a caught exception both
            // reach the caller as null.
            Reportes reportes = null;

            try
            {
                

                // The same procedure serves all the select and exist lookups. Here only
                // @IdServicio carries a value, and the other five filters are passed as
                // DBNull.Value.
                sqlcmd = getSqlCommandSP("sp_ReportesLoadDynamically");

                
                sqlcmd.Parameters.AddWithValue("@Id", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);
                
                sqlcmd.Parameters.AddWithValue("@Compiled", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@CacheSql", DBNull.Value);
                
                dr = sqlcmd.ExecuteReader();


                // Only the first row is mapped. Any further rows the procedure returns are left
                // unread and dropped when the reader is closed in finally.
                if (dr.Read())
                {
                    reportes = loadReportes(dr);
                }

                // The return value is fixed before finally runs, so loadReportes has already read
                // the row while the reader was still open.
                return reportes;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return reportes;
            }
            finally
            {
                // Cleanup order is the same in every reading method: connection, then command,
                // then reader, then checkOK.
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }
        
        /// <summary>
        /// Selecciona la lista de filas es decir una Lista<Reportes>  filtrado por IdServicio
        /// </summary>
        /// <param name="idservicio"> IdServicio</param>
        /// <returns>retorna una lista de Reportes </returns>
        public List<Reportes> selectByIdServicio(int idservicio)
        {

            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            // Created before the try so the catch can return it. After an error the caller gets
            // the rows mapped before the failure, possibly none, but never null.
            List<Reportes> lista = new List<Reportes>();

            try
            {
                

                // Same six-parameter call as selectFirstByIdServicio; the difference is that every
                // returned row is mapped, not just the first.
                sqlcmd = getSqlCommandSP("sp_ReportesLoadDynamically");

                
                sqlcmd.Parameters.AddWithValue("@Id", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);
                
                sqlcmd.Parameters.AddWithValue("@Compiled", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@CacheSql", DBNull.Value);
                
                dr = sqlcmd.ExecuteReader();
                while (dr.Read()) // mientas que lea
                {
                    Reportes reportes = loadReportes(dr); // cargamos la fila actual en objeto Reportes
                    lista.Add(reportes); // agregamos el objeto en la lista
                }

                // An empty list means the procedure returned no rows for this IdServicio.
                return lista;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }
        
        
        
        
        
        /// <summary>
        /// Verifica si existe o no un tupla de datos en tal tabla 
        /// </summary>
        /// <param name="idservicio"> IdServicio</param>
        /// <returns>booleano</returns>
        public Boolean existByIdServicio(int idservicio)
        {
            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

             // Runs the full row query but maps no columns; only whether a first row exists
             // decides the result.
             try
            {
                

                sqlcmd = getSqlCommandSP("sp_ReportesLoadDynamically");

                
                sqlcmd.Parameters.AddWithValue("@Id", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);
                
                sqlcmd.Parameters.AddWithValue("@Compiled", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@CacheSql", DBNull.Value);
                
                dr = sqlcmd.ExecuteReader();


                // true as soon as one row is present. false covers both no match and a caught
                // exception, so false alone does not prove the row is absent.
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }

        /// <summary>
        /// Selecciona el primera fila de la tabla filtrado por  IdServicio
        /// </summary>
        /// <param name="idservicio"> IdServicio</param>
        /// <returns>retorna un objeto de tipo Reportes </returns>
        public Reportes selectFirstBy(int? idservicio) {

            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            // Null unless a row is read, as in selectFirstByIdServicio.
            Reportes reportes = null;

            try
            {
                

                sqlcmd = getSqlCommandSP("sp_ReportesLoadDynamically");

                
                sqlcmd.Parameters.AddWithValue("@Id", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                
               // A null idservicio is sent as DBNull.Value, which makes all six parameters DBNull;
               // otherwise the integer is sent. For example, selectFirstBy(null) passes six DBNull
               // values, while selectFirstBy(7) passes @IdServicio = 7 and DBNull for the rest.
               if(!idservicio.HasValue)
                {
                sqlcmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                }else{sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);}
                
                sqlcmd.Parameters.AddWithValue("@Compiled", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@CacheSql", DBNull.Value);
                
                dr = sqlcmd.ExecuteReader();


                // Maps only the first row; with all parameters DBNull, which row comes first is up
                // to the procedure.
                if (dr.Read())
                {
                    reportes = loadReportes(dr);
                }

                return reportes;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return reportes;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }
        
        /// <summary>
        /// Selecciona la lista de filas es decir una Lista<Reportes>  filtrado por IdServicio
        /// </summary>
        /// <param name="idservicio"> IdServicio</param>
        /// <returns>retorna una lista de Reportes </returns>
        public List<Reportes> selectBy(int? idservicio)
        {

            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            // Returned from both the try and the catch, so callers always get a list, possibly
            // empty or partial after an error.
            List<Reportes> lista = new List<Reportes>();

            try
            {
                

                sqlcmd = getSqlCommandSP("sp_ReportesLoadDynamically");

                
                sqlcmd.Parameters.AddWithValue("@Id", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                
               // Same null-to-DBNull mapping as selectFirstBy, so selectBy(null) and selectBy(5)
               // differ only in the @IdServicio value.
               if(!idservicio.HasValue)
                {
                sqlcmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                }else{sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);}
                
                sqlcmd.Parameters.AddWithValue("@Compiled", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@CacheSql", DBNull.Value);
                
                dr = sqlcmd.ExecuteReader();
                // Each row becomes its own Reportes instance; the list keeps the order in which
                // the reader yields rows.
                while (dr.Read()) // mientas que lea
                {
                    Reportes reportes = loadReportes(dr); // cargamos la fila actual en objeto Reportes
                    lista.Add(reportes); // agregamos el objeto en la lista
                }

                return lista;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }
        
        
        
        
        
        /// <summary>
        /// Verifica si existe o no un tupla de datos en tal tabla 
        /// </summary>
        /// <param name="idservicio"> IdServicio</param>
        /// <returns>booleano</returns>
        public Boolean existBy(int? idservicio)
        {
            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

             try
            {
                // Same parameter set as selectBy(int?), but only row presence is checked and no
                // row is mapped.
                sqlcmd = getSqlCommandSP("sp_ReportesLoadDynamically");

                
                sqlcmd.Parameters.AddWithValue("@Id", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                
               // With null the procedure receives no non-null filter at all, so the answer depends
               // on what it returns for all-DBNull input.
               if(!idservicio.HasValue)
                {
                sqlcmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                }else{sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);}
                
                sqlcmd.Parameters.AddWithValue("@Compiled", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@CacheSql", DBNull.Value);
                
                dr = sqlcmd.ExecuteReader();


                // false also comes back from the catch, so an error reads the same as no match.
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }
        
        /* **********************************************************************************************
         * 
         * Modificaciones extras y necesarias para las busquedas
         * 
         * **********************************************************************************************
        */
        
        /// <summary>
        /// Selecciona el primera fila de la tabla filtrado por  IdServicio
        /// </summary>
        /// <param name="idservicio"> IdServicio</param>
        /// <returns>retorna un objeto de tipo Reportes </returns>
        public Reportes searchFirstByIdServicio(int idservicio) {

            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            // Null unless a row is read; errors also return null.
            Reportes reportes = null;

            try
            {
                

                // Same parameter layout as the select methods, but sp_ReportesLoadSearch is called
                // instead, so which rows match is decided by that procedure.
                sqlcmd = getSqlCommandSP("sp_ReportesLoadSearch");

                
                sqlcmd.Parameters.AddWithValue("@Id", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);
                
                sqlcmd.Parameters.AddWithValue("@Compiled", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@CacheSql", DBNull.Value);
                
                dr = sqlcmd.ExecuteReader();


                // Only the first row returned by the search procedure is mapped.
                if (dr.Read())
                {
                    reportes = loadReportes(dr);
                }

                return reportes;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return reportes;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }
        
        /// <summary>
        /// Selecciona la lista de filas es decir una Lista<Reportes>  filtrado por IdServicio
        /// </summary>
        /// <param name="idservicio"> IdServicio</param>
        /// <returns>retorna una lista de Reportes </returns>
        public List<Reportes> searchByIdServicio(int idservicio)
        {

            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            // Never null: empty when nothing matches, partial if reading fails midway.
            List<Reportes> lista = new List<Reportes>();

            try
            {
                

                // Identical to searchFirstByIdServicio except that the loop below maps every row.
                sqlcmd = getSqlCommandSP("sp_ReportesLoadSearch");

                
                sqlcmd.Parameters.AddWithValue("@Id", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);
                
                sqlcmd.Parameters.AddWithValue("@Compiled", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@CacheSql", DBNull.Value);
                
                dr = sqlcmd.ExecuteReader();
                while (dr.Read()) // mientas que lea
                {
                    Reportes reportes = loadReportes(dr); // cargamos la fila actual en objeto Reportes
                    lista.Add(reportes); // agregamos el objeto en la lista
                }

                return lista;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }
        
        /// <summary>
        /// Selecciona el primera fila de la tabla filtrado by consulta avanzada IdServicio
        /// </summary>
        /// <param name="idservicio"> IdServicio</param>
        /// <returns>retorna un objeto de tipo Reportes </returns>
        public Reportes searchFirstBy(int? idservicio) {

            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            // Stays null on no row and on error.
            Reportes reportes = null;

            try
            {
                

                // Search counterpart of selectFirstBy: the same nullable handling, but against
                // sp_ReportesLoadSearch.
                sqlcmd = getSqlCommandSP("sp_ReportesLoadSearch");

                
                sqlcmd.Parameters.AddWithValue("@Id", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                
               // A null idservicio becomes DBNull.Value; for example, searchFirstBy(null) sends
               // six DBNull parameters.
               if(!idservicio.HasValue)
                {
                sqlcmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                }else{sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);}
                
                sqlcmd.Parameters.AddWithValue("@Compiled", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@CacheSql", DBNull.Value);
                
                dr = sqlcmd.ExecuteReader();


                if (dr.Read())
                {
                    reportes = loadReportes(dr);
                }

                return reportes;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return reportes;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }

        /// <summary>
        /// Selecciona la lista de filas es decir una Lista<Reportes>  filtrado by consulta avanzada IdServicio
        /// </summary>
        /// <param name="idservicio"> IdServicio</param>
        /// <returns>retorna una lista de Reportes </returns>
        public List<Reportes> searchBy(int? idservicio)
        {

            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            // Returned on both paths, so the caller always gets a list.
            List<Reportes> lista = new List<Reportes>();

            try
            {
                

                sqlcmd = getSqlCommandSP("sp_ReportesLoadSearch");

                
                sqlcmd.Parameters.AddWithValue("@Id", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                
               // Same null-to-DBNull mapping as searchFirstBy; a value such as 3 is sent as
               // @IdServicio = 3.
               if(!idservicio.HasValue)
                {
                sqlcmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                }else{sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);}
                
                sqlcmd.Parameters.AddWithValue("@Compiled", DBNull.Value);
                
                sqlcmd.Parameters.AddWithValue("@CacheSql", DBNull.Value);
                
                dr = sqlcmd.ExecuteReader();
                while (dr.Read()) // mientas que lea
                {
                    Reportes reportes = loadReportes(dr); // cargamos la fila actual en objeto Reportes
                    lista.Add(reportes); // agregamos el objeto en la lista
                }

                return lista;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }
        

        /*******************************************************************************
         * Consultas de tipo create, verifican que se haya insertado Ok la tupla, 
         * si es asi, la retorna como un objeto de lo contrario retorna null
         *  
         *******************************************************************************/
        
        // create with parameters
        public Reportes create(int id, string nombre, string descripcion, int idservicio, int compiled, string cachesql)
        {
            #region Transaccion

            SqlCommand sqlcmd = null;

            try
            {
                // Same insert call as insert(Reportes), built from separate arguments, with @Id
                // again an output-only parameter.
                sqlcmd = getSqlCommandSP("sp_ReportesInsert");

                SqlParameter paramOut = sqlcmd.Parameters.Add("@Id", SqlDbType.Int);
                paramOut.Direction = ParameterDirection.Output;

                sqlcmd.Parameters.AddWithValue("@Nombre", nombre);
                sqlcmd.Parameters.AddWithValue("@Descripcion", descripcion);
                sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);
                sqlcmd.Parameters.AddWithValue("@Compiled", compiled);
                sqlcmd.Parameters.AddWithValue("@CacheSql", cachesql);

                SqlParameter paramRe = sqlcmd.Parameters.Add("@Return", SqlDbType.Int);
                paramRe.Direction = ParameterDirection.ReturnValue;

                sqlcmd.ExecuteNonQuery();

                // A positive return status logs and returns null, so null covers this case, a
                // caught exception and a failed re-read alike.
                if (Convert.ToInt32(paramRe.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }

                // Instead of returning the key, the new row is re-read through selectById, which
                // runs its own command and finally steps before this method's finally. If that
                // lookup finds no row or fails, create returns null even though the insert ran.
                return selectById(Convert.ToInt32(paramOut.Value));
            }
            catch (Exception ex)
            {
                // Any exception from parameter setup, execution or converting the output key ends
                // here and yields null.
                this.setError(ex, this._message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);                
                checkOK();
            }
            #endregion
        }
        
		
        /* **********************************************************************************************
        * 
        * Consultas combos y lookups.
        * 
        * **********************************************************************************************
        */
        // select dynamically
        public List<Reportes> selectBy(int id, string nombre, string descripcion, int idservicio, int compiled, string cachesql)
        {

            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            // Returned on both paths; on error it holds whatever rows were mapped first.
            List<Reportes> lista = new List<Reportes>();

            try
            {


                sqlcmd = getSqlCommandSP("sp_ReportesLoadDynamically");

                // Every argument is sent exactly as given, with no DBNull mapping. An int argument
                // of 0 is sent as the value 0, not as an absent filter, so this overload cannot
                // leave a numeric filter empty.
                sqlcmd.Parameters.AddWithValue("@Id", id);
                sqlcmd.Parameters.AddWithValue("@Nombre", nombre);
                sqlcmd.Parameters.AddWithValue("@Descripcion", descripcion);
                sqlcmd.Parameters.AddWithValue("@IdServicio", idservicio);
                sqlcmd.Parameters.AddWithValue("@Compiled", compiled);
                sqlcmd.Parameters.AddWithValue("@CacheSql", cachesql);

                // Same reader loop as the other list methods; rows map one to one into the list.
                dr = sqlcmd.ExecuteReader();
                while (dr.Read()) // mientas que lea
                {
                    Reportes reportes = loadReportes(dr); // cargamos la fila actual en objeto Reportes
                    lista.Add(reportes); // agregamos el objeto en la lista
                }

                return lista;
            }
            catch (Exception e)
            {
                setError(e, this._message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }

            #endregion
        }
        
        /// <summary>
        /// Selecciona todos los registros de esta tabla
        /// </summary>
        /// <returns>retorna una lista de Reportes </returns>
        public List<Reportes> selectAll()
        {
            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            // Callers such as selectBy(ICRUD) receive this list directly, so it is never null.
            List<Reportes> lista = new List<Reportes>();

            try
            {
                
                // Takes no parameters; the procedure alone decides which rows and in what order.
                sqlcmd = getSqlCommandSP("sp_ReportesLoadAll");

                
                dr = sqlcmd.ExecuteReader();

                while (dr.Read()) // mientas que lea
                {
                    Reportes reportes = loadReportes(dr); // cargamos la fila actual en objeto Reportes
                    lista.Add(reportes); // agregamos el objeto en la lista
                }

                // Empty when the procedure returns no rows.
                return lista;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }

            #endregion
        }
        
        // delete by primary key or unique sentences
        public int deleteById(int id)
        {
            #region Transaccion

            SqlCommand sqlcmd = null;

             try
            {
                
                // Deletes by key alone. The count from ExecuteNonQuery is returned, or -1 from the
                // catch, with the same ambiguity with a -1 from ExecuteNonQuery as in update.
                sqlcmd = getSqlCommandSP("sp_ReportesDelete");
                sqlcmd.Parameters.AddWithValue("@Id", id);
                
                // For a key that matches nothing, the procedure's reported count is returned as
                // is; no existence check is made first.
                return sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                checkOK();
            }
            #endregion
        }

        /// <summary>
        /// Deletes through the same procedure as deleteById, sending only reportes.Id; the other
        /// fields are ignored. A null reportes throws at the parameter line and returns -1.
        /// </summary>
        public int delete(Reportes reportes)
        {
            #region Transaccion

            SqlCommand sqlcmd = null;

             try
            {
                
                sqlcmd = getSqlCommandSP("sp_ReportesDelete");
                
                sqlcmd.Parameters.AddWithValue("@Id", reportes.Id);
                
                return sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                checkOK();
            }
            #endregion
        }
        
        // select by primary key or unique sentences
        public Reportes selectById(int id)
        {
            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

            try
            {
                

                // Key lookup that create also uses to re-read a freshly inserted row.
                sqlcmd = getSqlCommandSP("sp_ReportesLoadByPrimaryKey");

                
                // Only the key is sent; unlike the dynamic lookups, no DBNull filters are added.
                sqlcmd.Parameters.AddWithValue("@Id", id);
                
                dr = sqlcmd.ExecuteReader();


                // Maps the first row if present. null covers both no row and a caught exception.
                if (dr.Read())
                {
                    return loadReportes(dr);
                }
                return null;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }
        
        // exist by primary key or unique sentences
        public Boolean existById(int id)
        {
            #region Transaccion

            SqlDataReader dr = null; // debe estar aca para poder cerrarlo en finally.
            SqlCommand sqlcmd = null;

             try
            {
                

                // Same procedure and key as selectById, but no columns are mapped.
                sqlcmd = getSqlCommandSP("sp_ReportesLoadByPrimaryKey");

                
                sqlcmd.Parameters.AddWithValue("@Id", id);
                
                dr = sqlcmd.ExecuteReader();


                // true only if a row came back; an error also gives false.
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                setError(ex, this._message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlcmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }

        /// <summary>
        /// Carga la fila actual en un objeto Reportes 
        /// </summary>
        /// <param name="dr" type="System.Data.SqlClient.SqlDataReader">Permite el acceso a los datos</param>
        /// <returns>Retorna un objeto Reportes</returns>
        public Reportes loadReportes(SqlDataReader dr)
        {
            // dr must already be positioned on a row, meaning Read returned true, as every caller
            // here ensures; the reader is neither advanced nor closed here.
            Reportes reportes = new Reportes();
            // Each column is read by name and copied only when not DBNull, so a NULL column leaves
            // that property at whatever new Reportes() gave it. A column missing from the result
            // set makes the indexer throw IndexOutOfRangeException, which reaches the calling
            // method's catch.
            if (Convert.IsDBNull(dr["Id"]) == false)
            {
                // Convert.ToInt32 accepts any numeric column that fits an int; a value outside int
                // range throws OverflowException.
                reportes.Id=Convert.ToInt32(dr["Id"]);
            }
            if (Convert.IsDBNull(dr["Nombre"]) == false)
            {
                // Text columns are copied via ToString, so a non-string column type would still be
                // stored as its text form.
                reportes.Nombre=dr["Nombre"].ToString();
            }
            if (Convert.IsDBNull(dr["Descripcion"]) == false)
            {
                reportes.Descripcion=dr["Descripcion"].ToString();
            }
            if (Convert.IsDBNull(dr["IdServicio"]) == false)
            {
                reportes.IdServicio=Convert.ToInt32(dr["IdServicio"]);
            }
            if (Convert.IsDBNull(dr["Compiled"]) == false)
            {
                // Compiled is held as an int, matching the int compiled argument taken by create
                // and the dynamic selectBy.
                reportes.Compiled=Convert.ToInt32(dr["Compiled"]);
            }
            if (Convert.IsDBNull(dr["CacheSql"]) == false)
            {
                // CacheSql is copied as text like Nombre and Descripcion; a NULL in the row leaves
                // the property untouched.
                reportes.CacheSql=dr["CacheSql"].ToString();
            }
            return reportes;
        }
    }
}
