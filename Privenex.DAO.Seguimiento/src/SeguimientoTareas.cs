/*
 * Represents one task as a mutable record that implements ITareas and sorts by Orden through
 * IComparable<ITareas>. Fields start with fixed defaults: zero for numbers, null for strings and
 * for the nullable start and end dates. Several timestamps take the local clock time when the
 * object is built. Sorting a list with the default comparer orders tasks by ascending Orden, and
 * ToString exposes Nombre so a task shows by name wherever it is turned into text.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// CompareTo accepts any ITareas, not just this class, so different ITareas implementations can
    /// be sorted together by Orden.
    /// </summary>
    public class SeguimientoTareas : ITareas, IComparable<ITareas>
    {
    //tabla tareas
        private int _Id = 0;
        public int Id { get { return _Id; } set { _Id = value; } }

        private string _Carpeta = null;
        public string Carpeta { get { return _Carpeta; } set { _Carpeta = value; } }

        private int _IdSeguimiento = 0;
        public int IdSeguimiento { get { return _IdSeguimiento; } set { _IdSeguimiento = value; } }

        private int _IdSeguimientoTareas = 0;
        public int IdSeguimientoTareas { get { return _IdSeguimientoTareas; } set { _IdSeguimientoTareas = value; } }

        private int _IdEstado = 0;
        public int IdEstado { get { return _IdEstado; } set { _IdEstado = value; } }

        private String _Nombre = null;
        public String Nombre { get { return _Nombre; } set { _Nombre = value; } }

        private String _Descripcion = null;
        public String Descripcion { get { return _Descripcion; } set { _Descripcion = value; } }

        /// <summary>
        /// new DateTime?() is an empty nullable, so FechaInicio and FechaFin have HasValue false
        /// until set.
        /// </summary>
        private DateTime? _FechaInicio = new DateTime?();
        public DateTime? FechaInicio { get { return _FechaInicio; } set { _FechaInicio = value; } }

        private int _PlazoDiasHabiles = 0;
        public int PlazoDiasHabiles { get { return _PlazoDiasHabiles; } set { _PlazoDiasHabiles = value; } }

        private DateTime? _FechaFin = new DateTime?();
        public DateTime? FechaFin { get { return _FechaFin; } set { _FechaFin = value; } }

        /// <summary>
        /// Finalizado, Pospuesto, Descartar and Baja are int flags. Nothing here restricts them to
        /// 0 or 1.
        /// </summary>
        private int _Finalizado = 0;
        public int Finalizado { get { return _Finalizado; } set { _Finalizado = value; } }

        /// <summary>
        /// FechaFinalizado is nullable but starts at construction time, not null. Its HasValue
        /// alone therefore cannot show whether a finish date was ever assigned.
        /// </summary>
        private DateTime? _FechaFinalizado = DateTime.Now;
        public DateTime? FechaFinalizado { get { return _FechaFinalizado; } set { _FechaFinalizado = value; } }

        private int _Pospuesto = 0;
        public int Pospuesto { get { return _Pospuesto; } set { _Pospuesto = value; } }

        /// <summary>
        /// FechaPospuesto is non-nullable and also defaults to construction time, so it always
        /// holds a date even when Pospuesto is 0.
        /// </summary>
        private DateTime _FechaPospuesto = DateTime.Now;
        public DateTime FechaPospuesto { get { return _FechaPospuesto; } set { _FechaPospuesto = value; } }

        private int _Descartar = 0;
        public int Descartar { get { return _Descartar; } set { _Descartar = value; } }

        private int _IDTipoTarea = 0;
        public int IDTipoTarea { get { return _IDTipoTarea; } set { _IDTipoTarea = value; } }

        /// <summary>
        /// FechaCreacion and FechaModificacion each read DateTime.Now separately in local time, so
        /// on a fresh object they can differ by a few ticks.
        /// </summary>
        private DateTime _FechaCreacion = DateTime.Now;
        public DateTime FechaCreacion { get { return _FechaCreacion; } set { _FechaCreacion = value; } }

        /// <summary>
        /// User and group identifiers here are decimal, while the other ids in this class are int.
        /// </summary>
        private decimal _UsuarioIdCreacion = 0;
        public decimal UsuarioIdCreacion { get { return _UsuarioIdCreacion; } set { _UsuarioIdCreacion = value; } }

        private DateTime _FechaModificacion = DateTime.Now;
        public DateTime FechaModificacion { get { return _FechaModificacion; } set { _FechaModificacion = value; } }

        private decimal _UsuarioIdModificacion = 0;
        public decimal UsuarioIdModificacion { get { return _UsuarioIdModificacion; } set { _UsuarioIdModificacion = value; } }

        private decimal _GrupoId = 0;
        public decimal GrupoId { get { return _GrupoId; } set { _GrupoId = value; } }

        private string _Referencia = null;
        public string Referencia { get { return _Referencia; } set { _Referencia = value; } }

        private int _AlertaVencimiento = 0;
        public int AlertaVencimiento { get { return _AlertaVencimiento; } set { _AlertaVencimiento = value; } }

        private int _Reportar = 0;
        public int Reportar { get { return _Reportar; } set { _Reportar = value; } }

        private int _EnviaMail = 0;
        public int EnviaMail { get { return _EnviaMail; } set { _EnviaMail = value; } }

        private int _ConVencimiento = 0;
        public int ConVencimiento { get { return _ConVencimiento; } set { _ConVencimiento = value; } }

        private int _Baja = 0;
        public int Baja { get { return _Baja; } set { _Baja = value; } }

        /// <summary>
        /// Orden is the only key CompareTo uses, and it defaults to 0. Tasks whose Orden is never
        /// set therefore all tie.
        /// </summary>
        private int _Orden = 0;
        public int Orden { get { return _Orden; } set { _Orden = value; } }

        private int _IngresarFechaFinalizado = 0;
        public int IngresarFechaFinalizado { get { return _IngresarFechaFinalizado; } set { _IngresarFechaFinalizado = value; } }

        private int _EnviarDatosContables = 0;
        public int EnviarDatosContables { get { return _EnviarDatosContables; } set { _EnviarDatosContables = value; } }

        private int _GuardarTipoDocumento = 0;
        public int GuardarTipoDocumento { get { return _GuardarTipoDocumento; } set { _GuardarTipoDocumento = value; } }

        private int _IdTipoDocumento = 0;
        public int IdTipoDocumento { get { return _IdTipoDocumento; } set { _IdTipoDocumento = value; } }

        private int _RegistrarEstadoOperacion = 0;
        public int RegistrarEstadoOperacion { get { return _RegistrarEstadoOperacion; } set { _RegistrarEstadoOperacion = value; } }

        private int _NotificacionInterna = 0;
        public int NotificacionInterna { get { return _NotificacionInterna; } set { _NotificacionInterna = value; } }

        private int _IdServicio = 0;
        public int IdServicio { get { return _IdServicio; } set { _IdServicio = value; } }

        private int _Sistemas = 0;
        public int Sistemas { get { return _Sistemas; } set { _Sistemas = value; } }

        private int _ContarDesdeOficializacion = 0;
        public int ContarDesdeOficializacion { get { return _ContarDesdeOficializacion; } set { _ContarDesdeOficializacion = value; } }

        /// <summary>
        /// MinutosDuracion is a plain count and HoraInicio is free text. No time format is parsed
        /// or checked here.
        /// </summary>
        private int _MinutosDuracion=0;
        public int MinutosDuracion { get { return _MinutosDuracion; } set { _MinutosDuracion = value; } }

        private String _HoraInicio = null;
        public String HoraInicio { get { return _HoraInicio; } set { _HoraInicio = value; } }

        private int _PlazoDias = 0;
        public int PlazoDias { get { return _PlazoDias; } set { _PlazoDias = value; } }

        private int _CantDiasParaInicio = 0;
        public int CantDiasParaInicio { get { return _CantDiasParaInicio; } set { _CantDiasParaInicio = value; } }

        private int _AlertaVencimientoXEmail = 0;
        public int AlertaVencimientoXEmail { get { return _AlertaVencimientoXEmail; } set { _AlertaVencimientoXEmail = value; } }

        private int _SendMail = 0;
        public int SendMail { get { return _SendMail; } set { _SendMail = value; } }

        private int _SendMailSummary=0;
        public int SendMailSummary { get { return _SendMailSummary; } set { _SendMailSummary = value; } }

        private int _Booleana = 0;
        public int Booleana { get { return _Booleana; } set { _Booleana = value; } }

        private int _ResultadoBoolean = 0;
        public int ResultadoBoolean { get { return _ResultadoBoolean; } set { _ResultadoBoolean = value; } }

        /// <summary>
        /// Returns Nombre as is, so an instance whose name was never set returns null from
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            return _Nombre;
        }

        /// <summary>
        /// Compares Orden with relational tests rather than subtraction, so extreme values such as
        /// int.MinValue against 1 cannot overflow and flip the sign. For example, this.Orden 2
        /// against other.Orden 5 gives -1, placing this task first. Equal values give 0, and
        /// List.Sort is not stable, so tied tasks may come out in any order. A null other throws
        /// when its Orden is read.
        /// </summary>
        public int CompareTo(ITareas other)
        {
            if (this.Orden < other.Orden) return -1;
            if (this.Orden > other.Orden) return 1;
            return 0;
        }


    }
}
