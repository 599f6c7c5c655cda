/*
 * Declares the read-write properties of an agent record, with no behavior of its own. Keys such as
 * Codigo, Id_Provincia, Id_Pais and the other Id_ fields are typed decimal, while addresses,
 * contact data and registry codes are strings. Nothing in the interface ties the keys to other
 * records.
 */
using System;

namespace Privenex.AgentesRoles.BO
{
    public interface IAgenteBO
    {
        decimal Generadorid { get; set;}
	    /// <summary>
	    /// Creadoel and Modificadoel are non-nullable DateTime, so a missing date cannot be stored
	    /// as null.
	    /// </summary>
	    decimal Creadopor { get; set;}
	    System.DateTime Creadoel { get; set;}
	    decimal Modificadopor { get; set;}
	    System.DateTime Modificadoel { get; set;}
	    decimal Codigo { get; set;}
	    string Nombre { get; set;}
	    string Tipo { get; set;}
	    string Direccion { get; set;}
	    string Ciudad { get; set;}
	    decimal Id_Provincia { get; set;}
	    string Codigo_Postal { get; set;}
	    decimal Id_Pais { get; set;}
	    string Telefonos { get; set;}	
	    string Faxes { get; set;}
	    string Celulares { get; set;}
	    string Mails { get; set;}
	    string WebPage { get; set;}
	    string Otros_Datos { get; set;}
	    decimal Id_Documento { get; set;}
	    string Documento_Numero { get; set;}
	    decimal Id_CondIVA { get; set;}
	    decimal Id_Cond_Vta { get; set;}
	    decimal Id_Cond_Comercial { get; set;}
	    string Cod_Centro_TE_SRA { get; set;}
	    string Cod_IETS { get; set;}
	    string Cod_Centro_TE_SENASA { get; set;}
	    string Cod_Banco_Semen_SRA { get; set;}
	    string Cod_Banco_Semen_SENASA { get; set;}
	    string Cod_Centro_IA { get; set;}
	    string Cod_CABIA { get; set;}
	    string IB_Situacion { get; set;}
	    string Jurisdiccion { get; set;}
	    decimal InsRg830 { get; set;}
	    decimal Id_Regimen_IG { get; set;}
	    decimal Id_Servicio_Fijo { get; set;}
	    decimal Precio_Servicio_Fijo { get; set;}
	    decimal Id_Servicio_Calculado { get; set;}
	    decimal Porcentaje_Servicio_Calculado { get; set;}
	    decimal Tipo_Calculo_Servicio_Calculado { get; set;}
	    decimal Modo_Rendicion_Terceros { get; set;}
	    /// <summary>
	    /// The _B fields form a second set for the fixed service id, its price and the calculated
	    /// service id, with no _B percentage or calculation type.
	    /// </summary>
	    decimal Id_Servicio_Calculado_B { get; set;}
	    decimal Id_Servicio_Fijo_B { get; set;}
	    decimal Precio_Servicio_Fijo_B { get; set;}
	    decimal Id_Moneda_Precio_Minimo { get; set;}
    }
}
