/*
 * A list window for CondicionVenta records that reads every record through a data-access object
 * and shows them in a grid, one row per entity, with the entity kept in the row's Tag. Insert,
 * update and delete each open a frmCondicionVenta dialog, passing this form as its parent along
 * with a CRUD mode, and then reload the full list. In select mode the chosen entity is handed to
 * the parent through IParameters before the form closes; closing without a choice sets the
 * parent's cancel flag. The Load handler must run first, because every action relies on
 * _CondicionVentaDA. Typing in the search box re-queries on each change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;

namespace Privenex.Seguimiento.Presupuesto{
    /// <summary>
    /// Descripción breve de frmListCondicionVenta.
    /// </summary>
    public partial class frmListCondicionVenta : System.Windows.Forms.Form, IParameters{
        /// <summary>
        /// Holds the rows currently shown, from the last selectAll or searchBy, so a search
        /// replaces it until the next reload.
        /// </summary>
        private List<DAO.Seguimiento.Entities.CondicionVenta> _listCondicionVenta = null;
        private DAO.Seguimiento.DA.CondicionVentaDA _CondicionVentaDA = null;
        private bool _isCancel = false;

        private IParameters _parent = null;
        private Parameters _param = null;
        private CRUD _paramMode;
        /// <summary>
        /// Shared with child dialogs: update and delete store the target entity here before opening
        /// the dialog, and frmSelect reads it from here.
        /// </summary>
        private object _selectedObject = null;

        public void setSelectedObject(object value) {
            _selectedObject = value;
        }

        public object getSelectedObject() {
            return _selectedObject;
        }
        public void setParameters(Parameters value) {
            _param = value;
        }

        public Parameters getParameters() {
            return _param;
        }

        /// <summary>
        /// The mode decides what Enter and double-click do, and whether the select button stays on
        /// the toolbar.
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode) {
            _parent = parent;
            _paramMode = paramMode;
        }

        public IParameters getParent() {
            return _parent;
        }

        /// <summary>
        /// Starts false and changes only through cancel(). frmInsert checks it after its dialog
        /// closes, so a child that receives this form as parent can stop the reload.
        /// </summary>
        public bool isCancel()
        {
            return _isCancel;
        }
        public void cancel(bool value)
        {
            _isCancel = value;
        }

        public frmListCondicionVenta(){
            InitializeComponent();
        }

        private void CellMouseClick(System.Windows.Forms.DataGridViewCellMouseEventArgs e, DataGridView dgv){
            int currentMouseOverColumn = 0, currentMouseOverRow = 0;

            if (e.Button == MouseButtons.Right && e.RowIndex > -1){
                foreach (DataGridViewRow item in dgv.SelectedRows)
                    item.Selected = false;//** quito seleccion actual

                dgv.Rows[e.RowIndex].Selected = true;

                for (int i = 0; i < e.ColumnIndex; i++){
                    if (dgv.Columns[i].Displayed == true)
                        currentMouseOverColumn += dgv.Columns[i].Width;
                }

                for (int i = 0; i < e.RowIndex; i++){
                    if (dgv.Rows[i].Displayed == true)
                        currentMouseOverRow += dgv.Rows[i].Height;
                }
                _selectedObject = dgv.Rows[e.RowIndex].Tag;
            }
        }

        /// <summary>
        /// Returns the entity tagged on the row that holds the current cell, or null when the grid
        /// is empty, so callers treat null as "nothing to act on".
        /// </summary>
        private DAO.Seguimiento.Entities.CondicionVenta getTagFromSelectedRow() {
            if (dgv.RowCount > 0) {
                DataGridViewCell cell = dgv.CurrentCell;
                return (DAO.Seguimiento.Entities.CondicionVenta)dgv.Rows[cell.RowIndex].Tag;
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Rebuilds both columns and rows on each call. Values are written by position (Id, Codigo,
        /// Descripcion), so the order in which columns are added and the order of the i++ writes
        /// must stay in step.
        /// </summary>
        private void llenarGrilla(List<DAO.Seguimiento.Entities.CondicionVenta> _listCondicionVenta)
        {
            dgv.Rows.Clear();

            dgv.Columns.Clear();

            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn dgc = new DataGridViewTextBoxColumn();
            dgc.DataPropertyName = "Id";
            dgc.HeaderText = "Id";
            dgv.Columns.Add(dgc);
            dgc.Width = 100;

			dgc = new DataGridViewTextBoxColumn();
            dgc.DataPropertyName = "Codigo";
            dgc.HeaderText = "Codigo";
            dgv.Columns.Add(dgc);
            dgc.Width = 100;

			dgc = new DataGridViewTextBoxColumn();
            dgc.DataPropertyName = "Descripcion";
            dgc.HeaderText = "Descripcion";
            dgv.Columns.Add(dgc);
            dgc.Width = 100;

             	
            int r = 0;
			// List.Sort uses the entity's default ordering and sorts in place, so the list passed
			// in, usually the _listCondicionVenta field, is reordered as well.
			if(_listCondicionVenta != null) _listCondicionVenta.Sort();

			if(_listCondicionVenta != null){
				foreach (DAO.Seguimiento.Entities.CondicionVenta _CondicionVenta in _listCondicionVenta)
				{
					dgv.Rows.Add();

					// The entity goes in the Tag so selection and editing read the object itself,
					// not the displayed cell text.
					dgv.Rows[r].Tag = _CondicionVenta;
					Int32 i = 0;

                    dgv[i++, r].Value = _CondicionVenta.Id;
                    
                    dgv[i++, r].Value = _CondicionVenta.Codigo;
                    
                    dgv[i++, r].Value = _CondicionVenta.Descripcion;
                    
                 	r++;
				}
			}
        }

        private void frmListCondicionVenta_Resize(object sender, EventArgs e){
            doResize();
        }

        /// <summary>
        /// Lays controls out from the outer form size. For example, Width 512 gives a grid width of
        /// 477, a search box width of 477-93-50=334, and a button Left of 15+334+30=379. With a
        /// 20-pixel search box the grid starts at 95.
        /// </summary>
        private void doResize(){
            dgv.Top = 70+txtBuscar.Height+5;
            dgv.Left = 15;
            dgv.Height = this.Height - 150;
            dgv.Width = this.Width - 35;
            
            txtBuscar.Width = dgv.Width - btnBuscar.Width - 50;
            txtBuscar.Top = 70;
            txtBuscar.Left = 15;
            btnBuscar.Top = 70;
            btnBuscar.Left = txtBuscar.Left + txtBuscar.Width + 30;
                       
            lblDescripcion.Top = 55;

            lblDescripcion.Left = 15;
            lblShort.Top = this.Height - 45;
            lblShort.Left = (this.Width/2) - (lblShort.Width/2);

        }

        private void frmListCondicionVenta_Load(object sender, EventArgs e){

			// Must come before any list action; insert, update, delete and search all call this
			// object.
			_CondicionVentaDA = DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA();

			_listCondicionVenta = _CondicionVentaDA.selectAll();
            
            llenarGrilla(_listCondicionVenta);

            doResize();

            // In plain list mode there is nothing to hand back, so the select button is removed by
            // its item name.
            if (_paramMode == CRUD._LIST) {
                toolStripMenu.Items.Remove(toolStripMenu.Items["strBtnSelect"]);    
            }
        }

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e){
            CellMouseClick(e, (DataGridView)sender);
        }

        private void btnAgregar_Click(object sender, EventArgs e){
            frmInsert();
        }

        /// <summary>
        /// Reloads only if the cancel flag is false after the modal dialog returns. Always returns
        /// 0.
        /// </summary>
        public int frmInsert() {
            frmCondicionVenta _ui = new frmCondicionVenta();

            _ui.setParent(this, CRUD._INSERT);

            _ui.ShowDialog();

            if(!this.isCancel()){
				_listCondicionVenta = _CondicionVentaDA.selectAll();
				llenarGrilla(_listCondicionVenta);
            }
			return 0;

        }

        private void btnModificar_Click(object sender, EventArgs e){
            frmUpdate();
        }

        public int frmUpdate(){
            // Stored in the field first because the dialog is given this form as parent and can
            // read the target through getSelectedObject.
            _selectedObject = getTagFromSelectedRow();
            
            if (_selectedObject != null) {
                frmCondicionVenta _ui = new frmCondicionVenta();

                _ui.setParent(this, CRUD._UPDATE);

                _ui.ShowDialog();

				// Unlike insert, the list reloads whether or not the dialog was cancelled.
				_listCondicionVenta = _CondicionVentaDA.selectAll();
				llenarGrilla(_listCondicionVenta);
            }
			return 0;

		}

        private void btnEliminar_Click(object sender, EventArgs e){
            frmDelete();
        }

        public void frmDelete(){
            // Same pattern as frmUpdate: store the target, open the dialog in delete mode, then
            // reload regardless of outcome.
            _selectedObject = getTagFromSelectedRow();

            if (_selectedObject != null)
            {
				frmCondicionVenta _ui = new frmCondicionVenta();

                _ui.setParent(this, CRUD._DELETE);
                
                _ui.ShowDialog();

				_listCondicionVenta = _CondicionVentaDA.selectAll();
				llenarGrilla(_listCondicionVenta);
            }
        }

        /// <summary>
        /// Does nothing when no row exists. Otherwise it passes the entity to the parent, clears
        /// the parent's cancel flag so the parent knows a choice was made, and closes.
        /// </summary>
        public void frmSelect() {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject!=null) {
                if (_parent!= null) {
                    _parent.setSelectedObject(_selectedObject);
                }
                if (_parent!= null) _parent.cancel(false);
                this.Close();
            }
        }

        public void frmClose() {
            // Marks the parent as cancelled before closing so it can tell that no selection
            // happened.
            if (_parent!= null) _parent.cancel(true);
            this.Close();
        }

        private void strBtnInsert_Click(object sender, EventArgs e) {
            frmInsert();
        }

        private void strBtnDelete_Click(object sender, EventArgs e) {
            frmDelete();
        }

        private void strBtnOpen_Click(object sender, EventArgs e) {
            frmUpdate();
        }

        private void strBtnSalir_Click(object sender, EventArgs e) {
            frmClose();
        }

        private void strBtnSelect_Click(object sender, EventArgs e) {
            frmSelect();
        }

        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            // RowIndex is -1 for the header row, so double-clicking a header does nothing.
            if (e.RowIndex >= 0) {
                switch (_paramMode) {
                    case CRUD._LIST:
                        frmUpdate();//** forma por defecto cuando se abre como un evento manual
                        break;
                    case CRUD._SELECT:
                        frmSelect();//** forma por defecto cuando se hace doble clic sobre un elemento
                        break;
                    default:
                        frmSelect();
                        break;
                }
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these shortcuts fire even when a child control,
        /// including the grid, has focus.
        /// </summary>
        private void frmListCondicionVenta_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode)
            {
                    
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;

                case Keys.F6:
                    frmUpdate();
                    e.Handled = true;
                    break;

                case Keys.Delete:
                    // While the search box has focus, Delete is left unhandled so it edits the
                    // text instead of removing a record.
                    if (txtBuscar.Focused) break;
                    frmDelete();
                    e.Handled = true;
                    break;

                case Keys.Insert:
                    frmInsert();
                    e.Handled = true;
                    break;
                    
                // Enter follows the same rule as double-click: edit in list mode, otherwise return
                // the selection.
                case Keys.Return:
                    switch (_paramMode) {
                        case CRUD._LIST:
                            frmUpdate();//** forma por defecto cuando se abre como un evento manual
                            break;
                        case CRUD._SELECT:
                            frmSelect();//** forma por defecto cuando se hace doble clic sobre un elemento
                            break;
                        default:
                            frmSelect();
                            break;
                    }
                    e.Handled = true;
                    break;
            }
        }


        private void txtBuscar_TextChanged(object sender, EventArgs e) {
            // The same text is passed as both search arguments, and every keystroke queries the
            // data source again and rebuilds the grid.
            _listCondicionVenta = _CondicionVentaDA.searchBy(txtBuscar.Text, txtBuscar.Text);
            llenarGrilla(_listCondicionVenta);
        }
    }
}
