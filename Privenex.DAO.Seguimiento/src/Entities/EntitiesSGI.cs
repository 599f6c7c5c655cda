/*
 * Declares four data classes, each a set of private fields exposed through get/set properties that
 * store whatever is assigned without validation. The classes share no state and call nothing; the
 * only behavior beyond accessors is that TipoGarantia and Estados override ToString to return
 * their name field. Dates in HistoricoAvisosHistoricos and two flags in Demoras are nullable, so
 * null there can mark a missing value, while the plain int fields default to 0 and cannot express
 * absence.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    #region TipoGarantia (Class)
    /// <summary>
    /// ID starts at 0 and both strings at null; the setters accept any value, including a negative
    /// ID or a null name.
    /// </summary>
    public class TipoGarantia
    {
        #region Atributos
        private int _ID = 0;
        private string _Nombre = null;
        private string _Descripcion = null;
        #endregion

        #region Propiedades
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        #endregion
        #region ToString
        /// <summary>
        /// Returns _Nombre directly, so an unnamed instance gives null here, and anything that
        /// turns the object into text through ToString shows its name rather than its ID or
        /// description.
        /// </summary>
        public override string ToString()
        {
            return _Nombre;
        }
        #endregion

    }
    #endregion

    #region HistoricoAvisosHistoricos (Class)
    /// <summary>
    /// Unlike TipoGarantia and Estados it has no ToString override, so converting an instance to
    /// text yields its type name from object.ToString.
    /// </summary>
    public class HistoricoAvisosHistoricos
    {
        #region Atributos
        /// <summary>
        /// The two int ids default to 0, every string to null and every DateTime? to null, so a
        /// fresh instance reports no dates at all.
        /// </summary>
        private int _Id = 0;
        private int _idAvisoHistoricos = 0;
        private int _id_de_subitem = 0;
        private string _Interno = null;
        private string _identificador_externo = null;
        private string _COD_aviso = null;
        private string _Descripcion_aviso = null;
        private string _CodCatalogo_de_subItem = null;
        private string _CodArticulo_de_subItem = null;
        private string _PA_de_subItem = null;
        private string _Nro_de_Item = null;
        /// <summary>
        /// Each of these nullable dates is independent: nothing in the class orders them or
        /// requires one before another, so for example Presentada can be set while
        /// SolicitudInformacion stays null.
        /// </summary>
        private DateTime? _FechaCreado = null;
        private DateTime? _FechaModificado = null;
        private DateTime? _SolicitudInformacion = null;
        private DateTime? _RespuestaInformacion = null;
        private DateTime? _EnviadaFirma = null;
        private DateTime? _RecibidaFirmada = null;
        private DateTime? _Presentada = null;
        private DateTime? _Intervenida = null;
        private string _Comentario = null;
        private string _Factura_nro = null;
        private DateTime? _EnvioCatalogo = null;
        private DateTime? _ReciboCatalogo = null;
        /// <summary>
        /// Estado is free text here, not an int, so nothing in this code ties it to the Id of an
        /// Estados instance.
        /// </summary>
        private string _Estado = null;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public int idAvisoHistoricos
        {
            get { return _idAvisoHistoricos; }
            set { _idAvisoHistoricos = value; }
        }
        public int id_de_subitem
        {
            get { return _id_de_subitem; }
            set { _id_de_subitem = value; }
        }
        public string Interno
        {
            get { return _Interno; }
            set { _Interno = value; }
        }
        public string identificador_externo
        {
            get { return _identificador_externo; }
            set { _identificador_externo = value; }
        }
        public string COD_aviso
        {
            get { return _COD_aviso; }
            set { _COD_aviso = value; }
        }
        public string Descripcion_aviso
        {
            get { return _Descripcion_aviso; }
            set { _Descripcion_aviso = value; }
        }
        public string CodCatalogo_de_subItem
        {
            get { return _CodCatalogo_de_subItem; }
            set { _CodCatalogo_de_subItem = value; }
        }
        public string CodArticulo_de_subItem
        {
            get { return _CodArticulo_de_subItem; }
            set { _CodArticulo_de_subItem = value; }
        }
        public string PA_de_subItem
        {
            get { return _PA_de_subItem; }
            set { _PA_de_subItem = value; }
        }
        public string Nro_de_Item
        {
            get { return _Nro_de_Item; }
            set { _Nro_de_Item = value; }
        }
        public DateTime? FechaCreado
        {
            get { return _FechaCreado; }
            set { _FechaCreado = value; }
        }
        public DateTime? FechaModificado
        {
            get { return _FechaModificado; }
            set { _FechaModificado = value; }
        }
        public DateTime? SolicitudInformacion
        {
            get { return _SolicitudInformacion; }
            set { _SolicitudInformacion = value; }
        }
        public DateTime? RespuestaInformacion
        {
            get { return _RespuestaInformacion; }
            set { _RespuestaInformacion = value; }
        }
        public DateTime? EnviadaFirma
        {
            get { return _EnviadaFirma; }
            set { _EnviadaFirma = value; }
        }
        public DateTime? RecibidaFirmada
        {
            get { return _RecibidaFirmada; }
            set { _RecibidaFirmada = value; }
        }
        public DateTime? Presentada
        {
            get { return _Presentada; }
            set { _Presentada = value; }
        }
        public DateTime? Intervenida
        {
            get { return _Intervenida; }
            set { _Intervenida = value; }
        }
        public string Comentario
        {
            get { return _Comentario; }
            set { _Comentario = value; }
        }
        public string Factura_nro
        {
            get { return _Factura_nro; }
            set { _Factura_nro = value; }
        }
        public DateTime? EnvioCatalogo
        {
            get { return _EnvioCatalogo; }
            set { _EnvioCatalogo = value; }
        }
        public DateTime? ReciboCatalogo
        {
            get { return _ReciboCatalogo; }
            set { _ReciboCatalogo = value; }
        }
        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }
        #endregion
    }
    #endregion

    #region Estados (Class)
    public class Estados
    {
        #region Atributos
        private int _Id = 0;
        private string _Nombre = null;
        private string _Descripcion = null;
        /// <summary>
        /// AplicaTemplate is a plain int defaulting to 0, so unlike the nullable flags in Demoras
        /// it has no separate unset state.
        /// </summary>
        private int _AplicaTemplate = 0;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        public int AplicaTemplate
        {
            get { return _AplicaTemplate; }
            set { _AplicaTemplate = value; }
        }
        #endregion
        #region ToString
        /// <summary>
        /// Returns _Nombre unchanged, which is null until Nombre is assigned.
        /// </summary>
        public override string ToString()
        {
            return _Nombre;
        }
        #endregion

    }
    #endregion

    #region Demoras (Class)
    /// <summary>
    /// Has no ToString override, so showing an instance as text gives the type name rather than the
    /// Demora value.
    /// </summary>
    public class Demoras
    {
        #region Atributos
        private int _Id = 0;
        private string _Demora = null;
        private string _Descripcion = null;
        /// <summary>
        /// Both flags are int? and start null, giving three states per flag: null, 0 and any other
        /// value; reading .Value on an unset flag throws InvalidOperationException.
        /// </summary>
        private int? _PostOficializacion = null;
        private int? _AplicaIntervencion = null;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Demora
        {
            get { return _Demora; }
            set { _Demora = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        public int? PostOficializacion
        {
            get { return _PostOficializacion; }
            set { _PostOficializacion = value; }
        }
        public int? AplicaIntervencion
        {
            get { return _AplicaIntervencion; }
            set { _AplicaIntervencion = value; }
        }
        #endregion
    }
    #endregion
}
