/*
 * Computes budget subtotals and totals in pesos and dollars, wraps task records for display and
 * sorting, loads pending officialized dispatches from a stored procedure, and mails due-task
 * notices. PresupuestoBO is a set of stateless sums over concept and liquidation lists, with one
 * overload per list family. AgendaBO delegates most of its properties to an ITareas record, which
 * must first be attached through AgendaDTO. Emailer reads its schedule from
 * ParametrosDA.Parametro, queries and updates tasks through SeguimientoTareasDA, sends through
 * MailPresupuestoAdapter and stores each send result through the log DA. A static day field makes
 * the summary mail go out at most once per calendar day.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Factory;
using TalsaNia.Dao;

namespace Privenex.BO.Seguimiento
{
    /// <summary>
    /// Each method has an overload for SeguimientoPresu lists and one for MailPresupuesto lists,
    /// and both handle concepts the same way. A null list adds nothing rather than throwing.
    /// </summary>
    public static class PresupuestoBO
    {
        /// <summary>
        /// Adds only the ValorP of each concept, so a null or empty list gives 0. For concepts with
        /// ValorP 100 and 250 the result is 350.
        /// </summary>
        public static decimal GetSubTotalPesos(List<SeguimientoPresuConceptos> _presupuestoconceptos)
        {
            decimal total = 0;
            if (_presupuestoconceptos != null)
            {
                foreach (SeguimientoPresuConceptos c in _presupuestoconceptos)
                {
                    total = total + c.ValorP;
                }
            }
            return total;
        }

        /// <summary>
        /// Same peso-only sum as the overload above, over MailPresupuestoConceptos. ValorD is
        /// ignored here as well.
        /// </summary>
        public static decimal GetSubTotalPesos(List<MailPresupuestoConceptos> _presupuestoconceptos)
        {
            decimal total = 0;
            if (_presupuestoconceptos != null)
            {
                foreach (MailPresupuestoConceptos c in _presupuestoconceptos)
                {
                    total = total + c.ValorP;
                }
            }
            return total;
        }


        /// <summary>
        /// Dollar subtotal: sums every concept's ValorD, then applies each liquidation Value in
        /// dollars with no conversion. Either list may be null and is then skipped.
        /// </summary>
        public static decimal GetSubTotalDolar(List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion)
        {
            decimal total = 0;

            if (_presupuestoconceptos != null)
            {
                foreach (SeguimientoPresuConceptos c in _presupuestoconceptos)
                {
                    total = total + c.ValorD;
                }
            }


            if (_presupuestoliquidacion != null)
            {
                foreach (SeguimientoPresuLiquidacion l in _presupuestoliquidacion)
                {
                    // Type "C" subtracts and any other type, null included, adds. For example,
                    // concepts 100 and 50 with liquidations of type A = 20 and C = 30 give 100 +
                    // 50 + 20 - 30 = 140.
                    if (l.TipoLiquidacion != "C")
                        total = total + l.Value;
                    else
                        total = total - l.Value;
                }
            }


            return total;
        }

        /// <summary>
        /// Mail variant of the dollar subtotal, with the same concept sum.
        /// </summary>
        public static decimal GetSubTotalDolar(List<MailPresupuestoConceptos> _presupuestoconceptos, List<MailPresupuestoLiquidacion> _presupuestoliquidacion)
        {
            decimal total = 0;

            if (_presupuestoconceptos != null)
            {
                foreach (MailPresupuestoConceptos c in _presupuestoconceptos)
                {
                    total = total + c.ValorD;
                }
            }


            if (_presupuestoliquidacion != null)
            {
                // Each liquidation Value is added with no type check, unlike the
                // SeguimientoPresuLiquidacion overload, where type "C" subtracts.
                foreach (MailPresupuestoLiquidacion l in _presupuestoliquidacion)
                {                   
                        total = total + l.Value;                  
                }
            }


            return total;
        }



        /// <summary>
        /// Peso total: each concept adds its peso value plus its dollar value converted at one of
        /// two rates. Each liquidation is converted at tipoCampioDolar alone. Null lists contribute
        /// nothing.
        /// </summary>
        public static decimal GetTotalPesos(List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion, decimal tipoCampioDolar,decimal tipoCampioDolar2)
        {
            decimal total = 0;

            if (_presupuestoconceptos != null)
            {
                foreach (SeguimientoPresuConceptos c in _presupuestoconceptos)
                {                                       
                    // IdTipoDeCambio 1 selects tipoCampioDolar and any other id selects
                    // tipoCampioDolar2. With ValorP 100, ValorD 10, tipoCampioDolar 350 and
                    // tipoCampioDolar2 360, id 1 adds 100 + 3500 = 3600 and id 2 adds 100 + 3600 =
                    // 3700.
                    if (c.IdTipoDeCambio == 1)
                        total = total + c.ValorP + (c.ValorD * tipoCampioDolar);
                    else
                        total = total + c.ValorP + (c.ValorD * tipoCampioDolar2);
                    
                }
            }


            if (_presupuestoliquidacion != null)
            {
                foreach (SeguimientoPresuLiquidacion l in _presupuestoliquidacion)
                {
                    // Liquidations always use tipoCampioDolar, whatever the concepts' rate ids. At
                    // rate 350, a "C" liquidation of 2 subtracts 700 and a liquidation of any
                    // other type adds 700.
                    if (l.TipoLiquidacion != "C")
                    {

                        total = total + (l.Value * tipoCampioDolar);



                    }
                    else
                    {
                        total = total - (l.Value * tipoCampioDolar);
                       
                    }
                }
            }

            return total;
        }

        /// <summary>
        /// Mail variant: concepts are converted the same way, but each liquidation is only ever
        /// added after conversion at tipoCampioDolar.
        /// </summary>
        public static decimal GetTotalPesos(List<MailPresupuestoConceptos> _presupuestoconceptos, List<MailPresupuestoLiquidacion> _presupuestoliquidacion, decimal tipoCampioDolar, decimal tipoCampioDolar2)
        {
            decimal total = 0;

            if (_presupuestoconceptos != null)
            {
                foreach (MailPresupuestoConceptos c in _presupuestoconceptos)
                {
                    if (c.IdTipoDeCambio == 1)
                        total = total + c.ValorP + (c.ValorD * tipoCampioDolar);
                    else
                        total = total + c.ValorP + (c.ValorD * tipoCampioDolar2);

                }
            }


            if (_presupuestoliquidacion != null)
            {
                foreach (MailPresupuestoLiquidacion l in _presupuestoliquidacion)
                {                    
                        total = total + (l.Value * tipoCampioDolar);


                }
            }

            return total;
        }

    }



    /// <summary>
    /// Wraps one ITareas record together with related lookups: seguimiento, users, service, color
    /// and task type. Most properties read or write straight through to the record, so AgendaDTO
    /// must be set before they, DiasAlVencimiento, getVenceEn, ToString or CompareTo are used.
    /// </summary>
    public class AgendaBO : IComparable
    {
        /// <summary>
        /// The wrapped task record. It is set only through the write-only AgendaDTO property, and
        /// every delegating property dereferences it.
        /// </summary>
        internal ITareas _agenda;
        SeguimientoEstado1 _seguimiento;
        Usuarios _usuarioCreacion;
        Usuarios _usuarioModificacion;
        Servicios _servicio;
        private AgendaColor _agendaColor;
        private TipoTarea _tipoTarea;

        /// <summary>
        /// Gives non-generic sorts, and List&lt;AgendaBO&gt;.Sort with the default comparer, an
        /// ascending order by task Id. A null argument matches neither type, so it also ends in the
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Another AgendaBO or a SeguimientoTareas is compared by task Id; anything else
            // throws ArgumentException.
            if (obj is AgendaBO)
            {
                return this._agenda.Id.CompareTo(((AgendaBO)obj)._agenda.Id);
            }
            if (obj is SeguimientoTareas)
            {
                SeguimientoTareas Agenda = (SeguimientoTareas)obj;
                return this._agenda.Id.CompareTo(Agenda.Id);
            }
            throw new ArgumentException("object is not a Temperature");

        }

        public SeguimientoEstado1 Seguimiento
        {
            set { _seguimiento = value; }
            get { return _seguimiento; }
        }

        public Usuarios UsuarioCreacion
        {
            set { _usuarioCreacion = value; }
            get { return _usuarioCreacion; }
        }

        public Usuarios UsuarioModificacion
        {
            set { _usuarioModificacion = value; }
            get { return _usuarioModificacion; }
        }

        public Servicios Servicio
        {
            set { _servicio = value; }
            get { return _servicio; }
        }


        /// <summary>
        /// Requires Servicio to be set, because there is no null fallback like the one in Cliente.
        /// </summary>
        public string Operacion
        {
            get
            {
                return this.Servicio.Nombre;
            }
        }

        /// <summary>
        /// Retorna el usuario que modifico
        /// </summary>
        public string ModificadoPor
        {
            // Requires UsuarioModificacion to be set. Unlike Cliente, it does not return null when
            // the related object is missing.
            get
            {
                return this.UsuarioModificacion.UsuarioNombre;
            }

        }

        /// <summary>
        /// Retorna el usuario que creo
        /// </summary>
        public string CreadoPor
        {
            // Requires UsuarioCreacion to be set, in the same way as ModificadoPor.
            get
            {
                return this.UsuarioCreacion.UsuarioNombre;
            }
        }
        /// <summary>
        /// Retorna el id usuario  creacion
        /// </summary>
        public decimal UsuarioIdCreacion
        {
            get
            {
                return _agenda.UsuarioIdCreacion;
            }
        }

        public string Cliente
        {
            get
            {
                // Returns null rather than throwing when no seguimiento is attached.
                if (this.Seguimiento != null)
                {
                    return this.Seguimiento.Cliente;
                }
                return null;
            }
        }


        public string  Carpeta
        {
            get
            {
                return _agenda.Carpeta;
            }
            set
            {
                _agenda.Carpeta = value;
            }
        }

        /// <summary>
        /// Retorna el id de la agenda
        /// </summary>
        public int Id
        {
            get
            {
                return _agenda.Id;
            }
        }

        /// <summary>
        /// Retorna el id del seguimiento
        /// </summary>
        public int IdSeguimiento
        {
            get
            {
                return _agenda.IdSeguimiento;
            }
        }

        /// <summary>
        /// Retorna el id del seguimiento tareas
        /// </summary>
        public int IdSeguimientoTareas
        {
            get
            {
                return _agenda.IdSeguimientoTareas;
            }
        }

        /// <summary>
        /// Retorna el id del estado
        /// </summary>
        public int IdEstado
        {
            get
            {
                return _agenda.IdEstado;
            }
        }

        /// <summary>
        /// Retorna el nombre
        /// </summary>
        public string Nombre
        {
            get
            {
                return _agenda.Nombre;
            }
        }

        /// <summary>
        /// Retorna la descripcion
        /// </summary>
        public string Descripcion
        {
            get
            {
                return _agenda.Descripcion;
            }
        }

        /// <summary>
        /// Retorna la fecha de creacion
        /// </summary>
        public DateTime FechaCreacion
        {
            get
            {
                return _agenda.FechaCreacion;
            }
        }

        /// <summary>
        /// Retorna la fecha de inicio
        /// </summary>
        public DateTime? FechaInicio
        {
            get
            {
                return _agenda.FechaInicio;
            }
        }

        /// <summary>
        /// Retorna la fecha de fin
        /// </summary>
        public DateTime? FechaFin
        {
            get
            {
                return _agenda.FechaFin;
            }
        }

        /// <summary>
        /// Retorna true o false
        /// </summary>
        public int Finalizado
        {
            get
            {
                return _agenda.Finalizado;
            }

            set
            {
                _agenda.Finalizado = value;
            }
        }

        /// <summary>
        /// Retorna true o false
        /// </summary>
        public int Pospuesto
        {
            get
            {
                return _agenda.Pospuesto;
            }

            set
            {
                _agenda.Pospuesto = value;
            }
        }

        /// <summary>
        /// Retorna la fecha de posposicionamiento
        /// </summary>
        public DateTime FechaPospuesto
        {
            get
            {
                return _agenda.FechaPospuesto;
            }

            set
            {
                _agenda.FechaPospuesto = value;
            }
        }

        /// <summary>
        /// Retorna true o false
        /// </summary>
        public int Descartar
        {
            get
            {
                return _agenda.Descartar;
            }

            set
            {
                _agenda.Descartar = value;
            }
        }

        public int IDTipoTarea
        {
            get
            { return _agenda.IDTipoTarea; }
        }

        /// <summary>
        /// Retorna la fecha de modificacion
        /// </summary>
        public DateTime FechaModificacion
        {
            get
            {
                return _agenda.FechaModificacion;
            }

            set
            {
                _agenda.FechaModificacion = value;
            }
        }

        /// <summary>
        /// Retorna el id del usuario de modificacion
        /// </summary>
        public decimal UsuarioIdModificacion
        {
            get
            {
                return _agenda.UsuarioIdModificacion;
            }

            set
            {
                _agenda.UsuarioIdModificacion = value;
            }
        }


        /// <summary>
        /// Seteo la agendaDTO
        /// </summary>
        public ITareas AgendaDTO
        {
            // Write-only, and the only way to attach the record. Assigning a new record changes
            // what every delegating property returns from then on.
            set
            {
                _agenda = value;
            }
        }

        /// <summary>
        /// Retorna la agenda color BO
        /// </summary>
        public AgendaColor AgendaColor
        {
            get { return _agendaColor; }
            set { _agendaColor = value; }
        }


        public TipoTarea TipoTarea
        {
            get { return _tipoTarea; }
            set { _tipoTarea = value; }
        }

        /// <summary>
        /// Gives the whole days from now to FechaFin, truncated toward zero by TimeSpan.Days. A
        /// task due in 2 days 20 hours gives 2, and one overdue by 3 days 4 hours gives -3. Returns
        /// -1 when ConVencimiento is not 1 or FechaFin has no value.
        /// </summary>
        public int DiasAlVencimiento()
        {
            if (_agenda.ConVencimiento == 1)
            {
                DateTime _fechaActual = DateTime.Now;
                if (_agenda.FechaFin.HasValue)
                {
                    TimeSpan _diasalvencimiento = _agenda.FechaFin.Value - _fechaActual;
                    return _diasalvencimiento.Days;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }


        /// <summary>
        ///  Referencia
        /// </summary>
        public string Referencia
        {
            get
            {
                return _agenda.Referencia;
            }

            set
            {
                _agenda.Referencia = value;
            }
        }

        /// <summary>
        //  Alerta de Vencimiento
        /// </summary>
        public int AlertaVencimiento
        {
            get
            {
                return _agenda.AlertaVencimiento;
            }
            set
            {
                _agenda.AlertaVencimiento = value;
            }
        }

        /// <summary>
        //  reportar en informe de gestion
        /// </summary>
        public int Reportar
        {
            get
            {
                return _agenda.Reportar;
            }
            set
            {
                _agenda.Reportar = value;
            }
        }

        /// <summary>
        //  Envia Mail cuando se vence
        /// </summary>
        public int EnviaMail
        {
            get
            {
                return _agenda.EnviaMail;
            }
            set
            {
                _agenda.EnviaMail = value;
            }
        }

        /// <summary>
        /// Tiene vto
        /// </summary>
        public int ConVencimiento
        {
            get
            {
                return _agenda.ConVencimiento;
            }
            set
            {
                _agenda.ConVencimiento = value;
            }
        }

        /// <summary>
        /// Retorna la diferencia entre la fecha de vencimiento y la fecha actual del sistema
        /// </summary>        
        public string getVenceEn()
        {
            string retorno = "";

            // Only overdue tasks produce text, and a due date still ahead yields an empty string.
            // When ConVencimiento is 1, FechaFin must hold a value, since .Value is read directly.
            if (_agenda.ConVencimiento == 1)
            {
                int cantidad;
                // Checks go from days to hours to minutes, and a smaller unit is reached only when
                // the larger one is 0. Overdue by 1 day 6 hours gives Days -1 and "1 días
                // atrasados". Overdue by 5 hours gives Days 0, Hours -5 and "5 horas atrasadas".
                // Overdue by 40 minutes gives "40 minutos atrasados". Overdue by under a minute
                // returns an empty string.
                TimeSpan _diasalvencimiento = _agenda.FechaFin.Value - DateTime.Now;
                if (_diasalvencimiento.Days < 0)
                {
                    cantidad = _diasalvencimiento.Days * (-1);
                    retorno = cantidad + " días atrasados";
                }
                else
                {
                    if (_diasalvencimiento.Hours < 0)
                    {
                        cantidad = _diasalvencimiento.Hours * (-1);
                        retorno = cantidad + " horas atrasadas";
                    }
                    else
                    {
                        if (_diasalvencimiento.Minutes < 0)
                        {
                            cantidad = _diasalvencimiento.Minutes * (-1);
                            retorno = cantidad + " minutos atrasados";
                        }
                    }

                }

                return retorno;

            }

            else
            {
                // Any ConVencimiento value other than 1 counts as having no due date.
                return "Sin Vencimiento";
            }

        }

        public override string ToString()
        {
            // The text form is the task name alone.
            return (_agenda.Nombre);
        }


    }
}
namespace Privenex.BO.Seguimiento.SetOficializacion
{
    /// <summary>
    /// Reads the rows returned by the stored procedure
    /// BO_GetDespachosOficializadosPendientesAsociar into OficializacionesPendientes objects, one
    /// per row, in the order the reader yields them.
    /// </summary>
    public static class OficializacionesProcesoRetBO
    {
        public static List<OficializacionesPendientes> GetDespachosOficializadosPendientesAsociar()
        {
            try
            {
                SqlDataReader dr = null;
                List<OficializacionesPendientes> lst = new List<OficializacionesPendientes>();
                OficializacionesPendientes _item = null;
                // Every value is copied into plain objects before the connection and command are
                // disposed, so the returned list needs no open connection.
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "BO_GetDespachosOficializadosPendientesAsociar";
                        // Timeout in seconds, raised from the SqlCommand default of 30 to 100.
                        cmd.CommandTimeout = 100;
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            _item = new OficializacionesPendientes();
                            // Convert.ToInt32 and Convert.ToDateTime throw on a DBNull column,
                            // which ends the whole call in the catch. String columns go through
                            // ToString, so DBNull becomes an empty string.
                            _item.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                            _item.Carpeta = dr["Carpeta"].ToString();
                            _item.NumeroDespacho = dr["Despacho"].ToString();
                            _item.VuestraReferencia = dr["VuestraReferencia"].ToString();
                            _item.CuitDespachante = dr["CUIT_DESPACHANTE"].ToString();
                            _item.CuitImpoExpo = dr["CUIT_IMPO_EXPO"].ToString();
                            _item.FechaOficializacion = Convert.ToDateTime(dr["FECHA_OFICIALIZACION"]);
                            _item.TipoImpoExpo = dr["TIPO_IMPO_EXPO"].ToString();
                            _item.CarpetaBase = dr["CarpetaBase"].ToString();
                            lst.Add(_item);
                        }

                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Error("UtilSeguimiento->CambiarNombreCarpetaByIdSeguimiento" + ex.Message);
                // Any failure, whether a connection error or a single unconvertible row, returns
                // null instead of a partial list. Callers must therefore tell null, meaning an
                // error, from an empty list, meaning no rows.
                return null;
            }
        }



    }

    /// <summary>
    /// Plain data holder filled row by row by the loader above, where the column-to-field mapping
    /// lives. For example, column Despacho fills NumeroDespacho.
    /// </summary>
    public class OficializacionesPendientes
    {
        public int IdSeguimiento = 0;
        public string Carpeta;
        /// <summary>
        /// Nullable with a null default, yet the loader always assigns a converted date or fails.
        /// </summary>
        public DateTime? FechaOficializacion = null;
        public string NumeroDespacho;
        public string VuestraReferencia;
        public string CuitDespachante;
        public string CuitImpoExpo;
        public string TipoImpoExpo;
        public string CarpetaBase;
    }
}



namespace Privenex.BO.Seguimiento
{
    /// <summary>
    /// doSend mails each selected task separately, and doSendResumen builds one HTML table of tasks
    /// at a configured weekday and time. Both methods log and swallow every exception, so a failure
    /// never reaches the caller.
    /// </summary>
    public class Emailer
    {

        /// <summary>
        /// Day of the month of the last summary send, shared by every Emailer instance because it
        /// is static. -1 matches no real day, so the first qualifying call sends. It is kept only
        /// in memory, so a process restart clears it.
        /// </summary>
        private static int dia = -1;

        /// <summary>
        /// Treats the mask as one bit per weekday, with the bit 2 raised to the DayOfWeek value
        /// (Sunday 0 through Saturday 6). With mask 62, meaning bits for Monday to Friday
        /// (2+4+8+16+32), a Wednesday gives bit 8 and true, while a Sunday gives bit 1 and false.
        /// </summary>
        private bool isTodaySelected(int resumeDiasDeLaSemana)
        {
            int tempVal = (int)DateTime.Now.DayOfWeek;
            int diaDeLasemanaIntoInt = (int)Math.Pow(2, tempVal);
            return (resumeDiasDeLaSemana & diaDeLasemanaIntoInt) == diaDeLasemanaIntoInt;
        }

        public void doSendResumen()
        {

            try
            {
                ParametrosDA.ReloadParamentros();

                // Both switches must equal 1. Any other value skips the summary, and only the
                // finally log runs.
                if (ParametrosDA.Parametro.UsarTareaSvcVencimiento == 1 && ParametrosDA.Parametro.SendAlertaResumenMails == 1)
                {

                    if (this.isTodaySelected(ParametrosDA.Parametro.ResumenDiasDeLaSemana))
                    {

                        // ResumenHoras is read as hour:minute text. Without a ':' the [1] index
                        // throws, and the catch logs the exception.
                        if (ParametrosDA.Parametro.ResumenHoras != null)
                        {

                            int hora = DateTime.Now.Hour;
                            int minuto = Convert.ToInt32(ParametrosDA.Parametro.ResumenHoras.Split(':')[1]);

                            // Fires only when the current hour matches the hour part of
                            // ResumenHoras and the configured minute has come, once per calendar
                            // day. With "9:30" or "09:30" it sends on the first call from 9:30 to
                            // 9:59.
                            if (hora == Convert.ToInt32(ParametrosDA.Parametro.ResumenHoras.Split(':')[0]) && (minuto <= DateTime.Now.Minute && DateTime.Now.Day != dia))
                            {
                                // The day is recorded before the query and the send, so an
                                // exception later in this call still blocks further summaries
                                // until the day of the month changes.
                                dia = DateTime.Now.Day;
                                Util.Log.MyLog.getLog().Debug("INI Emailer.doSendResumen()");
                                List<ITareas> lstTask = SeguimientoTareasDA.SelectVencidasResumenXEmail(null);
                                string mensajeMail = "";
                                mensajeMail = "<html><body>";
                                mensajeMail += "<table><tr>  " +
                                                                "<td><strong>Carpeta</strong></td>  " +
                                                                "<td><strong>Tarea</strong></td>  " +
                                                                "<td><strong>Fecha Límite</strong></td><td><strong>observaciones</strong></td><td><strong>Referencia</strong></td></tr>  " +
                                                                "";

                                // Each task is marked SendMailSummary = 1 and saved while the body
                                // is built, before the mail goes out, so the marks stay even if
                                // sending or logging then fails. Each task also needs a FechaFin,
                                // because .Value is read directly.
                                foreach (ITareas item in lstTask)
                                {
                                    Util.Log.MyLog.getLog().Debug("Lista de Tareas");                                    
                                    mensajeMail += "<tr>" +
                                                          "<td>" + item.Carpeta + "</td>" +
                                                           "<td>" + item.Nombre + "</td>" +
                                                          "<td>" + item.FechaFin.Value.Date + "&nbsp;&nbsp;&nbsp;&nbsp;" + item.FechaFin.Value.TimeOfDay + "</td> <td>  " +
                                                                item.Descripcion + "</td> <td>  " +
                                                                item.Referencia + "</td></tr>";
                                    item.SendMailSummary = 1;
                                    Util.Log.MyLog.getLog().Debug("SendMailSummary = 1");
                                    SeguimientoTareasDA.SeguimientoTareasUpDate(item);
                                }

                                mensajeMail += "</table></body></html>";
                                // Sends the table as one mail and logs the result even when no
                                // tasks came back, in which case the table holds only its header
                                // row.
                                LogSendMailTarea logSendMail = MailPresupuestoAdapter.sendMailResumenDeTareaNotificacionVencimiento(mensajeMail, true);
                                SqlFactoryDA.getLogSendMailTareaDA().insert(logSendMail);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Debug(ex.ToString());
            }
            finally
            {
                Util.Log.MyLog.getLog().Debug("Fin Emailer.doSendResumen()");
            }
        }




        /// <summary>
        /// Sends one notification per task returned by SelectVencidasXEmail and stores every send
        /// result in the mail log.
        /// </summary>
        public void doSend()
        {
            try
            {
                Util.Log.MyLog.getLog().Debug("INI Emailer.doSend()");

                List<ITareas> lstTask = SeguimientoTareasDA.SelectVencidasXEmail();
                Util.Log.MyLog.getLog().Debug("cANTIDAD: " + lstTask.Count);
                // An exception on one task ends the loop, and the tasks after it are not processed
                // in this call.
                foreach (ITareas item in lstTask)
                {
                    Util.Log.MyLog.getLog().Debug("Lista de Tareas");
                    Util.Log.MyLog.getLog().Debug(item.Carpeta + " - id: " + item.Id);
                    LogSendMailTarea logSendMail = MailPresupuestoAdapter.sendMailTareaNotificacionVencimiento(item, true);

                    // Only CodError 0 marks the task SendMail = 1 and saves it, so a failed send
                    // leaves the task unmarked. The log insert below runs in either case.
                    if (logSendMail.CodError == 0)
                    {
                        item.SendMail = 1;
                        Util.Log.MyLog.getLog().Debug("SendMail = 1");
                        SeguimientoTareasDA.SeguimientoTareasUpDate(item);
                    }
                    SqlFactoryDA.getLogSendMailTareaDA().insert(logSendMail);
                }
            }
            catch (Exception ex)
            {
                Util.Log.MyLog.getLog().Debug(ex.ToString());
            }
            finally
            {
                Util.Log.MyLog.getLog().Debug("Fin Emailer.doSend()");
            }
        }
    }

    /// <summary>
    /// Holds no state or behavior beyond its empty constructor.
    /// </summary>
    public class SeguimientoBO
    {
        public SeguimientoBO()
        {


        }
    }
}
