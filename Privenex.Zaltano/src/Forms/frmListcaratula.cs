/*
 * Shows caratula records in a grid and lets the user pick one, acting as the child side of a
 * parent/child handshake through IParameters. On load it fetches every record through caratulaDA,
 * rebuilds the grid and keeps each row's entity in its Tag, so a selection returns the object
 * itself. Typing in the search box arms a one-second timer whose tick reruns the query with the
 * text as a filter, and the Buscar button runs the same query at once. Double-click and Enter
 * choose between update and select from the mode given to setParent, and selecting or closing
 * reports the result and a cancel flag to the parent before the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Zaltano.DAL.DA;
using Privenex.Zaltano.DAL.Entities;

namespace Privenex.Zaltano.Forms
    {
    public partial class frmListcaratula : Form, IParameters
        {
        #region IParameters

        /// <summary>
        /// Defaults to false and is assigned only through cancel, which another form calls on this
        /// one.
        /// </summary>
        bool _isCancel;
        /// <summary>
        /// Decides what double-click and Enter do and whether Load drops the select toolbar button;
        /// it keeps the enum's default value unless setParent is called first.
        /// </summary>
        CRUD _paramMode;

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
        /// Must run before the form loads, because Load reads _paramMode, and frmSelect and
        /// frmClose report back only when _parent is non-null.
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

        public void cancel(bool value)
            {
            _isCancel = value;
            }

        #endregion

        #region Propertys

        /// <summary>
        /// Holds the last query result; the search handlers leave it unchanged when the search text
        /// is empty, so the grid is then redrawn from the previous result.
        /// </summary>
        List<caratula> _listcaratula = null;
        /// <summary>
        /// Created by the factory as a field initializer, so it exists before the constructor body
        /// runs and before Load queries it.
        /// </summary>
        caratulaDA _caratulaDA = SqlFactoryDA.getcaratulaDA();
        IParameters _parent = null;
        Parameters _param = null;
        object _selectedObject = null;

        #endregion

        #region Ctor

        public frmListcaratula()
            {
            InitializeComponent();
            }

        #endregion

        #region Methods

        /// <summary>
        /// RowIndex -1 is the header row. A right-click on a data row clears any multi-row
        /// selection, selects only the clicked row and records its entity as the current selection.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView grid)
            {
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
                {
                foreach (DataGridViewRow row in grid.SelectedRows)
                    {
                    row.Selected = false;
                    }
                grid.Rows[e.RowIndex].Selected = true;
                _selectedObject = grid.Rows[e.RowIndex].Tag;
                }
            }

        /// <summary>
        /// Uses the row of the current cell rather than SelectedRows, and returns null for an empty
        /// grid so that frmSelect skips closing.
        /// </summary>
        private caratula getTagFromSelectedRow()
            {
            if (dgv.RowCount > 0)
                {
                DataGridViewCell cell = dgv.CurrentCell;
                return (caratula)dgv.Rows[cell.RowIndex].Tag;
                }
            return null;
            }

        /// <summary>
        /// Rebuilds the columns from scratch on every call, so the column order below must match
        /// the col++ sequence in the fill loop; a null list leaves the headers with no rows.
        /// </summary>
        private void llenarGrilla(List<caratula> _listcaratula)
            {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn colIdsubreg = new DataGridViewTextBoxColumn();
            colIdsubreg.DataPropertyName = "idsubreg";
            colIdsubreg.HeaderText = "idsubreg";
            dgv.Columns.Add(colIdsubreg);
            colIdsubreg.Width = 100;

            DataGridViewTextBoxColumn colIdaduana = new DataGridViewTextBoxColumn();
            colIdaduana.DataPropertyName = "idaduana";
            colIdaduana.HeaderText = "idaduana";
            dgv.Columns.Add(colIdaduana);
            colIdaduana.Width = 100;

            DataGridViewTextBoxColumn colIdcondiciondeventa = new DataGridViewTextBoxColumn();
            colIdcondiciondeventa.DataPropertyName = "idcondiciondeventa";
            colIdcondiciondeventa.HeaderText = "idcondiciondeventa";
            dgv.Columns.Add(colIdcondiciondeventa);
            colIdcondiciondeventa.Width = 100;

            DataGridViewTextBoxColumn colFactura3 = new DataGridViewTextBoxColumn();
            colFactura3.DataPropertyName = "factura3";
            colFactura3.HeaderText = "factura3";
            dgv.Columns.Add(colFactura3);
            colFactura3.Width = 100;

            DataGridViewTextBoxColumn colFactura7 = new DataGridViewTextBoxColumn();
            colFactura7.DataPropertyName = "factura7";
            colFactura7.HeaderText = "factura7";
            dgv.Columns.Add(colFactura7);
            colFactura7.Width = 100;

            DataGridViewTextBoxColumn colFechaalta = new DataGridViewTextBoxColumn();
            colFechaalta.DataPropertyName = "fechaalta";
            colFechaalta.HeaderText = "fechaalta";
            dgv.Columns.Add(colFechaalta);
            colFechaalta.Width = 100;

            // Rows.Add appends to a grid that was just cleared, so this counter always equals the
            // new row's index; for example, the third item lands in row 2.
            int row = 0;
            if (_listcaratula != null)
                {
                foreach (caratula item in _listcaratula)
                    {
                    dgv.Rows.Add();
                    // The entity stored in Tag is what getTagFromSelectedRow and CellMouseClick
                    // hand back, so a selection yields the object rather than cell text.
                    dgv.Rows[row].Tag = item;
                    int col = 0;
                    dgv[col++, row].Value = item.idsubreg;
                    dgv[col++, row].Value = item.idaduana;
                    dgv[col++, row].Value = item.idcondiciondeventa;
                    dgv[col++, row].Value = item.factura3;
                    dgv[col++, row].Value = item.factura7;
                    dgv[col++, row].Value = item.fechaalta;
                    row++;
                    }
                }
            }

        private void frmListcaratula_Resize(object sender, EventArgs e)
            {
            doResize();
            }

        /// <summary>
        /// Lays out the controls against the current form size with fixed margins. For example, a
        /// form 738 wide gives a grid 703 wide, and a lblShort 466 wide is centred at 738/2 - 466/2
        /// = 369 - 233 = 136.
        /// </summary>
        private void doResize()
            {
            dgv.Top = 70;
            dgv.Left = 15;
            dgv.Height = this.Height - 120;
            dgv.Width = this.Width - 35;
            lblDescripcion.Top = 55;
            lblDescripcion.Left = 15;
            lblShort.Top = this.Height - 45;
            lblShort.Left = this.Width / 2 - lblShort.Width / 2;
            }

        private void frmListcaratula_Load(object sender, EventArgs e)
            {
            // Keeps the search timer off until the user types.
            timer1.Enabled = false;
            _listcaratula = _caratulaDA.selectAll();
            llenarGrilla(_listcaratula);
            // Runs after the grid is filled so the grid gets its final size on first display.
            doResize();
            if (_paramMode == CRUD.Update)
                {
                // The button is looked up by its Name key in the toolbar's item collection.
                toolStripMenu.Items.Remove(toolStripMenu.Items["strBtnSelect"]);
                }
            }

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
            {
            CellMouseClick(e, (DataGridView)sender);
            }

        private void btnAgregar_Click(object sender, EventArgs e)
            {
            frmInsert();
            }

        public int frmInsert()
            {
            return 0;
            }

        private void btnModificar_Click(object sender, EventArgs e)
            {
            frmUpdate();
            }

        public int frmUpdate()
            {
            return 0;
            }

        private void btnEliminar_Click(object sender, EventArgs e)
            {
            frmDelete();
            }

        public void frmDelete()
            {
            }

        /// <summary>
        /// Does nothing when the grid has no rows. Otherwise it passes the entity to the parent and
        /// clears the parent's cancel flag before closing, so the parent sees the result once this
        /// form is gone.
        /// </summary>
        public void frmSelect()
            {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
                {
                if (_parent != null)
                    _parent.setSelectedObject(_selectedObject);
                if (_parent != null)
                    _parent.cancel(false);
                Close();
                }
            }

        /// <summary>
        /// Sets the parent's cancel flag so it can tell a dismissal from a selection; the selected
        /// object is not touched.
        /// </summary>
        public void frmClose()
            {
            if (_parent != null)
                _parent.cancel(true);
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
            // A RowIndex of -1 means the header was double-clicked, which triggers no action.
            if (e.RowIndex < 0)
                return;
            // Only Update mode goes to frmUpdate; Select, Search and any other mode select the
            // row.
            switch (_paramMode)
                {
                case CRUD.Update:
                    frmUpdate();
                    break;
                case CRUD.Select:
                    frmSelect();
                    break;
                case CRUD.Search:
                default:
                    frmSelect();
                    break;
                }
            }

        private void frmListcaratula_KeyDown(object sender, KeyEventArgs e)
            {
            // KeyPreview is set on the form, so these keys arrive here before the focused control;
            // setting Handled stops the control from acting on them too.
            switch (e.KeyCode)
                {
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    // Uses the same mode routing as a double-click on a row.
                    switch (_paramMode)
                        {
                        case CRUD.Update:
                            frmUpdate();
                            break;
                        case CRUD.Select:
                            frmSelect();
                            break;
                        case CRUD.Search:
                        default:
                            frmSelect();
                            break;
                        }
                    e.Handled = true;
                    break;
                case Keys.F6:
                    frmUpdate();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    frmDelete();
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    frmInsert();
                    e.Handled = true;
                    break;
                }
            }

        private void btnSearch_Click(object sender, EventArgs e)
            {
            // An empty box does not reload every record; the grid is redrawn from the last result
            // instead.
            if (txtSearch.Text.Length > 0)
                _listcaratula = _caratulaDA.selectAll(txtSearch.Text);
            llenarGrilla(_listcaratula);
            }

        /// <summary>
        /// Runs one filtered search after the typing pause, then disables itself so the search does
        /// not repeat every second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
            {
            if (txtSearch.Text.Length > 0)
                _listcaratula = _caratulaDA.selectAll(txtSearch.Text);
            llenarGrilla(_listcaratula);
            timer1.Enabled = false;
            }

        private void txtSearch_TextChanged(object sender, EventArgs e)
            {
            // Each keystroke arms the one-second timer instead of querying the database straight
            // away.
            timer1.Enabled = true;
            timer1.Interval = 1000;
            }

        #endregion
        }
    }
