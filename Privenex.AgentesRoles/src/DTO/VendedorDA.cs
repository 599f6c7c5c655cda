/*
 * Maps Vendedor objects to and from the database through stored procedures. Each method that
 * touches the database opens the connection from Configuracion.Connection and runs one procedure
 * with a 10-second timeout. It either sends the seven Vendedor fields as parameters or copies the
 * matching columns back from a reader. Nothing is cached between calls, so methods can be called
 * in any order. Exceptions are caught, written to MyLog, shown in a MessageBox and converted into
 * a return value, while the name lookup reuses the multi-filter procedure with the other filters
 * set to SQL NULL and keeps only the first row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.AgentesRoles.Helper;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
    
    /// <summary>
    /// The Vendedor data access class.
    /// </summary>
    public static class VendedorDA
    {

        #region methods

        #region Insert

        /// <summary>
        /// Insert method.
        /// </summary>
        /// <param name="vendedor"></param>
        /// <returns>int</returns>
        public static int VendedorInsert( Vendedor vendedor)
        {
            
            // Every failure below, from Open through reading the output key, ends in the one catch
            // and yields -1.
            try
            {
                // Disposal of command and connection happens on every exit from these blocks,
                // including the early -1 return.
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_VendedorInsert";
                        // Value is in seconds: a call running past 10 s throws a SqlException and
                        // is reported as -1.
                        cmd.CommandTimeout = 10;
            
                        // Output parameter: the procedure writes the generated key into it,
                        // readable only once ExecuteNonQuery has finished.
                        SqlParameter pId = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        pId.Direction = ParameterDirection.Output;
                        // With CommandType.StoredProcedure the parameters are bound by name, so
                        // each name must match the procedure's declaration and their order here
                        // does not matter; AddWithValue infers each SQL type from the value, and a
                        // null property is sent as a C# null, which SqlClient treats as not
                        // supplied.
                        cmd.Parameters.AddWithValue("@Codigo", vendedor.Codigo);
                        cmd.Parameters.AddWithValue("@Nombre", vendedor.Nombre);
                        cmd.Parameters.AddWithValue("@Domicilio", vendedor.Domicilio);
                        cmd.Parameters.AddWithValue("@Nivel", vendedor.Nivel);
                        cmd.Parameters.AddWithValue("@IdentificadorTributario", vendedor.IdentificadorTributario);
                        cmd.Parameters.AddWithValue("@NombreCorto", vendedor.NombreCorto);
                    
                        // Receives the procedure's RETURN value, which SQL Server sets to 0 when
                        // the procedure ends without an explicit RETURN.
                        SqlParameter SQLReturn = cmd.Parameters.Add("@Return",SqlDbType.Int);
                        SQLReturn.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // Positive status means failure: RETURN 2 logs "Error" and returns -1 with
                        // vendedor.Id left as it was; 0 or a negative status continues to read the
                        // key.
                        if(Convert.ToInt32(SQLReturn.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // Writes the new key back into the caller's object, e.g. @Id = 17 sets
                        // vendedor.Id to 17 and returns 17; a NULL @Id makes Convert.ToInt32 throw
                        // InvalidCastException, caught as -1.
                        vendedor.Id = Convert.ToInt32(pId.Value);        
                        return vendedor.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                // Both a positive status and an exception produce -1, so the log text is the only
                // difference; the modal MessageBox holds the return until the user closes it.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "VendedorDA->VendedorInsert");
				return -1;
            }
        }
        #endregion

        #region Update

        /// <summary>
        /// Update method.
        /// </summary>
        /// <param name="vendedor"></param>
        public static int VendedorUpDate( Vendedor vendedor)
        {
            // No ReturnValue parameter is added, so the procedure's RETURN status is never
            // examined here.
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_VendedorUpdate";
                        cmd.CommandTimeout = 10;

                        // @Id picks the row, so the object needs a stored key such as the one
                        // VendedorInsert writes back; the other six properties go out as they are,
                        // nulls included.
                        cmd.Parameters.AddWithValue("@Id", vendedor.Id);
                        cmd.Parameters.AddWithValue("@Codigo", vendedor.Codigo);
                        cmd.Parameters.AddWithValue("@Nombre", vendedor.Nombre);
                        cmd.Parameters.AddWithValue("@Domicilio", vendedor.Domicilio);
                        cmd.Parameters.AddWithValue("@Nivel", vendedor.Nivel);
                        cmd.Parameters.AddWithValue("@IdentificadorTributario", vendedor.IdentificadorTributario);
                        cmd.Parameters.AddWithValue("@NombreCorto", vendedor.NombreCorto);

                        // Result is the affected-row count, e.g. 1 for a matched Id and 0 for
                        // none; a procedure using SET NOCOUNT ON makes it -1, the same value as
                        // the catch.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "VendedorDA->VendedorUpDate");
				return -1;
            }
        }

        #endregion

        #region Select

        /// <summary>
        /// Select by form method.
        /// </summary>
        /// <param name="form"> form parameter.</param>
        /// <returns>List of Vendedor</returns>
        public static List<Vendedor> SelectBy(ICRUD form)
        {
            // No form means no filter, so every seller is loaded.
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                // Both ids at -1 is the no-selection marker: (-1, -1) loads everything, while (3,
                // -1) or (-1, 8) goes to the two-id overload with the values unchanged.
                if (form.getID() == -1 && form.getID2() == -1)
                {
                    return SelectAll();
                }
                else
                {
                    return SelectBy(form.getID(), form.getID2());
                }
            }
        }

        /// <summary>
        /// Select by ids method.
        /// </summary>
        /// <param name="id1"> id1 parameter.</param>
        /// <param name="id2"> id2 parameter.</param>
        /// <returns>List of Vendedor</returns>
        public static List<Vendedor> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Select by description method.
        /// </summary>
        /// <param name="id"> id parameter.</param>
        /// <returns>List of Vendedor</returns>
        public static List<Vendedor> SelectBy(
			Int32 id , 
			string codigo , 
			string nombre , 
			string domicilio , 
			string nivel , 
			string identificadortributario , 
			string nombrecorto )
        {
            // Declared outside the try so finally can close the reader even if mapping a row
            // throws.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        // Created before the query runs: no matching rows gives an empty list, and
                        // null is returned only from the catch.
                        List<Vendedor> vendedorCol = new List<Vendedor>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_VendedorLoadDynamically";
                        cmd.CommandTimeout = 10;

                        // All seven filters are always sent; a null string argument is a C# null,
                        // not DBNull.Value, in contrast with SelectByNombre, which passes
                        // DBNull.Value explicitly.
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@Codigo", codigo);
                        cmd.Parameters.AddWithValue("@Nombre", nombre);
                        cmd.Parameters.AddWithValue("@Domicilio", domicilio);
                        cmd.Parameters.AddWithValue("@Nivel", nivel);
                        cmd.Parameters.AddWithValue("@IdentificadorTributario", identificadortributario);
                        cmd.Parameters.AddWithValue("@NombreCorto", nombrecorto);

                        // One Vendedor is created per row, in the order the procedure returns
                        // them.
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Vendedor vendedor = new Vendedor();
                            // Each column is copied only when not DBNull, so a row with NULL
                            // Domicilio and Nivel gives a Vendedor whose two properties stay null
                            // while the other five are filled. A column name missing from the
                            // result throws IndexOutOfRangeException and the whole call returns
                            // null.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                vendedor.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Codigo"]))
                            {
                                vendedor.Codigo = dr["Codigo"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nombre"]))
                            {
                                vendedor.Nombre = dr["Nombre"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Domicilio"]))
                            {
                                vendedor.Domicilio = dr["Domicilio"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nivel"]))
                            {
                                vendedor.Nivel = dr["Nivel"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["IdentificadorTributario"]))
                            {
                                vendedor.IdentificadorTributario = dr["IdentificadorTributario"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["NombreCorto"]))
                            {
                                vendedor.NombreCorto = dr["NombreCorto"].ToString();
                            }
                            vendedorCol.Add(vendedor);
                        }
                        // Returning from inside the using blocks disposes the command and
                        // connection first; the finally then closes the reader.
                        return vendedorCol;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "VendedorDA->SelectBy");
                // null here means the query failed, unlike the empty list of a query that matched
                // nothing.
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
        /// Select all method.
        /// </summary>
        /// <returns>List of Vendedor</returns>
        public static List<Vendedor> SelectAll()
        {
            // Same as the filtered SelectBy without parameters; the seven-column mapping is
            // repeated in every reader method of this class, so a column change has to be made in
            // each.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        // Empty table gives an empty list; null only after an exception.
                        List<Vendedor> vendedorCol = new List<Vendedor>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_VendedorLoadAll";
                        cmd.CommandTimeout = 10;

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Vendedor vendedor = new Vendedor();
                            // DBNull guard as above: a NULL column leaves the Vendedor default, 0
                            // for Id and null for the strings.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                vendedor.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Codigo"]))
                            {
                                vendedor.Codigo = dr["Codigo"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nombre"]))
                            {
                                vendedor.Nombre = dr["Nombre"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Domicilio"]))
                            {
                                vendedor.Domicilio = dr["Domicilio"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nivel"]))
                            {
                                vendedor.Nivel = dr["Nivel"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["IdentificadorTributario"]))
                            {
                                vendedor.IdentificadorTributario = dr["IdentificadorTributario"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["NombreCorto"]))
                            {
                                vendedor.NombreCorto = dr["NombreCorto"].ToString();
                            }
                            vendedorCol.Add(vendedor);
                        }
                        return vendedorCol;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "VendedorDA->SelectAll");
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

        #region Delete

        /// <summary>
        /// Delete by primary key method.
        /// </summary>
        /// <param name="id">id parameter.</param>
        public static int VendedorDeleteById(int id)
        {
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_VendedorDelete";
                        cmd.CommandTimeout = 10;

                        // Only the key is sent, and no existence check precedes the delete, so an
                        // unknown Id is not an error here.
                        cmd.Parameters.AddWithValue("@Id", id);

                        // Returns the affected-row count, typically 1 for an existing Id and 0 for
                        // an unknown one; -1 comes from the catch or from a procedure that runs
                        // with SET NOCOUNT ON.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "VendedorDA->VendedorDeleteById");
				return -1;
            }
        }

		#endregion

		#region SelectByPrimaryKey

        /// <summary>
        /// Select by primary key method.
        /// </summary>
        /// <param name="id">id parameter.</param>
        /// <returns>Vendedor</returns>
        public static Vendedor VendedorSelectById(int id)
        {
            // Reads at most one row; any further rows for the same Id are discarded when the
            // reader closes.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();

                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_VendedorLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@Id", id);

                        dr = cmd.ExecuteReader();
                        // No row means no seller with this Id and yields null, the same value as a
                        // failure in the catch.
                        if (dr.Read())
                        {
                            Vendedor vendedor = new Vendedor();
                            // Same DBNull-guarded mapping as the list readers, applied once.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                vendedor.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Codigo"]))
                            {
                                vendedor.Codigo = dr["Codigo"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nombre"]))
                            {
                                vendedor.Nombre = dr["Nombre"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Domicilio"]))
                            {
                                vendedor.Domicilio = dr["Domicilio"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nivel"]))
                            {
                                vendedor.Nivel = dr["Nivel"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["IdentificadorTributario"]))
                            {
                                vendedor.IdentificadorTributario = dr["IdentificadorTributario"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["NombreCorto"]))
                            {
                                vendedor.NombreCorto = dr["NombreCorto"].ToString();
                            }
                            return vendedor;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "VendedorDA->Vendedor");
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
        /// Exists by primary key method.
        /// </summary>
        /// <param name="id">id parameter.</param>
        /// <returns>bool</returns>
        public static bool ExistById(int id)
        {
            // Calls the same load-by-key procedure as VendedorSelectById but only checks whether a
            // first row exists, mapping no columns.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();

                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_VendedorLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@Id", id);

                        dr = cmd.ExecuteReader();
                        // true for at least one row, false for an empty result.
                        if (dr.Read())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "VendedorDA->Vendedor");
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

        #endregion //SelectByPrimaryKey

       public static Vendedor SelectByNombre(string nombre)
        {
            // Declared outside the try so the finally block can close the reader on every path.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();

                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_VendedorLoadDynamically";
                        cmd.CommandTimeout = 10;

                        // DBNull.Value sends an explicit SQL NULL for every filter except @Nombre,
                        // so @Id goes out as NULL rather than 0.
                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Codigo", DBNull.Value);
                        // nombre is passed as given, so a null name becomes a C# null parameter
                        // rather than SQL NULL.
                        cmd.Parameters.AddWithValue("@Nombre", nombre);
                        cmd.Parameters.AddWithValue("@Domicilio", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Nivel", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdentificadorTributario", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NombreCorto", DBNull.Value);

                        dr = cmd.ExecuteReader();
                        // Only the first row is mapped: if several sellers match the name, the
                        // others are dropped, and which one comes first depends on the order the
                        // procedure returns.
                        if (dr.Read())
                        {
                            // Same seven-column DBNull-guarded mapping as VendedorSelectById.
                            Vendedor vendedor = new Vendedor();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                vendedor.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Codigo"]))
                            {
                                vendedor.Codigo = dr["Codigo"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nombre"]))
                            {
                                vendedor.Nombre = dr["Nombre"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Domicilio"]))
                            {
                                vendedor.Domicilio = dr["Domicilio"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Nivel"]))
                            {
                                vendedor.Nivel = dr["Nivel"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["IdentificadorTributario"]))
                            {
                                vendedor.IdentificadorTributario = dr["IdentificadorTributario"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["NombreCorto"]))
                            {
                                vendedor.NombreCorto = dr["NombreCorto"].ToString();
                            }
                            return vendedor;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "VendedorDA->SelectBy");
                // A failure returns null, the same value as a name with no match, so callers
                // cannot tell them apart from the result alone.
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
	}
}
