/*
 * Describes a task definition: name, description, day offsets and deadlines, a start hour kept as
 * text, a duration in minutes, and a series of settings stored as ints. Instances order by Orden
 * through IComparable<Tareas>, so List<Tareas>.Sort() arranges them in ascending Orden. ToString
 * returns Nombre, so list controls and string formatting show the task name. Most ints default to
 * 0, but MinutosDuracion starts at 30 and IdTemplateTareas at -1.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    [Serializable]
    public class Tareas: IComparable<Tareas>
    {
        #region Variables
        private int _Id = 0;
        private string _Nombre = null;
        private string _NombreCampo = null;
        private string _Descripcion = null;
        private int _CantDiasParaInicio = 0;
        private int _PlazoDias = 0;
        /// <summary>
        /// The start hour is free text, not a TimeSpan; nothing here checks its format, so whoever
        /// reads it must parse it.
        /// </summary>
        private string _HoraInicio = null;
        private int _PlazoDiasHabiles = 0;
        private int _IdTipoTarea = 0;
        /// <summary>
        /// Baja through AlertaVencimientoXEmail, and Booleana, are ints rather than bools; the
        /// class accepts any value, so code reading them must agree on which values count as set.
        /// </summary>
        private int _Baja = 0;
        private int _AlertaVencimiento = 0;
        private int _Reportar = 0;
        private int _EnviaMail = 0;
        private int _ConVencimiento = 0;
        /// <summary>
        /// This is the only int that starts at a non-zero value: a new task lasts 30 minutes unless
        /// a caller changes it.
        /// </summary>
        private int _MinutosDuracion = 30;
        private int _IngresarFechaFinalizado = 0;
        private int _EnviarDatosContables = 0;
        private int _GuardarTipoDocumento = 0;
        private int _RegistrarEstadoOperacion = 0;
        private int _NotificacionInterna = 0;
        private int _IdServicio = 0;
        private int _Sistemas = 0;
        private int _ContarDesdeOficializacion = 0;
        private int _AlertaVencimientoXEmail = 0;
        private int _Booleana = 0;
        /// <summary>
        /// Sort key read by CompareTo; tasks with equal Orden have no defined order between them
        /// after sorting.
        /// </summary>
        private int _Orden=0;
        /// <summary>
        /// Starts at -1 rather than 0, so a never-assigned value stays distinct from a real 0.
        /// </summary>
        private int _IdTemplateTareas = -1;
        #endregion

        #region Propiedades
        #region Id
            public int Id
            {
                get { return _Id; }
                set { _Id = value; }
            }
        #endregion
        #region Nombre
            public string Nombre
            {
                    get { return _Nombre; }
                    set { _Nombre = value; }
            }
        #endregion
        #region NombreCampo
            public string NombreCampo
            {
                    get { return _NombreCampo; }
                    set { _NombreCampo = value; }
            }
        #endregion
        #region Descripcion
            public string Descripcion
            {
                    get { return _Descripcion; }
                    set { _Descripcion = value; }
            }
        #endregion
        #region CantDiasParaInicio
            public int CantDiasParaInicio
            {
                    get { return _CantDiasParaInicio; }
                    set { _CantDiasParaInicio = value; }
            }
        #endregion
        #region PlazoDias
            public int PlazoDias
            {
                    get { return _PlazoDias; }
                    set { _PlazoDias = value; }
            }
        #endregion
        #region HoraInicio
            public string HoraInicio
            {
                    get { return _HoraInicio; }
                    set { _HoraInicio = value; }
            }
        #endregion
        #region PlazoDiasHabiles
            public int PlazoDiasHabiles
            {
                    get { return _PlazoDiasHabiles; }
                    set { _PlazoDiasHabiles = value; }
            }
        #endregion
        #region IdTipoTarea
            public int IdTipoTarea
            {
                    get { return _IdTipoTarea; }
                    set { _IdTipoTarea = value; }
            }
        #endregion
        #region Baja
            public int Baja
            {
                    get { return _Baja; }
                    set { _Baja = value; }
            }
        #endregion
        #region AlertaVencimiento
            public int AlertaVencimiento
            {
                    get { return _AlertaVencimiento; }
                    set { _AlertaVencimiento = value; }
            }
        #endregion
        #region Reportar
            public int Reportar
            {
                    get { return _Reportar; }
                    set { _Reportar = value; }
            }
        #endregion
        #region EnviaMail
            public int EnviaMail
            {
                    get { return _EnviaMail; }
                    set { _EnviaMail = value; }
            }
        #endregion

        #region ConVencimiento
            public int ConVencimiento
        {
            get { return _ConVencimiento; }
            set { _ConVencimiento = value; }
        }
        #endregion

        #region MinutosDuracion
            public int MinutosDuracion
        {
            get { return _MinutosDuracion; }
            set { _MinutosDuracion = value; }
        }
        #endregion

        #region IngresarFechaFinalizado
            public int IngresarFechaFinalizado
            {
                    get { return _IngresarFechaFinalizado; }
                    set { _IngresarFechaFinalizado = value; }
            }
        #endregion

        #region EnviarDatosContables
            public int EnviarDatosContables
            {
                    get { return _EnviarDatosContables; }
                    set { _EnviarDatosContables = value; }
            }
        #endregion
        #region GuardarTipoDocumento
            public int GuardarTipoDocumento
            {
                    get { return _GuardarTipoDocumento; }
                    set { _GuardarTipoDocumento = value; }
            }
        #endregion
        #region RegistrarEstadoOperacion
            public int RegistrarEstadoOperacion
            {
                    get { return _RegistrarEstadoOperacion; }
                    set { _RegistrarEstadoOperacion = value; }
            }
        #endregion
        #region NotificacionInterna
            public int NotificacionInterna
            {
                    get { return _NotificacionInterna; }
                    set { _NotificacionInterna = value; }
            }
        #endregion
        #region IdServicio
            public int IdServicio
            {
                    get { return _IdServicio; }
                    set { _IdServicio = value; }
            }
        #endregion
        #region Sistemas
            public int Sistemas
            {
                    get { return _Sistemas; }
                    set { _Sistemas = value; }
            }
        #endregion
        #region ContarDesdeOficializacion
            public int ContarDesdeOficializacion
            {
                    get { return _ContarDesdeOficializacion; }
                    set { _ContarDesdeOficializacion = value; }
            }
        #endregion

        #region AlertaVencimientoXEmail
            public int AlertaVencimientoXEmail
            {
                    get { return _AlertaVencimientoXEmail; }
                    set { _AlertaVencimientoXEmail = value; }
            }
        #endregion

        #region Booleana
            public int Booleana
        {
            get { return _Booleana; }
            set { _Booleana = value; }
        }
        #endregion

            /// <summary>
            /// Returns Nombre, which is null on a new instance; concatenation and string.Format
            /// render that null as empty text.
            /// </summary>
            public override string ToString()
            {
                return _Nombre;
            }

        public int Orden
        {
            get
            {
                return _Orden;
            }
            set
            {
                _Orden = value;
            }
        }

        public int IdTemplateTareas
        {
            get
            {
                return _IdTemplateTareas;
            }
            set
            {
                _IdTemplateTareas = value;
            }
        }

        #endregion
        #region Constructores
            /// <summary>
            /// The empty constructor leaves the field initializers as the only defaults;
            /// serializers and data binders can create instances through it.
            /// </summary>
            public Tareas()
            {
            }
        #endregion

            #region comparer
            /// <summary>
            /// Subtracts the Orden values, so Orden 3 compared with Orden 5 gives -2 and the first
            /// task sorts earlier, while equal values give 0. other must not be null, because its
            /// Orden is read directly.
            /// </summary>
            public int CompareTo(Tareas other)
            {
                return Orden - other.Orden;
            }
            #endregion
    }
}
