using System;
using System.Collections.Generic;

using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using Privenex.DAO.Seguimiento.DAL.DA;
using Privenex.BO.Seguimiento.SetOficializacion;

using Privenex.Util;
using Privenex.Util.Log;

using TalsaNia.Dao;
using SeguimientoProcesoRet;

namespace Privenex.BO.Seguimiento
{
    /// <summary>
    /// Classifies the destination (subregime) code of a ProcesoRet declaration, e.g. "IC04", "IDA4",
    /// "SIMI", and runs the import of officialised declarations into tracking folders.
    /// </summary>
    public static class UtilSeguimiento
    {
        #region Clasificacion de destinaciones

        /// <summary>
        /// Deposit entry: the IDA4 destination, the one CaratulaDA.getCaratulasByIDAs reads as "IDAs".
        /// </summary>
        public static bool isIDA(string destinacion)
        {
            return destinacion == "IDA4";
        }

        /// <summary>
        /// Import for consumption out of an IDA4 deposit (CaratulaDA.getCaratulasIDAS_IC06 links each
        /// IC06 to its IDA4 through DEP_ALMACENAMIENTO).
        /// </summary>
        public static bool isIC06(string destinacion)
        {
            return destinacion == "IC06";
        }

        /// <summary>
        /// Plain import for consumption.
        /// </summary>
        public static bool isIC04(string destinacion)
        {
            return destinacion == "IC04";
        }

        /// <summary>
        /// Temporary import or export: the code holds "IT" or "ET", the same test
        /// MovimientoEstadoDA.getEstadoCANC makes on the dispatch number.
        /// </summary>
        public static bool isTemporal(string destinacion)
        {
            return HelperString.InStr(1, destinacion, "IT", false) > 0 || HelperString.InStr(1, destinacion, "ET", false) > 0;
        }

        /// <summary>
        /// SIMI, SIRA, DJAI or SEDI: the rule of SeguimientoUploadFileDA.isSIMI.
        /// </summary>
        public static bool isSIMI(string destinacion)
        {
            return new SeguimientoUploadFileDA().isSIMI(destinacion);
        }

        /// <summary>
        /// Export destinations start with "E" (EC.., ET.., ...), as TIPO_IMPO_EXPO "E" marks an export.
        /// </summary>
        public static bool isExpo(string destinacion)
        {
            return destinacion != null && destinacion.StartsWith("E");
        }

        /// <summary>
        /// Import for consumption that cancels a temporary import (IC05); like IC06 for the deposit,
        /// it is numbered under the folder of the declaration it cancels.
        /// </summary>
        public static bool isCancelacionTemporal(string destinacion)
        {
            return destinacion == "IC05";
        }

        #endregion Clasificacion de destinaciones

        #region Importacion desde ProcesoRet

        /// <summary>
        /// Takes every declaration of ProcesoRet not yet processed (FlagSeguimiento = 0): attaches it
        /// to a free tracking row of its folder, or opens a new folder for it, and marks it processed.
        /// Does nothing when ProcesoRet is not enabled in Parametros.
        /// </summary>
        public static void doImportarDatosConsultaOperaciones()
        {
            ParametrosDA.ReloadParamentros();
            if (ParametrosDA.Parametro == null || ParametrosDA.Parametro.ProcesoRetEnable != 1)
            {
                MyLog.getLog().Debug("ProcesoRet no habilitado");
                return;
            }

            // The batch works as the Admin user: folder numbering and the new rows need a session.
            Usuarios usuario = Factory.getLoginByAdmin();
            if (usuario == null)
            {
                MyLog.getLog("error").Error("No existe el usuario Admin");
                return;
            }

            // No branch is chosen in a batch: the first one of Establecimientos is used.
            Establecimientos establecimiento = SqlFactoryDA.getEstablecimientosDA().selectFirstBy(null);
            int codigoEstablecimiento = establecimiento != null ? establecimiento.Codigo : 0;

            List<Caratula> caratulas = CaratulaDA.getListaCaratulaOficializadas();
            MyLog.getLog().Debug("Despachos a procesar: " + caratulas.Count);

            foreach (Caratula caratula in caratulas)
            {
                if (!SimupOficializacion.DispararSimupSetOficializacionV2(caratula.IdentificadorPropio, caratula.Despacho))
                {
                    SeguimientoImportarCarpetas.CrearCarpetas_SIMIS_DesdeProcesoRET(caratula.IdentificadorPropio, caratula.Despacho,
                        Convert.ToInt32(usuario.Usuarioid), Convert.ToInt32(usuario.Grupoid), codigoEstablecimiento);
                }

                CaratulaDA.setFlagSeguimientoProcesada(caratula.Despacho);
            }
        }

        #endregion Importacion desde ProcesoRet
    }
}
