/*
 * Builds a TemplateTareasBO for one template and state. It loads the template's task links, sorts
 * them and resolves each link's Id to a task record. It keeps only the tasks whose Baja is 0, then
 * attaches the template and state records by id.
 */
using System;
using System.Collections.Generic;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;

namespace Privenex.BO.Seguimiento
{
    public class TemplateTareasAdapter
    {
        public static TemplateTareasBO getTemplateTareasBy(int idTemplate, int idEstado)
        {
            TemplateTareasBO templatetareasBO = new TemplateTareasBO();

            List<TemplatesTareas> TemplateTareas = TemplatesTareasDA.SelectBy(idTemplate, idEstado);
            List<Tareas> listTareas = new List<Tareas>();
            // Uses the default comparison of TemplatesTareas, so listTareas follows this sorted
            // order.
            TemplateTareas.Sort();
            foreach (TemplatesTareas templTareas in TemplateTareas)
            {
                Tareas tarea = SqlFactoryDA.getTareasDA().selectByIdEx(templTareas.Id);
                if (tarea != null)
                {
                    // Tasks with a non-zero Baja are dropped. ListTemplatesTareas still keeps
                    // every link, so the two lists can differ in length.
                    if (tarea.Baja == 0)
                    {
                        listTareas.Add(tarea);
                    }
                
                }
            }
            templatetareasBO.ListTareas = listTareas;
            templatetareasBO.ListTemplatesTareas = TemplateTareas;
            templatetareasBO.Template = SqlFactoryDA.getTemplateDA().selectById(idTemplate);
            templatetareasBO.Estado = SqlFactoryDA.getEstadosDA().selectById(idEstado);
            return templatetareasBO;
        }
    }
}
