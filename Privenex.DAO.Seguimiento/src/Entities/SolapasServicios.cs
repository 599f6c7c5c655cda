namespace Privenex.DAO.Seguimiento.Entities
{	
	/// <summary>
	/// Clase Entity que mapea la tabla SolapasServicios.
	/// </summary>
	public class SolapasServicios
	{
		/// <summary>
		/// Defaults stand until set: a null tab key, service id 0, and Visible, Orden and
		/// SolapaDefault all 0.
		/// </summary>
		private string _SolapaSeguimiento = null;
		private int _IdServicio = 0;
		private int _Visible = 0;
		private int _Orden = 0;
		private int _SolapaDefault = 0;

		#region Propiedades
		/// <summary>
		/// Propiedad que contiene la propiedad del tipo string de la PrimaryKey de la tabla SolapasServicios que mapea
		/// </summary>
		public string SolapaSeguimiento
		{
			get { return _SolapaSeguimiento; }
			set { _SolapaSeguimiento = value; }
		}

		/// <summary>
		/// Propiedad que contiene la propiedad del tipo int de la PrimaryKey de la tabla SolapasServicios que mapea
		/// </summary>
		public int IdServicio
		{
			// Together with SolapaSeguimiento this forms the table's key, so a row is identified
			// by the tab and service pair.
			get { return _IdServicio; }
			set { _IdServicio = value; }
		}

		/// <summary>
		/// Propiedad que contiene la propiedad del tipo int de la tabla SolapasServicios que mapea
		/// </summary>
		public int Visible
		{
			get { return _Visible; }
			set { _Visible = value; }
		}

		/// <summary>
		/// Propiedad que contiene la propiedad del tipo int de la tabla SolapasServicios que mapea
		/// </summary>
		public int Orden
		{
			get { return _Orden; }
			set { _Orden = value; }
		}

		/// <summary>
		/// Held as an int like Visible, not a bool, so any nonzero value reaches the database
		/// unchanged.
		/// </summary>
		public int SolapaDefault
		{
			get { return _SolapaDefault; }
			set { _SolapaDefault = value; }
		}
		
		#endregion
	}
}
