/*
 * Holds one agent record in memory as a plain property bag: each public property reads and writes
 * its own private backing field with no checks, conversion or side effects, so any value is kept
 * exactly as given, including negative numbers and null strings. Numeric keys and amounts are
 * decimal and start at 0. Most strings start as null. Both audit timestamps are taken from the
 * local clock when the object is built. Nothing in the type loads or saves data, so the code that
 * uses it must fill the properties and decide what 0 or null means.
 */
using System;
using System.Data.SqlClient;

namespace TalsaNia.Dao
{
    /// <summary>
    /// Has only the implicit parameterless constructor, so every default below comes from the field
    /// initializers, which run each time an instance is created.
    /// </summary>
    public class Agentes
    {


        /// <summary>
        /// Starts at 0, and the setter accepts any decimal, so an unset value cannot be told apart
        /// from an explicit assignment of 0.
        /// </summary>
        private decimal _Generadorid = 0;
        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }

        /// <summary>
        /// Creadopor and Modificadopor both start at 0 and are not linked; setting one leaves the
        /// other unchanged.
        /// </summary>
        private decimal _Creadopor = 0;
        public decimal Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }

        /// <summary>
        /// DateTime.Now is read separately for this field and for _Modificadoel, so on a new object
        /// the two can differ by a few ticks; both are local time, not UTC.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }

        private decimal _Modificadopor = 0;
        public decimal Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }

        /// <summary>
        /// No setter in this class refreshes this value, so it keeps its construction time until a
        /// caller assigns it.
        /// </summary>
        private DateTime _Modificadoel = DateTime.Now;
        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }

        /// <summary>
        /// Decimal here, unlike the string Codigo of Vendedor, so leading zeros cannot be stored.
        /// </summary>
        private decimal _Codigo = 0;
        public decimal Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        /// <summary>
        /// Nombre and the address strings that follow start as null, so code that reads them before
        /// assignment must handle null.
        /// </summary>
        private string _Nombre = null;
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        private string _Tipo = null;
        public string Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        private string _Direccion = null;
        public string Direccion
        {
            get { return _Direccion; }
            set { _Direccion = value; }
        }

        private string _Ciudad = null;
        public string Ciudad
        {
            get { return _Ciudad; }
            set { _Ciudad = value; }
        }

        /// <summary>
        /// Id_Provincia and Id_Pais are independent numbers; nothing here checks that they refer to
        /// matching rows.
        /// </summary>
        private decimal _Id_Provincia = 0;
        public decimal Id_Provincia
        {
            get { return _Id_Provincia; }
            set { _Id_Provincia = value; }
        }

        private string _Codigo_Postal = null;
        public string Codigo_Postal
        {
            get { return _Codigo_Postal; }
            set { _Codigo_Postal = value; }
        }

        private decimal _Id_Pais = 0;
        public decimal Id_Pais
        {
            get { return _Id_Pais; }
            set { _Id_Pais = value; }
        }

        /// <summary>
        /// Telefonos, Faxes, Celulares and Mails are each one string; the class neither splits nor
        /// validates them, so any separator convention belongs to the callers.
        /// </summary>
        private string _Telefonos = null;
        public string Telefonos
        {
            get { return _Telefonos; }
            set { _Telefonos = value; }
        }

        private string _Faxes = null;
        public string Faxes
        {
            get { return _Faxes; }
            set { _Faxes = value; }
        }

        private string _Celulares = null;
        public string Celulares
        {
            get { return _Celulares; }
            set { _Celulares = value; }
        }

        private string _Mails = null;
        public string Mails
        {
            get { return _Mails; }
            set { _Mails = value; }
        }

        private string _WebPage = null;
        public string WebPage
        {
            get { return _WebPage; }
            set { _WebPage = value; }
        }

        /// <summary>
        /// Unlike the other string fields, this one starts as an empty string rather than null, so
        /// reading its Length before assignment does not throw.
        /// </summary>
        private string _Otros_Datos = "";
        public string Otros_Datos
        {
            get { return _Otros_Datos; }
            set { _Otros_Datos = value; }
        }

        /// <summary>
        /// Id_Documento and Documento_Numero are stored apart; setting one neither clears nor
        /// checks the other.
        /// </summary>
        private decimal _Id_Documento = 0;
        public decimal Id_Documento
        {
            get { return _Id_Documento; }
            set { _Id_Documento = value; }
        }

        private string _Documento_Numero = null;
        public string Documento_Numero
        {
            get { return _Documento_Numero; }
            set { _Documento_Numero = value; }
        }

        /// <summary>
        /// Id_CondIVA, Id_Cond_Vta and Id_Cond_Comercial each default to 0 and are set
        /// independently.
        /// </summary>
        private decimal _Id_CondIVA = 0;
        public decimal Id_CondIVA
        {
            get { return _Id_CondIVA; }
            set { _Id_CondIVA = value; }
        }

        private decimal _Id_Cond_Vta = 0;
        public decimal Id_Cond_Vta
        {
            get { return _Id_Cond_Vta; }
            set { _Id_Cond_Vta = value; }
        }

        private decimal _Id_Cond_Comercial = 0;
        public decimal Id_Cond_Comercial
        {
            get { return _Id_Cond_Comercial; }
            set { _Id_Cond_Comercial = value; }
        }

        /// <summary>
        /// Each Cod_ string below defaults to null and is held exactly as assigned, with no
        /// trimming or format check.
        /// </summary>
        private string _Cod_Centro_TE_SRA = null;
        public string Cod_Centro_TE_SRA
        {
            get { return _Cod_Centro_TE_SRA; }
            set { _Cod_Centro_TE_SRA = value; }
        }

        private string _Cod_IETS = null;
        public string Cod_IETS
        {
            get { return _Cod_IETS; }
            set { _Cod_IETS = value; }
        }

        private string _Cod_Centro_TE_SENASA = null;
        public string Cod_Centro_TE_SENASA
        {
            get { return _Cod_Centro_TE_SENASA; }
            set { _Cod_Centro_TE_SENASA = value; }
        }

        private string _Cod_Banco_Semen_SRA = null;
        public string Cod_Banco_Semen_SRA
        {
            get { return _Cod_Banco_Semen_SRA; }
            set { _Cod_Banco_Semen_SRA = value; }
        }

        private string _Cod_Banco_Semen_SENASA = null;
        public string Cod_Banco_Semen_SENASA
        {
            get { return _Cod_Banco_Semen_SENASA; }
            set { _Cod_Banco_Semen_SENASA = value; }
        }

        private string _Cod_Centro_IA = null;
        public string Cod_Centro_IA
        {
            get { return _Cod_Centro_IA; }
            set { _Cod_Centro_IA = value; }
        }

        private string _Cod_CABIA = null;
        public string Cod_CABIA
        {
            get { return _Cod_CABIA; }
            set { _Cod_CABIA = value; }
        }

        private string _IB_Situacion = null;
        public string IB_Situacion
        {
            get { return _IB_Situacion; }
            set { _IB_Situacion = value; }
        }

        private string _Jurisdiccion = null;
        public string Jurisdiccion
        {
            get { return _Jurisdiccion; }
            set { _Jurisdiccion = value; }
        }

        /// <summary>
        /// Holds whatever decimal is given; the class attaches no meaning to particular values.
        /// </summary>
        private decimal _InsRg830 = 0;
        public decimal InsRg830
        {
            get { return _InsRg830; }
            set { _InsRg830 = value; }
        }

        private decimal _Id_Regimen_IG = 0;
        public decimal Id_Regimen_IG
        {
            get { return _Id_Regimen_IG; }
            set { _Id_Regimen_IG = value; }
        }

        /// <summary>
        /// Id_Servicio_Fijo and Precio_Servicio_Fijo are paired only by name: the class does not
        /// require a price when an id is set, or the reverse.
        /// </summary>
        private decimal _Id_Servicio_Fijo = 0;
        public decimal Id_Servicio_Fijo
        {
            get { return _Id_Servicio_Fijo; }
            set { _Id_Servicio_Fijo = value; }
        }

        private decimal _Precio_Servicio_Fijo = 0;
        public decimal Precio_Servicio_Fijo
        {
            get { return _Precio_Servicio_Fijo; }
            set { _Precio_Servicio_Fijo = value; }
        }

        private decimal _Id_Servicio_Calculado = 0;
        public decimal Id_Servicio_Calculado
        {
            get { return _Id_Servicio_Calculado; }
            set { _Id_Servicio_Calculado = value; }
        }

        /// <summary>
        /// Stored as given. No range such as 0 to 100 is enforced, and the class applies the value
        /// to nothing.
        /// </summary>
        private decimal _Porcentaje_Servicio_Calculado = 0;
        public decimal Porcentaje_Servicio_Calculado
        {
            get { return _Porcentaje_Servicio_Calculado; }
            set { _Porcentaje_Servicio_Calculado = value; }
        }

        private decimal _Tipo_Calculo_Servicio_Calculado = 0;
        public decimal Tipo_Calculo_Servicio_Calculado
        {
            get { return _Tipo_Calculo_Servicio_Calculado; }
            set { _Tipo_Calculo_Servicio_Calculado = value; }
        }

        private decimal _Modo_Rendicion_Terceros = 0;
        public decimal Modo_Rendicion_Terceros
        {
            get { return _Modo_Rendicion_Terceros; }
            set { _Modo_Rendicion_Terceros = value; }
        }

        /// <summary>
        /// This _B pair matches Id_Servicio_Fijo and Precio_Servicio_Fijo in type and default but
        /// uses its own fields, so changing one pair never affects the other.
        /// </summary>
        private decimal _Id_Servicio_Fijo_B = 0;
        public decimal Id_Servicio_Fijo_B
        {
            get { return _Id_Servicio_Fijo_B; }
            set { _Id_Servicio_Fijo_B = value; }
        }

        private decimal _Precio_Servicio_Fijo_B = 0;
        public decimal Precio_Servicio_Fijo_B
        {
            get { return _Precio_Servicio_Fijo_B; }
            set { _Precio_Servicio_Fijo_B = value; }
        }

        /// <summary>
        /// Defaults to 0, like every other decimal key in this class.
        /// </summary>
        private decimal _Id_Moneda_Precio_Minimo = 0;
        public decimal Id_Moneda_Precio_Minimo
        {
            get { return _Id_Moneda_Precio_Minimo; }
            set { _Id_Moneda_Precio_Minimo = value; }
        }

        private decimal _Id_Cliente_Privenex = 0;
        public decimal Id_Cliente_Privenex
        {
            get { return _Id_Cliente_Privenex; }
            set { _Id_Cliente_Privenex = value; }
        }

        /// <summary>
        /// Holds the key of an external client, separate from Id_Cliente_Privenex.
        /// </summary>
        private decimal _Id_CLiente_Externo = 0;
        public decimal Id_CLiente_Externo
        {
            get { return _Id_CLiente_Externo; }
            set { _Id_CLiente_Externo = value; }
        }

        /// <summary>
        /// Decimal, so leading zeros that a caller supplies are not kept; for example, 00123 is
        /// stored as 123.
        /// </summary>
        private decimal _NroCliente_DelCliente = 0;
        public decimal NroCliente_DelCliente
        {
            get { return _NroCliente_DelCliente; }
            set { _NroCliente_DelCliente = value; }
        }

        /// <summary>
        /// A free string that starts as null. The class does not limit it to particular letters, so
        /// null, empty and any other text are all accepted.
        /// </summary>
        private string _EstadoActivoSN = null;
        public string EstadoActivoSN
        {
            get { return _EstadoActivoSN; }
            set { _EstadoActivoSN = value; }
        }


    }
}
