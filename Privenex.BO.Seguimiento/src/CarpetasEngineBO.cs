/*
 * Produces folder numbers for a branch, service and operation. The int overload reads a counter
 * through CarpetaDA only when the configured client number is 4464 and the operation prefix is I,
 * E or A. The object overload calls it with the branch code, using 0 for a null branch, and then
 * wraps the returned number in the service and operation prefixes and suffixes.
 */
using System;

using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Factory;

using log4net;
using Privenex.Util.Log;
using Privenex.Util;

using Privenex.Core;

namespace Privenex.BO.Seguimiento
{
    public static class CarpetasEngineBO
    {
        #region Carpetas desde Templates

        #region getNroCarpeta
        /// <summary>
        /// This overload skips the affixes when the branch is null.
        /// </summary>
        public static CarpetaEngine getNroCarpeta(Establecimientos establecimiento, Servicios servicio, Operaciones operacion)
        {
            string sufijoServicio = "";
            string prefijoServicio = "";
            string sufijoOperacion = "";
            string prefijoOperacion = "";
            
            // The number is fetched before the branch is checked, so the counter lookup runs even
            // for a null branch; default(int) sends code 0.
            CarpetaEngine carpetaEngine = getNroCarpeta(establecimiento != null ? establecimiento.Codigo : default(int), servicio, operacion);

            if (establecimiento != null)
            {
                
                if (servicio.PrefijoCodigo != null)
                    prefijoServicio = servicio.PrefijoCodigo;

                if (servicio.SufijoCodigo != null)
                    sufijoServicio = servicio.SufijoCodigo;

                if (operacion.Prefijo != null)
                    prefijoOperacion = operacion.Prefijo;

                if (operacion.Sufijo != null)
                    sufijoOperacion = operacion.Sufijo;
            }

            // Service affixes wrap operation affixes. For example, service prefix S, operation
            // prefix I, number 123, operation suffix empty and service suffix X give SI123X. A
            // null Carpeta is treated as empty by the concatenation.
            carpetaEngine.Carpeta = prefijoServicio + prefijoOperacion + carpetaEngine.Carpeta + sufijoOperacion + sufijoServicio;
            return carpetaEngine;
        }
        #endregion getNroCarpeta


        public static CarpetaEngine getNroCarpeta(int codigoEstablecimiento, Servicios servicio, Operaciones operacion)
        {
            CarpetaEngine carpetaEngine = new CarpetaEngine();

            //  se utilizan contadores diferentes por establecimiento, servicio y prefijo operacion
            
            int idCliente = ParametrosDA.Parametro.NroCliente;

            // Any other client number returns the new CarpetaEngine with no number assigned here,
            // so callers of the other overload get only the affixes.
            if (idCliente != 4464)
                return carpetaEngine;

            if (operacion != null)
            {

                // The three prefix tests exclude each other, so at most one counter is read. A
                // null operation or any other prefix leaves Carpeta unassigned.
                if (operacion.Prefijo == "I")
                {
                   carpetaEngine.Carpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, Convert.ToInt32(Privenex.Core.Seguimiento.BL.TipoCarpetaEnum.Importacion));     
                }

                if (operacion.Prefijo == "E")
                {
                    carpetaEngine.Carpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, Convert.ToInt32(Privenex.Core.Seguimiento.BL.TipoCarpetaEnum.Exportacion));                  
                }

                if (operacion.Prefijo == "A")
                {
                    carpetaEngine.Carpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, Convert.ToInt32(Privenex.Core.Seguimiento.BL.TipoCarpetaEnum.Aereo));
                }

            }

            return carpetaEngine;
        }
        #endregion Carpetas desde Templates
    }
}
