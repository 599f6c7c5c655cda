/*
 * Reads and writes rows of the AvisosHistoricos table, and reads AvisosTextos, mostly through
 * stored procedures and in three places through SQL text. Each method that touches the database
 * gets its command from the base class and runs it. Its finally block then calls closeConnection,
 * closeCmd, closeDataReader for reads, and checkOK. Failures go to setError with _message and
 * become a sentinel: -1 for writes, an empty or partly filled list for list reads, and null or
 * false for single-row reads. Every entity read goes through loadAvisosHistoricos, so every read
 * procedure must return the full column set.
 */
using System;
using System.Collections.Generic;
using Privenex.Persistence.Connection;
using System.Data.SqlClient;
using System.Data;
using Privenex.Zaltano.DAL.Entities;
using Privenex.Util.Crud;
using Privenex.Util.Log;
namespace Privenex.Zaltano.DAL.DA
{
	/// <summary>
	/// Relies on DaoBase for getSqlCommandSP, getSqlCommandText, _message, Logger and the close and
	/// check helpers used in every finally block.
	/// </summary>
	public class AvisosHistoricosDA : DaoBase
	{
        public int insert(AvisosHistoricos avisoshistoricos)
        {
            SqlCommand cmd = null;
            
            try
            {
                cmd = getSqlCommandSP("sp_AvisosHistoricosInsert");
                // Output parameter: after ExecuteNonQuery it holds the id the procedure assigned,
                // which is read below.
                SqlParameter outParm = cmd.Parameters.Add("@id", SqlDbType.Int);
                outParm.Direction = ParameterDirection.Output;

                cmd.Parameters.AddWithValue("@id_de_subitem", avisoshistoricos.id_de_subitem);
                cmd.Parameters.AddWithValue("@Interno", avisoshistoricos.Interno);
                cmd.Parameters.AddWithValue("@identificador_externo", avisoshistoricos.identificador_externo);
                cmd.Parameters.AddWithValue("@COD_aviso", avisoshistoricos.COD_aviso);
                cmd.Parameters.AddWithValue("@Descripcion_aviso", avisoshistoricos.Descripcion_aviso);
                cmd.Parameters.AddWithValue("@CodCatalogo_de_subItem", avisoshistoricos.CodCatalogo_de_subItem);
                cmd.Parameters.AddWithValue("@CodArticulo_de_subItem", avisoshistoricos.CodArticulo_de_subItem);
                cmd.Parameters.AddWithValue("@PA_de_subItem", avisoshistoricos.PA_de_subItem);
                cmd.Parameters.AddWithValue("@Nro_de_Item", avisoshistoricos.Nro_de_Item);
                cmd.Parameters.AddWithValue("@FechaCreado", avisoshistoricos.FechaCreado);
                cmd.Parameters.AddWithValue("@FechaModificado", avisoshistoricos.FechaModificado);
                cmd.Parameters.AddWithValue("@SolicitudInformacion", avisoshistoricos.SolicitudInformacion);
                cmd.Parameters.AddWithValue("@RespuestaInformacion", avisoshistoricos.RespuestaInformacion);
                cmd.Parameters.AddWithValue("@EnviadaFirma", avisoshistoricos.EnviadaFirma);
                cmd.Parameters.AddWithValue("@RecibidaFirmada", avisoshistoricos.RecibidaFirmada);
                cmd.Parameters.AddWithValue("@Presentada", avisoshistoricos.Presentada);
                cmd.Parameters.AddWithValue("@Intervenida", avisoshistoricos.Intervenida);
                cmd.Parameters.AddWithValue("@factura_nro", avisoshistoricos.Factura_nro);
                cmd.Parameters.AddWithValue("@EnvioCatalogo", avisoshistoricos.EnvioCatalogo);
                cmd.Parameters.AddWithValue("@ReciboCatalogo", avisoshistoricos.ReciboCatalogo);
                cmd.Parameters.AddWithValue("@Estado", avisoshistoricos.Estado);
                // AddWithValue with a null C# value leaves Value null, and ADO.NET does not send
                // such a parameter as SQL NULL. Replacing it with DBNull.Value passes NULL for
                // unset strings and dates. This loop must therefore come after every AddWithValue
                // call.
                foreach (SqlParameter parameter in cmd.Parameters)
                    if (parameter.Value == null) parameter.Value = DBNull.Value;

                // Receives the procedure's RETURN code, which decides success below.
                SqlParameter p = cmd.Parameters.Add("@Return", SqlDbType.Int);
                p.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();

                // Any positive code counts as failure. For example, RETURN 1 logs and yields -1
                // without reading @id, while RETURN 0 goes on to read the id.
                if (Convert.ToInt32(p.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                // Convert.ToInt32 throws on DBNull, so a procedure that leaves @id unset ends in
                // the catch and the method returns -1.
                avisoshistoricos.id = Convert.ToInt32(outParm.Value);

                return avisoshistoricos.id;
            }
            catch(Exception ex)
            {
                setError(ex,_message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;                        
        }

        /// <summary>
        /// Builds an UPDATE whose SET list holds Estado plus only those date fields that are
        /// non-null on avisoshistoricos, so null dates leave stored values untouched. Only rows
        /// whose Estado is not CONFORME are touched. The flags narrow them further by invoice
        /// number, PA_de_subItem or both; with both flags false, every such row in the table is
        /// updated. Returns the affected row count, or -1 on exception.
        /// </summary>
        public int updateFechasXCriterio(Boolean aplicaAtodaLaFactura, Boolean aplicaACodigoDeArticulo, AvisosHistoricos avisoshistoricos)
        {
            SqlCommand cmd = null;
            string sql = "";
            try
            {
                // Estado is always appended, so the SET list is never empty. Every fragment ends
                // in a comma, which the Substring below strips from the last one.
                sql = " [Estado] = @Estado, ";

                if (avisoshistoricos.SolicitudInformacion != null)
                {
                    sql += " [SolicitudInformacion] = @SolicitudInformacion ,";
                }
                if (avisoshistoricos.RespuestaInformacion != null)
                {
                    sql += " [RespuestaInformacion] = @RespuestaInformacion ,";
                }
                if (avisoshistoricos.EnviadaFirma != null)
                {
                    sql += " [EnviadaFirma] = @EnviadaFirma ,";
                }
                if (avisoshistoricos.RecibidaFirmada != null)
                {
                    sql += " [RecibidaFirmada] = @RecibidaFirmada ,";
                }                        
                if (avisoshistoricos.EnvioCatalogo != null)
                {
                    sql += " [EnvioCatalogo] = @EnvioCatalogo ,";
                }
                if (avisoshistoricos.ReciboCatalogo != null)
                {
                    sql += " [ReciboCatalogo] = @ReciboCatalogo ,";
                }
                if (avisoshistoricos.Presentada != null)
                {
                    sql += " [Presentada] = @Presentada ,";
                }
                if (avisoshistoricos.Intervenida != null)
                {
                    sql += " [Intervenida] = @Intervenida ,";
                }
                                

                string SQLpar = "";

                if (sql.Length > 0) { 

                    // Drops the leading space and the trailing comma. Example: " [Estado] =
                    // @Estado, " (21 chars) becomes "[Estado] = @Estado" once Substring(1, 18)
                    // removes the first char and the last two.
                    SQLpar = sql.Substring(1, sql.Length - 3);

                    // isnull maps a NULL Estado to 'NOCONFORME', so rows with no state are updated
                    // too; only rows already CONFORME are excluded. Example with
                    // aplicaAtodaLaFactura true and only SolicitudInformacion set: SET [Estado] =
                    // @Estado,  [SolicitudInformacion] = @SolicitudInformacion WHERE (...) AND
                    // [factura_nro] = @factura_nro.
                    sql = "UPDATE [dbo].[AvisosHistoricos]  SET " + SQLpar + " WHERE (isnull(Estado, 'NOCONFORME') <> 'CONFORME') ";
                    if (aplicaAtodaLaFactura == true)
                    {
                        sql += " AND [factura_nro] = @factura_nro  ";
                    }
                    if (aplicaACodigoDeArticulo == true)
                    {
                        sql += " AND PA_de_subItem = @PA_de_subItem ";
                    }

                    // Logs only the statement text; parameter values are not part of it.
                    MyLog.getLog().Debug(sql);
                    cmd = getSqlCommandText(sql);                    

                    // Each parameter below is added under the same test that put its placeholder
                    // into the SET or WHERE text. A placeholder without a matching parameter makes
                    // the command fail, so the two sequences must change together.
                    cmd.Parameters.AddWithValue("@Estado", avisoshistoricos.Estado);
                
                    if (avisoshistoricos.SolicitudInformacion != null)
                    {
                        // .Value unwraps the nullable date, which the enclosing test has shown to
                        // be non-null.
                        cmd.Parameters.AddWithValue("@SolicitudInformacion", avisoshistoricos.SolicitudInformacion.Value);
                    }
                    if (avisoshistoricos.RespuestaInformacion != null)
                    {
                        cmd.Parameters.AddWithValue("@RespuestaInformacion", avisoshistoricos.RespuestaInformacion.Value);
                    }
                    if (avisoshistoricos.EnviadaFirma != null)
                    {
                        cmd.Parameters.AddWithValue("@EnviadaFirma", avisoshistoricos.EnviadaFirma.Value);
                    }
                    if (avisoshistoricos.RecibidaFirmada != null)
                    {
                        cmd.Parameters.AddWithValue("@RecibidaFirmada", avisoshistoricos.RecibidaFirmada.Value);
                    }                    
                    if (avisoshistoricos.EnvioCatalogo != null)
                    {
                        cmd.Parameters.AddWithValue("@EnvioCatalogo", avisoshistoricos.EnvioCatalogo);
                    }
                    if (avisoshistoricos.ReciboCatalogo != null)
                    {
                        cmd.Parameters.AddWithValue("@ReciboCatalogo", avisoshistoricos.ReciboCatalogo.Value);
                    }
                    if (avisoshistoricos.Presentada != null)
                    {
                        cmd.Parameters.AddWithValue("@Presentada", avisoshistoricos.Presentada);
                    }
                    if (avisoshistoricos.Intervenida != null)
                    {
                        cmd.Parameters.AddWithValue("@Intervenida", avisoshistoricos.Intervenida.Value);
                    }
                    // The filter parameters follow the same flags that appended their AND clauses
                    // above.
                    if (aplicaAtodaLaFactura == true)
                    {
                        cmd.Parameters.AddWithValue("@factura_nro", avisoshistoricos.Factura_nro);
                    }
                    if (aplicaACodigoDeArticulo == true)
                    {
                        cmd.Parameters.AddWithValue("@PA_de_subItem", avisoshistoricos.PA_de_subItem);
                    }

                    
                    // Returns the number of rows changed, which is 0 when no non-CONFORME row
                    // matches the filters.
                    return cmd.ExecuteNonQuery();
                }


                return -1;

            }
            catch (Exception ex)
            {
                // After recording the error, control passes through the finally block to the final
                // return -1.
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

        /// <summary>
        /// Sends every field of the entity, Comentarios included, to sp_AvisosHistoricosUpdate for
        /// the row with the given id. Fields left null are passed as SQL NULL by the loop below,
        /// unlike updateFechasXCriterio, which skips them. Returns ExecuteNonQuery's count, which
        /// is also -1 when the procedure suppresses row counts, or -1 on exception.
        /// </summary>
        public int update(AvisosHistoricos avisoshistoricos)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_AvisosHistoricosUpdate");
                cmd.Parameters.AddWithValue("@id", avisoshistoricos.id);
                cmd.Parameters.AddWithValue("@id_de_subitem", avisoshistoricos.id_de_subitem);
                cmd.Parameters.AddWithValue("@Interno", avisoshistoricos.Interno);
                cmd.Parameters.AddWithValue("@identificador_externo", avisoshistoricos.identificador_externo);
                cmd.Parameters.AddWithValue("@COD_aviso", avisoshistoricos.COD_aviso);
                cmd.Parameters.AddWithValue("@Descripcion_aviso", avisoshistoricos.Descripcion_aviso);
                cmd.Parameters.AddWithValue("@CodCatalogo_de_subItem", avisoshistoricos.CodCatalogo_de_subItem);
                cmd.Parameters.AddWithValue("@CodArticulo_de_subItem", avisoshistoricos.CodArticulo_de_subItem);
                cmd.Parameters.AddWithValue("@PA_de_subItem", avisoshistoricos.PA_de_subItem);
                cmd.Parameters.AddWithValue("@Nro_de_Item", avisoshistoricos.Nro_de_Item);
                cmd.Parameters.AddWithValue("@FechaCreado", avisoshistoricos.FechaCreado);
                cmd.Parameters.AddWithValue("@FechaModificado", avisoshistoricos.FechaModificado);
                cmd.Parameters.AddWithValue("@SolicitudInformacion", avisoshistoricos.SolicitudInformacion);
                cmd.Parameters.AddWithValue("@RespuestaInformacion", avisoshistoricos.RespuestaInformacion);
                cmd.Parameters.AddWithValue("@EnviadaFirma", avisoshistoricos.EnviadaFirma);
                cmd.Parameters.AddWithValue("@RecibidaFirmada", avisoshistoricos.RecibidaFirmada);
                cmd.Parameters.AddWithValue("@Presentada", avisoshistoricos.Presentada);
                cmd.Parameters.AddWithValue("@Intervenida", avisoshistoricos.Intervenida);
                cmd.Parameters.AddWithValue("@Comentarios", avisoshistoricos.Comentarios);
                cmd.Parameters.AddWithValue("@factura_nro", avisoshistoricos.Factura_nro);
                cmd.Parameters.AddWithValue("@EnvioCatalogo", avisoshistoricos.EnvioCatalogo);
                cmd.Parameters.AddWithValue("@ReciboCatalogo", avisoshistoricos.ReciboCatalogo);
                cmd.Parameters.AddWithValue("@Estado", avisoshistoricos.Estado);
                foreach (SqlParameter parameter in cmd.Parameters)
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                return cmd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                setError(ex,_message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;                        
        }

        public List<AvisosHistoricos> selectBy(ICRUD form)
        {
            if(form==null)
            {
                return selectAll();
            }
            
            if(form.getID()==-1 && form.getID2()==-1)
            {
                return selectAll();
            }

            return selectAll();
        }

        public static List<AvisosHistoricos> selectBy(int id1,int id2)
        {
            return null;
        }

        /// <summary>
        /// Deletes every AvisosHistoricos row carrying the given invoice number in one statement.
        /// Returns how many rows went: 0 when none matched, -1 on an exception. The finally block
        /// still runs after the return in the catch.
        /// </summary>
        public int deleteHistoricosPorFactura(string factura)
        {
            SqlCommand cmd = null;
            try
            {

                cmd = getSqlCommandText("Delete from AvisosHistoricos where factura_nro = @factura_nro ");
                cmd.Parameters.AddWithValue("@factura_nro", factura);
                return cmd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                setError(ex,_message);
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
        /// Reads all id and texto pairs from AvisosTextos. If reading fails partway, the rows read
        /// so far are returned, so an empty list can mean either no rows or an immediate failure.
        /// </summary>
        public List<AvisosTextos> selectAvisoTextos()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<AvisosTextos> list = new List<AvisosTextos>();            
                        
            try
            {
                cmd = getSqlCommandText("Select id, texto from AvisosTextos");
                dr = cmd.ExecuteReader();

                while(dr.Read())
                {
                    AvisosTextos               avistext       = new AvisosTextos();   
                    // Neither column is checked for DBNull. Convert.ToInt32 throws on a NULL id
                    // and ends the loop through the catch, while a NULL texto becomes an empty
                    // string through ToString.
                    avistext.Id                                 = Convert.ToInt32(dr["id"]);
                    avistext.Texto                              = dr["texto"].ToString();
                    list.Add                                    (avistext);
                }
                return list;
            }
            catch(Exception ex)
            {
                setError(ex,_message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        /// <summary>
        /// Runs sp_AvisosHistoricosLoadSearch with one parameter per criterion on search and maps
        /// each returned row with loadAvisosHistoricos. Interno and identificador_externo are
        /// passed as they are. Every other criterion is sent as DBNull.Value when null, and the
        /// procedure decides what a NULL criterion means. On exception, the list read so far is
        /// returned.
        /// </summary>
        public List<AvisosHistoricos> selectSearch(AvisosHistoricosSearch search)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<AvisosHistoricos> list = new List<AvisosHistoricos>();            
                        
            try
            {
                cmd = getSqlCommandSP("sp_AvisosHistoricosLoadSearch");
                cmd.Parameters.AddWithValue("@Interno", search.Interno);
                cmd.Parameters.AddWithValue("@identificador_externo", search.identificador_externo);

                // The null check is needed because AddWithValue with a null value would leave the
                // parameter unsent; for example, a null FechaCreadoDesde goes out as SQL NULL.
                if (search.FechaCreadoDesde == null)
                {
                    cmd.Parameters.AddWithValue("@FechaCreadoDesde", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@FechaCreadoDesde", search.FechaCreadoDesde);
                }

                if (search.FechaCreadoHasta == null)
                {
                    cmd.Parameters.AddWithValue("@FechaCreadoHasta", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@FechaCreadoHasta", search.FechaCreadoHasta);
                }

                if (search.SolicitudInformacion == null)
                {
                    cmd.Parameters.AddWithValue("@SolicitudInformacion", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@SolicitudInformacion", search.SolicitudInformacion);
                }
                if (search.RespuestaInformacion == null)
                {
                    cmd.Parameters.AddWithValue("@RespuestaInformacion", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@RespuestaInformacion", search.RespuestaInformacion);
                }
                if (search.EnviadaFirma == null)
                {
                    cmd.Parameters.AddWithValue("@EnviadaFirma", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@EnviadaFirma", search.EnviadaFirma);
                }
                if (search.RecibidaFirmada == null)
                {
                    cmd.Parameters.AddWithValue("@RecibidaFirmada", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@RecibidaFirmada", search.RecibidaFirmada);
                }
                if (search.Presentada == null)
                {
                    cmd.Parameters.AddWithValue("@Presentada", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Presentada", search.Presentada);
                }
                if (search.Intervenida == null)
                {
                    cmd.Parameters.AddWithValue("@Intervenida", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Intervenida", search.Intervenida);
                }
                if (search.Factura_nro == null)
                {
                    cmd.Parameters.AddWithValue("@factura_nro", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@factura_nro", search.Factura_nro);
                }

                // The result set must contain every column name loadAvisosHistoricos reads.
                // Otherwise the indexer throws, and only the rows mapped before that are returned.
                dr = cmd.ExecuteReader();

                while(dr.Read())
                {
                    AvisosHistoricos avisoshistoricos      = loadAvisosHistoricos(dr);                                                       
                    list.Add(avisoshistoricos);
                }
                return list;
            }
            catch(Exception ex)
            {
                setError(ex,_message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        /// <summary>
        /// Loads every row through sp_AvisosHistoricosLoadAll. On exception, the rows mapped before
        /// the failure are returned, so the result is never null.
        /// </summary>
        public List<AvisosHistoricos> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<AvisosHistoricos> list = new List<AvisosHistoricos>();            
                        
            try
            {
                cmd = getSqlCommandSP("sp_AvisosHistoricosLoadAll");
                dr = cmd.ExecuteReader();

                while(dr.Read())
                {
                    AvisosHistoricos           avisoshistoricos   = loadAvisosHistoricos(dr);
                    list.Add(avisoshistoricos);
                }
                return list;
            }
            catch(Exception ex)
            {
                setError(ex,_message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }


        /// <summary>
        /// Removes the row with the given id through sp_AvisosHistoricosDelete. Returns
        /// ExecuteNonQuery's count, or -1 on exception.
        /// </summary>
        public  int deleteById(int id)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_AvisosHistoricosDelete");
                cmd.Parameters.AddWithValue("@id", id);
                return cmd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                setError(ex,_message);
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
        /// Uses the same procedure and results as deleteById, taking only the id from the entity. A
        /// null argument throws inside the try and yields -1.
        /// </summary>
        public  int delete(AvisosHistoricos avisoshistoricos)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_AvisosHistoricosDelete");
                cmd.Parameters.AddWithValue("@id", avisoshistoricos.id);
                return cmd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                setError(ex,_message);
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
        /// Maps the first row of sp_AvisosHistoricosLoadByPrimaryKey to an entity. Returns null
        /// both when no row matches and when an exception occurs. The entity is fully built before
        /// the finally block closes the reader.
        /// </summary>
        public  AvisosHistoricos selectById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_AvisosHistoricosLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@id", id);
                dr = cmd.ExecuteReader();

                if(dr.Read())
                {
                    return loadAvisosHistoricos(dr);
                }
                return null;
            }
            catch(Exception ex)
            {
                setError(ex,_message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }    

    	
        /// <summary>
        /// Runs the same primary-key procedure as selectById but only tests whether a first row
        /// exists, without mapping it. False covers both a missing row and an error.
        /// </summary>
        public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_AvisosHistoricosLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@id", id);
                dr = cmd.ExecuteReader();
                if(dr.Read())
                {
                    return true;                                                          
                }
                return false;
            }
            catch(Exception ex)
            {
                setError(ex,_message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }    

        /// <summary>
        /// Maps the current reader row to a new entity column by column, skipping DBNull columns so
        /// those properties keep the entity's defaults. The indexer throws if a column name is
        /// absent from the result set. Every procedure whose rows pass through here must therefore
        /// return all 23 columns, Comentarios included.
        /// </summary>
        public AvisosHistoricos loadAvisosHistoricos(SqlDataReader dr)
        {
            AvisosHistoricos avisoshistoricos = new AvisosHistoricos();
        	
			// Convert.ToInt32 and Convert.ToDateTime throw on DBNull, which is why each column is
			// tested before it is converted.
			if(!Convert.IsDBNull(dr["id"]))
			{	
            	avisoshistoricos.id = Convert.ToInt32(dr["id"]);
			}	
			if(!Convert.IsDBNull(dr["id_de_subitem"]))
			{	
            	avisoshistoricos.id_de_subitem = Convert.ToInt32(dr["id_de_subitem"]);
			}	
			if(!Convert.IsDBNull(dr["Interno"]))
			{	
            	// Text columns go through ToString, so a numeric column still maps; for example,
            	// an Interno of 42 becomes "42".
            	avisoshistoricos.Interno = dr["Interno"].ToString();
			}	
			if(!Convert.IsDBNull(dr["identificador_externo"]))
			{	
            	avisoshistoricos.identificador_externo = dr["identificador_externo"].ToString();
			}	
			if(!Convert.IsDBNull(dr["COD_aviso"]))
			{	
            	avisoshistoricos.COD_aviso = dr["COD_aviso"].ToString();
			}	
			if(!Convert.IsDBNull(dr["Descripcion_aviso"]))
			{	
            	avisoshistoricos.Descripcion_aviso = dr["Descripcion_aviso"].ToString();
			}	
			if(!Convert.IsDBNull(dr["CodCatalogo_de_subItem"]))
			{	
            	avisoshistoricos.CodCatalogo_de_subItem = dr["CodCatalogo_de_subItem"].ToString();
			}	
			if(!Convert.IsDBNull(dr["CodArticulo_de_subItem"]))
			{	
            	avisoshistoricos.CodArticulo_de_subItem = dr["CodArticulo_de_subItem"].ToString();
			}	
			if(!Convert.IsDBNull(dr["PA_de_subItem"]))
			{	
            	avisoshistoricos.PA_de_subItem = dr["PA_de_subItem"].ToString();
			}	
			if(!Convert.IsDBNull(dr["Nro_de_Item"]))
			{	
            	avisoshistoricos.Nro_de_Item = dr["Nro_de_Item"].ToString();
			}	
			if(!Convert.IsDBNull(dr["FechaCreado"]))
			{	
            	// A date column holding text would be parsed by Convert.ToDateTime using the
            	// current culture.
            	avisoshistoricos.FechaCreado = Convert.ToDateTime(dr["FechaCreado"]);
			}	
			if(!Convert.IsDBNull(dr["FechaModificado"]))
			{	
            	avisoshistoricos.FechaModificado = Convert.ToDateTime(dr["FechaModificado"]);
			}	
			if(!Convert.IsDBNull(dr["SolicitudInformacion"]))
			{	
            	avisoshistoricos.SolicitudInformacion = Convert.ToDateTime(dr["SolicitudInformacion"]);
			}	
			if(!Convert.IsDBNull(dr["RespuestaInformacion"]))
			{	
            	avisoshistoricos.RespuestaInformacion = Convert.ToDateTime(dr["RespuestaInformacion"]);
			}	
			if(!Convert.IsDBNull(dr["EnviadaFirma"]))
			{	
            	avisoshistoricos.EnviadaFirma = Convert.ToDateTime(dr["EnviadaFirma"]);
			}	
			if(!Convert.IsDBNull(dr["RecibidaFirmada"]))
			{	
            	avisoshistoricos.RecibidaFirmada = Convert.ToDateTime(dr["RecibidaFirmada"]);
			}	
			if(!Convert.IsDBNull(dr["Presentada"]))
			{	
            	avisoshistoricos.Presentada = Convert.ToDateTime(dr["Presentada"]);
			}	
			if(!Convert.IsDBNull(dr["Intervenida"]))
			{	
            	avisoshistoricos.Intervenida = Convert.ToDateTime(dr["Intervenida"]);
			}	
			if(!Convert.IsDBNull(dr["Comentarios"]))
			{	
            	avisoshistoricos.Comentarios = dr["Comentarios"].ToString();
			}	
			if(!Convert.IsDBNull(dr["factura_nro"]))
			{	
            	// The column is factura_nro while the property is Factura_nro, the same pairing
            	// the @factura_nro parameters use.
            	avisoshistoricos.Factura_nro = dr["factura_nro"].ToString();
			}	
			if(!Convert.IsDBNull(dr["EnvioCatalogo"]))
			{	
            	avisoshistoricos.EnvioCatalogo = Convert.ToDateTime(dr["EnvioCatalogo"]);
			}	
			if(!Convert.IsDBNull(dr["ReciboCatalogo"]))
			{	
            	avisoshistoricos.ReciboCatalogo = Convert.ToDateTime(dr["ReciboCatalogo"]);
			}	
			if(!Convert.IsDBNull(dr["Estado"]))
			{	
            	avisoshistoricos.Estado = dr["Estado"].ToString();
			}	

            return avisoshistoricos;
        }    
    }
}
