/*
 * Holds one record of strings, nullable dates, nullable counts and nullable decimal quantities,
 * plus creation and modification user and date fields. Each property is a plain get and set over
 * its own private field, with no checks or conversions, so any value, including null, is stored as
 * given.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class DetalleSeguimientoContenedores
    {
        /// <summary>
        /// Id is the only value-type member that is not nullable, so an unset instance reports 0
        /// rather than null.
        /// </summary>
        private Int32 _id;

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// String members start as null, not empty, until they are assigned.
        /// </summary>
        private String _nroContenedor;

        public String NroContenedor
        {
            get { return _nroContenedor; }
            set { _nroContenedor = value; }
        }
        /// <summary>
        /// Every date member is nullable, so a new instance has all of them null until set.
        /// </summary>
        private DateTime? _FechaCreacion;

        public DateTime? FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }
        /// <summary>
        /// The creation and modification user ids are nullable, like the dates next to them, and
        /// nothing here links a user id to its date.
        /// </summary>
        private Int32? _UsuarioIdCreacion;

        public Int32? UsuarioIdCreacion
        {
            get { return _UsuarioIdCreacion; }
            set { _UsuarioIdCreacion = value; }
        }
        private DateTime? _FechaModificacion;

        public DateTime? FechaModificacion
        {
            get { return _FechaModificacion; }
            set { _FechaModificacion = value; }
        }
        private Int32? _UsuarioIdModificacion;

        public Int32? UsuarioIdModificacion
        {
            get { return _UsuarioIdModificacion; }
            set { _UsuarioIdModificacion = value; }
        }
        private Int32? _grupoId;

        public Int32? GrupoId
        {
            get { return _grupoId; }
            set { _grupoId = value; }
        }
        private String _nroPrecinto;

        public String NroPrecinto
        {
            get { return _nroPrecinto; }
            set { _nroPrecinto = value; }
        }
        private String _tipoContenedor;

        public String TipoContenedor
        {
            get { return _tipoContenedor; }
            set { _tipoContenedor = value; }
        }
        private String _Mercaderia;

        public String Mercaderia
        {
            get { return _Mercaderia; }
            set { _Mercaderia = value; }
        }
        private DateTime? _fechaSalida;

        public DateTime? FechaSalida
        {
            get { return _fechaSalida; }
            set { _fechaSalida = value; }
        }
        private DateTime? _fechaDevolucion;

        public DateTime? FechaDevolucion
        {
            get { return _fechaDevolucion; }
            set { _fechaDevolucion = value; }
        }
        private DateTime? _fechaEntrega;

        public DateTime? FechaEntrega
        {
            get { return _fechaEntrega; }
            set { _fechaEntrega = value; }
        }
        /// <summary>
        /// CantidadPallets is a whole-number count, while Unidades and PesoBruto below are Decimal,
        /// so those two can hold fractional amounts.
        /// </summary>
        private Int32? _cantidadPallets;

        public Int32? CantidadPallets
        {
            get { return _cantidadPallets; }
            set { _cantidadPallets = value; }
        }
        private Decimal? _unidades;

        public Decimal? Unidades
        {
            get { return _unidades; }
            set { _unidades = value; }
        }
        private Decimal? _pesoBruto;

        public Decimal? PesoBruto
        {
            get { return _pesoBruto; }
            set { _pesoBruto = value; }
        }
        private String _puertoDescarga;

        public String PuertoDescarga
        {
            get { return _puertoDescarga; }
            set { _puertoDescarga = value; }
        }
        private String _observaciones;

        public String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        private String _NroBooking;

        public String NroBooking
        {
            get { return _NroBooking; }
            set { _NroBooking = value; }
        }
        private String _consignatario;

        public String Consignatario
        {
            get { return _consignatario; }
            set { _consignatario = value; }
        }
        private String _marcas;

        public String Marcas
        {
            get { return _marcas; }
            set { _marcas = value; }
        }
        private DateTime? _fechaEntregaReal;

        public DateTime? FechaEntregaReal
        {
            get { return _fechaEntregaReal; }
            set { _fechaEntregaReal = value; }
        }
        private DateTime? _FechaCarga;

        public DateTime? FechaCarga
        {
            get { return _FechaCarga; }
            set { _FechaCarga = value; }
        }
    }
}
