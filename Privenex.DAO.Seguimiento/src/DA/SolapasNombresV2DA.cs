/*
 * Reads and writes SolapasNombresV2 records through named database procedures, using helpers
 * inherited from DaoBase to build each command and release its resources. Each data method gets a
 * command from getSqlCommandSP, adds its parameters, runs it, and, for queries, turns each result
 * row into an entity through loadSolapasNombresV2. The filtered lookups all call the same
 * LoadDynamically procedure with five parameters and send DBNull for the criteria a method does
 * not take. They differ only in whether they map the first row, map every row, or just report
 * whether a row came back. The catch blocks pass exceptions to setError instead of rethrowing
 * them, so callers see a fallback such as -1, null, false or the list built so far. The finally
 * block of each command-running method calls closeConnection, closeCmd and checkOK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Class that implements the data access methods for SolapasNombresV2
    /// </summary>
    public class SolapasNombresV2DA : DaoBase
    {
        /// <summary>
        ///  Add a new SolapasNombresV2
        /// </summary>
        public int insert(SolapasNombresV2 solapasnombresv2)
        {
            // Declared outside the try block so that the finally block can hand it to closeCmd,
            // even when getSqlCommandSP throws before a command exists and the value is still
            // null.
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_SolapasNombresV2Insert");

                // The procedure writes the new key into this output parameter. Its Value is read
                // only after ExecuteNonQuery, because output values are filled in when the call
                // completes.
                SqlParameter _idParam = cmd.Parameters.Add("@Id", System.Data.SqlDbType.Int);
                _idParam.Direction = System.Data.ParameterDirection.Output;

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapasnombresv2.SolapaSeguimiento);

                cmd.Parameters.AddWithValue("@SolapaTemplate", solapasnombresv2.SolapaTemplate);

                cmd.Parameters.AddWithValue("@Label", solapasnombresv2.Label);

                cmd.Parameters.AddWithValue("@Estado", solapasnombresv2.Estado);

                // A ReturnValue parameter receives the procedure's RETURN status. A positive
                // status is treated as a failure below, and zero or a negative status counts as
                // success.
                SqlParameter _returnParam = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                _returnParam.Direction = System.Data.ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                // Example: a status of 0 with @Id set to 17 skips this branch and returns 17. A
                // status of 2 logs the message and returns -1, leaving the entity's Id as it was.
                if (Convert.ToInt32(_returnParam.Value) > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return -1;
                }
                // The generated key is copied back onto the caller's object, so the same instance
                // can be passed to update or delete afterwards.
                solapasnombresv2.Id = Convert.ToInt32(_idParam.Value);
                return solapasnombresv2.Id;
            }
            catch (Exception _ex)
            {
                // setError receives the exception together with the inherited _message. Control
                // then falls through the finally block to the closing return -1.
                setError(_ex, _message);
            }
            finally
            {
                // This runs on every exit path, including the early returns inside the try block.
                // The connection and command are released whether the insert succeeded, was
                // rejected by status, or threw.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }

            // This is reached only after the catch block, so -1 here means an exception occurred.
            // The same value also comes back when the procedure returns a positive status.
            return -1;
        }

        /// <summary>
        ///  Update existing SolapasNombresV2
        /// </summary>
        public int update(SolapasNombresV2 solapasnombresv2)
        {
            SqlCommand cmd = null;

            try
            {
                // Unlike insert, no output or return-value parameters are added here, so the
                // procedure's status code is not read.
                cmd = getSqlCommandSP("sp_SolapasNombresV2Update");

                // Id selects the row to change, and the other four values are written as given.
                // Null strings are passed straight to AddWithValue here, with no conversion to
                // DBNull.
                cmd.Parameters.AddWithValue("@Id", solapasnombresv2.Id);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapasnombresv2.SolapaSeguimiento);

                cmd.Parameters.AddWithValue("@SolapaTemplate", solapasnombresv2.SolapaTemplate);

                cmd.Parameters.AddWithValue("@Label", solapasnombresv2.Label);

                cmd.Parameters.AddWithValue("@Estado", solapasnombresv2.Estado);

                // The count of affected rows reported by ExecuteNonQuery is returned as is. For
                // example, 1 means a single row matched the given Id.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }

            // This is reached only when the catch block has run, because a successful path has
            // already returned inside the try block.
            return -1;
        }

        /// <summary>
        ///  Selects SolapasNombresV2
        /// </summary>
        public List<SolapasNombresV2> selectBy(ICRUD form)
        {
            if (form != null) {
                if (form.getID() != -1 || form.getID2() != -1)
                {
                }
            }
            // The list returned here is the full selectAll result, whatever form holds, including
            // when form is null.
            return selectAll();
        }

        /// <summary>
        ///  This method selects the first SolapasNombresV2 that match to given SolapaSeguimiento
        /// </summary>
        public SolapasNombresV2 selectFirstBySolapaSeguimiento(string solapaseguimiento)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;
            // Holds the result outside the try block so that the catch block can return it. The
            // value is null unless a row was mapped before the failure.
            SolapasNombresV2 _sol = null;

            try
            {
                // This is the shared filtered-lookup procedure. Here only @SolapaSeguimiento
                // carries a value, and the other four parameters get DBNull.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                // DBNull.Value is sent rather than a C# null, because SqlClient sends a parameter
                // as SQL NULL only when its Value is DBNull.
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);

                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                _dr = cmd.ExecuteReader();

                // Only the first row is read. Any further matching rows are ignored, and an empty
                // result leaves _sol as null.
                if (_dr.Read())
                {
                    _sol = loadSolapasNombresV2(_dr);
                }
                return _sol;
            }
            catch (Exception _ex)
            {
                // When an exception occurs, the caller gets null, or the mapped entity if mapping
                // had already succeeded. A caller therefore cannot tell "not found" from "failed"
                // by the return value alone.
                setError(_ex, _message);
                return _sol;
            }
            finally
            {
                // The connection, command and reader are all released here, after the return value
                // has already been computed.
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method selects a List of SolapasNombresV2 that match to given SolapaSeguimiento
        /// </summary>
        public List<SolapasNombresV2> selectBySolapaSeguimiento(string solapaseguimiento)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            // The list is created before the try block, so the caller gets an empty list rather
            // than null when no rows match. After an exception it gets the rows mapped up to that
            // point.
            List<SolapasNombresV2> _lst = new List<SolapasNombresV2>();

            try
            {
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);

                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                _dr = cmd.ExecuteReader();

                // Every matching row is mapped in the order the reader delivers it. For example,
                // three matching rows yield a list of three entities.
                while (_dr.Read())
                {
                    SolapasNombresV2 _sol = loadSolapasNombresV2(_dr);
                    _lst.Add(_sol);
                }
                return _lst;
            }
            catch (Exception _ex)
            {
                // setError records the failure, and the partially filled list is still returned.
                setError(_ex, _message);
                return _lst;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method checks if it exists SolapasNombresV2 that match to given SolapaSeguimiento
        /// </summary>
        public bool existBySolapaSeguimiento(string solapaseguimiento)
        {
            // Exists-checks run the same query as the select methods but never map rows. Only
            // whether the reader yields a first row matters.
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);

                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                _dr = cmd.ExecuteReader();

                // A single successful Read is enough to answer true, and no columns are accessed.
                if (_dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception _ex)
            {
                // A failed query reports false, the same answer as "no match".
                setError(_ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method selects the first SolapasNombresV2 that match to given SolapaTemplate
        /// </summary>
        public SolapasNombresV2 selectFirstBySolapaTemplate(string solapatemplate)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;
            SolapasNombresV2 _sol = null;

            try
            {
                // Same shared procedure; here @SolapaTemplate is the only parameter carrying a
                // value.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaTemplate", solapatemplate);

                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                _dr = cmd.ExecuteReader();

                // Only the first row is read, so with several matching templates the result
                // depends on the order the procedure returns them in.
                if (_dr.Read())
                {
                    _sol = loadSolapasNombresV2(_dr);
                }
                return _sol;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return _sol;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method selects a List of SolapasNombresV2 that match to given SolapaTemplate
        /// </summary>
        public List<SolapasNombresV2> selectBySolapaTemplate(string solapatemplate)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            List<SolapasNombresV2> _lst = new List<SolapasNombresV2>();

            try
            {
                // Lists every row whose template matches, using the same five-parameter call as
                // selectFirstBySolapaTemplate.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaTemplate", solapatemplate);

                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                _dr = cmd.ExecuteReader();

                while (_dr.Read())
                {
                    SolapasNombresV2 _sol = loadSolapasNombresV2(_dr);
                    _lst.Add(_sol);
                }
                return _lst;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return _lst;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method checks if it exists SolapasNombresV2 that match to given SolapaTemplate
        /// </summary>
        public bool existBySolapaTemplate(string solapatemplate)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            try
            {
                // Same query as selectBySolapaTemplate. true means at least one row was returned.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaTemplate", solapatemplate);

                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                _dr = cmd.ExecuteReader();

                if (_dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method selects the first SolapasNombresV2 that match to given Label
        /// </summary>
        public SolapasNombresV2 selectFirstByLabel(string label)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;
            SolapasNombresV2 _sol = null;

            try
            {
                // In this group, @Label is the only parameter carrying a value.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Label", label);

                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                _dr = cmd.ExecuteReader();

                if (_dr.Read())
                {
                    _sol = loadSolapasNombresV2(_dr);
                }
                return _sol;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return _sol;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method selects a List of SolapasNombresV2 that match to given Label
        /// </summary>
        public List<SolapasNombresV2> selectByLabel(string label)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            List<SolapasNombresV2> _lst = new List<SolapasNombresV2>();

            try
            {
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Label", label);

                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                _dr = cmd.ExecuteReader();

                // Each row returned for the label becomes one entity in the list.
                while (_dr.Read())
                {
                    SolapasNombresV2 _sol = loadSolapasNombresV2(_dr);
                    _lst.Add(_sol);
                }
                return _lst;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return _lst;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method checks if it exists SolapasNombresV2 that match to given Label
        /// </summary>
        public bool existByLabel(string label)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            try
            {
                // Answers only whether any row comes back for the given label. No entity is built.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Label", label);

                cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                _dr = cmd.ExecuteReader();

                if (_dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method selects the first SolapasNombresV2 that match to given Estado
        /// </summary>
        public SolapasNombresV2 selectFirstByEstado(int estado)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;
            SolapasNombresV2 _sol = null;

            try
            {
                // Estado is an int, so it always sends a concrete value here and never DBNull.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Estado", estado);

                _dr = cmd.ExecuteReader();

                if (_dr.Read())
                {
                    _sol = loadSolapasNombresV2(_dr);
                }
                return _sol;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return _sol;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method selects a List of SolapasNombresV2 that match to given Estado
        /// </summary>
        public List<SolapasNombresV2> selectByEstado(int estado)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            List<SolapasNombresV2> _lst = new List<SolapasNombresV2>();

            try
            {
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Estado", estado);

                _dr = cmd.ExecuteReader();

                // Collects every row returned for the given Estado value.
                while (_dr.Read())
                {
                    SolapasNombresV2 _sol = loadSolapasNombresV2(_dr);
                    _lst.Add(_sol);
                }
                return _lst;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return _lst;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method checks if it exists SolapasNombresV2 that match to given Estado
        /// </summary>
        public bool existByEstado(int estado)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            try
            {
                // Reports true as soon as one row exists for the given Estado.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@Estado", estado);

                _dr = cmd.ExecuteReader();

                if (_dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method selects the first SolapasNombresV2 by SolapaSeguimiento, SolapaTemplate, Label, Estado
        /// </summary>
        public SolapasNombresV2 selectFirstBy(string solapaseguimiento, string solapatemplate, string label, int? estado)
        {

            SqlDataReader _dr = null;
            SqlCommand cmd = null;
            SolapasNombresV2 _sol = null;

            try
            {
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                // @Id is never used as a criterion in this combined search. Only the four nullable
                // arguments decide what is sent.
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                // A null argument is turned into DBNull so that SQL NULL is sent for that
                // criterion. For example, passing ("A", null, null, 1) sends "A", DBNull, DBNull
                // and 1.
                if (solapaseguimiento == null)
                {
                    cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);
                }

                if (solapatemplate == null)
                {
                    cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@SolapaTemplate", solapatemplate);
                }

                if (label == null)
                {
                    cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@Label", label);
                }

                // For int?, a null value is sent as DBNull. Otherwise AddWithValue receives the
                // boxed int, so 3 is sent as the integer 3.
                if (estado == null)
                {
                    cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@Estado", estado);
                }

                _dr = cmd.ExecuteReader();

                // Only the first row of the combined search is mapped, and null comes back when
                // nothing matches.
                if (_dr.Read())
                {
                    _sol = loadSolapasNombresV2(_dr);
                }
                return _sol;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return _sol;
            }
	        finally
	        {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
	        }
        }

        /// <summary>
        ///  This method selects a List of SolapasNombresV2 by SolapaSeguimiento, SolapaTemplate, Label, Estado 
        /// </summary>
        public List<SolapasNombresV2> selectBy(string solapaseguimiento, string solapatemplate, string label, int? estado)
        {
            SqlCommand cmd = null;
            SqlDataReader _dr = null;

            List<SolapasNombresV2> _lst = new List<SolapasNombresV2>();

            try
            {
                // Same parameter mapping as selectFirstBy, but every returned row is collected
                // instead of just the first.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                
                // Each of the four criteria follows the same rule: null becomes DBNull, and any
                // other value is sent unchanged.
                if (solapaseguimiento == null)
                {
                    cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);
                }
                
                if (solapatemplate == null)
                {
                    cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@SolapaTemplate", solapatemplate);
                }
                
                if (label == null)
                {
                    cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@Label", label);
                }
                
                if (estado == null)
                {
                    cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@Estado", estado);
                }
                
                _dr = cmd.ExecuteReader();

                // One entity is added per row, so the list size equals the number of rows the
                // procedure returned.
                while (_dr.Read())
                {
                    SolapasNombresV2 _sol = loadSolapasNombresV2(_dr);
                    _lst.Add(_sol);
                }

                return _lst;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return _lst;
            }
	         finally
	        {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
	        }
        }

        /// <summary>
        ///  This method checks if it exists a SolapasNombresV2 by SolapaSeguimiento, SolapaTemplate, Label, Estado
        /// </summary>
        public bool existBy(string solapaseguimiento, string solapatemplate, string label, int? estado)
        {
            SqlCommand cmd = null;
            SqlDataReader _dr = null;

            try
            {
                List<SolapasNombresV2> _lst = new List<SolapasNombresV2>();

                // Same parameters as selectBy with four criteria. The answer depends only on
                // whether a first row is returned.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                
                if (solapaseguimiento == null)
                {
                    cmd.Parameters.AddWithValue("@SolapaSeguimiento", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);
                }
                
                if (solapatemplate == null)
                {
                    cmd.Parameters.AddWithValue("@SolapaTemplate", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@SolapaTemplate", solapatemplate);
                }
                
                if (label == null)
                {
                    cmd.Parameters.AddWithValue("@Label", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@Label", label);
                }
                
                if (estado == null)
                {
                    cmd.Parameters.AddWithValue("@Estado", System.DBNull.Value);

                }
                else
                {
                    cmd.Parameters.AddWithValue("@Estado", estado);
                }
                
                _dr = cmd.ExecuteReader();

                // true as soon as one row exists. None of its columns are read.
                if (_dr.Read())
                {
                    return true;
                }

                return false;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return false;
            }
	         finally
	        {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
	        }
        }

        /// <summary>
        ///  This method selects a List of SolapasNombresV2 by Id,SolapaSeguimiento,SolapaTemplate,Label,Estado 
        /// </summary>
        public List<SolapasNombresV2> selectBy(int id, string solapaseguimiento, string solapatemplate, string label, int estado)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            List<SolapasNombresV2> _lst = new List<SolapasNombresV2>();

            try
            {
                // All five parameters, including @Id, are given values here, and no null-to-DBNull
                // conversion is done for the string arguments.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadDynamically");

                // id and estado are plain ints, so both are always sent as concrete values.
                cmd.Parameters.AddWithValue("@Id", id);
                
                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);
                
                cmd.Parameters.AddWithValue("@SolapaTemplate", solapatemplate);
                
                cmd.Parameters.AddWithValue("@Label", label);
                
                cmd.Parameters.AddWithValue("@Estado", estado);
                
                _dr = cmd.ExecuteReader();

                // Each returned row becomes one entity, in reader order.
                while (_dr.Read())
                {
                    SolapasNombresV2 _sol = loadSolapasNombresV2(_dr);
                    _lst.Add(_sol);
                }
                
                return _lst;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return _lst;
            }
	         finally
	        {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
	        }
        }

        /// <summary>
        ///  This method selects all records from SolapasNombresV2.
        /// </summary>
        public List<SolapasNombresV2> selectAll()
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            List<SolapasNombresV2> _lst = new List<SolapasNombresV2>();

            try
            {
                // Uses a separate procedure that takes no parameters, so no criteria are added
                // before execution.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadAll");

                _dr = cmd.ExecuteReader();

                // Every row of the result is mapped, and an empty result gives an empty list, not
                // null.
                while (_dr.Read())
                {
                    SolapasNombresV2 _sol = loadSolapasNombresV2(_dr);
                    _lst.Add(_sol);
                }
                return _lst;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return _lst;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  This method deletes records from SolapasNombresV2 by its primary key. 
        /// </summary>
        public int deleteById(string solapaseguimiento)
        {
            // The argument is matched against SolapaSeguimiento, not against the integer Id that
            // insert returns.
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_SolapasNombresV2Delete");
                
                // Only @SolapaSeguimiento is supplied, so the rows removed are decided by that
                // value alone.
                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);
                
                // Returns the affected-row count from ExecuteNonQuery. -1 comes from the catch
                // block below when an exception occurs.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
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
        ///  This method deletes records SolapasNombresV2.
        /// </summary>
        public int delete(SolapasNombresV2 solapasnombresv2)
        {
            SqlCommand cmd = null;

            try
            {
                // Runs the same delete procedure as deleteById, taking the key from the entity's
                // SolapaSeguimiento. Its Id and other fields are ignored.
                cmd = getSqlCommandSP("sp_SolapasNombresV2Delete");

                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapasnombresv2.SolapaSeguimiento);

                // The count of affected rows is returned to the caller, and the entity object
                // itself is not changed.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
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
        ///  Find a  SolapasNombresV2  by  its primary key , using stored procedures.
        /// </summary>
        public SolapasNombresV2 selectById(string solapaseguimiento)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            try
            {
                // A separate procedure looks up by SolapaSeguimiento alone, which is used here as
                // the record's key.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);
                _dr = cmd.ExecuteReader();

                // Only the first row is mapped, and null is returned when the key has no row.
                if (_dr.Read())
                {
                    return loadSolapasNombresV2(_dr);
                }
                else
                {
                    return null;
                }

            }
            catch (Exception _ex)
            {
                // An exception also yields null, the same value as "not found".
                setError(_ex, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        ///  Check if exists a SolapasNombresV2 by its primary key using stored procedures.
        /// </summary>
        public bool existById(string solapaseguimiento)
        {
            SqlDataReader _dr = null;
            SqlCommand cmd = null;

            try
            {
                // Same lookup as selectById, reduced to a yes or no answer.
                cmd = getSqlCommandSP("sp_SolapasNombresV2LoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);
                _dr = cmd.ExecuteReader();

                // One row is enough for true, and no entity is built.
                if (_dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception _ex)
            {
                setError(_ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(_dr);
                checkOK();
            }
        }

        /// <summary>
        /// Return a SolapasNombresV2 given a SqlDataReader.
        /// </summary>
        public SolapasNombresV2 loadSolapasNombresV2(SqlDataReader dr)
        {
            // The reader must already be positioned on a row, which each caller ensures through a
            // successful Read. The columns Id, SolapaSeguimiento, SolapaTemplate, Label and Estado
            // must all be present in the result set.
            SolapasNombresV2 _solapasnombresv2 = new SolapasNombresV2();

            // Each column is checked for DBNull before conversion, because Convert.ToInt32 and
            // assignment cannot accept DBNull. A NULL column leaves that property at the value the
            // new entity starts with.
            if (!Convert.IsDBNull(dr["Id"]))
            {
                // Convert.ToInt32 accepts any numeric column type that fits an int. For example, a
                // stored 5 becomes Id = 5.
                _solapasnombresv2.Id = Convert.ToInt32(dr["Id"]);
            }

            if (!Convert.IsDBNull(dr["SolapaSeguimiento"]))
            {
                // String columns are copied with ToString, so a non-null value is stored as its
                // text form.
                _solapasnombresv2.SolapaSeguimiento = dr["SolapaSeguimiento"].ToString();
            }

            if (!Convert.IsDBNull(dr["SolapaTemplate"]))
            {
                _solapasnombresv2.SolapaTemplate = dr["SolapaTemplate"].ToString();
            }

            if (!Convert.IsDBNull(dr["Label"]))
            {
                _solapasnombresv2.Label = dr["Label"].ToString();
            }

            if (!Convert.IsDBNull(dr["Estado"]))
            {
                // Example: a row with Estado 1 and a NULL Label yields Estado = 1 and leaves Label
                // at its initial value.
                _solapasnombresv2.Estado = Convert.ToInt32(dr["Estado"]);
            }
            // A new instance is built for each call, so the entities that list methods collect row
            // by row are separate objects.
            return _solapasnombresv2;
        }
    }
}
