/*
 * Holds the filter values for an agenda search as plain fields with get/set properties and no
 * logic of its own. Integer ids start at -1, nullable ones start at null, and the date starts at
 * the creation time, so callers set only the criteria they need.
 */
using System;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento;
using System.Security.Principal;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;


namespace Privenex.BO.Seguimiento
{
    public class AgendaSearchBO
    {




        private string carpeta = null;
        /// <summary>
        /// Starts at -1 rather than 0; this class gives that value no meaning of its own.
        /// </summary>
        private int idSeguimiento = -1;
        private int idEstado = -1;
        private TipoTarea tipoTarea = null;
        private AgendaVistas agendaVistas = null;
        private string busqueda = null;
        // Fecha tarea
        private DateTime fecha = DateTime.Now;
        private int? idSeguimientoTareas = null;
        private int? idServicion = null;

        /// <summary>
        /// Nullable int rather than bool, so it can be null, 0 or any other number.
        /// </summary>
        private int? finalizado = null;

        #region Getter and Setters

        /// <summary>
        /// The property name and its backing field idServicion are spelled differently; both refer
        /// to the same value.
        /// </summary>
        public int? IdServicio
        {
            get { return idServicion; }
            set { idServicion = value; }
        }

        public int? Finalizado
        {
            get { return finalizado; }
            set { finalizado = value; }
        }


        public int? IdSeguimientoTareas
        {
            get { return idSeguimientoTareas; }
            set { idSeguimientoTareas = value; }
        }
        /// <summary>
        /// Defaults to DateTime.Now taken when the instance was built, not when the property is
        /// read.
        /// </summary>
        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }

        public int IdSeguimiento
        {
            get { return idSeguimiento; }
            set { idSeguimiento = value; }
        }

        public int IdEstado
        {
            get { return idEstado; }
            set { idEstado = value; }
        }


        public TipoTarea TipoTarea
        {
            get { return tipoTarea; }
            set { tipoTarea = value; }
        }

        public AgendaVistas AgendaVistas
        {
            get { return agendaVistas; }
            set { agendaVistas = value; }
        }
        public string Busqueda
        {
            get { return busqueda; }
            set { busqueda = value; }
        }
        public String Carpeta
        {
            get { return carpeta; }
            set { carpeta = value; }
        }

        #endregion
    }
}
