/*
 * Holds a flat set of settings as mutable properties, each a plain get and set over a private
 * backing field declared further down with its starting value. No method here reads, checks or
 * stores the values, so an instance keeps the field initializers until a caller assigns something
 * else. Most text settings start as null and most int settings start at zero. The few fields that
 * start with other values are noted where they are declared.
 */
using Privenex.Util;
using Privenex.Persistence;
using log4net;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// There is no constructor logic, so a caller creates an instance and assigns properties in any
    /// order, since no property reads another.
    /// </summary>
    public class Parametros
    {
        /// <summary>
        /// Setters store whatever they receive without range or null checks, so a negative port or
        /// an empty server name is kept exactly as given.
        /// </summary>
        public int Id{get{return _Id;}set{_Id = value;}}	
		public string EmailFrom{get{return _EmailFrom;}set{_EmailFrom = value;}}	
		public string EmailAsunto{get{return _EmailAsunto;}set{_EmailAsunto = value;}}	
		public string SmtpServer{get{return _SmtpServer;}set{_SmtpServer = value;}}	
		public string SmtpUsuario{get{return _SmtpUsuario;}set{_SmtpUsuario = value;}}	
		public string SmtpPasword{get{return _SmtpPasword;}set{_SmtpPasword = value;}}	
		/// <summary>
		/// On/off style settings are int rather than bool here and in several properties below. The
		/// class does not define which nonzero values count as enabled, leaving that to callers.
		/// </summary>
		public int SmtpEnableSsl{get{return _SmtpEnableSsl;}set{_SmtpEnableSsl = value;}}	
		/// <summary>
		/// Decimal keeps exact base-ten values, so a rate such as 1234.56 is stored without binary
		/// rounding.
		/// </summary>
		public decimal TipoDeCambio{get{return _TipoDeCambio;}set{_TipoDeCambio = value;}}	
		public int EnviarNotificaciones{get{return _EnviarNotificaciones;}set{_EnviarNotificaciones = value;}}	
		public string MailsNotificaciones{get{return _MailsNotificaciones;}set{_MailsNotificaciones = value;}}	
		/// <summary>
		/// Long allows sizes above int.MaxValue (2147483647).
		/// </summary>
		public long MaxSizeAdjuntos{get{return _MaxSizeAdjuntos;}set{_MaxSizeAdjuntos = value;}}	
		public int ProcesoRetEnable{get{return _ProcesoRetEnable;}set{_ProcesoRetEnable = value;}}	
		public string ConnectionStringProcesoRet{get{return _ConnectionStringProcesoRet;}set{_ConnectionStringProcesoRet = value;}}	
		public int ContableEnable{get{return _ContableEnable;}set{_ContableEnable = value;}}	
		public string ConnectionStringContable{get{return _ConnectionStringContable;}set{_ConnectionStringContable = value;}}	
		public int ZaltanoEnable{get{return _ZaltanoEnable;}set{_ZaltanoEnable = value;}}	
		public string ConnectionStringZaltano{get{return _ConnectionStringZaltano;}set{_ConnectionStringZaltano = value;}}	
		public int AutoArchivoEnable{get{return _AutoArchivoEnable;}set{_AutoArchivoEnable = value;}}	
		public string ConnectionStringAutoArchivo{get{return _ConnectionStringAutoArchivo;}set{_ConnectionStringAutoArchivo = value;}}	
		public int DocumentosEnable{get{return _DocumentosEnable;}set{_DocumentosEnable = value;}}	
		public string PathDocumentos{get{return _PathDocumentos;}set{_PathDocumentos = value;}}	
		public int ClickOnceEnable{get{return _ClickOnceEnable;}set{_ClickOnceEnable = value;}}	
		public int UsarBloqueosEnable{get{return _UsarBloqueosEnable;}set{_UsarBloqueosEnable = value;}}	
		public int NroCliente{get{return _NroCliente;}set{_NroCliente = value;}}	
		public int IsDebug{get{return _IsDebug;}set{_IsDebug = value;}}
		public int UsarUnicaCuentaEmail { get { return _UsarUnicaCuentaEmail; } set { _UsarUnicaCuentaEmail = value; } }
		public int ReporteHeadColor { get { return _ReporteHeadColor; } set { _ReporteHeadColor = value; } }
		public int ReporteCol1Color { get { return _ReporteCol1Color; } set { _ReporteCol1Color = value; } }
		public int ReporteCol2Color { get { return _ReporteCol2Color; } set { _ReporteCol2Color = value; } }
		public int VencimientoTareasPorUsuarios { get { return _VencimientoTareasPorUsuarios; } set { _VencimientoTareasPorUsuarios = value; } }
		public int SmtpPuerto { get { return _SmtpPuerto; } set { _SmtpPuerto = value; } }
		public int TimerTareasSegundos { get { return _TimerTareasSegundos; } set { _TimerTareasSegundos = value; } }
		public int UnicoInternoParaGrupoOperaciones { get { return _UnicoInternoParaGrupoOperaciones; } set { _UnicoInternoParaGrupoOperaciones = value; } }

		/// <summary>
		/// Properties ending in SvcVencimiento form a second mail group parallel to EmailFrom,
		/// EmailAsunto, SmtpServer, SmtpUsuario, SmtpPasword, SmtpPuerto and SmtpEnableSsl. They
		/// have their own backing fields, so assigning one group never changes the other.
		/// </summary>
		public int UsarTareaSvcVencimiento { get { return _UsarTareaSvcVencimiento; } set { _UsarTareaSvcVencimiento = value; } }
		public string EmailFromSvcVencimiento { get { return _EmailFromSvcVencimiento; } set { _EmailFromSvcVencimiento = value; } }
		public string EmailAsuntoSvcVencimiento { get { return _EmailAsuntoSvcVencimiento; } set { _EmailAsuntoSvcVencimiento = value; } }
		public string SmtpServerSvcVencimiento { get { return _SmtpServerSvcVencimiento; } set { _SmtpServerSvcVencimiento = value; } }
		public string SmtpUsuarioSvcVencimiento { get { return _SmtpUsuarioSvcVencimiento; } set { _SmtpUsuarioSvcVencimiento = value; } }
		public string SmtpPaswordSvcVencimiento { get { return _SmtpPaswordSvcVencimiento; } set { _SmtpPaswordSvcVencimiento = value; } }
		public int SmtpPuertoSvcVencimiento { get { return _SmtpPuertoSvcVencimiento; } set { _SmtpPuertoSvcVencimiento = value; } }
		public int SmtpEnableSslSvcVencimiento { get { return _SmtpEnableSslSvcVencimiento; } set { _SmtpEnableSslSvcVencimiento = value; } }
		public int UsarCuentaMailTareasSvcVencimiento { get { return _UsarCuentaMailTareasSvcVencimiento; } set { _UsarCuentaMailTareasSvcVencimiento = value; } }

		public int EnableServicio { get { return _EnableServicio; } set { _EnableServicio = value; } }
		public int SendAlertaResumenMails { get { return _SendAlertaResumenMails; } set { _SendAlertaResumenMails = value; } }
		public int SendAlertaTareasMails { get { return _SendAlertaTareasMails; } set { _SendAlertaTareasMails = value; } }
		public int ResumenDiasDeLaSemana { get { return _ResumenDiasDeLaSemana; } set { _ResumenDiasDeLaSemana = value; } }
		public string ResumenHoras { get { return _ResumenHoras; } set { _ResumenHoras = value; } }
		public int LLevarContadorCarpetas { get { return _LLevarContadorCarpetas; } set { _LLevarContadorCarpetas = value; } }
		public int ObtieneCaratulaMaria { get { return _ObtieneCaratulaMaria; } set { _ObtieneCaratulaMaria = value; } }
		public int CopiarDatosPadre { get { return _CopiarDatosPadre; } set { _CopiarDatosPadre = value; } }
		public string LabelCrearDefinitiva { get { return _LabelCrearDefinitiva; } set { _LabelCrearDefinitiva = value; } }
		public int TraerAutomaticamenteCaratulaSIM { get { return _TraerAutomaticamenteCaratulaSIM; } set { _TraerAutomaticamenteCaratulaSIM = value; } }	
		
        /// <summary>
        /// The field initializers below define the values a new instance reports before anything is
        /// assigned.
        /// </summary>
        private int _Id=0;
		private string _EmailFrom=null;
		private string _EmailAsunto=null;
		private string _SmtpServer=null;
		private string _SmtpUsuario=null;
		private string _SmtpPasword=null;
		private int _SmtpEnableSsl=0;
		private decimal _TipoDeCambio=0;
		private int _EnviarNotificaciones=0;
		private string _MailsNotificaciones=null;
		/// <summary>
		/// Starts at 1048576, which is 1024 × 1024; the unit is not stated in this class.
		/// </summary>
		private long _MaxSizeAdjuntos=1048576;
		private int _ProcesoRetEnable=0;
		private string _ConnectionStringProcesoRet=null;
		private int _ContableEnable=0;
		private string _ConnectionStringContable=null;
		private int _ZaltanoEnable=0;
		private string _ConnectionStringZaltano=null;
		private int _AutoArchivoEnable=0;
		private string _ConnectionStringAutoArchivo=null;
		private int _DocumentosEnable=0;
		private string _PathDocumentos=null;
		private int _ClickOnceEnable=0;
		private int _UsarBloqueosEnable=0;
		private int _NroCliente=0;
		private int _IsDebug=0;
		private int _UsarUnicaCuentaEmail = 0;
		/// <summary>
		/// C# has no octal literals, so the leading zeros on the next two lines change nothing: 07
		/// is 7 and 05 is 5.
		/// </summary>
		private int _ReporteHeadColor = 23;
		private int _ReporteCol1Color = 07;
		private int _ReporteCol2Color = 05;
		private int _VencimientoTareasPorUsuarios = 0;
		private int _SmtpPuerto = 0;
		/// <summary>
		/// Starts at -1, the only negative starting value in the class, while the other int
		/// settings start at zero or a positive number.
		/// </summary>
		private int _TimerTareasSegundos = -1;
		private int _UnicoInternoParaGrupoOperaciones = 0;
		private int _UsarTareaSvcVencimiento = 0;
		private string _EmailFromSvcVencimiento = null;
		private string _EmailAsuntoSvcVencimiento = null;
		private string _SmtpServerSvcVencimiento = null;
		private string _SmtpUsuarioSvcVencimiento = null;
		private string _SmtpPaswordSvcVencimiento = null;
		private int _SmtpPuertoSvcVencimiento = 0;
		private int _SmtpEnableSslSvcVencimiento = 0;
		private int _UsarCuentaMailTareasSvcVencimiento = 0;
		private int _EnableServicio = 0;
		private int _SendAlertaResumenMails = 0;
		private int _SendAlertaTareasMails = 0;
		private int _ResumenDiasDeLaSemana = 0;
		/// <summary>
		/// A time-like value kept as text. No parsing happens here, so a malformed value such as
		/// "25:99" is stored unchanged and only fails, if at all, wherever a caller interprets it.
		/// </summary>
		private string _ResumenHoras = "18:00";
		private int _LLevarContadorCarpetas = 0;
		private int _ObtieneCaratulaMaria = 0;
		private int _CopiarDatosPadre = 0;
		/// <summary>
		/// Starts as an empty string rather than null, unlike most string settings here. Reading it
		/// before assignment gives "", and calling string methods such as Length on it does not
		/// throw.
		/// </summary>
		private string _LabelCrearDefinitiva = "";
		/// <summary>
		/// The accessors above are written out by hand instead of as auto-properties, so adding a
		/// setting means adding both a property and a matching backing field here with its starting
		/// value.
		/// </summary>
		private int _TraerAutomaticamenteCaratulaSIM = 0;
	}
}
