/*
 * Lists every Modulos record in a grid and serves both as a browser and as a picker for a calling
 * form. On load the list comes from ModulosDA.SelectAll, and llenarGrilla rebuilds the grid,
 * keeping each Modulos in its row's Tag. Insert, update and delete open a modal frmModulos dialog
 * with this form as parent and the matching CRUD mode, then reload the grid; insert reloads only
 * when isCancel is false. Update, delete and select first copy the current row's Tag into
 * _selectedObject, which getSelectedObject exposes. Select and exit report cancel(false) or
 * cancel(true) to the parent given in setParent, whose CRUD mode also decides what Enter does and
 * whether the select button stays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Privenex.Util.Crud;

using System.Drawing.Drawing2D;

using TalsaNia.Dao;

namespace Privenex.Users.Frm
{
    public partial class frmListModulos : Form, IParameters
    {
        /// <summary>
        /// Holds the last list loaded from ModulosDA.SelectAll and is replaced on every reload;
        /// each grid row's Tag points to one of its items.
        /// </summary>
        private List<Modulos> _listModulos = null;
        /// <summary>
        /// Caller that opened this form; when non-null it receives cancel(false) on select and
        /// cancel(true) on exit.
        /// </summary>
        private IParameters _parent = null;
        /// <summary>
        /// Only stored and returned through setParameters and getParameters; nothing in this form
        /// reads it.
        /// </summary>
        private Parameters _param = null;
        /// <summary>
        /// Row object passed between forms: it is set from the current row before update, delete or
        /// select, and other forms read it through getSelectedObject.
        /// </summary>
        private object _selectedObject = null;
        // Tipo de parametros que se deben recibir
        private CRUD _paramMode;
        /// <summary>
        /// Starts false and changes only through cancel(); frmInsert reads it after its dialog
        /// closes, so the value persists from whatever call set it last.
        /// </summary>
        private Boolean _isCancel;

        /// <summary>
        /// Constructor de la forma
        /// </summary>
        public frmListModulos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Establece la celda seleccionada por click del mouse
        /// </summary>
        /// <param name="e"></param>
        /// <param name="dgv"></param>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            int inix = 0, iniy = 0;
            // RowIndex is -1 for the column header, so only a right click on a data row changes
            // the selection.
            if ((e.Button == MouseButtons.Right) && (e.RowIndex > -1))
            {
                // Clears all selected rows first, so the clicked row ends up as the only
                // selection.
                foreach (DataGridViewRow lrow in dgv.SelectedRows)
                {
                    lrow.Selected = false;
                }
                dgv.Rows[e.RowIndex].Selected = true;
                //Caclcula la posicion de la celda seleccionada
                for (int li = 0; li < e.ColumnIndex; li++)
                {
                    // Sums the widths of the displayed columns left of the clicked one; clicking
                    // column 3 with columns 0 to 2 at 100 pixels each gives inix = 300, and
                    // columns not displayed are skipped.
                    if (dgv.Columns[li].Displayed)
                    {
                        inix += dgv.Columns[li].Width;
                    }
                }
                //Caclcula la posicion de la celda seleccionada
                for (int li = 0; li < e.RowIndex; li++)
                {
                    // Same sum for the vertical offset, adding the heights of the displayed rows
                    // above the clicked one.
                    if (dgv.Rows[li].Displayed)
                    {
                        iniy += dgv.Rows[li].Height;
                    }
                }
            }
        }

        /// <summary>
        /// Extrae el TAG del objeto seleccionado del Grid
        /// </summary>
        /// <returns></returns>
        private Modulos getTagFromSelectedRow()
        {
            // With no rows there is nothing to read, so null is returned, and callers then skip
            // their action.
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cell = dgv.CurrentCell;
                // The Tag was set by llenarGrilla; the as cast yields null instead of throwing if
                // the Tag is not a Modulos.
                return dgv.Rows[cell.RowIndex].Tag as Modulos;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Llenar el grid con los objetos de la lista
        /// </summary>
	    /// <param name="_listModulos"></param>
	    private void llenarGrilla(List<Modulos> _listModulos)
        {
            // Rows and columns are dropped and rebuilt on every call, so each reload starts from
            // the same seven-column layout.
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            // No DataSource is bound; DataPropertyName only names the columns, while the cells are
            // filled by hand below.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;
        
            DataGridViewTextBoxColumn ltcGeneradorid = new DataGridViewTextBoxColumn();
            ltcGeneradorid.DataPropertyName = "Generadorid";
            ltcGeneradorid.HeaderText = "Generadorid";
            dgv.Columns.Add(ltcGeneradorid);
            ltcGeneradorid.Width = 100;
        
            DataGridViewTextBoxColumn ltcCreadopor = new DataGridViewTextBoxColumn();
            ltcCreadopor.DataPropertyName = "Creadopor";
            ltcCreadopor.HeaderText = "Creadopor";
            dgv.Columns.Add(ltcCreadopor);
            ltcCreadopor.Width = 100;
        
            DataGridViewTextBoxColumn ltcCreadoel = new DataGridViewTextBoxColumn();
            ltcCreadoel.DataPropertyName = "Creadoel";
            ltcCreadoel.HeaderText = "Creadoel";
            dgv.Columns.Add(ltcCreadoel);
            ltcCreadoel.Width = 100;
        
            DataGridViewTextBoxColumn ltcModificadopor = new DataGridViewTextBoxColumn();
            ltcModificadopor.DataPropertyName = "Modificadopor";
            ltcModificadopor.HeaderText = "Modificadopor";
            dgv.Columns.Add(ltcModificadopor);
            ltcModificadopor.Width = 100;
        
            DataGridViewTextBoxColumn ltcModificadoel = new DataGridViewTextBoxColumn();
            ltcModificadoel.DataPropertyName = "Modificadoel";
            ltcModificadoel.HeaderText = "Modificadoel";
            dgv.Columns.Add(ltcModificadoel);
            ltcModificadoel.Width = 100;
        
            DataGridViewTextBoxColumn ltcId_Modulo = new DataGridViewTextBoxColumn();
            ltcId_Modulo.DataPropertyName = "Id_Modulo";
            ltcId_Modulo.HeaderText = "Id_Modulo";
            dgv.Columns.Add(ltcId_Modulo);
            ltcId_Modulo.Width = 100;
        
            DataGridViewTextBoxColumn ltcModulo = new DataGridViewTextBoxColumn();
            ltcModulo.DataPropertyName = "Modulo";
            ltcModulo.HeaderText = "Modulo";
            dgv.Columns.Add(ltcModulo);
            ltcModulo.Width = 100;
        
            // indice equals the list position of each item, because all rows were cleared above.
            int indice = 0; 
            // A null list leaves the grid with its headers and no rows.
            if (_listModulos != null)
            {
                foreach (Modulos lobj in _listModulos )
                {
                    dgv.Rows.Add();
                    // Keeping the object in the Tag lets getTagFromSelectedRow return it without
                    // matching any cell values.
                    dgv.Rows[indice].Tag = lobj;
                    int i = 0;
                    // Cells are filled by column position, so this order must match the order in
                    // which the columns were added above; changing one without the other puts
                    // values under the wrong header.
                    dgv[i++, indice].Value = lobj.Generadorid;
                    dgv[i++, indice].Value = lobj.Creadopor;
                    dgv[i++, indice].Value = lobj.Creadoel;
                    dgv[i++, indice].Value = lobj.Modificadopor;
                    dgv[i++, indice].Value = lobj.Modificadoel;
                    dgv[i++, indice].Value = lobj.Id_Modulo;
                    dgv[i++, indice].Value = lobj.Modulo;
                    indice++;
                }
            }
        }

        /// <summary>
        /// Resize de la forma
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmListModulos_Resize(object sender, EventArgs e)
        {
            doResize();
        }

		private void doResize()
		{
			// Positions depend on the form's outer size: with Height 600 and Width 800 the grid is
			// 765 wide and 480 high at (15, 70), leaving room for the toolbar and description
			// above and the shortcut label below.
			dgv.Top = 5 + 65;
			dgv.Left = 15;
			dgv.Height = this.Height - 120;
			dgv.Width = this.Width - 35;

			lblDescripcion.Top = 55;
			lblDescripcion.Left = 15;
			lblShort.Top = this.Height - 45;
			// Centers the shortcut label using integer division; an 800-wide form and a 466-wide
			// label give Left = 400 - 233 = 167.
			lblShort.Left = this.Width/2 - lblShort.Width/2;
		}

        /// <summary>
        /// Carga de la forma
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmListModulos_Load(object sender, EventArgs e)
        { 
		
			// Load runs when the form is first shown, so a setParent call made after construction
			// is already in effect for the mode check below.
			_listModulos = ModulosDA.SelectAll();
			llenarGrilla( _listModulos );
            doResize();
				
            // In DETAIL mode the select toolbar button is removed by its Name, and Enter opens the
            // update dialog instead of selecting.
            if(_paramMode == CRUD.DETAIL)
            {
                toolStripMenu.Items.Remove(toolStripMenu.Items["strBtnSelect"]);
            }
        }


        /// <summary>
        /// Evento seleccion click drop down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e,(DataGridView)sender);

           
        }

        /// <summary>
        /// Evento click para llamar a insert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            // Llamar a insert
            frmInsert();
        }

        /// <summary>
        /// Abre el Forms de insert
        /// </summary>
        public int frmInsert()
        {
            // The dialog receives this form as parent in INSERT mode and runs modally, so the code
            // below waits until it closes.
            frmModulos lForm = new frmModulos();
            lForm.setParent(this,CRUD.INSERT);
            lForm.ShowDialog();

            // The flag is read from this form, which the dialog can set through the parent
            // reference it was given.
            if (!isCancel())
            {
                _listModulos = ModulosDA.SelectAll();
                llenarGrilla(_listModulos);
            }
            return 0;
        }

        /// <summary>
        /// Evento click para llamar a Modificar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        /// <summary>
        /// Abre el Forms de Modificar
        /// </summary>
        public int frmUpdate()
        {
            // Stored before the dialog opens, so the dialog can reach the row through
            // getSelectedObject on its parent; with no row, nothing opens.
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                frmModulos lForm = new frmModulos();
                lForm.setParent(this, CRUD.UPDATE);
                lForm.ShowDialog();

                // Unlike insert, the grid is reloaded whatever the dialog's outcome.
                _listModulos = ModulosDA.SelectAll();
                llenarGrilla(_listModulos);
            }
            return 0;

        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        public void frmDelete()
        {
            // Same selection hand-off as frmUpdate, but the dialog opens in DELETE mode.
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                frmModulos lForm = new frmModulos();
                lForm.setParent(this, CRUD.DELETE);
                lForm.ShowDialog();
                // The list is reloaded from ModulosDA before refilling, so a deleted module drops
                // out of the grid.
                _listModulos = ModulosDA.SelectAll();
                llenarGrilla(_listModulos);
            }
        }

        public void frmSelect()
        {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                if (_parent != null)
                {
                }

				// Tells the caller a row was chosen; the caller can read it through
				// getSelectedObject after this form closes.
				if( _parent != null ) _parent.cancel( false );

                Close();
            }
        }

        public void frmClose()
        {
            // Reports a cancel to the caller and leaves _selectedObject as it was.
            if (_parent != null ) _parent.cancel( true );
            Close();
        }

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {
            frmSelect();
        }

        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double clicks on the header row, index -1, are ignored.
            if (e.RowIndex >= 0)
            { 
			frmSelect();
            }
        }


        private void frmListModulos_KeyDown(object sender, KeyEventArgs e)
        {
            // The form receives these keys before its controls because KeyPreview is set in the
            // designer.
            switch (e.KeyCode)
            {
                case (Keys.F6):
                    frmUpdate();
                    e.Handled = true;
                    break;
                case (Keys.Delete):
                    frmDelete();
                    e.Handled = true;
                    break;
                case (Keys.Escape):
                    frmClose();
                    e.Handled = true;
                    break;
                case (Keys.Enter):
                    // Enter opens the update dialog in DETAIL mode and selects in SEEK mode and
                    // every other mode.
                    switch (_paramMode)
                    {
                        case (CRUD.DETAIL):
                            frmUpdate();
                            break;
                        case (CRUD.SEEK):
                            frmSelect();
                            break;
						default:
							frmSelect();
							break;
                    }
                    
                    e.Handled = true;
                    break;
                case (Keys.Insert):
                    frmInsert();
                    e.Handled = true;
                    break;
            }
        }
		
		/// <summary>
		/// Lets another form preset or read the row object; frmUpdate, frmDelete and frmSelect
		/// overwrite it from the grid.
		/// </summary>
		public void setSelectedObject(Object value) { _selectedObject = value; }
        public Object getSelectedObject() { return _selectedObject; }

        public void setParameters(Parameters value) { _param = value; }
        public Parameters getParameters() { return _param; }

        /// <summary>
        /// Must be called before the form is shown for the mode to affect Load, because the select
        /// button is removed only there.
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

        /// <summary>
        /// Indica si el usuario cancelo la operacion
        /// </summary>
        /// <returns></returns>
        public Boolean isCancel() { return _isCancel; }

        /// <summary>
        /// Establece el valor de cancelar
        /// </summary>
        public void cancel(Boolean value) { _isCancel = value; }
    }
}
