/*
 * Edits one seller record (Vendedor) through VendedorDA, in the mode and record id that a parent
 * form supplies through setFormParent. On Load the form removes toolbar items, writes the title
 * and shortcut hint, and in UPDATE or DELETE mode fills the text boxes from the database. Toolbar
 * buttons, the hidden buttons and the Esc, Insert, Delete and F11 keys lead to frmInsert,
 * frmUpdate, frmDelete or frmLoad. These copy values between the text boxes and a Vendedor, call
 * the data method, and log and show any exception. Each resets the parent's cancel flag to false,
 * while Escape sets it to true; setFormParent must run before the form is shown because several
 * handlers call _formParent directly.
 */
using System;
using System.Windows.Forms;

using Privenex.Util.Log;
using Privenex.Util.Crud;
using TalsaNia.Dao;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmVendedor : Form, ICRUD
    {
        /// <summary>
        /// Record filled by frmLoad and reused by frmUpdate; it can be null after frmLoad, in which
        /// case frmUpdate builds a new one.
        /// </summary>
        private Vendedor _Vendedor = new Vendedor();
        /// <summary>
        /// Cancel flag this form exposes when it acts as a parent of another ICRUD form.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Returned by getID and set only through setIndex; _index2 is never set here, so getID2
        /// returns -1.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;
        /// <summary>
        /// Key of the record being edited, copied from the parent's getID() in setFormParent;
        /// frmLoad and frmDelete both use it.
        /// </summary>
        private int _id;
        private ICRUD _formParent = null;
        /// <summary>
        /// Holds the enum's default value until setFormParent runs; frmLoad can switch it to
        /// INSERT.
        /// </summary>
        private CRUD _modo;

        #region setter getter ICRUD
        public void setRet(int ret) { _value = ret; }
        public int getRet() { return _value; }
        public void setIndex(int value) { _index = value; }
        /// <summary>
        /// Reads f.getID() right away, so the parent must have its current id in place before this
        /// call.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo) { _formParent = f; _modo = modo; _id = f.getID(); }
        public bool getCancel() { return _cancel; }
        public void setCancel(bool cancel) { _cancel = cancel; }
        /// <summary>
        /// Reports _index, not the _id received from the parent.
        /// </summary>
        public int getID() { return _index; }
        public int getID2() { return _index2; }
        #endregion setter getter ICRUD

        #region ConstructorI
        public frmVendedor()
        {
            InitializeComponent();
        }
        #endregion ConstructorI

        #region ToolBar
        /// <summary>
        /// True only when every bit of value is set in _toolbar; for a value of Open|Insert, both
        /// bits must be present.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return (_toolbar & value) == value;
        }

        /// <summary>
        /// Looks the item up by its Name; this form's toolbar holds only strBtnInsert,
        /// strBtnDelete, strBtnUpdate and strBtnSalir.
        /// </summary>
        private void RemoveItemToolBar(string nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Each flag is tested on its own, so a mask with several bits removes several items in one
        /// call.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.Open))
            {
                RemoveItemToolBar("strBtnOpen");
            }
            if (isToolBar(_toolbar, eToolBar.Insert))
            {
                RemoveItemToolBar("strBtnInsert");
            }
            if (isToolBar(_toolbar, eToolBar.Delete))
            {
                RemoveItemToolBar("strBtnDelete");
            }
            if (isToolBar(_toolbar, eToolBar.Update))
            {
                RemoveItemToolBar("strBtnUpdate");
            }
            if (isToolBar(_toolbar, eToolBar.Save))
            {
                RemoveItemToolBar("strBtnSave");
            }
            if (isToolBar(_toolbar, eToolBar.New))
            {
                RemoveItemToolBar("");
            }
            if (isToolBar(_toolbar, eToolBar.Search))
            {
                RemoveItemToolBar("strBtnSearch");
            }
            if (isToolBar(_toolbar, eToolBar.Print))
            {
                RemoveItemToolBar("strBtnPrint");
            }
            if (isToolBar(_toolbar, eToolBar.Close))
            {
                RemoveItemToolBar("strBtnSalir");
            }
            if (isToolBar(_toolbar, eToolBar.Select))
            {
                RemoveItemToolBar("strBtnSelect");
            }
            if (isToolBar(_toolbar, eToolBar.EmailGo))
            {
                RemoveItemToolBar("strBtnEmailGo");
            }
            if (isToolBar(_toolbar, eToolBar.Edit))
            {
                RemoveItemToolBar("strBtnEditSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.Shedule))
            {
                RemoveItemToolBar("strBtnDeleteSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.Return))
            {
                RemoveItemToolBar("strBtnAddSchedule");
            }
        }

        /// <summary>
        /// Each mode removes every toolbar item but its own action and Salir.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            // Any _modo other than these four removes nothing.
            switch (_modo)
            {
                case CRUD.SELECT:
                    RemoveItemToolBar(eToolBar.All & ~(eToolBar.Seleccionar | eToolBar.Close));
                    break;
                case CRUD.INSERT:
                    RemoveItemToolBar(eToolBar.All & ~(eToolBar.Insertar | eToolBar.Close));
                    break;
                case CRUD.UPDATE:
                    RemoveItemToolBar(eToolBar.All & ~(eToolBar.Actualizar | eToolBar.Close));
                    break;
                case CRUD.DELETE:
                    RemoveItemToolBar(eToolBar.All & ~(eToolBar.Borrar | eToolBar.Close));
                    break;
            }
        }
        #endregion ToolBar

        #region setTitulo
        /// <summary>
        /// The hint text is rebuilt from "[ESC] Salir " on each call; for any other mode the title
        /// keeps the text set by the designer.
        /// </summary>
        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir ";
            switch (_modo)
            {
                case CRUD.UPDATE:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.INSERT:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case CRUD.SELECT:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.DELETE:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }
        #endregion setTitulo

        #region VentanaEventos
        /// <summary>
        /// Toolbar and title are set from _modo before frmLoad runs, so if frmLoad switches to
        /// INSERT they still show the original mode. INSERT shares the UPDATE case but skips
        /// frmLoad; SELECT loads nothing.
        /// </summary>
        private void frmVendedor_Load(object sender, EventArgs e)
        {
            LoadCombos();
            enableToolbar(toolStripMenu);
            setTitulo();
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            switch (_modo)
            {
                case CRUD.INSERT:
                case CRUD.UPDATE:
                    if (_modo != CRUD.INSERT)
                    {
                        frmLoad();
                    }
                    break;
                case CRUD.DELETE:
                    frmLoad();
                    break;
            }
            
        }

        #region strBtnEvents
        /// <summary>
        /// Closes only when frmInsert returns a value of 0 or more; -1 comes back after an
        /// exception.
        /// </summary>
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            if (frmInsert() >= 0)
                this.Close();
        }

        /// <summary>
        /// frmDelete returns nothing and reports its own errors, so the form closes either way.
        /// </summary>
        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }
        #endregion strBtnEvents
        #region btnEvents

        /// <summary>
        /// Unlike the toolbar button, this closes whether or not the insert worked.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {

            frmInsert();
            this.Close();
        }

        /// <summary>
        /// Reloads the fields from _id and leaves the form open.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }
        #endregion btnEvents

        /// <summary>
        /// With no parent set, nothing happens; otherwise the parent's cancel flag turns true so it
        /// can tell an exit without saving.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null)
            {
                this._formParent.setCancel(true);
                this.Close();
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form while a text box has focus.
        /// </summary>
        private void frmVendedor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                // In other modes the key is marked handled and nothing else is done.
                case Keys.Insert:
                    if (_modo == CRUD.INSERT)  // INSETAR
                    {
                        if ((frmInsert() >= 0))
                        {
                            _formParent.setCancel(false);
                            this.Close();
                        }
                    }
                    e.Handled = true;
                    break;
                // Deletion happens only in DELETE mode, and the form closes whatever frmDelete
                // reports.
                case Keys.Delete:
                    if (_modo == CRUD.DELETE)  // DELETE
                    {
                        frmDelete();
                        _formParent.setCancel(false);
                        this.Close();
                    }
                    e.Handled = true;
                    break;
                // F11 runs the current mode's action through frmEnter.
                case Keys.F11:  // ENTER
                    frmEnter();
                    e.Handled = true;
                    break;
            }
        }

        #region strBtnEvents2
        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// Closes only when frmUpdate returns 1; on failure it returns -1 and the form stays open.
        /// </summary>
        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            if (frmUpdate() >= 0)
                this.Close();
        }
        #endregion strBtnEvents2

        /// <summary>
        /// Runs the action for _modo and closes on success; SELECT inserts a new record rather than
        /// updating, and DELETE closes without a result to check.
        /// </summary>
        public void frmEnter()
        {
            switch (_modo)
            {
                case CRUD.INSERT:
                    if ((frmInsert() >= 0))
                    {
                        _formParent.setCancel(false);
                        this.Close();
                    }
                    break;
                case CRUD.UPDATE:
                    if ((frmUpdate() >= 0))
                    {
                        _formParent.setCancel(false);
                        this.Close();
                    }
                    break;
                case CRUD.DELETE:
                    frmDelete();
                    _formParent.setCancel(false);
                    this.Close();
                    break;
                case CRUD.SELECT:
                    if ((frmInsert() >= 0))
                    {
                        _formParent.setCancel(false);
                        this.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// e.Cancel is never set, so focus still moves on; null or empty text only shows the error
        /// icon, and any other text clears it with an empty message.
        /// </summary>
        private void txtCodigo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(this.txtCodigo.Text))
            {
                errorProvider1.SetError(this.txtCodigo, "Error");
            }
            else
            {
                errorProvider1.SetError(this.txtCodigo, "");
            }


        }

        /// <summary>
        /// Same rule as for txtCodigo: the icon only marks an empty name and does not hold focus.
        /// </summary>
        private void txtNombre_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(this.txtNombre.Text))
            {
                errorProvider1.SetError(this.txtNombre, "Error");
            }
            else
            {
                errorProvider1.SetError(this.txtNombre, "");
            }
        }

        private void txtNombreCorto_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion VentanaEventos
        #region DBAccess
        /// <summary>
        /// Reuses the record loaded by frmLoad, so only the six fields shown here are overwritten;
        /// returns 1 on success and -1 after logging and a message box. The finally block clears
        /// the parent's cancel flag on both paths.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                if (_Vendedor == null)
                {
                    _Vendedor = new Vendedor();
                }
                _Vendedor.Codigo = txtCodigo.Text;
                _Vendedor.Nombre = txtNombre.Text;
                _Vendedor.Domicilio = txtDomicilio.Text;
                _Vendedor.Nivel = txtNivel.Text;

                _Vendedor.IdentificadorTributario = txtIdentificadorTributario.Text;
                _Vendedor.NombreCorto = txtNombreCorto.Text;
                TalsaNia.Dao.VendedorDA.VendedorUpDate(_Vendedor);
                _formParent.setCancel(false);
                return 1;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmVendedor->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmVendedor->frmUpdate()");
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
        /// The local variable hides the _Vendedor field, so the loaded record stays untouched. The
        /// result is whatever VendedorInsert returns, or -1 after an exception; callers treat 0 or
        /// more as success.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                Vendedor _Vendedor = new Vendedor();
                _Vendedor.Codigo = txtCodigo.Text;
                _Vendedor.Nombre = txtNombre.Text;
                _Vendedor.Domicilio = txtDomicilio.Text;
                _Vendedor.Nivel = txtNivel.Text;
                _Vendedor.IdentificadorTributario = txtIdentificadorTributario.Text;
                _Vendedor.NombreCorto = txtNombreCorto.Text;
                return TalsaNia.Dao.VendedorDA.VendedorInsert(_Vendedor);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmVendedor->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmVendedor->frmInsert");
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
        /// Deletes by the _id received from the parent, not by the code typed in the form. Errors
        /// are shown but not returned.
        /// </summary>
        public void frmDelete()
        {
                try
                {
                    TalsaNia.Dao.VendedorDA.VendedorDeleteById(_id);
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("frmVendedor->frmDelete() error:" + ex.Message);
                    MessageBox.Show(ex.Message, "frmVendedor->frmDelete()");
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
        /// Setting the field to null first means that, if the select throws, _Vendedor stays null
        /// and frmUpdate later builds a fresh one. When no record comes back, the text boxes keep
        /// their values and _modo becomes INSERT, so F11 then inserts.
        /// </summary>
        public void frmLoad()
        {
                try
                {
                    _Vendedor = null;
                    _Vendedor = VendedorDA.VendedorSelectById(_id);

                    if (_Vendedor != null)
                    {
                        txtCodigo.Text = _Vendedor.Codigo;
                        txtNombre.Text = _Vendedor.Nombre;
                        txtDomicilio.Text = _Vendedor.Domicilio;
                        txtNivel.Text = _Vendedor.Nivel;
                        txtIdentificadorTributario.Text = _Vendedor.IdentificadorTributario;
                        txtNombreCorto.Text = _Vendedor.NombreCorto;
                    }
                    else
                    {
                        _modo = CRUD.INSERT;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("frmVendedor->frmLoad() error:" + ex.Message);
                    MessageBox.Show(ex.Message, "frmVendedor->frmLoad()");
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
        /// Returns -1 for an empty grid; otherwise it converts the Tag of the current cell's row,
        /// and a null Tag becomes 0 through Convert.ToInt32.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            int retr = -1;
            if (dgv.RowCount > 0)
            {
                DataGridViewCell dgvCell = dgv.CurrentCell;
                retr = Convert.ToInt32(dgv.Rows[dgvCell.RowIndex].Tag);
            }
            return retr;
        }


        /// <summary>
        /// Called first in frmVendedor_Load.
        /// </summary>
        private void LoadCombos()
        {


        }
        #endregion DBAccess
    }
}
