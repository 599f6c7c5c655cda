/*
 * Builds AgendaBO objects for the agenda views from task rows read through SeguimientoTareasDA.
 * Each reader fetches ITareas rows and wraps each one in a new AgendaBO. It attaches the TipoTarea
 * looked up by IDTipoTarea, asks the agenda for its days to the due date, and stores the color
 * HelperVistas returns for that count and the task's Finalizado flag. Only the search method also
 * loads the tracking record, both users and the service. List readers return null when the data
 * layer returns null, and an empty list when it returns no rows.
 */
using System.Collections.Generic;
using Privenex.DAO.Seguimiento;
using Privenex.Util.Crud;
using TalsaNia.Dao;

namespace Privenex.BO.Seguimiento
{
    public static class AgendaAdapter
    {
        /// <summary>
        /// Passes the wrapped _agenda record to the data layer and returns that layer's integer
        /// result unchanged.
        /// </summary>
        public static int UpDate(AgendaBO agenda)
        {
            return SeguimientoTareasDA.SeguimientoTareasUpDate(agenda._agenda);
        }

        public static List<AgendaBO> AgendaSelectBySearch(AgendaSearchBO search)
        {
            //Recupero la tarea

           List<AgendaBO> listAgendaBO = new List<AgendaBO>();
           // When the search has no view, the data layer gets an empty string and -1. When it has
           // no task type, the data layer gets -1.
           int _tareaTipo = -1;
           string _datePart = "";
           int _periodo = -1;

           if (search.AgendaVistas != null)
           {
               _datePart = search.AgendaVistas.DatePart;
               _periodo = search.AgendaVistas.Periodo;
           }

           if (search.TipoTarea != null)
           {
               _tareaTipo = search.TipoTarea.Id;
           }

           // All other search fields go through as they are, so TareasSelectBySearch decides how
           // nulls or empty values in them are handled.
           List<ITareas> listTareas = SeguimientoTareasDA.TareasSelectBySearch(search.IdSeguimiento, search.IdEstado, _tareaTipo, search.Carpeta, search.Fecha, _datePart, _periodo, search.Busqueda, search.Finalizado, search.IdSeguimientoTareas, search.IdServicio);

           if (listTareas != null)
           {
               foreach (ITareas tarea in listTareas)
               {
                   AgendaBO agenda = new AgendaBO();
                   agenda.AgendaDTO = tarea;

                   //Recupero el tipo de Tarea

                   TipoTarea tipoTarea = TipoTareaDA.TipoTareaSelectById(tarea.IDTipoTarea);

                   agenda.TipoTarea = tipoTarea;
                   // The type is set on the agenda before the days to the due date are computed.
                   // The color is then derived from that count plus Finalizado.
                   int diasAlVencimiento = agenda.DiasAlVencimiento();

                   agenda.AgendaColor = HelperVistas.getColorVencimiento(diasAlVencimiento, tarea.Finalizado);



                   // Only this search path fills Seguimiento, the creating and modifying users and
                   // Servicio, which adds four lookups for each row.
                   agenda.Seguimiento = SeguimientoEstado1DA.SeguimientoEstado1SelectById(tarea.IdSeguimiento);


                   agenda.UsuarioCreacion = UsuariosDA.SelectFirstByUsuarioid(tarea.UsuarioIdCreacion);
                   agenda.UsuarioModificacion = UsuariosDA.SelectFirstByUsuarioid(tarea.UsuarioIdModificacion);
                   // Servicio is fetched through the object SqlFactoryDA.getServiciosDA returns,
                   // keyed by the task's IdServicio.
                   agenda.Servicio = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getServiciosDA().selectById(tarea.IdServicio);
                   listAgendaBO.Add(agenda);




               }

               return listAgendaBO;
           }
           else return null;
        }

        /// <summary>
        /// Returns null when no task has this id. Otherwise the agenda gets its type and color, but
        /// no tracking record, users or service.
        /// </summary>
        public static AgendaBO SelectBy(int id)
        {
            AgendaBO agenda = new AgendaBO();

            //Recupero la agenda
            ITareas tarea = SeguimientoTareasDA.SeguimientoTareasSelectById(id);

            if (tarea != null)
            {
                agenda.AgendaDTO = tarea;
                //Recupero el tipo de Tarea
                TipoTarea tipoTarea = TipoTareaDA.TipoTareaSelectById(tarea.IDTipoTarea);
                
                agenda.TipoTarea = tipoTarea;

                int diasAlVencimiento = agenda.DiasAlVencimiento();

                agenda.AgendaColor = HelperVistas.getColorVencimiento(diasAlVencimiento, tarea.Finalizado);
                return agenda;
            }
            else return null;


        }

        /// <summary>
        /// Returns every row SelectVencidas gives for the group, with type and color set. Finished
        /// tasks are not filtered out here.
        /// </summary>
        public static List<AgendaBO> SelectByVencidas(decimal idGrupo)
        {
            List<AgendaBO> listAgendaBO = new List<AgendaBO>();
            List<ITareas> listTareas = SeguimientoTareasDA.SelectVencidas(idGrupo);

            if (listTareas != null)
            {
                // The foreach casts each ITareas to SeguimientoTareas, so an element of any other
                // type throws InvalidCastException.
                foreach (SeguimientoTareas tarea in listTareas)
                {
                    AgendaBO agenda = new AgendaBO();
                    agenda.AgendaDTO = tarea;

                    //Recupero el tipo de Tarea
                    TipoTarea tipoTarea = TipoTareaDA.TipoTareaSelectById(tarea.IDTipoTarea);

                    agenda.TipoTarea = tipoTarea;

                    int diasAlVencimiento = agenda.DiasAlVencimiento();

                    agenda.AgendaColor = HelperVistas.getColorVencimiento(diasAlVencimiento, tarea.Finalizado);
                    listAgendaBO.Add(agenda);


                }

                return listAgendaBO;
            }
            else return null;
        }

        public static List<AgendaBO> SelectAll()
        {
            List<AgendaBO> listAgendaBO = new List<AgendaBO>();
            List<ITareas> listTareas = SeguimientoTareasDA.SelectAllActivas();

            if (listTareas != null)
            {
                foreach (SeguimientoTareas tarea in listTareas)
                {
                    // Rows with Finalizado equal to 1 are skipped, so the color below never sees
                    // that value. A result made up only of finished tasks yields an empty list,
                    // not null.
                    if (tarea.Finalizado != 1)
                    {
                        AgendaBO agenda = new AgendaBO();
                        agenda.AgendaDTO = tarea;

                        //Recupero el tipo de Tarea
                        TipoTarea tipoTarea = TipoTareaDA.TipoTareaSelectById(tarea.IDTipoTarea);

                        agenda.TipoTarea = tipoTarea;

                        int diasAlVencimiento = agenda.DiasAlVencimiento();

                        agenda.AgendaColor = HelperVistas.getColorVencimiento(diasAlVencimiento, tarea.Finalizado);
                        listAgendaBO.Add(agenda);

                    }
                }

                return listAgendaBO;
            }
            else return null;
        }

        /// <summary>
        /// Works the same way as SelectAll in filtering and filling each agenda, but takes its rows
        /// from the data layer's query for the form and group.
        /// </summary>
        public static List<AgendaBO> SelectBy(ICRUD form, decimal grupoId)
        {
            List<AgendaBO> listAgendaBO = new List<AgendaBO>();
            List<ITareas> listTareas = SeguimientoTareasDA.SelectBy(form, grupoId);

            if (listTareas != null)
            {
                foreach (SeguimientoTareas tarea in listTareas)
                {
                    // Same skip of tasks with Finalizado equal to 1 as in SelectAll.
                    if (tarea.Finalizado != 1)
                    {
                        AgendaBO agenda = new AgendaBO();
                        agenda.AgendaDTO = tarea;

                        //Recupero el tipo de Tarea
                        TipoTarea tipoTarea = TipoTareaDA.TipoTareaSelectById(tarea.IDTipoTarea);

                        agenda.TipoTarea = tipoTarea;

                        int diasAlVencimiento = agenda.DiasAlVencimiento();

                        agenda.AgendaColor = HelperVistas.getColorVencimiento(diasAlVencimiento, tarea.Finalizado);
                        listAgendaBO.Add(agenda);

                    }
                }

                return listAgendaBO;
            }
            else return null;
        }
    }
}
