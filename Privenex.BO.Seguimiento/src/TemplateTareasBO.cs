/*
 * Groups a Templates, an Estados, a list of TemplatesTareas and a list of Tareas in plain get/set
 * properties, with no logic or validation.
 */
using System.Collections.Generic;

using TalsaNia.Dao;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using log4net;

namespace Privenex.BO.Seguimiento
{
    public class TemplateTareasBO
    {
        private Templates _template;
        private Estados _estado;
        private List<TemplatesTareas> _listTemplatesTareas;

        public Templates Template
        {
            get { return _template; }
            set { _template = value; }
        }

        public Estados Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// Like every field here, it starts null until a caller sets it, so the lists must be
        /// assigned before they are enumerated.
        /// </summary>
        private List<Tareas> _listTareas = null;
        public List<Tareas> ListTareas
        {
            get { return _listTareas; }
            set { _listTareas = value; }
        }

        public List<TemplatesTareas> ListTemplatesTareas
        {
            get { return _listTemplatesTareas; }
            set { _listTemplatesTareas = value; }
        }



    }
}
