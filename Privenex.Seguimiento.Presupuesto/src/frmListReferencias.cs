/*
 * Loads the references from ReferenciasDA.SelectBy, keyed on the parent form, into a read-only
 * grid whose find box is always visible. Grid actions start from the focused row: selection
 * reports its Id to the parent, while update and delete store it in _index and then open
 * frmReferencias modally with this form as its ICRUD parent. After each child dialog the list is
 * fetched again and rebound, except that an insert refreshes only when this form's cancel flag is
 * clear. setFormParent has to run before the form loads, because Load queries by _formParent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento;

namespace Privenex.Seguimiento.Presupuesto
{
    /// <summary>
    /// Lists the references (Referencias) so a quote can pick one: Enter or Seleccionar hands the
    /// chosen Id to the parent through setRet and clears its cancel flag; Esc or Salir sets it.
    /// The references themselves are kept up with frmReferencias (Ins, F3, Del).
    /// </summary>
    public partial class frmListReferencias : Form, ICRUD
    {
        /// <summary>
        /// Last list fetched from the data layer and bound to the grid; replaced wholesale on each
        /// reload.
        /// </summary>
        private List<Referencias> _listReferencias = null;

        private int _id;
        private ICRUD _formParent;
        private CRUD _modo;

        /// <summary>
        /// This form's own cancel flag, changed only through setCancel; frmInsert reads it once its
        /// dialog closes.
        /// </summary>
        bool _cancel = false;
        /// <summary>
        /// Id of the current selection; frmReferencias reads it through getID(), so it is set
        /// before each child form is opened.
        /// </summary>
        int _index = -1;
        int _index2 = -1;
        /// <summary>
        /// Value handed to this form through setRet; -1 until then.
        /// </summary>
        int _value = -1;

        public frmListReferencias()
        {
            InitializeComponent();
        }

        private Referencias getTagFromSelectedRow()
        {
            // Gives null when the focused row is not a Referencias, such as when there is none;
            // each caller then does nothing.
            return gridView1.GetFocusedRow() as Referencias;
        }

        private void llenarGrilla(List<Referencias> _list)
        {
            gridControl1.DataSource = _list;
            // The Id stays on each row object, which getTagFromSelectedRow returns, but is hidden
            // in the grid; this relies on the grid having a column named Id after binding.
            gridView1.Columns["Id"].Visible = false;
        }

        private void frmListReferencias_Load(object sender, EventArgs e)
        {
            _listReferencias = ReferenciasDA.SelectBy(_formParent);
            // Rows are not edited in place; changes go through frmReferencias.
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsFind.AlwaysVisible = true;
            gridView1.OptionsView.ShowAutoFilterRow = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = true;
            llenarGrilla(_listReferencias);
        }

        #region ICRUD methods
        public void setRet(int ret)
        {
            _value = ret;
        }
        public int getRet()
        {
            return _value;
        }

        public void setIndex(int value)
        {
            _index = value;
        }

        /// <summary>
        /// f must not be null here, since its getID is called at once.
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

        public int getID2()
        {
            return _index2;
        }

        public int frmInsert()
        {
            frmReferencias frmRef = new frmReferencias();
            // frmReferencias adds a new reference in SELECTD (INSERTD loads the row of getID()).
            frmRef.setFormParent(this, CRUD.SELECTD);
            frmRef.ShowDialog();
            // getCancel reads this form's flag, not the parent's; the grid is reloaded only when
            // it is false, which it is by default.
            if (!getCancel())
            {
                _listReferencias = ReferenciasDA.SelectBy(_formParent);
                llenarGrilla(_listReferencias);
            }
            return 0;
        }

        public int frmUpdate()
        {
            Referencias referencia = getTagFromSelectedRow();
            if (referencia != null)
            {
                _index = referencia.Id;
                frmReferencias frmRef = new frmReferencias();
                frmRef.setFormParent(this, CRUD.UPDATE);
                frmRef.ShowDialog();

                // The list is fetched again however the dialog ended.
                _listReferencias = ReferenciasDA.SelectBy(_formParent);
                llenarGrilla(_listReferencias);
            }
            return 0;
        }

        public void frmDelete()
        {
            Referencias referencia = getTagFromSelectedRow();
            if (referencia != null)
            {
                _index = referencia.Id;
                frmReferencias frmRef = new frmReferencias();
                frmRef.setFormParent(this, CRUD.DELETE);
                frmRef.ShowDialog();

                _listReferencias = ReferenciasDA.SelectBy(_formParent);
                llenarGrilla(_listReferencias);
            }
        }

        public void frmSelect()
        {
            Referencias referencia = getTagFromSelectedRow();
            if (referencia != null)
            {
                _index = referencia.Id;
                if (_formParent != null)
                {
                    // The parent gets the Id first and the cleared cancel flag second; with no
                    // parent the form still closes.
                    _formParent.setRet(_index);
                    _formParent.setCancel(false);
                }
                this.Close();
            }
        }

        public void frmClose()
        {
            if (_formParent != null)
            {
                // Unlike frmSelect, this closes even with no row focused and leaves the parent's
                // return value untouched.
                _formParent.setCancel(true);
            }
            this.Close();
        }
        #endregion

        private void frmListReferencias_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these keys reach the form before the grid;
            // Enter, unlike Del, is acted on whatever control has focus.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    frmSelect();
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                case Keys.F3:
                    frmUpdate();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    // In a text box, such as the grid's find box, the key edits the text.
                    if (ActiveControl is TextBoxBase) break;
                    frmDelete();
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    // Ins opens the add dialog with no focused row needed.
                    frmInsert();
                    e.Handled = true;
                    break;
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

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }
    }
}
