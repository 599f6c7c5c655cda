/*
 * Holds a set of per-agent settings as plain get/set properties, each backed by a private field
 * initialized at the end of the class. Two Decimal identifiers, nine int values and two strings
 * are stored and returned unchanged. No property validates, converts or depends on another, so any
 * rule about their values is left to the code that fills and reads an instance.
 */
using System;

namespace Privenex.AgentesRoles.DTO
{
    /// <summary>
    /// A new instance starts with both identifiers and every int at zero and both strings at null,
    /// so an unset property cannot be told apart from one explicitly set to those values.
    /// </summary>
    public class AgenteDatosAdicionales {

        /// <summary>
        /// The setter accepts any Decimal, including negative or fractional values.
        /// </summary>
        public Decimal Generadorid {
            get {
                return _Generadorid;
            }
            set {
                _Generadorid = value;
            }
        }
        public Decimal IdAgentes {
            get {
                return _IdAgentes;
            }
            set {
                _IdAgentes = value;
            }
        }
        /// <summary>
        /// This and the other int properties accept any int; nothing limits them to 0 and 1.
        /// </summary>
        public int EnviaMailFinTareas {
            get {
                return _EnviaMailFinTareas;
            }
            set {
                _EnviaMailFinTareas = value;
            }
        }
        public int EnviaMailFinTareasGrupo {
            get {
                return _EnviaMailFinTareasGrupo;
            }
            set {
                _EnviaMailFinTareasGrupo = value;
            }
        }
        public int EnviaMailDefinidos {
            get {
                return _EnviaMailDefinidos;
            }
            set {
                _EnviaMailDefinidos = value;
            }
        }
        /// <summary>
        /// Returns null until assigned, and the string is kept exactly as given, with no splitting
        /// or trimming.
        /// </summary>
        public string ListaMail {
            get {
                return _ListaMail;
            }
            set {
                _ListaMail = value;
            }
        }
        public int EnviarMailFinTareasAdministradores {
            get {
                return _EnviarMailFinTareasAdministradores;
            }
            set {
                _EnviarMailFinTareasAdministradores = value;
            }
        }

        public int EnviarMailPresupuesto {
            get {
                return _EnviarMailPresupuesto;
            }
            set {
                _EnviarMailPresupuesto = value;
            }
        }
        public int EnviarMailPresupuestoGrupoUsuarios {
            get {
                return _EnviarMailPresupuestoGrupoUsuarios;
            }
            set {
                _EnviarMailPresupuestoGrupoUsuarios = value;
            }
        }
        /// <summary>
        /// The name is spelled as it stands, and callers bind to that exact spelling, so renaming
        /// it breaks them.
        /// </summary>
        public int EnvairMailPresupuestoDefinidos {
            get {
                return _EnvairMailPresupuestoDefinidos;
            }
            set {
                _EnvairMailPresupuestoDefinidos = value;
            }
        }
        /// <summary>
        /// Like ListaMail, this is null by default and kept verbatim.
        /// </summary>
        public string ListaMailPresupuestoDefinidos {
            get {
                return _ListaMailPresupuestoDefinidos;
            }
            set {
                _ListaMailPresupuestoDefinidos = value;
            }
        }
        public int EnviaMailPresupuestoAdministradores {
            get {
                return _EnviaMailPresupuestoAdministradores;
            }
            set {
                _EnviaMailPresupuestoAdministradores = value;
            }
        }

        /// <summary>
        /// new Decimal(0) gives the same value as 0m.
        /// </summary>
        private Decimal _Generadorid = new Decimal(0);
        private Decimal _IdAgentes = new Decimal(0);
        private int _EnviaMailFinTareas = 0;
        private int _EnviaMailFinTareasGrupo = 0;
        private int _EnviaMailDefinidos = 0;
        private string _ListaMail = null;
        private int _EnviarMailFinTareasAdministradores = 0;
        private int _EnviarMailPresupuesto = 0;
        private int _EnviarMailPresupuestoGrupoUsuarios = 0;
        private int _EnvairMailPresupuestoDefinidos = 0;
        private string _ListaMailPresupuestoDefinidos = null;
        private int _EnviaMailPresupuestoAdministradores = 0;
    }
}
