/*
 * Holds one agent record as a mutable object with no logic beyond field access. Each value sits in
 * a private backing field and is exposed through a public get/set property of the same name
 * without the underscore. Numeric and date fields are nullable internally but surfaced as
 * non-nullable, so a reader never gets null for them. String fields are passed through unchanged
 * and may be null. Nothing is validated or shared between instances and no call order is needed;
 * the field initializers decide what an untouched instance reports.
 */
using System;

namespace TalsaNia.Dao
{
	/// <summary>
	/// Template for entity 'AgentesHistory'.
	/// </summary>
	public class AgentesHistory
	{
		/// <summary>
		/// Unlike the other numeric fields, this one starts as null rather than 0, so a new
		/// instance reports ID 0 until assigned; the getter cannot tell a never-set ID from an
		/// explicit 0.
		/// </summary>
		private int? _ID = default(int?);
		/// <summary>
		/// Numeric fields from here on start at 0 as nullable decimals; their setters take a plain
		/// decimal, so assigning through a property stores a non-null value.
		/// </summary>
		private decimal? _Generadorid = 0;
		private decimal? _Creadopor = 0;
		/// <summary>
		/// Captured once when the instance is constructed, so objects created at different moments
		/// carry different timestamps even if nothing else is set.
		/// </summary>
		private DateTime? _Creadoel = DateTime.Now;
		private decimal? _Modificadopor = 0;
		private DateTime? _Modificadoel = DateTime.Now;
		private decimal? _Codigo = 0;
		private string _Nombre = default(string);
		private string _Tipo = default(string);
		private string _Direccion = default(string);
		private string _Ciudad = default(string);
		private decimal? _Id_Provincia = 0;
		private string _Codigo_Postal = default(string);
		private decimal? _Id_Pais = 0;
		private string _Telefonos = default(string);
		private string _Faxes = default(string);
		private string _Celulares = default(string);
		private string _Mails = default(string);
		private string _WebPage = default(string);
		/// <summary>
		/// The only string field initialized to an empty string instead of null, so Otros_Datos
		/// reads as "" on a fresh instance while most other strings read as null.
		/// </summary>
		private string _Otros_Datos = @"";
		private decimal? _Id_Documento = 0;
		private string _Documento_Numero = default(string);
		private decimal? _Id_CondIVA = 0;
		private decimal? _Id_Cond_Vta = 0;
		private decimal? _Id_Cond_Comercial = 0;
		private string _Cod_Centro_TE_SRA = default(string);
		private string _Cod_IETS = default(string);
		private string _Cod_Centro_TE_SENASA = default(string);
		private string _Cod_Banco_Semen_SRA = default(string);
		private string _Cod_Banco_Semen_SENASA = default(string);
		private string _Cod_Centro_IA = default(string);
		private string _Cod_CABIA = default(string);
		private string _IB_Situacion = default(string);
		private string _Jurisdiccion = default(string);
		private decimal? _InsRg830 = 0;
		private decimal? _Id_Regimen_IG = 0;
		private decimal? _Id_Servicio_Fijo = 0;
		private decimal? _Precio_Servicio_Fijo = 0;
		private decimal? _Id_Servicio_Calculado = 0;
		private decimal? _Porcentaje_Servicio_Calculado = 0;
		private decimal? _Tipo_Calculo_Servicio_Calculado = 0;
		private decimal? _Modo_Rendicion_Terceros = 0;
		private decimal? _Id_Servicio_Fijo_B = 0;
		private decimal? _Precio_Servicio_Fijo_B = 0;
		private decimal? _Id_Moneda_Precio_Minimo = 0;
		private decimal? _Id_Cliente_Privenex = 0;
		private decimal? _Id_CLiente_Externo = 0;
		private decimal? _NroCliente_DelCliente = 0;
		private string _EstadoActivoSN = default(string);
		/// <summary>
		/// Starts as "P"; the setter stores any string, null included, as given.
		/// </summary>
		private string _ABM = "P";

		
		public int ID 
		{
			// Maps a null backing value to 0 and otherwise returns the stored int; the numeric
			// getters below follow the same pattern with decimal.
			get{ return (_ID==null)?0:(int)_ID; }
			set	{ _ID=value;  }
		}
		public decimal Generadorid 
		{
			get{ return (_Generadorid==null)?0:(decimal)_Generadorid; }
			set	{ _Generadorid=value;  }
		}
		public decimal Creadopor 
		{
			get{ return (_Creadopor==null)?0:(decimal)_Creadopor; }
			set	{ _Creadopor=value;  }
		}
		public DateTime Creadoel 
		{
			// If the backing field were null this would return a fresh DateTime.Now on every read;
			// the field starts with the construction time and the setter stores only non-null
			// values, so the stored value is what comes back.
			get{ return (_Creadoel==null)?DateTime.Now:(DateTime)_Creadoel; }
			set	{ _Creadoel=value;  }
		}
		public decimal Modificadopor 
		{
			get{ return (_Modificadopor==null)?0:(decimal)_Modificadopor; }
			set	{ _Modificadopor=value;  }
		}
		public DateTime Modificadoel 
		{
			get{ return (_Modificadoel==null)?DateTime.Now:(DateTime)_Modificadoel; }
			set	{ _Modificadoel=value;  }
		}
		public decimal Codigo 
		{
			get{ return (_Codigo==null)?0:(decimal)_Codigo; }
			set	{ _Codigo=value;  }
		}
		public string Nombre 
		{
			// String getters return the backing field as is, so callers must allow for null on
			// every string here except Otros_Datos and ABM until they are assigned.
			get{ return _Nombre; }
			set	{ _Nombre=value;  }
		}
		public string Tipo 
		{
			get{ return _Tipo; }
			set	{ _Tipo=value;  }
		}
		public string Direccion 
		{
			get{ return _Direccion; }
			set	{ _Direccion=value;  }
		}
		public string Ciudad 
		{
			get{ return _Ciudad; }
			set	{ _Ciudad=value;  }
		}
		public decimal Id_Provincia 
		{
			get{ return (_Id_Provincia==null)?0:(decimal)_Id_Provincia; }
			set	{ _Id_Provincia=value;  }
		}
		public string Codigo_Postal 
		{
			get{ return _Codigo_Postal; }
			set	{ _Codigo_Postal=value;  }
		}
		public decimal Id_Pais 
		{
			get{ return (_Id_Pais==null)?0:(decimal)_Id_Pais; }
			set	{ _Id_Pais=value;  }
		}
		public string Telefonos 
		{
			get{ return _Telefonos; }
			set	{ _Telefonos=value;  }
		}
		public string Faxes 
		{
			get{ return _Faxes; }
			set	{ _Faxes=value;  }
		}
		public string Celulares 
		{
			get{ return _Celulares; }
			set	{ _Celulares=value;  }
		}
		public string Mails 
		{
			get{ return _Mails; }
			set	{ _Mails=value;  }
		}
		public string WebPage 
		{
			get{ return _WebPage; }
			set	{ _WebPage=value;  }
		}
		public string Otros_Datos 
		{
			get{ return _Otros_Datos; }
			set	{ _Otros_Datos=value;  }
		}
		public decimal Id_Documento 
		{
			get{ return (_Id_Documento==null)?0:(decimal)_Id_Documento; }
			set	{ _Id_Documento=value;  }
		}
		public string Documento_Numero 
		{
			get{ return _Documento_Numero; }
			set	{ _Documento_Numero=value;  }
		}
		public decimal Id_CondIVA 
		{
			get{ return (_Id_CondIVA==null)?0:(decimal)_Id_CondIVA; }
			set	{ _Id_CondIVA=value;  }
		}
		public decimal Id_Cond_Vta 
		{
			get{ return (_Id_Cond_Vta==null)?0:(decimal)_Id_Cond_Vta; }
			set	{ _Id_Cond_Vta=value;  }
		}
		public decimal Id_Cond_Comercial 
		{
			get{ return (_Id_Cond_Comercial==null)?0:(decimal)_Id_Cond_Comercial; }
			set	{ _Id_Cond_Comercial=value;  }
		}
		public string Cod_Centro_TE_SRA 
		{
			get{ return _Cod_Centro_TE_SRA; }
			set	{ _Cod_Centro_TE_SRA=value;  }
		}
		public string Cod_IETS 
		{
			get{ return _Cod_IETS; }
			set	{ _Cod_IETS=value;  }
		}
		public string Cod_Centro_TE_SENASA 
		{
			get{ return _Cod_Centro_TE_SENASA; }
			set	{ _Cod_Centro_TE_SENASA=value;  }
		}
		public string Cod_Banco_Semen_SRA 
		{
			get{ return _Cod_Banco_Semen_SRA; }
			set	{ _Cod_Banco_Semen_SRA=value;  }
		}
		public string Cod_Banco_Semen_SENASA 
		{
			get{ return _Cod_Banco_Semen_SENASA; }
			set	{ _Cod_Banco_Semen_SENASA=value;  }
		}
		public string Cod_Centro_IA 
		{
			get{ return _Cod_Centro_IA; }
			set	{ _Cod_Centro_IA=value;  }
		}
		public string Cod_CABIA 
		{
			get{ return _Cod_CABIA; }
			set	{ _Cod_CABIA=value;  }
		}
		public string IB_Situacion 
		{
			get{ return _IB_Situacion; }
			set	{ _IB_Situacion=value;  }
		}
		public string Jurisdiccion 
		{
			get{ return _Jurisdiccion; }
			set	{ _Jurisdiccion=value;  }
		}
		public decimal InsRg830 
		{
			get{ return (_InsRg830==null)?0:(decimal)_InsRg830; }
			set	{ _InsRg830=value;  }
		}
		public decimal Id_Regimen_IG 
		{
			get{ return (_Id_Regimen_IG==null)?0:(decimal)_Id_Regimen_IG; }
			set	{ _Id_Regimen_IG=value;  }
		}
		public decimal Id_Servicio_Fijo 
		{
			get{ return (_Id_Servicio_Fijo==null)?0:(decimal)_Id_Servicio_Fijo; }
			set	{ _Id_Servicio_Fijo=value;  }
		}
		public decimal Precio_Servicio_Fijo 
		{
			get{ return (_Precio_Servicio_Fijo==null)?0:(decimal)_Precio_Servicio_Fijo; }
			set	{ _Precio_Servicio_Fijo=value;  }
		}
		public decimal Id_Servicio_Calculado 
		{
			get{ return (_Id_Servicio_Calculado==null)?0:(decimal)_Id_Servicio_Calculado; }
			set	{ _Id_Servicio_Calculado=value;  }
		}
		public decimal Porcentaje_Servicio_Calculado 
		{
			get{ return (_Porcentaje_Servicio_Calculado==null)?0:(decimal)_Porcentaje_Servicio_Calculado; }
			set	{ _Porcentaje_Servicio_Calculado=value;  }
		}
		public decimal Tipo_Calculo_Servicio_Calculado 
		{
			get{ return (_Tipo_Calculo_Servicio_Calculado==null)?0:(decimal)_Tipo_Calculo_Servicio_Calculado; }
			set	{ _Tipo_Calculo_Servicio_Calculado=value;  }
		}
		public decimal Modo_Rendicion_Terceros 
		{
			get{ return (_Modo_Rendicion_Terceros==null)?0:(decimal)_Modo_Rendicion_Terceros; }
			set	{ _Modo_Rendicion_Terceros=value;  }
		}
		public decimal Id_Servicio_Fijo_B 
		{
			get{ return (_Id_Servicio_Fijo_B==null)?0:(decimal)_Id_Servicio_Fijo_B; }
			set	{ _Id_Servicio_Fijo_B=value;  }
		}
		public decimal Precio_Servicio_Fijo_B 
		{
			get{ return (_Precio_Servicio_Fijo_B==null)?0:(decimal)_Precio_Servicio_Fijo_B; }
			set	{ _Precio_Servicio_Fijo_B=value;  }
		}
		public decimal Id_Moneda_Precio_Minimo 
		{
			get{ return (_Id_Moneda_Precio_Minimo==null)?0:(decimal)_Id_Moneda_Precio_Minimo; }
			set	{ _Id_Moneda_Precio_Minimo=value;  }
		}
		public decimal Id_Cliente_Privenex 
		{
			get{ return (_Id_Cliente_Privenex==null)?0:(decimal)_Id_Cliente_Privenex; }
			set	{ _Id_Cliente_Privenex=value;  }
		}
		public decimal Id_CLiente_Externo 
		{
			get{ return (_Id_CLiente_Externo==null)?0:(decimal)_Id_CLiente_Externo; }
			set	{ _Id_CLiente_Externo=value;  }
		}
		public decimal NroCliente_DelCliente 
		{
			get{ return (_NroCliente_DelCliente==null)?0:(decimal)_NroCliente_DelCliente; }
			set	{ _NroCliente_DelCliente=value;  }
		}
		public string EstadoActivoSN 
		{
			get{ return _EstadoActivoSN; }
			set	{ _EstadoActivoSN=value;  }
		}
		public string ABM 
		{
			get{ return _ABM; }
			set	{ _ABM=value;  }
		}
	}
}
