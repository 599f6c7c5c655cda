/*
 * Builds a fixed list of six state entries in memory, without touching the database. Each entry
 * pairs a display text, Estado, with a key without spaces, CampoEstado. The entries always come in
 * the same order, from Solicitud Información to Intervenida. A new list is built on each call, so
 * a caller changing its copy does not affect later calls.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;
using Privenex.Util;
using Privenex.Util.Log;


namespace Privenex.Zaltano.DAL.DA
{
  public  class EstadosAvisosHistoricosDA
    {
        public List<Privenex.Zaltano.DAL.Entities.EstadosAvisosHistoricos> selectAll()
        {
            // The variable is reused, but a new object is created before each assignment, so the
            // six list entries are distinct instances.
            Privenex.Zaltano.DAL.Entities.EstadosAvisosHistoricos estado;
            List<Privenex.Zaltano.DAL.Entities.EstadosAvisosHistoricos> list= new  List<Privenex.Zaltano.DAL.Entities.EstadosAvisosHistoricos>();

            estado = new Privenex.Zaltano.DAL.Entities.EstadosAvisosHistoricos();
            estado.Estado = "Solicitud Información";
            estado.CampoEstado = "SolicitudInformacion";
            list.Add(estado);

            estado = new Privenex.Zaltano.DAL.Entities.EstadosAvisosHistoricos();
            estado.Estado = "Respuesta Informacion";
            estado.CampoEstado = "RespuestaInformacion";
            list.Add(estado);

            estado = new Privenex.Zaltano.DAL.Entities.EstadosAvisosHistoricos();
            estado.Estado = "Enviada Firma";
            estado.CampoEstado = "EnviadaFirma";
            list.Add(estado);

            estado = new Privenex.Zaltano.DAL.Entities.EstadosAvisosHistoricos();
            estado.Estado = "Recibida Firmada";
            estado.CampoEstado = "RecibidaFirmada";
            list.Add(estado);

            estado = new Privenex.Zaltano.DAL.Entities.EstadosAvisosHistoricos();
            estado.Estado = "Presentada";
            estado.CampoEstado = "Presentada";
            list.Add(estado);

            estado = new Privenex.Zaltano.DAL.Entities.EstadosAvisosHistoricos();
            estado.Estado = "Intervenida";
            estado.CampoEstado = "Intervenida";
            list.Add(estado);


            // The order of the Add calls is the order callers see, so inserting a state means
            // placing it at the intended position.
            return list;
        }
    }
}
