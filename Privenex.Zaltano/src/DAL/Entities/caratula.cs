/*
 * Holds one record's values in a plain mutable object whose public properties each read and write
 * a single private backing field, with no validation, conversion or side effects. Reference fields
 * start null, numeric fields start at zero, and every DateTime field captures the local clock when
 * the instance is created, so an unset date looks like a real one set to that moment. Values are
 * kept as decimal, double, DateTime or string, and the class computes nothing from them. Any
 * relation between fields, such as totals, paired forzar values or invoice slots, exists only in
 * the code that fills or reads the object.
 */
#region

using System;

#endregion

namespace Privenex.Zaltano.DAL.Entities
{
    /// <summary>
    /// Public, with only the compiler-supplied parameterless constructor, so an instance starts
    /// empty and is filled through setters or an object initializer; nothing stops a partly filled
    /// instance from being used.
    /// </summary>
    public class caratula
    {
        /// <summary>
        /// The first six values are strings defaulting to null, so a consumer must treat null as
        /// unset; assignment does no trimming, length or format check.
        /// </summary>
        private string _idsubreg = null;
        private string _idaduana = null;
        private string _idaduanasal = null;
        private string _cuitcliente = null;
        private string _cuitdespaduana = null;
        private string _idvendedor = null;
        /// <summary>
        /// Amounts in this block are decimal while the matching divcambio rates are double, so
        /// combining them needs an explicit cast, since C# rejects decimal times double; for
        /// example 1000m times (decimal)1.5 gives 1500m.
        /// </summary>
        private decimal _fobdivisas = 0;
        /// <summary>
        /// Each divisas amount has its own code string, here and for flete and seguro, so the three
        /// amounts on one instance may carry three different codes; nothing checks that they agree.
        /// </summary>
        private string _fobcoddivisas = null;
        /// <summary>
        /// Rates default to 0.0, so a conversion done before a rate is set yields zero rather than
        /// an error.
        /// </summary>
        private double _fobdivcambio = 0;
        private decimal _fletedivisas = 0;
        private string _fletecoddivisas = null;
        private double _fletedivcambio = 0;
        private decimal _segurodivisas = 0;
        private string _segurocoddivisas = null;
        /// <summary>
        /// seguroporcentaje sits beside segurodivisas, but neither is derived from the other;
        /// setting one leaves the other unchanged.
        /// </summary>
        private decimal _seguroporcentaje = 0;
        private double _segurodivcambio = 0;
        /// <summary>
        /// The class never combines these three decimals, so a value read from valoraprorratear
        /// does not reflect either adjustment unless the caller stored it that way.
        /// </summary>
        private decimal _valoraprorratear = 0;
        private decimal _ajusteincluir = 0;
        private decimal _ajustededucir = 0;
        private string _idcondiciondeventa = null;
        private string _idpaisdestino = null;
        private string _motivodestsuspensiva = null;
        private string _autorizdestsuspensiva = null;
        private string _plazoautorizacion = null;
        /// <summary>
        /// DateTime.Now is evaluated in each field initializer during construction and gives a
        /// Local-kind value; because initializers run in declaration order, cierreventa, fecha,
        /// fechaalta and the two DJAI dates on one instance may differ by a few ticks.
        /// </summary>
        private DateTime _cierreventa = DateTime.Now;
        private string _facilidadpago = null;
        /// <summary>
        /// facturas and the ten numbered slots below are independent strings: nothing keeps
        /// facturas in step with factura1 through factura10 or requires the slots to be filled in
        /// order, so factura3 may be set while factura2 is null.
        /// </summary>
        private string _facturas = null;
        /// <summary>
        /// There are exactly ten slots, held as separate fields rather than an array, so going
        /// through them takes ten explicit reads and an eleventh value has no field.
        /// </summary>
        private string _factura1 = null;
        private string _factura2 = null;
        private string _factura3 = null;
        private string _factura4 = null;
        private string _factura5 = null;
        private string _factura6 = null;
        private string _factura7 = null;
        private string _factura8 = null;
        private string _factura9 = null;
        private string _factura10 = null;
        /// <summary>
        /// fecha defaults to the construction time, not DateTime.MinValue, so its value alone
        /// cannot show whether it was ever assigned.
        /// </summary>
        private DateTime _fecha = DateTime.Now;
        /// <summary>
        /// factorconver is decimal, unlike the double rates above, so mixing it with them again
        /// needs an explicit cast.
        /// </summary>
        private decimal _factorconver = 0;
        private string _via = null;
        private string _cuittrans = null;
        private string _trans = null;
        private string _venemb = null;
        private string _bandera = null;
        private string _puertoemb = null;
        private string _interno = null;
        /// <summary>
        /// C# names are case-sensitive, and the properties repeat these uppercase names exactly, so
        /// callers must use the same casing.
        /// </summary>
        private string _MARCABUL = null;
        private string _BULNRO = null;
        private string _BULCOD = null;
        private string _BULTIP = null;
        /// <summary>
        /// BULPES is the only double in this group; its 0.0 default reads the same as an explicitly
        /// stored zero.
        /// </summary>
        private double _BULPES = 0;
        private string _BULDES = null;
        private string _DCEstMerc = null;
        /// <summary>
        /// Each DC value here has a forzar partner, and both are free strings that the class never
        /// relates. The casing differs between the pairs, lowercase f in DCforzarEstMerc and
        /// uppercase F in DCForzarPaisOrigen, and callers must match it exactly.
        /// </summary>
        private string _DCforzarEstMerc = null;
        private string _DCPaisOrigen = null;
        private string _DCForzarPaisOrigen = null;
        private string _DCPaisDestino = null;
        private string _DCStandard = null;
        private string _DCRegalias = null;
        /// <summary>
        /// DCKgNeto and DCComExt are double, so a value like 0.1 is a binary approximation and sums
        /// of many entries can drift in the last digits, unlike the decimal amounts above.
        /// </summary>
        private double _DCKgNeto = 0;
        private double _DCComExt = 0;
        private string _DCBancos = null;
        /// <summary>
        /// fechaembarque is a string, unlike the DateTime fields, so it carries no parsing, range
        /// or time-zone meaning; its format is whatever the writer chose, and null means unset.
        /// </summary>
        private string _fechaembarque = null;
        /// <summary>
        /// The eleven ONCCA strings are independent, nullable and unvalidated; this class requires
        /// none of them to be set for any other to be set.
        /// </summary>
        private string _ONCCAAcuerdo = null;
        private string _ONCCAElaborador = null;
        private string _ONCCAEspecie = null;
        private string _ONCCAFaneador = null;
        private string _ONCCAMatadero = null;
        private string _ONCCAMeccoorgbio = null;
        private string _ONCCARes3106 = null;
        private string _ONCCASisPro = null;
        private string _ONCCACategoria = null;
        private string _ONCCACortes = null;
        private string _ONCCAHabilitado = null;
        /// <summary>
        /// fechaalta also defaults to the construction instant, so a fresh instance built as a copy
        /// gets a new time unless fechaalta is assigned from the source.
        /// </summary>
        private DateTime _fechaalta = DateTime.Now;
        private string _OpcionesIVa = null;
        private string _OpcionesGanancias = null;
        private string _Anexo_Vendedor = null;
        private string _DATOCOMPRADOR = null;
        private string _NROTRANSINTER = null;
        /// <summary>
        /// Both expense values are double, not decimal like the divisas amounts, so adding either
        /// to fobdivisas needs a conversion on one side; for example (double)1000m plus 25.5 gives
        /// 1025.5.
        /// </summary>
        private double _gastos_anteriores_fob = 0;
        private double _gastos_posteriores_fob = 0;
        /// <summary>
        /// Because the arrival initializer runs second, by default DJAI_FECHA_ARRIB_APROX equals
        /// DJAI_FECHA_EMB_APROX or is a few ticks later; once either is assigned, no order between
        /// them is enforced.
        /// </summary>
        private DateTime _DJAI_FECHA_EMB_APROX = DateTime.Now;
        private DateTime _DJAI_FECHA_ARRIB_APROX = DateTime.Now;
        /// <summary>
        /// Like the DC pairs, this forzar pair is two free strings with no link in code.
        /// </summary>
        private string _DC_DJAI_ForzarDescripcionMercaderia = null;
        private string _DC_DJAI_DescripcionMercaderia = null;
        /// <summary>
        /// identificador_externo defaults to null and has no uniqueness or format rule here.
        /// </summary>
        private string _identificador_externo = null;

        /// <summary>
        /// Each property below is a direct get/set over the same-named field with a leading
        /// underscore; assigning never throws, and reading returns the last stored value or the
        /// field default.
        /// </summary>
        public string idsubreg
        {
            get { return _idsubreg; }
            set { this._idsubreg = value; }
        }

        public string idaduana
        {
            get { return _idaduana; }
            set { this._idaduana = value; }
        }

        public string idaduanasal
        {
            get { return _idaduanasal; }
            set { this._idaduanasal = value; }
        }

        public string cuitcliente
        {
            get { return _cuitcliente; }
            set { this._cuitcliente = value; }
        }

        public string cuitdespaduana
        {
            get { return _cuitdespaduana; }
            set { this._cuitdespaduana = value; }
        }

        public string idvendedor
        {
            get { return _idvendedor; }
            set { this._idvendedor = value; }
        }

        public decimal fobdivisas
        {
            get { return _fobdivisas; }
            set { this._fobdivisas = value; }
        }

        public string fobcoddivisas
        {
            get { return _fobcoddivisas; }
            set { this._fobcoddivisas = value; }
        }

        public double fobdivcambio
        {
            get { return _fobdivcambio; }
            set { this._fobdivcambio = value; }
        }

        public decimal fletedivisas
        {
            get { return _fletedivisas; }
            set { this._fletedivisas = value; }
        }

        public string fletecoddivisas
        {
            get { return _fletecoddivisas; }
            set { this._fletecoddivisas = value; }
        }

        public double fletedivcambio
        {
            get { return _fletedivcambio; }
            set { this._fletedivcambio = value; }
        }

        public decimal segurodivisas
        {
            get { return _segurodivisas; }
            set { this._segurodivisas = value; }
        }

        public string segurocoddivisas
        {
            get { return _segurocoddivisas; }
            set { this._segurocoddivisas = value; }
        }

        /// <summary>
        /// Any decimal is accepted, including values above 100 or below zero; the property imposes
        /// no percentage range.
        /// </summary>
        public decimal seguroporcentaje
        {
            get { return _seguroporcentaje; }
            set { this._seguroporcentaje = value; }
        }

        public double segurodivcambio
        {
            get { return _segurodivcambio; }
            set { this._segurodivcambio = value; }
        }

        /// <summary>
        /// Nothing recalculates this when the amounts or adjustments change; it holds only the last
        /// assigned value.
        /// </summary>
        public decimal valoraprorratear
        {
            get { return _valoraprorratear; }
            set { this._valoraprorratear = value; }
        }

        public decimal ajusteincluir
        {
            get { return _ajusteincluir; }
            set { this._ajusteincluir = value; }
        }

        public decimal ajustededucir
        {
            get { return _ajustededucir; }
            set { this._ajustededucir = value; }
        }

        public string idcondiciondeventa
        {
            get { return _idcondiciondeventa; }
            set { this._idcondiciondeventa = value; }
        }

        public string idpaisdestino
        {
            get { return _idpaisdestino; }
            set { this._idpaisdestino = value; }
        }

        public string motivodestsuspensiva
        {
            get { return _motivodestsuspensiva; }
            set { this._motivodestsuspensiva = value; }
        }

        public string autorizdestsuspensiva
        {
            get { return _autorizdestsuspensiva; }
            set { this._autorizdestsuspensiva = value; }
        }

        public string plazoautorizacion
        {
            get { return _plazoautorizacion; }
            set { this._plazoautorizacion = value; }
        }

        /// <summary>
        /// cierreventa is a DateTime struct, so it can never be null; when unset it holds the
        /// construction time.
        /// </summary>
        public DateTime cierreventa
        {
            get { return _cierreventa; }
            set { this._cierreventa = value; }
        }

        public string facilidadpago
        {
            get { return _facilidadpago; }
            set { this._facilidadpago = value; }
        }

        /// <summary>
        /// Setting facturas does not split its text into the numbered slots, and setting a slot
        /// does not update facturas.
        /// </summary>
        public string facturas
        {
            get { return _facturas; }
            set { this._facturas = value; }
        }

        public string factura1
        {
            get { return _factura1; }
            set { this._factura1 = value; }
        }

        public string factura2
        {
            get { return _factura2; }
            set { this._factura2 = value; }
        }

        public string factura3
        {
            get { return _factura3; }
            set { this._factura3 = value; }
        }

        public string factura4
        {
            get { return _factura4; }
            set { this._factura4 = value; }
        }

        public string factura5
        {
            get { return _factura5; }
            set { this._factura5 = value; }
        }

        public string factura6
        {
            get { return _factura6; }
            set { this._factura6 = value; }
        }

        public string factura7
        {
            get { return _factura7; }
            set { this._factura7 = value; }
        }

        public string factura8
        {
            get { return _factura8; }
            set { this._factura8 = value; }
        }

        public string factura9
        {
            get { return _factura9; }
            set { this._factura9 = value; }
        }

        public string factura10
        {
            get { return _factura10; }
            set { this._factura10 = value; }
        }

        /// <summary>
        /// A value with DateTimeKind.Utc or Unspecified is stored as given, so an assigned value
        /// and the Local default may differ in Kind.
        /// </summary>
        public DateTime fecha
        {
            get { return _fecha; }
            set { this._fecha = value; }
        }

        /// <summary>
        /// Zero by default, so multiplying by factorconver before it is assigned yields 0 rather
        /// than signalling a missing factor.
        /// </summary>
        public decimal factorconver
        {
            get { return _factorconver; }
            set { this._factorconver = value; }
        }

        public string via
        {
            get { return _via; }
            set { this._via = value; }
        }

        public string cuittrans
        {
            get { return _cuittrans; }
            set { this._cuittrans = value; }
        }

        public string trans
        {
            get { return _trans; }
            set { this._trans = value; }
        }

        public string venemb
        {
            get { return _venemb; }
            set { this._venemb = value; }
        }

        public string bandera
        {
            get { return _bandera; }
            set { this._bandera = value; }
        }

        public string puertoemb
        {
            get { return _puertoemb; }
            set { this._puertoemb = value; }
        }

        public string interno
        {
            get { return _interno; }
            set { this._interno = value; }
        }

        public string MARCABUL
        {
            get { return _MARCABUL; }
            set { this._MARCABUL = value; }
        }

        public string BULNRO
        {
            get { return _BULNRO; }
            set { this._BULNRO = value; }
        }

        public string BULCOD
        {
            get { return _BULCOD; }
            set { this._BULCOD = value; }
        }

        public string BULTIP
        {
            get { return _BULTIP; }
            set { this._BULTIP = value; }
        }

        public double BULPES
        {
            get { return _BULPES; }
            set { this._BULPES = value; }
        }

        public string BULDES
        {
            get { return _BULDES; }
            set { this._BULDES = value; }
        }

        public string DCEstMerc
        {
            get { return _DCEstMerc; }
            set { this._DCEstMerc = value; }
        }

        /// <summary>
        /// Reading DCEstMerc never consults DCforzarEstMerc; any precedence between the two is
        /// decided outside this class.
        /// </summary>
        public string DCforzarEstMerc
        {
            get { return _DCforzarEstMerc; }
            set { this._DCforzarEstMerc = value; }
        }

        public string DCPaisOrigen
        {
            get { return _DCPaisOrigen; }
            set { this._DCPaisOrigen = value; }
        }

        public string DCForzarPaisOrigen
        {
            get { return _DCForzarPaisOrigen; }
            set { this._DCForzarPaisOrigen = value; }
        }

        public string DCPaisDestino
        {
            get { return _DCPaisDestino; }
            set { this._DCPaisDestino = value; }
        }

        public string DCStandard
        {
            get { return _DCStandard; }
            set { this._DCStandard = value; }
        }

        public string DCRegalias
        {
            get { return _DCRegalias; }
            set { this._DCRegalias = value; }
        }

        public double DCKgNeto
        {
            get { return _DCKgNeto; }
            set { this._DCKgNeto = value; }
        }

        public double DCComExt
        {
            get { return _DCComExt; }
            set { this._DCComExt = value; }
        }

        public string DCBancos
        {
            get { return _DCBancos; }
            set { this._DCBancos = value; }
        }

        /// <summary>
        /// Because this is a string, an empty string and null are distinct states that a consumer
        /// may have to handle separately.
        /// </summary>
        public string fechaembarque
        {
            get { return _fechaembarque; }
            set { this._fechaembarque = value; }
        }

        public string ONCCAAcuerdo
        {
            get { return _ONCCAAcuerdo; }
            set { this._ONCCAAcuerdo = value; }
        }

        public string ONCCAElaborador
        {
            get { return _ONCCAElaborador; }
            set { this._ONCCAElaborador = value; }
        }

        public string ONCCAEspecie
        {
            get { return _ONCCAEspecie; }
            set { this._ONCCAEspecie = value; }
        }

        public string ONCCAFaneador
        {
            get { return _ONCCAFaneador; }
            set { this._ONCCAFaneador = value; }
        }

        public string ONCCAMatadero
        {
            get { return _ONCCAMatadero; }
            set { this._ONCCAMatadero = value; }
        }

        public string ONCCAMeccoorgbio
        {
            get { return _ONCCAMeccoorgbio; }
            set { this._ONCCAMeccoorgbio = value; }
        }

        public string ONCCARes3106
        {
            get { return _ONCCARes3106; }
            set { this._ONCCARes3106 = value; }
        }

        public string ONCCASisPro
        {
            get { return _ONCCASisPro; }
            set { this._ONCCASisPro = value; }
        }

        public string ONCCACategoria
        {
            get { return _ONCCACategoria; }
            set { this._ONCCACategoria = value; }
        }

        public string ONCCACortes
        {
            get { return _ONCCACortes; }
            set { this._ONCCACortes = value; }
        }

        public string ONCCAHabilitado
        {
            get { return _ONCCAHabilitado; }
            set { this._ONCCAHabilitado = value; }
        }

        public DateTime fechaalta
        {
            get { return _fechaalta; }
            set { this._fechaalta = value; }
        }

        public string OpcionesIVa
        {
            get { return _OpcionesIVa; }
            set { this._OpcionesIVa = value; }
        }

        public string OpcionesGanancias
        {
            get { return _OpcionesGanancias; }
            set { this._OpcionesGanancias = value; }
        }

        public string Anexo_Vendedor
        {
            get { return _Anexo_Vendedor; }
            set { this._Anexo_Vendedor = value; }
        }

        public string DATOCOMPRADOR
        {
            get { return _DATOCOMPRADOR; }
            set { this._DATOCOMPRADOR = value; }
        }

        public string NROTRANSINTER
        {
            get { return _NROTRANSINTER; }
            set { this._NROTRANSINTER = value; }
        }

        public double gastos_anteriores_fob
        {
            get { return _gastos_anteriores_fob; }
            set { this._gastos_anteriores_fob = value; }
        }

        public double gastos_posteriores_fob
        {
            get { return _gastos_posteriores_fob; }
            set { this._gastos_posteriores_fob = value; }
        }

        public DateTime DJAI_FECHA_EMB_APROX
        {
            get { return _DJAI_FECHA_EMB_APROX; }
            set { this._DJAI_FECHA_EMB_APROX = value; }
        }

        public DateTime DJAI_FECHA_ARRIB_APROX
        {
            get { return _DJAI_FECHA_ARRIB_APROX; }
            set { this._DJAI_FECHA_ARRIB_APROX = value; }
        }

        public string DC_DJAI_ForzarDescripcionMercaderia
        {
            get { return _DC_DJAI_ForzarDescripcionMercaderia; }
            set { this._DC_DJAI_ForzarDescripcionMercaderia = value; }
        }

        public string DC_DJAI_DescripcionMercaderia
        {
            get { return _DC_DJAI_DescripcionMercaderia; }
            set { this._DC_DJAI_DescripcionMercaderia = value; }
        }

        /// <summary>
        /// The class defines no Equals, GetHashCode or ToString override, so two instances holding
        /// identical values compare unequal by reference.
        /// </summary>
        public string identificador_externo
        {
            get { return _identificador_externo; }
            set { this._identificador_externo = value; }
        }
    }
}
