/*
 * Holds one person's record as a plain mutable object: each private field has an initial value and
 * a public property that reads and writes it without checks. Integer fields start at 0, strings at
 * null, and both dates at the moment the instance is constructed.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Filled by setting properties one at a time; any property left unset keeps the initial value
    /// on its field.
    /// </summary>
    public class Personas
    {
        private int _Id = 0;
        public int Id
        {
            get { return this._Id; }
            set { this._Id = value; }
        }

        private string _Nombre = null;
        public string Nombre
        {
            get { return this._Nombre; }
            set { this._Nombre = value; }
        }
        private string _Apellido = null;
        public string Apellido
        {
            get { return this._Apellido; }
            set { this._Apellido = value; }
        }
        private string _Domicilio = null;
        public string Domicilio
        {
            get { return this._Domicilio; }
            set { this._Domicilio = value; }
        }
        private string _Localidad = null;
        public string Localidad
        {
            get { return this._Localidad; }
            set { this._Localidad = value; }
        }
        private string _CodigoPostal = null;
        public string CodigoPostal
        {
            get { return this._CodigoPostal; }
            set { this._CodigoPostal = value; }
        }
        /// <summary>
        /// Email and EmailContacto are separate fields; setting one never changes the other.
        /// </summary>
        private string _Email = null;
        public string Email
        {
            get { return this._Email; }
            set { this._Email = value; }
        }
        private int _IdCondicionIva = 0;
        public int IdCondicionIva
        {
            get { return this._IdCondicionIva; }
            set { this._IdCondicionIva = value; }
        }
        private string _Contacto = null;
        public string Contacto
        {
            get { return this._Contacto; }
            set { this._Contacto = value; }
        }
        private string _EmailContacto = null;
        public string EmailContacto
        {
            get { return this._EmailContacto; }
            set { this._EmailContacto = value; }
        }
        /// <summary>
        /// Kept as a string exactly as assigned, with no format or length check.
        /// </summary>
        private string _Cuit = null;
        public string Cuit
        {
            get { return this._Cuit; }
            set { this._Cuit = value; }
        }
        private string _Telefonos = null;
        public string Telefonos
        {
            get { return this._Telefonos; }
            set { this._Telefonos = value; }
        }
        /// <summary>
        /// Starts at construction time, not at an empty date, so an unset value cannot be told
        /// apart from a real date equal to that moment.
        /// </summary>
        private DateTime _InicioActividades = DateTime.Now;
        public DateTime InicioActividades
        {
            get { return this._InicioActividades; }
            set { this._InicioActividades = value; }
        }
        private DateTime _FechaCreacion = DateTime.Now;
        public DateTime FechaCreacion
        {
            get { return this._FechaCreacion; }
            set { this._FechaCreacion = value; }
        }
        private int _IdTipoPersona = 0;
        public int IdTipoPersona
        {
            get { return this._IdTipoPersona; }
            set { this._IdTipoPersona = value; }
        }
        /// <summary>
        /// An int starting at 0; this class attaches no meaning to particular values and never
        /// changes it itself.
        /// </summary>
        private int _Baja = 0;
        public int Baja
        {
            get { return this._Baja; }
            set { this._Baja = value; }
        }


    }
}
