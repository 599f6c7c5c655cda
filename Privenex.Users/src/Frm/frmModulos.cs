/*
 * A Windows Forms dialog that adds, edits or deletes one Modulos record for a parent form that
 * implements IParameters. The parent must call setParent with a CRUD mode before the form loads,
 * because Load reads that mode to trim the toolbar, set the titles and, outside INSERT, copy the
 * parent's selected object into the fields through frmLoad. Confirming through a toolbar button,
 * F11, or the Insert or Delete keys copies the fields into a Modulos object and hands it to
 * ModulosDA for insert, update or delete. The result goes back through the parent's cancel flag:
 * Escape and Salir set it true, and each insert, update, delete or load attempt sets it false in
 * its finally block.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Privenex.Util.Log;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using TalsaNia.Dao.Helper;

namespace Privenex.Users.Frm
{
    public partial class frmModulos : Form, IParameters
	{
		#region Declares
		/// <summary>
		/// Record being edited; frmLoad replaces it with the parent's selected object, and
		/// frmUpdate and frmDelete work on whatever it holds then.
		/// </summary>
		private TalsaNia.Dao.Modulos _Modulos = new Modulos();
		/// <summary>
		/// Opener of this dialog, set by setParent; its cancel flag is how this form reports
		/// whether it was abandoned.
		/// </summary>
		private IParameters _parent = null;
		private Parameters _param = null;
		/// <summary>
		/// This form's own IParameters state, only stored and returned through the accessors below
		/// for any child form.
		/// </summary>
		private object _selectedObject = null;
		private bool _isCancel = false;
		/// <summary>
		/// Mode set by setParent; frmLoad can switch it to INSERT when the parent has no Modulos
		/// selected.
		/// </summary>
		private CRUD _paramMode;
		#endregion

		#region Constructor, Destructor, Dispose
		public frmModulos()
		{
			InitializeComponent();
		}

	    /// <summary>
	    /// Flag test: with a mask of 6 (bits 2 and 4 set), testing 4 gives 6 &amp; 4 = 4 and
	    /// returns true, while testing 8 gives 0 and returns false. A value with several bits is
	    /// true only when all of them are in the mask.
	    /// </summary>
	    private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return (_toolbar & value) == value;
        }

        private void RemoveItemToolBar(string nameItem)
        {
            // Looks the item up by its Name property, so the strings passed in must match the
            // designer's control names, such as strBtnInsert or strBtnSalir.
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            // Each check is independent, so a combined mask removes every button whose flag it
            // contains, one after another.
            if (isToolBar(_toolbar, eToolBar.OPEN))
                RemoveItemToolBar("strBtnOpen");
            if (isToolBar(_toolbar, eToolBar.INSERT))
                RemoveItemToolBar("strBtnInsert");
            if (isToolBar(_toolbar, eToolBar.DELETE))
                RemoveItemToolBar("strBtnDelete");
            if (isToolBar(_toolbar, eToolBar.UPDATE))
                RemoveItemToolBar("strBtnUpdate");
            if (isToolBar(_toolbar, eToolBar.SAVE))
                RemoveItemToolBar("strBtnSave");
            if (isToolBar(_toolbar, eToolBar.REFRESH))
                RemoveItemToolBar("");
            if (isToolBar(_toolbar, eToolBar.SEARCH))
                RemoveItemToolBar("strBtnSearch");
            if (isToolBar(_toolbar, eToolBar.PRINT))
                RemoveItemToolBar("strBtnPrint");
            if (isToolBar(_toolbar, eToolBar.CLOSE))
                RemoveItemToolBar("strBtnSalir");
            if (isToolBar(_toolbar, eToolBar.SELECT))
                RemoveItemToolBar("strBtnSelect");
            if (isToolBar(_toolbar, eToolBar.EMAIL_GO))
                RemoveItemToolBar("strBtnEmailGo");
            if (isToolBar(_toolbar, eToolBar.EDIT_SCHEDULE))
                RemoveItemToolBar("strBtnEditSchedule");
            if (isToolBar(_toolbar, eToolBar.DELETE_SCHEDULE))
                RemoveItemToolBar("strBtnDeleteSchedule");
            if (isToolBar(_toolbar, eToolBar.ADD_SCHEDULE))
                RemoveItemToolBar("strBtnAddSchedule");
        }

        protected void enableToolbar(ToolStrip toolStripBar)
        {
            // Each mode maps to one composite mask that RemoveItemToolBar turns into button
            // removals; a mode outside these four cases leaves the toolbar as the designer built
            // it.
            switch (_paramMode)
            {
                case CRUD.SELECT:
                    RemoveItemToolBar(eToolBar.MODIFICAR);
                    break;
                case CRUD.INSERT:
                    RemoveItemToolBar(eToolBar.AGREGAR);
                    break;
                case CRUD.UPDATE:
                    RemoveItemToolBar(eToolBar.GUARDARCAMBIOS);
                    break;
                case CRUD.DELETE:
                    RemoveItemToolBar(eToolBar.ELIMINAR);
                    break;
            }
        }

        private void setTitulo()
        {
            // Restarts the hint from the Escape part and then appends the mode's confirm key; for
            // INSERT this gives "[ESC] Salir - [F11] Agregar y Salir". A mode outside these cases
            // keeps only the Escape hint and the designer's title text.
            lblShort.Text = "[ESC] Salir ";
            switch (_paramMode)
            {
                case CRUD.SELECT: //'Modificar
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.INSERT: //'Agregar
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case CRUD.UPDATE: //'Guardar
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.DELETE: //'Eliminar
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }

		protected override void Dispose(bool disposing)
		{
			// components owns errorProvider1, so disposing it releases the error provider along
			// with the form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region IParameters
		public int frmUpdate()
		{
			try
			{
				// A null record here means frmLoad found no Modulos; a new object is created so
				// the update still has something to fill.
				if (_Modulos == null)
				{
					//se obtiene la foto del registro
					_Modulos = new Modulos();
				}
				// A blank number box leaves the property as it was, either the loaded value or the
				// default of a new object; non-numeric text makes Convert.ToDecimal throw, which
				// lands in the catch and returns -1.
				if(txtCreadopor.Text != "")
					_Modulos.Creadopor = Convert.ToDecimal(txtCreadopor.Text);
				// The picker's displayed text is parsed back rather than read from Value, so only
				// what the picker shows survives the round trip.
				_Modulos.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
				if(txtModificadopor.Text != "")
					_Modulos.Modificadopor = Convert.ToDecimal(txtModificadopor.Text);
				_Modulos.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
				_Modulos.Modulo = txtModulo.Text;
				// Id_Modulo is never assigned from a field, so the update goes out with the
				// identifier carried over from the object loaded in frmLoad.
				ModulosDA.ModulosUpDate(_Modulos);
				if (_parent != null) _parent.cancel(false);
				// Callers treat any result of 0 or more as success and close; -1 keeps the dialog
				// open so the user can correct the input.
				return 1;
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("frmModulos->frmUpdate() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmModulos->frmUpdate()");
				return -1;
			}
			finally
			{
				if (_parent != null)
				{
					_parent.cancel(false);
				}
			}

		}

		/// <summary>
		/// Builds a fresh Modulos from the fields, so nothing loaded earlier, including its
		/// identifier, is carried into the insert.
		/// </summary>
		public int frmInsert()
		{
			try
			{
				//se obtiene la foto del registro
				Modulos dat = new Modulos();
				if(txtCreadopor.Text != "")
					dat.Creadopor = Convert.ToDecimal(txtCreadopor.Text);
				dat.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
				if(txtModificadopor.Text != "")
					dat.Modificadopor = Convert.ToDecimal(txtModificadopor.Text);
				dat.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
				dat.Modulo = txtModulo.Text;
				// The data layer's result is passed through unchanged; strBtnInsert_Click and
				// frmEnter close the dialog only when it is 0 or more.
				return ModulosDA.ModulosInsert(dat);
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("frmModulos->frmInsert() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmModulos->frmInsert");
				return -1;
			}
			finally
			{
				if (_parent != null)
				{
					_parent.cancel(false);
				}
			}

		}

		/// <summary>
		/// Deletes by the identifier of the record read in frmLoad; errors are logged and shown,
		/// but with no return value every caller closes the dialog anyway.
		/// </summary>
		public void frmDelete()
		{
			try
			{
				ModulosDA.ModulosDeleteById(_Modulos.Id_Modulo);
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("frmModulos->frmDelete() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmModulos->frmDelete()");
            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }

        public void frmLoad()
        {
            try
            {
                // The as cast yields null both when nothing is selected and when the selection is
                // not a Modulos, and either case switches the form to INSERT.
                _Modulos = _parent.getSelectedObject() as Modulos;
                if (_Modulos != null)
                {
                    // Numbers are shown through ToString so that frmUpdate can parse the same text
                    // back with Convert.ToDecimal.
                    txtCreadopor.Text = _Modulos.Creadopor.ToString();
                    dtpCreadoel.Value = _Modulos.Creadoel;
                    txtModificadopor.Text = _Modulos.Modificadopor.ToString();
                    dtpModificadoel.Value = _Modulos.Modificadoel;
                    txtModulo.Text = _Modulos.Modulo;
                }
                else
                {
                    // Load has already trimmed the toolbar and set the titles for the original
                    // mode, so this switch changes only what frmEnter does later, not what the
                    // user sees.
                    _paramMode = CRUD.INSERT;
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmModulos->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmModulos->frmLoad()");
            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }

		private void LoadCombos()
		{
		}
		#endregion

		#region Permisos de forms
		/// <summary>
		/// Rebuilds the grid from scratch for a list of AccesosPerfiles: thirteen 45-pixel text
		/// columns, then one row per item with cells written by position.
		/// </summary>
		private void llenarGrilla(DataGridView dgv, List<AccesosPerfiles> _listAccesosPerfiles)
		{
			dgv.Rows.Clear();
			dgv.Columns.Clear();
			dgv.AllowUserToAddRows = false;
			// Columns are declared by hand and cells are filled by index below, so the
			// DataPropertyName values are not used to bind any data source here.
			dgv.AutoGenerateColumns = false;
			dgv.AllowUserToDeleteRows = false;
			
			DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
			column1.DataPropertyName = "Generadorid";
			column1.HeaderText = "Generadorid";
			dgv.Columns.Add(column1);
			column1.Width = 45;
			
			DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
			column2.DataPropertyName = "Creadopor";
			column2.HeaderText = "Creadopor";
			dgv.Columns.Add(column2);
			column2.Width = 45;
			
			DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
			column3.DataPropertyName = "Creadoel";
			column3.HeaderText = "Creadoel";
			dgv.Columns.Add(column3);
			column3.Width = 45;
			
			DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();
			column4.DataPropertyName = "Modificadopor";
			column4.HeaderText = "Modificadopor";
			dgv.Columns.Add(column4);
			column4.Width = 45;
			
			DataGridViewTextBoxColumn column5 = new DataGridViewTextBoxColumn();
			column5.DataPropertyName = "Modificadoel";
			column5.HeaderText = "Modificadoel";
			dgv.Columns.Add(column5);
			column5.Width = 45;
			
			DataGridViewTextBoxColumn column6 = new DataGridViewTextBoxColumn();
			column6.DataPropertyName = "ModuloID";
			column6.HeaderText = "ModuloID";
			dgv.Columns.Add(column6);
			column6.Width = 45;
			
			DataGridViewTextBoxColumn column7 = new DataGridViewTextBoxColumn();
			column7.DataPropertyName = "ModuloAcceso";
			column7.HeaderText = "ModuloAcceso";
			dgv.Columns.Add(column7);
			column7.Width = 45;
			
			DataGridViewTextBoxColumn column8 = new DataGridViewTextBoxColumn();
			column8.DataPropertyName = "Alta";
			column8.HeaderText = "Alta";
			dgv.Columns.Add(column8);
			column8.Width = 45;
			
			DataGridViewTextBoxColumn column9 = new DataGridViewTextBoxColumn();
			column9.DataPropertyName = "Modificacion";
			column9.HeaderText = "Modificacion";
			dgv.Columns.Add(column9);
			column9.Width = 45;
			
			DataGridViewTextBoxColumn column10 = new DataGridViewTextBoxColumn();
			column10.DataPropertyName = "Baja";
			column10.HeaderText = "Baja";
			dgv.Columns.Add(column10);
			column10.Width = 45;
			
			DataGridViewTextBoxColumn column11 = new DataGridViewTextBoxColumn();
			column11.DataPropertyName = "Consulta";
			column11.HeaderText = "Consulta";
			dgv.Columns.Add(column11);
			column11.Width = 45;
			
			DataGridViewTextBoxColumn column12 = new DataGridViewTextBoxColumn();
			column12.DataPropertyName = "Autorizacion";
			column12.HeaderText = "Autorizacion";
			dgv.Columns.Add(column12);
			column12.Width = 45;
			
			DataGridViewTextBoxColumn column13 = new DataGridViewTextBoxColumn();
			column13.DataPropertyName = "Usuarioid";
			column13.HeaderText = "Usuarioid";
			dgv.Columns.Add(column13);
			column13.Width = 45;
			
			//--------------------------------------------
			int currentRow = 0;
			// A null list leaves the grid with its headers and no rows.
			if (_listAccesosPerfiles != null)
			foreach (AccesosPerfiles dat in _listAccesosPerfiles)
			{
				dgv.Rows.Add();
				// The row's Tag keeps Generadorid so that getTagFromSelectedRow can recover it
				// whatever the visible cells hold.
				dgv.Rows[currentRow].Tag = dat.Generadorid;
				//Variable substituta de los indices de las columnas.
				int index = 0;
				// index++ follows the order in which the columns were added; adding or moving a
				// column above means moving the matching line here as well.
				dgv[index++, currentRow].Value = dat.Generadorid;
				dgv[index++, currentRow].Value = dat.Creadopor;
				dgv[index++, currentRow].Value = dat.Creadoel;
				dgv[index++, currentRow].Value = dat.Modificadopor;
				dgv[index++, currentRow].Value = dat.Modificadoel;
				dgv[index++, currentRow].Value = dat.ModuloID;
				dgv[index++, currentRow].Value = dat.ModuloAcceso;
				dgv[index++, currentRow].Value = dat.Alta;
				dgv[index++, currentRow].Value = dat.Modificacion;
				dgv[index++, currentRow].Value = dat.Baja;
				dgv[index++, currentRow].Value = dat.Consulta;
				dgv[index++, currentRow].Value = dat.Autorizacion;
				dgv[index++, currentRow].Value = dat.Usuarioid;
				currentRow = currentRow + 1;

			} // Fin del foreach.
			// Fin del método llenarGrilla. 
		}
		/// <summary>
		/// Returns the Generadorid stored in the Tag of the current cell's row, or -1 when the grid
		/// has no rows.
		/// </summary>
		private int getTagFromSelectedRow(DataGridView dgv)
		{
			if (dgv.RowCount > 0)
			{
				DataGridViewCell dgvCell = dgv.CurrentCell;
				return Convert.ToInt32(dgv.Rows[dgvCell.RowIndex].Tag);
			}
			return -1;
		}
		#endregion

		#region Interfaces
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
		/// Must run before the form is shown: Load reads the mode, and frmLoad reads the selected
		/// object from this parent.
		/// </summary>
		public void setParent(IParameters parent, CRUD paramMode)
		{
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
		/// <summary>
		/// Lets a child form opened from this one report cancellation back here, in the same way
		/// this form reports to its own parent.
		/// </summary>
		public void cancel(bool value)
		{
			_isCancel = value;
		}
		#endregion

		#region Page Events
		/// <summary>
		/// Order matters: the toolbar and titles depend only on the mode passed to setParent, and
		/// the fields are filled afterwards.
		/// </summary>
		private void frmModulos_Load(object sender, EventArgs e)
		{
			LoadCombos();
            enableToolbar(toolStripMenu);
            setTitulo();
			// The plain buttons stay hidden in every mode; the toolbar and the keyboard handler
			// are the visible ways to act.
			btnInsert.Visible = false;
			btnDelete.Visible = false;
			btnUpdate.Visible = false;
            // INSERT leaves the fields at their designer defaults. SELECT, UPDATE and DELETE fill
            // them from frmLoad.
            switch (_paramMode)
            {
                case CRUD.SELECT:
                case CRUD.INSERT: //'btnInsert Click
                case CRUD.UPDATE: //'btnUpdate Click
                    if (_paramMode == CRUD.INSERT)
                    {

                    }
                    else
                    {
                        frmLoad();
                    }
                    break;
                case CRUD.DELETE:  //'btnDelete Click
					frmLoad();
                    break;
            }
		}

		private void strBtnInsert_Click(object sender, EventArgs e)
		{
			// Closes only on success, so a failed insert leaves the typed values in place for
			// correction.
			if (frmInsert() >= 0)
				Close();
		}

		private void strBtnDelete_Click(object sender, EventArgs e)
		{
			frmDelete();
			Close();
		}

		private void strBtnOpen_Click(object sender, EventArgs e)
		{
			frmUpdate();
			Close();
		}
		private void btnInsert_Click(object sender, EventArgs e)
		{
			frmInsert();
			Close();
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			frmLoad();
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			frmUpdate();
			Close();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			frmDelete();
			Close();
		}
        /// <summary>
        /// Marks the parent as cancelled before closing; with no parent set, the form stays open.
        /// </summary>
        public void frmClose()
        {
            if (_parent != null)
            {
                _parent.cancel(true);
                Close();
            }
        }

        private void frmModulos_KeyDown(object sender, KeyEventArgs e)
        {

            // KeyPreview is set on the form, so these keys reach this handler before the focused
            // control sees them.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true; //suppressing char=27, the pressed key won't bubble up
                    frmClose();
                    break;
                case Keys.Insert:
                case Keys.Delete:
                // Insert, Delete and F11 all confirm the current mode; Insert and Delete edit the
                // text instead while a text box has focus, except in DELETE mode. The mode decides
                // the action, not the key pressed.
                case Keys.F11:
                    if (e.KeyCode != Keys.F11 && this.ActiveControl is TextBoxBase && _paramMode != CRUD.DELETE) break;
                    e.Handled = true; //the pressed key won't bubble up
                    frmEnter();
                    break;
            }
        }

		private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

		private void strBtnUpdate_Click(object sender, EventArgs e)
		{
			if (frmUpdate() >= 0)
				Close();
		}

        /// <summary>
        /// Runs the action that belongs to the current mode: insert and update close only on a
        /// result of 0 or more, while delete closes whether or not it succeeded.
        /// </summary>
        public void frmEnter()
        {
            switch (_paramMode)
            {
                case CRUD.INSERT: //btnInsert Click
                    if ((frmInsert()) >= 0)
                    {
                        _parent.cancel(false);
                        Close();
                    }
                    break;
                case CRUD.UPDATE: //btnUpdate Click
                    if ((frmUpdate()) >= 0)
                    {
                        _parent.cancel(false);
                        Close();
                    }
                    break;
                case CRUD.DELETE:  //btnDelete Click
                    frmDelete();
                    // The parent's cancel flag is left false, so the parent sees a completed
                    // action after a delete.
                    _parent.cancel(false);
                    Close();
                    break;
                case CRUD.SELECT:
                    // SELECT mode, titled as modifying, saves the changes to the selected record.
                    if ((frmUpdate()) >= 0)
                    {
                        Close();
                        _parent.cancel(false);
                    }
                    break;
            }
        }
		#endregion

		#region Validating
		//no borrar
		private void txtCreadopor_Validating(object sender, CancelEventArgs e)
		{
			// An empty message clears the error icon beside the box; e.Cancel is never set, so
			// focus can still leave a box holding non-numeric text.
			if (HelperValidation.isValidNumeric(txtCreadopor.Text))
				errorProvider1.SetError(txtCreadopor,"");
			else
				errorProvider1.SetError(txtCreadopor,"Debe ser un valor numérico.");
		}
		private void txtModificadopor_Validating(object sender, CancelEventArgs e)
		{
			if (HelperValidation.isValidNumeric(txtModificadopor.Text))
				errorProvider1.SetError(txtModificadopor,"");
			else
				errorProvider1.SetError(txtModificadopor,"Debe ser un valor numérico.");
		}

		#endregion

	}
}
