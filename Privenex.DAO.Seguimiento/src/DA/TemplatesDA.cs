/*
 * Reads and writes template records through stored procedures and maps each result row to a
 * Templates object with loadTemplates. Each method builds its command with getSqlCommandSP from
 * DaoBase, binds named parameters, executes it, and in a finally block calls closeConnection,
 * closeCmd, closeDataReader where a reader was opened, and then checkOK. An exception thrown
 * inside a method's try block goes to setError together with the inherited _message, and the
 * method returns a fallback: -1, null, false, or whatever list it had built so far. The baja and
 * idservicio lookups go through sp_TemplatesLoadDynamically or sp_TemplatesLoadSearch with the
 * same seven parameters, with DBNull in each one the method does not set. create calls selectById
 * after its insert so that it can return the stored row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Persistence.Connection;
using Privenex.Util.Crud;
using Privenex.Util.Log;
namespace Privenex.DAO.Seguimiento.DA
{

    /// <summary>
    /// Summary description for TemplatesDA
    /// </summary>
    public class TemplatesDA : DaoBase
    {

        #region .: Persistence :.

        /// <summary>
        /// Inserts through sp_TemplatesInsert and returns the new key, also writing it into
        /// templates.Id. Returns -1 when the procedure's return status is positive or an exception
        /// is caught. A null templates throws NullReferenceException while the parameters are
        /// bound, inside the try, so the catch turns it into -1.
        /// </summary>
        public int insert(Templates templates)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_TemplatesInsert");
                // @Id is bound as an output parameter, so the procedure supplies the key and the
                // current templates.Id is not sent.
                SqlParameter outPut = cmd.Parameters.Add("@Id", SqlDbType.Int);
                outPut.Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@Nombre", templates.Nombre);
                cmd.Parameters.AddWithValue("@Descripcion", templates.Descripcion);
                cmd.Parameters.AddWithValue("@Baja", templates.Baja);
                cmd.Parameters.AddWithValue("@IdTipoOperacionEx", templates.IdTipoOperacionEx);
                cmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", templates.IdSubTipoOperacionEx);
                cmd.Parameters.AddWithValue("@IdServicio", templates.IdServicio);
                // The ReturnValue parameter captures the procedure's RETURN status, which is
                // readable only after ExecuteNonQuery has completed.
                SqlParameter returnPara = cmd.Parameters.Add("@Return", SqlDbType.Int);
                returnPara.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                // Any positive status counts as failure and zero or a negative status counts as
                // success. Example: status 1 logs and returns -1, leaving templates.Id unchanged.
                // Status 0 with an output key of 42 sets templates.Id to 42 and returns 42.
                if (Convert.ToInt32(returnPara.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                else
                {
                    // The key is copied into the caller's object as well as returned, so after
                    // success the same instance can be passed to update or delete.
                    templates.Id = Convert.ToInt32(outPut.Value);
                    return templates.Id;
                }
            }
            catch (Exception ex)
            {
                // After setError the method leaves the catch without returning and reaches the
                // final return -1.
                setError(ex, _message);
            }
            finally
            {
                // The finally block runs after the try or catch has computed its return value, so
                // cleanup and checkOK happen on every path, success or failure.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Reached only when the catch ran, because both branches inside the try return.
            return -1;
        }

        /// <summary>
        /// Updates the row keyed by templates.Id through sp_TemplatesUpdate with all seven fields.
        /// Unlike insert, it reads no return status and returns ExecuteNonQuery's affected-row
        /// count, or -1 when an exception is caught.
        /// </summary>
        public int update(Templates templates)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_TemplatesUpdate");
                cmd.Parameters.AddWithValue("@Id", templates.Id);
                cmd.Parameters.AddWithValue("@Nombre", templates.Nombre);
                cmd.Parameters.AddWithValue("@Descripcion", templates.Descripcion);
                cmd.Parameters.AddWithValue("@Baja", templates.Baja);
                cmd.Parameters.AddWithValue("@IdTipoOperacionEx", templates.IdTipoOperacionEx);
                cmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", templates.IdSubTipoOperacionEx);
                cmd.Parameters.AddWithValue("@IdServicio", templates.IdServicio);
                // When the procedure runs with SET NOCOUNT ON, SqlClient reports -1 here, the same
                // value the method uses for a caught exception.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;
        }

        #endregion

        #region .: CRUD :.


        /// <summary>
        /// Every path returns selectAll(): form null, an ID or ID2 other than -1, or both at -1.
        /// The result therefore does not depend on form. A non-null form still has getID() called,
        /// and getID2() is called only when getID() returns -1 because of the short-circuit OR.
        /// </summary>
        public List<Templates> selectBy(ICRUD form)
        {
            if (form != null)
            {
                if (form.getID() != -1 || form.getID2() != -1)
                {
                    return selectAll();
                }
                else
                {
                    return selectAll();
                }
            }
            else
            {
                return selectAll();
            }

        }
        #endregion

        #region .: Domains :.

        /// <summary>
        /// Returns the first row that sp_TemplatesLoadDynamically yields for the given baja, or
        /// null when there is no row or an exception is caught. The procedure's row order decides
        /// which row comes first.
        /// </summary>
        public Templates selectFirstByBaja(int baja)
        {
            SqlDataReader dataReader = null;
            SqlCommand sqlCmd = null;
            Templates templates = null;

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadDynamically");
                // All seven parameters are sent on every call, with DBNull for those not filtered,
                // so the procedure always receives the same parameter set.
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Baja", baja);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                dataReader = sqlCmd.ExecuteReader();
                // Only one Read is made, and any further rows are left unread.
                if (dataReader.Read())
                {
                    // The row is mapped inside the try, before the finally closes the reader,
                    // while the reader is still positioned on it.
                    templates = loadTemplates(dataReader);
                }

                return templates;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templates;
            }
            finally
            {
                // sqlCmd and dataReader can still be null here if getSqlCommandSP or ExecuteReader
                // threw, and they are passed to the close helpers as they are.
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// Collects every row for the given baja into a new list, and an empty list means no match.
        /// When an exception is caught, the list holds whatever rows were mapped before it, so
        /// callers get a possibly partial list rather than null.
        /// </summary>
        public List<Templates> selectByBaja(int baja)
        {
            SqlDataReader dataReader = null;
            SqlCommand sqlCmd = null;
            List<Templates> templatesList = new List<Templates>();

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadDynamically");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Baja", baja);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                dataReader = sqlCmd.ExecuteReader();
                // Example: three matching rows give three loadTemplates calls and a list of three.
                // If mapping the second row throws, the catch returns a list of one.
                while (dataReader.Read())
                {
                    Templates templates = loadTemplates(dataReader);
                    templatesList.Add(templates);
                }

                return templatesList;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templatesList;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// Returns true when the baja query yields at least one row. It returns false both for no
        /// rows and for a caught exception, so false alone does not tell the two apart.
        /// </summary>
        public bool existByBaja(int baja)
        {
            SqlDataReader dataReader = null;
            SqlCommand sqlCmd = null;

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadDynamically");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Baja", baja);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                dataReader = sqlCmd.ExecuteReader();
                // A single successful Read settles the answer, and none of the row's columns are
                // mapped.
                if (dataReader.Read())
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        public Templates selectFirstByIdServicio(int idservicio)
        {
            SqlDataReader dataReader = null;
            SqlCommand sqlCmd = null;
            Templates templates = null;

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadDynamically");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = sqlCmd.ExecuteReader();
                if (dataReader.Read())
                {
                    templates = loadTemplates(dataReader);
                }

                return templates;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templates;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// List form of selectFirstByIdServicio. It returns an empty list for no match and a
        /// possibly partial list after a caught exception.
        /// </summary>
        public List<Templates> selectByIdServicio(int idservicio)
        {
            SqlDataReader dataReader = null;
            SqlCommand sqlCmd = null;
            List<Templates> templatesList = new List<Templates>();

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadDynamically");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = sqlCmd.ExecuteReader();
                while (dataReader.Read())
                {
                    Templates templates = loadTemplates(dataReader);
                    templatesList.Add(templates);
                }

                return templatesList;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templatesList;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// Existence check for idservicio. It returns true on the first row read and false for no
        /// rows or an error.
        /// </summary>
        public bool existByIdServicio(int idservicio)
        {
            SqlDataReader dataReader = null;
            SqlCommand sqlCmd = null;

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadDynamically");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = sqlCmd.ExecuteReader();
                if (dataReader.Read())
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        public Templates selectFirstBy(int? baja, int? idservicio)
        {
            SqlDataReader dataReader = null;
            SqlCommand sqlCmd = null;
            Templates templates = null;

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadDynamically");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                // A null int? boxes to a null object, and SqlClient does not send a parameter
                // whose Value is null at all, so the branch substitutes DBNull.Value.
                if (baja == null) sqlCmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                else sqlCmd.Parameters.AddWithValue("@Baja", baja);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                if (idservicio == null) sqlCmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                else sqlCmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = sqlCmd.ExecuteReader();
                if (dataReader.Read())
                {
                    templates = loadTemplates(dataReader);
                }

                return templates;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templates;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// List form of selectFirstBy. With both arguments null, all seven parameters are DBNull.
        /// </summary>
        public List<Templates> selectBy(int? baja, int? idservicio)
        {
            SqlCommand sqlCmd = null;
            SqlDataReader dataReader = null;
            List<Templates> templatesList = new List<Templates>();

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadDynamically");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                if (baja == null) sqlCmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                else sqlCmd.Parameters.AddWithValue("@Baja", baja);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                if (idservicio == null) sqlCmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                else sqlCmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = sqlCmd.ExecuteReader();
                while (dataReader.Read())
                {
                    Templates templates = loadTemplates(dataReader);
                    templatesList.Add(templates);
                }

                return templatesList;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templatesList;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// Existence form of selectFirstBy. It returns true after one successful Read and false for
        /// no rows or a caught exception.
        /// </summary>
        public bool existBy(int? baja, int? idservicio)
        {
            SqlCommand sqlCmd = null;
            SqlDataReader dataReader = null;

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadDynamically");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                if (baja == null) sqlCmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                else sqlCmd.Parameters.AddWithValue("@Baja", baja);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                if (idservicio == null) sqlCmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                else sqlCmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = sqlCmd.ExecuteReader();
                if (dataReader.Read())
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// Same shape as selectFirstByIdServicio but calls sp_TemplatesLoadSearch, so which rows
        /// match depends on that procedure rather than on sp_TemplatesLoadDynamically.
        /// </summary>
        public Templates searchFirstByIdServicio(int idservicio)
        {
            SqlDataReader dataReader = null;
            SqlCommand sqlCmd = null;
            Templates templates = null;

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadSearch");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = sqlCmd.ExecuteReader();
                if (dataReader.Read())
                {
                    templates = loadTemplates(dataReader);
                }

                return templates;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templates;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// List form of searchFirstByIdServicio through sp_TemplatesLoadSearch. It returns a
        /// possibly partial list after an error.
        /// </summary>
        public List<Templates> searchByIdServicio(int idservicio)
        {
            SqlDataReader dataReader = null;
            SqlCommand sqlCmd = null;
            List<Templates> templatesList = new List<Templates>();

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadSearch");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = sqlCmd.ExecuteReader();
                while (dataReader.Read())
                {
                    Templates templates = loadTemplates(dataReader);
                    templatesList.Add(templates);
                }

                return templatesList;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templatesList;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// Nullable variant of searchFirstByIdServicio. A null idservicio sends DBNull in all seven
        /// parameters of sp_TemplatesLoadSearch.
        /// </summary>
        public Templates searchFirstBy(int? idservicio)
        {
            SqlDataReader dataReader = null;
            SqlCommand sqlCmd = null;
            Templates templates = null;

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadSearch");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                // The explicit DBNull branch is needed for the same reason as in selectFirstBy: a
                // null int? would otherwise leave the parameter unsent.
                if (idservicio == null) sqlCmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                else sqlCmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = sqlCmd.ExecuteReader();
                if (dataReader.Read())
                {
                    templates = loadTemplates(dataReader);
                }

                return templates;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templates;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// List form of searchFirstBy, using the same null-to-DBNull rule for idservicio.
        /// </summary>
        public List<Templates> searchBy(int? idservicio)
        {
            SqlCommand sqlCmd = null;
            SqlDataReader dataReader = null;
            List<Templates> templatesList = new List<Templates>();

            try
            {
                sqlCmd = getSqlCommandSP("sp_TemplatesLoadSearch");
                sqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdTipoOperacionEx", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", DBNull.Value);
                if (idservicio == null) sqlCmd.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                else sqlCmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = sqlCmd.ExecuteReader();
                while (dataReader.Read())
                {
                    Templates templates = loadTemplates(dataReader);
                    templatesList.Add(templates);
                }

                return templatesList;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templatesList;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }
        #endregion

        #region .: Generic’s :.

        /// <summary>
        /// Inserts a template from separate values through sp_TemplatesInsert, then returns the row
        /// read back by selectById using the output key. It returns null when the return status is
        /// positive, when an exception is caught, or when selectById finds no row.
        /// </summary>
        public Templates create(int id, string nombre, string descripcion, int baja, int idtipooperacionex, int idsubtipooperacionex, int idservicio)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_TemplatesInsert");
                SqlParameter outPut = cmd.Parameters.Add("@Id", SqlDbType.Int);
                outPut.Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@Nombre", nombre);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@Baja", baja);
                cmd.Parameters.AddWithValue("@IdTipoOperacionEx", idtipooperacionex);
                cmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", idsubtipooperacionex);
                cmd.Parameters.AddWithValue("@IdServicio", idservicio);
                SqlParameter returnPara = cmd.Parameters.Add("@Return", SqlDbType.Int);
                returnPara.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                // Same status rule as insert: a positive RETURN value is a failure and zero or a
                // negative value is a success.
                if (Convert.ToInt32(returnPara.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }
                else
                {

                    // The return expression is evaluated before this method's finally runs, so
                    // selectById builds its own command and runs its own cleanup and checkOK
                    // first. The caller then gets the stored row rather than the values passed in.
                    return this.selectById(Convert.ToInt32(outPut.Value));

                }
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }


        /// <summary>
        /// Queries sp_TemplatesLoadDynamically with every argument bound as given and no DBNull
        /// substitution, so the five int parameters always carry concrete values. It returns a
        /// possibly partial list after an error.
        /// </summary>
        public List<Templates> selectBy(int id, string nombre, string descripcion, int baja, int idtipooperacionex, int idsubtipooperacionex, int idservicio)
        {
            SqlDataReader dataReader = null;
            SqlCommand cmd = null;
            List<Templates> templatesList = new List<Templates>();
            try
            {
                cmd = getSqlCommandSP("sp_TemplatesLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@Nombre", nombre);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@Baja", baja);
                cmd.Parameters.AddWithValue("@IdTipoOperacionEx", idtipooperacionex);
                cmd.Parameters.AddWithValue("@IdSubTipoOperacionEx", idsubtipooperacionex);
                cmd.Parameters.AddWithValue("@IdServicio", idservicio);
                dataReader = cmd.ExecuteReader();
                while (dataReader.Read())
                {
                    Templates templates = loadTemplates(dataReader);
                    templatesList.Add(templates);
                }

                return templatesList;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templatesList;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// Reads every row that sp_TemplatesLoadAll returns, with no parameters. selectBy(ICRUD)
        /// also returns this result.
        /// </summary>
        public List<Templates> selectAll()
        {
            SqlDataReader dataReader = null;
            SqlCommand cmd = null;
            List<Templates> templatesList = new List<Templates>();
            try
            {
                //Command object                      
                cmd = getSqlCommandSP("sp_TemplatesLoadAll");
                //DataReader object
                dataReader = cmd.ExecuteReader();
                while (dataReader.Read())
                {
                    Templates templates = loadTemplates(dataReader);
                    templatesList.Add(templates);
                }

                return templatesList;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return templatesList;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// Deletes through sp_TemplatesDelete keyed by id and returns the affected-row count, or -1
        /// when an exception is caught. A key with no row raises no exception.
        /// </summary>
        public int deleteById(int id)
        {
            SqlCommand cmd = null;
            try
            {
                //Command object
                cmd = getSqlCommandSP("sp_TemplatesDelete");
                //Inputs
                cmd.Parameters.AddWithValue("@Id", id);
                // With SET NOCOUNT ON in the procedure, this count is -1 even on success, matching
                // the failure value.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }

        /// <summary>
        /// Same as deleteById but takes the key from templates.Id. A null templates throws
        /// NullReferenceException inside the try, which the catch turns into -1.
        /// </summary>
        public int delete(Templates templates)
        {
            SqlCommand cmd = null;
            try
            {
                //Command object
                cmd = getSqlCommandSP("sp_TemplatesDelete");
                //Inputs
                cmd.Parameters.AddWithValue("@Id", templates.Id);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }

        /// <summary>
        /// Looks up one row by key through sp_TemplatesLoadByPrimaryKey. It returns the mapped
        /// first row, or null when there is no row or an exception is caught.
        /// </summary>
        public Templates selectById(int id)
        {
            SqlDataReader dataReader = null;
            SqlCommand cmd = null;
            try
            {
                //Command object
                cmd = getSqlCommandSP("sp_TemplatesLoadByPrimaryKey");
                //Inputs
                cmd.Parameters.AddWithValue("@Id", id);
                //DataReader object
                dataReader = cmd.ExecuteReader();
                if (dataReader.Read())
                {
                    // Mapping happens while the reader is open, and the finally then closes
                    // everything after the object has been built.
                    return loadTemplates(dataReader);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }

        /// <summary>
        /// Key existence check against the same procedure as selectById. It returns false both for
        /// a missing key and for a caught exception.
        /// </summary>
        public bool existById(int id)
        {
            SqlDataReader dataReader = null;
            SqlCommand cmd = null;
            try
            {
                //Command object
                cmd = getSqlCommandSP("sp_TemplatesLoadByPrimaryKey");
                //Inputs
                cmd.Parameters.AddWithValue("@Id", id);
                //DataReader object
                dataReader = cmd.ExecuteReader();
                if (dataReader.Read())
                {
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dataReader);
                checkOK();
            }
        }
        #endregion

        #region .: Utilities :.

        /// <summary>
        /// Maps the row the reader is currently on into a new Templates, so the caller must already
        /// have had Read() return true. A column holding DBNull is skipped, leaving that property
        /// as the Templates constructor set it. Columns are looked up by name, so a result set
        /// lacking any of the seven names throws IndexOutOfRangeException, which this method does
        /// not catch.
        /// </summary>
        public Templates loadTemplates(SqlDataReader dr)
        {
            Templates templates = new Templates();
            // Convert.ToInt32 accepts any numeric column within range: a bigint 42 becomes 42,
            // while a value above int.MaxValue throws OverflowException to the caller.
            if (!Convert.IsDBNull(dr["Id"]))
                templates.Id = Convert.ToInt32(dr["Id"]);

            // Text columns go through ToString, so the stored text is kept as it is, with no
            // trimming.
            if (!Convert.IsDBNull(dr["Nombre"]))
                templates.Nombre = dr["Nombre"].ToString();

            if (!Convert.IsDBNull(dr["Descripcion"]))
                templates.Descripcion = dr["Descripcion"].ToString();

            // Baja is read as an int, the same type that the baja filters in this class send to
            // the procedures.
            if (!Convert.IsDBNull(dr["Baja"]))
                templates.Baja = Convert.ToInt32(dr["Baja"]);

            if (!Convert.IsDBNull(dr["IdTipoOperacionEx"]))
                templates.IdTipoOperacionEx = Convert.ToInt32(dr["IdTipoOperacionEx"]);

            if (!Convert.IsDBNull(dr["IdSubTipoOperacionEx"]))
                templates.IdSubTipoOperacionEx = Convert.ToInt32(dr["IdSubTipoOperacionEx"]);

            if (!Convert.IsDBNull(dr["IdServicio"]))
                templates.IdServicio = Convert.ToInt32(dr["IdServicio"]);


            // The object is returned with every column read, and any DBNull column is simply left
            // at its constructor value.
            return templates;
        }
        #endregion
    }
}
