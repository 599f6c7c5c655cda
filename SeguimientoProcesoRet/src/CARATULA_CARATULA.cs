/*
 * Holds one record's values as a flat, mutable set of properties, each a plain get/set over a
 * private backing field, with no validation, conversion or change notification. Every value except
 * two timestamps is a string that starts as null, so amounts, weights, counts and dates go in and
 * come out exactly as text. Any parsing or formatting is left to the code that fills or reads the
 * object. The two DateTime properties instead start at the local clock time when the instance is
 * created. No member reads or changes another, so properties can be set and read in any order.
 */
using System;

namespace SeguimientoProcesoRet
{
    /// <summary>
    /// Has only the implicit parameterless constructor, so the field initializers below are the
    /// whole setup. Each new instance starts with null strings and two freshly taken timestamps.
    /// </summary>
    public class CARATULA_CARATULA
    {
        #region Miembros de CARATULA_CARATULA

        /// <summary>
        /// The explicit null matches the default for a string field. An unset property therefore
        /// reads back as null, not as an empty string, and callers that call string methods on
        /// these values must check for null first.
        /// </summary>
        private string _DESPACHO = null;
        private string _DESTINACION = null;
        private string _DECLARACION_SUMARIA = null;
        private string _DOC_TRANSPORTE = null;
        private string _COD_ADUANA = null;
        private string _CUIT_DESPACHANTE = null;
        private string _ESTADO_DECLARACION = null;
        private string _TIPO_IMPO_EXPO = null;
        private string _PUERTO_COMPANIA_AEREA = null;
        private string _NRO_GUIA = null;
        private string _NRO_REG_MANIFIESTO = null;
        private string _COMPRADOR_VENDEDOR = null;
        private string _CUIT_IMPO_EXPO = null;
        private string _NOMBRE_IMPO_EXPO = null;
        private string _DIVISA_SEGURO = null;
        private string _DIVISA_FLETE = null;
        private string _DIVISA_FOB = null;
        /// <summary>
        /// Weight and package count are kept as raw text with no numeric or range check. If a
        /// caller parses them with the current culture, "1,5" and "1.5" can give different numbers,
        /// or fail, depending on the machine's settings.
        /// </summary>
        private string _PESO_BRUTO_BULTOS = null;
        private string _CANTIDAD_BULTOS = null;
        private string _MONTO_SEGURO = null;
        private string _MONTO_FLETE = null;
        /// <summary>
        /// Each amount and its matching currency field are independent strings. Nothing here keeps
        /// an amount paired with a currency, so a caller can set one and leave the other null.
        /// </summary>
        private string _MONTO_FOB = null;
        private string _BASE_IMPONIBLE = null;
        private string _CUIT_TRANSPORTISTA = null;
        private string _MEDIO_TRANSPORTE = null;
        private string _MARCA_BULTOS = null;
        private string _PAIS_MEDIO_TRANSPORTE = null;
        private string _MATRICULA_MEDIO_TRANSPORTE = null;
        private string _CONDICION_VENTA = null;
        private string _CODIGO_DEPOSITO = null;
        /// <summary>
        /// Dates are stored as text in whatever format the caller supplies, and no format is
        /// checked. Comparing them as strings only follows time order when every value uses the
        /// same fixed-width layout.
        /// </summary>
        private string _FECHA_OFICIALIZACION = null;
        private string _FECHA_LLEGADA_TRANSPORTE = null;
        private string _INSCRIPTO_EN_IVA = null;
        private string _COTIZACION_PAGOS = null;
        private string _PESO_GUIA = null;
        private string _IDENTIFICADOR_PROPIO = null;
        private string _DEP_ALMACENAMIENTO = null;
        private string _ADUANA_DESTINO = null;
        private string _PAIS_DESTINO = null;
        private string _FECHA_VTO_EMBARQUE = null;
        private string _MOTIVO_SUSPENSIVA = null;
        private string _AUTO_DEST_SUSPENSIVA = null;
        private string _PLAZO_SUSPENSIVA = null;
        /// <summary>
        /// This flag and the two LoadComplete_ fields below are three separate strings. Setting one
        /// never updates the others, so any rule that links them has to be kept by the callers.
        /// </summary>
        private string _LoadComplete = null;
        private string _xml_ProcessRC = null;
        private string _xml_FechaLib = null;
        private string _xml_Canal = null;
        /// <summary>
        /// DateTime.Now is evaluated once per instance, in local time, when the object is
        /// constructed. Initializers run in textual order, so this value is taken just before
        /// _xml_Enviado and the two can differ by a few ticks. Because a DateTime cannot be null,
        /// "never set" cannot be told apart from "set to the creation time".
        /// </summary>
        private DateTime _xml_Procesado = DateTime.Now;
        private DateTime _xml_Enviado = DateTime.Now;
        private string _LoadComplete_Caratula = null;
        private string _LoadComplete_Item = null;
        private string _HostNameUserName = null;
        private string _UbicacionPDF = null;
        /// <summary>
        /// These remaining fields sit on the same object as the ones above, each as a single value
        /// with no collection. One instance therefore holds at most one set of these values at a
        /// time.
        /// </summary>
        private string _NRO_LINEA = null;
        private string _CODIGO = null;
        private string _SUFIJO_DATO_COMP = null;
        private string _VALOR = null;
        private string _JURISDICCION = null;
        private string _PORC_DISTRIBUCION = null;
        private string _CODIGO_CONCEPTO = null;
        private string _TIPO_OBLIGACION = null;
        private string _MONTO_CONCEPTO = null;
        private string _PRESENCIA = null;
        private string _REFERENCIA = null;
        private string _NRO_SUBITEM = null;
        private string _CANTIDAD_DECLARADA = null;
        private string _PRECIO_UNITARIO = null;
        private string _CANTIDAD_DERECHO_ESPECIFICO = null;
        private string _SUFIJOS_DE_VALOR = null;
        private string _MONTO_FOB_DOL = null;
        private string _CANTIDAD_ESTADISTICA = null;
        private string _INDICADOR_PROPIO = null;
        private string _MOTIVO_GARANTIA = null;
        private string _COEFICIENTE = null;

        #endregion

        #region
        /// <summary>
        /// Property accessors only copy the value in or out of the matching field. A null or empty
        /// string is accepted and stored as given.
        /// </summary>
        public string DESPACHO
        {
            set { _DESPACHO = value; }
            get { return _DESPACHO; }
        }

        public string DESTINACION
        {
            set { _DESTINACION = value; }
            get { return _DESTINACION; }
        }

        public string DECLARACION_SUMARIA
        {
            set { _DECLARACION_SUMARIA = value; }
            get { return _DECLARACION_SUMARIA; }
        }

        public string DOC_TRANSPORTE
        {
            set { _DOC_TRANSPORTE = value; }
            get { return _DOC_TRANSPORTE; }
        }

        public string COD_ADUANA
        {
            set { _COD_ADUANA = value; }
            get { return _COD_ADUANA; }
        }

        public string CUIT_DESPACHANTE
        {
            set { _CUIT_DESPACHANTE = value; }
            get { return _CUIT_DESPACHANTE; }
        }

        public string ESTADO_DECLARACION
        {
            set { _ESTADO_DECLARACION = value; }
            get { return _ESTADO_DECLARACION; }
        }

        public string TIPO_IMPO_EXPO
        {
            set { _TIPO_IMPO_EXPO = value; }
            get { return _TIPO_IMPO_EXPO; }
        }

        public string PUERTO_COMPANIA_AEREA
        {
            set { _PUERTO_COMPANIA_AEREA = value; }
            get { return _PUERTO_COMPANIA_AEREA; }
        }

        /// <summary>
        /// Number-like identifiers stay strings, so leading zeros and any padding survive
        /// unchanged. Converting them to an integer type would drop those zeros.
        /// </summary>
        public string NRO_GUIA
        {
            set { _NRO_GUIA = value; }
            get { return _NRO_GUIA; }
        }

        public string NRO_REG_MANIFIESTO
        {
            set { _NRO_REG_MANIFIESTO = value; }
            get { return _NRO_REG_MANIFIESTO; }
        }

        public string COMPRADOR_VENDEDOR
        {
            set { _COMPRADOR_VENDEDOR = value; }
            get { return _COMPRADOR_VENDEDOR; }
        }

        public string CUIT_IMPO_EXPO
        {
            set { _CUIT_IMPO_EXPO = value; }
            get { return _CUIT_IMPO_EXPO; }
        }

        public string NOMBRE_IMPO_EXPO
        {
            set { _NOMBRE_IMPO_EXPO = value; }
            get { return _NOMBRE_IMPO_EXPO; }
        }

        public string DIVISA_SEGURO
        {
            set { _DIVISA_SEGURO = value; }
            get { return _DIVISA_SEGURO; }
        }

        public string DIVISA_FLETE
        {
            set { _DIVISA_FLETE = value; }
            get { return _DIVISA_FLETE; }
        }

        public string DIVISA_FOB
        {
            set { _DIVISA_FOB = value; }
            get { return _DIVISA_FOB; }
        }

        public string PESO_BRUTO_BULTOS
        {
            set { _PESO_BRUTO_BULTOS = value; }
            get { return _PESO_BRUTO_BULTOS; }
        }

        /// <summary>
        /// The count is text. Ordinal string comparison puts "10" before "9", so callers that sort
        /// or compare counts must parse them first.
        /// </summary>
        public string CANTIDAD_BULTOS
        {
            set { _CANTIDAD_BULTOS = value; }
            get { return _CANTIDAD_BULTOS; }
        }

        public string MONTO_SEGURO
        {
            set { _MONTO_SEGURO = value; }
            get { return _MONTO_SEGURO; }
        }

        public string MONTO_FLETE
        {
            set { _MONTO_FLETE = value; }
            get { return _MONTO_FLETE; }
        }

        public string MONTO_FOB
        {
            set { _MONTO_FOB = value; }
            get { return _MONTO_FOB; }
        }

        /// <summary>
        /// The tax base is stored independently of the amounts above. This class never computes or
        /// checks it against them.
        /// </summary>
        public string BASE_IMPONIBLE
        {
            set { _BASE_IMPONIBLE = value; }
            get { return _BASE_IMPONIBLE; }
        }

        public string CUIT_TRANSPORTISTA
        {
            set { _CUIT_TRANSPORTISTA = value; }
            get { return _CUIT_TRANSPORTISTA; }
        }

        public string MEDIO_TRANSPORTE
        {
            set { _MEDIO_TRANSPORTE = value; }
            get { return _MEDIO_TRANSPORTE; }
        }

        public string MARCA_BULTOS
        {
            set { _MARCA_BULTOS = value; }
            get { return _MARCA_BULTOS; }
        }

        public string PAIS_MEDIO_TRANSPORTE
        {
            set { _PAIS_MEDIO_TRANSPORTE = value; }
            get { return _PAIS_MEDIO_TRANSPORTE; }
        }

        public string MATRICULA_MEDIO_TRANSPORTE
        {
            set { _MATRICULA_MEDIO_TRANSPORTE = value; }
            get { return _MATRICULA_MEDIO_TRANSPORTE; }
        }

        public string CONDICION_VENTA
        {
            set { _CONDICION_VENTA = value; }
            get { return _CONDICION_VENTA; }
        }

        public string CODIGO_DEPOSITO
        {
            set { _CODIGO_DEPOSITO = value; }
            get { return _CODIGO_DEPOSITO; }
        }

        /// <summary>
        /// The date arrives and is returned exactly as the caller wrote it. No parsing occurs, so
        /// an invalid date is stored without error.
        /// </summary>
        public string FECHA_OFICIALIZACION
        {
            set { _FECHA_OFICIALIZACION = value; }
            get { return _FECHA_OFICIALIZACION; }
        }

        public string FECHA_LLEGADA_TRANSPORTE
        {
            set { _FECHA_LLEGADA_TRANSPORTE = value; }
            get { return _FECHA_LLEGADA_TRANSPORTE; }
        }

        public string INSCRIPTO_EN_IVA
        {
            set { _INSCRIPTO_EN_IVA = value; }
            get { return _INSCRIPTO_EN_IVA; }
        }

        public string COTIZACION_PAGOS
        {
            set { _COTIZACION_PAGOS = value; }
            get { return _COTIZACION_PAGOS; }
        }

        public string PESO_GUIA
        {
            set { _PESO_GUIA = value; }
            get { return _PESO_GUIA; }
        }

        public string IDENTIFICADOR_PROPIO
        {
            set { _IDENTIFICADOR_PROPIO = value; }
            get { return _IDENTIFICADOR_PROPIO; }
        }

        public string DEP_ALMACENAMIENTO
        {
            set { _DEP_ALMACENAMIENTO = value; }
            get { return _DEP_ALMACENAMIENTO; }
        }

        public string ADUANA_DESTINO
        {
            set { _ADUANA_DESTINO = value; }
            get { return _ADUANA_DESTINO; }
        }

        public string PAIS_DESTINO
        {
            set { _PAIS_DESTINO = value; }
            get { return _PAIS_DESTINO; }
        }

        public string FECHA_VTO_EMBARQUE
        {
            set { _FECHA_VTO_EMBARQUE = value; }
            get { return _FECHA_VTO_EMBARQUE; }
        }

        public string MOTIVO_SUSPENSIVA
        {
            set { _MOTIVO_SUSPENSIVA = value; }
            get { return _MOTIVO_SUSPENSIVA; }
        }

        public string AUTO_DEST_SUSPENSIVA
        {
            set { _AUTO_DEST_SUSPENSIVA = value; }
            get { return _AUTO_DEST_SUSPENSIVA; }
        }

        public string PLAZO_SUSPENSIVA
        {
            set { _PLAZO_SUSPENSIVA = value; }
            get { return _PLAZO_SUSPENSIVA; }
        }

        /// <summary>
        /// From here the getter is written before the setter. The order of accessors has no effect
        /// on behaviour.
        /// </summary>
        public string LoadComplete
        {
            get { return _LoadComplete; }
            set { _LoadComplete = value; }
        }

        /// <summary>
        /// Like the other string properties, these three xml_ values have no fixed format and no
        /// link to the DateTime properties below.
        /// </summary>
        public string xml_ProcessRC
        {
            get { return _xml_ProcessRC; }
            set { _xml_ProcessRC = value; }
        }

        public string xml_FechaLib
        {
            get { return _xml_FechaLib; }
            set { _xml_FechaLib = value; }
        }

        public string xml_Canal
        {
            get { return _xml_Canal; }
            set { _xml_Canal = value; }
        }

        /// <summary>
        /// The setter accepts any DateTime, including default(DateTime), and keeps whatever Kind
        /// the value carries. The local-time default from construction is replaced only when a
        /// caller assigns a value.
        /// </summary>
        public DateTime xml_Procesado
        {
            get { return _xml_Procesado; }
            set { _xml_Procesado = value; }
        }

        /// <summary>
        /// This is independent of xml_Procesado. Nothing enforces any ordering between the two
        /// timestamps.
        /// </summary>
        public DateTime xml_Enviado
        {
            get { return _xml_Enviado; }
            set { _xml_Enviado = value; }
        }

        /// <summary>
        /// Assigning this does not touch LoadComplete or LoadComplete_Item.
        /// </summary>
        public string LoadComplete_Caratula
        {
            get { return _LoadComplete_Caratula; }
            set { _LoadComplete_Caratula = value; }
        }

        public string LoadComplete_Item
        {
            get { return _LoadComplete_Item; }
            set { _LoadComplete_Item = value; }
        }


        /// <summary>
        /// One string holds whatever combined text the caller builds. This class defines no
        /// separator and never splits it.
        /// </summary>
        public string HostNameUserName
        {
            get { return _HostNameUserName; }
            set { _HostNameUserName = value; }
        }

        /// <summary>
        /// Only the text of a location is stored. Nothing here checks that a file exists at it, or
        /// opens it.
        /// </summary>
        public string UbicacionPDF
        {
            get { return _UbicacionPDF; }
            set { _UbicacionPDF = value; }
        }

        public string NRO_LINEA
        {
            get { return _NRO_LINEA; }
            set { _NRO_LINEA = value; }
        }

        public string CODIGO
        {
            get { return _CODIGO; }
            set { _CODIGO = value; }
        }

        public string SUFIJO_DATO_COMP
        {
            get { return _SUFIJO_DATO_COMP; }
            set { _SUFIJO_DATO_COMP = value; }
        }

        public string VALOR
        {
            get { return _VALOR; }
            set { _VALOR = value; }
        }

        public string JURISDICCION
        {
            get { return _JURISDICCION; }
            set { _JURISDICCION = value; }
        }

        /// <summary>
        /// The percentage is text with no check that it lies in any range. Callers that sum or
        /// compare several values must parse them and apply their own limits.
        /// </summary>
        public string PORC_DISTRIBUCION
        {
            get { return _PORC_DISTRIBUCION; }
            set { _PORC_DISTRIBUCION = value; }
        }

        public string CODIGO_CONCEPTO
        {
            get { return _CODIGO_CONCEPTO; }
            set { _CODIGO_CONCEPTO = value; }
        }

        public string TIPO_OBLIGACION
        {
            get { return _TIPO_OBLIGACION; }
            set { _TIPO_OBLIGACION = value; }
        }

        /// <summary>
        /// The concept amount is stored as given and is not totalled or cross-checked with any
        /// other amount field.
        /// </summary>
        public string MONTO_CONCEPTO
        {
            get { return _MONTO_CONCEPTO; }
            set { _MONTO_CONCEPTO = value; }
        }

        public string PRESENCIA
        {
            get { return _PRESENCIA; }
            set { _PRESENCIA = value; }
        }

        public string REFERENCIA
        {
            get { return _REFERENCIA; }
            set { _REFERENCIA = value; }
        }

        public string NRO_SUBITEM
        {
            get { return _NRO_SUBITEM; }
            set { _NRO_SUBITEM = value; }
        }

        public string CANTIDAD_DECLARADA
        {
            get { return _CANTIDAD_DECLARADA; }
            set { _CANTIDAD_DECLARADA = value; }
        }

        /// <summary>
        /// The unit price is text. This class never multiplies it by CANTIDAD_DECLARADA, so any
        /// consistency with totals has to be checked elsewhere.
        /// </summary>
        public string PRECIO_UNITARIO
        {
            get { return _PRECIO_UNITARIO; }
            set { _PRECIO_UNITARIO = value; }
        }

        public string CANTIDAD_DERECHO_ESPECIFICO
        {
            get { return _CANTIDAD_DERECHO_ESPECIFICO; }
            set { _CANTIDAD_DERECHO_ESPECIFICO = value; }
        }

        public string SUFIJOS_DE_VALOR
        {
            get { return _SUFIJOS_DE_VALOR; }
            set { _SUFIJOS_DE_VALOR = value; }
        }

        /// <summary>
        /// This is a separate field from MONTO_FOB. Neither value is derived from the other, and
        /// both can be set to values that disagree.
        /// </summary>
        public string MONTO_FOB_DOL
        {
            get { return _MONTO_FOB_DOL; }
            set { _MONTO_FOB_DOL = value; }
        }

        public string CANTIDAD_ESTADISTICA
        {
            get { return _CANTIDAD_ESTADISTICA; }
            set { _CANTIDAD_ESTADISTICA = value; }
        }

        public string INDICADOR_PROPIO
        {
            get { return _INDICADOR_PROPIO; }
            set { _INDICADOR_PROPIO = value; }
        }

        public string MOTIVO_GARANTIA
        {
            get { return _MOTIVO_GARANTIA; }
            set { _MOTIVO_GARANTIA = value; }
        }

        /// <summary>
        /// The coefficient is kept as raw text, like every other numeric-looking value here, so its
        /// precision and decimal separator are exactly what the caller wrote.
        /// </summary>
        public string COEFICIENTE
        {
            get { return _COEFICIENTE; }
            set { _COEFICIENTE = value; }
        }

        #endregion
    }
}
