/*
 * Carries search criteria as public fields with no behaviour. Text filters are strings, while the
 * numeric and date filters are nullable so each can be left without a value. listaoperaciones is
 * the only non-string field that is not nullable, so it always holds a number, zero unless set.
 */
using System;
using Privenex.DAO.Seguimiento;
using System.Data.SqlClient;
#pragma warning disable 1591

namespace Privenex.DAO.Seguimiento.DA
{
    public class Search
    {
        public string search;
        public string carpeta;
        public string vuestraReferencia;
        public string referencias;
        public string datosTransporte;
        public string despachante;
        public string mercaderia;
        public string descripcion;
        public string tareasNombre;
        public string tareasDescripcion;
        public string TareasReferencia;
        public string contenedores;
        public decimal? idGrupo;
        public int? codigoEstablecimiento;
        public int? idServicio;
        public DateTime? fechaCreacionInicio;
        public DateTime? fechaCreacionFin;
        public string cliente;
        public int? idSeguimientoTareas;
        public int? finalizada;
        public int? ReporteGenerar;
        public int? tipoFechaId;
        public int listaoperaciones;
        public string tipoDespacho;
        public int? oficializada;
    }
}
