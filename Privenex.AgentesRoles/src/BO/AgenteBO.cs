/*
 * Holds one agent's data as plain in-memory state behind the IAgenteBO interface. Every public
 * property reads and writes its own private backing field, with no validation, conversion,
 * persistence or side effects, so any value a caller assigns is kept exactly as given. Field
 * initializers define what a new instance contains before anything is set. No call order is
 * needed, and nothing here loads or saves the record.
 */
using System;
using Privenex.Util;
using Privenex.Util.Crud;
using System.Windows.Forms;
using Privenex.AgentesRoles.Frm;


namespace Privenex.AgentesRoles.BO
{
	/// <summary>
	/// An instance is a mutable value holder; no property depends on another, so setting one never
	/// changes a different one.
	/// </summary>
	public class AgenteBO : IAgenteBO
	{
		/// <summary>
		/// Decimal ids and amounts cannot be null, so 0 is the unset value; a reader cannot tell an
		/// id that was never assigned from one assigned 0.
		/// </summary>
		private decimal _Generadorid=0;
		private decimal _Creadopor=0;
		/// <summary>
		/// Both timestamps come from the local clock when the object is constructed, not when it is
		/// stored; each initializer reads DateTime.Now separately, so Creadoel and Modificadoel can
		/// differ by a tick.
		/// </summary>
		private DateTime _Creadoel=DateTime.Now;
		private decimal _Modificadopor=0;
		private DateTime _Modificadoel=DateTime.Now;
		private decimal _Codigo=0;
		/// <summary>
		/// Text fields start as null, so code that calls string methods on Nombre, Tipo or the
		/// contact fields must check for null first.
		/// </summary>
		private string _Nombre=null;
		private string _Tipo=null;
		private string _Direccion=null;
		private string _Ciudad=null;
		private decimal _Id_Provincia=0;
		private string _Codigo_Postal=null;
		private decimal _Id_Pais=0;
		private string _Telefonos=null;
		private string _Faxes=null;
		private string _Celulares=null;
		private string _Mails=null;
		private string _WebPage=null;
		/// <summary>
		/// Otros_Datos is the one text field initialized to an empty string, so it reads as ""
		/// rather than null until a caller assigns null.
		/// </summary>
		private string _Otros_Datos="";
		private decimal _Id_Documento=0;
		/// <summary>
		/// Stored as text, so leading zeros and separators in the number survive as entered.
		/// </summary>
		private string _Documento_Numero=null;
		private decimal _Id_CondIVA=0;
		private decimal _Id_Cond_Vta=0;
		private decimal _Id_Cond_Comercial=0;
		/// <summary>
		/// These code fields are free text with no format check; null means none was set.
		/// </summary>
		private string _Cod_Centro_TE_SRA=null;
		private string _Cod_IETS=null;
		private string _Cod_Centro_TE_SENASA=null;
		private string _Cod_Banco_Semen_SRA=null;
		private string _Cod_Banco_Semen_SENASA=null;
		private string _Cod_Centro_IA=null;
		private string _Cod_CABIA=null;
		private string _IB_Situacion=null;
		private string _Jurisdiccion=null;
		/// <summary>
		/// Kept as decimal; the shown code gives no meaning to particular values beyond the default
		/// of 0.
		/// </summary>
		private decimal _InsRg830=0;
		private decimal _Id_Regimen_IG = 0;
		private decimal _Id_Servicio_Fijo = 0;
		/// <summary>
		/// Prices and the percentage accept any decimal, including negatives; nothing here checks a
		/// range or ties a price to its service id.
		/// </summary>
		private decimal _Precio_Servicio_Fijo = 0;
		private decimal _Id_Servicio_Calculado = 0;
		private decimal _Porcentaje_Servicio_Calculado = 0;
		private decimal _Tipo_Calculo_Servicio_Calculado = 0;
		private decimal _Modo_Rendicion_Terceros = 0;
		private decimal _Id_Servicio_Calculado_B = 0;
		private decimal _Id_Servicio_Fijo_B = 0;
		private decimal _Precio_Servicio_Fijo_B = 0;
		/// <summary>
		/// Defaults to 0 like the other ids, and the class treats that no differently from a real
		/// currency id.
		/// </summary>
		private decimal _Id_Moneda_Precio_Minimo = 0;

		/// <summary>
		/// Each property below passes straight through to its backing field: the getter returns
		/// exactly what the last setter stored, or the initializer value if no setter ran.
		/// </summary>
		public decimal Generadorid
		{
            get { return _Generadorid; }
            set {_Generadorid=value;}
        }
        public decimal Creadopor
		{
            get { return _Creadopor; }
            set {_Creadopor=value;}
        }
        /// <summary>
        /// Assigning replaces the construction-time stamp; the class never updates either timestamp
        /// by itself, so Modificadoel changes only when a caller sets it.
        /// </summary>
        public DateTime Creadoel
		{
            get { return _Creadoel; }
            set {_Creadoel=value;}
        }
        public decimal Modificadopor
		{
            get { return _Modificadopor; }
            set {_Modificadopor=value;}
        }
        public DateTime Modificadoel
		{
            get { return _Modificadoel; }
            set {_Modificadoel=value;}
        }
        public decimal Codigo
		{
            get { return _Codigo; }
            set {_Codigo=value;}
        }
        public string Nombre
		{
            get { return _Nombre; }
            set {_Nombre=value;}
        }
        public string Tipo
		{
            get { return _Tipo; }
            set {_Tipo=value;}
        }
        public string Direccion
		{
            get { return _Direccion; }
            set {_Direccion=value;}
        }
        public string Ciudad
		{
            get { return _Ciudad; }
            set {_Ciudad=value;}
        }
        public decimal Id_Provincia
		{
            get { return _Id_Provincia; }
            set {_Id_Provincia=value;}
        }
        public string Codigo_Postal
		{
            get { return _Codigo_Postal; }
            set {_Codigo_Postal=value;}
        }
        public decimal Id_Pais
		{
            get { return _Id_Pais; }
            set {_Id_Pais=value;}
        }
        public string Telefonos
		{
            get { return _Telefonos; }
            set {_Telefonos=value;}
        }
        public string Faxes
		{
            get { return _Faxes; }
            set {_Faxes=value;}
        }
        public string Celulares
		{
            get { return _Celulares; }
            set {_Celulares=value;}
        }
        public string Mails
		{
            get { return _Mails; }
            set {_Mails=value;}
        }
        public string WebPage
		{
            get { return _WebPage; }
            set {_WebPage=value;}
        }
        /// <summary>
        /// The setter accepts null, which undoes the empty-string default.
        /// </summary>
        public string Otros_Datos
		{
            get { return _Otros_Datos; }
            set {_Otros_Datos=value;}
        }
        public decimal Id_Documento
		{
            get { return _Id_Documento; }
            set {_Id_Documento=value;}
        }
        public string Documento_Numero
		{
            get { return _Documento_Numero; }
            set {_Documento_Numero=value;}
        }
        public decimal Id_CondIVA
		{
            get { return _Id_CondIVA; }
            set {_Id_CondIVA=value;}
        }
        public decimal Id_Cond_Vta
		{
            get { return _Id_Cond_Vta; }
            set {_Id_Cond_Vta=value;}
        }
        public decimal Id_Cond_Comercial
		{
            get { return _Id_Cond_Comercial; }
            set {_Id_Cond_Comercial=value;}
        }
        public string Cod_Centro_TE_SRA
		{
            get { return _Cod_Centro_TE_SRA; }
            set {_Cod_Centro_TE_SRA=value;}
        }
        public string Cod_IETS
		{
            get { return _Cod_IETS; }
            set {_Cod_IETS=value;}
        }
        public string Cod_Centro_TE_SENASA
		{
            get { return _Cod_Centro_TE_SENASA; }
            set {_Cod_Centro_TE_SENASA=value;}
        }
        public string Cod_Banco_Semen_SRA
		{
            get { return _Cod_Banco_Semen_SRA; }
            set {_Cod_Banco_Semen_SRA=value;}
        }
        public string Cod_Banco_Semen_SENASA
		{
            get { return _Cod_Banco_Semen_SENASA; }
            set {_Cod_Banco_Semen_SENASA=value;}
        }
        public string Cod_Centro_IA
		{
            get { return _Cod_Centro_IA; }
            set {_Cod_Centro_IA=value;}
        }
        public string Cod_CABIA
		{
            get { return _Cod_CABIA; }
            set {_Cod_CABIA=value;}
        }
        public string IB_Situacion
		{
            get { return _IB_Situacion; }
            set {_IB_Situacion=value;}
        }
        public string Jurisdiccion
		{
            get { return _Jurisdiccion; }
            set {_Jurisdiccion=value;}
        }
		public decimal InsRg830
		{
            get { return _InsRg830; }
            set {_InsRg830=value;}
        }
		public decimal Id_Regimen_IG
		{
            get { return _Id_Regimen_IG; }
            set {_Id_Regimen_IG=value;}
        }
		public decimal Id_Servicio_Fijo
		{
            get { return _Id_Servicio_Fijo; }
            set {_Id_Servicio_Fijo=value;}
        }
		public decimal Precio_Servicio_Fijo
		{
            get { return _Precio_Servicio_Fijo; }
            set {_Precio_Servicio_Fijo=value;}
        }
		public decimal Id_Servicio_Calculado
		{
            get { return _Id_Servicio_Calculado; }
            set {_Id_Servicio_Calculado=value;}
        }
		public decimal Porcentaje_Servicio_Calculado
		{
            get { return _Porcentaje_Servicio_Calculado; }
            set {_Porcentaje_Servicio_Calculado=value;}
        }
		public decimal Tipo_Calculo_Servicio_Calculado
		{
            get { return _Tipo_Calculo_Servicio_Calculado; }
            set {_Tipo_Calculo_Servicio_Calculado=value;}
        }
		public decimal Modo_Rendicion_Terceros
		{
            get { return _Modo_Rendicion_Terceros; }
            set {_Modo_Rendicion_Terceros=value;}
        }
		/// <summary>
		/// The _B properties are independent of the service fields above; setting one never changes
		/// its counterpart.
		/// </summary>
		public decimal Id_Servicio_Calculado_B
		{
            get { return _Id_Servicio_Calculado_B; }
            set {_Id_Servicio_Calculado_B=value;}
        }
		public decimal Id_Servicio_Fijo_B
		{
            get { return _Id_Servicio_Fijo_B; }
            set {_Id_Servicio_Fijo_B=value;}
        }
		public decimal Precio_Servicio_Fijo_B
		{
            get { return _Precio_Servicio_Fijo_B; }
            set {_Precio_Servicio_Fijo_B=value;}
        }
		public decimal Id_Moneda_Precio_Minimo
		{
            get { return _Id_Moneda_Precio_Minimo; }
            set {_Id_Moneda_Precio_Minimo=value;}
        }

		
	}
}
