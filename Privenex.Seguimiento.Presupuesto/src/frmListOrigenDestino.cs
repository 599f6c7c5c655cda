/*
 * Shows OrigenDestino records in a grid and acts as both a maintenance list and a picker for a
 * calling form, depending on the CRUD mode passed to setParent. Records come from OrigenDestinoDA
 * at load and after each insert, update, delete or search, and llenarGrilla rebuilds the grid from
 * the list each time. Each row's Tag holds its record. That record is copied into _selectedObject
 * before an update or delete dialog opens, with this form as the dialog's parent. Selecting hands
 * the record to the parent and calls cancel(false). Closing calls cancel(true).
 */
using System;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento;
using System.Collections.Generic;
namespace Privenex.Seguimiento.Presupuesto
{
	/// <summary>
	/// Lista de Origen/Destino.
	/// </summary>
	public partial class frmListOrigenDestino : System.Windows.Forms.Form, IParameters
	{

        #region Implementacion Interface IParameters
        //Atributos
        private List<OrigenDestino> _listOrigenDestino = null;
        /// <summary>
        /// Set from outside through cancel(). frmInsert reads it after its dialog closes and
        /// reloads only when it is false, which is also its starting value.
        /// </summary>
        private bool _isCancel;
        /// <summary>
        /// Stays null when the form is opened without setParent; frmSelect and frmClose then just
        /// close the form.
        /// </summary>
        private IParameters _parent = null;
        private Parameters _param = null;
        /// <summary>
        /// Keeps the enum's zero value unless setParent runs first. It decides what Enter and
        /// double-click do, and whether the select button survives Load.
        /// </summary>
        private CRUD _paramMode;
        /// <summary>
        /// Holds the last record taken from a row Tag. It is set before the update and delete
        /// dialogs open, and it is what frmSelect hands to the parent.
        /// </summary>
        private Object _selectedObject = null;

        
        public void setSelectedObject(Object value) { this._selectedObject = value; }
        public Object getSelectedObject() { return this._selectedObject;}
        public void setParameters(Parameters value) {this._param = value; }
        public Parameters getParameters() { return this._param; }

        public void setParent(IParameters parent, CRUD paramMode)
        {
            this._parent = parent;
            this._paramMode = paramMode;
        }
        public IParameters getParent() { return this._parent; }
        public bool isCancel() { return this._isCancel; }
        public void cancel(bool value) { this._isCancel = value; }

        #endregion

		#region Methods
		/// <summary>
		/// Constructor
		/// </summary>
		public frmListOrigenDestino()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// RowIndex &gt; -1 skips the header row. Clearing the other selected rows leaves exactly
        /// the right-clicked row selected and its record stored.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                foreach (DataGridViewRow r in dgv.SelectedRows)
                    r.Selected = false;
                dgv.Rows[e.RowIndex].Selected = true;
                this._selectedObject = dgv.Rows[e.RowIndex].Tag;
            }

        }

        /// <summary>
        /// Uses the row of CurrentCell, not SelectedRows. An empty grid yields null, which makes
        /// the update, delete and select actions do nothing.
        /// </summary>
        private OrigenDestino getTagFromSelectedRow()
        {

            if (dgv.RowCount > 0)
            {
                DataGridViewCell c = dgv.CurrentCell;
                return (OrigenDestino)dgv.Rows[c.RowIndex].Tag;
            }
            else
                return null;
        }

        /// <summary>
        /// Clears columns as well as rows, so repeated reloads never stack duplicate columns. The
        /// parameter shadows the field of the same name. A null list leaves only the two headers.
        /// </summary>
        private void llenarGrilla(List<OrigenDestino> _listOrigenDestino )
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            // With no blank new-row placeholder, RowCount counts only data rows, and index i below
            // matches each Rows.Add.
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.DataPropertyName = "ID";
            col1.HeaderText = "ID";
            dgv.Columns.Add(col1);
            col1.Width = 100;

            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.DataPropertyName = "Descripcion";
            col2.HeaderText = "Descripcion";
            dgv.Columns.Add(col2);
            col2.Width = 200;

            int i = 0;
            if (_listOrigenDestino != null)
            {                
                foreach (OrigenDestino origenDestino in _listOrigenDestino)
                {
                    // Example: a two-item list adds rows 0 and 1. Each row's Tag gets its record,
                    // column 0 gets the ID and column 1 the Descripcion, with j stepping 0 then 1.
                    dgv.Rows.Add();
                    dgv.Rows[i].Tag = origenDestino;
                    int j = 0;
                    dgv[j++, i].Value = origenDestino.ID;
                    dgv[j++, i].Value = origenDestino.Descripcion;

                    i++;
                }
                
            }
        }

        #endregion

        #region Events

        private void frmListOrigenDestino_Resize(object sender, EventArgs e) {
            doResize();
        }

        /// <summary>
        /// Positions are derived from the form size. With a 20-pixel search box, the grid top is
        /// 70+20+5 = 95. A form 500 wide gives a grid 465 wide and a search box 465-(93+50) = 322
        /// wide, which puts the button at 15+322+30 = 367.
        /// </summary>
        private void doResize() {
            dgv.Top = 70 + txtBuscar.Height + 5;
            dgv.Left = 15;
            dgv.Height = this.Height - 150;
            dgv.Width = this.Width - 35;

            txtBuscar.Width = dgv.Width - (btnBuscar.Width+50);
            txtBuscar.Top = 70;
            txtBuscar.Left = 15;


            btnBuscar.Top = 70;
            btnBuscar.Left = txtBuscar.Left + txtBuscar.Width + 30;

            lblDescripcion.Top = 55;
            lblDescripcion.Left = 15;

            lblShort.Top = this.Height - 45;
            lblShort.Left = this.Width / 2 - lblShort.Width / 2;
        }

        /// <summary>
        /// The list is sorted with OrigenDestino's own ordering before display. The select button
        /// is removed by name, so in MAINTENANCE mode only the toolbar's other actions remain.
        /// </summary>
        private void frmListOrigenDestino_Load(object sender, EventArgs e)
		{
            _listOrigenDestino = OrigenDestinoDA.SelectAll();
            _listOrigenDestino.Sort();
            llenarGrilla(_listOrigenDestino);
            doResize();
            if (_paramMode == CRUD.MAINTENANCE) toolStripMenu.Items.Remove(toolStripMenu.Items["strBtnSelect"]);
		}

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            CellMouseClick(e, (DataGridView)sender); }

        private void btnAgregar_Click(object sender, EventArgs e) { frmInsert(); }
        /// <summary>
        /// The grid is refreshed only when the cancel flag is false. The return value is always 0.
        /// </summary>
        public int frmInsert() {
          frmOrigenDestino _ = new frmOrigenDestino();
            _.setParent(this, CRUD.INSERT);
            _.ShowDialog();
            if (!this.isCancel())
            {
                _listOrigenDestino = OrigenDestinoDA.SelectAll();
                llenarGrilla(_listOrigenDestino);
            }
			return 0; 
        }

        private void btnModificar_Click(object sender, EventArgs e) { frmUpdate(); }
        public int frmUpdate() {
            // The current row's record must be stored before the dialog opens. Unlike insert, the
            // grid reloads whatever the dialog's outcome.
            this._selectedObject = getTagFromSelectedRow();
            if (this._selectedObject != null)
            {
                frmOrigenDestino _ = new frmOrigenDestino();
                _.setParent(this, CRUD.UPDATE);
                _.ShowDialog();
                _listOrigenDestino = OrigenDestinoDA.SelectAll();
                llenarGrilla(_listOrigenDestino);
            }
			return 0;
        }

        private void btnEliminar_Click(object sender, EventArgs e) { frmDelete(); }

        public void frmDelete() {
            // As with update, nothing opens when the grid is empty, and the list is reloaded after
            // the dialog closes.
            this._selectedObject = getTagFromSelectedRow();
            if (this._selectedObject != null)
            {
                frmOrigenDestino _ = new frmOrigenDestino();
                _.setParent(this, CRUD.DELETE);
                _.ShowDialog();
                _listOrigenDestino = OrigenDestinoDA.SelectAll();
                llenarGrilla(_listOrigenDestino);
            }
        }

        /// <summary>
        /// The form closes only when a row exists, so pressing Enter on an empty list leaves it
        /// open. cancel(false) lets the parent tell a real pick from an escape.
        /// </summary>
        public void frmSelect()
        {
            this._selectedObject = getTagFromSelectedRow();
            if (this._selectedObject != null)
            {
                if (this._parent != null)
                {
                    this._parent.setSelectedObject((OrigenDestino)this._selectedObject);
                }
                if (this._parent != null) this._parent.cancel(false);
                this.Close();
            }

        }
        public void frmClose() {
            // Marks the parent as cancelled before closing, so the caller can ignore any stale
            // selected object.
            if (this._parent != null) this._parent.cancel(true);
            this.Close();
        }
        private void strBtnInsert_Click(object sender, EventArgs e) { frmInsert(); }

        private void strBtnDelete_Click(object sender, EventArgs e) { frmDelete(); }

        private void strBtnOpen_Click(object sender, EventArgs e) { frmUpdate(); }

        private void strBtnSalir_Click(object sender, EventArgs e) { frmClose(); }

        private void strBtnSelect_Click(object sender, EventArgs e) { frmSelect(); }

        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            // A negative RowIndex is the header. Any mode other than MAINTENANCE, including the
            // default, treats a double-click as a selection.
            if (e.RowIndex >= 0){
                switch (this._paramMode) {
                    case CRUD.MAINTENANCE:
                        this.frmUpdate();
                        break;
                    case CRUD.SELECT:
                        this.frmSelect();
                        break;
                    default:
                        this.frmSelect();
                        break;
                } //end_switch
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even while the grid or search
        /// box has focus.
        /// </summary>
        private void frmListOrigenDestino_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            switch (e.KeyCode) { 
                case Keys.Escape:
                    this.frmClose();
                    e.Handled = true;
                    break;
                case Keys.F6:
                    this.frmUpdate();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    // Returns without marking the key handled, so Delete still edits the search
                    // text instead of deleting a record.
                    if (this.txtBuscar.Focused) break;
                    this.frmDelete();
                    e.Handled = true;
                    break;
                case Keys.Return:
                    // Enter follows the same mode rule as double-click: update in MAINTENANCE,
                    // otherwise select.
                    switch (this._paramMode)
                    {
                        case CRUD.MAINTENANCE:
                            this.frmUpdate();
                            break;
                        case CRUD.SELECT:
                            this.frmSelect();
                            break;
                        default:
                            this.frmSelect();
                            break;
                    }
                    e.Handled = true;
                        break;
                case Keys.Insert:
                        this.frmInsert();
                    e.Handled = true;
                        break;
            }
        }//END:frmListOrigenDestino_KeyDown
  
		#endregion



        private void toolStripMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // The same text is passed as both search criteria. The result is sorted like the
            // initial load.
            _listOrigenDestino = OrigenDestinoDA.SearchBy(txtBuscar.Text, txtBuscar.Text);
            _listOrigenDestino.Sort();
            llenarGrilla(_listOrigenDestino);
        }

        /// <summary>
        /// Runs the search on every keystroke, so the Buscar button only repeats the last query.
        /// </summary>
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            _listOrigenDestino = OrigenDestinoDA.SearchBy(txtBuscar.Text, txtBuscar.Text);
            _listOrigenDestino.Sort();
            llenarGrilla(_listOrigenDestino);
        }

        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
	}//end class
}//end namespace
