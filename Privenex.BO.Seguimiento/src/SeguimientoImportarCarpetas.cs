/*
 * Builds and stores a new tracking folder for an officialized declaration, unless a folder is
 * already linked to it. The declaration's first caratula row supplies the subregime (Destinacion),
 * which selects the template and sets the flags that shape the folder number. The same row gives
 * the CUITs used to look up the client and customs agent. Non-export folders reuse the number and
 * Id of an existing parent found by NroCarpeta; otherwise a new number comes from CarpetasBO. The
 * SeguimientoEstado1 insert returns an Id that keys one row in each of the other state and service
 * tables, and SeguimientoDA.SetTareas runs last.
 */
using System;
using System.Collections.Generic;


using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using Privenex.DAO.Seguimiento;

using log4net;
using Privenex.Util.Log;
using Privenex.Util;

using SeguimientoProcesoRet;


namespace Privenex.BO.Seguimiento
{
    public static class SeguimientoImportarCarpetas
    {
        /// <summary>
        /// NroCarpeta is the caller's folder reference: it is matched against existing folders to
        /// find a parent, stored as VuestraReferencia and CarpetaBase, and used by the cancellation
        /// counter. NumeroOficializacion is the declaration key for the duplicate check and the
        /// caratula lookup. The method returns nothing, so the caller cannot tell whether rows were
        /// written.
        /// </summary>
        public static void CrearCarpetas_SIMIS_DesdeProcesoRET(string NroCarpeta, string NumeroOficializacion,
            int UsuarioIdCreacion, int GrupoId, int CodigoEstablecimiento)
        {
            // Every step runs inside this try, so an exception from a lookup, counter or insert is
            // logged by the catch and not rethrown.
            try
            {
                string Carpeta = "";

                // Duplicate guard: if any folder is already linked to this declaration, the call
                // does nothing, so feeding the same declaration in again creates no second folder.
                SeguimientoOperaciones carpetaObject = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getSeguimientoOperacionesDA().getCarpetaByDespacho(NumeroOficializacion);
                
                if (carpetaObject != null)
                    return;

                int ParentId = 0;
                // The same value is passed for both search fields, so a parent is found whether
                // NroCarpeta matches an existing folder's Carpeta or its VuestraReferencia. Only
                // the non-export branch below uses it.
                SeguimientoEstado1 Padre = Privenex.DAO.Seguimiento.SeguimientoEstado1DA.SelectByCarpetaOVuestraReferencia(NroCarpeta, NroCarpeta);

                #region se pasa el subregimen a la carpeta
                List<Caratula> caratulaList = CaratulaDA.getCaratulaByDESPACHO(NumeroOficializacion);        

                 // Without a caratula there is no subregime, client or date, so the method stops
                 // here before writing anything.
                 if (caratulaList == null || caratulaList.Count == 0)
                 {
                    return;
                 }

                // Only the first caratula row is read. Every flag below comes from its
                // Destinacion, and more than one flag can be true at once.
                bool IDA = UtilSeguimiento.isIDA(caratulaList[0].Destinacion);
                bool IC06 = UtilSeguimiento.isIC06(caratulaList[0].Destinacion);
                bool IC04 = UtilSeguimiento.isIC04(caratulaList[0].Destinacion);
                bool temporal = UtilSeguimiento.isTemporal(caratulaList[0].Destinacion);

                bool SIMI = UtilSeguimiento.isSIMI(caratulaList[0].Destinacion);

                bool esExpo = UtilSeguimiento.isExpo(caratulaList[0].Destinacion);

                 TemplateEngine template = SqlFactoryDA.getTemplateEngineDA().GetTemplateBySubregimen(caratulaList[0].Destinacion);

                 // A missing template is logged and ends the call, because the IdServicio and
                 // IdOperacion stored on the folder come from it.
                 if (template == null)
                 {
                    MyLog.getLog("error").Error("No existe template para el subregimen:" + caratulaList[0].Destinacion);
                    return;
                 }

                Servicios servicio;
                Operaciones operacion ;
                NroCarpetaDetalle nroCarp ;
                // Export folders take a fresh number even when a parent exists, and they keep
                // ParentId at 0.
                if (esExpo)
                {
                    servicio = SqlFactoryDA.getServiciosDA().selectById(template.IdServicio);
                    operacion = SqlFactoryDA.getOperacionesDA().selectById(template.IdOperacion);

                    nroCarp = CarpetasBO.getNroCarpetaDetalle(CodigoEstablecimiento, servicio, operacion);
                    
                    Carpeta = nroCarp.NroCapeta;
                }
                else
                {

                    // Reusing the parent's number and Id makes this folder its child. The suffixes
                    // added below are then what tells the two numbers apart.
                    if (Padre != null)
                    {
                        Carpeta = Padre.Carpeta;
                        ParentId = Padre.Id;
                    }
                    else
                    {
                        servicio = SqlFactoryDA.getServiciosDA().selectById(template.IdServicio);
                        operacion = SqlFactoryDA.getOperacionesDA().selectById(template.IdOperacion);


                        nroCarp = CarpetasBO.getNroCarpetaDetalle(CodigoEstablecimiento, servicio, operacion);
                        Carpeta = nroCarp.NroCapeta;
                    }
                }
                #endregion se pasa el subregimen a la carpeta
                #region corregir el nro de la carpeta

                // The subregime code is kept as despacho for the cancellation test further down.
                // It is the Destinacion, not the declaration number.
                string despacho = caratulaList[0].Destinacion;

                // The counter branches below look up their operation in this list by Descripcion
                // and pass its IdServicio to the counters.
                List<Operaciones> operaciones = SqlFactoryDA.getOperacionesDA().selectByBaja(0);

            Operaciones oper;
            int proxcont;
            int conint;
            int conexp;
            // Suffixes are added only when the LLevarContadorCarpetas parameter is 1; with any
            // other value the base number is stored unchanged. The blocks run in this order and
            // stack, so a Destinacion that sets several flags gets each suffix in turn.
            if (Privenex.DAO.Seguimiento.ParametrosDA.Parametro.LLevarContadorCarpetas == 1)
            {

               if (SIMI)
               {
                    oper = operaciones.Find(x => x.Descripcion == "SIMI");
                }

                if (IDA)
                {
                    oper = operaciones.Find(x => x.Descripcion == "IMPO");
                    // IDA appends C without reading a counter, so 1234 becomes 1234C.
                    Carpeta += "C";
                }
                if (IC06)
                {
                    oper = operaciones.Find(x => x.Descripcion == "IMPO");
                    // The counter is read for the number built so far. PadLeft keeps at least two
                    // digits: 3 gives 1234-03, 12 gives 1234-12, and 123 is kept whole as
                    // 1234-123.
                    proxcont = CarpetaDA.getProximoContadorByCarpetaIC06(Carpeta, CodigoEstablecimiento, oper.IdServicio);
                    Carpeta = Carpeta + "-" + proxcont.ToString().PadLeft(2, '0');
                }

                if (IC04)
              {
                    oper = operaciones.Find(x => x.Descripcion == "IMPO");
                    // IC04 reads the internal counter for the same folder, establishment and
                    // service, and appends it in the same -NN format.
                    conint = CarpetaDA.getContadorCarpetaInterno(Carpeta, CodigoEstablecimiento, oper.IdServicio);
                    Carpeta = Carpeta + "-" + conint.ToString().PadLeft(2, '0');
                }
              

                if (temporal)
              {
                    oper = operaciones.Find(x => x.Descripcion == "SUSPENSIVA");
                    // Temporary destinations append T and, because of the condition below, skip
                    // the export counter.
                    Carpeta += "T";
              }

              if (esExpo && !temporal)
              {
                    oper = operaciones.Find(x => x.Descripcion == "EXPO");

                    // Like the import counters, this call passes the operation's IdServicio.
                    conexp = CarpetaDA.getContadorCarpetaInterno(Carpeta, CodigoEstablecimiento, oper.IdServicio);

                    Carpeta = Carpeta + "-" + conexp.ToString().PadLeft(2, '0');
              }

              // The cancellation test uses the subregime code. Its counter is read for the
              // caller's NroCarpeta rather than the built Carpeta, with 0 for both establishment
              // and service. It is appended after any earlier suffixes.
              if (UtilSeguimiento.isCancelacionTemporal(despacho))
              {
                    oper = operaciones.Find(x => x.Descripcion == "IMPO");

                    int prox = CarpetaDA.getProximoContadorByCarpetaIC06(NroCarpeta, 0, 0);
                    Carpeta = Carpeta + "-" + prox.ToString().PadLeft(2, '0');
              }

            }
            #endregion corregir el nro de la carpeta

                // Carpeta is final from here, and every row inserted below carries it.
                SeguimientoEstado1 estado1 = new SeguimientoEstado1();
                estado1.Carpeta = Carpeta;
                estado1.IdOperacion = template.IdOperacion;
                estado1.IdServicio = template.IdServicio;
                estado1.UsuarioIdCreacion = UsuarioIdCreacion;
                estado1.UsuarioIdModificacion = UsuarioIdCreacion;
                estado1.GrupoId = GrupoId;
                estado1.Cuit = caratulaList[0].CuitCliente;

                // The caller's reference is stored twice. VuestraReferencia is one of the two
                // fields the parent lookup at the start of a later call matches on.
                estado1.VuestraReferencia = NroCarpeta;
                estado1.IdSubRegimen = caratulaList[0].Destinacion;
             
                #region traer Datos de agentes
                                          TalsaNia.Dao.Agentes agente;
                   // The client agent is looked up by the caratula's CuitCliente. A miss is logged
                   // and ends the call before any insert, so no folder rows exist for this
                   // declaration afterwards.
                   agente = TalsaNia.Dao.AgentesDA.SelectByCuit(caratulaList[0].CuitCliente);

                   if (agente == null)
                   {
                       MyLog.getLog("Agentes").Error("Impo Expo no existe \t: " + caratulaList[0].CuitCliente+" Despacho: "+caratulaList[0].Despacho);
                       return;
                   }

                estado1.Cliente = agente.Nombre;
                estado1.eMail = agente.Mails;
                // Generadorid goes through Convert.ToInt32, so a value that cannot be converted
                // throws, and the catch logs it before anything is inserted.
                estado1.IdCliente = Convert.ToInt32(agente.Generadorid);
                estado1.Telefono = agente.Telefonos;

                // Despachante holds the CUIT only until the second agent lookup replaces it with
                // that agent's name.
                estado1.Despachante = caratulaList[0].CuitDespachante;
                // FechaOficializacion is nullable. A null value makes .Value throw, and the catch
                // logs it before any row is written.
                estado1.FechaModificacion = caratulaList[0].FechaOficializacion.Value;
                    estado1.FechaCreacion = caratulaList[0].FechaOficializacion.Value;

                estado1.CarpetaBase = NroCarpeta;

                // 0 means no parent was reused, and it is stored as null rather than as Id 0.
                if (ParentId == 0)
                    estado1.ParentId = null;
                else
                    estado1.ParentId = ParentId;

                estado1.Estado = 10;

                // The customs agent must also exist. As with the client, a miss is logged and
                // returns before any insert.
                agente = TalsaNia.Dao.AgentesDA.SelectByCuit(caratulaList[0].CuitDespachante);
                if (agente == null)
                {
                    MyLog.getLog("Agentes").Error("CuitDespachante \t: " + caratulaList[0].CuitDespachante);
                    return;
                }
                estado1.Despachante = agente.Nombre;
                    estado1.CodigoEstablecimiento = CodigoEstablecimiento;
                    #endregion traer Datos de agentes
                 // Insert order matters here. The Id returned by this insert keys every row
                 // written after it, and each of those rows repeats Carpeta, the creation and
                 // modification dates, the user and the group.
                 int Id = SeguimientoEstado1DA.SeguimientoEstado1Insert(estado1);

                SeguimientoEstado2DA.SeguimientoEstado2Insert(new SeguimientoEstado2() { Id = Id, Carpeta = Carpeta });
                SeguimientoEstado3DA.SeguimientoEstado3Insert(new SeguimientoEstado3() { Id = Id, Carpeta = Carpeta,
                                                                                        FechaCreacion = estado1.FechaCreacion,
                                                                                        UsuarioIdCreacion = UsuarioIdCreacion,
                                                                                        FechaModificacion = estado1.FechaModificacion,
                                                                                        UsuarioIdModificacion = UsuarioIdCreacion,
                                                                                        GrupoId = GrupoId });
                SeguimientoEstado4 estado4 = new SeguimientoEstado4();
                estado4.Id = Id;
                estado4.Carpeta = Carpeta;
                estado4.FechaCreacion = estado1.FechaCreacion;
                estado4.UsuarioIdCreacion = UsuarioIdCreacion;
                estado4.FechaModificacion = estado1.FechaModificacion;
                estado4.UsuarioIdModificacion = UsuarioIdCreacion;
                estado4.GrupoId = GrupoId;

                #region si no se usa SIMI se carga despacho normal
                // The declaration is stored in exactly one place. For non-SIMI folders it goes
                // here with EstadoOficializacion 1; for SIMI folders it goes to the DJAI row
                // below.
                if (!SIMI)
                {
                    estado4.EstadoOficializacion = 1;
                    estado4.FechaOficializacion = caratulaList[0].FechaOficializacion.Value;
                    estado4.NumeroOficializacion = caratulaList[0].Despacho;
                }
                #endregion si no se usa SIMI se carga despacho normal

                SeguimientoEstado4DA.SeguimientoEstado4Insert(estado4);

                SeguimientoEstado5DA.SeguimientoEstado5Insert(new SeguimientoEstado5()
                                                              {
                                                                  Id = Id,
                                                                  Carpeta = Carpeta,
                                                                  FechaCreacion = estado1.FechaCreacion,
                                                                  UsuarioIdCreacion = UsuarioIdCreacion,
                                                                  FechaModificacion = estado1.FechaModificacion,
                                                                  UsuarioIdModificacion = UsuarioIdCreacion,
                                                                  GrupoId = GrupoId,
                                                              });

                SeguimientoEstado6DA.SeguimientoEstado6Insert(new SeguimientoEstado6()
                                                              {
                                                                  Id = Id,
                                                                  Carpeta = Carpeta,
                                                                  FechaCreacion = estado1.FechaCreacion,
                                                                  UsuarioIdCreacion = UsuarioIdCreacion,
                                                                  FechaModificacion = estado1.FechaModificacion,
                                                                  UsuarioIdModificacion = UsuarioIdCreacion,
                                                                  GrupoId = GrupoId,
                                                              });


                SeguimientoEstado7DA.SeguimientoEstado7Insert(new SeguimientoEstado7()
                                                              {
                                                                  Id = Id,
                                                                  Carpeta = Carpeta,
                                                                  FechaCreacion = estado1.FechaCreacion,
                                                                  UsuarioIdCreacion = UsuarioIdCreacion,
                                                                  FechaModificacion = estado1.FechaModificacion,
                                                                  UsuarioIdModificacion = UsuarioIdCreacion,
                                                                  GrupoId = GrupoId,
                                                              });

                SeguimientoEstado10DA.SeguimientoEstado10Insert(new SeguimientoEstado10()
                                                              {
                                                                  Id = Id,
                                                                  Carpeta = Carpeta,
                                                                  FechaCreacion = estado1.FechaCreacion,
                                                                  UsuarioIdCreacion = UsuarioIdCreacion,
                                                                  FechaModificacion = estado1.FechaModificacion,
                                                                  UsuarioIdModificacion = UsuarioIdCreacion,
                                                                  GrupoId = GrupoId
                                                              });

                SeguimientoEstado11DA.SeguimientoEstado11Insert(new SeguimientoEstado11()
                                                              {
                                                                  Id = Id,
                                                                  Carpeta = Carpeta,
                                                                  FechaCreacion = estado1.FechaCreacion,
                                                                  UsuarioIdCreacion = UsuarioIdCreacion,
                                                                  FechaModificacion = estado1.FechaModificacion,
                                                                  UsuarioIdModificacion = UsuarioIdCreacion,
                                                                  GrupoId = GrupoId
                                                              });

                SeguimientoEstado12DA.SeguimientoEstado12Insert(new SeguimientoEstado12()
                                                              {
                                                                  Id = Id,
                                                                  Carpeta = Carpeta,
                                                                  FechaCreacion = estado1.FechaCreacion,
                                                                  UsuarioIdCreacion = UsuarioIdCreacion,
                                                                  FechaModificacion = estado1.FechaModificacion,
                                                                  UsuarioIdModificacion = UsuarioIdCreacion,
                                                                  GrupoId = GrupoId
                                                              });

                SeguimientoEstadoDjai ED = new SeguimientoEstadoDjai();
                ED.Id = Id;
                ED.Carpeta = Carpeta;
                ED.FechaCreacion = estado1.FechaCreacion;
                ED.UsuarioIdCreacion = UsuarioIdCreacion;
                ED.FechaModificacion = estado1.FechaModificacion;
                ED.UsuarioIdModificacion = UsuarioIdCreacion;
                ED.GrupoId = GrupoId;

                #region si se usa si.mi. se carga el despacho 
                // SIMI folders store the declaration number as DJAI with EstadoDjai 0, and estado4
                // then carries no officialization data.
                if (SIMI)
                {
                    ED.FechaOficializacion = caratulaList[0].FechaOficializacion;
                    ED.EstadoDjai = 0;
                    ED.DJAI = caratulaList[0].Despacho;
                    ED.FechaOficializacion = caratulaList[0].FechaOficializacion;
                 }
                #endregion si se usa si.mi. se carga el despacho 

                SqlFactoryDA.getSeguimientoEstadoDjaiDA().insert(ED);

                // The five service rows are filled the same way as the state rows and hold no data
                // beyond the shared stamps.
                SeguimientoServicio1 serv1 = new SeguimientoServicio1();
                serv1.Id = Id;
                serv1.Carpeta = Carpeta;
                serv1.FechaCreacion = estado1.FechaCreacion;
                serv1.UsuarioIdCreacion = UsuarioIdCreacion;
                serv1.FechaModificacion = estado1.FechaModificacion;
                serv1.UsuarioIdModificacion = UsuarioIdCreacion;
                serv1.GrupoId = GrupoId;

                SqlFactoryDA.getSeguimientoServicio1DA().insert(serv1);


                SeguimientoServicio2 serv2 = new SeguimientoServicio2();
                serv2.Id = Id;
                serv2.Carpeta = Carpeta;
                serv2.FechaCreacion = estado1.FechaCreacion;
                serv2.UsuarioIdCreacion = UsuarioIdCreacion;
                serv2.FechaModificacion = estado1.FechaModificacion;
                serv2.UsuarioIdModificacion = UsuarioIdCreacion;
                serv2.GrupoId = GrupoId;

                SqlFactoryDA.getSeguimientoServicio2DA().insert(serv2);

                SeguimientoServicio3 serv3 = new SeguimientoServicio3();
                serv3.Id = Id;
                serv3.Carpeta = Carpeta;
                serv3.FechaCreacion = estado1.FechaCreacion;
                serv3.UsuarioIdCreacion = UsuarioIdCreacion;
                serv3.FechaModificacion = estado1.FechaModificacion;
                serv3.UsuarioIdModificacion = UsuarioIdCreacion;
                serv3.GrupoId = GrupoId;

                SqlFactoryDA.getSeguimientoServicio3DA().insert(serv3);

                SeguimientoServicio4 serv4 = new SeguimientoServicio4();
                serv4.Id = Id;
                serv4.Carpeta = Carpeta;
                serv4.FechaCreacion = estado1.FechaCreacion;
                serv4.UsuarioIdCreacion = UsuarioIdCreacion;
                serv4.FechaModificacion = estado1.FechaModificacion;
                serv4.UsuarioIdModificacion = UsuarioIdCreacion;
                serv4.GrupoId = GrupoId;

                SqlFactoryDA.getSeguimientoServicio4DA().insert(serv4);

                SeguimientoServicio5 serv5 = new SeguimientoServicio5();
                serv5.Id = Id;
                serv5.Carpeta = Carpeta;
                serv5.FechaCreacion = estado1.FechaCreacion;
                serv5.UsuarioIdCreacion = UsuarioIdCreacion;
                serv5.FechaModificacion = estado1.FechaModificacion;
                serv5.UsuarioIdModificacion = UsuarioIdCreacion;
                serv5.GrupoId = GrupoId;      
                

                // Writes the folder reference and the declaration number to the console just
                // before the last table insert.
                Console.WriteLine(NroCarpeta + " " + NumeroOficializacion);
                SqlFactoryDA.getSeguimientoServicio5DA().insert(serv5);

                // Tasks are set last, once every state and service row for this Id exists.
                SeguimientoDA.SetTareas(Id, UsuarioIdCreacion, GrupoId);
            }
            catch (Exception ex)
            {
                // The full exception text goes to the CREACION_CARPETAS log. This method opens no
                // transaction, so rows inserted before the failure are not removed here.
                MyLog.getLog("CREACION_CARPETAS").Error(ex.ToString());
            }
        }

        

    }
}
