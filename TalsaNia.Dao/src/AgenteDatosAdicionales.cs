/*
 * Holds one agent's additional settings as plain mutable properties, with no behaviour of its own.
 * It has two decimal identifiers and a set of int switches for email notices about finished tasks,
 * budgets and task due dates. It also has two string lists of recipients. Nothing in the class
 * checks any value. The ints start at 0 and the strings at null, so a new instance has every
 * switch at 0 and no address lists until a caller assigns them.
 */
using System.Data.SqlClient;
using TalsaNia.Dao.Helper;
using Privenex.Persistence;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace TalsaNia.Dao
{
    /// <summary>
    /// This object represents the properties and methods of a AgenteDatosAdicionales.
    /// </summary>
    public class AgenteDatosAdicionales
    {
        /// <summary>
        /// Identifier kept as decimal; a new instance starts at 0 because new decimal() is zero.
        /// </summary>
        private decimal _Generadorid = new decimal();
        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }

        private decimal _IdAgentes = new decimal();
        public decimal IdAgentes
        {
            get { return _IdAgentes; }
            set { _IdAgentes = value; }
        }

        /// <summary>
        /// Stored as an int rather than a bool, so any integer can be assigned; the class itself
        /// never reads it, and its meaning comes only from the code that consumes it.
        /// </summary>
        private int _EnviaMailFinTareas = 0;
        public int EnviaMailFinTareas
        {
            get { return _EnviaMailFinTareas; }
            set { _EnviaMailFinTareas = value; }
        }

        private int _EnviaMailFinTareasGrupo = 0;
        public int EnviaMailFinTareasGrupo
        {
            get { return _EnviaMailFinTareasGrupo; }
            set { _EnviaMailFinTareasGrupo = value; }
        }

        private int _EnviaMailDefinidos = 0;
        public int EnviaMailDefinidos
        {
            get { return _EnviaMailDefinidos; }
            set { _EnviaMailDefinidos = value; }
        }

        /// <summary>
        /// Starts as null rather than an empty string, so a consumer that reads or splits it has to
        /// handle null when it was never set.
        /// </summary>
        private string _ListaMail = null;
        public string ListaMail
        {
            get { return _ListaMail; }
            set { _ListaMail = value; }
        }

        private int _EnviarMailFinTareasAdministradores = 0;
        public int EnviarMailFinTareasAdministradores
        {
            get { return _EnviarMailFinTareasAdministradores; }
            set { _EnviarMailFinTareasAdministradores = value; }
        }

        private int _EnviarMailPresupuesto = 0;
        public int EnviarMailPresupuesto
        {
            get { return _EnviarMailPresupuesto; }
            set { _EnviarMailPresupuesto = value; }
        }

        private int _EnviarMailPresupuestoGrupoUsuarios = 0;
        public int EnviarMailPresupuestoGrupoUsuarios
        {
            get { return _EnviarMailPresupuestoGrupoUsuarios; }
            set { _EnviarMailPresupuestoGrupoUsuarios = value; }
        }

        private int _EnvairMailPresupuestoDefinidos = 0;
        public int EnvairMailPresupuestoDefinidos
        {
            get { return _EnvairMailPresupuestoDefinidos; }
            set { _EnvairMailPresupuestoDefinidos = value; }
        }

        /// <summary>
        /// Recipient list kept as one string, null until assigned; its format is not checked here.
        /// </summary>
        private string _ListaMailPresupuestoDefinidos = null;
        public string ListaMailPresupuestoDefinidos
        {
            get { return _ListaMailPresupuestoDefinidos; }
            set { _ListaMailPresupuestoDefinidos = value; }
        }

        private int _EnviaMailPresupuestoAdministradores = 0;
        public int EnviaMailPresupuestoAdministradores
        {
            get { return _EnviaMailPresupuestoAdministradores; }
            set { _EnviaMailPresupuestoAdministradores = value; }
        }

        private int _EnviaMailVencimientoTareas = 0;
        public int EnviaMailVencimientoTareas
        {
            get { return _EnviaMailVencimientoTareas; }
            set { _EnviaMailVencimientoTareas = value; }
        }

    }
}
