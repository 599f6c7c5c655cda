/*
 * Holds a task, its task-action record, its state and a new flag together, with getters that
 * return the task's name and the state's name.
 */
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
namespace Privenex.DAO.Seguimiento
{
    public class TareaAccionEx
    {
        public TareasAcciones _tareaAccion=null;
        public Tareas _tarea=null;
        public Estados _estados = null;
        public bool _nuevo = false;
        public string getNombre()
        {
            return _tarea.Nombre;
        }
        public string getEstado()
        {
            return _estados.Nombre;
        }
    }
}
