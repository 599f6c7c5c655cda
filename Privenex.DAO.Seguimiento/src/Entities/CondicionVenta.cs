/*
 * Entity with an Id, a code and a description; ToString and sorting both use Codigo.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class CondicionVenta : IComparable<CondicionVenta>
    {
		public int Id { get{ return _Id;} set{ _Id = value;} }
		public string Codigo { get{ return _Codigo;} set{ _Codigo = value;} }
		public string Descripcion { get{ return _Descripcion;} set{ _Descripcion = value;} }
		public override string ToString() {return this._Codigo;}
		private int _Id = 0;
		private string _Codigo = null;
		private string _Descripcion = null;

		/// <summary>
		/// Uses culture-sensitive string.CompareTo; a null Codigo here or a null other throws, so
		/// set Codigo before sorting.
		/// </summary>
		public int CompareTo(CondicionVenta other)
		{
			return Codigo.CompareTo(other.Codigo);
		}
	}
}
