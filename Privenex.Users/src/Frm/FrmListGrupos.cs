/*
 * Shows a grid of groups read through GruposDA and lets the user add, edit, delete or pick one
 * through a frmGrupos dialog, acting both as an ICRUD child of a calling form and as the ICRUD
 * parent of that dialog. setFormParent must run before the form loads, because Load passes
 * _formParent to GruposDA.SelectBy and reads _modo to decide which toolbar buttons stay. Each
 * row's Tag holds the record's GeneradorID, and every action first copies the current row's Tag
 * into _index, which getID then hands out. After each dialog closes the list is fetched again and
 * the grid rebuilt, while selecting or closing reports back through the parent's setRet and
 * setCancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Privenex.Util.Crud;
using TalsaNia.Dao;

namespace Privenex.Users.Frm
{
    public partial class frmListGrupos : Form, ICRUD
    {
        /// <summary>
        /// Set through setCancel; frmInsert reloads the grid only while it is false.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Tag of the last chosen row, or -1 when the grid is empty; values of zero or less block
        /// update, delete and select.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        /// <summary>
        /// Stored by setRet and returned by getRet.
        /// </summary>
        private int _value = -1;
        private List<Grupos> _listGrupos = null;
        private int _id;
        private ICRUD _formParent;
        private CRUD _modo;

        public frmListGrupos()
        {
            InitializeComponent();
        }

        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            // Accumulate the widths of displayed columns and heights of displayed rows before the
            // clicked cell.
            int ancho = 0, alto = 0;

            if ((e.Button == MouseButtons.Right) && (e.RowIndex > -1))
            {
                // A right click first clears the selection so only the clicked row ends up
                // selected.
                foreach (DataGridViewRow dgvr in dgv.SelectedRows)
                    dgvr.Selected = false;
                dgv.Rows[e.RowIndex].Selected = true;

                for (int col = 0; col < e.ColumnIndex; col++)
                {
                    if (dgv.Columns[col].Displayed)
                    {
                        ancho += dgv.Columns[col].Width;
                    }
                }

                for (int row = 0; row < e.RowIndex; row++)
                {
                    if (dgv.Rows[row].Displayed)
                    {
                        alto += dgv.Rows[row].Height;
                    }
                }

                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
            }

            // Any click on a data row, of any button, stores that row's Tag; a header click
            // (RowIndex -1) leaves _index as it was.
            if (e.RowIndex > -1)
                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
        }

        private int getTagFromSelectedRow()
        {
            // Uses the row of CurrentCell rather than SelectedRows, and returns -1 when there are
            // no rows.
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cell = dgv.CurrentCell;
                return Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Rebuilds columns and rows from scratch each call; the parameter shadows the field of the
        /// same name. AutoGenerateColumns is off, so DataPropertyName is not used for binding and
        /// values are copied in by hand.
        /// </summary>
        private void llenarGrilla(List<Grupos> _listGrupos)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn c0 = new DataGridViewTextBoxColumn();
            c0.DataPropertyName = "Grupoid";
            c0.HeaderText = "Grupo ID";
            dgv.Columns.Add(c0);
            c0.Width = 100;

            DataGridViewTextBoxColumn c1 = new DataGridViewTextBoxColumn();
            c1.DataPropertyName = "GrupoNombre";
            c1.HeaderText = "Nombre del Grupo";
            dgv.Columns.Add(c1);
            c1.Width = 150;

            DataGridViewTextBoxColumn c2 = new DataGridViewTextBoxColumn();
            c2.DataPropertyName = "Creadoel";
            c2.HeaderText = "Fecha de Creación";
            dgv.Columns.Add(c2);
            c2.Width = 150;


            DataGridViewTextBoxColumn c3 = new DataGridViewTextBoxColumn();
            c3.DataPropertyName = "Modificadoel";
            c3.HeaderText = "Fecha de Modificación";
            dgv.Columns.Add(c3);
            c3.Width = 150;


            // filas tracks the index of the row just added, which works because AllowUserToAddRows
            // is false and no placeholder row exists; a null list leaves only the headers.
            int filas = 0;
            if (_listGrupos != null)
            {
                foreach (Grupos grePvo in _listGrupos)
                {

                    dgv.Rows.Add();
                    // The Tag is GeneradorID, not Grupoid, and this is the id that update, delete
                    // and select pass on.
                    dgv.Rows[filas].Tag = grePvo.GeneradorID;
                    int i = 0;
                    // Cell order must match the order in which the four columns were added above.
                    dgv[i++, filas].Value = grePvo.Grupoid;
                    dgv[i++, filas].Value = grePvo.GrupoNombre;
                    dgv[i++, filas].Value = grePvo.Creadoel;
                    dgv[i++, filas].Value = grePvo.Modificadoel;    
                    filas++;
                }
            }
        }

        #region TOOLS

        private void frmListGrupos_Resize(object sender, EventArgs e)
        {
            doResize();
        }

        /// <summary>
        /// Sizes depend on the whole form size; for an 800 by 600 form the grid becomes 765 wide
        /// and 480 high, and lblShort at 466 wide lands at left 400 - 233 = 167, top 555.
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

        #endregion

        private void frmListGrupos_Load(object sender, EventArgs e)
        {
            _listGrupos = GruposDA.SelectBy(_formParent);
            llenarGrilla(_listGrupos);
            doResize();

            // In this mode Enter and double click open the editor instead of selecting, so the
            // select button is removed.
            if (_modo == CRUD.SELECT_FROM_LIST_ONLY)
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
            frmGrupos f = new frmGrupos();

            // Insert opens the dialog in CRUD.View mode with this form as its parent.
            f.setFormParent(this, CRUD.View);
            f.ShowDialog();

            // The grid is refreshed only when _cancel is false, unlike update and delete, which
            // always refresh.
            if (!getCancel())
            {
                _listGrupos = GruposDA.SelectBy(_formParent);
                llenarGrilla(_listGrupos);
            }

            return 0;
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        public int frmUpdate()
        {
            // _index is set before the dialog opens, so getID returns the chosen row's Tag while
            // the dialog runs.
            _index = getTagFromSelectedRow();

            if (_index > 0)
            {
                frmGrupos f = new frmGrupos();

                f.setFormParent(this, CRUD.UPDATE);
                f.ShowDialog();
                _listGrupos = GruposDA.SelectBy(_formParent);
                llenarGrilla(_listGrupos);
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
                frmGrupos f = new frmGrupos();

                f.setFormParent(this, CRUD.DELETE);
                f.ShowDialog();
                _listGrupos = GruposDA.SelectBy(_formParent);
                llenarGrilla(_listGrupos);
            }
        }

        /// <summary>
        /// Returns the chosen Tag to the caller and reports no cancel; with no valid row the form
        /// stays open.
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
        /// Closing without a choice reports cancel to the caller.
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
            if (e.RowIndex >= 0)
            {
                // The SELECT_FROM_LIST_ONLY branch edits the record; UPDATE and every other mode
                // select it and close.
                switch (_modo)
                {
                    case CRUD.SELECT_FROM_LIST_ONLY:
                        {
                            frmUpdate();
                            break;
                        }
                    case CRUD.UPDATE:
                        {
                            frmSelect();
                            break;
                        }
                    default:
                        {
                            frmSelect();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the grid; setting Handled keeps
        /// Enter and the others from reaching the focused control.
        /// </summary>
        private void frmListGrupos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        frmClose();
                        e.Handled = true;
                        break;
                    }
                case Keys.Enter:
                    {
                        switch (_modo)
                        {
                            case CRUD.SELECT_FROM_LIST_ONLY:
                                {
                                    frmUpdate();
                                    break;
                                }
                            case CRUD.UPDATE:
                                {
                                    frmSelect();
                                    break;
                                }
                            default:
                                {
                                    frmSelect();
                                    break;
                                }
                        }
                        e.Handled = true;


                        break;
                    }
                case Keys.F6:
                    {
                        frmUpdate();
                        e.Handled = true;
                        break;
                    }
                case Keys.Delete:
                    {
                        frmDelete();
                        e.Handled = true;
                        break;
                    }
                case Keys.Insert:
                    {
                        frmInsert();
                        e.Handled = true;
                        break;
                    }
            }
        }

        public void setRet(int ret)
        {
            _value = ret;
        }

        public int getRet()
        {
            return _value;
        }

        /// <summary>
        /// f must not be null, since its getID is called at once; modo decides how Enter and double
        /// click act.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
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


        public int getID()
        {
            return _index;
        }

        /// <summary>
        /// _index2 is assigned only at its declaration, so this returns -1.
        /// </summary>
        public int getID2()
        {
            return _index2;
        }

        /// <summary>
        /// Lets another form preset the Tag that getID returns, until the next action reads the
        /// current row again.
        /// </summary>
        public void setIndex(int value)
        {
            _index = value;
        }
    }
}
