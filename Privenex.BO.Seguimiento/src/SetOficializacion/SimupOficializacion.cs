/*
 * Records an official dispatch number and date on a tracking row in the database.
 * DispararSimupSetOficializacionV3 is given a row id that is already known.
 * DispararSimupSetOficializacionV2 finds the row itself: it reads the caratula, checks that the
 * folder exists for its destinacion and that the dispatch is not yet recorded, then picks a free
 * row. Both reach UpdateDespacho, which writes to the SIRA table for type "O" and to
 * SeguimientoEstado4 otherwise. Each database helper opens its own connection from
 * Configuracion.Connection and catches, logs and returns -1 on any exception; lookups return 0
 * when there is no row or a null value.
 */
using System;
using System.Data.SqlClient;
using SeguimientoProcesoRet;
using System.Data;
using Privenex.Util.Log;

namespace Privenex.BO.Seguimiento.SetOficializacion
{
    public class SimupOficializacion
    {
        /// <summary>
        /// Este método actualizará el despacho de la tabla Seguimiento
        /// </summary>
        /// <param name="despacho">Numero de despacho</param>
        /// <param name="fechaOficializacion">FechaOficializacion</param>
        /// <param name="idSeguimiento"></param>
        /// <returns></returns>
        private static int UpdateDespacho(string despacho, DateTime? fechaOficializacion, int idSeguimiento, string TipoImpoExpo)
        {
            try
            {
                // Only the exact value "O" goes to the SIRA update; any other value, null
                // included, goes to the definitive one.
                if (TipoImpoExpo == "O") { return UpdateSira(despacho, fechaOficializacion, idSeguimiento); }

                return UpdateDefinitiva(despacho, fechaOficializacion, idSeguimiento);
                
               
            }
            catch (Exception e)
            {
                // Both update methods catch their own errors, so a -1 normally comes back from
                // them rather than from this handler.
                MyLog.getLog().Error(e.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Writes the dispatch straight onto so.IdSeguimiento without the folder, duplicate and
        /// free-row checks that V2 makes. A true result means the update ran without error, not
        /// that a row changed.
        /// </summary>
        public static bool DispararSimupSetOficializacionV3(Privenex.DAO.Seguimiento.Entities.SimupOficializaciones so)
        {
            MyLog.getLog().Debug("Inicio DispararSimupSetOficializacionV3");
            
            try
            {
                int error = UpdateDespacho(so.NumeroDespacho, so.FechaOficializacion, so.IdSeguimiento, so.TipoImpoExpo);
                if (error >= 0) { return true; }
                return false;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error DispararSimupSetOficializacionV2");
                MyLog.getLog().Error("Error:" + e.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("FIN DispararSimupSetOficializacionV2");
            }
        }

        /// <summary>
        /// Este método actualizará el despacho de la tabla Seguimiento
        /// Actualiza Carpeta
        /// </summary>
        /// <param name="despacho"></param>
        /// <returns></returns>
        public static bool DispararSimupSetOficializacionV2(string carpeta, string despacho)
        {
            // Attaches despacho to the first free tracking row of carpeta with the caratula's
            // destinacion. It returns false when the folder has no rows, when despacho is already
            // on a row of that regime, when no free row exists, or when the write fails. A -1
            // error from any lookup fails the "> 0" and "== 0" checks, so it also ends in false.
            MyLog.getLog().Debug("Inicio DispararSimupSetOficializacionV2");
            try
            {
                // The caratula's Destinacion is the subregimen value passed to all three lookups,
                // and its FechaOficializacion and TIPO_IMPO_EXPO feed the update. If GetCaratula
                // gives null, reading those properties throws, and the catch returns false.
                Caratula _caratula = CaratulaDA.GetCaratula(despacho);
                int aux_cantidadCarpetas = CantidadCarpetas(carpeta, _caratula.Destinacion);
                if (aux_cantidadCarpetas > 0)
                {
                    int aux_cantidadDespacho = CantidadDespacho(despacho, _caratula.Destinacion);                    
                    if (aux_cantidadDespacho == 0)
                    {
                        int aux_idSeguimiento = GetIdSeguimientoLibre(carpeta, _caratula.Destinacion);
                        // Zero means no free row and -1 a failed lookup; both end in false.
                        if (aux_idSeguimiento > 0)
                        {
                            /* Actualizo Carpeta */                        
                            if (UpdateDespacho(despacho, _caratula.FechaOficializacion, aux_idSeguimiento, _caratula.TIPO_IMPO_EXPO) >= 0) { return true; }
                        }
                    }
                }
                else
                {
                    MyLog.getLog().Debug("No existe la carpeta. ");
                }
                return false;

            }
            catch (Exception e)
            {

                MyLog.getLog().Error("Error DispararSimupSetOficializacionV2");
                MyLog.getLog().Error("Error:" + e.Message);
                return false;
            }
            finally
            {
                MyLog.getLog().Debug("FIN DispararSimupSetOficializacionV2");
            }
        }

        /// <summary>
        /// Actualiza Tabla SeguimientoEstado4 (Definitiva)
        /// </summary>
        /// <param name="despacho"></param>
        /// <param name="fechaOficializacion"></param>
        /// <returns></returns>
        public static int UpdateDefinitiva(string despacho, DateTime? fechaOficializacion, int idSeguimiento)
        {
            try
            {
                using (SqlConnection conn = Privenex.DAO.Seguimiento.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.Text;
                        // Sets the number and date, marks EstadoOficializacion as 1 and stamps
                        // FechaModificacion with the server clock. The affected-row count is not
                        // read, so 0 is returned even when no row has that Id.
                        command.CommandText = @"   		UPDATE [SeguimientoEstado4]
		                                        SET
			                                       
			                                        [NumeroOficializacion] = @NumeroOficializacion,
			                                        [FechaOficializacion] = @FechaOficializacion,
			                                        [EstadoOficializacion] = 1,
			                                        [FechaModificacion] = getDate()
			
		                                        WHERE
			                                        [Id] = @IdSeguimiento "; 

                        // The timeout is in seconds, and every command in this class uses 90.
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@NumeroOficializacion", despacho);
                        command.Parameters.AddWithValue("@FechaOficializacion", fechaOficializacion);
                        command.Parameters.AddWithValue("@IdSeguimiento", idSeguimiento);
                        command.ExecuteNonQuery();
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                return -1;
            }
        }

        
        


        /// <summary>
        /// Actualiza Tabla SeguimientoEstadoDjai (SIRA)
        /// </summary>
        /// <param name="despacho"></param>
        /// <param name="fechaOficializacion"></param>
        /// <returns></returns>
        public static int UpdateSira(string despacho, DateTime? fechaOficializacion, int idSeguimiento)
        {
            try
            {
                using (SqlConnection conn = Privenex.DAO.Seguimiento.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.Text;
                        // Same write as UpdateDefinitiva but on the SIRA table: the number goes
                        // into DJAI and EstadoDjai is set to 0. It returns 0 whether or not a row
                        // matched.
                        command.CommandText = @"    UPDATE [SeguimientoEstadoDjai]
				                                    SET
					                                    [DJAI] = @NumeroOficializacion,
					                                    [FechaOficializacion] = @FechaOficializacion,
					                                    [FechaModificacion] = getDate(),
					                                    [EstadoDjai] = 0
				                                    WHERE
					                                    [ID] = @IdSeguimiento 
        
                                                ";

                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@NumeroOficializacion", despacho);
                        command.Parameters.AddWithValue("@FechaOficializacion", fechaOficializacion);
                        command.Parameters.AddWithValue("@IdSeguimiento", idSeguimiento);
                        command.ExecuteNonQuery();
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                return -1;
            }
        }
        
        /// <summary>
        /// Obtengo el valor de Accion asociado al SubRegimen de la base de datos "SubRegimenAccion"
        /// </summary>
        /// <param name="subregimen"></param>
        /// <returns></returns>
        public static int GetSubRegimenAccion(string subregimen)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Privenex.DAO.Seguimiento.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.Text;
                        // Gives three outcomes: the first row's accion, 0 when there is no row or
                        // accion is null, and -1 on any error. A stored accion of 0 therefore
                        // reads the same as a missing row.
                        command.CommandText = "Select accion from SubRegimenAccion where IdSubRegimen = @IdSubRegimen";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@IdSubRegimen", subregimen);
                        dr = command.ExecuteReader();
                        
                        if(dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["accion"]))
                            {
                                return Convert.ToInt32(dr["accion"]);
                            }
                        }
                        return 0;                        
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Obtengo el primer IdSeguimiento Segun Carpeta Oficializada == 'no' y SubRegimen Indicado
        /// </summary>
        /// <param name="carpeta"></param>
        /// <param name="subRegimen"></param>
        /// <returns></returns>
        public static int GetIdSeguimientoLibre(string carpeta, string subRegimen)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Privenex.DAO.Seguimiento.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.Text;
                        // A free row is one in SeguimientoOperaciones for this folder and
                        // subregimen whose Oficializado text is 'no'. V2 accepts only a result
                        // above 0 as a row id.
                        command.CommandText = @"SELECT TOP 1 id AS IdSeguimiento 
                                                FROM SeguimientoOperaciones 
                                                WHERE  Carpeta = @Carpeta and IdSubRegimen = @IdSubRegimen AND Oficializado = 'no' ";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Carpeta", carpeta);
                        command.Parameters.AddWithValue("@IdSubRegimen", subRegimen);
                        dr = command.ExecuteReader();

                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["IdSeguimiento"]))
                            {                                
                                return Convert.ToInt32(dr["IdSeguimiento"]);
                            }
                        }
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Obtengo cantidad de carpetas Oficializadas segun SubRegimen y Despacho
        /// </summary>
        /// <param name="despacho"></param>
        /// <param name="subregimen"></param>
        /// <returns></returns>
        public static int CantidadDespacho(string despacho, string subregimen)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Privenex.DAO.Seguimiento.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.Text;
                        // Counts the SeguimientoOperaciones rows that already carry this dispatch
                        // for the subregimen. V2 continues only when the count is 0, so one
                        // dispatch is not recorded twice in the same regime.
                        command.CommandText = @"SELECT COUNT(*) AS CANTIDAD 
                                                FROM SeguimientoOperaciones 
                                                WHERE Despacho = @despacho and subregimen = @subregimen";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@despacho", despacho);
                        command.Parameters.AddWithValue("@subregimen", subregimen);
                        command.ExecuteNonQuery();

                        dr = command.ExecuteReader();

                        if (dr.Read())
                        {
                            // COUNT(*) always yields one non-null row, so the value returned is
                            // the count itself.
                            if (!Convert.IsDBNull(dr["CANTIDAD"]))
                            {                                
                                return Convert.ToInt32(dr["CANTIDAD"]);
                            }
                        }
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Obtengo cantidad de carpetas disponibles segun SubRegimen
        /// (Todas las que coincidan con el SubRegimen)
        /// </summary>
        /// <param name="carpeta"></param>
        /// <param name="subRegimen"></param>
        /// <returns></returns>
        public static int CantidadCarpetas(string carpeta, string subRegimen)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Privenex.DAO.Seguimiento.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.Text;
                        // Counts SeguimientoEstado1 rows for the folder and subregimen, which is a
                        // different table from the one the free-row lookup reads. V2 treats any
                        // count above 0 as the folder existing.
                        command.CommandText = @"SELECT   count(*) as CantidadCarpetas 
                                                    FROM SeguimientoEstado1 
                                                WHERE Carpeta = @Carpeta AND IdSubRegimen = @subregimen";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Carpeta", carpeta);
                        command.Parameters.AddWithValue("@SubRegimen", subRegimen);
                        command.ExecuteNonQuery();

                        dr = command.ExecuteReader();

                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["CantidadCarpetas"]))
                            {                               
                                return Convert.ToInt32(dr["CantidadCarpetas"]);
                            }
                        }
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);                
                return -1;
            }
        }
    }
}
