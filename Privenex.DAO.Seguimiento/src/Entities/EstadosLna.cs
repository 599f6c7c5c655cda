using System.Windows.Forms;
using TalsaNia.Dao;
using Privenex.Util.Log;

namespace  Privenex.DAO.Seguimiento.Entities{
	/// <summary>
	/// Descripci®®n breve de EstadosLnaES.
	/// </summary>
	public class EstadosLna{

		private int _Id=0;
		private string _Nombre=null;
		private string _Descripcion=null;
		private int _PermiteNuevaLna=0;

		/// <summary>
		/// propiedad Id 
		/// </summary>
		public int Id{
			get{ return _Id; }
			set{ _Id=value; }
		} 

		/// <summary>
		/// propiedad Nombre 
		/// </summary>
		public string Nombre{
			get{ return _Nombre; }
			set{ _Nombre=value; }
		} 

		/// <summary>
		/// propiedad Descripcion 
		/// </summary>
		public string Descripcion{
			get{ return _Descripcion; }
			set{ _Descripcion=value; }
		} 

		/// <summary>
		/// propiedad PermiteNuevaLna 
		/// </summary>
		public int PermiteNuevaLna{
			get{ return _PermiteNuevaLna; }
			set{ _PermiteNuevaLna=value; }
		} 

        /// <summary>
        /// Controls that display objects through ToString show the name. When no name has been set
        /// this returns null.
        /// </summary>
        public override string ToString()
        {
            return _Nombre;
        }
	}
}
