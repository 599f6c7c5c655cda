/*
 * Supplies fixed lists of id and name pairs for choosing tasks, built in memory without touching
 * the database: one list of systems, one of date fields and one of task fields. Each call builds a
 * new list of new CamposTareas objects. Every list opens with an entry of Id -1 named "Todas",
 * followed by the concrete entries in ascending Id order.
 */
using System;
using System.Collections.Generic;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Objeto Data Access Object que tiene las funciones necesarias para manipular los
    /// campos de tareas.
    /// </summary>
    public class CamposTareasDA
    {
        /// <summary>
        /// Función que devuelve los sitemas pertenecientes a las tareas
        /// </summary>
        public static List<CamposTareas> SelectSistemasTareas()
        {
            // A new list and new entries are built on every call, so a caller may change or
            // reorder the result without affecting what later calls return.
            List<CamposTareas> Devolver = new List<CamposTareas>();

            // Every list these methods build starts with this Id -1 "Todas" entry, ahead of the
            // real entries, so a list bound to a control shows it as the first choice.
            CamposTareas temp = new CamposTareas();
            temp.Id = -1;
            temp.Nombre = "Todas";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 2;
            temp.Nombre = "Privenex Seguimiento";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 3;
            temp.Nombre = "Consulta de Operaciones";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 4;
            temp.Nombre = "Zaltano";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 5;
            temp.Nombre = "Sistema Contable";
            Devolver.Add(temp);

            return Devolver;
            
        }
        /// <summary>
        /// Función que devuelve los campos de tarea del tipo fecha
        /// </summary>
        public static List<CamposTareas> SelectCamposTareasFechas()
        {
            // The Id 11 and Id 12 entries here have the same ids and names as in
            // SelectCamposTareas, so this list is the date-only subset of that one plus the
            // "Todas" entry.
            List<CamposTareas> Devolver = new List<CamposTareas>();

            CamposTareas temp = new CamposTareas();
            temp.Id = -1;
            temp.Nombre = "Todas";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 11;
            temp.Nombre = "Fecha Finalizado";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 12;
            temp.Nombre = "Fecha Vencimiento";
            Devolver.Add(temp);
           
            return Devolver;
        }
        /// <summary>
        /// Función que devuelve los campos de tarea
        /// </summary>
        public static List<CamposTareas> SelectCamposTareas()
        {
            // Ids 11 to 15 follow the "Todas" entry. Ids 11 and 12 carry the same names as in
            // SelectCamposTareasFechas, so an id picked from either list names the same field.
            List<CamposTareas> Devolver = new List<CamposTareas>();

            CamposTareas temp = new CamposTareas();
            temp.Id = -1;
            temp.Nombre = "Todas";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 11;
            temp.Nombre = "Fecha Finalizado";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 12;
            temp.Nombre = "Fecha Vencimiento";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 13;
            temp.Nombre = "Nro Referencia";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 14;
            temp.Nombre = "Tipo Documento";
            Devolver.Add(temp);

            temp = new CamposTareas();
            temp.Id = 15;
            temp.Nombre = "Descripción";
            Devolver.Add(temp);
            
            return Devolver;
        }
    }
    /// <summary>
    /// Objeto de dominio que se le asigna a las tareas para manipular algunos campos extensos.
    /// </summary>
    public class CamposTareas
    {
        /// <summary>
        /// Defaults to -1, the same Id the "Todas" entries use, so a new instance whose Id is never
        /// set matches that entry by Id.
        /// </summary>
        private int _Id=-1;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Starts as null, so ToString also returns null until Nombre is assigned.
        /// </summary>
        private string _Nombre=null;
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        public override string ToString()
        {
            // Returning the name means any control or string formatting that calls ToString shows
            // the entry's name rather than the type name.
            return _Nombre;
        }
    }
}
