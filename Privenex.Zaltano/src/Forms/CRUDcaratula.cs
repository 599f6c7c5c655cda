using Privenex.Util.Crud;
using Privenex.Util.Log;
using Privenex.Zaltano.DAL.Entities;
using Privenex.Zaltano.DAL.DA;

namespace Privenex.Zaltano.Forms
{
	/// <summary>
	/// Go-between for the record picker dialog: the dialog writes the chosen record and the cancel
	/// flag back here through IParameters.
	/// </summary>
	public class CRUDcaratula : IParameters
	{
		private IParameters _parent = null;
		private Parameters _param = null;
		private object _selectedObject = null;
		/// <summary>
		/// Starts false, so a dialog that closes without calling cancel counts as a selection.
		/// </summary>
		private bool _isCancel;            // Por default el valor es false;
		private CRUD _paramMode;

		public void setSelectedObject(object value)
		{
			_selectedObject = value;
		}
		public object getSelectedObject()
		{
			return _selectedObject; 
		}
		public void setParameters(Parameters value)
		{
			_param = value; 
		}
		public Parameters getParameters()
		{
			return _param;
		}
		/// <summary>
		/// The mode tells the child form how it was opened; this class only passes SELECT.
		/// </summary>
		public void setParent(IParameters parent, CRUD paramMode)
		{//Se debe conversar con la clase padre para obtener los datos necesarios
			_parent = parent;
			_paramMode = paramMode;
		}
		public IParameters getParent()
		{
			return _parent;
		}
		public bool isCancel()
		{
			return _isCancel;
		}
		public void cancel(bool value)
		{
			_isCancel = value;
		}

		// En este método se lanza la ventana para buscar una caratula y si el valor es seleccionado entonces
		// retorna el valor, de lo contrario es null
		public caratula selectcaratula()
		{
			frmListcaratula frm = new frmListcaratula();
			// The dialog gets this object as parent so it can call setSelectedObject or
			// cancel(true) before closing.
			frm.setParent(this, CRUD.SELECT); // Mandamos modo Select para la busqueda
			// ShowDialog blocks until the dialog closes, so the flag and the selection are read
			// only after the user is done.
			frm.ShowDialog();
			if(!isCancel())
			{
				// The cast assumes the dialog stored a caratula; any other type throws
				// InvalidCastException here.
				caratula scaratula = (caratula)getSelectedObject(); // Obtenemos el valor seleccionado
				return scaratula;
			}
			else
				return null;
		}
	}
}
