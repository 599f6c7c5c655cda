/*
 * Lists Despadu records (Cuit and Nombre) in a grid and lets the user add, open, delete or pick
 * one, as a Crud.ICRUD form that is linked to a parent form. setFormParent must run before Load,
 * because loading queries DespaduDA.SelectBy with the parent. The Id of the chosen record is kept
 * in _index, which getID returns, and this form passes itself as parent to each frmDespadu dialog
 * it opens. On select, the Id goes back to the parent through setRet and setCancel(false); on
 * close, the parent gets setCancel(true).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalsaNia.Dao.Helper;
using TalsaNia.Dao;
using DevExpress.XtraGrid;
using Privenex.Util;
using Privenex;
using Crud = Privenex.Util.Crud;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmListDespadu : Form, Crud.ICRUD
    {
        /// <summary>
        /// Taken from the parent's getID in setFormParent.
        /// </summary>
        private int _id = 0;
        private List<Despadu> _listDespadu = null;


        private bool _cancel = false;
        /// <summary>
        /// Id of the current record, read from a row Tag; -1 until a row is clicked or picked.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Stays at -1 in this form and is returned only by getID2.
        /// </summary>
        private int _index2 = -1;
        /// <summary>
        /// Holds whatever was passed to setRet; -1 until then.
        /// </summary>
        private int _value = -1;

        public void setRet(int ret)
        {
            this._value = ret;
        }

        public int getRet()
        {
            return _value;
        }

        public void setIndex(int value)
        {
            _index = value;
        }
        private Crud.ICRUD _formParent;
        private Crud.CRUD _modo;
        /// <summary>
        /// Call before the form is shown: a null f throws on f.getID(), and Load and frmSelect
        /// depend on _formParent and _modo.
        /// </summary>
        public void setFormParent(Crud.ICRUD f, Crud.CRUD modo)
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

        /// <summary>
        /// Returns the selected row's Id, not _id, so a dialog opened with this form as parent sees
        /// the record chosen just before it opened.
        /// </summary>
        public int getID()
        {
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }


        public frmListDespadu()
        {
            InitializeComponent();
        }


        /// <summary>
        /// On a right click, clears the selection and selects only the clicked row. It then adds up
        /// the widths of the displayed columns to the left of the click and the heights of the
        /// displayed rows above it. For example, a click in the Nombre column gives x = 200 when
        /// Cuit is displayed.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            int x_position_cursor = 0;
            int y_position_cursor = 0;
            if (e.Button == MouseButtons.Right)
                if (e.RowIndex > -1)
                {
                    foreach (DataGridViewRow Fila in dgv.SelectedRows)
                        Fila.Selected = false;

                    dgv.Rows[e.RowIndex].Selected = true;

                    for (int k = 0; k < e.ColumnIndex; k++)
                    {
                        if (dgv.Columns[k].Displayed)
                        {
                            x_position_cursor = x_position_cursor + dgv.Columns[k].Width;
                        }
                    }
                    for (int k = 0; k < e.RowIndex; k++)
                    {
                        if (dgv.Rows[k].Displayed)
                        {
                            y_position_cursor = y_position_cursor + dgv.Rows[k].Height;
                        }
                    }
                    _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);

                }

            // Runs for every click, not only right clicks. A header click gives RowIndex -1, and
            // is skipped here.
            if (e.RowIndex > -1)
                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
        }

        /// <summary>
        /// Uses the row of the grid's current cell, so the keyboard position counts as well as the
        /// mouse. Returns -1 on an empty grid, which callers reject with their &gt; 0 check.
        /// </summary>
        private int getTagFromSelectedRow()
        {
            if (this.dgv.RowCount > 0)
            {
                int index;
                DataGridViewCell cell = this.dgv.CurrentCell;
                index = Convert.ToInt32(this.dgv.Rows[cell.RowIndex].Tag);
                return index;
            }
            else
            {
                return -1;
            }

        }

        /// <summary>
        /// Rebuilds the grid from scratch on each call, so repeated reloads never stack columns. A
        /// null list leaves just the two headers.
        /// </summary>
        private void llenarGrilla(List<Despadu> _listDespadu)
        {

            dgv.Rows.Clear();
            dgv.Columns.Clear();
            // Turning off the blank new row keeps RowCount equal to the number of records, which
            // getTagFromSelectedRow relies on.
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.DataPropertyName = "Cuit";
            col3.HeaderText = "Cuit";
            dgv.Columns.Add(col3);
            col3.Width = 200;
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.DataPropertyName = "Nombre";
            col4.HeaderText = "Nombre";
            dgv.Columns.Add(col4);
            col4.Width = 520;

            // Rows are filled by index rather than through data binding; each row's Tag carries
            // the record Id that the later lookups read.
            int i = 0;
            if (_listDespadu != null)
                foreach (Despadu unDespadu in _listDespadu)
                {
                    dgv.Rows.Add();
                    dgv.Rows[i].Tag = unDespadu.Id;
                    int j = 0;
                    dgv[j++, i].Value = unDespadu.Cuit;
                    dgv[j++, i].Value = unDespadu.Nombre;
                    i++;
                }
        }


        private void frmListDespadu_Resize(object sender, EventArgs e)
        {
            doResize();
        }

        /// <summary>
        /// Sizes the grid from the outer form size. At 800x600 the grid becomes 765 wide by 480
        /// high, and lblShort is centred at top 555 and left 400 - 466/2 = 167.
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

        private void frmListDespadu_Load(object sender, EventArgs e)
        {
            _listDespadu = DespaduDA.SelectBy(_formParent);
            llenarGrilla(_listDespadu);
            // Replaces the designer positions, such as the grid at (15,92), before the form is
            // first shown.
            doResize();
            // In OPEN mode there is nothing to pick, so the Select button is removed before
            // permissions are applied to the final toolbar.
            if (this._modo == Crud.CRUD.OPEN)
            {
                toolStripMenu.Items.Remove(toolStripMenu.Items["strBtnSelect"]);
            }

            ((HelperPermisos)PermisosFactory.getPermisosClientes()).setPermisos(this, this.toolStripMenu);


        }



        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.CellMouseClick(e, (DataGridView)sender);
        }



        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        /// <summary>
        /// Needs the Alta permission. The grid reloads after the dialog only if this form's cancel
        /// flag is false when the dialog returns; the flag stays as last set through setCancel.
        /// </summary>
        public int frmInsert()
        {
            if (((HelperPermisos)PermisosFactory.getPermisosClientes()).Alta())
            {
                frmDespadu f = new frmDespadu();
                f.setFormParent(this, Crud.CRUD.INSERT);
                f.ShowDialog();
                if (this.getCancel() == false)
                {
                    _listDespadu = DespaduDA.SelectBy(_formParent);
                    llenarGrilla(_listDespadu);
                }

                

            }
            return 0;
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        /// <summary>
        /// Needs the Modificacion permission and a selected Id above zero, which _index holds for
        /// the dialog. The grid always reloads afterwards, whatever the dialog did.
        /// </summary>
        public int frmUpdate()
        {
            if (((HelperPermisos)PermisosFactory.getPermisosClientes()).Modificacion())
            {
                _index = getTagFromSelectedRow();
                if (_index > 0)
                {
                    frmDespadu f = new frmDespadu();
                    f.setFormParent(this, Crud.CRUD.Select);
                    f.ShowDialog();
                    _listDespadu = DespaduDA.SelectBy(_formParent);
                    llenarGrilla(_listDespadu);
                }

                

            }
            return 0;
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        /// <summary>
        /// Same flow as frmUpdate, but gated by the Baja permission.
        /// </summary>
        public void frmDelete()
        {
            if (((HelperPermisos)PermisosFactory.getPermisosClientes()).Baja())
            {
                _index = getTagFromSelectedRow();
                if (_index > 0)
                {
                    frmDespadu f = new frmDespadu();
                    f.setFormParent(this, Crud.CRUD.Update);
                    f.ShowDialog();
                    _listDespadu = DespaduDA.SelectBy(_formParent);
                    llenarGrilla(_listDespadu);
                }

                

            }
        }

        /// <summary>
        /// Needs the Consulta permission. With no parent it just closes; with a valid Id it hands
        /// _index back and marks the parent as not cancelled.
        /// </summary>
        public void frmSelect()
        {
            if (((HelperPermisos)PermisosFactory.getPermisosClientes()).Consulta())
            {
                _index = getTagFromSelectedRow();
                if (_index > 0)
                {
                    if (this._formParent != null) _formParent.setRet(_index);

                    if (this._formParent != null) this._formParent.setCancel(false);
                    this.Close();
                }

            }

        }

        /// <summary>
        /// Flags the parent as cancelled, so it can tell a close apart from a pick.
        /// </summary>
        public void frmClose()
        {
            if (this._formParent != null) this._formParent.setCancel(true);
            this.Close();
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

        /// <summary>
        /// A header double-click has RowIndex -1 and is ignored.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                frmSelect();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while the grid has focus. Each
        /// handled key is marked Handled so the grid does not act on it too.
        /// </summary>
        private void frmListDespadu_KeyDown(object sender, KeyEventArgs e)
        {
            Keys k = e.KeyCode;
            switch (k)
            {
                case Keys.Escape:
                    {
                        frmClose();
                        e.Handled = true;
                        break;
                    }
                case Keys.Return:
                    {
                        // In OPEN mode Enter opens the record; in any other mode it picks the
                        // record and returns it.
                        switch (this._modo)
                        {
                            case Crud.CRUD.OPEN:
                                frmUpdate();
                                break;
                            case Crud.CRUD.SELECT:
                                frmSelect();
                                break;
                            default:
                                frmSelect();
                                break;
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
    }
}
