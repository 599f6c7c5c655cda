
/*
 * Holds one caratula's values as plain get/set properties over private fields, and every setter
 * just stores what it is given, with no check or computation. Strings start as null and decimals
 * as 0. The one exception is CodigoCondicionVenta, which starts as "N/A". Costos, Flete and Seguro
 * each sit next to their own currency id and PaseDolar value, and nothing here converts, totals or
 * relates them.
 */
namespace Privenex.Zaltano
{
    /// <summary>
    /// Define la estructura de la caratula del aviso
    /// </summary>
    public class Caratula
    {
        /// <summary>
        /// Backs Idvendedor and starts null, because reference fields default to null when no
        /// initializer is given.
        /// </summary>
        private string idvendedor;
        /// <summary>
        /// Backs DATOCOMPRADOR, which is stored apart from VendedorComprador, so setting one leaves
        /// the other unchanged.
        /// </summary>
        private string _DATOCOMPRADOR;

        /// <summary>
        /// Stored as given and never derived from Costos, Flete, Seguro or the adjustments, so
        /// callers must set it themselves or it stays 0.
        /// </summary>
        public decimal Valoraprorratear
        {
            get { return _valoraprorratear; }
            set { _valoraprorratear = value; }
        }

        public string CSTAIMPEXP
        {
            get { return _CSTAIMPEXP; }
            set { _CSTAIMPEXP = value; }
        }
        private string _CSTAIMPEXP = null;
        public string NumeroInterno
        {
            get { return _NumeroInterno; }
            set
            {

                _NumeroInterno = value;
            }
        }
        public string CuitDespachante
        {
            get { return _CuitDespachante; }
            set { _CuitDespachante = value; }
        }
        public string CuitCliente
        {
            get { return _CuitCliente; }
            set { _CuitCliente = value; }
        }
        public string VendedorComprador
        {
            get { return _VendedorComprador; }
            set { _VendedorComprador = value; }
        }
        public string OrigenDestino
        {
            get { return _OrigenDestino; }
            set { _OrigenDestino = value; }
        }
        public string Via
        {
            get { return _Via; }
            set { _Via = value; }
        }
        public string Cuit
        {
            get { return _Cuit; }
            set { _Cuit = value; }
        }
        public string IdSubRegimen
        {
            get { return _IdSubRegimen; }
            set { _IdSubRegimen = value; }
        }
        public string Aduana
        {
            get { return _Aduana; }
            set { _Aduana = value; }
        }
        public string CodigoCondicionVenta
        {
            get { return _CodigoCondicionVenta; }
            set { _CodigoCondicionVenta = value; }
        }
        /// <summary>
        /// Costos, IdDivisasCostos and PaseDolarCostos form one group, and Flete and Seguro follow
        /// the same pattern. The freight currency property is spelled IdDivisaFlete, in the
        /// singular, which matters when binding by name.
        /// </summary>
        public decimal Costos
        {
            get { return _Costos; }
            set { _Costos = value; }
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
        public decimal Flete
        {
            get { return _Flete; }
            set { _Flete = value; }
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
        public decimal Seguro
        {
            get { return _Seguro; }
            set { _Seguro = value; }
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
        /// <summary>
        /// Both adjustments are kept as entered, and no sign is applied here: a deduction of 50
        /// stays 50 in AjusteDeducir rather than becoming -50.
        /// </summary>
        public decimal AjusteIncluir
        {
            get { return _AjusteIncluir; }
            set { _AjusteIncluir = value; }
        }
        public decimal AjusteDeducir
        {
            get { return _AjusteDeducir; }
            set { _AjusteDeducir = value; }
        }

        private string _NumeroInterno = null;
        private string _CuitDespachante = null;
        private string _CuitCliente = null;
        private string _IdSubRegimen = null;
        private string _VendedorComprador = null;
        private string _OrigenDestino = null;
        private string _Via = null;
        private string _Cuit = null;
        private string _Aduana = null;
        private decimal _Costos = 0;
        private string _IdDivisasCostos = null;
        private decimal _PaseDolarCostos = 0;
        private decimal _Flete = 0;
        private string _IdDivisaFlete = null;
        private decimal _PaseDolarFlete = 0;
        private decimal _Seguro = 0;
        private string _IdDivisasSeguro = null;
        private decimal _PaseDolarSeguro = 0;
        private decimal _AjusteIncluir = 0;
        private decimal _AjusteDeducir = 0;
        /// <summary>
        /// Reading CodigoCondicionVenta before any assignment yields "N/A", not null, so null
        /// checks alone do not show whether it was set.
        /// </summary>
        private string _CodigoCondicionVenta = "N/A";

        private decimal _valoraprorratear = 0;

        /// <summary>
        /// These three fields are public, so code can write them directly or through the matching
        /// properties below, and both routes change the same value.
        /// </summary>
        public string _IdentificadorExterno = null;
        public int _IdEmpresa = 0;
        public string _IdAduana = null;

        public string IdentificadorExterno
        {
            get { return _IdentificadorExterno; }
            set { _IdentificadorExterno = value; }
        }

        /// <summary>
        /// Reads _IdEmpresa, while Idempresa below reads the separate field idempresa, so setting
        /// IdEmpresa to 5 leaves Idempresa at 0.
        /// </summary>
        public int IdEmpresa
        {
            get { return _IdEmpresa; }
            set { _IdEmpresa = value; }
        }

        public string IdAduana
        {
            get { return _IdAduana; }
            set { _IdAduana = value; }
        }
        /// <summary>
        /// Independent of IdEmpresa despite the name differing only in case; callers must use the
        /// same one for both reading and writing.
        /// </summary>
        public int Idempresa
        {
            get { return idempresa; }
            set { idempresa = value; }
        }

        public string Idvendedor
        {
            get { return idvendedor; }
            set { idvendedor = value; }
        }


        public string DATOCOMPRADOR
        {
            get { return _DATOCOMPRADOR; }
            set { _DATOCOMPRADOR = value; }
        }

        private int idempresa = 0;

    }
}
