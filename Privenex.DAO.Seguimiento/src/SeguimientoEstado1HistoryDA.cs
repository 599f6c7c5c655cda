/*
 * Writes history rows for a SeguimientoEstado1History entity through the
 * proc_SeguimientoEstado1HistoryInsert stored procedure, using a SqlConnection taken from
 * Configuracion.Connection. The insert maps each entity property to a same-named parameter, runs
 * the procedure, then checks its return status and reads back the generated Id. Failures do not
 * escape to the caller: they are logged through MyLog, exceptions are also shown in a Windows
 * Forms message box, and the method signals them by returning -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// The class is static and holds no state; each call disposes the connection it gets, so
    /// separate calls share no transaction.
    /// </summary>
    public static class SeguimientoEstado1HistoryDA
    {
        #region Metodos SqlClient

        #region LUCKY-ADO

        /// <summary>
        /// Returns the new Id on success and also stores it in the entity's Id, or returns -1 on
        /// any failure, so callers must test for -1 rather than wait for an exception.
        /// </summary>
        public static int SeguimientoEstado1HistoryInsert(SeguimientoEstado1History seguimientoestado1history)
        {
            try
            {
                // The using blocks close and dispose the connection and the command on every exit
                // path, including the early return of -1 and thrown exceptions.
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // The connection is opened before the command is configured; if Open
                        // throws, the catch below reports it and returns -1.
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado1HistoryInsert";
                        cmd.CommandTimeout = 90;//Agregado 27-05-10 
                        // This output parameter receives the key the procedure assigns; it is read
                        // only after execution, and only when the return status signals success.
                        SqlParameter resultId = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        resultId.Direction = ParameterDirection.Output;
                        // Each parameter name must match a parameter the procedure declares, and
                        // AddWithValue infers the SQL type from the .NET type of the value.
                        cmd.Parameters.AddWithValue("@IdSeguimientoEstado1", seguimientoestado1history.IdSeguimientoEstado1);
                        cmd.Parameters.AddWithValue("@Carpeta", seguimientoestado1history.Carpeta);
                        cmd.Parameters.AddWithValue("@IdPresupuesto", seguimientoestado1history.IdPresupuesto);
                        cmd.Parameters.AddWithValue("@IdOperacion", seguimientoestado1history.IdOperacion);
                        cmd.Parameters.AddWithValue("@Despachante", seguimientoestado1history.Despachante);
                        cmd.Parameters.AddWithValue("@IdCliente", seguimientoestado1history.IdCliente);
                        cmd.Parameters.AddWithValue("@Cliente", seguimientoestado1history.Cliente);
                        cmd.Parameters.AddWithValue("@eMail", seguimientoestado1history.eMail);
                        cmd.Parameters.AddWithValue("@Cuit", seguimientoestado1history.Cuit);
                        cmd.Parameters.AddWithValue("@VendedorComprador", seguimientoestado1history.VendedorComprador);
                        cmd.Parameters.AddWithValue("@Mercaderia", seguimientoestado1history.Mercaderia);
                        cmd.Parameters.AddWithValue("@Descripcion", seguimientoestado1history.Descripcion);
                        cmd.Parameters.AddWithValue("@OrigenDestino", seguimientoestado1history.OrigenDestino);
                        cmd.Parameters.AddWithValue("@Aduana", seguimientoestado1history.Aduana);
                        cmd.Parameters.AddWithValue("@Contacto", seguimientoestado1history.Contacto);
                        cmd.Parameters.AddWithValue("@Telefono", seguimientoestado1history.Telefono);
                        cmd.Parameters.AddWithValue("@IdCondicionVenta", seguimientoestado1history.IdCondicionVenta);
                        cmd.Parameters.AddWithValue("@Costos", seguimientoestado1history.Costos);
                        cmd.Parameters.AddWithValue("@IdDivisasCostos", seguimientoestado1history.IdDivisasCostos);
                        cmd.Parameters.AddWithValue("@PaseDolarCostos", seguimientoestado1history.PaseDolarCostos);
                        cmd.Parameters.AddWithValue("@Seguro", seguimientoestado1history.Seguro);
                        cmd.Parameters.AddWithValue("@IdDivisasSeguro", seguimientoestado1history.IdDivisasSeguro);
                        cmd.Parameters.AddWithValue("@PaseDolarSeguro", seguimientoestado1history.PaseDolarSeguro);
                        cmd.Parameters.AddWithValue("@Flete", seguimientoestado1history.Flete);
                        cmd.Parameters.AddWithValue("@IdDivisaFlete", seguimientoestado1history.IdDivisaFlete);
                        cmd.Parameters.AddWithValue("@PaseDolarFlete", seguimientoestado1history.PaseDolarFlete);
                        cmd.Parameters.AddWithValue("@BaseImponible", seguimientoestado1history.BaseImponible);
                        cmd.Parameters.AddWithValue("@BaseIva", seguimientoestado1history.BaseIva);
                        cmd.Parameters.AddWithValue("@AjusteIncluir", seguimientoestado1history.AjusteIncluir);
                        cmd.Parameters.AddWithValue("@AjusteDeducir", seguimientoestado1history.AjusteDeducir);
                        cmd.Parameters.AddWithValue("@Via", seguimientoestado1history.Via);
                        cmd.Parameters.AddWithValue("@MedioTransporte", seguimientoestado1history.MedioTransporte);
                        cmd.Parameters.AddWithValue("@FechaArribo", seguimientoestado1history.FechaArribo);
                        cmd.Parameters.AddWithValue("@Giro", seguimientoestado1history.Giro);
                        cmd.Parameters.AddWithValue("@TipoDeCambio", seguimientoestado1history.TipoDeCambio);
                        cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestado1history.FechaCreacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado1history.UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestado1history.FechaModificacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado1history.UsuarioIdModificacion);
                        cmd.Parameters.AddWithValue("@GrupoId", seguimientoestado1history.GrupoId);
                        cmd.Parameters.AddWithValue("@NroDocTransporte", seguimientoestado1history.NroDocTransporte);
                        cmd.Parameters.AddWithValue("@NombreTransporte", seguimientoestado1history.NombreTransporte);
                        cmd.Parameters.AddWithValue("@NroOrdenCompra", seguimientoestado1history.NroOrdenCompra);
                        cmd.Parameters.AddWithValue("@NroReferencia", seguimientoestado1history.NroReferencia);
                        cmd.Parameters.AddWithValue("@Block", seguimientoestado1history.Block);
                        cmd.Parameters.AddWithValue("@UserBlock", seguimientoestado1history.UserBlock);
                        cmd.Parameters.AddWithValue("@Estado", seguimientoestado1history.Estado);
                        cmd.Parameters.AddWithValue("@EstadoLegajoActivo", seguimientoestado1history.EstadoLegajoActivo);
                        cmd.Parameters.AddWithValue("@ComentarioCancelacion", seguimientoestado1history.ComentarioCancelacion);
                        cmd.Parameters.AddWithValue("@VuestraReferencia", seguimientoestado1history.VuestraReferencia);
                        cmd.Parameters.AddWithValue("@ABM", seguimientoestado1history.ABM);
                        cmd.Parameters.AddWithValue("@DatosTransporte", seguimientoestado1history.DatosTransporte);
                        cmd.Parameters.AddWithValue("@IdServicio", seguimientoestado1history.IdServicio);
                        cmd.Parameters.AddWithValue("@IdSubRegimen", seguimientoestado1history.IdSubRegimen);
                        cmd.Parameters.AddWithValue("@Prioridad", seguimientoestado1history.Prioridad);
                        cmd.Parameters.AddWithValue("@CodigoSubProducto", seguimientoestado1history.CodigoSubProducto);
                        // A SqlParameter whose Value is null counts as not supplied, so a missing
                        // date is replaced by DBNull.Value to send SQL NULL instead.
                        if (seguimientoestado1history.FechaVencimientoForzoso != null) { cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", seguimientoestado1history.FechaVencimientoForzoso); }
                        else { cmd.Parameters.AddWithValue("@FechaVencimientoForzoso", DBNull.Value); }
                        // ReturnValue captures the procedure's RETURN status, and its position in
                        // the parameter collection does not matter.
                        SqlParameter returnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        returnParameter.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // Any positive status counts as failure: a status of 1 logs "Error" and
                        // returns -1 without touching the entity's Id, while 0 goes on to read the
                        // key.
                        if (Convert.ToInt32(returnParameter.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // Copies the generated key into the entity so the caller's object matches
                        // the saved row.
                        seguimientoestado1history.Id = Convert.ToInt32(resultId.Value);
                        return seguimientoestado1history.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message, then shows a modal dialog titled with the class and method
                // names; the call blocks until the user closes the dialog, and only then is -1
                // returned.
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "SeguimientoEstado1HistoryDA->SeguimientoEstado1HistoryInsert");
                return -1;
            }
        }

        public static List<SeguimientoEstado1History> SelectBy(int id1, int id2)
        {
            return null;
        }
        #endregion

        #endregion
    }
}
