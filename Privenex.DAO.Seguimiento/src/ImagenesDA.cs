/*
 * Static data-access helpers for Imagenes records. Every method that reaches the database opens
 * its own connection from Configuracion.Connection and runs one stored procedure with a 90-second
 * timeout. Inserts and updates send the entity's Tag, Nombre, Descripcion and Imagen, and readers
 * copy each non-null column into a new Imagenes object. No state is shared between calls, so they
 * can be made in any order. Failures are logged through MyLog, most also show a MessageBox, and
 * the caller then gets a sentinel instead of an exception: -1 for counts and ids, null for objects
 * and lists, and true for existence checks.
 */
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    public static class ImagenesDA
    {
        /// <summary>
        /// Writes the whole array to _FileName and returns true. FileMode.Create makes a new file
        /// or truncates an existing one. On any exception, such as a null array or a missing
        /// directory, it logs the exception and returns false without showing a dialog.
        /// </summary>
        public static bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                System.IO.FileStream fileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fileStream.Write(_ByteArray, 0, _ByteArray.Length);
                fileStream.Close();
                return true;
            }
            catch (System.Exception ea)
            {
                MyLog.getLog().Error(ea.ToString());
                return false;
            }
        }

        public static int ImagenesInsert(Imagenes imagenes)
        {
            try
            {
                // The using blocks dispose the command and then the connection on every exit,
                // including the early return of -1 and thrown exceptions.
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ImagenesInsert";
                        cmd.CommandTimeout = 90;

                        // @Id is output-only, so the database fills it in. Its Value can only be
                        // read after the command has run.
                        SqlParameter param = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        param.Direction = ParameterDirection.Output;

                        // AddWithValue infers each SQL type from the runtime value; a byte[] in
                        // Imagen is sent as varbinary.
                        cmd.Parameters.AddWithValue("@Tag", imagenes.Tag);
                        cmd.Parameters.AddWithValue("@Nombre", imagenes.Nombre);
                        cmd.Parameters.AddWithValue("@Descripcion", imagenes.Descripcion);
                        cmd.Parameters.AddWithValue("@Imagen", imagenes.Imagen);

                        // The procedure's RETURN value lands here. Zero or a negative value counts
                        // as success, and anything above zero counts as failure.
                        SqlParameter paramReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        paramReturn.Direction = ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();
                        int retorno = System.Convert.ToInt32(paramReturn.Value);

                        if (retorno > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        // If the output parameter comes back as DBNull, Convert.ToInt32 throws,
                        // and the catch turns that into a dialog and -1.
                        imagenes.Id = System.Convert.ToInt32(param.Value);

                        return imagenes.Id;
                    }
                }
            }
            catch (System.Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show(exc.Message, "ImagenesDA->ImagenesInsert");
                return -1;
            }
        }

        /// <summary>
        /// Updates through proc_ImagenesUpdate and returns the affected-row count from
        /// ExecuteNonQuery, or -1 on exception. ExecuteNonQuery also reports -1 when a procedure
        /// suppresses row counts, so -1 alone does not prove that the update failed.
        /// </summary>
        public static int ImagenesUpDate(Imagenes imagenes)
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
                        cmd.CommandText = "proc_ImagenesUpdate";
                        cmd.CommandTimeout = 90;

                        // Here @Id is an input, unlike in the insert. imagenes.Id must already
                        // hold an existing row's id for the update to reach any row.
                        cmd.Parameters.AddWithValue("@Id", imagenes.Id);
                        cmd.Parameters.AddWithValue("@Tag", imagenes.Tag);
                        cmd.Parameters.AddWithValue("@Nombre", imagenes.Nombre);
                        cmd.Parameters.AddWithValue("@Descripcion", imagenes.Descripcion);
                        cmd.Parameters.AddWithValue("@Imagen", imagenes.Imagen);

                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (System.Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show(exc.Message, "ImagenesDA->ImagenesUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Whatever the form holds, including null and any getID or getID2 values, this returns the
        /// result of SelectAll. Callers get every image, or null if that load fails.
        /// </summary>
        public static List<Imagenes> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }

            if(form.getID() != -1 || form.getID2() != -1)
            {
               return SelectAll();
            }

            return SelectAll();
        }

        /// <summary>
        /// Loads the first row that proc_ImagenesLoadDynamically returns for tag, including the
        /// Imagen bytes. It returns null when no row matches and also on error.
        /// </summary>
        public static Imagenes SelectByTag(string tag)
        {
            SqlDataReader reader = null;
            try
            {
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            conn.Open();
                            // obj stays null unless a row is read, which is how "not found"
                            // reaches the caller.
                            Imagenes obj = null;
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_ImagenesLoadDynamically";
                            cmd.CommandTimeout = 90;
                            // Only @Tag carries a value; @Id, @Nombre and @Descripcion are sent as
                            // DBNull.
                            cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Tag", tag);
                            cmd.Parameters.AddWithValue("@Nombre", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                            // The reader is kept in the outer variable so that the finally block
                            // can close it on both the normal path and the error path.
                            reader = cmd.ExecuteReader();

                            // Only the first row is used; any further matches are ignored.
                            if (reader.Read())
                            {
                                obj = new Imagenes();

                                // Each column is copied only when it is not DBNull, so a null
                                // column leaves that property at its default.
                                if (!System.Convert.IsDBNull(reader["Id"]))
                                {
                                    obj.Id = System.Convert.ToInt32(reader["Id"]);
                                }

                                if (!System.Convert.IsDBNull(reader["Tag"]))
                                {
                                    obj.Tag = reader["Tag"].ToString();
                                }

                                if (!System.Convert.IsDBNull(reader["Nombre"]))
                                {
                                    obj.Nombre = reader["Nombre"].ToString();
                                }

                                if (!System.Convert.IsDBNull(reader["Descripcion"]))
                                {
                                    obj.Descripcion = reader["Descripcion"].ToString();
                                }

                                if (!System.Convert.IsDBNull(reader["Imagen"]))
                                {
                                    // The cast needs the column to arrive as binary data. Any
                                    // other type throws, which the catch reports as null.
                                    obj.Imagen = (byte[])reader["Imagen"];
                                }
                            }
                            return obj;
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    MyLog.getLog().Error("Error:" + exc.Message);
                    MessageBox.Show(exc.Message, "ImagenesDA->SelectByImagenes");
                    return null;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            catch (System.Exception exc)
            {
                // This outer catch receives only exceptions thrown from the inner catch or the
                // finally block, for example while showing the dialog or closing the reader. It
                // logs them without a dialog and returns null.
                MyLog.getLog().Error("Error:" + exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns true when proc_ImagenesLoadDynamically yields at least one row for tag, and
        /// false when it yields none. Every error path also returns true, so a failed check looks
        /// the same as a match, not as absence.
        /// </summary>
        public static bool ExistByTag(string tag)
        {
            SqlDataReader reader = null;
            try
            {
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            conn.Open();
                            IList<Imagenes> list = new List<Imagenes>();
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_ImagenesLoadDynamically";
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Tag", tag);
                            cmd.Parameters.AddWithValue("@Nombre", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Imagen", System.DBNull.Value);
                            reader = cmd.ExecuteReader();

                            // One readable row is enough; no columns are inspected.
                            if (reader.Read())
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    MyLog.getLog().Error("Error:" + exc.Message);
                    MessageBox.Show(exc.Message, "ImagenesDA->ExistByImagenes");
                    return true;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            catch (System.Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                return true;
            }
        }

        /// <summary>
        /// Returns every row that matches tag, in the order the reader supplies them. An empty list
        /// means no match and null means an error, so callers must check for both.
        /// </summary>
        public static List<Imagenes> SelectBy(string tag)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        // The list exists before reading starts, so a query with no rows returns
                        // it empty rather than null.
                        List<Imagenes> list = new List<Imagenes>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ImagenesLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@Tag", tag);
                        cmd.Parameters.AddWithValue("@Nombre", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@Imagen", System.DBNull.Value);
                        reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            // Each row gets a new Imagenes object, so list entries never share
                            // state.
                            Imagenes obj = new Imagenes();

                            if (!System.Convert.IsDBNull(reader["Id"]))
                            {
                                obj.Id = System.Convert.ToInt32(reader["Id"]);
                            }

                            if (!System.Convert.IsDBNull(reader["Tag"]))
                            {
                                obj.Tag = reader["Tag"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Nombre"]))
                            {
                                obj.Nombre = reader["Nombre"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Descripcion"]))
                            {
                                obj.Descripcion = reader["Descripcion"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Imagen"]))
                            {
                            }

                            list.Add(obj);
                        }
                        return list;
                    }
                }
            }
            catch (System.Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show(exc.Message, "ImagenesDA->SelectBy");
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Runs the same query with the same error handling as ExistByTag. It returns true when a
        /// row matches tag and also true on any error.
        /// </summary>
        public static bool ExistBy(string tag)
        {
            SqlDataReader reader = null;
            try
            {
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            conn.Open();
                            IList<Imagenes> list = new List<Imagenes>();
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_ImagenesLoadDynamically";
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Tag", tag);
                            cmd.Parameters.AddWithValue("@Nombre", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Imagen", System.DBNull.Value);
                            reader = cmd.ExecuteReader();

                            if (reader.Read())
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    MyLog.getLog().Error("Error:" + exc.Message);
                    MessageBox.Show(exc.Message, "ImagenesDA->ExistByImagenes");
                    return true;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            catch (System.Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                return true;
            }
        }

        /// <summary>
        /// Passes each argument to proc_ImagenesLoadDynamically unchanged. Unlike the tag-only
        /// lookups, which pass DBNull explicitly for unused filters, null arguments here are not
        /// converted to DBNull.
        /// </summary>
        public static List<Imagenes> SelectBy(int id, string tag, string nombre, string descripcion, byte[] imagen)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        List<Imagenes> list = new List<Imagenes>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ImagenesLoadDynamically";
                        cmd.CommandTimeout = 90;
                        // id is sent exactly as given, including 0; no value of id is turned into
                        // DBNull.
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@Tag", tag);
                        cmd.Parameters.AddWithValue("@Nombre", nombre);
                        cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                        cmd.Parameters.AddWithValue("@Imagen", imagen);
                        reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            Imagenes obj = new Imagenes();

                            if (!System.Convert.IsDBNull(reader["Id"]))
                            {
                                obj.Id = System.Convert.ToInt32(reader["Id"]);
                            }

                            if (!System.Convert.IsDBNull(reader["Tag"]))
                            {
                                obj.Tag = reader["Tag"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Nombre"]))
                            {
                                obj.Nombre = reader["Nombre"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Descripcion"]))
                            {
                                obj.Descripcion = reader["Descripcion"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Imagen"]))
                            {
                            }

                            list.Add(obj);
                        }
                        return list;
                    }
                }
            }
            catch (System.Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show(exc.Message, "ImagenesDA->SelectBy");
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Loads every row through proc_ImagenesLoadAll with no parameters. It returns an empty
        /// list when there are no rows and null on error.
        /// </summary>
        public static List<Imagenes> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        List<Imagenes> list = new List<Imagenes>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ImagenesLoadAll";
                        cmd.CommandTimeout = 90;
                        reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            Imagenes obj = new Imagenes();

                            if (!System.Convert.IsDBNull(reader["Id"]))
                            {
                                obj.Id = System.Convert.ToInt32(reader["Id"]);
                            }

                            if (!System.Convert.IsDBNull(reader["Tag"]))
                            {
                                obj.Tag = reader["Tag"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Nombre"]))
                            {
                                obj.Nombre = reader["Nombre"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Descripcion"]))
                            {
                                obj.Descripcion = reader["Descripcion"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Imagen"]))
                            {
                            }

                            list.Add(obj);
                        }
                        return list;
                    }
                }
            }
            catch (System.Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show(exc.Message, "ImagenesDA->SelectAll");
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Deletes by Id through proc_ImagenesDelete and returns the affected-row count from
        /// ExecuteNonQuery. -1 comes from the catch, or from a procedure that suppresses row
        /// counts.
        /// </summary>
        public static int ImagenesDeleteById(int id)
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
                        cmd.CommandText = "proc_ImagenesDelete";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (System.Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show(exc.Message, "ImagenesDA->ImagenesDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Loads one row by primary key, including the Imagen bytes. It returns null both when no
        /// row exists and on error, so null alone does not tell the caller which of the two
        /// happened.
        /// </summary>
        public static Imagenes ImagenesSelectById(int id)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ImagenesLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        reader = cmd.ExecuteReader();

                        if (reader.Read())
                        {
                            Imagenes obj = new Imagenes();

                            if (!System.Convert.IsDBNull(reader["Id"]))
                            {
                                obj.Id = System.Convert.ToInt32(reader["Id"]);
                            }

                            if (!System.Convert.IsDBNull(reader["Tag"]))
                            {
                                obj.Tag = reader["Tag"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Nombre"]))
                            {
                                obj.Nombre = reader["Nombre"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Descripcion"]))
                            {
                                obj.Descripcion = reader["Descripcion"].ToString();
                            }

                            if (!System.Convert.IsDBNull(reader["Imagen"]))
                            {
                                obj.Imagen = (byte[])reader["Imagen"];
                            }
                            // Returning here leaves the using blocks, which dispose the command
                            // and connection, and then the finally block closes the reader.
                            return obj;
                        }
                        return null;
                    }
                }
            }
            catch (System.Exception exc)
            {
                MyLog.getLog().Error("Error:"+exc.Message);
                MessageBox.Show(exc.Message, "ImagenesDA->Imagenes");
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Uses the primary-key load only to test whether a row exists. As with the tag-based
        /// checks, any error returns true.
        /// </summary>
        public static bool ExistById(int id)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ImagenesLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        reader = cmd.ExecuteReader();

                        if (reader.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (System.Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show(exc.Message, "ImagenesDA->Imagenes");
                return true;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
    }
}
