using Privenex.Persistence;


/*
 * TABLA: TipoLiquidacion
 */

namespace Privenex.DAO.Seguimiento.Entities
{
    /// <summary>
    /// Clase que representa el resultado de una query en la tabla TipoLiquidacion.
    /// </summary>
    public class TipoLiquidacion
    {

				#region" Campos TipoLiquidacion "
		/// <summary>
		/// Pk
		/// Codigo.
		/// </summary>
		private string _Codigo;
		/// <summary>
		/// Codigo is the primary key and has no initializer, so it is null until set.
		/// </summary>
		public string Codigo
		{
			get{ return _Codigo; }
			set{ _Codigo = value; }
		}

		private string _Descripcion;
		public string Descripcion
		{
			get{ return _Descripcion; }
			set{ _Descripcion = value; }
		}

		#endregion

        /// <summary>
        /// This returns the description for display in lists. A null description gives a null
        /// string, so a bound control shows an empty entry.
        /// </summary>
        public override string ToString()
        {
            return _Descripcion;
        }
    }
}
