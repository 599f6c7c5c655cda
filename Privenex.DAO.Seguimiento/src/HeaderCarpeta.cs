/*
 * Holds one header record as a flat set of private fields with get/set properties, with no
 * methods, calculations or checks between fields. Construction sets the defaults: most ints and
 * decimals to 0, IdOperacion to -1, most strings to null but three to empty strings, and both
 * timestamps to the local time at the moment the instance is created. Values are stored exactly as
 * assigned, so keeping related fields consistent, such as each currency string with its decimal
 * partner, is left to whoever fills the object.
 */
using System;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.DAO.Seguimiento
{
    public class HeaderCarpeta
    {
        #region Atributos
        private int _Id = 0;
        /// <summary>
        /// IdOperacion starts at -1 rather than 0 like the other ids, so -1 is what a caller sees
        /// until it is assigned; a check for 0 will not detect that it was never set.
        /// </summary>
        private int _IdOperacion = -1;
        private string _Despachante = null;
        private int _IdCliente = 0;
        private string _Cliente = null;
        private string _eMail = null;
        private string _Cuit = null;
        private string _VendedorComprador = null;
        private string _Mercaderia = null;
        private string _Descripcion = null;
        private string _OrigenDestino = null;
        private string _Aduana = null;
        private string _Contacto = null;
        private string _Telefono = null;
        /// <summary>
        /// Each string currency field pairs by shared suffix with a decimal (Costos, Seguro,
        /// Flete); the decimals default to 0 and the strings to null, and nothing here multiplies
        /// or converts amounts with them.
        /// </summary>
        private string _IdDivisasCostos = null;
        private decimal _PaseDolarCostos = 0;
        private string _IdDivisasSeguro = null;
        private decimal _PaseDolarSeguro = 0;
        private string _IdDivisaFlete = null;
        private decimal _PaseDolarFlete = 0;
        private string _Via = null;
        private string _MedioTransporte = null;
        /// <summary>
        /// FechaArribo is the only nullable date, so it alone can be absent; the two DateTime
        /// fields below always hold a value.
        /// </summary>
        private DateTime? _FechaArribo = null;
        private string _Giro = null;
        /// <summary>
        /// Estado is an int defaulting to 0; no value range is enforced by the setter.
        /// </summary>
        private int _Estado = 0;
        /// <summary>
        /// DateTime.Now is evaluated when each field initializer runs, so both timestamps take the
        /// local clock at construction and may differ by a few ticks; they are not refreshed when
        /// other properties change, so FechaModificado only moves if a caller sets it.
        /// </summary>
        private System.DateTime _FechaCreacion = System.DateTime.Now;
        /// <summary>
        /// User and group ids are typed decimal, unlike the int ids above, and default to 0.
        /// </summary>
        private decimal _UsuarioIdCreacion = 0;
        private System.DateTime _FechaModificado = System.DateTime.Now;
        private decimal _UsuarioIdModificacion = 0;
        private decimal _GrupoId = 0;

        /// <summary>
        /// These three strings default to empty rather than null, so string.IsNullOrEmpty treats
        /// them as unset but a plain null check does not, unlike the strings declared above.
        /// </summary>
        private string _VuestraReferencia = "";
        private string _DatosTranporte = "";
        private int _ValoresGarantizados = 0;
        private int _CodigoEstablecimiento = 0;
        private int _IdServicio = 0;
        private string _IdSubRegimen = "";
        /// <summary>
        /// ParentId is the only nullable int here, so it can hold null, which is distinct from 0,
        /// while Id itself defaults to 0.
        /// </summary>
        private int? _ParentId = null;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public int IdOperacion
        {
            get { return _IdOperacion; }
            set { _IdOperacion = value; }
        }
        public string Despachante
        {
            get { return _Despachante; }
            set { _Despachante = value; }
        }
        public int IdCliente
        {
            get { return _IdCliente; }
            set { _IdCliente = value; }
        }
        public string Cliente
        {
            get { return _Cliente; }
            set { _Cliente = value; }
        }
        public string eMail
        {
            get { return _eMail; }
            set { _eMail = value; }
        }
        public string Cuit
        {
            get { return _Cuit; }
            set { _Cuit = value; }
        }
        public string VendedorComprador
        {
            get { return _VendedorComprador; }
            set { _VendedorComprador = value; }
        }
        public string Mercaderia
        {
            get { return _Mercaderia; }
            set { _Mercaderia = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        public string OrigenDestino
        {
            get { return _OrigenDestino; }
            set { _OrigenDestino = value; }
        }
        public string Aduana
        {
            get { return _Aduana; }
            set { _Aduana = value; }
        }
        public string Contacto
        {
            get { return _Contacto; }
            set { _Contacto = value; }
        }
        public string Telefono
        {
            get { return _Telefono; }
            set { _Telefono = value; }
        }
        public string IdDivisasCostos
        {
            get { return _IdDivisasCostos; }
            set { _IdDivisasCostos = value; }
        }
        public decimal PaseDolarCostos
        {
            get { return _PaseDolarCostos; }
            set { _PaseDolarCostos = value; }
        }

        public string IdDivisasSeguro
        {
            get { return _IdDivisasSeguro; }
            set { _IdDivisasSeguro = value; }
        }
        public decimal PaseDolarSeguro
        {
            get { return _PaseDolarSeguro; }
            set { _PaseDolarSeguro = value; }
        }
        public string IdDivisaFlete
        {
            get { return _IdDivisaFlete; }
            set { _IdDivisaFlete = value; }
        }
        public decimal PaseDolarFlete
        {
            get { return _PaseDolarFlete; }
            set { _PaseDolarFlete = value; }
        }
        public string Via
        {
            get { return _Via; }
            set { _Via = value; }
        }
        public string MedioTransporte
        {
            get { return _MedioTransporte; }
            set { _MedioTransporte = value; }
        }
        public DateTime? FechaArribo
        {
            get { return _FechaArribo; }
            set { _FechaArribo = value; }
        }
        public string Giro
        {
            get { return _Giro; }
            set { _Giro = value; }
        }
        public int Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }
        public System.DateTime FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }
        public decimal UsuarioIdCreacion
        {
            get { return _UsuarioIdCreacion; }
            set { _UsuarioIdCreacion = value; }
        }
        /// <summary>
        /// The setter stores the value without comparing it to FechaCreacion, so a modification
        /// date earlier than the creation date is accepted.
        /// </summary>
        public System.DateTime FechaModificado
        {
            get { return _FechaModificado; }
            set { _FechaModificado = value; }
        }
        public decimal UsuarioIdModificacion
        {
            get { return _UsuarioIdModificacion; }
            set { _UsuarioIdModificacion = value; }
        }

        public decimal GrupoId
        {
            get { return _GrupoId; }
            set { _GrupoId = value; }
        }
        public string VuestraReferencia
        {
            get { return _VuestraReferencia; }
            set { _VuestraReferencia = value; }
        }
        public string DatosTranporte
        {
            get { return _DatosTranporte; }
            set { _DatosTranporte = value; }
        }
        public int ValoresGarantizados
        {
            get { return _ValoresGarantizados; }
            set { _ValoresGarantizados = value; }
        }

        public int CodigoEstablecimiento
        {
            get { return _CodigoEstablecimiento; }
            set { _CodigoEstablecimiento = value; }
        }

        public int IdServicio
        {
            get { return _IdServicio; }
            set { _IdServicio = value; }
        }
        public string IdSubRegimen
        {
            get { return _IdSubRegimen; }
            set { _IdSubRegimen = value; }
        }

        public int? ParentId
        {
            get { return _ParentId; }
            set { _ParentId = value; }
        }
        #endregion
    }
}
