/*
 * Reads, deletes and searches customs operation tracking rows in SQL Server, and turns each result
 * row into an entity through one of two column mappers: loadSeguimientoOperaciones for full rows
 * and loadSeguimientoOperacionesSimple for the reduced search. The load, delete and filter methods
 * take a command from the inherited DaoBase helpers and report failures through setError with the
 * inherited _message. In finally they call closeConnection, closeCmd, closeDataReader where a
 * reader exists, and then checkOK. The search methods log failures through MyLog and return null
 * instead. SearchByActivas and SearchByFinalizadas set listaoperaciones on the caller's Search,
 * then go through SearchBy to SearchByCompleta.
 */
using System;
using System.Collections.Generic;
using Privenex.Persistence.Connection;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA
{   
    /// <summary>
    /// Data access for customs operation tracking rows. Most methods take their connection and
    /// command from DaoBase and release them in finally. The search methods open their own
    /// connection from Configuracion.Connection and dispose it with using.
    /// </summary>
    public class SeguimientoOperacionesDA : DaoBase
    {
                /// <summary>
                /// Returns every row from sp_SeguimientoOperacionesLoadAll mapped with the full
                /// loader. On error the failure goes to setError and the list is returned as built
                /// so far. It is empty if the procedure failed, and partial if a row failed to map.
                /// Callers cannot tell an error from an empty table by the return value alone.
                /// </summary>
                public List<SeguimientoOperaciones> selectAll()
        {
            // Both locals start as null because the finally block reads them. C# requires them to
            // be definitely assigned there, and getSqlCommandSP or ExecuteReader can throw before
            // either gets a real value.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // The list is created before the try so the catch can return it. For example, if the
            // procedure returns five rows and the third fails to map, the catch returns a list
            // holding the first two, with nothing to mark it as incomplete.
            List<SeguimientoOperaciones> liSeguimientoOperaciones = new List<SeguimientoOperaciones>();

            try
            {
                // The load-all procedure is called with no parameters, so the command runs exactly
                // as getSqlCommandSP returns it.
                cmd = getSqlCommandSP("sp_SeguimientoOperacionesLoadAll");
                dr = cmd.ExecuteReader();

                // Read advances one row per call and returns false after the last row. A procedure
                // that returns no rows leaves the loop at once with an empty list.
                while (dr.Read())
                {
                    SeguimientoOperaciones unSeguimientoOperaciones = loadSeguimientoOperaciones(dr); 
                    liSeguimientoOperaciones.Add(unSeguimientoOperaciones);
                }
                return liSeguimientoOperaciones;
            }
            catch (Exception e)
            {
                // The exception goes no further: setError receives it together with the inherited
                // _message field, and the method returns normally. A caller never sees the
                // exception itself.
                setError(e, _message);
                return liSeguimientoOperaciones;
            }
            finally
            {
                // Cleanup runs on both the success and the error path. checkOK comes last so it
                // sees the state after setError has run.
                closeConnection();
                // The command is released after the connection, and the reader last. Each helper
                // receives the local as it stands, which is still null if the try failed before
                // assigning it.
                closeCmd(cmd);
                closeDataReader(dr);
                 checkOK();
            }
        }                public int deleteById(int id)
        {
            // Deletes through sp_SeguimientoOperacionesDelete by key. It returns the
            // ExecuteNonQuery count, or -1 after setError when anything in the try throws. No
            // reader is involved, so only the connection and command are released in finally.
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperacionesDelete");
                // AddWithValue infers the SQL type from the C# int, so @Id goes as an int. An id
                // of 42 sends 42 whether or not such a row exists.
                cmd.Parameters.AddWithValue("@Id", id);
                
                // The value is the number of rows the procedure reports as affected, so its
                // meaning follows the procedure body. An id with no row is not an error here and
                // does not reach the catch.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                setError(e, _message);
                // -1 is the failure signal for callers; the exception stops at setError and is not
                // rethrown.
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
        /// Same procedure and return convention as deleteById. Only the entity's Id is sent, so the
        /// other fields of the argument play no part in which row is removed. A null argument
        /// throws inside the try and comes back as -1.
        /// </summary>
        public int delete(SeguimientoOperaciones seguimientooperaciones)
        {
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperacionesDelete");
                // Only Id is read from the argument. An entity whose Id was never set sends
                // whatever default that property holds.
                cmd.Parameters.AddWithValue("@Id", seguimientooperaciones.Id);
                
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                setError(e, _message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }                         public SeguimientoOperaciones selectById(int id)
        {
            // Returns the mapped row for the key, or null both when no row comes back and when
            // something throws. The two null cases differ only in whether setError was called.
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperacionesLoadByPrimaryKey");
                // The key is bound as an int parameter, in the same way as in deleteById.
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();

                // A single Read is enough because the lookup is by primary key; any further rows
                // would be ignored.
                if (dr.Read())
                {
                    // Returning from inside the try still runs finally, so the reader and
                    // connection are closed before the caller receives the entity. The mapper has
                    // already assigned every column's value to a property, so the entity does not
                    // use the reader after that.
                    return loadSeguimientoOperaciones(dr);
                }
                return null;
            }
            catch (Exception e)
            {
                setError(e, _message);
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
        /// Maps the narrower column set returned by the reduced search into
        /// SeguimientoOperacionesReducida. Every column named here must be present in the result
        /// set: indexing a SqlDataReader by a missing name throws IndexOutOfRangeException. That
        /// exception would abort the whole read loop of the caller.
        /// </summary>
        public SeguimientoOperacionesReducida loadSeguimientoOperacionesSimple(SqlDataReader dr)
        {
            // SearchBySimple is the only method in this class that uses this mapper. Properties
            // for columns this mapper does not read keep whatever value a new
            // SeguimientoOperacionesReducida starts with.
            SeguimientoOperacionesReducida seguimientooperaciones = new SeguimientoOperacionesReducida();

            // Each column is checked for DBNull before conversion. A NULL value leaves the
            // property at its default instead of throwing in Convert.
            if (!Convert.IsDBNull(dr["Id"]))
            {
                // Convert.ToInt32 accepts any integral column value that fits. A bigint above
                // 2147483647 throws OverflowException and ends the caller's read loop.
                seguimientooperaciones.Id = Convert.ToInt32(dr["Id"]);
            }

            if (!Convert.IsDBNull(dr["Carpeta"]))
            {
                // ToString on a character column gives the stored text. On a non-character column
                // it gives that value's default string form, so a numeric column holding 1500
                // would arrive as "1500".
                seguimientooperaciones.Carpeta = dr["Carpeta"].ToString();
            }

            if (!Convert.IsDBNull(dr["Despachante"]))
            {
                seguimientooperaciones.Despachante = dr["Despachante"].ToString();
            }

            if (!Convert.IsDBNull(dr["Cliente"]))
            {
                seguimientooperaciones.Cliente = dr["Cliente"].ToString();
            }

            if (!Convert.IsDBNull(dr["eMail"]))
            {
                seguimientooperaciones.eMail = dr["eMail"].ToString();
            }

            if (!Convert.IsDBNull(dr["Cuit"]))
            {
                seguimientooperaciones.Cuit = dr["Cuit"].ToString();
            }

            if (!Convert.IsDBNull(dr["VendedorComprador"]))
            {
                seguimientooperaciones.VendedorComprador = dr["VendedorComprador"].ToString();
            }

            if (!Convert.IsDBNull(dr["Mercaderia"]))
            {
                seguimientooperaciones.Mercaderia = dr["Mercaderia"].ToString();
            }

            if (!Convert.IsDBNull(dr["Descripcion"]))
            {
                seguimientooperaciones.Descripcion = dr["Descripcion"].ToString();
            }

            if (!Convert.IsDBNull(dr["Aduana"]))
            {
                seguimientooperaciones.Aduana = dr["Aduana"].ToString();
            }

            if (!Convert.IsDBNull(dr["DescripcionAduana"]))
            {
                seguimientooperaciones.DescripcionAduana = dr["DescripcionAduana"].ToString();
            }

            if (!Convert.IsDBNull(dr["Contacto"]))
            {
                seguimientooperaciones.Contacto = dr["Contacto"].ToString();
            }

            if (!Convert.IsDBNull(dr["Telefono"]))
            {
                seguimientooperaciones.Telefono = dr["Telefono"].ToString();
            }

            // Monetary and rate columns go through Convert.ToDecimal. The database type must be
            // convertible to decimal, or the row fails to map.
            if (!Convert.IsDBNull(dr["Costos"]))
            {
                // Only the currency columns themselves are read here. Description columns such as
                // DivisasCostosDescripcion are mapped by the full loader alone.
                seguimientooperaciones.Costos = Convert.ToDecimal(dr["Costos"]);
            }

            if (!Convert.IsDBNull(dr["DivisasCostos"]))
            {
                seguimientooperaciones.DivisasCostos = dr["DivisasCostos"].ToString();
            }

            // Each amount, its currency column and its PaseDolar column are checked for NULL
            // separately. An amount can therefore be set while its PaseDolar value stays at the
            // default.
            if (!Convert.IsDBNull(dr["PaseDolarCostos"]))
            {
                seguimientooperaciones.PaseDolarCostos = Convert.ToDecimal(dr["PaseDolarCostos"]);
            }

            if (!Convert.IsDBNull(dr["Seguro"]))
            {
                seguimientooperaciones.Seguro = Convert.ToDecimal(dr["Seguro"]);
            }

            if (!Convert.IsDBNull(dr["DivisasSeguro"]))
            {
                seguimientooperaciones.DivisasSeguro = dr["DivisasSeguro"].ToString();
            }

            if (!Convert.IsDBNull(dr["PaseDolarSeguro"]))
            {
                seguimientooperaciones.PaseDolarSeguro = Convert.ToDecimal(dr["PaseDolarSeguro"]);
            }

            if (!Convert.IsDBNull(dr["Flete"]))
            {
                seguimientooperaciones.Flete = Convert.ToDecimal(dr["Flete"]);
            }

            if (!Convert.IsDBNull(dr["DivisaFlete"]))
            {
                seguimientooperaciones.DivisaFlete = dr["DivisaFlete"].ToString();
            }

            if (!Convert.IsDBNull(dr["PaseDolarFlete"]))
            {
                seguimientooperaciones.PaseDolarFlete = Convert.ToDecimal(dr["PaseDolarFlete"]);
            }

            if (!Convert.IsDBNull(dr["BaseImponible"]))
            {
                seguimientooperaciones.BaseImponible = Convert.ToDecimal(dr["BaseImponible"]);
            }

            if (!Convert.IsDBNull(dr["BaseIva"]))
            {
                seguimientooperaciones.BaseIva = Convert.ToDecimal(dr["BaseIva"]);
            }

            if (!Convert.IsDBNull(dr["AjusteIncluir"]))
            {
                seguimientooperaciones.AjusteIncluir = Convert.ToDecimal(dr["AjusteIncluir"]);
            }

            if (!Convert.IsDBNull(dr["AjusteDeducir"]))
            {
                seguimientooperaciones.AjusteDeducir = Convert.ToDecimal(dr["AjusteDeducir"]);
            }

            if (!Convert.IsDBNull(dr["MedioTransporte"]))
            {
                seguimientooperaciones.MedioTransporte = dr["MedioTransporte"].ToString();
            }

            // Date columns are converted with Convert.ToDateTime. A NULL date keeps the property's
            // default value, so a missing date is not distinguishable from that default unless the
            // property is nullable.
            if (!Convert.IsDBNull(dr["FechaArribo"]))
            {
                seguimientooperaciones.FechaArribo = Convert.ToDateTime(dr["FechaArribo"]);
            }

            if (!Convert.IsDBNull(dr["Giro"]))
            {
                seguimientooperaciones.Giro = dr["Giro"].ToString();
            }

            if (!Convert.IsDBNull(dr["TipoDeCambio"]))
            {
                seguimientooperaciones.TipoDeCambio = Convert.ToDecimal(dr["TipoDeCambio"]);
            }

            if (!Convert.IsDBNull(dr["FechaCreacion"]))
            {
                seguimientooperaciones.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            }

            if (!Convert.IsDBNull(dr["FechaModificacion"]))
            {
                seguimientooperaciones.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
            }

            if (!Convert.IsDBNull(dr["NroDocTransporte"]))
            {
                seguimientooperaciones.NroDocTransporte = dr["NroDocTransporte"].ToString();
            }

            if (!Convert.IsDBNull(dr["NombreTransporte"]))
            {
                seguimientooperaciones.NombreTransporte = dr["NombreTransporte"].ToString();
            }

            if (!Convert.IsDBNull(dr["NroOrdenCompra"]))
            {
                seguimientooperaciones.NroOrdenCompra = dr["NroOrdenCompra"].ToString();
            }

            if (!Convert.IsDBNull(dr["NroReferencia"]))
            {
                seguimientooperaciones.NroReferencia = dr["NroReferencia"].ToString();
            }

            if (!Convert.IsDBNull(dr["ComentarioCancelacion"]))
            {
                seguimientooperaciones.ComentarioCancelacion = dr["ComentarioCancelacion"].ToString();
            }

            if (!Convert.IsDBNull(dr["VuestraReferencia"]))
            {
                seguimientooperaciones.VuestraReferencia = dr["VuestraReferencia"].ToString();
            }

            if (!Convert.IsDBNull(dr["DatosTransporte"]))
            {
                seguimientooperaciones.DatosTransporte = dr["DatosTransporte"].ToString();
            }

            if (!Convert.IsDBNull(dr["RazonSocial"]))
            {
                seguimientooperaciones.RazonSocial = dr["RazonSocial"].ToString();
            }

            if (!Convert.IsDBNull(dr["ServicioNombre"]))
            {
                seguimientooperaciones.ServicioNombre = dr["ServicioNombre"].ToString();
            }

            if (!Convert.IsDBNull(dr["SubRegimen"]))
            {
                seguimientooperaciones.SubRegimen = dr["SubRegimen"].ToString();
            }

            if (!Convert.IsDBNull(dr["SubRegimenDescripcion"]))
            {
                seguimientooperaciones.SubRegimenDescripcion = dr["SubRegimenDescripcion"].ToString();
            }

            if (!Convert.IsDBNull(dr["Despacho"]))
            {
                seguimientooperaciones.Despacho = dr["Despacho"].ToString();
            }

            if (!Convert.IsDBNull(dr["FechaOficializacion"]))
            {
                // FechaOficializacion and the text column Oficializado are mapped separately.
                // Nothing here keeps them consistent with each other.
                seguimientooperaciones.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
            }

            if (!Convert.IsDBNull(dr["Oficializado"]))
            {
                seguimientooperaciones.Oficializado = dr["Oficializado"].ToString();
            }


            // The entity is returned even when every column was NULL. A row of NULLs still
            // produces an object, not null.
            return seguimientooperaciones;
        }
        /// <summary>
        /// Full mapper used by every non-reduced query in this class. The result set of each
        /// caller, whether stored procedure or SELECT *, must expose every column read here,
        /// including the computed ones further down.
        /// </summary>
        public SeguimientoOperaciones loadSeguimientoOperaciones(SqlDataReader dr)
        {
            // Every column read by loadSeguimientoOperacionesSimple is also read here. On top of
            // those come the operation name and description, the origin and sale-condition
            // columns, the currency description columns, Via, the state columns and the computed
            // columns further down. The shared columns use the same conversions in both mappers.
            SeguimientoOperaciones seguimientooperaciones = new SeguimientoOperaciones();
           
            if (!Convert.IsDBNull(dr["Id"]))
            {
                seguimientooperaciones.Id = Convert.ToInt32(dr["Id"]);
            }
                        
            if (!Convert.IsDBNull(dr["Carpeta"]))
            {
                seguimientooperaciones.Carpeta = dr["Carpeta"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["NombreOperacion"]))
            {
                // NombreOperacion is one of the columns the reduced mapper does not read, so items
                // from SearchBySimple never carry it.
                seguimientooperaciones.NombreOperacion = dr["NombreOperacion"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["DescripcionOperacion"]))
            {
                seguimientooperaciones.DescripcionOperacion = dr["DescripcionOperacion"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["Despachante"]))
            {
                seguimientooperaciones.Despachante = dr["Despachante"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["Cliente"]))
            {
                seguimientooperaciones.Cliente = dr["Cliente"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["eMail"]))
            {
                seguimientooperaciones.eMail = dr["eMail"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["Cuit"]))
            {
                seguimientooperaciones.Cuit = dr["Cuit"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["VendedorComprador"]))
            {
                seguimientooperaciones.VendedorComprador = dr["VendedorComprador"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["Mercaderia"]))
            {
                seguimientooperaciones.Mercaderia = dr["Mercaderia"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["Descripcion"]))
            {
                seguimientooperaciones.Descripcion = dr["Descripcion"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["OrigenDestino"]))
            {
                seguimientooperaciones.OrigenDestino = dr["OrigenDestino"].ToString();
            }
                        
            // The column and property are both spelled OrigienDestinoDescripcion; renaming either
            // side alone breaks the mapping.
            if (!Convert.IsDBNull(dr["OrigienDestinoDescripcion"]))
            {
                seguimientooperaciones.OrigienDestinoDescripcion = dr["OrigienDestinoDescripcion"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["Aduana"]))
            {
                seguimientooperaciones.Aduana = dr["Aduana"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["DescripcionAduana"]))
            {
                seguimientooperaciones.DescripcionAduana = dr["DescripcionAduana"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["Contacto"]))
            {
                seguimientooperaciones.Contacto = dr["Contacto"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["Telefono"]))
            {
                seguimientooperaciones.Telefono = dr["Telefono"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["CondicionVenta"]))
            {
                // CondicionVenta and CondicionVentaDescripcion are checked one by one. Either can
                // be set while the other is NULL and left at its default.
                seguimientooperaciones.CondicionVenta = dr["CondicionVenta"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["CondicionVentaDescripcion"]))
            {
                seguimientooperaciones.CondicionVentaDescripcion = dr["CondicionVentaDescripcion"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["Costos"]))
            {
                seguimientooperaciones.Costos = Convert.ToDecimal(dr["Costos"]);
            }
                        
            if (!Convert.IsDBNull(dr["DivisasCostos"]))
            {
                seguimientooperaciones.DivisasCostos = dr["DivisasCostos"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["DivisasCostosDescripcion"]))
            {
                seguimientooperaciones.DivisasCostosDescripcion = dr["DivisasCostosDescripcion"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["PaseDolarCostos"]))
            {
                seguimientooperaciones.PaseDolarCostos = Convert.ToDecimal(dr["PaseDolarCostos"]);
            }
                        
            if (!Convert.IsDBNull(dr["Seguro"]))
            {
                seguimientooperaciones.Seguro = Convert.ToDecimal(dr["Seguro"]);
            }
                        
            if (!Convert.IsDBNull(dr["DivisasSeguro"]))
            {
                seguimientooperaciones.DivisasSeguro = dr["DivisasSeguro"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["DescripcionDivisasSeguro"]))
            {
                seguimientooperaciones.DescripcionDivisasSeguro = dr["DescripcionDivisasSeguro"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["PaseDolarSeguro"]))
            {
                seguimientooperaciones.PaseDolarSeguro = Convert.ToDecimal(dr["PaseDolarSeguro"]);
            }
                        
            if (!Convert.IsDBNull(dr["Flete"]))
            {
                seguimientooperaciones.Flete = Convert.ToDecimal(dr["Flete"]);
            }
                        
            if (!Convert.IsDBNull(dr["DivisaFlete"]))
            {
                seguimientooperaciones.DivisaFlete = dr["DivisaFlete"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["DivisaFleteDescripcion"]))
            {
                seguimientooperaciones.DivisaFleteDescripcion = dr["DivisaFleteDescripcion"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["PaseDolarFlete"]))
            {
                seguimientooperaciones.PaseDolarFlete = Convert.ToDecimal(dr["PaseDolarFlete"]);
            }
                        
            if (!Convert.IsDBNull(dr["BaseImponible"]))
            {
                seguimientooperaciones.BaseImponible = Convert.ToDecimal(dr["BaseImponible"]);
            }
                        
            if (!Convert.IsDBNull(dr["BaseIva"]))
            {
                seguimientooperaciones.BaseIva = Convert.ToDecimal(dr["BaseIva"]);
            }
                        
            if (!Convert.IsDBNull(dr["AjusteIncluir"]))
            {
                seguimientooperaciones.AjusteIncluir = Convert.ToDecimal(dr["AjusteIncluir"]);
            }
                        
            if (!Convert.IsDBNull(dr["AjusteDeducir"]))
            {
                seguimientooperaciones.AjusteDeducir = Convert.ToDecimal(dr["AjusteDeducir"]);
            }
                        
            if (!Convert.IsDBNull(dr["Via"]))
            {
                // Via is read only by this loader. The reduced mapper has MedioTransporte but not
                // Via.
                seguimientooperaciones.Via = dr["Via"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["MedioTransporte"]))
            {
                seguimientooperaciones.MedioTransporte = dr["MedioTransporte"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["FechaArribo"]))
            {
                seguimientooperaciones.FechaArribo = Convert.ToDateTime(dr["FechaArribo"]);
            }
                        
            if (!Convert.IsDBNull(dr["Giro"]))
            {
                seguimientooperaciones.Giro = dr["Giro"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["TipoDeCambio"]))
            {
                seguimientooperaciones.TipoDeCambio = Convert.ToDecimal(dr["TipoDeCambio"]);
            }
                        
            if (!Convert.IsDBNull(dr["FechaCreacion"]))
            {
                seguimientooperaciones.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            }
                        
            if (!Convert.IsDBNull(dr["FechaModificacion"]))
            {
                seguimientooperaciones.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
            }
                        
            if (!Convert.IsDBNull(dr["NroDocTransporte"]))
            {
                seguimientooperaciones.NroDocTransporte = dr["NroDocTransporte"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["NombreTransporte"]))
            {
                seguimientooperaciones.NombreTransporte = dr["NombreTransporte"].ToString();
            }

            if (!Convert.IsDBNull(dr["NroOrdenCompra"]))
            {
                seguimientooperaciones.NroOrdenCompra = dr["NroOrdenCompra"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["NroReferencia"]))
            {
                seguimientooperaciones.NroReferencia = dr["NroReferencia"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["EstadoOperacion"]))
            {
                // EstadoOperacion is mapped as text, while SelectAll passes its filter as the int
                // @EstadoOperacion. An integer column value of 3 would arrive here as "3".
                seguimientooperaciones.EstadoOperacion = dr["EstadoOperacion"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["SolapaLegajoActivo"]))
            {
                seguimientooperaciones.SolapaLegajoActivo = dr["SolapaLegajoActivo"].ToString();
            }
                        
            if (!Convert.IsDBNull(dr["ComentarioCancelacion"]))
            {
                seguimientooperaciones.ComentarioCancelacion = dr["ComentarioCancelacion"].ToString();
            }

            if (!Convert.IsDBNull(dr["VuestraReferencia"]))
            {
                seguimientooperaciones.VuestraReferencia = dr["VuestraReferencia"].ToString();
            }

            if (!Convert.IsDBNull(dr["DatosTransporte"]))
            {
                seguimientooperaciones.DatosTransporte = dr["DatosTransporte"].ToString();
            }

            if (!Convert.IsDBNull(dr["RazonSocial"]))
            {
                seguimientooperaciones.RazonSocial = dr["RazonSocial"].ToString();
            }

            if (!Convert.IsDBNull(dr["ServicioNombre"]))
            {
                seguimientooperaciones.ServicioNombre = dr["ServicioNombre"].ToString();
            }

            if (!Convert.IsDBNull(dr["SubRegimen"]))
            {
                seguimientooperaciones.SubRegimen = dr["SubRegimen"].ToString();
            }

            if (!Convert.IsDBNull(dr["SubRegimenDescripcion"]))
            {
                seguimientooperaciones.SubRegimenDescripcion = dr["SubRegimenDescripcion"].ToString();
            }

            if (!Convert.IsDBNull(dr["Despacho"]))
            {
                seguimientooperaciones.Despacho = dr["Despacho"].ToString();
            }

            if (!Convert.IsDBNull(dr["FechaOficializacion"]))
            {
                seguimientooperaciones.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
            }
            if (!Convert.IsDBNull(dr["EstadoDespacho"]))
            {
                seguimientooperaciones.EstadoDespacho = dr["EstadoDespacho"].ToString();
            }
            // Columns from here down include values computed per row, such as days remaining and
            // pending task counts. Plain SELECT * on the table only works if the table or view
            // supplies them too.
            if (!Convert.IsDBNull(dr["FechaVencimientoDjai"]))
            {
                seguimientooperaciones.FechaVencimientoDjai = Convert.ToDateTime(dr["FechaVencimientoDjai"]);
            }
            // Integer counts are converted with Convert.ToInt32. A value outside the Int32 range
            // throws OverflowException and the row fails to map.
            if (!Convert.IsDBNull(dr["DiasFaltanteVencimiento"]))
            {
                seguimientooperaciones.DiasFaltanteVencimiento = Convert.ToInt32(dr["DiasFaltanteVencimiento"]);
            }

            if (!Convert.IsDBNull(dr["Prorrogada"]))
            {
                seguimientooperaciones.Prorrogada = dr["Prorrogada"].ToString();
            }

            if (!Convert.IsDBNull(dr["Observaciones"]))
            {
                seguimientooperaciones.Observaciones = dr["Observaciones"].ToString();
            }

            if (!Convert.IsDBNull(dr["StockDisponible"]))
            {
                seguimientooperaciones.StockDisponible = dr["StockDisponible"].ToString();
            }

            if (!Convert.IsDBNull(dr["Canal"]))
            {
                seguimientooperaciones.Canal = dr["Canal"].ToString();
            }

            if (!Convert.IsDBNull(dr["Oficializado"]))
            {
                seguimientooperaciones.Oficializado = dr["Oficializado"].ToString();
            }

            if (!Convert.IsDBNull(dr["CantidadTareasPendientes"]))
            {
                // If CantidadTareasPendientes is a plain int property, a NULL count and a count of
                // zero both end up as 0.
                seguimientooperaciones.CantidadTareasPendientes = Convert.ToInt32(dr["CantidadTareasPendientes"]);
            }

            if (!Convert.IsDBNull(dr["UltimaTareaFinalizada"]))
            {
                seguimientooperaciones.UltimaTareaFinalizada = dr["UltimaTareaFinalizada"].ToString();
            }

            if (!Convert.IsDBNull(dr["Prioridad"]))
            {
                seguimientooperaciones.Prioridad = dr["Prioridad"].ToString();
            }

            if (!Convert.IsDBNull(dr["FechaVencimientoForzoso"]))
            {
                seguimientooperaciones.FechaVencimientoForzoso = Convert.ToDateTime(dr["FechaVencimientoForzoso"]);
            }

            if (!Convert.IsDBNull(dr["CantidadContenedores"]))
            {
                seguimientooperaciones.CantidadContenedores = Convert.ToInt32(dr["CantidadContenedores"]);
            }

            if (!Convert.IsDBNull(dr["FechaDeCarga"]))
            {
                // FechaDeCarga is the last column read. The loader has no catch of its own, so a
                // failing column anywhere aborts the row and passes the exception to the method
                // iterating the reader.
                seguimientooperaciones.FechaDeCarga = Convert.ToDateTime(dr["FechaDeCarga"]);
            }

            return seguimientooperaciones;
        }
        /// <summary>
        /// Lists operations with no Despacho whose estado is not 5, 6, 7 or 8. With a date, only
        /// rows created strictly after fechaIni are kept (greater than, not greater or equal). With
        /// null, no creation-date filter applies.
        /// </summary>
        public List<SeguimientoOperaciones> getOperacionesHuerfanas(DateTime? fechaIni)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // As in selectAll, the list exists before the try so the catch can return the rows
            // mapped before a failure.
            List<SeguimientoOperaciones> listRetorno = new List<SeguimientoOperaciones>();
            
            try
            {
                if (fechaIni.HasValue)
                {
                    // Because NOT IN gives unknown for NULL, the estado filter also excludes any
                    // row whose estado is NULL, besides the four listed values.
                    cmd = getSqlCommandText("SELECT * FROM SeguimientoOperaciones WHERE  Despacho IS NULL and estado not in (5,6,7,8) and FechaCreacion > @FechaINI ");
                    // fechaIni.Value is sent as a DateTime parameter, so the comparison includes
                    // the time of day. A fechaIni at midnight excludes a row created exactly at
                    // midnight and keeps one created a second later.
                    cmd.Parameters.AddWithValue("@FechaINI", fechaIni.Value);
                }
                else
                {
                    // This branch has no @FechaINI placeholder, so no parameter is added for it.
                    cmd = getSqlCommandText("SELECT * FROM SeguimientoOperaciones WHERE  Despacho IS NULL and estado not in (5,6,7,8)  ");
                }
                
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Rows come from SELECT * on the table, so the full loader's computed columns
                    // must be available from SeguimientoOperaciones itself for this mapping to
                    // succeed.
                    SeguimientoOperaciones unSeguimientoOperaciones = loadSeguimientoOperaciones(dr);
                    listRetorno.Add(unSeguimientoOperaciones);
                }
                return listRetorno;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return listRetorno;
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
        /// The tracking operation that already holds this declaration number, or null when none
        /// does (also on error). Used by the ProcesoRet import to skip a declaration that has a folder.
        /// </summary>
        public SeguimientoOperaciones getCarpetaByDespacho(string despacho)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                // The value is matched two ways: against the operation's own Despacho column, and
                // against DJAI in SeguimientoEstadoDjai, whose matching rows contribute their Id.
                // ORDER BY Id makes the single Read return the lowest Id. For example, a Despacho
                // match on Id 20 and a DJAI match on Id 7 returns Id 7.
                cmd = getSqlCommandText("SELECT * FROM SeguimientoOperaciones WHERE Despacho = @Despacho OR Id IN (SELECT Id FROM SeguimientoEstadoDjai WHERE DJAI = @Despacho) ORDER BY Id");
                // One parameter serves both placeholders in the text, because SQL Server resolves
                // every occurrence of @Despacho to the same value.
                cmd.Parameters.AddWithValue("@Despacho", despacho);
                dr = cmd.ExecuteReader();
                // Only the first row is read; any other matching operations are ignored.
                if (dr.Read())
                {
                    return loadSeguimientoOperaciones(dr);
                }
                return null;
            }
            catch (Exception e)
            {
                setError(e, _message);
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
        /// Returns operations of the given SubRegimen that have no FechaOficializacion yet, mapped
        /// with the full loader.
        /// </summary>
        public List<SeguimientoOperaciones> SelectByICSinOficializar(string subregimen)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoOperaciones> listRetorno = new List<SeguimientoOperaciones>();

            try
            {
                // SubRegimen is compared with plain equality, so whether case matters follows the
                // column's collation in SQL Server, not this code.
                string sqlSelect = "SELECT * FROM SeguimientoOperaciones WHERE FechaOficializacion is null AND SubRegimen = @SubRegimen";
                cmd = getSqlCommandText(sqlSelect);
                // The string is bound with the type AddWithValue infers from a C# string.
                cmd.Parameters.AddWithValue("@SubRegimen", subregimen);

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    SeguimientoOperaciones unSeguimientoOperaciones = loadSeguimientoOperaciones(dr);
                    listRetorno.Add(unSeguimientoOperaciones);
                }
                return listRetorno;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return listRetorno;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        public List<SeguimientoOperaciones> SelectByParentIdOficializadas(int parentId, string subregimen)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoOperaciones> listRetorno = new List<SeguimientoOperaciones>();

            try
            {
                string sqlSelect = "SELECT * FROM SeguimientoOperaciones WHERE FechaOficializacion is null";
                string andParentWhere = null;
                if (parentId == 0)
                {
                     andParentWhere = " AND (ParentId is null) ";
                }
                else
                {
                    andParentWhere = " AND (ParentId = @ParentId) ";
                }
                string where = null;
                if (subregimen == null)
                {
                    where = "";
                }
                else
                {
                    where = " AND (SubRegimen = @SubRegimen)";
                }
                // Fragments are appended in a fixed order after the base WHERE, each starting with
                // AND. Any new condition has to keep that leading AND.
                sqlSelect = sqlSelect + andParentWhere + where ;
                // The text is complete before the command is created. With parentId 12 and a null
                // subregimen it ends in AND (ParentId = @ParentId), and only @ParentId is then
                // bound.
                cmd = getSqlCommandText(sqlSelect);
                // Parameters are added under the same conditions that produced the placeholders.
                // Adding one without its placeholder, or the reverse, makes the command fail.
                if (parentId != 0)
                {
                    cmd.Parameters.AddWithValue("@ParentId", parentId);
                }
                if (subregimen != null)
                {
                    cmd.Parameters.AddWithValue("@SubRegimen", subregimen);
                }

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Rows map with the full loader, so the same column requirements apply as for
                    // the other SELECT * queries.
                    SeguimientoOperaciones unSeguimientoOperaciones = loadSeguimientoOperaciones(dr);
                    listRetorno.Add(unSeguimientoOperaciones);
                }
                return listRetorno;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return listRetorno;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }        public List<SeguimientoOperaciones> SelectAll(int estado)
         {
             // Calls sp_SeguimientoOperacionesLoadDynamically with every parameter set to DBNull
             // except @EstadoOperacion, so estado is the only value the caller supplies. Distinct
             // from selectAll, whose name differs only in letter case and which takes no argument.
             // Rows map with the full loader, and errors follow the same setError and partial-list
             // convention.
             SqlDataReader dr = null;
             SqlCommand cmd = null;
             List<SeguimientoOperaciones> liSeguimientoOperaciones = new List<SeguimientoOperaciones>();

             try
             {
                 // All parameters below but @EstadoOperacion are explicit DBNull values. With
                 // AddWithValue, a C# null would instead leave the parameter without a value.
                 cmd = getSqlCommandSP("sp_SeguimientoOperacionesLoadDynamically");
                                  cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@NombreOperacion", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@DescripcionOperacion", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Despachante", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@eMail", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Cuit", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@OrigienDestinoDescripcion", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Aduana", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@DescripcionAduana", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Contacto", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Telefono", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@CondicionVenta", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@CondicionVentaDescripcion", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Costos", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@DivisasCostos", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@DivisasCostosDescripcion", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Seguro", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@DivisasSeguro", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@DescripcionDivisasSeguro", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Flete", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@DivisaFlete", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@DivisaFleteDescripcion", DBNull.Value);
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
                                  cmd.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@NroDocTransporte", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@NombreTransporte", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@NroOrdenCompra", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@NroReferencia", DBNull.Value);
                                  // This is the one parameter carrying a caller value;
                                  // AddWithValue types it as int from the C# argument.
                                  cmd.Parameters.AddWithValue("@EstadoOperacion", estado);
                                  cmd.Parameters.AddWithValue("@SolapaLegajoActivo", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@ComentarioCancelacion", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@RazonSocial", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@ServicioNombre", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@SubRegimen", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@SubRegimenDescripcion", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Depacho", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@FechaOficializacion", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Canal", DBNull.Value);
                                  cmd.Parameters.AddWithValue("@Oficializacion", DBNull.Value);
                 // Stored procedure parameters are matched by name, so the procedure must declare
                 // every name added above. SQL Server rejects a call that names a parameter the
                 // procedure does not have, and that error reaches the catch below.
                 dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    SeguimientoOperaciones unSeguimientoOperaciones = loadSeguimientoOperaciones(dr); 
                    liSeguimientoOperaciones.Add(unSeguimientoOperaciones);
                }
                return liSeguimientoOperaciones;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return liSeguimientoOperaciones;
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
        /// Runs SearchBy with the search as given, without setting listaoperaciones, so the list
        /// type comes from the caller's Search object. Any error is logged and yields null rather
        /// than an empty list.
        /// </summary>
        public List<ISeguimientoOperaciones> SearchByAnuladas(Search search)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    // SearchByCompleta catches its own failures, logs them and returns null, and
                    // that null passes through here unchanged. A null search is caught there too,
                    // because its first dereference happens inside that method's try.
                    return SearchBy(search);
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    return null;
                }
                finally
                {
                    if (dr != null) dr.Close();

                }

            }
            catch (Exception e)
            {
                // The outer handler logs the message only, in the same way as the inner one, and
                // also returns null.
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
        }
        /// <summary>
        /// Sets listaoperaciones to 2 on the caller's Search object before searching. The object
        /// stays modified after the call.
        /// </summary>
        public List<ISeguimientoOperaciones> SearchByFinalizadas(Search search)
        {
            // There is no try here, so a null search throws NullReferenceException to the caller
            // instead of becoming null. Because the value stays set, calling SearchByFinalizadas
            // and then SearchByAnuladas with the same object searches with 2 both times.
            search.listaoperaciones = 2;
            return SearchBy(search);

        }
        /// <summary>
        /// Sets listaoperaciones to 1 on the caller's Search object. The value persists if the same
        /// object is reused for another search.
        /// </summary>
        public List<ISeguimientoOperaciones> SearchByActivas(Search search)
        {
            // Same pattern with the value 1; a null search throws here, before SearchBy is
            // reached.
            search.listaoperaciones = 1;
            return SearchBy(search);
 
        }
        /// <summary>
        /// Entry point for the full search; it delegates to SearchByCompleta unchanged.
        /// </summary>
        public List<ISeguimientoOperaciones> SearchBy(Search search)
        {
            // SearchByActivas, SearchByFinalizadas and SearchByAnuladas all reach the stored
            // procedure through this single call.
            return SearchByCompleta(search);
        }
        /// <summary>
        /// Full search through BO_SeguimientoOperacionesSearch on a connection owned by this
        /// method. The result is null on any error, which is logged with the message only. A search
        /// with no matches returns an empty list.
        /// </summary>
        public List<ISeguimientoOperaciones> SearchByCompleta(Search search)
        {
            // dr is declared outside the try so the finally block can close it. It stays null if
            // the failure happens before ExecuteReader.
            SqlDataReader dr = null;
             try
            {
                // The using blocks dispose the command and connection even when mapping throws,
                // independently of DaoBase's own connection handling.
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {

                        // Open runs inside both using blocks. If it throws, the command and
                        // connection are still disposed before the catch logs the message and
                        // returns null.
                        sqlConnection.Open();
                        // The list exists only inside the using blocks, so a failure partway
                        // through discards the rows already read rather than returning them.
                        List<ISeguimientoOperaciones> lista = new List<ISeguimientoOperaciones>();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "BO_SeguimientoOperacionesSearch";
                        // CommandTimeout is in seconds, so the search may run for up to 100 s
                        // before SqlClient aborts it, against the 30 s default.
                        sqlCommand.CommandTimeout = 100;
                        // String and object fields of Search are passed straight through
                        // AddWithValue. A null there leaves the parameter without a value, and the
                        // procedure then uses its own default if one is declared.
                        sqlCommand.Parameters.AddWithValue("@Search", search.search);
                        sqlCommand.Parameters.AddWithValue("@Carpeta", search.carpeta);
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", search.vuestraReferencia);
                        sqlCommand.Parameters.AddWithValue("@Referencias", search.referencias);
                        sqlCommand.Parameters.AddWithValue("@Despachante", search.despachante);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", search.mercaderia);
                        sqlCommand.Parameters.AddWithValue("@Descripcion", search.descripcion);
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", search.datosTransporte);
                        sqlCommand.Parameters.AddWithValue("@TareasNombre", search.tareasNombre);
                        sqlCommand.Parameters.AddWithValue("@TareasDescripcion", search.tareasDescripcion);
                        sqlCommand.Parameters.AddWithValue("@TareasReferencia", search.TareasReferencia);
                        sqlCommand.Parameters.AddWithValue("@Contenedores", search.contenedores);
                        sqlCommand.Parameters.AddWithValue("@GrupoId", search.idGrupo);
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", search.codigoEstablecimiento);
                        sqlCommand.Parameters.AddWithValue("@IdServicio", search.idServicio);
                        // These carry search.fechaCreacionInicio and fechaCreacionFin.
                        // SearchBySimple binds values of the same names as @FechaCreacionInicio
                        // and @FechaCreacionFin, so parameter names cannot be copied between the
                        // two methods without checking each procedure.
                        sqlCommand.Parameters.AddWithValue("@FechaInicio", search.fechaCreacionInicio);
                        sqlCommand.Parameters.AddWithValue("@FechaFin", search.fechaCreacionFin);
                        sqlCommand.Parameters.AddWithValue("@Cliente", search.cliente);

                        sqlCommand.Parameters.AddWithValue("@IdSeguimientoTarea", search.idSeguimientoTareas);
                        // @Finalizado is sent only when a task id is given. Without one, the
                        // procedure sees no @Finalizado at all.
                        if (search.idSeguimientoTareas != null)
                        {
                            if (search.finalizada == null)
                            {
                                // An explicit DBNull here means "task given, finished state not
                                // filtered"; it is not the same as omitting the parameter.
                                sqlCommand.Parameters.AddWithValue("@Finalizado", DBNull.Value);
                            }
                            else
                            {
                                sqlCommand.Parameters.AddWithValue("@Finalizado", search.finalizada);
                            }
                        }


                        // listaoperaciones is 1 after SearchByActivas, 2 after
                        // SearchByFinalizadas, and whatever the caller left in it for
                        // SearchByAnuladas or a direct SearchBy call.
                        sqlCommand.Parameters.AddWithValue("@ListaOperaciones", search.listaoperaciones);
                        // @TipoFecha is sent as given, with no DBNull substitution, unlike
                        // @Oficializada just below.
                        sqlCommand.Parameters.AddWithValue("@TipoFecha", search.tipoFechaId);
                        // Oficializada is always sent, as DBNull when null, so this parameter
                        // never falls back to a procedure default.
                        if (search.oficializada != null)
                        {
                            sqlCommand.Parameters.AddWithValue("@Oficializada", search.oficializada);
                        }
                        else
                        {
                            sqlCommand.Parameters.AddWithValue("@Oficializada", DBNull.Value);
                        }


                        dr = sqlCommand.ExecuteReader();

                        while (dr.Read())
                        {
                            // The full loader is used even though the list is typed by the
                            // interface. The procedure must return every column that loader reads,
                            // computed ones included, or the whole search yields null.
                            ISeguimientoOperaciones unSeguimientoOperaciones = loadSeguimientoOperaciones(dr);
                            lista.Add(unSeguimientoOperaciones);
                        }
                        // Returning inside the using blocks disposes the command and then the
                        // connection before the outer finally runs.
                        return lista;
                    }
                }
                

            }
            catch (Exception e)
            {
                // Only e.Message is logged, without the stack trace or the search values. A
                // mapping failure and a timeout after CommandTimeout each appear as a single
                // message line.
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
            finally
            {
                // The reader is closed here after the using blocks have already disposed the
                // connection. Closing an already closed reader is harmless.
                if (dr != null) dr.Close();
            }
          
        }
        
        /// <summary>
        /// Reduced search through BO_SeguimientoOperacionesReducidaSearch, mapped with
        /// loadSeguimientoOperacionesSimple, so the returned items carry only the reduced fields.
        /// It returns null on error and an empty list when nothing matches. listaOperaciones is
        /// always sent; nullable arguments pass through AddWithValue as given.
        /// </summary>
        public List<ISeguimientoOperaciones> SearchBySimple(string carpeta, string despachante, string mercaderia,
           string descripcion, string nroreferencia, string tareasNombre, string tareasDescripcion, string TareasReferencia,
            decimal? idGrupo, int? codigoEstablecimiento, int? idServicio, DateTime? fechaCreacionInicio, DateTime? fechaCreacionFin, string cliente
            , int? idSeguimientoTareas, int? finalizada, int listaOperaciones)
        {
            SqlDataReader dr = null;
            // The Stopwatch is created before the using blocks but started only after Open. If
            // Open fails, nothing is timed or logged except the error.
            Stopwatch stopWatch = new Stopwatch();

            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand sqlCommand = new SqlCommand())
                    {

                        sqlConnection.Open();
                        // Timing starts after Open, so connection setup is excluded from the "sql"
                        // figure.
                        stopWatch.Start();
                        List<ISeguimientoOperaciones> lista = new List<ISeguimientoOperaciones>();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "BO_SeguimientoOperacionesReducidaSearch";
                        // Same 100-second limit as the full search.
                        sqlCommand.CommandTimeout = 100;
                        sqlCommand.Parameters.AddWithValue("@Carpeta", carpeta);
                        sqlCommand.Parameters.AddWithValue("@Despachante", despachante);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", mercaderia);
                        sqlCommand.Parameters.AddWithValue("@Descripcion", descripcion);
                        // One reference number is bound here as @NroReferencia, where the full
                        // search sends @Referencias and @VuestraReferencia from its Search object.
                        sqlCommand.Parameters.AddWithValue("@NroReferencia", nroreferencia);
                        sqlCommand.Parameters.AddWithValue("@TareasNombre", tareasNombre);
                        sqlCommand.Parameters.AddWithValue("@TareasDescripcion", tareasDescripcion);
                        sqlCommand.Parameters.AddWithValue("@TareasReferencia", TareasReferencia);
                        // idGrupo is a decimal?, so a value goes as decimal; codigoEstablecimiento
                        // and idServicio are int? and go as int when set.
                        sqlCommand.Parameters.AddWithValue("@GrupoId", idGrupo);
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", codigoEstablecimiento);
                        sqlCommand.Parameters.AddWithValue("@IdServicio", idServicio);
                        sqlCommand.Parameters.AddWithValue("@FechaCreacionInicio", fechaCreacionInicio);
                        sqlCommand.Parameters.AddWithValue("@FechaCreacionFin", fechaCreacionFin);
                        sqlCommand.Parameters.AddWithValue("@Cliente", cliente);
                        sqlCommand.Parameters.AddWithValue("@IdSeguimientoTarea", idSeguimientoTareas);
                        // Same rule as the full search: @Finalizado exists only when a task id is
                        // supplied, and DBNull then means "either state".
                        if (idSeguimientoTareas != null)
                        {
                            if (finalizada == null)
                            {
                                sqlCommand.Parameters.AddWithValue("@Finalizado", DBNull.Value);
                            }
                            else
                            {
                                sqlCommand.Parameters.AddWithValue("@Finalizado", finalizada);
                            }
                        }

                        // listaOperaciones is a non-nullable int, so it always carries a value.
                        // The SearchByActivas and SearchByFinalizadas helpers do not apply here:
                        // the caller passes the value directly, for example 1 or 2 as those
                        // helpers would set.
                        sqlCommand.Parameters.AddWithValue("@ListaOperaciones", listaOperaciones);


                        dr = sqlCommand.ExecuteReader();

                        // The first figure covers only ExecuteReader, which returns once the first
                        // results are available. Rows still streaming in are counted in the
                        // "lista" figure below.
                        stopWatch.Stop();

                        MyLog.getLog().Info("sql en Milisegundos " + stopWatch.ElapsedMilliseconds);
                        // ElapsedTicks counts Stopwatch timer ticks, each 1/Stopwatch.Frequency
                        // seconds long, not the 100-nanosecond ticks of TimeSpan. The tick figure
                        // converts to time only through that frequency.
                        MyLog.getLog().Info("sql en Ticks " + stopWatch.ElapsedTicks);
                        // Reset before restarting so the second figure covers only reading and
                        // mapping. For example, 120 ms to execute and 30 ms to read logs 120 and
                        // 30, not 120 and 150.
                        stopWatch.Reset();
                        stopWatch.Start();
                        while (dr.Read())
                        {

                            // Items are built with the reduced mapper. Callers holding them as
                            // ISeguimientoOperaciones get SeguimientoOperacionesReducida objects
                            // without the full loader's extra fields.
                            ISeguimientoOperaciones unSeguimientoOperaciones = loadSeguimientoOperacionesSimple(dr);
                            lista.Add(unSeguimientoOperaciones);
                        }


                        // Logged only on success. An exception skips both timing lines for the
                        // list and logs just the error.
                        stopWatch.Stop();

                        MyLog.getLog().Info("lista en Milisegundos " + stopWatch.ElapsedMilliseconds);
                        MyLog.getLog().Info("lista en Ticks " + stopWatch.ElapsedTicks);


                        return lista;
                    }
                }


            }
            catch (Exception e)
            {
                // A failure anywhere, including during mapping, discards the rows already read and
                // returns null instead of a partial list, unlike the DaoBase-style methods above.
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
    }
}
