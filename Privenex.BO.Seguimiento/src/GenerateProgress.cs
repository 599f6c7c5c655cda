using System;

namespace Privenex.BO.Seguimiento
{
    #region GenerateProgress

    #region GenerateProgressEventArgs

    /// <summary>
    /// Clase para manejar los eventos OnProgress, existiran tres eventos 
    /// uno informara de cuando cambie el porcetaje terminado del total de datos a leer, 
    /// otro informara del porcentaje total de campos a procesar del manifiesto actual,
    /// el ultimo informara cuantos operaciones se han procesado del total, en estos eventos
    /// se exponen dichos valores
    /// </summary>
    public class GenerateProgressEventArgs : System.EventArgs
    {
        /// <summary>
        /// Only the constructor and setters change these counts, so any range between them, such as
        /// processed never exceeding total, is not enforced here.
        /// </summary>
        private int _totalOperaciones = 0;
        private int _totalCampos = 0;
        private int _totalProcesado = 0;
        /// <summary>
        /// Starts false and only a handler can set it; the generator has to read it back after
        /// raising the event for a cancel request to take effect.
        /// </summary>
        private bool _cancel = false;

        /// <summary>
        /// Cancel is not a constructor argument, so each new instance starts uncancelled and a
        /// request made on an earlier instance does not carry over.
        /// </summary>
        public GenerateProgressEventArgs(int totalOperaciones, int totalCampos, int totalProcesado)
        {
            _totalOperaciones = totalOperaciones;
            _totalCampos = totalCampos;
            _totalProcesado = totalProcesado;
        }

        public int TotalOperaciones
        {
            get { return _totalOperaciones; }
            set { _totalOperaciones = value; }
        }

        public int TotalCampos
        {
            get { return _totalCampos; }
            set { _totalCampos = value; }
        }

        public int TotalProcesado
        {
            get { return _totalProcesado; }
            set { _totalProcesado = value; }
        }

        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    #endregion

    #endregion

    /// <summary>
    /// Clase utilizada para definir los criterios con los que se buscaran operaciones
    /// en el plan de aceleración de la operacion.
    /// </summary>
    public class FiltroReporte
    {
        private int _IdReporte;
       
        /// <summary>
        /// Null leaves that end of the creation-date range open; a range needs both Ini and Fin
        /// set.
        /// </summary>
        private System.Nullable<DateTime> _fechaCreacionIni = null;
        private System.Nullable<DateTime> _fechaCreacionFin = null;
        
        /// <summary>
        /// Decimal and int ids default to zero, so an unset id and an id of zero read the same.
        /// </summary>
        private decimal _GrupoId;
        private decimal _AgenteId;
        private int _OperacionId;

        /// <summary>
        /// Nullable so that null can mean no filter on this field, apart from true or false.
        /// </summary>
        private System.Nullable<bool> _Oficializado;
        /// <summary>
        /// Plain bool with no null state, so it always holds a value even when Oficializado is null
        /// or false.
        /// </summary>
        private bool _tradicional = false;
        /// <summary>
        /// The oficialización date range only bears on operations that were oficializadas, as the
        /// property comments below say.
        /// </summary>
        private System.Nullable<DateTime> _fechaOficIni = null;
        private System.Nullable<DateTime> _fechaOficFin = null;

        public int IdReporte
        {
            get { return _IdReporte; }
            set { _IdReporte = value; }
        }

        public System.Nullable<DateTime> FechaCreacionIni
        {
            get { return _fechaCreacionIni; }
            set { _fechaCreacionIni = value; }
        }

        public System.Nullable<DateTime> FechaCreacionFin
        {
            get { return _fechaCreacionFin; }
            set { _fechaCreacionFin = value; }
        }

        public decimal GrupoId
        {
            get { return _GrupoId; }
            set { _GrupoId = value; }
        }

        public decimal AgenteId
        {
            get { return _AgenteId; }
            set { _AgenteId = value; }
        }

        public int OperacionId
        {
            get { return _OperacionId; }
            set { _OperacionId = value; }
        }
        /// <summary>
        /// Indica si se busca operaciones oficializadas
        /// </summary>
        public System.Nullable<bool> Oficializado
        {
            get { return _Oficializado; }
            set { _Oficializado = value; }
        }

        /// <summary>
        /// Indica si se oficializó la operación en forma tradicional o no
        /// </summary>
        public bool Tradicional
        {
            get { return _tradicional; }
            set { _tradicional = value; }
        }
        /// <summary>
        /// Rango de fecha inicial de la oficializacion en caso de operaciones oficializadas
        /// </summary>
        public System.Nullable<DateTime> FechaOficIni
        {
            get { return _fechaOficIni; }
            set { _fechaOficIni = value; }
        }
        /// <summary>
        /// Rango de fecha final de la oficializacion en caso de operaciones oficializadas
        /// </summary>
        public System.Nullable<DateTime> FechaOficFin
        {
            get { return _fechaOficFin; }
            set { _fechaOficFin = value; }
        }
    }
	/// <summary>
    /// Clase para manejar parametros comunes a cualquier generador
    /// </summary>
    public class CarpetaEngine
    {
        /// <summary>
        /// Both folders start null; every generator that reads them has to handle the unset case.
        /// </summary>
        public string Carpeta = null;
        public string CarpetaBase = null;
    }
    
    #region SeguimientoAdapter

    public class SeguimientoAdapter
    {
    }

    #endregion
}
