/*
 * Hands out lazily created, process-wide data access objects that all share one database
 * connection. The first call to any getter builds a single DataSource, then a single
 * DaoSqlConnection bound to it, and then the requested DA object. That object receives the
 * connection through setConnection and is cached in its static field. Later calls return the
 * cached object unchanged, so every caller of a given getter works with the same instance, and
 * every DA works over the same connection object. Callers need no setup call first, because each
 * getter loads the data source and the connection itself.
 */
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.DA;

namespace Privenex.DAO.Seguimiento.Factory
{
	/// <summary>
	///	Description resume of SqlFactoryDA.
	/// </summary>
	public static class SqlFactoryDA
	{
		/// <summary>
		/// Single connection shared by every DA object built here; it is created by getConnection
		/// on first need and never replaced within this class.
		/// </summary>
		private static DaoSqlConnection _conn = null;
		/// <summary>
		/// Built once by loadDataSource, and bound to the connection when the connection is first
		/// created.
		/// </summary>
		private static IDataSource _dataSource = null;
		/// <summary>
		/// Each field below caches one DA instance; null means it is not built yet, and the
		/// matching getter fills it on its first call.
		/// </summary>
		private static AduanasDA _aduanasDA = null;
		private static DivisasDA _divisasDA = null;
		private static CondicionVentaDA _condicionVentaDA = null;
		private static SolapasNombresDA _solapasNombresDA = null;
		private static TareasDA _tareasDA = null;
		private static TemplatesDA _templateDA = null;
		private static OperacionesDA _operacionesDA = null;
		private static SeguimientoEstadoDjaiDA _seguimientoEstadoDjaiDA = null;
		private static SeguimientoEstadoLnaDA _seguimientoEstadoLnaDA = null;
		private static SeguimientoEstadoCertificadosDA _seguimientoEstadoCertificadosDA = null;
		private static TareasAccionesDA _tareasAccionesDA = null;
		private static EstadosDjaiDA _estadosDjaiDA = null;
		private static EstadosLnaDA _estadosLnaDA = null;
		private static SeguimientoEstadoDjaiLnaDA _seguimientoEstadoDjaiLnaDA = null;
		private static SeguimientoServicio1DA _seguimientoServicio1DA = null;
		private static SeguimientoServicio2DA _seguimientoServicio2DA = null;
		private static SeguimientoServicio3DA _seguimientoServicio3DA = null;
		private static SeguimientoServicio4DA _seguimientoServicio4DA = null;
		private static SeguimientoServicio5DA _seguimientoServicio5DA = null;
		private static SeguimientoOperPendientesDA _seguimientoOperPendientesDA = null;
		private static SeguimientoRelacionesDA _seguimientoRelacionesDA = null;
		private static EstablecimientosDA _establecimientosDA = null;
		private static ReportesDA _reportesDA = null;
		private static EstadosDA _estadosDA = null;
		private static TipoLiquidacionDA _tipoLiquidacionDA = null;
		private static SeguimientoOperacionesDA _seguimientoOperacionesDA = null;
		private static LogSendMailTareaDA _logSendMailTareaDA = null;
		private static SubRegimenAccionDA _subRegimenAccionDA = null;
		private static ReintegrosDA _ReintegrosDA = null;
		private static EstadoReintegroDA _EstadoReintegroDA = null;
		private static EstadoOperacionDA _EstadoOperacionDA = null;
		private static EstadoGarantiaDA _EstadoGarantiaDA = null;
		private static SeguimientoGarantiasDA _SeguimientoGarantiasDA = null;
		private static SeguimientoGarantiasDatosDA _SeguimientoGarantiasDatosDA = null;
		private static TipoGarantiaDA _tipogarantiaDA = null;
		private static ServiciosDA _servicioDA = null;
		private static CanalDA _canalDA = null;
		private static SimupOficializaconesDA _simupOficializaconesDA = null;
		private static DashBoardDA _dashBoardDA = null;
		private static CantidadCarpetasAbiertasOficializadasDA _cantidadCarpetasAbiertasOficializadasDA = null;
		private static MercaderiasDA _mercaderiasDA = null;
        /// <summary>
        /// These four fields are public, so outside code can read or replace them. A non-null value
        /// placed here is returned by its getter as is, without setConnection being called on it,
        /// while null makes the next getter call build and connect a new one.
        /// </summary>
        public static HistoricoAvisosHistoricosDA _historicoAvisosHistoricosDA = null;
        public static UtilDA _UtilDA = null;
        public static DemorasDA _DemorasDA = null;
        public static SeguimientoDemorasDA _SeguimientoDemorasDA = null;
        /// <summary>
        /// From here on the fields are private again and change only through their getters.
        /// </summary>
        private static SolapasNombresV2DA _solapasNombresV2DA = null;
		private static SolapasServiciosDA _solapasSeriviciosDA = null;
        private static ParametrosConfiguracionDA _parametrosConfiguracionDA = null;
        private static Seguimiento.DA.SeguimientoReintegroDatosDA _SeguimientoReintegroDatosDA = null;
        private static Seguimiento.DA.ReporteStatusCacheDA _ReporteStatusCacheDA = null;
        private static Seguimiento.DA.DemorasObservacionesDA _DemorasObservacionesDA = null;
        private static Seguimiento.DA.CamposValoresDA _CamposValoresDA = null;
        private static Seguimiento.DA.SeguimientoEstampillasDatosDA _SeguimientoEstampillasDatosDA = null;
        private static Seguimiento.DA.SeguimientoEstampillasDA _SeguimientoEstampillasDA = null;
        private static TemplateEngineDA _templateEngineDA = null;
        private static V_DatosTransferenciaSolicitudDA _v_DatosTransferenciaSolicitudDA = null;

        /// <summary>
        /// Creates the DataSource on the first call and does nothing afterwards; every getter calls
        /// it first and getConnection calls it again, so the data source exists before any
        /// connection is bound to it.
        /// </summary>
        public static void loadDataSource()
		{
			if (_dataSource == null)
            {
				_dataSource = new DataSource();
			}			
		}

		/// <summary>
		/// Returns the shared connection, creating it on the first call after making sure the data
		/// source exists.
		/// </summary>
		public static IDaoSqlConnection getConnection()
		{
			// Needed because getConnection can be called directly before any DA getter has loaded
			// the data source; without it setDataSource would receive null.
			loadDataSource();
			if ( _conn == null )
			{
				// The new connection is stored in the field before setDataSource runs, so if that
				// call throws, later calls return this connection without binding it again.
				_conn = new DaoSqlConnection();
				_conn.setDataSource( _dataSource );
			}
			// Returned through the IDaoSqlConnection interface, although the field keeps the
			// concrete DaoSqlConnection type.
			return _conn;
		}

		/// <summary>
		/// First call trace: loadDataSource builds the DataSource, _aduanasDA is null so a new
		/// AduanasDA is made, getConnection builds and binds the connection, and setConnection
		/// attaches it; a second call goes straight to the return.
		/// </summary>
		public static AduanasDA getAduanasDA()
		{
			// Still runs when the DA is already cached; after the first call it only tests a
			// field.
			loadDataSource();
			if( _aduanasDA == null )
			{
				_aduanasDA = new AduanasDA();
				// The DA is stored before it is connected, so if getConnection throws, the field
				// keeps an unconnected instance and later calls return it without retrying.
				_aduanasDA.setConnection( getConnection() );
			}
			return _aduanasDA;
		}

		/// <summary>
		/// If getAduanasDA ran first, this call only makes a new DivisasDA; getConnection hands it
		/// the same connection object already given to AduanasDA.
		/// </summary>
		public static DivisasDA getDivisasDA()
		{
			loadDataSource();
			if( _divisasDA == null )
			{
				_divisasDA = new DivisasDA();
				_divisasDA.setConnection( getConnection() );
			}
			return _divisasDA;
		}

		/// <summary>
		/// One CondicionVentaDA per process, attached to the shared connection when it is created.
		/// </summary>
		public static CondicionVentaDA getCondicionVentaDA()
		{
			loadDataSource();
			if( _condicionVentaDA == null )
			{
				_condicionVentaDA = new CondicionVentaDA();
				_condicionVentaDA.setConnection( getConnection() );
			}
			return _condicionVentaDA;
		}

		/// <summary>
		/// Returns the SolapasNombresDA instance; getSolapasNombresV2DA further down has its own
		/// separate field and cached instance.
		/// </summary>
		public static SolapasNombresDA getSolapasNombresDA()
		{
			loadDataSource();
			if( _solapasNombresDA == null )
			{
				_solapasNombresDA = new SolapasNombresDA();
				_solapasNombresDA.setConnection( getConnection() );
			}
			return _solapasNombresDA;
		}

		/// <summary>
		/// Every call after the first returns the identical TareasDA object, so any state it keeps
		/// is seen by all callers.
		/// </summary>
		public static TareasDA getTareasDA()
		{
			loadDataSource();
			if( _tareasDA == null )
			{
				_tareasDA = new TareasDA();
				_tareasDA.setConnection( getConnection() );
			}
			return _tareasDA;
		}
		
		/// <summary>
		/// Caches a TemplatesDA in _templateDA; getTemplateEngineDA near the end caches a different
		/// type in a separate field.
		/// </summary>
		public static TemplatesDA getTemplateDA()
		{
			loadDataSource();

			if( _templateDA == null )
			{
				_templateDA = new TemplatesDA();
				_templateDA.setConnection( getConnection() );
			}
			return _templateDA;
		}

		/// <summary>
		/// OperacionesDA and the SeguimientoOperacionesDA further down are distinct types with
		/// distinct cached instances.
		/// </summary>
		public static OperacionesDA getOperacionesDA()
		{
			loadDataSource();
			if( _operacionesDA == null )
			{
				_operacionesDA = new OperacionesDA();
				_operacionesDA.setConnection( getConnection() );
			}
			return _operacionesDA;
		}

		/// <summary>
		/// The Djai, Lna and Certificados tracking getters each cache their own instance, all bound
		/// to the same connection.
		/// </summary>
		public static SeguimientoEstadoDjaiDA getSeguimientoEstadoDjaiDA()
		{
			loadDataSource();
			if( _seguimientoEstadoDjaiDA == null )
			{
				_seguimientoEstadoDjaiDA = new SeguimientoEstadoDjaiDA();
				_seguimientoEstadoDjaiDA.setConnection( getConnection() );
			}
			return _seguimientoEstadoDjaiDA;
		}

		public static SeguimientoEstadoLnaDA getSeguimientoEstadoLnaDA()
		{
			loadDataSource();
			if( _seguimientoEstadoLnaDA == null )
			{
				_seguimientoEstadoLnaDA = new SeguimientoEstadoLnaDA();
				_seguimientoEstadoLnaDA.setConnection( getConnection() );
			}
			return _seguimientoEstadoLnaDA;
		}

		public static SeguimientoEstadoCertificadosDA getSeguimientoEstadoCertificadosDA()
		{
			loadDataSource();
			if( _seguimientoEstadoCertificadosDA == null )
			{
				_seguimientoEstadoCertificadosDA = new SeguimientoEstadoCertificadosDA();
				_seguimientoEstadoCertificadosDA.setConnection( getConnection() );
			}
			return _seguimientoEstadoCertificadosDA;
		}

		/// <summary>
		/// TareasAccionesDA is built independently of TareasDA; calling one getter never creates
		/// the other.
		/// </summary>
		public static TareasAccionesDA getTareasAccionesDA()
		{
			loadDataSource();
			if( _tareasAccionesDA == null )
			{
				_tareasAccionesDA = new TareasAccionesDA();
				_tareasAccionesDA.setConnection( getConnection() );
			}
			return _tareasAccionesDA;
		}


		/// <summary>
		/// EstadosDjaiDA, EstadosLnaDA and EstadosDA each have a separate field, so each is created
		/// on its own first request.
		/// </summary>
		public static EstadosDjaiDA getEstadosDjaiDA()
		{
			loadDataSource();
			if( _estadosDjaiDA == null )
			{
				_estadosDjaiDA = new EstadosDjaiDA();
				_estadosDjaiDA.setConnection( getConnection() );
			}
			return _estadosDjaiDA;
		}
		
		public static EstadosLnaDA getEstadosLnaDA()
		{
			loadDataSource();
			if( _estadosLnaDA == null )
			{
				_estadosLnaDA = new EstadosLnaDA();
				_estadosLnaDA.setConnection( getConnection() );
			}
			return _estadosLnaDA;
		}

		/// <summary>
		/// Separate from the two single Djai and Lna tracking getters above; requesting this one
		/// does not create them.
		/// </summary>
		public static SeguimientoEstadoDjaiLnaDA getSeguimientoEstadoDjaiLnaDA()
		{
			loadDataSource();
			if( _seguimientoEstadoDjaiLnaDA == null )
			{
				_seguimientoEstadoDjaiLnaDA = new SeguimientoEstadoDjaiLnaDA();
				_seguimientoEstadoDjaiLnaDA.setConnection( getConnection() );
			}
			return _seguimientoEstadoDjaiLnaDA;
		}

		/// <summary>
		/// The five numbered SeguimientoServicio getters follow the same pattern with one field
		/// each; none of them creates the others.
		/// </summary>
		public static SeguimientoServicio1DA getSeguimientoServicio1DA()
		{
			loadDataSource();
			if( _seguimientoServicio1DA == null )
			{
				_seguimientoServicio1DA = new SeguimientoServicio1DA();
				_seguimientoServicio1DA.setConnection( getConnection() );
			}
			return _seguimientoServicio1DA;
		}

		public static SeguimientoServicio2DA getSeguimientoServicio2DA()
		{
			loadDataSource();
			if( _seguimientoServicio2DA == null )
			{
				_seguimientoServicio2DA = new SeguimientoServicio2DA();
				_seguimientoServicio2DA.setConnection( getConnection() );
			}
			return _seguimientoServicio2DA;
		}

		public static SeguimientoServicio3DA getSeguimientoServicio3DA()
		{
			loadDataSource();
			if( _seguimientoServicio3DA == null )
			{
				_seguimientoServicio3DA = new SeguimientoServicio3DA();
				_seguimientoServicio3DA.setConnection( getConnection() );
			}
			return _seguimientoServicio3DA;
		}

		public static SeguimientoServicio4DA getSeguimientoServicio4DA()
		{
			loadDataSource();
			if( _seguimientoServicio4DA == null )
			{
				_seguimientoServicio4DA = new SeguimientoServicio4DA();
				_seguimientoServicio4DA.setConnection( getConnection() );
			}
			return _seguimientoServicio4DA;
		}

		public static SeguimientoServicio5DA getSeguimientoServicio5DA()
		{
			loadDataSource();
			if( _seguimientoServicio5DA == null )
			{
				_seguimientoServicio5DA = new SeguimientoServicio5DA();
				_seguimientoServicio5DA.setConnection( getConnection() );
			}
			return _seguimientoServicio5DA;
		}

		
		/// <summary>
		/// Code paths that never call this getter never build a SeguimientoOperPendientesDA.
		/// </summary>
		public static SeguimientoOperPendientesDA getSeguimientoOperPendientesDA()
		{
			loadDataSource();
			if( _seguimientoOperPendientesDA == null )
			{
				_seguimientoOperPendientesDA = new SeguimientoOperPendientesDA();
				_seguimientoOperPendientesDA.setConnection( getConnection() );
			}
			return _seguimientoOperPendientesDA;
		}

		public static SeguimientoRelacionesDA getSeguimientoRelacionesDA()
		{
			loadDataSource();
			if( _seguimientoRelacionesDA == null )
			{
				_seguimientoRelacionesDA = new SeguimientoRelacionesDA();
				_seguimientoRelacionesDA.setConnection( getConnection() );
			}
			return _seguimientoRelacionesDA;
		}

		/// <summary>
		/// EstablecimientosDA gets nothing from this class besides the shared connection passed
		/// through setConnection.
		/// </summary>
		public static EstablecimientosDA getEstablecimientosDA()
		{
			loadDataSource();
			if( _establecimientosDA == null )
			{
				_establecimientosDA = new EstablecimientosDA();
				_establecimientosDA.setConnection( getConnection() );
			}
			return _establecimientosDA;
		}
		
		/// <summary>
		/// Creates the ReportesDA on first request and reuses it afterwards; ReporteStatusCacheDA
		/// near the end is a separate type with its own field.
		/// </summary>
		public static ReportesDA getReportesDA()
		{
			loadDataSource();
			if( _reportesDA == null )
			{
				_reportesDA = new ReportesDA();
				_reportesDA.setConnection( getConnection() );
			}
			return _reportesDA;
		}

		public static EstadosDA getEstadosDA()
		{
			loadDataSource();
			if( _estadosDA == null )
			{
				_estadosDA = new EstadosDA();
				_estadosDA.setConnection( getConnection() );
			}
			return _estadosDA;
		}

		public static TipoLiquidacionDA getTipoLiquidacionDA()
		{
			loadDataSource();
			if( _tipoLiquidacionDA == null )
			{
				_tipoLiquidacionDA = new TipoLiquidacionDA();
				_tipoLiquidacionDA.setConnection( getConnection() );
			}
			return _tipoLiquidacionDA;
		}

		public static SeguimientoOperacionesDA getSeguimientoOperacionesDA()
		{
			loadDataSource();
			if( _seguimientoOperacionesDA == null )
			{
				_seguimientoOperacionesDA = new SeguimientoOperacionesDA();
				_seguimientoOperacionesDA.setConnection( getConnection() );
			}
			return _seguimientoOperacionesDA;
		}

		/// <summary>
		/// One LogSendMailTareaDA is shared by all callers for the life of the type, since nothing
		/// here resets its field.
		/// </summary>
		public static LogSendMailTareaDA getLogSendMailTareaDA()
		{
			loadDataSource();
			if( _logSendMailTareaDA == null )
			{
				_logSendMailTareaDA = new LogSendMailTareaDA();
				_logSendMailTareaDA.setConnection( getConnection() );
			}
			return _logSendMailTareaDA;
		}
	
		/// <summary>
		/// Each call returns the cached SubRegimenAccionDA; only a null field triggers construction
		/// and setConnection.
		/// </summary>
		public static SubRegimenAccionDA getSubRegimenAccionDA()
		{
			loadDataSource();
			if( _subRegimenAccionDA == null )
			{
				_subRegimenAccionDA = new SubRegimenAccionDA();
				_subRegimenAccionDA.setConnection( getConnection() );
			}
			return _subRegimenAccionDA;
		}

		/// <summary>
		/// ReintegrosDA and EstadoReintegroDA below each keep their own cached instance on the
		/// shared connection.
		/// </summary>
		public static ReintegrosDA getReintegrosDA()
		{
			loadDataSource();
			if( _ReintegrosDA == null )
			{
				_ReintegrosDA = new ReintegrosDA();
				_ReintegrosDA.setConnection( getConnection() );
			}
			return _ReintegrosDA;
		}
		public static EstadoReintegroDA getEstadoReintegroDA()
		{
			loadDataSource();
			if( _EstadoReintegroDA == null )
			{
				_EstadoReintegroDA = new EstadoReintegroDA();
				_EstadoReintegroDA.setConnection( getConnection() );
			}
			return _EstadoReintegroDA;
		}
		public static EstadoOperacionDA getEstadoOperacionDA()
		{
			loadDataSource();
			if( _EstadoOperacionDA == null )
			{
				_EstadoOperacionDA = new EstadoOperacionDA();
				_EstadoOperacionDA.setConnection( getConnection() );
			}
			return _EstadoOperacionDA;
		}
		/// <summary>
		/// EstadoGarantiaDA, SeguimientoGarantiasDA, SeguimientoGarantiasDatosDA and TipoGarantiaDA
		/// are each created separately on their own first call.
		/// </summary>
		public static EstadoGarantiaDA getEstadoGarantiaDA()
		{
			loadDataSource();
			if( _EstadoGarantiaDA == null )
			{
				_EstadoGarantiaDA = new EstadoGarantiaDA();
				_EstadoGarantiaDA.setConnection( getConnection() );
			}
			return _EstadoGarantiaDA;
		}
		public static SeguimientoGarantiasDA getSeguimientoGarantiasDA()
		{
			loadDataSource();
			if( _SeguimientoGarantiasDA == null )
			{
				_SeguimientoGarantiasDA = new SeguimientoGarantiasDA();
				_SeguimientoGarantiasDA.setConnection( getConnection() );
			}
			return _SeguimientoGarantiasDA;
		}
		public static SeguimientoGarantiasDatosDA getSeguimientoGarantiasDatosDA()
		{
			loadDataSource();
			if( _SeguimientoGarantiasDatosDA == null )
			{
				_SeguimientoGarantiasDatosDA = new SeguimientoGarantiasDatosDA();
				_SeguimientoGarantiasDatosDA.setConnection( getConnection() );
			}
			return _SeguimientoGarantiasDatosDA;
		}
		/// <summary>
		/// Cached in _tipogarantiaDA, separate from the EstadoGarantiaDA and SeguimientoGarantiasDA
		/// instances above.
		/// </summary>
		public static TipoGarantiaDA getTipoGarantiaDA()
		{
			loadDataSource();
			if( _tipogarantiaDA == null )
			{
				_tipogarantiaDA = new TipoGarantiaDA();
				_tipogarantiaDA.setConnection( getConnection() );
			}
			return _tipogarantiaDA;
		}
		/// <summary>
		/// The field holding this instance is _servicioDA; any change must keep the null check, the
		/// assignment and the return on that same field.
		/// </summary>
		public static ServiciosDA getServiciosDA()
		{
			loadDataSource();
			if( _servicioDA == null )
			{
				_servicioDA = new ServiciosDA();
				_servicioDA.setConnection( getConnection() );
			}
			return _servicioDA;
		}
		public static CanalDA getCanalDA()
		{
			loadDataSource();
			if( _canalDA == null )
			{
				_canalDA = new CanalDA();
				_canalDA.setConnection( getConnection() );
			}
			return _canalDA;
		}
		public static SimupOficializaconesDA getSimupOficializaconesDA()
		{
			loadDataSource();
			if( _simupOficializaconesDA == null )
			{
				_simupOficializaconesDA = new SimupOficializaconesDA();
				_simupOficializaconesDA.setConnection( getConnection() );
			}
			return _simupOficializaconesDA;
		}
		/// <summary>
		/// Like every getter, the first call here may also create the shared data source and
		/// connection if no other DA has been requested yet.
		/// </summary>
		public static DashBoardDA getDashBoardDA()
		{
			loadDataSource();
			if( _dashBoardDA == null )
			{
				_dashBoardDA = new DashBoardDA();
				_dashBoardDA.setConnection( getConnection() );
			}
			return _dashBoardDA;
		}
		public static CantidadCarpetasAbiertasOficializadasDA getCantidadCarpetasAbiertasOficializadasDA()
		{
			loadDataSource();
			if( _cantidadCarpetasAbiertasOficializadasDA == null )
			{
				_cantidadCarpetasAbiertasOficializadasDA = new CantidadCarpetasAbiertasOficializadasDA();
				_cantidadCarpetasAbiertasOficializadasDA.setConnection( getConnection() );
			}
			return _cantidadCarpetasAbiertasOficializadasDA;
		}

		/// <summary>
		/// MercaderiasDA is built and connected only on its first request.
		/// </summary>
		public static MercaderiasDA getMercaderiasDA()
		{
			loadDataSource();
			if( _mercaderiasDA == null )
			{
				_mercaderiasDA = new MercaderiasDA();
				_mercaderiasDA.setConnection( getConnection() );
			}
			return _mercaderiasDA;
		}
		
		/// <summary>
		/// Reads the public field _historicoAvisosHistoricosDA, so an instance assigned there from
		/// outside is returned directly, whether or not it has a connection.
		/// </summary>
		public static HistoricoAvisosHistoricosDA getHistoricoAvisosHistoricosDA()
		{
			loadDataSource();
			if( _historicoAvisosHistoricosDA == null )
			{
				_historicoAvisosHistoricosDA = new HistoricoAvisosHistoricosDA();
				_historicoAvisosHistoricosDA.setConnection( getConnection() );
			}
			return _historicoAvisosHistoricosDA;
		}
		/// <summary>
		/// UtilDA is cached in a public field; if outside code sets that field to null, the next
		/// call here creates and connects a new UtilDA.
		/// </summary>
		public static UtilDA getUtilDA()
		{
			loadDataSource();
			if( _UtilDA == null )
			{
				_UtilDA = new UtilDA();
				_UtilDA.setConnection( getConnection() );
			}
			return _UtilDA;
		}
		
		/// <summary>
		/// The Demoras getters also read public fields, while the DemorasObservacionesDA getter
		/// further down uses a private one.
		/// </summary>
		public static DemorasDA getDemorasDA()
		{
			loadDataSource();
			if( _DemorasDA == null )
			{
				_DemorasDA = new DemorasDA();
				_DemorasDA.setConnection( getConnection() );
			}
			return _DemorasDA;
		}
		public static SeguimientoDemorasDA getSeguimientoDemorasDA()
		{
			loadDataSource();
			if( _SeguimientoDemorasDA == null )
			{
				_SeguimientoDemorasDA = new SeguimientoDemorasDA();
				_SeguimientoDemorasDA.setConnection( getConnection() );
			}
			return _SeguimientoDemorasDA;
		}

        /// <summary>
        /// Caches its own instance, separate from the one returned by getSolapasNombresDA.
        /// </summary>
        public static SolapasNombresV2DA getSolapasNombresV2DA()
		{
			loadDataSource();
			if( _solapasNombresV2DA == null )
			{
				_solapasNombresV2DA = new SolapasNombresV2DA();
				_solapasNombresV2DA.setConnection( getConnection() );
			}
			return _solapasNombresV2DA;
		}
		/// <summary>
		/// Stored in _solapasSeriviciosDA; the check, the assignment and the return must all refer
		/// to that field for the cache to work.
		/// </summary>
		public static SolapasServiciosDA getSolapasServiciosDA()
		{
			loadDataSource();
			if( _solapasSeriviciosDA == null )
			{
				_solapasSeriviciosDA = new SolapasServiciosDA();
				_solapasSeriviciosDA.setConnection( getConnection() );
			}
			return _solapasSeriviciosDA;
		}

		/// <summary>
		/// Returns the same ParametrosConfiguracionDA to every caller, so all of them read through
		/// one object and one connection.
		/// </summary>
		public static ParametrosConfiguracionDA getParametrosConfiguracionDA()
		{
			loadDataSource();
			if( _parametrosConfiguracionDA == null )
			{
				_parametrosConfiguracionDA = new ParametrosConfiguracionDA();
				_parametrosConfiguracionDA.setConnection( getConnection() );
			}
			return _parametrosConfiguracionDA;
		}

        /// <summary>
        /// The type is written with its namespace here, as in the getters that follow; this
        /// resolves to the same Privenex.DAO.Seguimiento.DA namespace imported at the top of the file.
        /// </summary>
        public static Seguimiento.DA.SeguimientoReintegroDatosDA getSeguimientoReintegroDatosDA()
        {
            // After the data source check, builds the reintegro data DA once and attaches the
            // shared connection.
            loadDataSource();
            if (_SeguimientoReintegroDatosDA == null)
            {
                _SeguimientoReintegroDatosDA = new Seguimiento.DA.SeguimientoReintegroDatosDA();
                _SeguimientoReintegroDatosDA.setConnection(getConnection());
            }
            return _SeguimientoReintegroDatosDA;
        }

        /// <summary>
        /// One ReporteStatusCacheDA per process, created and connected on the first request and
        /// returned unchanged afterwards.
        /// </summary>
        public static Seguimiento.DA.ReporteStatusCacheDA getReporteStatusCacheDA()
        {
            loadDataSource();
            if (_ReporteStatusCacheDA == null)
            {
                _ReporteStatusCacheDA = new Seguimiento.DA.ReporteStatusCacheDA();
                _ReporteStatusCacheDA.setConnection(getConnection());
            }
            return _ReporteStatusCacheDA;
        }

        /// <summary>
        /// The field here is private, unlike the public Demoras fields above, so only this getter
        /// can set it.
        /// </summary>
        public static Seguimiento.DA.DemorasObservacionesDA getDemorasObservacionesDA()
        {
            loadDataSource();
            if (_DemorasObservacionesDA == null)
            {
                _DemorasObservacionesDA = new Seguimiento.DA.DemorasObservacionesDA();
                _DemorasObservacionesDA.setConnection(getConnection());
            }
            return _DemorasObservacionesDA;
        }

        /// <summary>
        /// Created with the shared connection the first time; repeated calls do nothing beyond two
        /// null checks.
        /// </summary>
        public static Seguimiento.DA.CamposValoresDA getCamposValoresDA()
        {
            loadDataSource();
            if (_CamposValoresDA == null)
            {
                _CamposValoresDA = new Seguimiento.DA.CamposValoresDA();
                _CamposValoresDA.setConnection(getConnection());
            }
            return _CamposValoresDA;
        }
        /// <summary>
        /// Cached separately from SeguimientoEstampillasDA below; requesting one does not create
        /// the other.
        /// </summary>
        public static Seguimiento.DA.SeguimientoEstampillasDatosDA getSeguimientoEstampillasDatosDA()
        {
            loadDataSource();
            if (_SeguimientoEstampillasDatosDA == null)
            {
                _SeguimientoEstampillasDatosDA = new Seguimiento.DA.SeguimientoEstampillasDatosDA();
                _SeguimientoEstampillasDatosDA.setConnection(getConnection());
            }
            return _SeguimientoEstampillasDatosDA;
        }
        public static Seguimiento.DA.SeguimientoEstampillasDA getSeguimientoEstampillasDA()
        {
            loadDataSource();
            if (_SeguimientoEstampillasDA == null)
            {
                _SeguimientoEstampillasDA = new Seguimiento.DA.SeguimientoEstampillasDA();
                _SeguimientoEstampillasDA.setConnection(getConnection());
            }
            return _SeguimientoEstampillasDA;
        }
        /// <summary>
        /// Created once on the shared connection, then returned as is on every later call.
        /// </summary>
        public static TemplateEngineDA getTemplateEngineDA()
        {
            loadDataSource();
            if (_templateEngineDA == null)
            {
                _templateEngineDA = new TemplateEngineDA();
                _templateEngineDA.setConnection(getConnection());
            }
            return _templateEngineDA;
        }
        /// <summary>
        /// One V_DatosTransferenciaSolicitudDA per process, bound to the same connection as every
        /// other DA returned by this class.
        /// </summary>
        public static V_DatosTransferenciaSolicitudDA getV_DatosTransferenciaSolicitudDA()
        {
            loadDataSource();
            if (_v_DatosTransferenciaSolicitudDA == null)
            {
                _v_DatosTransferenciaSolicitudDA = new V_DatosTransferenciaSolicitudDA();
                _v_DatosTransferenciaSolicitudDA.setConnection(getConnection());
            }
            return _v_DatosTransferenciaSolicitudDA;
        }

    }
}
