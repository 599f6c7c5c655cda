/*
 * Holds one historical notice record as a plain property bag. Each public property reads and
 * writes its own private backing field, with no validation and no derived values. Numeric ids
 * start at 0, text fields at null and every date at null, so a property that was never assigned
 * can be told apart from a real value.
 */
namespace Privenex.Zaltano.DAL.Entities
    {

    public class AvisosHistoricos
        {
        #region Propertys

        /// <summary>
        /// Stays 0 until assigned, so a 0 here means no id has been set on this instance.
        /// </summary>
        int _id = 0;
        public int id
            {
            get { return _id; }
            set { _id = value; }
            }

        /// <summary>
        /// Has the same default of 0 as id, and the class does not check that it matches any other
        /// record.
        /// </summary>
        int _id_de_subitem = 0;
        public int id_de_subitem
            {
            get { return _id_de_subitem; }
            set { _id_de_subitem = value; }
            }

        /// <summary>
        /// Text fields start as null rather than empty, so callers must handle null before calling
        /// string methods on them.
        /// </summary>
        string _Interno = null;
        public string Interno
            {
            get { return _Interno; }
            set { _Interno = value; }
            }

        string _identificador_externo = null;
        public string identificador_externo
            {
            get { return _identificador_externo; }
            set { _identificador_externo = value; }
            }

        string _Factura_nro = null;
        public string Factura_nro
            {
            get { return _Factura_nro; }
            set { _Factura_nro = value; }
            }

        string _COD_aviso = null;
        public string COD_aviso
            {
            get { return _COD_aviso; }
            set { _COD_aviso = value; }
            }

        string _Descripcion_aviso = null;
        public string Descripcion_aviso
            {
            get { return _Descripcion_aviso; }
            set { _Descripcion_aviso = value; }
            }

        string _CodCatalogo_de_subItem = null;
        public string CodCatalogo_de_subItem
            {
            get { return _CodCatalogo_de_subItem; }
            set { _CodCatalogo_de_subItem = value; }
            }

        string _CodArticulo_de_subItem = null;
        public string CodArticulo_de_subItem
            {
            get { return _CodArticulo_de_subItem; }
            set { _CodArticulo_de_subItem = value; }
            }

        string _PA_de_subItem = null;
        public string PA_de_subItem
            {
            get { return _PA_de_subItem; }
            set { _PA_de_subItem = value; }
            }

        string _Nro_de_Item = null;
        public string Nro_de_Item
            {
            get { return _Nro_de_Item; }
            set { _Nro_de_Item = value; }
            }

        /// <summary>
        /// The dates are nullable, and null means the date was never set; the class enforces no
        /// order between these timestamps.
        /// </summary>
        System.DateTime? _FechaCreado = null;
        public System.DateTime? FechaCreado
            {
            get { return _FechaCreado; }
            set { _FechaCreado = value; }
            }

        System.DateTime? _FechaModificado = null;
        public System.DateTime? FechaModificado
            {
            get { return _FechaModificado; }
            set { _FechaModificado = value; }
            }

        /// <summary>
        /// Setting one date leaves the others untouched; for example, assigning ReciboCatalogo
        /// keeps EnvioCatalogo null until it is set separately.
        /// </summary>
        System.DateTime? _EnvioCatalogo = null;
        public System.DateTime? EnvioCatalogo
            {
            get { return _EnvioCatalogo; }
            set { _EnvioCatalogo = value; }
            }

        System.DateTime? _ReciboCatalogo = null;
        public System.DateTime? ReciboCatalogo
            {
            get { return _ReciboCatalogo; }
            set { _ReciboCatalogo = value; }
            }

        System.DateTime? _SolicitudInformacion = null;
        public System.DateTime? SolicitudInformacion
            {
            get { return _SolicitudInformacion; }
            set { _SolicitudInformacion = value; }
            }

        System.DateTime? _RespuestaInformacion = null;
        public System.DateTime? RespuestaInformacion
            {
            get { return _RespuestaInformacion; }
            set { _RespuestaInformacion = value; }
            }

        System.DateTime? _EnviadaFirma = null;
        public System.DateTime? EnviadaFirma
            {
            get { return _EnviadaFirma; }
            set { _EnviadaFirma = value; }
            }

        System.DateTime? _RecibidaFirmada = null;
        public System.DateTime? RecibidaFirmada
            {
            get { return _RecibidaFirmada; }
            set { _RecibidaFirmada = value; }
            }

        System.DateTime? _Presentada = null;
        public System.DateTime? Presentada
            {
            get { return _Presentada; }
            set { _Presentada = value; }
            }

        System.DateTime? _Intervenida = null;
        public System.DateTime? Intervenida
            {
            get { return _Intervenida; }
            set { _Intervenida = value; }
            }

        /// <summary>
        /// Free text with no length limit or trimming applied here.
        /// </summary>
        string _Comentarios = null;
        public string Comentarios
            {
            get { return _Comentarios; }
            set { _Comentarios = value; }
            }
        
        /// <summary>
        /// Any string is accepted; nothing checks it against a fixed set of states.
        /// </summary>
        string _Estado = null;
        public string Estado
            {
            get { return _Estado; }
            set { _Estado = value; }
            }

        #endregion

        #region Ctor

        /// <summary>
        /// Leaves every field at the defaults above; values are filled in afterwards by assigning
        /// the properties.
        /// </summary>
        public AvisosHistoricos()
            {
            }
        #endregion
        }
    }
