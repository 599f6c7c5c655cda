/*
 * Sends tracking data to SQL Server through ADO.NET: each method that talks to the database opens
 * the connection from Configuracion.Connection, runs one stored procedure or parameterised UPDATE,
 * and disposes both connection and command before returning. Those methods catch every exception,
 * write it to MyLog and show it in a modal MessageBox, then return -1 or simply return.
 * SetTareasByEstado, SetTareasAcciones, CreateCarpeta and CreateCarpetaFromParentId return the @Id
 * output parameter, while SetTareas returns the procedure's RETURN value. The history methods
 * instead read the current SeguimientoEstado1 row through SeguimientoEstado1DA, copy it field by
 * field into a SeguimientoEstado1History and insert that through SeguimientoEstado1HistoryDA.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Has no fields, so calls share no state kept in this class and each one builds its own
    /// command.
    /// </summary>
    public static class SeguimientoDA
    {
        public static int SetTareasByEstado(int IdSeguimiento, int IdSeguimientoEstado, int IdEstado, decimal UsuarioIdCreacion, decimal GrupoId)
        {
            try
            {
                // The using blocks dispose command and connection when the method leaves them,
                // including through the return statements inside.
                using (SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "BO_SeguimientoEstadoSetTareas";
                        // The output parameter is added first, but SqlClient binds
                        // stored-procedure parameters by name, so their order here does not have
                        // to match the procedure's declaration.
                        SqlParameter para = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        para.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@IdSeguimiento", IdSeguimiento);
                        cmd.Parameters.AddWithValue("@IdSeguimientoEstado", IdSeguimientoEstado);
                        cmd.Parameters.AddWithValue("@IdEstado", IdEstado);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@GrupoId", GrupoId);
                        cmd.ExecuteNonQuery();

                        // Output values are filled in only once ExecuteNonQuery has finished, so
                        // this read must follow it; if the procedure never assigns @Id the value
                        // is DBNull and the method falls through to -1.
                        if (System.DBNull.Value != para.Value)
                        {
                            return Convert.ToInt32(para.Value);
                        }
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                // MessageBox.Show is modal, so the calling thread waits here until the user closes
                // the dialog and only then receives -1.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDA->SetCertificaciones");
                return -1;
            }
        }



        /// <summary>
        /// Unlike the method above, the result is the integer from the procedure's RETURN
        /// statement. For example, RETURN 0 comes back as 0 with no dialog, while RETURN 3 shows
        /// the error dialog and then still returns 3. An exception returns -1, which a caller
        /// cannot tell apart from a procedure that returned -1.
        /// </summary>
        public static int SetTareas(int IdSeguimiento, decimal UsuarioIdCreacion, decimal GrupoId)
        {
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "BO_SeguimientoSetTareas";
                        SqlParameter para = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        para.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@IdSeguimiento", IdSeguimiento);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@GrupoId", GrupoId);
                        SqlParameter retVal = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        // A ReturnValue parameter receives the RETURN statement's integer; a SQL
                        // Server procedure that ends without an explicit RETURN value gives 0.
                        retVal.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        if (Convert.ToInt32(retVal.Value) == 0)
                        {
                            return Convert.ToInt32(retVal.Value);
                        }
                        else
                        {
                            MessageBox.Show("Se produjo un error en el sp BO_SeguimientoSetTareas", "SeguimientoDA->SetTareas");
                            return Convert.ToInt32(retVal.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDA->SetTareas");
                return -1;
            }
        }


        public static int SetTareasAcciones(int IdTareaSeguimiento, string CarpetaSeguimiento, int IdSeguimiento, int IdTareasAcciones, decimal UsuarioIdCreacion, decimal GrupoId)
        {
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "BO_SeguimientoSetTareasAcciones";
                        SqlParameter para = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        para.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@IdTareaSeguimiento", IdTareaSeguimiento);
                        cmd.Parameters.AddWithValue("@CarpetaSeguimiento", CarpetaSeguimiento);
                        cmd.Parameters.AddWithValue("@IdSeguimiento", IdSeguimiento);
                        cmd.Parameters.AddWithValue("@IdTareasAcciones", IdTareasAcciones);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@GrupoId", GrupoId);
                        cmd.ExecuteNonQuery();
                        if (System.DBNull.Value != para.Value)
                        {
                            return Convert.ToInt32(para.Value);
                        }
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDA->SetCertificaciones");
                return -1;
            }
        }

        /// <summary>
        /// Gives no result to the caller: success and failure both return normally, and a failure
        /// is visible only through the log entry and the dialog shown in the catch.
        /// </summary>
        public static void ImportarPresupuestoToCaratula(int idPresupuesto, int idSeguimiento, decimal usuarioId, decimal grupoId)
        {
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "BO_ImportPresupuestoCaratula";
                        // Raises the timeout from the SqlCommand default of 30 seconds to 90; an
                        // import that runs longer throws a timeout SqlException, which the catch
                        // below logs and displays.
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@IdPresupuesto", idPresupuesto);
                        cmd.Parameters.AddWithValue("@IdSeguimiento", idSeguimiento);
                        cmd.Parameters.AddWithValue("@UsuarioId", usuarioId);
                        cmd.Parameters.AddWithValue("@GrupoId", grupoId);

                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("SeguimientoDA->ImportarPresupuestoToCaratula:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDA->ImportarPresupuestoToCaratula");
            }
        }
        /// <summary>
        /// Writes idseguimiento into the IdSeguimiento column of the NroInternoXMes row whose Id
        /// equals id, with both values sent as parameters rather than pasted into the SQL text.
        /// </summary>
        public static void updateNroCarpetaDetalle(int id, int idseguimiento)
        {
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "UPDATE [dbo].[NroInternoXMes] SET [IdSeguimiento] = @IdSeguimiento WHERE Id = @Id";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@idseguimiento", idseguimiento);

                        // The affected-row count from ExecuteNonQuery is discarded, so an id that
                        // matches no row finishes silently without an error or dialog.
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDA->updateNroCarpetaDetalle");
            }
        }

        /// <summary>
        /// Writes the link in the other direction from updateNroCarpetaDetalle: the
        /// SeguimientoEstado1 row whose Id is IdSeguimiento gets IdNroInternoDetalle. As there, a
        /// row that does not exist is not reported.
        /// </summary>
        public static void updateSeguimientoEstado1(int IdSeguimiento, int IdNroInternoDetalle)
        {
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "UPDATE [dbo].[SeguimientoEstado1] SET IdNroInternoDetalle = @IdNroInternoDetalle WHERE [Id] = @IdSeguimiento";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@IdSeguimiento", IdSeguimiento);
                        cmd.Parameters.AddWithValue("@IdNroInternoDetalle", IdNroInternoDetalle);

                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDA->updateNroCarpetaDetalle");
            }
        }
        public static int CreateCarpeta(string carpeta, int idPresupuesto, decimal UsuarioIdCreacion, decimal GrupoId, int? ParentId, string codigoSubProducto)
        {
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "BO_SeguimientoCreateCarpeta";
                        cmd.CommandTimeout = 90;
                        SqlParameter para = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        para.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.Parameters.AddWithValue("@IdPresupuesto", idPresupuesto);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@GrupoId", GrupoId);
                        cmd.Parameters.AddWithValue("@CodigoSubProducto", codigoSubProducto);
                        // ParentId.Value is read only when HasValue is true; reading Value on an
                        // empty int? would throw InvalidOperationException.
                        if (ParentId.HasValue)
                        {
                            cmd.Parameters.AddWithValue("@ParentId", ParentId.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@ParentId", null);
                        }
                        cmd.ExecuteNonQuery();
                        return Convert.ToInt32(para.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDA->CreateCarpeta");
                return -1;
            }
        }
        public static int CreateCarpetaFromParentId(int idParent, decimal UsuarioIdCreacion, decimal GrupoId)
        {
            try
            {
                using (SqlConnection con = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "BO_SeguimientoCreateCarpetaFromParent";
                        cmd.CommandTimeout = 90;
                        SqlParameter para = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        para.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@ParentId", idParent);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@GrupoId", GrupoId);
                        cmd.ExecuteNonQuery();
                        return Convert.ToInt32(para.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoDA->CreateCarpetaFromParentId");
                return -1;
            }
        }



        /// <summary>
        /// InsertHistory, UpdateHistory and BajaHistory differ only in the one-letter code they
        /// pass to the private overload, which stores it unchanged in the history row's ABM field.
        /// </summary>
        public static void InsertHistory(int IdSeguimiento)
        {
            InsertHistory(IdSeguimiento, "A");
        }

        public static void UpdateHistory(int IdSeguimiento)
        {
            InsertHistory(IdSeguimiento, "M");
        }

        public static void BajaHistory(int IdSeguimiento)
        {
            InsertHistory(IdSeguimiento, "B");
        }



        /// <summary>
        /// Snapshots the row as SeguimientoEstado1SelectById returns it at this moment, not any
        /// object the caller holds, so the history reflects only what that lookup sees. No
        /// try/catch wraps this method, so exceptions from either DA call reach the caller unless
        /// those methods handle them themselves.
        /// </summary>
        private static void InsertHistory(int IdSeguimiento, string abm)
        {
            SeguimientoEstado1 Seg = SeguimientoEstado1DA.SeguimientoEstado1SelectById(IdSeguimiento);
            SeguimientoEstado1History segH = new SeguimientoEstado1History();
            // When the lookup returns null no history row is written and no error is raised; the
            // empty segH built above is simply dropped.
            if (Seg != null)
            {
                // Each property is copied one to one; a property added to both types needs its own
                // line here or the history row will not carry it.
                segH.IdSeguimientoEstado1 = Seg.Id;
                segH.Carpeta = Seg.Carpeta;
                segH.IdPresupuesto = Seg.IdPresupuesto;
                segH.IdOperacion = Seg.IdOperacion;
                segH.Despachante = Seg.Despachante;
                segH.IdCliente = Seg.IdCliente;
                segH.Cliente = Seg.Cliente;
                segH.eMail = Seg.eMail;
                segH.Cuit = Seg.Cuit;
                segH.VendedorComprador = Seg.VendedorComprador;
                segH.Mercaderia = Seg.Mercaderia;
                segH.Descripcion = Seg.Descripcion;
                segH.OrigenDestino = Seg.OrigenDestino;
                segH.Aduana = Seg.Aduana;
                segH.Contacto = Seg.Contacto;
                segH.Telefono = Seg.Telefono;
                segH.IdCondicionVenta = Seg.IdCondicionVenta;
                segH.Costos = Seg.Costos;
                segH.IdDivisasCostos = Seg.IdDivisasCostos;
                segH.PaseDolarCostos = Seg.PaseDolarCostos;
                segH.Seguro = Seg.Seguro;
                segH.IdDivisasSeguro = Seg.IdDivisasSeguro;
                segH.PaseDolarSeguro = Seg.PaseDolarSeguro;
                segH.Flete = Seg.Flete;
                segH.IdDivisaFlete = Seg.IdDivisaFlete;
                segH.PaseDolarFlete = Seg.PaseDolarFlete;
                segH.BaseImponible = Seg.BaseImponible;
                segH.BaseIva = Seg.BaseIva;
                segH.AjusteIncluir = Seg.AjusteIncluir;
                segH.AjusteDeducir = Seg.AjusteDeducir;
                segH.Via = Seg.Via;
                segH.MedioTransporte = Seg.MedioTransporte;
                segH.FechaArribo = Seg.FechaArribo;
                segH.Giro = Seg.Giro;
                segH.TipoDeCambio = Seg.TipoDeCambio;
                segH.FechaCreacion = Seg.FechaCreacion;
                segH.UsuarioIdCreacion = Seg.UsuarioIdCreacion;
                segH.FechaModificacion = Seg.FechaModificacion;
                segH.UsuarioIdModificacion = Seg.UsuarioIdModificacion;
                segH.GrupoId = Seg.GrupoId;
                segH.NroDocTransporte = Seg.NroDocTransporte;
                segH.NombreTransporte = Seg.NombreTransporte;
                segH.NroOrdenCompra = Seg.NroOrdenCompra;
                segH.NroReferencia = Seg.NroReferencia;
                segH.Estado = Seg.Estado;
                segH.EstadoLegajoActivo = Seg.EstadoLegajoActivo;
                segH.ComentarioCancelacion = Seg.ComentarioCancelacion;
                segH.VuestraReferencia = Seg.VuestraReferencia;
                segH.DatosTransporte = Seg.DatosTransporte;
                // The only value not taken from Seg: the code chosen by whichever public wrapper
                // was called.
                segH.ABM = abm;
                segH.IdServicio = Seg.IdServicio;
                segH.IdSubRegimen = Seg.IdSubRegimen;
                segH.Prioridad = Seg.Prioridad;
                segH.FechaVencimientoForzoso = Seg.FechaVencimientoForzoso;
                segH.CodigoSubProducto = Seg.CodigoSubProducto;
                // Nothing here checks for an earlier history row; each call that finds the row
                // passes a new object to the insert.
                SeguimientoEstado1HistoryDA.SeguimientoEstado1HistoryInsert(segH);
            }
        }
    }

}
