/*
 * Declares the contract for a task linked to a folder through Carpeta, IdSeguimiento and
 * IdSeguimientoTareas. It carries scheduling dates and day counts, audit fields and many integer
 * switches. Extending IComparable<ITareas> lets implementations be ordered, for instance by
 * List.Sort, using whatever comparison each implementation defines.
 */
using System;
using System.Data.Common;
using Privenex.DAO.Seguimiento.DA;
using Privenex.Persistence.Connection;

namespace Privenex.DAO.Seguimiento
{
    public interface ITareas : IComparable<ITareas>
    {
        int Id { get; set; }
        string Carpeta { get; set; }
        int IdSeguimiento { get; set; }
        int IdSeguimientoTareas { get; set; }
        int IdEstado { get; set; }
        string Nombre { get; set; }
        string Descripcion { get; set; }
        DateTime FechaCreacion { get; set; }
        /// <summary>
        /// Start, end and finished dates are nullable, so a task can exist without them.
        /// FechaCreacion, FechaPospuesto and FechaModificacion always carry a value.
        /// </summary>
        DateTime? FechaInicio { get; set; }
        int PlazoDiasHabiles { get; set; }
        DateTime? FechaFin { get; set; }
        /// <summary>
        /// Finalizado, Pospuesto, Descartar and the other switches below are ints rather than
        /// bools, so implementations decide which values mean on.
        /// </summary>
        int Finalizado { get; set; }
        DateTime? FechaFinalizado { get; set; }
        int Pospuesto { get; set; }
        DateTime FechaPospuesto { get; set; }
        int Descartar { get; set; }
        int IDTipoTarea { get; set; }
        decimal UsuarioIdCreacion { get; set; }
        DateTime FechaModificacion { get; set; }
        decimal UsuarioIdModificacion { get; set; }
        decimal GrupoId { get; set; }
        string Referencia { get; set; }
        int AlertaVencimiento { get; set; }
        int Reportar { get; set; }
        int EnviaMail { get; set; }
        int ConVencimiento { get; set; }
        int Baja { get; set; }
        int Orden { get; set; }
        int IngresarFechaFinalizado { get; set; }
        int EnviarDatosContables { get; set; }
        int GuardarTipoDocumento { get; set; }
        int IdTipoDocumento { get; set; }
        int RegistrarEstadoOperacion { get; set; }
        int NotificacionInterna { get; set; }
        int IdServicio { get; set; }
        int Sistemas { get; set; }
        int ContarDesdeOficializacion { get; set; }
        int MinutosDuracion { get; set; }
        string HoraInicio { get; set; }
        int PlazoDias { get; set; }
        int CantDiasParaInicio { get; set; }
        int AlertaVencimientoXEmail { get; set; }
        int SendMail { get; set; }
        int SendMailSummary { get; set; }
        int Booleana { get; set; }
        int ResultadoBoolean { get; set; }
    }
}
