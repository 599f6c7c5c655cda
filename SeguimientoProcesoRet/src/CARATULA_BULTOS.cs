/*
 * Holds one row of package data as plain string properties, each backed by a private field.
 * Nothing is converted or checked on get or set, so values such as line numbers, package counts
 * and quantities stay as the caller's text.
 */
namespace SeguimientoProcesoRet
{
    public class CARATULA_BULTOS
    {
        /// <summary>
        /// Every field starts as null, so reading a property that was never set returns null rather
        /// than an empty string or zero.
        /// </summary>
        private string _NRO_LINEA = null;		
		private string _CODIGO_EMBALAJE = null;		
		private string _TIPO_EMBALAJE = null;		
		private string _NRO_BULTOS = null;		
		private string _CANTIDAD_BULTOS_DECLARADOS = null;		
		private string _CANTIDAD_UNIDAD_MEDIDA = null;		
		private string _UNIDAD_MEDIDA = null;		
		private string _CANTIDAD_DECLARADA = null;		
		private string _CANTIDAD_DISPONIBLE = null;		
		/// <summary>
		/// Kept as a string like the others, so any matching against a dispatch identifier compares
		/// text, not numbers.
		/// </summary>
		private string _IDN_DESPACHO = null;
        
        public string NRO_LINEA
		{
			get {return _NRO_LINEA; }
			set {_NRO_LINEA = value; }
		}
		public string CODIGO_EMBALAJE
		{
			get {return _CODIGO_EMBALAJE; }
			set {_CODIGO_EMBALAJE = value; }
		}
		public string TIPO_EMBALAJE
		{
			get {return _TIPO_EMBALAJE; }
			set {_TIPO_EMBALAJE = value; }
		}
		public string NRO_BULTOS
		{
			get {return _NRO_BULTOS; }
			set {_NRO_BULTOS = value; }
		}
		public string CANTIDAD_BULTOS_DECLARADOS
		{
			get {return _CANTIDAD_BULTOS_DECLARADOS; }
			set {_CANTIDAD_BULTOS_DECLARADOS = value; }
		}
		public string CANTIDAD_UNIDAD_MEDIDA
		{
			get {return _CANTIDAD_UNIDAD_MEDIDA; }
			set {_CANTIDAD_UNIDAD_MEDIDA = value; }
		}
		public string UNIDAD_MEDIDA
		{
			get {return _UNIDAD_MEDIDA; }
			set {_UNIDAD_MEDIDA = value; }
		}
		public string CANTIDAD_DECLARADA
		{
			get {return _CANTIDAD_DECLARADA; }
			set {_CANTIDAD_DECLARADA = value; }
		}
		public string CANTIDAD_DISPONIBLE
		{
			get {return _CANTIDAD_DISPONIBLE; }
			set {_CANTIDAD_DISPONIBLE = value; }
		}
		public string IDN_DESPACHO
		{
			get {return _IDN_DESPACHO; }
			set {_IDN_DESPACHO = value; }
		}
    }
}
