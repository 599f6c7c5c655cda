/*
 * Lists Liquidacion records in a DevExpress grid and lets the user add, edit, delete, pick or
 * import them. The list is fetched with LiquidacionDA.SelectBy using the parent stored by
 * setFormParent. That call must come before the form loads, or the query gets a null parent. Add,
 * edit and delete open a modal frmLiquidacion with this form as its parent and a CRUD mode. The
 * child reads the target row through getID, so _index is set to the focused row's Id first, and
 * the grid is refetched afterwards. Picking a row reports its Id to the parent through setRet and
 * setCancel(false); closing without a pick calls setCancel(true). Toolbar buttons, hidden buttons,
 * frmEnter and keys all route to the same frm* methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Privenex.Util;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento;

namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmListLiquidacion : Form, ICRUD
    {
        /// <summary>
        /// Holds the list bound to the grid; each reload replaces it with a fresh query result
        /// rather than editing it in place.
        /// </summary>
        private List<Liquidacion> _listLiquidacion = null;

        /// <summary>
        /// frmInsert reads this after the child dialog closes to decide whether to reload. This
        /// form never assigns it itself, so it changes only through setCancel.
        /// </summary>
        bool _cancel = false;
        /// <summary>
        /// Holds -1 until a row is chosen; set to the focused row's Id before each child dialog
        /// opens and before a pick is reported.
        /// </summary>
        int _index = -1; /* 
         * Seleccion que se le informa al form padre,
         * y es obtenida en el metodo 
         * getID()
        */

        int _index2 = -1;

        /// <summary>
        /// Only setRet writes this; the form's own logic never reads it.
        /// </summary>
        int _value = -1; /*
         Valor que es devuelto por el metodo getRet()
         */
        
        public frmListLiquidacion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Acts only on a right click over a data row; RowIndex -1 is the header row and is
        /// ignored.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            int x = 0;
            int y = 0;

            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                // Clears the existing selection so that the clicked row ends up as the only
                // selected row.
                foreach (DataGridViewRow d in dgv.SelectedRows)
                {
                    d.Selected = false;
                }
                dgv.Rows[e.RowIndex].Selected = true;

                for (int i = 0; i < e.ColumnIndex; i++)
                {
                    if (dgv.Columns[i].Displayed == true)
                    {
                        x += dgv.Columns[i].Width;
                    }
                }
                for (int i = 0; i < e.RowIndex; i++)
                {
                    if (dgv.Rows[i].Displayed == true)
                    {
                        y += dgv.Rows[i].Height;
                    }
                }
                // Takes the row's Tag as the id; Convert.ToInt32 turns a null Tag into 0, not -1.
                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
            }
        }

        /// <summary>
        /// Returns null when no row is focused or when the focused object is not a Liquidacion;
        /// callers treat null as no selection.
        /// </summary>
        private Liquidacion getTagFromSelectedRow()
        {
            return gridView1.GetFocusedRow() as Liquidacion;
        }

        private void llenarGrilla(List<Liquidacion> _list)
        {
            // Rebinding to the new list makes the grid show the latest query result.
            gridControl1.DataSource = _list;

            // Hides the key column in the grid; the Id stays reachable through the row object that
            // getTagFromSelectedRow returns.
            gridView1.Columns["Id"].Visible = false;
        }

        private void frmListLiquidacion_Load(object sender, EventArgs e)
        {
            // Queries with the parent from setFormParent, then sets grid options before binding.
            _listLiquidacion = LiquidacionDA.SelectBy(_formParent);
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            // Keeps the grid read-only, so every change goes through the frmLiquidacion dialog.
            gridView1.OptionsBehavior.Editable = false;
            // Keeps the find box on screen; the Delete key handling below leaves that box alone.
            gridView1.OptionsFind.AlwaysVisible = true;
            gridView1.OptionsView.ShowAutoFilterRow = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = true;
            llenarGrilla(_listLiquidacion);
        }

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e, (DataGridView)sender);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            frmSelect();
        }

        #region ICRUD methods
        public void setRet(int ret) //Send return value
        {
            _value = ret;
        }
        public int getRet() //Bring return value
        {
            return _value;
        }

        /// <summary>
        /// Lets a caller preset the id that getID reports, for example before this form opens a
        /// child.
        /// </summary>
        public void setIndex(int value)
        {
            _index = value;
        }

        /// <summary>
        /// Setea el form padre para realizar la llamada posterior 
        /// al metodo getID()
        /// </summary>
        /// <param name="f"></param>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            // Stores the parent for later setRet/setCancel calls and for the SelectBy queries.
            _formParent = f;
            _modo = modo;
            // Copies the parent's current id once, when called; later changes in the parent are
            // not picked up.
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
            // A child frmLiquidacion opened with this form as its parent gets its target row id
            // from here.
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }

        /* Metodos principales del CRUD */
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative RowIndex means the header, which does not open the dialog.
            if (e.RowIndex >= 0)
            {
                Liquidacion liquid = getTagFromSelectedRow();
                if (liquid != null)
                {
                    _index = liquid.Id;

                    frmLiquidacion frmLiquid = new frmLiquidacion();
                    frmLiquid.setFormParent(this, CRUD.UPDATE);
                    frmLiquid.ShowDialog();

                    // Refetches after the dialog closes whatever its outcome, so edits made in the
                    // child show up.
                    _listLiquidacion = LiquidacionDA.SelectBy(_formParent);
                    llenarGrilla(_listLiquidacion);
                }
                else
                {
                    MessageBox.Show("Seleccione un presupuesto de la lista");
                }
            }
        }

        private int _id;
        private ICRUD _formParent;
        private CRUD _modo;

        public void frmEnter(eToolBar toolbarButton)
        {
            // NEW, DELETE, EDIT and CLOSE call their matching methods; PRINT calls frmSelect, and
            // SELECT does nothing.
            switch (toolbarButton)
            {
                case eToolBar.NEW:
                    frmInsert();
                    break;
                case eToolBar.SELECT:
                    break;
                case eToolBar.DELETE:
                    frmDelete();
                    break;
                case eToolBar.EDIT:
                    frmUpdate();
                    break;
                case eToolBar.CLOSE:
                    frmClose();
                    break;
                case eToolBar.PRINT:
                    frmSelect();
                    break;
            }
        }

        /**
         * Muestra en form cargado con los datos de la seleccion actual, 
         * con el fin de actualizarlo.
         * */
        public int frmUpdate()
        {
            // With no focused row nothing opens; the method returns 0 in both cases.
            Liquidacion liquid = getTagFromSelectedRow();
            if (liquid != null)
            {
                _index = liquid.Id;
                frmLiquidacion frmLiquid = new frmLiquidacion();
                // Editing opens the child in UPDATE mode, the same as a double click. The child
                // finds the row through getID(), which is why _index is set first.
                frmLiquid.setFormParent(this, CRUD.UPDATE);
                frmLiquid.ShowDialog();

                // Reloads without checking getCancel, unlike frmInsert.
                _listLiquidacion = LiquidacionDA.SelectBy(_formParent);
                llenarGrilla(_listLiquidacion);
            }
            return 0;
        }

        public void frmClose()
        {
            // Tells the parent the list closed without a pick, then closes even when there is no
            // parent.
            if (_formParent != null)
            {
                _formParent.setCancel(true);
            }
            this.Close();

        }

        public void frmImport()
        {
            int cant = 0;
            // Reads every TAX record; a null result skips the loop and reports 0 imported.
            List<Privenex.Zaltano.DAL.Entities.TAX> listTax = Privenex.Zaltano.DAL.DA.SqlFactoryDA.getTAXDA().selectAll();
            if (listTax != null)
            {
                foreach (Privenex.Zaltano.DAL.Entities.TAX tax in listTax)
                {
                    // Skips records whose CTAX already exists as a Codigo, so a rerun adds only
                    // new ones. For example, 10 records with 7 already present insert 3, and the
                    // message reports 3.
                    if (LiquidacionDA.SelectFirstByCodigo(tax.CTAX) == null)
                    {
                        Liquidacion liquid = new Liquidacion();
                        liquid.Codigo = tax.CTAX;
                        liquid.Descripcion = tax.LTAXABR;
                        liquid.TipoLiquidacion = tax.CTAXPOG;
                        LiquidacionDA.LiquidacionInsert(liquid);
                        cant++;
                    }
                }

            }

            // The message appears even when nothing was imported, and the grid is refetched
            // afterwards.
            MessageBox.Show("Se importaron " + cant.ToString() + " liquidaciones del Zaltano.", "Importar Liquidaciones.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            _listLiquidacion = LiquidacionDA.SelectBy(_formParent);
            llenarGrilla(_listLiquidacion);
        }

        /**
         * Muestra form cargado con los datos de la seleccción acutal 
         * con el fin de eliminarlo.
         * Carga el modo como DELETE
         * */
        public void frmDelete()
        {
            // With no focused row, nothing opens and the grid is not reloaded.
            Liquidacion liquid = getTagFromSelectedRow();
            if (liquid != null)
            {
                _index = liquid.Id;
                frmLiquidacion frmLiquid = new frmLiquidacion();
                // The child gets DELETE mode and finds the row through getID, so _index is set
                // first.
                frmLiquid.setFormParent(this, CRUD.DELETE);
                frmLiquid.ShowDialog();

                _listLiquidacion = LiquidacionDA.SelectBy(_formParent);
                llenarGrilla(_listLiquidacion);
            }
        }

        /**
         * Guarda _index de la seleccion actual.
         * Setea _cancel = false
         * Llama al form padre
         * Cierra el form
         * */
        public void frmSelect()
        {
            // With no focused row the form stays open and the parent is not told anything.
            Liquidacion liquid = getTagFromSelectedRow();
            if (liquid != null)
            {
                _index = liquid.Id;
                if (_formParent != null)
                {
                    // Reports the chosen Id and clears the parent's cancel flag before closing;
                    // without a parent it just closes.
                    _formParent.setRet(_index);
                    _formParent.setCancel(false);
                }
                this.Close();
            }
        }

        /**
         * Muestra form para insertarun elemento. Modo=INSERT
         * */
        public int frmInsert()
        {
            // Needs no selected row; the child opens in INSERT mode.
            frmLiquidacion frmLiquid = new frmLiquidacion();
            frmLiquid.setFormParent(this, CRUD.INSERT);
            frmLiquid.ShowDialog();
            // Refreshes only while _cancel is false; it starts false and changes only through
            // setCancel.
            if (!getCancel())
            {
                _listLiquidacion = LiquidacionDA.SelectBy(_formParent);
                llenarGrilla(_listLiquidacion);
            }
            return 0;
        }

        public void frmLoad()
        {
            MessageBox.Show("Sin Implementacion");
        }
        #endregion

        private void frmListLiquidacion_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the focused control. Each
            // handled key sets Handled to true so that the control does not also act on it.
            switch (e.KeyCode)
            {
                // ENTER picks the focused row, matching the hint label at the bottom of the form.
                case Keys.Return:
                    {
                        frmSelect();
                        e.Handled = true;
                        break;
                    }
                // ESC behaves like the exit button and marks the parent as cancelled.
                case Keys.Escape:
                    {
                        frmClose();
                        e.Handled = true;
                        break;
                    }
                case Keys.F3:
                    {
                        frmUpdate();
                        e.Handled = true;
                        break;
                    }
                case Keys.Delete:
                    {
                        // In a text box, such as the grid's find box, the key edits the text.
                        if (ActiveControl is TextBoxBase) break;
                        // Reached only when the focus is outside a text box; the earlier break
                        // leaves Handled false, so the text box still gets the key.
                        frmDelete();
                        e.Handled = true;
                        break;
                    }
                case Keys.Insert:
                    {
                        // INS adds a record even when no row is focused.
                        frmInsert();
                        e.Handled = true;
                        break;
                    }
            }
        }

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {
            frmSelect();
        }

        private void strBtnImportar_Click(object sender, EventArgs e)
        {
            frmImport();
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

    }
}
