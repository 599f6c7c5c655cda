/*
 * Edits one role record in a dialog that a parent form opens through the ICRUD interface. The
 * parent must call setFormParent before the form loads, because that call supplies the record id
 * and the mode. On load, the mode decides which toolbar items stay, the title text, which hidden
 * button is shown, and whether the record is read into the fields. Buttons, toolbar clicks and
 * keys (Esc, Insert, Delete, F11) then run frmInsert, frmUpdate or frmDelete against RolesDA and
 * close the form. Each data method clears the parent's cancel flag in its finally block; frmClose
 * sets it to true instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalsaNia.Dao;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using log4net;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmRoles : Form, ICRUD
    {
        #region int frmUpdate()
        /// <summary>
        /// Saves the fields into _Roles and returns 1, or returns -1 after logging and showing the
        /// error; callers close the form only on a result of 0 or more.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                // _Roles is null here when frmLoad found no record for _id, so a fresh object is
                // used.
                if (_Roles == null)
                    _Roles = new Roles();

                _Roles.Generadorid = _id;
                // An empty box leaves Creadopor as it was on the loaded record, or at the type's
                // default on a new object; non-numeric text throws and ends in the catch.
                if (txtCreadopor.Text != "")
                    _Roles.Creadopor = Convert.ToDecimal(txtCreadopor.Text);
                // Parses the picker's displayed text rather than reading its Value, so the stored
                // time is whatever that text format carries.
                _Roles.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
                if (txtModificadopor.Text != "")
                    _Roles.Modificadopor = Convert.ToDecimal(txtModificadopor.Text);
                _Roles.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
                _Roles.Rol = txtRol.Text;
                RolesDA.RolesUpDate(_Roles);
                _formParent.setCancel(false);
                return 1;
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmRoles->frmUpdate() error:" + err.Message);
                MessageBox.Show(err.Message, "frmRoles->frmUpdate()");
                return -1; // Valor de Retorno dela función.
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }
        #endregion

        #region int frmInsert()
        /// <summary>
        /// Builds a new Roles object on each call, leaving any record loaded into _Roles unchanged,
        /// and returns the RolesDA.RolesInsert result, or -1 on an exception.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                var _roles = new Roles();
                // The id comes from the parent's getID() through setFormParent.
                _roles.Generadorid = _id;
                if (txtCreadopor.Text != "")
                    _roles.Creadopor = Convert.ToDecimal(txtCreadopor.Text);
                _roles.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
                if (txtModificadopor.Text != "")
                    _roles.Modificadopor = Convert.ToDecimal(txtModificadopor.Text);
                _roles.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
                _roles.Rol = txtRol.Text;
                // A negative result from the insert is passed on unchanged, so callers keep the
                // form open just as they do for a caught error.
                return RolesDA.RolesInsert(_roles);
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmRoles->frmInsert() error:" + err.Message);
                MessageBox.Show(err.Message, "frmRoles->frmInsert");
                return -1; // Si Error (catch) Retornar negativo
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }
        #endregion

        #region void frmDelete()
        /// <summary>
        /// Deletes the record with id _id; it returns nothing, so every caller closes the form
        /// whether or not the delete threw.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                RolesDA.RolesDeleteById(_id);
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmRoles->frmDelete() error:" + err.Message);
                MessageBox.Show(err.Message, "frmRoles->frmDelete()");
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }
        #endregion

        #region void frmLoad()
        /// <summary>
        /// Reads the record for _id into _Roles and the fields; errors are logged and shown, and
        /// the fields keep what they had.
        /// </summary>
        public void frmLoad()
        {
            try
            {
                // Cleared first so that a select which throws leaves _Roles null instead of
                // holding the previous record.
                _Roles = null;
                _Roles = RolesDA.RolesSelectById(_id);
                if (_Roles != null)
                {
                    _Roles.Generadorid = _id;
                    txtCreadopor.Text = _Roles.Creadopor.ToString();
                    dtpCreadoel.Value = _Roles.Creadoel;
                    txtModificadopor.Text = _Roles.Modificadopor.ToString();
                    dtpModificadoel.Value = _Roles.Modificadoel;
                    txtRol.Text = _Roles.Rol;
                }
                else {_modo = CRUD.add;}
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmRoles->frmLoad() error:" + err.Message);
                MessageBox.Show(err.Message, "frmRoles->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }
        #endregion

        #region LoadCombos()
        void LoadCombos()
        { }
        #endregion

        #region llenarGrilla()
        /// <summary>
        /// Rebuilds the grid from scratch, seven columns with fixed width 45, then one row per list
        /// item; a null list leaves the headers and no rows.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<Roles_Autorizados> _listRoles_Autorizados)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            // Columns and cells are filled by hand, so DataPropertyName has no effect unless a
            // DataSource is set.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;
            DataGridViewTextBoxColumn Generadorid = new DataGridViewTextBoxColumn();
            Generadorid.DataPropertyName = "Generadorid";
            Generadorid.HeaderText = "Generadorid";
            dgv.Columns.Add(Generadorid);
            Generadorid.Width = 45;
            DataGridViewTextBoxColumn Creadopor = new DataGridViewTextBoxColumn();
            Creadopor.DataPropertyName = "Creadopor";
            Creadopor.HeaderText = "Creadopor";
            dgv.Columns.Add(Creadopor);
            Creadopor.Width = 45;
            DataGridViewTextBoxColumn Creadoel = new DataGridViewTextBoxColumn();
            Creadoel.DataPropertyName = "Creadoel";
            Creadoel.HeaderText = "Creadoel";
            dgv.Columns.Add(Creadoel);
            Creadoel.Width = 45;
            DataGridViewTextBoxColumn Modificadopor = new DataGridViewTextBoxColumn();
            Modificadopor.DataPropertyName = "Modificadopor";
            Modificadopor.HeaderText = "Modificadopor";
            dgv.Columns.Add(Modificadopor);
            Modificadopor.Width = 45;
            DataGridViewTextBoxColumn Modificadoel = new DataGridViewTextBoxColumn();
            Modificadoel.DataPropertyName = "Modificadoel";
            Modificadoel.HeaderText = "Modificadoel";
            dgv.Columns.Add(Modificadoel);
            Modificadoel.Width = 45;
            DataGridViewTextBoxColumn Id_Agente = new DataGridViewTextBoxColumn();
            Id_Agente.DataPropertyName = "Id_Agente";
            Id_Agente.HeaderText = "Id_Agente";
            dgv.Columns.Add(Id_Agente);
            Id_Agente.Width = 45;
            DataGridViewTextBoxColumn Id_Rol = new DataGridViewTextBoxColumn();
            Id_Rol.DataPropertyName = "Id_Rol";
            Id_Rol.HeaderText = "Id_Rol";
            dgv.Columns.Add(Id_Rol);
            Id_Rol.Width = 45;
            int line = 0;
            if (_listRoles_Autorizados != null)
            {
               foreach (Roles_Autorizados _roles_autorizados in _listRoles_Autorizados)
                {
                    dgv.Rows.Add();
                    // The row Tag carries the id that getTagFromSelectedRow reads back.
                    dgv.Rows[line].Tag = _roles_autorizados.Generadorid;
                    // Cell values follow column index, so the order of these assignments must
                    // match the order the columns are added above.
                    int col = 0;
                    dgv[col++, line].Value = _roles_autorizados.Generadorid;
                    dgv[col++, line].Value = _roles_autorizados.Creadopor;
                    dgv[col++, line].Value = _roles_autorizados.Creadoel;
                    dgv[col++, line].Value = _roles_autorizados.Modificadopor;
                    dgv[col++, line].Value = _roles_autorizados.Modificadoel;
                    dgv[col++, line].Value = _roles_autorizados.Id_Agente;
                    dgv[col++, line].Value = _roles_autorizados.Id_Rol;
                    line++;
                }
            }
        }
        #endregion

        #region getTagFromSelectedRow()
        /// <summary>
        /// Returns the id stored in the Tag of the row holding the current cell, or -1 when the
        /// grid has no rows.
        /// </summary>
        int getTagFromSelectedRow(DataGridView dgv)
        {
            int result = 0;
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cellCurrent = dgv.CurrentCell; ;
                result = Convert.ToInt32(dgv.Rows[cellCurrent.RowIndex].Tag);
            }
            else { return -1; }
            return result;
        }
        #endregion
        /// <summary>
        /// Stores a return value for the parent; _value starts at -1.
        /// </summary>
        public void setRet(int ret)
        {
            _value = ret;
        }
        public int getRet()
        {
            return _value;
        }
        /// <summary>
        /// Sets the value that getID returns; getID does not return _id, which comes from the
        /// parent.
        /// </summary>
        public void setIndex(int value)
        {
            _index = value;
        }
        /// <summary>
        /// Must run before the form loads: frmRoles_Load, enableToolbar and setTitulo all branch on
        /// _modo, and every data method uses _id.
        /// </summary>
        public void setFormParent(ICRUD f, Privenex.Util.Crud.CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }
        public bool getCancel()
        {
            return _cancel;
        }
        /// <summary>
        /// The parent reads this flag through getCancel; this form sets the parent's flag, not its
        /// own.
        /// </summary>
        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }
        /// <summary>
        /// Returns _index, which starts at -1 until setIndex is called.
        /// </summary>
        public int getID()
        {
            return _index;
        }
        public int getID2()
        {
            return _index2;
        }
        public frmRoles()
        {
            InitializeComponent();
        }
        #region OpcionesToolBar
        /// <summary>
        /// Flag test on the eToolBar bit set: true only when every bit of value is set in _toolbar,
        /// e.g. add|exit tested for add gives true, for delete gives false.
        /// </summary>
        bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return ((_toolbar & value) == value);
        }
        /// <summary>
        /// Looks the item up by its Name; this strip holds only strBtnInsert, strBtnDelete,
        /// strBtnUpdate and strBtnSalir, so other names match no item here.
        /// </summary>
        void RemoveItemToolBar(string nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }
        /// <summary>
        /// Removes the toolbar item tied to each flag that is set in _toolbar.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.open))
                RemoveItemToolBar("strBtnOpen");
            if (isToolBar(_toolbar, eToolBar.add))
                RemoveItemToolBar("strBtnInsert");
            if (isToolBar(_toolbar, eToolBar.delete))
                RemoveItemToolBar("strBtnDelete");
            if (isToolBar(_toolbar, eToolBar.save))
                RemoveItemToolBar("strBtnUpdate");
            if (isToolBar(_toolbar, eToolBar.saveas))
                RemoveItemToolBar("strBtnSave");
            if (isToolBar(_toolbar, eToolBar.select))
                RemoveItemToolBar("strBtnSelect");
            if (isToolBar(_toolbar, eToolBar.search))
                RemoveItemToolBar("strBtnSearch");
            if (isToolBar(_toolbar, eToolBar.print))
                RemoveItemToolBar("strBtnPrint");
            if (isToolBar(_toolbar, eToolBar.exit))
                RemoveItemToolBar("strBtnSalir");
            if (isToolBar(_toolbar, eToolBar.sentir))
                RemoveItemToolBar("strBtnSelect");
            if (isToolBar(_toolbar, eToolBar.emailgo))
                RemoveItemToolBar("strBtnEmailGo");
            if (isToolBar(_toolbar, eToolBar.editSchedule))
                RemoveItemToolBar("strBtnEditSchedule");
            if (isToolBar(_toolbar, eToolBar.deleteSchedule))
                RemoveItemToolBar("strBtnDeleteSchedule");
            if (isToolBar(_toolbar, eToolBar.addSchedule))
                RemoveItemToolBar("strBtnAddSchedule");
        }
        /// <summary>
        /// Passes the complement of the flags to keep, so every other flag is set and its item
        /// removed. In add mode ~(add|exit) removes strBtnDelete and strBtnUpdate, leaving Insert
        /// and Salir. A mode with no case removes nothing.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            switch (_modo)
            {
                case CRUD.add:
                    RemoveItemToolBar(~(eToolBar.add | eToolBar.exit));
                    break;
                case CRUD.open:
                    RemoveItemToolBar(~(eToolBar.save | eToolBar.exit));
                    break;
                case CRUD.delete:
                    RemoveItemToolBar(~(eToolBar.delete | eToolBar.exit));
                    break;
                case CRUD.save:
                    RemoveItemToolBar(~(eToolBar.sentir | eToolBar.exit));
                    break;

            }
        }
        #endregion

        #region Titulo()
        void setTitulo()
        {
            // Reset before appending so repeated calls do not stack the shortcut text.
            lblShort.Text = "[ESC] Salir ";
            switch (_modo)
            {
                case CRUD.save:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.add:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case CRUD.open:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.delete:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }
        #endregion

        #region frm Handler
        /// <summary>
        /// Order matters: toolbar and title first, then all buttons hidden and only the one for the
        /// current mode shown; open, save and delete also load the record so it can be seen before
        /// it changes.
        /// </summary>
        private void frmRoles_Load(object sender, EventArgs e)
        {
            LoadCombos();
            enableToolbar(toolStripMenu);
            setTitulo();
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            switch (_modo)
            {
                case CRUD.add:
                    btnInsert.Visible = true;
                    break;
                case CRUD.save:
                case CRUD.open:
                    btnUpdate.Visible = true;
                    frmLoad();
                    break;
                case CRUD.delete:
                    btnDelete.Visible = true;
                    frmLoad();
                    break;

            }
        }

        /// <summary>
        /// Closes only when the insert did not fail, so the user can correct the fields and try
        /// again.
        /// </summary>
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            if (frmInsert() >= 0)
                Close();
        }

        /// <summary>
        /// Closes even if the delete threw, because frmDelete reports the error itself and returns
        /// nothing.
        /// </summary>
        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }
        #endregion

        /// <summary>
        /// Same rule as the toolbar insert: close only on a non-negative result.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (frmInsert() >= 0)
                Close();
        }

        /// <summary>
        /// Re-reads the record for _id, overwriting any unsaved edits in the fields.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (frmUpdate() >= 0)
                Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }
        /// <summary>
        /// Marks the dialog as cancelled for the parent and closes; without a parent it does
        /// nothing and the form stays open.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null)
            {
                _formParent.setCancel(true);
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control; Insert and
        /// Delete act only in their own mode and pass through otherwise.
        /// </summary>
        private void frmRoles_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Insert:
                    if (_modo == CRUD.add)
                    {
                        if (frmInsert() >= 0)
                        {
                            e.Handled = true;
                            _formParent.setCancel(false);
                            Close();
                        }
                    }
                    break;
                case Keys.Delete:
                    if (_modo == CRUD.delete)
                    {
                        // frmDelete clears the parent's cancel flag in its finally block, and
                        // Close leaves it so.
                        frmDelete();
                        e.Handled = true;
                        Close();
                    }
                    break;
                case Keys.F11:
                    // F11 confirms in whatever the current mode is; see frmEnter.
                    frmEnter();
                    e.Handled = true;
                    break;
                default:
                    break;

            }
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// Saves without closing, unlike the Update button and F11.
        /// </summary>
        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        /// <summary>
        /// Confirm action for the current mode: add inserts, open and save update, and each closes
        /// only on a non-negative result; delete always closes. Any other mode does nothing.
        /// </summary>
        public void frmEnter()
        {
            switch (_modo)
            {
                case CRUD.add:
                    if (frmInsert() >= 0)
                    {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;
                case CRUD.open:
                    if (frmUpdate() >= 0)
                    {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;
                case CRUD.delete:
                    frmDelete();
                    Close();
                    break;
                case CRUD.save:
                    if (frmUpdate() >= 0)
                    {
                        Close();
                        _formParent.setCancel(false);
                    }
                    break;

            }
        }

        private void frmRoles_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
    }
}
