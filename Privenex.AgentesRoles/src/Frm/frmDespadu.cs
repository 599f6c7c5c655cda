/*
 * Edit form for one despachante record with Cuit and Nombre fields. Its parent drives it through
 * the ICRUD interface. setFormParent supplies the CRUD mode and the record id, and on Load the
 * mode decides which toolbar buttons remain, what the title says and whether the record is read.
 * Toolbar buttons, the Insert and Delete keys, and F11 via frmEnter all lead to frmInsert,
 * frmUpdate or frmDelete, which call DespaduDA. Most of these paths then clear the parent's cancel
 * flag and close the form, while Escape and the exit button set that flag. The form holds the
 * record read by frmLoad so that frmUpdate can write it back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.Frm
{
    /// <summary>
    /// Formulario para la tabla Despachante (despadu): Cuit y Nombre.
    /// </summary>
    
    public partial class frmDespadu : Form, ICRUD
    {

        /// <summary>
        /// Holds the record last read by frmLoad, or null when that read found nothing or failed.
        /// frmUpdate writes the text boxes onto it.
        /// </summary>
        private Despadu _Despadu = new Despadu();
        /// <summary>
        /// This form's own flag, read and written only through getCancel and setCancel. The form's
        /// actions change the parent's flag, not this one.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Id of the record being edited, copied from the parent in setFormParent. frmLoad reads by
        /// it and frmDelete deletes by it.
        /// </summary>
        private int _id;
        /// <summary>
        /// Set through setIndex and returned by getID, separately from _id.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Returned by getID2. It starts at -1.
        /// </summary>
        private int _index2 = -1;
        /// <summary>
        /// Stored and returned by setRet and getRet.
        /// </summary>
        private int _value = -1;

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

        ICRUD _formParent;
        CRUD _modo; //siu es privado.

        /// <summary>
        /// Call this before the form loads. Load reads _modo to pick the toolbar, the title and
        /// whether to read a record, and _id is taken from the parent's getID at this moment.
        /// Several save paths also call _formParent directly without a null check.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo; // es necesario setear el CRUD.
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
        /// Returns _index as set by setIndex, not the record id held in _id.
        /// </summary>
        public int getID()
        {
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }

       

        public frmDespadu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Flag test that requires every bit of value to be present. For example, with _toolbar =
        /// Add|Delete, a value of Delete gives true, but a value of Add|Update gives false.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return (_toolbar & value) == value;
        }

        private void RemoveItemToolBar(String nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Each flag set in _toolbar removes the toolbar item with the matching name, one check at
        /// a time.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.Open)) { RemoveItemToolBar("strBtnOpen"); }
            if (isToolBar(_toolbar, eToolBar.Add)) { RemoveItemToolBar("strBtnInsert"); }
            if (isToolBar(_toolbar, eToolBar.Delete)) { RemoveItemToolBar("strBtnDelete"); }
            if (isToolBar(_toolbar, eToolBar.Update)) { RemoveItemToolBar("strBtnUpdate"); }
            if (isToolBar(_toolbar, eToolBar.Save)) { RemoveItemToolBar("strBtnSave"); }
            if (isToolBar(_toolbar, eToolBar.Copy)) { RemoveItemToolBar(""); }
            if (isToolBar(_toolbar, eToolBar.SearchBy)) { RemoveItemToolBar("strBtnSearch"); }
            if (isToolBar(_toolbar, eToolBar.Print)) { RemoveItemToolBar("strBtnPrint"); }
            if (isToolBar(_toolbar, eToolBar.Exit)) { RemoveItemToolBar("strBtnSalir"); }
            if (isToolBar(_toolbar, eToolBar.Select)) { RemoveItemToolBar("strBtnSelect"); }
            if (isToolBar(_toolbar, eToolBar.EmailGo)) { RemoveItemToolBar("strBtnEmailGo"); }
            if (isToolBar(_toolbar, eToolBar.EditSchedule)) { RemoveItemToolBar("strBtnEditSchedule"); }
            if (isToolBar(_toolbar, eToolBar.DeleteSchedule)) { RemoveItemToolBar("strBtnDeleteSchedule"); }
            if (isToolBar(_toolbar, eToolBar.AddSchedule)) { RemoveItemToolBar("strBtnAddSchedule"); }
        }

        protected void enableToolbar(ToolStrip toolStripBar)
        {
            // Removes everything except the buttons the mode uses. Of the four items on this
            // toolbar, Copiar keeps only Salir. Insert keeps Insert and Salir, Select keeps Update
            // and Salir, and Update keeps Delete and Salir. Any other mode removes nothing.
            switch (_modo)
            {
                case CRUD.Copiar:
                    RemoveItemToolBar(
                        eToolBar.Open |
                        eToolBar.Add |
                        eToolBar.Delete |
                        eToolBar.Update |
                        eToolBar.Save |
                        eToolBar.Copy |
                        eToolBar.SearchBy |
                        eToolBar.Print |
                        eToolBar.EmailGo |
                        eToolBar.EditSchedule |
                        eToolBar.DeleteSchedule |
                        eToolBar.AddSchedule);
                    break;
                case CRUD.Insert:
                    RemoveItemToolBar(
                        eToolBar.Open |
                        eToolBar.Delete |
                        eToolBar.Update |
                        eToolBar.Save |
                        eToolBar.Select |
                        eToolBar.Copy |
                        eToolBar.SearchBy |
                        eToolBar.Print |
                        eToolBar.EmailGo |
                        eToolBar.EditSchedule |
                        eToolBar.DeleteSchedule |
                        eToolBar.AddSchedule);
                    break;
                case CRUD.Select:
                    RemoveItemToolBar(
                        eToolBar.Open |
                        eToolBar.Add |
                        eToolBar.Delete |
                        eToolBar.Save |
                        eToolBar.Select |
                        eToolBar.Copy |
                        eToolBar.SearchBy |
                        eToolBar.Print |
                        eToolBar.EmailGo |
                        eToolBar.EditSchedule |
                        eToolBar.DeleteSchedule |
                        eToolBar.AddSchedule);
                    break;
                case CRUD.Update:
                    RemoveItemToolBar(
                        eToolBar.Open |
                        eToolBar.Add |
                        eToolBar.Update |
                        eToolBar.Save |
                        eToolBar.Select |
                        eToolBar.Copy |
                        eToolBar.SearchBy |
                        eToolBar.Print |
                        eToolBar.EmailGo |
                        eToolBar.EditSchedule |
                        eToolBar.DeleteSchedule |
                        eToolBar.AddSchedule);
                    break;
            }
        }

        /// <summary>
        /// Builds the shortcut hint and the title from _modo. Update mode describes deleting
        /// because frmEnter and the Delete key delete in that mode.
        /// </summary>
        private void setTitulo()
        {

                lblShort.Text = "[ESC] Salir ";

                switch (_modo)
                {
                    case CRUD.Copiar:
                        lblShort.Text += "- [F11] Guardar Cambios y Salir";
                        lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                        break;
                    case CRUD.Insert:
                        lblShort.Text += "- [F11] Agregar y Salir";
                        lblTitulo.Text = "Agregando Nueva Tarea.";
                        break;
                    case CRUD.Select:
                        lblShort.Text += "- [F11] Guardar Cambios y Salir";
                        lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                        break;

                    case CRUD.Update:
                        lblShort.Text += "- [DEL] Borrar y Salir";
                        lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                        break;
                }
        }

        private void frmDespadu_Load(object sender, EventArgs e)
        {
            // The toolbar and title are fixed from _modo before frmLoad runs. If frmLoad then
            // switches _modo to Insert, only the later key and F11 handling follow the new mode.
            LoadCombos();
            enableToolbar(toolStripMenu);
            setTitulo();
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            switch (_modo)
            {
                // Insert starts with empty fields. Select and Update both fill the fields from the
                // record with _id.
                case CRUD.Insert:
                case CRUD.Select:
                    if (_modo == CRUD.Insert)
                    {
                        //formulario vacio.
                    }
                    else
                    {
                        frmLoad();
                    }
                    break;
                case CRUD.Update:
                    frmLoad();
                    break;
            }
        }

        /// <summary>
        /// Like F11 and the Insert key, stays open when frmInsert returns -1.
        /// </summary>
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            // frmInsert passes through the result of DespaduDA.DespaduInsert, or returns -1 after
            // an exception. Any non-negative result counts as success here.
            if (frmInsert() >= 0)
                Close();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            // frmDelete returns nothing and reports its own errors, so the form closes whether or
            // not the delete worked.
            frmDelete();
            Close();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            // Closes whatever frmUpdate returns. strBtnUpdate_Click closes only when frmUpdate
            // succeeds.
            frmUpdate();
            Close();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Unlike the toolbar button, this closes even when frmInsert returns -1.
            frmInsert();
            Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Reloads the fields from _id and leaves the form open.
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }

        /// <summary>
        /// Does nothing when no parent was set.
        /// </summary>
        public void frmClose()
        {
            // Setting the parent's cancel flag lets it tell that the form was left without saving.
            if (_formParent != null)
            {
                _formParent.setCancel(true);
                this.Close();
            }
        }

        private void frmDespadu_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these keys reach the form before the focused
            // text box.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Insert:
                    // The Insert key saves only in Insert mode. In other modes it goes on to the
                    // focused control.
                    if (_modo == CRUD.Insert)
                    {
                        if (frmInsert() >= 0)
                        {
                            // Handled is set only on success. After a failed insert the key still
                            // reaches the focused control, and the form stays open.
                            e.Handled = true;
                            _formParent.setCancel(false);
                            Close();
                        }
                    }
                    break;

                case Keys.Delete:
                    // Delete removes the record only in Update mode. In other modes the key stays
                    // available for deleting text in the boxes.
                    if (_modo == CRUD.Update)
                    {
                        frmDelete();
                        e.Handled = true;
                        Close();
                    }
                    break;
                // F11 works in every mode. frmEnter decides what it does.
                case Keys.F11:
                    frmEnter();
                    e.Handled = true;
                    break;

            }



        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            // Stays open when frmUpdate returns -1. Its error message has already been shown.
            if (frmUpdate() >= 0)
                Close();
        }

        public void frmEnter()
        {
            // Maps F11 to the action of each mode. Insert and Copiar add a new record, Select
            // saves the edits, and Update deletes. Only the delete path closes without checking a
            // result.
            switch (_modo)
            {
                case CRUD.Insert:
                    if (frmInsert() >= 0)
                    {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;

                case CRUD.Select:
                    if (frmUpdate() >= 0)
                    {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;

                case CRUD.Update:
                    frmDelete();
                    Close();
                    break;

                case CRUD.Copiar:
                    if (frmInsert() >= 0)
                    {
                        Close();
                        // The parent's flag is already cleared by frmInsert's finally block, so
                        // setting it again after Close leaves it false.
                        _formParent.setCancel(false);
                    }
                    break;
            }
        }

        
        private void txtCuit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only shows an error icon and never sets e.Cancel. Focus can still leave the box, and
            // an empty Cuit still reaches frmInsert or frmUpdate.
            if (String.IsNullOrEmpty(txtCuit.Text)) {
                errorProvider1.SetError(txtCuit, "Error"); 
            } else {
                errorProvider1.SetError(txtCuit, "");
            }
        }

        private void txtNombre_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same rule as Cuit. An empty Nombre is flagged but not blocked.
            if (String.IsNullOrEmpty(txtNombre.Text)) {
                errorProvider1.SetError(txtNombre, "Error"); 
            } else {
                errorProvider1.SetError(txtNombre, "");
            }

        }

        private void frmDespadu_KeyPress(object sender, KeyPressEventArgs e)
        {

        }



        /// <summary>
        /// Copies the text boxes onto the record read by frmLoad, so its Id and other loaded values
        /// go along unchanged. Returns 1 on success and -1 on failure, after showing the error.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                // The record is null when frmLoad found no row or failed. A fresh record is then
                // sent with the Id that Despadu's constructor gives it.
                if (_Despadu == null)
                {
                    _Despadu = new Despadu();
                }
                _Despadu.Cuit = txtCuit.Text;
                _Despadu.Nombre = txtNombre.Text;

                // A negative result from the data layer is passed on as -1 without any message.
                if (DespaduDA.DespaduUpDate(_Despadu) < 0) return -1;
                _formParent.setCancel(false);
                return 1;
            }
            catch (Exception eError)
            {
                MyLog.getLog().Error("frmDespadu->frmUpdate() error:" + eError.Message);
                MessageBox.Show(eError.Message, "frmDespadu->frmUpdate()");
                return -1;
            }
            finally
            {
                // The finally block clears the parent's cancel flag on every outcome, including a
                // failed or negative update.
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }

        /// <summary>
        /// Always builds a new record from the text boxes, so the Id loaded by frmLoad plays no
        /// part. The return value comes straight from DespaduInsert, and callers treat any value of
        /// zero or more as success.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                Despadu insertDespadu = new Despadu();
                insertDespadu.Cuit = txtCuit.Text;
                insertDespadu.Nombre = txtNombre.Text;

                return DespaduDA.DespaduInsert(insertDespadu);

            }
            catch (Exception eError)
            {
                MyLog.getLog().Error("frmDespadu->frmInsert() error:" + eError.Message);
                MessageBox.Show(eError.Message, "frmDespadu->frmInsert");
                return -1;
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }

        /// <summary>
        /// Deletes by the id taken from the parent, not by anything typed in the form. Exceptions
        /// are shown and logged, not rethrown, so callers close the form either way.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                DespaduDA.DespaduDeleteById(_id);
            }
            catch (Exception eError)
            {
                MyLog.getLog().Error("frmDespadu->frmDelete() error:" + eError.Message);
                MessageBox.Show(eError.Message, "frmDespadu->frmDelete()");
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }

        public void frmLoad()
        {
            try
            {
                // Clearing first means that a failed read leaves _Despadu null, and frmUpdate then
                // starts a new record instead of reusing stale data.
                _Despadu = null;
                _Despadu = DespaduDA.DespaduSelectById(_id);
                if (_Despadu != null)
                {
                    txtCuit.Text = _Despadu.Cuit;
                    txtNombre.Text = _Despadu.Nombre;
                    
                }
                else
                {
                    // No record with _id exists, so the form switches to Insert. From then on F11
                    // and the Insert key add a record instead of updating one.
                    _modo = CRUD.Insert;
                }
            }
            catch (Exception eError)
            {
                MyLog.getLog().Error("frmDespadu->frmLoad() error:" + eError.Message);
                MessageBox.Show(eError.Message, "frmDespadu->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }

        private void LoadCombos()
        {
        }

        /// <summary>
        /// Reads the current row's Tag as an int. An empty grid returns -1, and a null Tag converts
        /// to 0.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                int result;
                DataGridViewCell cell = dgv.CurrentCell;
                result = Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
                return result;
            }
            else
            {
                return -1;
            }
        }

    }
}
