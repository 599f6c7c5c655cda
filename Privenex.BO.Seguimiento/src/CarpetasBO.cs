/*
 * Builds the folder number (NroCarpeta) for a new record by choosing a CarpetaDA numbering routine
 * from the configured client number, Parametro.NroCliente. The object overload of getNroCarpeta
 * sends client 800 to the int overload and every other client to getNroCarpetaDetalle, then wraps
 * the result in service and operation prefixes and suffixes. The two switch methods route clients
 * in nearly the same way but return different shapes: getNroCarpetaDetalle returns a
 * NroCarpetaDetalle, the int overload only the string. Several branches also read the current user
 * through Factory.getUsuarios() and the current year, so results depend on that session state as
 * well as on the arguments.
 */
using TalsaNia.Dao;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;

using static Privenex.DAO.Seguimiento.ParametrosDA;
using Privenex.Util.Log;

namespace Privenex.BO.Seguimiento
{
    /// <summary>
    /// All members are static and keep no state of their own; every numbering decision reads
    /// Parametro.NroCliente.
    /// </summary>
    public static class CarpetasBO
    {
        /// <summary>
        /// Metodo que Calcula NroCarpeta
        /// </summary>
        public static string getNroCarpeta(Establecimientos establecimiento, Servicios servicio, Operaciones operacion)
        {
            // Each affix starts empty, so an affix that is null or skipped adds nothing to the
            // final concatenation.
            string sufijoServicio = "";
            string prefijoServicio = "";
            string prefijoOperacion = "";
            string sufijoOperacion = "";
            string nroCarpeta = "";


            // A null establishment becomes code 0, so numbering still runs, but the affix block
            // below is then skipped.
            int codigoEstablecimiento = establecimiento != null ? establecimiento.Codigo : 0;
            // Client 800 takes the int overload, which for that client calls getNroCarpetaSinCeros
            // with no service; every other client goes through getNroCarpetaDetalle and keeps only
            // its NroCapeta string.
            if (Parametro.NroCliente == 800)
                nroCarpeta = getNroCarpeta(codigoEstablecimiento, servicio, operacion);
            else
                nroCarpeta = getNroCarpetaDetalle(codigoEstablecimiento, servicio, operacion).NroCapeta;

            // Affixes are added only for clients other than 800 and only when an establishment was
            // given; with a null establishment the bare number comes back even if service and
            // operation are set.
            if (Parametro.NroCliente != 800)
            {
                if (establecimiento != null)
                {
                    // Service and operation are checked separately, so either one alone still
                    // contributes its own prefix and suffix.
                    if (servicio != null)
                    {
                        if (servicio.PrefijoCodigo != null)
                            prefijoServicio = servicio.PrefijoCodigo;
                        if (servicio.SufijoCodigo != null)
                            sufijoServicio = servicio.SufijoCodigo;
                    }
                    if (operacion != null)
                    {
                        if (operacion.Prefijo != null)
                            prefijoOperacion = operacion.Prefijo;
                        if (operacion.Sufijo != null)
                            sufijoOperacion = operacion.Sufijo;
                    }
                }
            }
            // Service affixes sit outermost and operation affixes inside them. For example,
            // service prefix "M" and suffix "X", operation prefix "I" and suffix "B", and number
            // "123" give "MI123BX"; for client 800 the result is just the number.
            return prefijoServicio + prefijoOperacion + nroCarpeta + sufijoOperacion + sufijoServicio;
        }

        /// <summary>
        ///  Metodos que decide que metodo calcula el nroCarpeta
        /// </summary>
        public static NroCarpetaDetalle getNroCarpetaDetalle(int codigoEstablecimiento, Servicios servicio, Operaciones operacion)
        {
            // Created up front so every case can fill NroCapeta; only case 8633 replaces it with
            // the object returned by the data layer.
            NroCarpetaDetalle nroCarpetaDetalle = new NroCarpetaDetalle();
            string nroCarpeta = "";
            // Each case picks one CarpetaDA routine and copies its string into NroCapeta. Unlisted
            // clients fall to the default, which numbers by establishment and service ID and so
            // needs a non-null servicio. Shared routines: 383, 709 and 7786 use getNroCarpetaXMes;
            // 3844, 9343 and 1186 use getNroCarpetaValneTix; 800 and 99999 call
            // getNroCarpetaSinCeros without a service, while 3872 and 404 pass one.
            switch (Parametro.NroCliente)
            {
                case 1: 
                    // Passes the current user's Usuarioid along with the establishment code and
                    // service.
                    nroCarpeta = CarpetaDA.getNroCarpetaTodo(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 786:                         
                    {
                        // With a null operation nothing is assigned, and NroCapeta keeps whatever
                        // the constructor gave it; the folder type passed is always 1.
                        if (operacion != null)
                        {
                            nroCarpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, 1);
                            nroCarpetaDetalle.NroCapeta = nroCarpeta;
                        }
                        break;
                    }
                case 1508: 
                    nroCarpeta = CarpetaDA.getNroCarpetaICON(codigoEstablecimiento, 1);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 1287:
                    nroCarpeta = CarpetaDA.getNroCarpetaUnico(codigoEstablecimiento, 1);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 4799:
                    nroCarpeta = CarpetaDA.getNroCarpetaCls(codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 975:    
                    {
                        Logger.Debug("GTI1");
                        // Service ID 2 uses getNroCarpetaSimiTorveNor; any other service uses
                        // getNroCarpetaXMesTorveNor with the current user. servicio must be
                        // non-null here because its ID and Nombre are read.
                        switch (servicio.ID)
                        {
                            //Maritimo
                            case 2:    
                                Logger.Debug("GTI3" + servicio.Nombre);
                                nroCarpeta = CarpetaDA.getNroCarpetaSimiTorveNor(codigoEstablecimiento, servicio);
                                Logger.Debug("GTI3.1" + nroCarpeta);
                                break;
                            default: 
                                Logger.Debug("GTI4" + servicio.Nombre);
                                nroCarpeta = CarpetaDA.getNroCarpetaXMesTorveNor(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                                break;
                        }
                        nroCarpetaDetalle.NroCapeta = nroCarpeta;
                        break;
                    }
                case 758:
                    Logger.Debug("Fletes Norte");
                    // The establishment code is fixed at 1 whatever codigoEstablecimiento holds,
                    // and no service ID test is made, unlike case 758 in the int overload.
                    nroCarpeta = CarpetaDA.getNroCarpetaSimiTorveNor(1, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 759:
                    // Passes the current year and user; the two literal 1 arguments are the same
                    // for every call.
                    nroCarpeta = CarpetaDA.getNroCarpetaNeo(Factory.getUsuarios().Usuarioid, System.DateTime.Now.Year, 1, codigoEstablecimiento, 1);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                //Zaltano Sin Empresa
                case 800: 
                    nroCarpeta = CarpetaDA.getNroCarpetaSinCeros(codigoEstablecimiento, null);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 3872: 
                    nroCarpeta = CarpetaDA.getNroCarpetaSinCeros(codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 383: 
                    nroCarpeta = CarpetaDA.getNroCarpetaXMes(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 709:
                    nroCarpeta = CarpetaDA.getNroCarpetaXMes(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 404:
                    nroCarpeta = CarpetaDA.getNroCarpetaSinCeros(codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 3844: 
                    nroCarpeta = CarpetaDA.getNroCarpetaValneTix(codigoEstablecimiento);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 9343: 
                    nroCarpeta = CarpetaDA.getNroCarpetaValneTix(codigoEstablecimiento);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 1186:
                    nroCarpeta = CarpetaDA.getNroCarpetaValneTix(codigoEstablecimiento);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 5278:
                    nroCarpeta = CarpetaDA.getNroCarpetaRALVITIX(codigoEstablecimiento);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 4464:
                    // The operation prefix chooses the folder type: "I", "E" and "A" map to
                    // TipoCarpetaEnum Importacion, Exportacion and Aereo, and an empty prefix to
                    // type 4. A null operation, a null prefix or any other prefix leaves
                    // nroCarpeta as "" and that empty string is stored.
                    if(operacion!=null)
                    {
                        if (operacion.Prefijo == "I")
                        {
                            nroCarpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, (int)Privenex.Core.Seguimiento.BL.TipoCarpetaEnum.Importacion);
                        }
                        if (operacion.Prefijo == "E")
                        {
                            nroCarpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, (int)Privenex.Core.Seguimiento.BL.TipoCarpetaEnum.Exportacion);
                        }
                        if (operacion.Prefijo == "A")
                        {
                            nroCarpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, (int)Privenex.Core.Seguimiento.BL.TipoCarpetaEnum.Aereo);
                        }
                        if (operacion.Prefijo == "")
                        {
                            nroCarpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, 4);
                        }
                    }                   
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 99999:
                    nroCarpeta = CarpetaDA.getNroCarpetaSinCeros(codigoEstablecimiento, null);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 8633:
                    // The data layer supplies the whole detail object here, so the Anio and
                    // IdCarpeta read below come from that call rather than from the object created
                    // above.
                    nroCarpetaDetalle = CarpetaDA.getNroInternoXMesXAnioXEmpresaXServicio(Factory.getUsuarios().Usuarioid, System.DateTime.Now.Year,1, codigoEstablecimiento, 1);
                    // The format is two-digit year, dash, operation prefix, then a six-digit
                    // zero-padded id. For example, Anio 2024, prefix "I" and IdCarpeta 57 give
                    // "24-I000057". Without an operation the prefix is left out, as in the top
                    // method; the default case needs a service object.
                    nroCarpeta = (nroCarpetaDetalle.Anio - 2000).ToString().PadLeft(2, '0') + "-" +operacion?.Prefijo+ nroCarpetaDetalle.IdCarpeta.ToString().PadLeft(6, '0');
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                    
                case 3624:  // ID CUENTA = 1 por que todo va a la misma cuenta
                    // servicio must be non-null here since its ID is read.
                    nroCarpeta = CarpetaDA.getNroCarpetaUnico(1, servicio.ID);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 3899:  
                    nroCarpeta = CarpetaDA.getNroCarpetaDorteRa(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 5230:  
                    nroCarpeta = CarpetaDA.getNroCarpetaCustomBrokers(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 7786:
                    nroCarpeta = CarpetaDA.getNroCarpetaXMes(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;           
                    break;
                default:
                    nroCarpeta = CarpetaDA.getNroCarpetaUnico(codigoEstablecimiento, servicio.ID);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                    
            }

            // The object overload reads only NroCapeta; Anio and IdCarpeta are filled from the
            // data layer only in case 8633.
            return nroCarpetaDetalle;

        }
        /// <summary>
        /// Metodos que decide que metodo calcula el nroCarpeta
        /// </summary>
        public static string getNroCarpeta(int codigoEstablecimiento, Servicios servicio, Operaciones operacion)
        {
            // The local detail object matters only for case 22222, where its Anio and IdCarpeta
            // come from the data layer to build the formatted number.
            NroCarpetaDetalle nroCarpetaDetalle = new NroCarpetaDetalle();
            string nroCarpeta = "";
            // Routes clients like getNroCarpetaDetalle with these differences: 8633, 3624 and 7786
            // have no case here and use the default getNroCarpetaUnico(codigoEstablecimiento,
            // servicio.ID); 22222 builds the formatted number; 758 branches on service ID. The
            // object overload calls this only when NroCliente is 800, so from there it always
            // lands on case 800.
            switch (Parametro.NroCliente)
            {
                case 1287:
                    nroCarpeta = CarpetaDA.getNroCarpetaUnico(codigoEstablecimiento, 1);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 786:
                    // A null operation skips the call, so the method returns "" because nroCarpeta
                    // starts empty.
                    if (operacion != null)
                    {
                        nroCarpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, 1);
                        nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    }
                    break;
                case 1508: 
                    nroCarpeta = CarpetaDA.getNroCarpetaICON(codigoEstablecimiento, 1);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 5278:
                    nroCarpeta = CarpetaDA.getNroCarpetaRALVITIX(codigoEstablecimiento);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 3844:
                    nroCarpeta = CarpetaDA.getNroCarpetaValneTix(codigoEstablecimiento);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 9343:
                    nroCarpeta = CarpetaDA.getNroCarpetaValneTix(codigoEstablecimiento);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 1186:
                    nroCarpeta = CarpetaDA.getNroCarpetaValneTix(codigoEstablecimiento);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 759:
                    nroCarpeta = CarpetaDA.getNroCarpetaNeo(Factory.getUsuarios().Usuarioid, System.DateTime.Now.Year, 1, codigoEstablecimiento, 1);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 22222:
                    nroCarpetaDetalle = CarpetaDA.getNroInternoXMesXAnioXEmpresaXServicio(Factory.getUsuarios().Usuarioid, System.DateTime.Now.Year, 1, codigoEstablecimiento, 1);
                    // Uses the same format as the 8633 case, for example "24-I000057", and
                    // leaves the prefix out when no operation is given.
                    nroCarpeta = (nroCarpetaDetalle.Anio - 2000).ToString().PadLeft(2, '0') + "-" +operacion?.Prefijo+ nroCarpetaDetalle.IdCarpeta.ToString().PadLeft(6, '0');
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 4799:
                    nroCarpeta = CarpetaDA.getNroCarpetaCls(codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 3872:
                    nroCarpeta = CarpetaDA.getNroCarpetaSinCeros(codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 3899:
                    nroCarpeta = CarpetaDA.getNroCarpetaDorteRa(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 5230:
                    nroCarpeta = CarpetaDA.getNroCarpetaCustomBrokers(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 975:
                    Logger.Debug("GTI1");
                    // Service ID 2 uses getNroCarpetaSimiTorveNor with the real establishment
                    // code; other services use getNroCarpetaXMesTorveNor with the current user.
                    // Reading servicio.ID means servicio must be set.
                    if (servicio.ID == 2)
                    {
                        Logger.Debug("GTI3"+servicio.Nombre);
                        nroCarpeta = CarpetaDA.getNroCarpetaSimiTorveNor(codigoEstablecimiento, servicio);
                        Logger.Debug("GTI3.1" + nroCarpeta);
                    }
                    else
                    {
                        Logger.Debug("GTI4"+servicio.Nombre);
                        nroCarpeta = CarpetaDA.getNroCarpetaXMesTorveNor(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    }
                    break;
                case 758:
                    Logger.Debug("Fletes Norte");
                    // Unlike case 758 in getNroCarpetaDetalle, service ID 2 uses
                    // getNroCarpetaSimiTorveNor with establishment 1, while other services use
                    // getNroCarpetaXMesTorveNor with the real codigoEstablecimiento and current
                    // user.
                    if (servicio.ID == 2)
                    {
                        Logger.Debug("Fletes Norte 2"+servicio.Nombre);
                        nroCarpeta = CarpetaDA.getNroCarpetaSimiTorveNor(1, servicio);
                        Logger.Debug("Fletes Norte2.1 " + nroCarpeta);
                    }
                    else
                    {
                        Logger.Debug("Fletes Norte 3 "+servicio.Nombre);
                        nroCarpeta = CarpetaDA.getNroCarpetaXMesTorveNor(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    }
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                //Zaltano Sin Empresa
                case 800:
                    nroCarpeta = CarpetaDA.getNroCarpetaSinCeros(codigoEstablecimiento, null);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 383:
                    nroCarpeta = CarpetaDA.getNroCarpetaXMes(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 709:
                    nroCarpeta = CarpetaDA.getNroCarpetaXMes(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 404:
                    nroCarpeta = CarpetaDA.getNroCarpetaSinCeros(codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 1:
                    nroCarpeta = CarpetaDA.getNroCarpetaTodo(Factory.getUsuarios().Usuarioid, codigoEstablecimiento, servicio);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 4464:
                    // Same prefix mapping as in getNroCarpetaDetalle; a null operation or
                    // unmatched prefix returns "".
                    if (operacion != null)
                    {
                        if (operacion.Prefijo == "I")
                        {
                            nroCarpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, (int)Privenex.Core.Seguimiento.BL.TipoCarpetaEnum.Importacion);
                        }
                        if (operacion.Prefijo == "E")
                        {
                            nroCarpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, (int)Privenex.Core.Seguimiento.BL.TipoCarpetaEnum.Exportacion);
                        }
                        if (operacion.Prefijo == "A")
                        {
                            nroCarpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, (int)Privenex.Core.Seguimiento.BL.TipoCarpetaEnum.Aereo);
                        }
                        if (operacion.Prefijo == "")
                        {
                            nroCarpeta = CarpetaDA.getNroCarpetaDravaRio(codigoEstablecimiento, 4);
                        }
                    }
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;
                case 99999:
                    nroCarpeta = CarpetaDA.getNroCarpetaSinCeros(codigoEstablecimiento, null);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;                
                default:
                    nroCarpeta = CarpetaDA.getNroCarpetaUnico(codigoEstablecimiento, servicio.ID);
                    nroCarpetaDetalle.NroCapeta = nroCarpeta;
                    break;

            }

            // Only the string is returned and the local detail object is dropped, so callers
            // needing Anio or IdCarpeta must use getNroCarpetaDetalle.
            return nroCarpeta;

        }


    }


}
