/*
 * Holds one row of the Divisas table as a mutable object. It has a string ID key, a description, a
 * decimal Cambio, a currency symbol, a culture reference and an ISO code. Each of these is a
 * private field behind a get/set property with no checks. ToString and CompareTo both work only
 * from the description.
 */
using System;
using Privenex.Persistence;


/*
 * TABLA: Divisas
 */

namespace Privenex.DAO.Seguimiento.Entities
{
    /// <summary>
    /// Clase que representa el resultado de una query en la tabla Divisas.
    /// </summary>
    public class Divisas 
    {
        #region" Campos Divisas "
		/// <summary>
		/// Pk
		/// ID.
		/// </summary>
		private string _ID = null;
		public string ID
		{
			get{ return _ID; }
			set{ _ID = value; }
		}

		private string _Descripcion = null;
		public string Descripcion
		{
			get{ return _Descripcion; }
			set{ _Descripcion = value; }
		}

		/// <summary>
		/// Decimal keeps the value exact in base ten. It starts at 0 rather than null, so an unset
		/// Cambio reads the same as a real zero.
		/// </summary>
		private decimal _Cambio = 0;
		public decimal Cambio
		{
			get{ return _Cambio; }
			set{ _Cambio = value; }
		}

		private string _SimboloMoneda = null;
		public string SimboloMoneda
		{
			get{ return _SimboloMoneda; }
			set{ _SimboloMoneda = value; }
		}

		private string _ReferenciaCultural = null;
		public string ReferenciaCultural
		{
			get{ return _ReferenciaCultural; }
			set{ _ReferenciaCultural = value; }
		}

		private string _ISOMoneda = null;
		public string ISOMoneda
		{
			get{ return _ISOMoneda; }
			set{ _ISOMoneda = value; }
		}

		#endregion

        /// <summary>
        /// Returns null while Descripcion has never been set.
        /// </summary>
        public override string ToString()
        {
            return _Descripcion;
        }
        /// <summary>
        /// Ordering follows string.CompareTo on the two descriptions, which is culture-sensitive. A
        /// null Descripcion on this side throws. A null on the other side yields a positive result.
        /// </summary>
        public int CompareTo(Aduanas other)
        {

            return (Descripcion.CompareTo(other.Descripcion));
        }

    }
}
