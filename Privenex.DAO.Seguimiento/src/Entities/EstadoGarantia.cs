/*
 * Holds a state record with an ID, Nombre, Descripcion and EstadoAfip value, as plain properties,
 * and shows itself by its name.
 */
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.Entities {
	public class EstadoGarantia
	{
		#region Instance Variables

		private int _ID = 0;
        private string _Nombre = null;
		private string _Descripcion = null;
        private string _EstadoAfip = null;
		#endregion // Instance Variables
        
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }
		public string Descripcion
		{
			get { return _Descripcion; }
			set { _Descripcion = value; }
		}
        public string EstadoAfip
        {
            get { return _EstadoAfip; }
            set { _EstadoAfip = value; }
        }

        /// <summary>
        /// Returns Nombre, so anything that formats the object as text, such as a list control with
        /// no display member set, shows the name. It returns null while Nombre is unset.
        /// </summary>
        public override string ToString()
        {
            return _Nombre;
        }
	}
}
