/*
 * Shows NivelUsuario records from NivelUsuarioDA.SelectBy(_formParent) in a grid. The user can
 * add, change or delete a record through a modal frmNivelUsuario, or pick one and return its ID to
 * the parent form. State passes through ICRUD: setFormParent must run before the form loads so
 * that _formParent and _modo are set, and a selection calls the parent's setRet and
 * setCancel(false). After each dialog closes, the list is queried again and the grid is rebuilt.
 * Keyboard shortcuts repeat the toolbar actions because KeyPreview makes the form see key presses
 * before the grid does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;

namespace Privenex.Users.Frm
{
    public partial class frmListNivelUsuario : Form, ICRUD
    {
        private ICRUD _formParent;
        private CRUD _modo;

        public frmListNivelUsuario()
        {
            InitializeComponent();
        }

        public void setRet(int ret)
        {
            _value = ret;
        }

        public int getRet()
        {
            return _value;
        }

        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            // f must not be null, because getID is called on it here, while later code checks
            // _formParent for null before using it.
            _id = f.getID();
        }

        public bool getCancel()
        {
            return _cancel;
        }

        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }

        /// <summary>
        /// Returns the row ID held in _index. It is -1 until a row is clicked or frmUpdate,
        /// frmDelete or frmSelect reads the current row. frmUpdate and frmDelete set it just before
        /// opening the dialog with this form as parent.
        /// </summary>
        public int getID()
        {
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }

        public void setIndex(int value)
        {
            _index = value;
        }

        /// <summary>
        /// A right click on a data row clears the selection and selects only that row. Any click on
        /// a data row, right or not, stores the row's Tag ID in _index. A header click (RowIndex
        /// -1) leaves _index unchanged.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                int x = 0, y = 0;
                foreach (DataGridViewRow row in dgv.SelectedRows) row.Selected = false;
                dgv.Rows[e.RowIndex].Selected = true;

                for (int i = 0; i < e.ColumnIndex; i++) if (dgv.Columns[i].Displayed) x += dgv.Columns[i].Width;
                for (int i = 0; i < e.RowIndex; i++) if (dgv.Rows[i].Displayed) y += dgv.Rows[i].Height;

                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
            }
            if (e.RowIndex > -1) _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
        }

        /// <summary>
        /// Uses the row of CurrentCell, not SelectedRows. Returns -1 for an empty grid. Callers
        /// treat any value of 0 or less as "no row", so a record with ID 0 cannot be opened or
        /// selected.
        /// </summary>
        private int getTagFromSelectedRow()
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cell = dgv.CurrentCell;
                return Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
            }
            return -1;
        }

        /// <summary>
        /// Rebuilds the columns as well as the rows on every call, so repeated refreshes never add
        /// duplicate columns. A null list leaves only the headers.
        /// </summary>
        private void llenarGrilla(List<TalsaNia.Dao.NivelUsuario> _listNivelUsuario)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();

            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewColumn columna;


            columna = new DataGridViewTextBoxColumn();
            columna.DataPropertyName = "ID";
            columna.HeaderText = "ID";
            dgv.Columns.Add(columna);
            columna.Width = 100;

            columna = new DataGridViewTextBoxColumn();
            columna.DataPropertyName = "Nivel";
            columna.HeaderText = "Nivel";
            dgv.Columns.Add(columna);
            columna.Width = 100;

            columna = new DataGridViewTextBoxColumn();
            columna.DataPropertyName = "Descripcion";
            columna.HeaderText = "Descripcion";
            dgv.Columns.Add(columna);
            columna.Width = 100;


            // i is the index of the row just added. This works because the rows were cleared and
            // AllowUserToAddRows is false, so there is no placeholder new row and Rows.Add appends
            // at index i.
            int i = 0;
            int col;
            if (_listNivelUsuario != null)
            {
                foreach (TalsaNia.Dao.NivelUsuario o in _listNivelUsuario)
                {
                    dgv.Rows.Add();
                    // The record ID is stored in Tag so that later lookups read it from there,
                    // independent of column order or the displayed cell values.
                    dgv.Rows[i].Tag = o.ID;
                    col = 0;
                    dgv[col++, i].Value = o.ID;
                    dgv[col++, i].Value = o.Nivel;
                    dgv[col++, i].Value = o.Descripcion;
                    i += 1;
                }
            }
        }

        private void frmListNivelUsuario_Resize(object sender, EventArgs e)
        {
            doResize();
        }

        /// <summary>
        /// For an 800x600 form, the grid becomes 765 wide and 480 high, and lblShort goes to Top
        /// 555. With lblShort 466 wide, its Left becomes 400 - 233 = 167, which centres it.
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

        private void frmListNivelUsuario_Load(object sender, EventArgs e)
        {
            _listNivelUsuario = TalsaNia.Dao.NivelUsuarioDA.SelectBy(_formParent);
            llenarGrilla(_listNivelUsuario);
            doResize();
            // In READ mode the select button is removed, so the toolbar only browses and edits.
            if ( _modo == CRUD.READ)
            {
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
            frmNivelUsuario frmNivelUsuario = new frmNivelUsuario();
            frmNivelUsuario.setFormParent(this, CRUD.CREATE);
            frmNivelUsuario.ShowDialog();

            // Reloads only when _cancel is false after the dialog closes; a cancelled insert keeps
            // the current grid.
            if (!getCancel())
            {
                _listNivelUsuario = TalsaNia.Dao.NivelUsuarioDA.SelectBy(_formParent);
                llenarGrilla(_listNivelUsuario);
            }

            return 0;
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        /// <summary>
        /// Unlike frmInsert, this reloads the grid after the dialog whatever the cancel flag says.
        /// </summary>
        public int frmUpdate()
        {
            _index = getTagFromSelectedRow();
            if (_index > 0)
            {
                frmNivelUsuario frmNivelUsuario = new frmNivelUsuario();
                frmNivelUsuario.setFormParent(this, CRUD.UPDATE);
                frmNivelUsuario.ShowDialog();

                _listNivelUsuario = TalsaNia.Dao.NivelUsuarioDA.SelectBy(_formParent);
                llenarGrilla(_listNivelUsuario);
            }

            return 0;
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        public void frmDelete()
        {
            _index = getTagFromSelectedRow();
            if (_index > 0)
            {
                frmNivelUsuario frmNivelUsuario = new frmNivelUsuario();
                frmNivelUsuario.setFormParent(this, CRUD.DELETE);
                frmNivelUsuario.ShowDialog();

                _listNivelUsuario = TalsaNia.Dao.NivelUsuarioDA.SelectBy(_formParent);
                llenarGrilla(_listNivelUsuario);
            }
        }

        /// <summary>
        /// With no valid row, nothing happens and the form stays open. Otherwise the ID goes to the
        /// parent, which is told the selection was not cancelled, and the form closes.
        /// </summary>
        public void frmSelect()
        {
            _index = getTagFromSelectedRow();
            if (_index > 0)
            {
                if (_formParent != null)
                {
                    _formParent.setRet(_index);
                }
                if (_formParent != null) _formParent.setCancel(false);
                Close();
            }
        }

        /// <summary>
        /// Tells the parent that no selection was made before closing, so it can tell an exit apart
        /// from a pick.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null) _formParent.setCancel(true);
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
            // A double click on the header row is ignored. A double click on a data row selects,
            // even in READ mode.
            if (e.RowIndex < 0) return;
            frmSelect();
        }

        private void frmListNivelUsuario_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                // In READ mode, Enter opens the chosen record for update. In every other mode it
                // selects; the SELECT branch and the final branch do the same thing.
                case Keys.Enter:
                    if ( _modo == CRUD.READ ) {
                        frmUpdate();
                    } else
                    if ( _modo == CRUD.SELECT ) {
                        frmSelect();
                    }else {
                        frmSelect();
                    }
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
                case Keys.F6:
                    frmUpdate();
                    e.Handled = true;
                    break;
            }
        }
    }
}
