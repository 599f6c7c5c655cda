/*
 * Defines the contract for one tracked operation record. It groups folder and party identifiers,
 * customs office and sub-regime data, cost components with their currencies, tax bases, transport
 * details, priority and dates, all as read-write properties.
 */
using System;
using System.Data.Common;
using Privenex.DAO.Seguimiento.DA;
using Privenex.Persistence.Connection;

namespace Privenex.DAO.Seguimiento.Entities
{
    public interface ISeguimientoOperaciones
    {
        int Id { get; set; }
        string Carpeta { get; set; }
        string Despachante { get; set; }
        string Cliente { get; set; }
        string eMail { get; set; }
        string Cuit { get; set; }
        string VendedorComprador { get; set; }
        string Mercaderia { get; set; }
        string Descripcion { get; set; }
        string Aduana { get; set; }
        string DescripcionAduana { get; set; }
        string Contacto { get; set; }
        string Telefono { get; set; }
        /// <summary>
        /// Costos, Seguro and Flete each come as a triple: an amount, a currency text and a
        /// separate PaseDolar decimal. Each part is set independently of the other two.
        /// </summary>
        decimal Costos { get; set; }
        string DivisasCostos { get; set; }
        decimal PaseDolarCostos { get; set; }
        decimal Seguro { get; set; }
        string DivisasSeguro { get; set; }
        decimal PaseDolarSeguro { get; set; }
        decimal Flete { get; set; }
        string DivisaFlete { get; set; }
        decimal PaseDolarFlete { get; set; }
        decimal BaseImponible { get; set; }
        decimal BaseIva { get; set; }
        decimal AjusteIncluir { get; set; }
        decimal AjusteDeducir { get; set; }
        string MedioTransporte { get; set; }
        /// <summary>
        /// FechaArribo, FechaVencimientoForzoso, FechaDeCarga and CantidadContenedores are
        /// nullable, so an unknown value stays distinct from a default; FechaModificacion is not
        /// nullable.
        /// </summary>
        DateTime? FechaArribo { get; set; }
        string Giro { get; set; }
        decimal TipoDeCambio { get; set; }
        DateTime FechaModificacion { get; set; }
        string NroDocTransporte { get; set; }
        string NombreTransporte { get; set; }
        string NroOrdenCompra { get; set; }
        string NroReferencia { get; set; }
        string ComentarioCancelacion { get; set; }
        string VuestraReferencia { get; set; }
        string DatosTransporte { get; set; }
        string RazonSocial { get; set; }
        string ServicioNombre { get; set; }
        string SubRegimen { get; set; }
        string SubRegimenDescripcion { get; set; }
        string Despacho { get; set; }
        string Oficializado { get; set; }
        string Prioridad { get; set; }
        DateTime? FechaVencimientoForzoso { get; set; }
        int? CantidadContenedores { get; set; }
        DateTime? FechaDeCarga { get; set; }        
    }

}
