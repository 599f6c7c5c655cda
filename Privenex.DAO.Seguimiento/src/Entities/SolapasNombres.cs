/*
 * Describes one named tab with its tracking and template names, label, visibility, order, state
 * and service. It is a property bag whose only behaviour is ordering by Orden through IComparable,
 * so a List of these can be sorted with Sort().
 */
namespace Privenex.DAO.Seguimiento.Entities
{
	using System;
	using Util;
	using Util.Crud;

	public class SolapasNombres : IComparable<SolapasNombres>
	{
		private int _Id = 0;
		private string _SolapaSeguimiento = null;
		private string _SolapaTemplate = null;
		private int _Visible = 0;
		private string _Label = null;
		private int _Orden = 0;
		private int _Estado = 0;
		private int _IdServicio = 0;
		private int _SolapaDefault = 0;

		#region Getters and setters
		public int Id
		{
			get { return this._Id; }
			set { this._Id = value; }
		}
		public string SolapaSeguimiento
		{
			get { return this._SolapaSeguimiento; }
			set { this._SolapaSeguimiento = value; }
		}
		public string SolapaTemplate
		{
			get { return this._SolapaTemplate; }
			set { this._SolapaTemplate = value; }
		}
		public int Visible
		{
			get { return this._Visible; }
			set { this._Visible = value; }
		}
		public string Label
		{
			get { return this._Label; }
			set { this._Label = value; }
		}
		public int Orden
		{
			get { return this._Orden; }
			set { this._Orden = value; }
		}
		public int Estado
		{
			get { return this._Estado; }
			set { this._Estado = value; }
		}
		public int IdServicio
		{
			get { return this._IdServicio; }
			set { this._IdServicio = value; }
		}
		public int SolapaDefault
		{
			get { return this._SolapaDefault; }
			set { this._SolapaDefault = value; }
		}
		#endregion

		/// <summary>
		/// Compares only Orden, so tabs with equal Orden count as equal and keep no defined
		/// relative order after an unstable sort. A null other throws NullReferenceException.
		/// </summary>
		public int CompareTo(SolapasNombres other)
		{
			return this.Orden.CompareTo(other.Orden);
		}
	}
}
