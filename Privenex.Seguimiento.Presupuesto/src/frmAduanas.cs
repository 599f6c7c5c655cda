/*
 * Edits one Aduanas record in the single mode passed to setParent. Load strips the toolbar down to
 * that mode's button, fills and locks fields from the parent's selected object for UPDATE and
 * DELETE, and writes the title and key hints. The mode's button, F11, or Del in DELETE mode all
 * lead to frmEnter, which calls frmInsert, frmUpdate or frmDelete and acts on the integer it gets
 * back. setParent has to run before the form is shown, because Load and each commit path read
 * _paramMode and _parent.
 */
using System;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using Privenex.Util.Log;
using Privenex.Util.Gui;

namespace Privenex.Seguimiento.Presupuesto
{
    /// <summary>
    /// One customs office (Aduanas: ID, Descripcion), opened from frmListAduanas in INSERT, UPDATE
    /// or DELETE. UPDATE and DELETE work on the parent's selected object. A committed insert,
    /// update or delete reports cancel(false) to the parent; Esc and Salir report cancel(true).
    /// </summary>
    public partial class frmAduanas : Form, IParameters
    {
        #region Miembros

        /// <summary>
        /// Filled by frmLoad and, in UPDATE mode, reassigned by frmUpdate to the object it edits
        /// and sends to the data layer.
        /// </summary>
        private Aduanas _Aduanas = null;
        private IParameters _parent = null;
        private Parameters _param = null;
        private object _selectedObject = null;
        private bool _isCancel = false;
        /// <summary>
        /// Read by Load, the key handler and frmEnter; a mode outside INSERT, UPDATE and DELETE
        /// leaves all buttons and both fields enabled.
        /// </summary>
        private CRUD _paramMode;

        public void setSelectedObject(Object value) { _selectedObject = value; }

        public Object getSelectedObject() { return _selectedObject; }

        public void setParameters(Parameters value) { _param = value; }

        public Parameters getParameters() { return _param; }

        /// <summary>
        /// Must be called before Show or ShowDialog, since Load runs once and builds the toolbar,
        /// title and field state from paramMode.
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode)
        {
            this._parent = parent;
            this._paramMode = paramMode;
        }

        public IParameters getParent() { return _parent; }

        public bool isCancel() { return _isCancel; }

        public void cancel(bool value) { _isCancel = value; }

        #endregion

        public frmAduanas()
        {
            InitializeComponent();
        }

        #region private methods

        private void RemoveItemToolBar(string nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Each mode keeps its own action button and Salir.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            // Removal happens only here, during Load, and nothing in this form adds the buttons
            // back.
            switch (_paramMode)
            {
                case CRUD.INSERT:
                    RemoveItemToolBar("strBtnUpdate");
                    RemoveItemToolBar("strBtnDelete");
                    break;
                case CRUD.UPDATE:
                    RemoveItemToolBar("strBtnInsert");
                    RemoveItemToolBar("strBtnDelete");
                    break;
                case CRUD.DELETE:
                    RemoveItemToolBar("strBtnInsert");
                    RemoveItemToolBar("strBtnUpdate");
                    break;
            }
        }

        private void setTitulo()
        {
            // Resetting the hint first keeps the += below from stacking text; UPDATE, for example,
            // ends with "[ESC] Salir - [F11] Guardar Cambios y Salir".
            lblShort.Text = "[ESC] Salir";
            switch (_paramMode)
            {
                case CRUD.INSERT:
                    lblShort.Text += " - [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Aduana.";
                    break;
                case CRUD.UPDATE:
                    lblShort.Text += " - [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Aduana Seleccionada.";
                    break;
                case CRUD.DELETE:
                    lblShort.Text += " - [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Aduana Seleccionada.";
                    break;
            }
        }
        #endregion

        #region frm_events

        private void frmAduanas_Load(object sender, EventArgs e)
        {
            enableToolbar(toolStripMenu);
            DecorateGui.setFocus(Controls);
            DecorateGui.setEnterEventAllControl(Controls);
            setTitulo();
            switch (_paramMode)
            {
                case CRUD.UPDATE:
                    frmLoad();
                    // The ID is the key the update goes by.
                    txtID.Enabled = false;
                    break;
                case CRUD.DELETE:
                    frmLoad();
                    // In DELETE mode both fields are read-only and only display the record;
                    // frmDelete takes the ID from the parent's selection, not from the text box.
                    txtID.Enabled = false;
                    txtDescripcion.Enabled = false;
                    break;
            }
        }

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmEnter();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmEnter();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmEnter();
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        public void frmClose()
        {
            if (_parent != null)
            {
                _parent.cancel(true);
            }
            Close();
        }

        private void frmAduanas_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these keys reach the form before the focused
            // text box.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.F11:
                    e.Handled = true;
                    frmEnter();
                    break;
                case Keys.Delete:
                    // Del acts only in DELETE mode; in the other modes Handled stays false and the
                    // key passes on to the text box being edited.
                    if (_paramMode == CRUD.DELETE)
                    {
                        e.Handled = true;
                        frmEnter();
                    }
                    break;
            }
        }

        /// <summary>
        /// Commits according to the mode; the form closes only when the data layer reports no
        /// failure (a result of 0 or more).
        /// </summary>
        public void frmEnter()
        {
            // Starting below zero means a mode with no case counts as failure and the form stays
            // open.
            int result = -1;
            switch (_paramMode)
            {
                case CRUD.INSERT:
                    result = frmInsert();
                    break;
                case CRUD.UPDATE:
                    result = frmUpdate();
                    break;
                case CRUD.DELETE:
                    result = frmDelete();
                    break;
            }
            // Both -1 (exception) and -2 (empty ID) count as failures here, leaving the form open
            // with the user's input in place.
            if (result >= 0)
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
                Close();
            }
        }
        #endregion

        #region  seccion1

        /// <summary>
        /// Runs when focus leaves txtID and again from isValid; it never reads its arguments, which
        /// is why isValid can pass null. An ID of "   " trims to length 0 and gets the error.
        /// </summary>
        private void txtID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtID.Text.Trim().Length == 0)
            {
                errorProvider1.SetError(txtID, "Debe ingresar el código de la aduana.");
            }
            else
            {
                errorProvider1.SetError(txtID, "");
            }
        }

        private bool isValid()
        {
            // Re-running the check catches an ID box that never had focus and so never raised
            // Validating.
            txtID_Validating(null, null);
            if (errorProvider1.GetError(txtID) != "")
            {
                MessageBox.Show("Debe llenar los campos resaltados.", "Aduanas", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        public int frmInsert()
        {
            try
            {
                // -2 marks a validation failure, kept apart from the -1 returned for exceptions.
                if (!isValid())
                    return -2;
                Aduanas aduanas = new Aduanas();
                // Only the ID is trimmed: " A1 " is saved as "A1", while the description is stored
                // exactly as typed.
                aduanas.ID = txtID.Text.Trim();
                aduanas.Descripcion = txtDescripcion.Text;
                // The data layer's return value goes back unchanged to frmEnter.
                return SqlFactoryDA.getAduanasDA().insert(aduanas);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmAduanas->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmAduanas->frmInsert");
                return -1;
            }
        }

        public int frmUpdate()
        {
            try
            {
                if (!isValid())
                    return -2;
                // The cast yields the parent's own object, so the new description is written into
                // it before update runs; the ID stays as loaded because txtID is disabled in this
                // mode.
                _Aduanas = (Aduanas)_parent.getSelectedObject();
                _Aduanas.Descripcion = txtDescripcion.Text;
                return SqlFactoryDA.getAduanasDA().update(_Aduanas);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmAduanas->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmAduanas->frmUpdate()");
                return -1;
            }
        }

        public int frmDelete()
        {
            try
            {
                // Deletes by the ID of the parent's selection; the data layer's return value goes
                // back unchanged.
                return SqlFactoryDA.getAduanasDA().deleteById((_parent.getSelectedObject() as Aduanas).ID);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmAduanas->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmAduanas->frmDelete()");
                return -1;
            }
        }

        public void frmLoad()
        {
            // The as-cast gives null when the parent's selection is not an Aduanas, and the fields
            // then stay empty.
            _Aduanas = _parent.getSelectedObject() as Aduanas;
            if (_Aduanas != null)
            {
                txtID.Text = _Aduanas.ID;
                txtDescripcion.Text = _Aduanas.Descripcion;
            }
        }
        #endregion
    }
}
