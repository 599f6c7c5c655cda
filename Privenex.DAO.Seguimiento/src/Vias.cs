using System;
namespace Privenex.DAO.Seguimiento
{ 
 	/// <summary>
	/// Bean de la clase Vias.
	/// </summary>
    public class Vias
    {
        public Vias()
        {
        }
		private String _ID =  null;
		public String ID    
		{
			get
			{
				return _ID;
			}
			set
			{
				 _ID = value;
			}
		}
		private String _Descripcion =  null;
		public String Descripcion    
		{
			get
			{
				return _Descripcion;
			}
			set
			{
				 _Descripcion = value;
			}
		}
		
		/// <summary>
		/// Returns the description, or null when none is set.
		/// </summary>
		public override string ToString()
		{
			return _Descripcion;
		}
	}//Fin clase
}//Fin NameSpace
