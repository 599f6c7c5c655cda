/*
 * Reads and writes user rows in a SQL Server database with ADO.NET, turning each result row into a
 * Usuarios or UsuariosEx object one column at a time. Every method runs alone: it opens a
 * connection from Configuracion.Connection, builds one SqlCommand (a stored procedure or a
 * parameterized SQL text), runs it, maps or counts the result and releases everything before
 * returning. No state is shared between calls apart from that connection source and the MyLog
 * logger. Exceptions never leave these methods: they are logged with their message and turned into
 * a return value instead, which is null for reads, -1 for writes and true for the Exist checks.
 * Many lookups go through the same procedure, proc_UsuariosLoadDynamically, which always gets the
 * same eighteen parameters, with the ones not used for a given lookup set to DBNull.Value.
 */
using System; 
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using TalsaNia.Dao.Helper;
using TalsaNia.Dao;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace TalsaNia.Dao
{
    /// <summary>
    /// Static holder with no fields, so calls do not depend on one another and need no set-up
    /// order. Each method repeats the same shape: open the connection, set up the command, execute,
    /// map or count, and in the catch log the message and return a value that stands for the
    /// failure. The row-mapping blocks are written out in each method rather than shared, so a new
    /// column has to be added to every block that should carry it.
    /// </summary>
    public static class UsuariosDA
    {
        #region EX
        /// <summary>
        /// Chooses a query from a form object: a null form or one whose two identifiers are both -1
        /// means "everything" and goes to SelectAllEx. Any other pair goes to the two-integer
        /// overload. For example, getID() = 5 with getID2() = -1 does not count as "everything",
        /// because only the pair (-1, -1) does, so it goes to the overload.
        /// </summary>
        public static List<UsuariosEx> SelectByEx(ICRUD form)
        {
            // The null test must come first, because calling getID() on a null form would throw a
            // NullReferenceException before any query ran.
            if (form == null)
                return SelectAllEx();
            else
                if (form.getID() == -1 && form.getID2() == -1)
                    return SelectAllEx();
                else
                    return SelectByEx(form.getID(), form.getID2());
        }

        public static List<UsuariosEx> SelectByEx(int id1, int id2)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Loads every row returned by proc_UsuariosLoadAlleX into UsuariosEx objects. These carry
        /// the base user columns plus NivelDescripcion and GrupoNombre. The result is an empty list
        /// when the procedure returns no rows and null only when something throws, so callers can
        /// tell "no users" from "query failed".
        /// </summary>
        public static List<UsuariosEx> SelectAllEx()
        {
            // Declared outside the try so the finally block can see it. It stays null if the
            // failure happens before ExecuteReader, for example on Open, which is why the finally
            // checks it before closing.
            SqlDataReader dr = null;

            try
            {

                // The using block disposes the connection on every way out, including the return
                // from inside the block and a thrown exception.
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

						// The connection has to be open before ExecuteReader is called; the
						// command is tied to it just below.
						conn.Open();

						// The list is built inside the try, so a failure part-way through reading
						// drops any rows already mapped; the caller gets null rather than a
						// partial list.
						List<UsuariosEx> list = new List<UsuariosEx>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadAlleX";
						// CommandTimeout is in seconds, so a call that runs longer than 90 seconds
						// throws, and the catch turns it into null.
						cmd.CommandTimeout = 90;


						// The reader keeps the connection busy until it is closed, so all mapping
						// happens while it is still open.
						dr = cmd.ExecuteReader();
						// Builds one UsuariosEx for each row, in the order the procedure returns
						// them.
						while (dr.Read())
						{
							UsuariosEx usuariosExInfo = new UsuariosEx();
							// Each column is first checked against DBNull, so a NULL in the
							// database leaves the property at its default value instead of
							// throwing. If a column name is missing from the result set, the
							// reader's indexer throws IndexOutOfRangeException, and the whole call
							// returns null.
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosExInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosExInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosExInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosExInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosExInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							// Identifier columns are converted with Convert.ToDecimal, so the
							// properties hold decimals whatever numeric SQL type the procedure
							// returns.
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosExInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosExInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosExInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							// Text columns are read with ToString, so a non-text column would
							// still be accepted here and turned into its string form.
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosExInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosExInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosExInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosExInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							// VencimientoPassword goes through Convert.ToDateTime; a column that
							// cannot convert throws, and the call returns null.
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosExInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							// NivelDescripcion and GrupoNombre are read only by the Ex methods, so
							// the Ex procedures must return these two columns or every call fails.
							if (!Convert.IsDBNull(dr["NivelDescripcion"])) { usuariosExInfo.NivelDescripcion = dr["NivelDescripcion"].ToString(); }
							if (!Convert.IsDBNull(dr["GrupoNombre"])) { usuariosExInfo.GrupoNombre = dr["GrupoNombre"].ToString(); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosExInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosExInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							// SmtpEnableSsl is stored as an Int32. If the column is a SQL bit, the
							// reader yields a bool, and Convert.ToInt32 turns true into 1 and
							// false into 0.
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosExInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							// Convert.ToInt32 throws OverflowException for a value outside the
							// Int32 range, and that ends up in the catch like any other error.
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosExInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosExInfo.SmtpServer = dr["SmtpServer"].ToString(); }
							
							list.Add(usuariosExInfo);
						}

						// Returning from inside both using blocks still disposes the command and
						// connection, and the finally still closes the reader.
						return list;
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Only ex.Message is logged, without the stack trace, and the caller receives
                // null.
                return null;
            }
            finally
            {
                // Closes the reader on every path, including when a conversion inside the loop
                // throws.
                if (dr != null) dr.Close();
            }
        }
		
        /// <summary>
        /// Loads one UsuariosEx by Usuarioid through proc_UsuariosLoadByPrimaryKeyEx. It returns
        /// null both when no row matches and when an exception occurs.
        /// </summary>
        public static UsuariosEx UsuariosSelectByIdEx(decimal usuarioid)
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

						conn.Open();

						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadByPrimaryKeyEx";
						cmd.CommandTimeout = 90;

						// AddWithValue takes the SQL type from the argument, so the decimal
						// usuarioid is sent as a decimal parameter.
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);


						dr = cmd.ExecuteReader();
						// Uses if rather than while: only the first row is mapped, and any further
						// rows are ignored.
						if (dr.Read())
						{
							// The mapping matches SelectAllEx column for column, so the two Ex
							// procedures must return the same column names.
							UsuariosEx usuariosExInfo = new UsuariosEx();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosExInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosExInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosExInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosExInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosExInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosExInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosExInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosExInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosExInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosExInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosExInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosExInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosExInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							if (!Convert.IsDBNull(dr["NivelDescripcion"])) { usuariosExInfo.NivelDescripcion = dr["NivelDescripcion"].ToString(); }
							if (!Convert.IsDBNull(dr["GrupoNombre"])) { usuariosExInfo.GrupoNombre = dr["GrupoNombre"].ToString(); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosExInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosExInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosExInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosExInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosExInfo.SmtpServer = dr["SmtpServer"].ToString(); }

							// The early return still runs disposal of the command and connection
							// and the finally that closes the reader.
							return usuariosExInfo;
						}
                        // Reached when the procedure returns no rows.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // An error gives the same null as "not found", so only the log shows which one
                // happened.
                return null;
            }
            finally
            {
                // The reader is closed on both the found and the not-found path.
                if (dr != null) dr.Close();
            }
        }
		

        #region By
        /// <summary>
        /// Finds a user by UsuarioSmartId alone, with no password check, using inline parameterized
        /// SQL instead of a stored procedure. The result is a Usuarios without the Ex-only columns,
        /// or null when there is no match or on error.
        /// </summary>
        public static Usuarios getLoginByUsuarioAdmin(string user)
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // TOP 1 without ORDER BY lets SQL Server pick which row comes back when
                        // several rows share the same UsuarioSmartId. The select * must include
                        // every column read below.
                        cmd.CommandText = "select TOP 1 * from Usuarios where UsuarioSmartId = @UsuarioSmartID ";
                         
                        cmd.CommandTimeout = 90;

						// The user value is sent as a parameter rather than pasted into the SQL
						// text. A C# null user is sent as a parameter with no value, and the
						// execution then fails with a "parameter not supplied" error and returns
						// null.
						cmd.Parameters.AddWithValue("@UsuarioSmartID", user);
						
						dr = cmd.ExecuteReader();
                        // At most one row can come back because of TOP 1.
                        if (dr.Read())
                        {
                            Usuarios usuariosInfo = new Usuarios();
                            // Same column-by-column mapping as the other Usuarios readers; NULL
                            // columns keep the property defaults.
                            if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
                            if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
                            if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
                            if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
                            if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
                            if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
                            if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
                            if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
                            if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
                            if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
                            if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
                            if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
                            if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

                            if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
                            if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }

                            if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
                            if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
                            // SmtpEnableSsl and SmtpPuerto are converted to Int32 like in the
                            // other readers.
                            if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
                            if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
                            if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); }
                            // Returns the mapped user while the reader is still open; the finally
                            // closes it afterwards.
                            return usuariosInfo;
                        }
                        // No row with that UsuarioSmartId.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Failure and "no such user" both give null.
                return null;
            }
            finally
            {
                // The finally runs after the return above as well.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Finds a user whose UsuarioSmartId and UsuarioPassord both equal the given values, using
        /// inline parameterized SQL. A non-null result means both values matched a row.
        /// </summary>
        public static Usuarios getLoginByUsuario(string user, string password)
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // The comparison happens in SQL, so whether case matters depends on the
                        // collation of the columns. There is no TOP, but only the first row is
                        // read below.
                        cmd.CommandText = "select * from Usuarios where UsuarioSmartId = @UsuarioSmartID and 	UsuarioPassord=@PassW"; 
                        cmd.CommandTimeout = 90;
						
						// Both values are sent as parameters. A null in either one is sent as an
						// unsupplied parameter, which makes the command fail and the method return
						// null.
						cmd.Parameters.AddWithValue("@UsuarioSmartID", user);
						cmd.Parameters.AddWithValue("@PassW", password);


						dr = cmd.ExecuteReader();
                        // With duplicate matches, only the first row the server returns is used.
                        if (dr.Read())
                        {
                            Usuarios usuariosInfo = new Usuarios();
                            // The password column is copied into the returned object along with
                            // the rest of the row.
                            if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
                            if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
                            if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
                            if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
                            if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
                            if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
                            if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
                            if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
                            if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
                            if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
                            if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
                            if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
                            if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

                            if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
                            if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }

                            if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
                            if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
                            // The SSL flag and port are read as integers, as elsewhere in the
                            // class.
                            if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
                            if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
                            if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); }
                            // A matching row gives a filled Usuarios.
                            return usuariosInfo;
                        }
                        // Wrong user name, wrong password and unknown user all end here with null.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Errors also return null, so callers see them as a failed login.
                return null;
            }
            finally
            {
                // Closes the reader whether the login matched or not.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Same inputs as getLoginByUsuario, but the check runs in the stored procedure
        /// sp_Usuarios_Acceso_Sel, so the matching rule is set by that procedure. Its result set
        /// must contain every column named in the mapping below.
        /// </summary>
        public static Usuarios getUsuarioPorLogin(string user, string password)
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // No CommandTimeout is set before the text; the order of these settings
                        // does not matter as long as all are set before execution.
                        cmd.CommandText = "sp_Usuarios_Acceso_Sel";

                        cmd.CommandTimeout = 90;

						// The parameter names must match the procedure's parameter names exactly,
						// or execution throws and the method returns null.
						cmd.Parameters.AddWithValue("@UsuarioSmartID", user);
						cmd.Parameters.AddWithValue("@PassW", password);

						dr = cmd.ExecuteReader();
                        // Only the first returned row is mapped.
                        if (dr.Read())
                        {
                            Usuarios usuariosInfo = new Usuarios();
                            // The same mapping as the text-SQL login methods, so all three return
                            // objects shaped the same way.
                            if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
                            if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
                            if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
                            if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
                            if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
                            if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
                            if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
                            if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
                            if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
                            if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
                            if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
                            if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
                            if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							// SmtpEnableSsl arrives as 1 or 0 when the column is a bit, as in the
							// other readers.
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); }
							// Returns the user the procedure selected.
							return usuariosInfo;
                        }
                        // The procedure returned no row.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Failures give null, so a database error looks like a rejected login to the
                // caller.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Lists the users of one group by calling proc_UsuariosLoadDynamically with only Grupoid
        /// set. Returns an empty list when the group has no users and null on error.
        /// </summary>
        public static List<Usuarios> SelectByGrupoid(decimal grupoid)
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

						conn.Open();

						List<Usuarios> list = new List<Usuarios>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						// This procedure is shared by many lookups in this class; each of them
						// sends the full set of eighteen parameters.
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 90;

						// DBNull.Value is sent as SQL NULL. Leaving a parameter out, or passing a
						// C# null, would make a stored procedure call fail for any parameter that
						// has no default.
						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Usuarioid", DBNull.Value);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						// Grupoid is the only filter given a value in this method.
						cmd.Parameters.AddWithValue("@Grupoid", grupoid);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioPassord", DBNull.Value);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
						
						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						// The five SMTP parameters are sent as NULL too, so the parameter list
						// stays identical to the other callers of this procedure.
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value); 
						
						dr = cmd.ExecuteReader();
						// Maps every returned row, so the list size equals the number of rows the
						// procedure returns for this group.
						while (dr.Read())
						{
							Usuarios usuariosInfo = new Usuarios();
							// The mapping reads only the base columns; NivelDescripcion and
							// GrupoNombre are not expected here.
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); }
																										 
							// Each row becomes its own Usuarios object; rows are not merged or
							// deduplicated.
							list.Add(usuariosInfo);
						}

						// An empty list means the query ran and found nothing.
						return list;
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null means the query or the mapping failed.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }
		
		/// <summary>
		/// Inserts a user through BO_UsuariosInsert and returns the Generadorid the procedure
		/// writes back, or -1 on failure. Usuarioid is not sent, and Generadorid comes only from
		/// the output parameter, so any value already in usuarios.Generadorid is ignored.
		/// </summary>
		public static decimal UsuariosInsert(Usuarios usuarios)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "BO_UsuariosInsert";
                        cmd.CommandTimeout = 90;

                        // The output parameter is created with an explicit type and size because
                        // AddWithValue cannot declare direction. Its value can only be read after
                        // ExecuteNonQuery has run.
                        SqlParameter Generadoridparm =cmd.Parameters.Add("@Generadorid", SqlDbType.Decimal, 18);
                        Generadoridparm.Direction = ParameterDirection.Output;
						// Properties are sent exactly as they are. A null string property becomes
						// an unsupplied parameter, and the insert then fails and returns -1
						// instead of storing NULL.
						cmd.Parameters.AddWithValue("@Creadopor", usuarios.Creadopor);
						cmd.Parameters.AddWithValue("@Creadoel", usuarios.Creadoel);
						cmd.Parameters.AddWithValue("@Modificadopor", usuarios.Modificadopor);
						cmd.Parameters.AddWithValue("@Modificadoel", usuarios.Modificadoel);
						cmd.Parameters.AddWithValue("@NivelId", usuarios.NivelId);
						cmd.Parameters.AddWithValue("@Grupoid", usuarios.Grupoid);
						cmd.Parameters.AddWithValue("@UsuarioNombre", usuarios.UsuarioNombre);
						cmd.Parameters.AddWithValue("@Email", usuarios.Email);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", usuarios.UsuarioSmartID);
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuarios.UsuarioPassord);
						// A DateTime property left at its default value is outside the SQL
						// datetime range, so sending it makes the call throw and return -1.
						cmd.Parameters.AddWithValue("@VencimientoPassword", usuarios.VencimientoPassword);

						cmd.Parameters.AddWithValue("@UsuarioSmtp", usuarios.UsuarioSmtp);
						cmd.Parameters.AddWithValue("@PasswordSmtp", usuarios.PasswordSmtp);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", usuarios.SmtpEnableSsl);
						cmd.Parameters.AddWithValue("@SmtpPuerto", usuarios.SmtpPuerto);
						// The SMTP fields are part of the insert, so a new user row gets its mail
						// settings in the same call.
						cmd.Parameters.AddWithValue("@SmtpServer", usuarios.SmtpServer); 
						
						// The ReturnValue parameter receives the integer from the procedure's
						// RETURN statement.
						SqlParameter resultInfo= cmd.Parameters.Add("@Return", SqlDbType.Int);
                        resultInfo.Direction = ParameterDirection.ReturnValue;
                        
                        // Output and return values are filled in only after this call completes.
                        cmd.ExecuteNonQuery();
                        // Any positive return code counts as a failure. For example, RETURN 0 goes
                        // on to read the new id, while RETURN 2 logs "Error" and gives -1. A
                        // negative code is not checked here and also goes on to the id. A null
                        // return value converts to 0.
                        if (Convert.ToInt32(resultInfo.Value) > 0)
                        {
                            //Log
                            MyLog.getLog().Error("Error");
                            return -1;
                        }


                        // For example, an output value of 125 makes the method return 125. If the
                        // procedure leaves the output as NULL, Convert.ToDecimal(DBNull) throws
                        // InvalidCastException, which the catch turns into -1.
                        return Convert.ToDecimal(Generadoridparm.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // -1 is used both for a positive return code and for any exception, so callers can
                // only check for -1.
                return -1;
            }
        }

        /// <summary>
        /// Updates a user through proc_UsuariosUpdate by sending every field of the object, and
        /// returns the affected-row count or -1 when an exception occurs.
        /// </summary>
        public static int UsuariosUpDate(Usuarios usuarios)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosUpdate";
                        cmd.CommandTimeout = 90;

						// Both Generadorid and Usuarioid are sent, and the procedure decides which
						// one picks the row. All fields are written from the object, so properties
						// the caller did not load go in with whatever values they hold.
						cmd.Parameters.AddWithValue("@Generadorid", usuarios.Generadorid);
						cmd.Parameters.AddWithValue("@Creadopor", usuarios.Creadopor);
						cmd.Parameters.AddWithValue("@Creadoel", usuarios.Creadoel);
						cmd.Parameters.AddWithValue("@Modificadopor", usuarios.Modificadopor);
						cmd.Parameters.AddWithValue("@Modificadoel", usuarios.Modificadoel);
						cmd.Parameters.AddWithValue("@Usuarioid", usuarios.Usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", usuarios.NivelId);
						cmd.Parameters.AddWithValue("@Grupoid", usuarios.Grupoid);
						cmd.Parameters.AddWithValue("@UsuarioNombre", usuarios.UsuarioNombre);
						cmd.Parameters.AddWithValue("@Email", usuarios.Email);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", usuarios.UsuarioSmartID);
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuarios.UsuarioPassord);
						// As with the insert, a default DateTime or a null string in the object
						// makes the call throw and return -1.
						cmd.Parameters.AddWithValue("@VencimientoPassword", usuarios.VencimientoPassword);
						
						cmd.Parameters.AddWithValue("@UsuarioSmtp", usuarios.UsuarioSmtp);
						cmd.Parameters.AddWithValue("@PasswordSmtp", usuarios.PasswordSmtp);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", usuarios.SmtpEnableSsl);
						cmd.Parameters.AddWithValue("@SmtpPuerto", usuarios.SmtpPuerto);
						cmd.Parameters.AddWithValue("@SmtpServer", usuarios.SmtpServer);
						// ExecuteNonQuery returns the number of rows the statement affected, for
						// example 1 for one updated user and 0 when nothing matched. It returns -1
						// if the procedure turns off row counts, which looks the same as the error
						// value below.
						return cmd.ExecuteNonQuery();
                    }                    
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Errors give -1, which is also a possible count from ExecuteNonQuery, so the log
                // shows which case happened.
                return -1;
            }
        }
		

        /// <summary>
        /// Gets the first user with the given Usuarioid through proc_UsuariosLoadDynamically, or
        /// null when there is none or on error. Unlike UsuariosSelectById, it uses the dynamic
        /// procedure instead of the primary-key one.
        /// </summary>
        public static Usuarios SelectFirstByUsuarioid(decimal usuarioid)
        {
            SqlDataReader dr = null;

            try
            {
                dr = null;
                // Starts as null and is set only when a row is read, so "no row" returns null
                // without a separate branch.
                Usuarios usuariosInfo = null;
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_UsuariosLoadDynamically";
                        cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						// Usuarioid is the only filter given a value.
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioPassord", DBNull.Value);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);

						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value); 
						dr = cmd.ExecuteReader();
						// Reads only the first row; any further rows are ignored.
						if (dr.Read())
						{
							// Allocated only once a row exists, which keeps the null result for an
							// empty answer.
							usuariosInfo = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							// The SMTP fields are mapped the same way as in SelectByGrupoid.
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); } 
						}

						// Null here means no row was returned.
						return usuariosInfo; 
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null here means an exception occurred; the log holds the message.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// List version of SelectFirstByUsuarioid: every row returned for the given Usuarioid is
        /// mapped. Empty list for no match, null on error.
        /// </summary>
        public static List<Usuarios> SelectByUsuarioid(decimal usuarioid)
        {
            SqlDataReader dr = null;

            try
            {
                dr = null;
                
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

						// Built before the command runs so the loop below can add to it.
						List<Usuarios> list = new List<Usuarios>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						// Same parameter set as SelectFirstByUsuarioid, with only Usuarioid
						// filled.
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioPassord", DBNull.Value);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
						
						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value); 

						dr = cmd.ExecuteReader();
						// Loops over all rows rather than stopping at the first.
						while (dr.Read())
						{
							   Usuarios usuariosInfo= new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); } 

							// Added in the order the procedure returns the rows.
							list.Add(usuariosInfo);
						}

						// The list may be empty but is never null on this path.
						return list;
					}
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null only when something threw.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Reports whether proc_UsuariosLoadDynamically returns at least one row for the given
        /// Usuarioid. No columns are read, so the result shape does not matter here. On an
        /// exception the method returns true.
        /// </summary>
        public static bool ExistByUsuarioid(decimal usuarioid)
        {
            SqlDataReader dr = null;

            try
            {
                dr = null;
                // False unless a row is read, so an empty result gives false.
                bool respuesta = false;
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

						List<Usuarios> list = new List<Usuarios>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						// Same single filter as the other Usuarioid lookups, so this answers
						// whether SelectByUsuarioid would return a non-empty list.
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioPassord", DBNull.Value);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);

						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value); 
						dr = cmd.ExecuteReader();
                        // One successful Read is enough; later rows are not looked at.
                        if (dr.Read())
                        {
                            respuesta = true;
                            
                        }                        
                        // Returned while still inside the using blocks; disposal and the finally
                        // run afterwards.
                        return respuesta;
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // An exception gives true, the same value as a found row.
                return true;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Gets the first user whose UsuarioPassord equals the given value, through the dynamic
        /// procedure, or null when none matches or on error. No other column is used as a filter.
        /// </summary>
        public static Usuarios SelectFirstByUsuarioPassord(string usuariopassord)
        {
            SqlDataReader dr = null;

            try
            {
                dr = null;
                // Stays null unless a row is read.
                Usuarios usuariosInfo = null;
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_UsuariosLoadDynamically";
                        cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Usuarioid", DBNull.Value);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						// The only filter carrying a value. A null argument is sent as an
						// unsupplied parameter and the call returns null.
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
						
						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value); 
						
						dr = cmd.ExecuteReader();
						// When several users share the value, only the first returned row is used.
						if (dr.Read())
						{
							usuariosInfo = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); } 
						}
						// Null means no match.
						return usuariosInfo; 
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null also means a failure; only the log tells them apart.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Lists every user whose UsuarioPassord equals the given value. Empty list when none
        /// match, null on error.
        /// </summary>
        public static List<Usuarios> SelectByUsuarioPassord(string usuariopassord)
        {
            SqlDataReader dr = null;

            try
            {
                dr = null;
                
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

						// The list is returned empty when the loop body never runs.
						List<Usuarios> list = new List<Usuarios>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Usuarioid", DBNull.Value);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						// Same single-filter parameter set as SelectFirstByUsuarioPassord.
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
						
						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value); 

						dr = cmd.ExecuteReader();
						// All matching rows are mapped.
						while (dr.Read())
						{
							   Usuarios usuariosInfo= new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); } 

							// Rows keep the order the procedure returns them in.
							list.Add(usuariosInfo);
						}

						// Never null on the success path.
						return list;
					}
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null on failure.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Reports whether any user row has the given UsuarioPassord. Returns true when a row is
        /// read, false when none, and true when an exception occurs.
        /// </summary>
        public static bool ExistByUsuarioPassord(string usuariopassord)
        {
            SqlDataReader dr = null;

            try
            {
                dr = null;
                // Stays false unless a row is read.
                bool respuesta = false;
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

						List<Usuarios> list = new List<Usuarios>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Usuarioid", DBNull.Value);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						// The only parameter given a real value.
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);

						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value); 
						dr = cmd.ExecuteReader();
                        // The first row decides the answer; nothing is mapped.
                        if (dr.Read())
                        {
                            respuesta = true;
                            
                        }                        
                        // False means the query ran and returned nothing.
                        return respuesta;
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // An exception gives true, the same as a found row.
                return true;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Gets the first user matching both Usuarioid and UsuarioPassord through the dynamic
        /// procedure, or null when nothing matches or on error.
        /// </summary>
        public static Usuarios SelectFirstBy(decimal usuarioid, string usuariopassord)
        {
            SqlDataReader dr = null;

            try
            {
                // Starts as null so an empty result returns null.
                Usuarios usuariosInfo = null;
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_UsuariosLoadDynamically";
                        cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						// Two filters carry values here: Usuarioid and, below, UsuarioPassord.
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						// A null password string makes the command fail and the method return
						// null.
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);

						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value); 
						dr = cmd.ExecuteReader();
						// Only the first row is mapped.
						if (dr.Read())
						{
							usuariosInfo = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); } 
						}
						// A filled object only when a row with both values came back.
						return usuariosInfo; 
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null on failure as well as on no match.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// List version of SelectFirstBy: every row matching both Usuarioid and UsuarioPassord is
        /// mapped. Empty list for no match, null on error.
        /// </summary>
        public static List<Usuarios> SelectBy(decimal usuarioid, string usuariopassord)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

						List<Usuarios> list = new List<Usuarios>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						// Same two filters as SelectFirstBy, with everything else sent as NULL.
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);

						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value); 

						dr = cmd.ExecuteReader();
						// Maps every returned row.
						while (dr.Read())
						{
							   Usuarios usuariosInfo= new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); } 

							// Each row becomes its own object.
							list.Add(usuariosInfo);
						}

						// An empty list means no row matched both values.
						return list;
					}
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null on any exception.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Reports whether any row matches both Usuarioid and UsuarioPassord. Returns true for a
        /// found row, false for none, and true when an exception occurs.
        /// </summary>
        public static bool ExistBy(decimal usuarioid, string usuariopassord)
        {
            SqlDataReader dr = null;

            try
            {
                dr = null;
                // False by default so an empty result gives false.
                bool respuesta = false;
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

						List<Usuarios> list = new List<Usuarios>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						// The two values are passed as in SelectBy(decimal, string), so this
						// answers whether that method would return a non-empty list.
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);

						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value); 
						dr = cmd.ExecuteReader();
                        // One row is enough to answer true.
                        if (dr.Read())
                        {
                            respuesta = true;
                            
                        }                        
                        // Returned inside the using blocks; disposal and the finally run
                        // afterwards.
                        return respuesta;
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Errors give true, the same value as a found row.
                return true;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Calls proc_UsuariosLoadDynamically with a caller-supplied value for every one of the
        /// eighteen parameters and maps every row returned. Value-type arguments can never be sent
        /// as NULL here, so every numeric, date and integer filter always carries a value. Empty
        /// list for no rows, null on error.
        /// </summary>
        public static List<Usuarios> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal usuarioid, decimal nivelid, decimal grupoid, string usuarionombre, string email, string usuariosmartid, string usuariopassord, DateTime vencimientopassword, string usuariosmtp, string passwordsmtp, int smtpenablessl, int smtppuerto, string smtpserver)
        {
            SqlDataReader dr = null;

            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

						List<Usuarios> list = new List<Usuarios>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 90;

						// Every parameter gets the argument as it is; there is no DBNull
						// substitution in this overload, unlike the other callers of this
						// procedure.
						cmd.Parameters.AddWithValue("@Generadorid", generadorid);
						cmd.Parameters.AddWithValue("@Creadopor", creadopor);
						// A DateTime argument left at default(DateTime) is outside the SQL
						// datetime range, so execution throws and the method returns null. The
						// same holds for modificadoel and vencimientopassword.
						cmd.Parameters.AddWithValue("@Creadoel", creadoel);
						cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
						cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", nivelid);
						cmd.Parameters.AddWithValue("@Grupoid", grupoid);
						// A null string argument is sent as an unsupplied parameter, which makes
						// the call fail, so callers must pass a real string for each text
						// argument.
						cmd.Parameters.AddWithValue("@UsuarioNombre", usuarionombre);
						cmd.Parameters.AddWithValue("@Email", email);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", usuariosmartid);
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", vencimientopassword);

						cmd.Parameters.AddWithValue("@UsuarioSmtp", usuariosmtp);
						cmd.Parameters.AddWithValue("@PasswordSmtp", passwordsmtp);
						// The integer SMTP arguments are always sent as values, for example 0 for
						// a disabled SSL flag, never as NULL.
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", smtpenablessl);
						cmd.Parameters.AddWithValue("@SmtpPuerto", smtppuerto);
						cmd.Parameters.AddWithValue("@SmtpServer", smtpserver); 
						
						dr = cmd.ExecuteReader();
						// Maps all rows returned for the full set of filters.
						while (dr.Read())
						{
							Usuarios usuariosInfo = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); } 

							list.Add(usuariosInfo);
						}

						// Never null on the success path; empty when nothing matched.
						return list;
					}
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null on any exception.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Loads every row from proc_UsuariosLoadAll into Usuarios objects, without the Ex-only
        /// columns. Empty list for no rows, null on error.
        /// </summary>
        public static List<Usuarios> SelectAll()
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

						conn.Open();

						List<Usuarios> list = new List<Usuarios>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadAll";
						// The same 90-second limit applies even though this call reads the whole
						// table.
						cmd.CommandTimeout = 90;


						// No parameters are added, so the procedure must not require any.
						dr = cmd.ExecuteReader();
						// Every returned row is mapped, so memory use grows with the number of
						// users.
						while (dr.Read())
						{
							Usuarios usuariosInfo = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); } 

							// Rows are added in the order the procedure returns them.
							list.Add(usuariosInfo);
						}

						// An empty list when the procedure returns no rows.
						return list;
					}
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null when anything throws.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Deletes a user through proc_UsuariosDelete and returns the affected-row count, or -1
        /// when an exception occurs.
        /// </summary>
        public static int UsuariosDeleteById(decimal usuarioid)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosDelete";
                        cmd.CommandTimeout = 90;

						// Usuarioid is the only parameter, so the procedure decides which rows it
						// removes.
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						// For example, 1 when one row was deleted and 0 when the id did not exist.
						// ExecuteNonQuery also returns -1 when the procedure turns off row counts.
						return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Errors give -1 too, so the log is needed to tell the cases apart.
                return -1;
            }
        }
		
		 /// <summary>
		 /// Loads one Usuarios by primary key through proc_UsuariosLoadByPrimaryKey, the non-Ex
		 /// counterpart of UsuariosSelectByIdEx. Null for no row and on error.
		 /// </summary>
		 public static Usuarios UsuariosSelectById(decimal usuarioid)
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

						conn.Open();

						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadByPrimaryKey";
						cmd.CommandTimeout = 90;

						// The decimal id is the procedure's only parameter.
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);


						dr = cmd.ExecuteReader();
						// Only the first row is mapped.
						if (dr.Read())
						{
							Usuarios usuariosInfo = new Usuarios();
							// Reads the base columns only, so this procedure does not need to
							// return NivelDescripcion or GrupoNombre.
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuariosInfo.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuariosInfo.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuariosInfo.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuariosInfo.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuariosInfo.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuariosInfo.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuariosInfo.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuariosInfo.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuariosInfo.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuariosInfo.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuariosInfo.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuariosInfo.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuariosInfo.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }

							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuariosInfo.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuariosInfo.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuariosInfo.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuariosInfo.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuariosInfo.SmtpServer = dr["SmtpServer"].ToString(); }
							// Returned while the reader is open; the finally closes it afterwards.
							return usuariosInfo;
						}
                        // No user with that id.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null on error, the same as not found.
                return null;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }
		
        /// <summary>
        /// Reports whether proc_UsuariosLoadByPrimaryKey returns a row for the id, using the same
        /// procedure as UsuariosSelectById. Returns true on an exception as well.
        /// </summary>
        public static bool ExistById(decimal usuarioid)
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);

						dr = cmd.ExecuteReader();
                        // One readable row means the id exists; columns are not read.
                        if (dr.Read())
                        {
                            return true;
                        }                        
                        // The procedure returned no rows.
                        return false;
                    }                    
                }
            }
            catch (Exception ex)
            {
                //Log
                MyLog.getLog().Error("Error:" + ex.Message);
                // An exception gives true, the same value as an existing id.
                return true;
            }
            finally
            {
                // Closes the reader on all paths.
                if (dr != null) dr.Close();
            }
        }
        #endregion
	}
}
