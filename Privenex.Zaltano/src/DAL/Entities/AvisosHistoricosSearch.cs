/*
 * Holds a set of optional filter values for finding historic declarations: item and subitem keys
 * and codes, a creation date range, a modification date, six status values and an invoice number.
 * Each value sits in a private field behind a get/set property that stores and returns it
 * unchanged, so the object carries no logic and keeps no rule linking one field to another.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.Zaltano.DAL.Entities
{
   /// <summary>
   /// Search criteria for the declaration history; every field is nullable, and null means the
   /// criterion is left unset.
   /// </summary>
   public class AvisosHistoricosSearch
    {
       
        /// <summary>
        /// The subitem id is the only key held as int?; the other item and subitem keys are
        /// strings, stored as given with no trimming or format check.
        /// </summary>
        private int? _id_de_subitem = null;
        private string _Interno = null;
        private string _identificador_externo = null;
        private string _COD_aviso = null;
        private string _Descripcion_aviso = null;
        private string _CodCatalogo_de_subItem = null;
        private string _CodArticulo_de_subItem = null;
        private string _PA_de_subItem = null;
        private string _Nro_de_Item = null;
        /// <summary>
        /// FechaCreadoDesde and FechaCreadoHasta give the two ends of a creation date range; either
        /// end can be left null.
        /// </summary>
        private DateTime? _FechaCreadoDesde = null;
        private DateTime? _FechaCreadoHasta= null;
        /// <summary>
        /// Unlike the creation date, the modification date is one value rather than a range.
        /// </summary>
        private DateTime? _FechaModificado = null;
        /// <summary>
        /// These six status fields share their names with the CampoEstado values that
        /// EstadosAvisosHistoricosDA.selectAll returns, so a status picked from that list can be
        /// matched to its field here by name.
        /// </summary>
        private int? _SolicitudInformacion = null;
        private int? _RespuestaInformacion= null;
        private int? _EnviadaFirma = null;
        private int? _RecibidaFirmada = null;
        private int? _Presentada = null;
        private int? _Intervenida = null;
        private string _factura_nro = null;

        /// <summary>
        /// Each property is a plain pass-through to its field, so setting null puts a criterion
        /// back to unset, and no setter validates or converts what it receives.
        /// </summary>
        public int? id_de_subitem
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

        /// <summary>
        /// Nothing here checks that Desde is not later than Hasta; for example, Desde set to the
        /// 10th of a month and Hasta to the 5th are both stored as given.
        /// </summary>
        public DateTime? FechaCreadoDesde
        {
            get { return _FechaCreadoDesde; }
            set { _FechaCreadoDesde = value; }
        }
        public DateTime? FechaCreadoHasta
        {
            get { return _FechaCreadoHasta; }
            set { _FechaCreadoHasta = value; }
        }
        public DateTime? FechaModificado
        {
            get { return _FechaModificado; }
            set { _FechaModificado = value; }
        }

        /// <summary>
        /// The status properties accept any int, negatives included; null is the only value that
        /// stands apart from a set criterion.
        /// </summary>
        public int? SolicitudInformacion
        {
            get { return _SolicitudInformacion; }
            set { _SolicitudInformacion = value; }
        }
        public int? RespuestaInformacion
        {
            get { return _RespuestaInformacion; }
            set { _RespuestaInformacion = value; }
        }
        public int? EnviadaFirma
        {
            get { return _EnviadaFirma; }
            set { _EnviadaFirma = value; }
        }
        public int? RecibidaFirmada
        {
            get { return _RecibidaFirmada; }
            set { _RecibidaFirmada = value; }
        }
        public int? Presentada
        {
            get { return _Presentada; }
            set { _Presentada = value; }
        }
        public int? Intervenida
        {
            get { return _Intervenida; }
            set { _Intervenida = value; }
        }

        /// <summary>
        /// The property is spelled Factura_nro with a capital F while its field is _factura_nro, so
        /// any lookup by property name must use this spelling.
        /// </summary>
        public string Factura_nro
        {
            get { return _factura_nro; }
            set { _factura_nro = value; }
        }
    }

}
