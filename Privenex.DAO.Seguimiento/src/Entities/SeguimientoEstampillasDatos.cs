/*
 * Carries one row of tracking data keyed by ID and Despacho: six nullable dates and four int
 * flags, exposed through get/set properties over private fields with no logic. A date that is
 * never set stays null rather than taking a default DateTime, while Urgente and the three
 * SendMailAlerta values start at 0. Nothing here checks or relates the values to each other.
 */
using System;


namespace Privenex.DAO.Seguimiento.Entities
{
    public class SeguimientoEstampillasDatos
    {
        private int _ID = 0;
        private string _Despacho = null;
        /// <summary>
        /// Nullable, so a step with no date is stored as null instead of DateTime.MinValue; the
        /// same holds for every DateTime? field below.
        /// </summary>
        private DateTime? _FechaLiberacionPlaza = null;
        private DateTime? _FechaSolicitud = null;
        private DateTime? _FechaDeRetiro = null;
        private DateTime? _FechaSolicitudFinalizacion = null;
        /// <summary>
        /// Stored as int, not bool, so any integer passes through unchanged; 0 is what a new
        /// instance carries until it is assigned.
        /// </summary>
        private int _Urgente = 0;
        private DateTime? _FechaDeFinalizacion = null;
        /// <summary>
        /// One flag per mail alert, each starting at 0 and set independently of the others and of
        /// the dates.
        /// </summary>
        private int _SendMailAlertaNuevaGarantia = 0;
        private int _SendMailAlertaSolicitudEstampilla = 0;
        private int _SendMailAlertaFinalizacion = 0;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string  Despacho
        {
            get { return _Despacho; }
            set { _Despacho = value; }
        }

        public DateTime?  FechaLiberacionPlaza
        {
            get { return _FechaLiberacionPlaza; }
            set { _FechaLiberacionPlaza = value; }
        }

        public DateTime? FechaDeRetiro
        {
            get { return _FechaDeRetiro; }
            set { _FechaDeRetiro = value; }
        }

        public DateTime? FechaDeFinalizacion
        {
            get { return _FechaDeFinalizacion; }
            set { _FechaDeFinalizacion = value; }
        }

        public DateTime? FechaSolicitud
        {
            get { return _FechaSolicitud; }
            set { _FechaSolicitud = value; }
        }

        public DateTime? FechaSolicitudFinalizacion
        {
            get { return _FechaSolicitudFinalizacion; }
            set { _FechaSolicitudFinalizacion = value; }
        }

        public int Urgente
        {
            get { return _Urgente; }
            set { _Urgente = value; }
        }

        public int SendMailAlertaNuevaGarantia
        {
            get { return _SendMailAlertaNuevaGarantia; }
            set { _SendMailAlertaNuevaGarantia = value; }
        }

        public int SendMailAlertaSolicitudEstampilla
        {
            get { return _SendMailAlertaSolicitudEstampilla; }
            set { _SendMailAlertaSolicitudEstampilla = value; }
        }

        public int SendMailAlertaFinalizacion
        {
            get { return _SendMailAlertaFinalizacion; }
            set { _SendMailAlertaFinalizacion = value; }
        }

 

    }
}
