/*
 * Edits one Roles_Autorizados record, identified by the parent's ID, in a mode the parent chooses:
 * insert, update, delete or search. The parent calls setFormParent before showing the form. On
 * Load the form trims the toolbar, sets the title, shows the one button for the mode and, for
 * update or delete, fills the controls from the stored record. Buttons, toolbar items and the
 * Escape, Insert, Delete and F11 keys all lead to frmInsert, frmUpdate or frmDelete. These read
 * the controls, call Roles_AutorizadosDA and report failures through the log and a message box.
 * The CRUD methods mark the parent not cancelled, while frmClose marks it cancelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using TalsaNia.Dao;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmRoles_Autorizados : Form, ICRUD
    {
        #region Variables y Propiedades Privadas     
        /// <summary>
        /// Holds the record read by frmLoad; frmUpdate writes the control values onto it, so boxes
        /// left empty keep their loaded values, while frmInsert builds its own object instead.
        /// </summary>
        private Roles_Autorizados _Roles_Autorizados = new Roles_Autorizados();
        /// <summary>
        /// Key of the record, copied from the parent's getID in setFormParent; frmLoad and
        /// frmDelete look records up by it, and frmUpdate and frmInsert write it as Generadorid.
        /// </summary>
        private int _id;
        private ICRUD _formParent;
        /// <summary>
        /// Mode chosen by the parent; it picks the toolbar items, the title, the visible button and
        /// what F11 does, and frmLoad may switch it to INSERT.
        /// </summary>
        private CRUD _modo;
        private bool _cancel = false;
        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;
        #endregion
        public void setRet(int ret) { _value = ret; }
        public int getRet() { return _value; }
        #region Public Functions
        public void setIndex(int value) { _index = value; }
        /// <summary>
        /// Must run before the form is shown: Load reads _modo, frmLoad reads _id, and frmUpdate,
        /// frmEnter and the Insert key call the parent without checking it.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }
        public bool getCancel() { return _cancel; }
        public void setCancel(bool cancel) { _cancel = cancel; }

        /// <summary>
        /// Returns the value given to setIndex, not the _id taken from the parent, so it stays -1
        /// unless setIndex was called.
        /// </summary>
        public int getID() { return _index; }
        public int getID2() { return _index2; }
        #endregion

        #region [===================== FrmForm() ======================]
        public frmRoles_Autorizados()
        {
            InitializeComponent();
        }

        #endregion [===================== FrmForm() ======================]

        #region toolStripMenu
        /// <summary>
        /// True only when every bit of value is also set in _toolbar; for example,
        /// btnINSERT|btnDELETE tested against btnINSERT gives true, and against btnUPDATE gives
        /// false.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return ((_toolbar & value) == value);
        }
        #region ""
        /// <summary>
        /// Finds the item by its Name, so the strings passed by the overload below must match the
        /// Name values set in the designer.
        /// </summary>
        private void RemoveItemToolBar(String nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Tests each flag in turn, so a single combined value removes several items in one call;
        /// this form's toolbar holds only strBtnInsert, strBtnDelete, strBtnUpdate and strBtnSalir.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.btnOPEN))
            {
                RemoveItemToolBar("strBtnOpen");
            }

            if (isToolBar(_toolbar, eToolBar.btnINSERT))
            {
                RemoveItemToolBar("strBtnInsert");
            }

            if (isToolBar(_toolbar, eToolBar.btnDELETE))
            {
                RemoveItemToolBar("strBtnDelete");
            }

            if (isToolBar(_toolbar, eToolBar.btnUPDATE))
            {
                RemoveItemToolBar("strBtnUpdate");
            }
            if (isToolBar(_toolbar, eToolBar.btnSAVE))
            {
                RemoveItemToolBar("strBtnSave");
            }

            if (isToolBar(_toolbar, eToolBar.btnCLEAR))
            {
                RemoveItemToolBar("");
            }

            if (isToolBar(_toolbar, eToolBar.btnSEARCH))
            {
                RemoveItemToolBar("strBtnSearch");
            }


            if (isToolBar(_toolbar, eToolBar.btnPRINT))
            {
                RemoveItemToolBar("strBtnPrint");
            }


            if (isToolBar(_toolbar, eToolBar.btnEXIT))
            {
                RemoveItemToolBar("strBtnSalir");
            }

            if (isToolBar(_toolbar, eToolBar.btnSELECT))
            {
                RemoveItemToolBar("strBtnSelect");
            }
            if (isToolBar(_toolbar, eToolBar.btnEMAIL))
            {
                RemoveItemToolBar("strBtnEmailGo");
            }
            if (isToolBar(_toolbar, eToolBar.btnSCHENDIT))
            {
                RemoveItemToolBar("strBtnEditSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.btnSCHENDRM))
            {
                RemoveItemToolBar("strBtnDeleteSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.btnSCHENAIN))
            {
                RemoveItemToolBar("strBtnAddSchedule");
            }
        }
        #endregion
        protected void enableToolbar(ToolStrip toolStripBar)
        {

            // Each mode removes every item except its own action and btnEXIT, while SEARCH keeps
            // btnSELECT instead. On this form, INSERT leaves strBtnInsert and strBtnSalir, UPDATE
            // leaves strBtnUpdate and strBtnSalir, DELETE leaves strBtnDelete and strBtnSalir, and
            // SEARCH leaves only strBtnSalir.
            switch (_modo)
            {

                case CRUD.SEARCH:
                    RemoveItemToolBar(eToolBar.btnCLEAR);
                    RemoveItemToolBar(eToolBar.btnDELETE);
                    RemoveItemToolBar(eToolBar.btnEMAIL);
                    RemoveItemToolBar(eToolBar.btnINSERT);
                    RemoveItemToolBar(eToolBar.btnOPEN);
                    RemoveItemToolBar(eToolBar.btnPRINT);
                    RemoveItemToolBar(eToolBar.btnSAVE);
                    RemoveItemToolBar(eToolBar.btnSCHENAIN);
                    RemoveItemToolBar(eToolBar.btnSCHENDIT);
                    RemoveItemToolBar(eToolBar.btnSCHENDRM);
                    RemoveItemToolBar(eToolBar.btnSEARCH);
                    RemoveItemToolBar(eToolBar.btnUPDATE);

                    break;
                case CRUD.INSERT:
                    RemoveItemToolBar(eToolBar.btnCLEAR);
                    RemoveItemToolBar(eToolBar.btnDELETE);
                    RemoveItemToolBar(eToolBar.btnEMAIL);
                    RemoveItemToolBar(eToolBar.btnOPEN);
                    RemoveItemToolBar(eToolBar.btnPRINT);
                    RemoveItemToolBar(eToolBar.btnSELECT);
                    RemoveItemToolBar(eToolBar.btnSAVE);
                    RemoveItemToolBar(eToolBar.btnSCHENAIN);
                    RemoveItemToolBar(eToolBar.btnSCHENDIT);
                    RemoveItemToolBar(eToolBar.btnSCHENDRM);
                    RemoveItemToolBar(eToolBar.btnSEARCH);
                    RemoveItemToolBar(eToolBar.btnUPDATE);

                    break;

                case CRUD.UPDATE:        
                    RemoveItemToolBar(eToolBar.btnCLEAR);
                    RemoveItemToolBar(eToolBar.btnDELETE);
                    RemoveItemToolBar(eToolBar.btnEMAIL);
                    RemoveItemToolBar(eToolBar.btnINSERT);
                    RemoveItemToolBar(eToolBar.btnOPEN);
                    RemoveItemToolBar(eToolBar.btnPRINT);
                    RemoveItemToolBar(eToolBar.btnSAVE);
                    RemoveItemToolBar(eToolBar.btnSCHENAIN);
                    RemoveItemToolBar(eToolBar.btnSCHENDIT);
                    RemoveItemToolBar(eToolBar.btnSCHENDRM);
                    RemoveItemToolBar(eToolBar.btnSEARCH);
                    RemoveItemToolBar(eToolBar.btnSELECT);

                    break;

                case CRUD.DELETE:
                    RemoveItemToolBar(eToolBar.btnCLEAR);
                    RemoveItemToolBar(eToolBar.btnEMAIL);
                    RemoveItemToolBar(eToolBar.btnINSERT);
                    RemoveItemToolBar(eToolBar.btnOPEN);
                    RemoveItemToolBar(eToolBar.btnPRINT);
                    RemoveItemToolBar(eToolBar.btnSAVE);
                    RemoveItemToolBar(eToolBar.btnSCHENAIN);
                    RemoveItemToolBar(eToolBar.btnSCHENDIT);
                    RemoveItemToolBar(eToolBar.btnSCHENDRM);
                    RemoveItemToolBar(eToolBar.btnSEARCH);
                    RemoveItemToolBar(eToolBar.btnSELECT);
                    RemoveItemToolBar(eToolBar.btnUPDATE);

                    break;
            }
        }

        #endregion

        #region [===================== setTitulo ======================]
        private void setTitulo()
        {
            // Resets the hint before appending, so a repeated call does not repeat the text; a
            // mode not matched below leaves only the Escape hint and the title from the designer.
            lblShort.Text = "[ESC] Salir ";

            switch (_modo)
            {
                // SEARCH shows the same texts as UPDATE, although F11 in SEARCH runs frmInsert
                // through frmEnter.
                case CRUD.SEARCH:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.UPDATE:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.INSERT:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;                
                case CRUD.DELETE:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }
        #endregion [===================== setTitulo ======================]

        // •••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••
        // •••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••
        #region [===================== Events Handler ======================]
        private void frmRoles_Autorizados_Load(object sender, EventArgs e)
        {

            // enableToolbar and setTitulo read _modo before frmLoad can change it. If the record
            // is missing, the update or delete toolbar and title stay on screen while F11 follows
            // the INSERT branch.
            LoadCombos();
            //cosas de toolbar
            enableToolbar(this.toolStripMenu);
            //titulos
            setTitulo();

            // All three buttons start hidden and only the one for the mode is shown; SEARCH shows
            // none.
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            switch (_modo)
            {
                case CRUD.INSERT:
                case CRUD.UPDATE:
                    // INSERT leaves the controls at their defaults; UPDATE fills them from the
                    // stored record before the user edits.
                    if (_modo == CRUD.INSERT)
                        btnInsert.Visible = true;
                    else
                    {
                        btnUpdate.Visible = true;
                        frmLoad();
                    }
                    break;
                // The record is loaded into the controls here, although frmDelete itself uses only
                // _id.
                case CRUD.DELETE:
                    btnDelete.Visible = true;
                    frmLoad();
                    break;
            }
        }

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            // frmInsert returns -1 after it has already shown the error, so the form stays open
            // for correction; any result of zero or more from the data layer counts as success.
            if (frmInsert() >= 0)
                Close();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            // frmDelete reports its own errors and returns nothing, so the form closes whether or
            // not the delete succeeded.
            frmDelete();
            Close();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (frmInsert() >= 0)
                Close();
        }

        /// <summary>
        /// Rereads the record by _id and overwrites any edits in the controls.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Closes only when frmUpdate returns 1; on -1 the message has been shown and the edits
            // remain.
            if (frmUpdate() >= 0)
                Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }

        public void frmClose()
        {
            // The parent is marked cancelled and the form closed only when a parent is set;
            // without one, Escape and the exit button leave the form open.
            if (_formParent != null)
            {
                _formParent.setCancel(true);
                Close();
            }
        }

        #endregion [===================== Events Handler ======================]

        #region [===================== funciones del CRUD ======================]
        public void frmEnter()
        {
            // F11 lands here. Each branch closes only when its action succeeded, except DELETE,
            // which always closes.
            switch (_modo)
            {
                case CRUD.INSERT:
                    if (frmInsert() >= 0)
                    {
                        _formParent.setCancel(false);
                        this.Close();
                    }
                    break;
                case CRUD.UPDATE:
                    if (frmUpdate() >= 0)
                    {
                        _formParent.setCancel(false);
                        this.Close();
                    }
                    break;
                case CRUD.DELETE:
                    // Close, unlike frmClose, leaves the parent marked as not cancelled, as
                    // frmDelete set it.
                    frmDelete();
                    this.Close();
                    break;
                // SEARCH adds a new record rather than updating the loaded one.
                case CRUD.SEARCH:
                    if (frmInsert() >= 0)
                    {
                        this.Close();
                        _formParent.setCancel(false);
                    }
                    break;

            }
        }

        private void frmRoles_Autorizados_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these keys reach the form before the focused
            // control.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Insert:
                    // Handled only in INSERT mode and only on success; otherwise the key goes on
                    // to the focused control.
                    if (_modo == CRUD.INSERT)
                    {
                        if (frmInsert() >= 0)
                        {
                            e.Handled = true;
                            _formParent.setCancel(false);
                            this.Close();
                        }
                    }
                    break;
                case Keys.Delete:
                    // Limited to DELETE mode, so in other modes the Delete key still edits text in
                    // the boxes.
                    if (_modo == CRUD.DELETE)
                    {
                        frmDelete();
                        e.Handled = true;
                        this.Close();
                    }
                    break;
                // Runs frmEnter in every mode and always marks the key handled, even when the
                // action failed and the form stays open.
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
            // Saves without closing, unlike btnUpdate, and ignores the result.
            frmUpdate();
        }

        public int frmUpdate()
        {
            try
            {
                // frmLoad leaves the field null when the read throws or finds nothing, so a fresh
                // object is made here.
                if (_Roles_Autorizados == null)
                    _Roles_Autorizados = new Roles_Autorizados();
                _Roles_Autorizados.Generadorid = _id;
                // An empty box leaves the property as it was: the loaded value, or the default of
                // a fresh object. Text such as "abc" makes Convert.ToDecimal throw; the catch
                // reports it and returns -1.
                if (txtCreadopor.Text != "")
                    _Roles_Autorizados.Creadopor = Convert.ToDecimal(txtCreadopor.Text);
                // Parses the picker's displayed text with the current culture, so the stored value
                // keeps only what the display format shows, not the full Value.
                _Roles_Autorizados.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
                if (txtModificadopor.Text != "")
                    _Roles_Autorizados.Modificadopor = Convert.ToDecimal(txtModificadopor.Text);
                _Roles_Autorizados.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
                if (txtId_Agente.Text != "")
                    _Roles_Autorizados.Id_Agente = Convert.ToDecimal(txtId_Agente.Text);
                if (txtId_Rol.Text != "")
                    _Roles_Autorizados.Id_Rol = Convert.ToDecimal(txtId_Rol.Text);
                // Returns 1 after this call whatever the data layer answered, as long as it did
                // not throw.
                Roles_AutorizadosDA.Roles_AutorizadosUpDate(_Roles_Autorizados);
                _formParent.setCancel(false);
                return 1;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmRoles_Autorizados->frmUpdate() error:" + e.Message);
                MessageBox.Show(e.Message, "frmRoles_Autorizados->frmUpdate()");
                return -1;
            }
            finally
            {
                // Runs after success and after failure alike, so the parent reads not-cancelled
                // even when the update failed.
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }

        public int frmInsert()
        {
            try
            {
                // A new object on every call, so values loaded into _Roles_Autorizados do not
                // carry over and empty boxes leave the defaults of Roles_Autorizados.
                Roles_Autorizados aux = new Roles_Autorizados();

                aux.Generadorid = _id;
                if (txtCreadopor.Text != "")
                    aux.Creadopor = Convert.ToDecimal(txtCreadopor.Text);
                aux.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
                if (txtModificadopor.Text != "")
                    aux.Modificadopor = Convert.ToDecimal(txtModificadopor.Text);
                aux.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
                if (txtId_Agente.Text != "")
                    aux.Id_Agente = Convert.ToDecimal(txtId_Agente.Text);
                if (txtId_Rol.Text != "")
                    aux.Id_Rol = Convert.ToDecimal(txtId_Rol.Text);
                // The data layer's result is passed through unchanged; callers treat any value of
                // zero or more as success.
                return Roles_AutorizadosDA.Roles_AutorizadosInsert(aux);
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmRoles_Autorizados->frmInsert() error:" + e.Message);
                MessageBox.Show(e.Message, "frmRoles_Autorizados->frmInsert");
                // -1 tells every caller to keep the form open.
                return -1;
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }

        public void frmDelete()
        {
            try
            {
                // Deletes by the key received from the parent; nothing typed into the controls is
                // used.
                Roles_AutorizadosDA.Roles_AutorizadosDeleteById(_id);
            }
            catch (Exception e)
            {
                // The error is logged and shown, then swallowed, so callers cannot tell a failed
                // delete from a successful one.
                MyLog.getLog().Error("frmRoles_Autorizados->frmDelete() error:" + e.Message);
                MessageBox.Show(e.Message, "frmRoles_Autorizados->frmDelete()");
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }

        public void frmLoad()
        {
            try
            {
                // Cleared first, so that if the read throws, the field stays null and frmUpdate
                // builds a new object instead of reusing an earlier record.
                _Roles_Autorizados = null;
                _Roles_Autorizados = Roles_AutorizadosDA.Roles_AutorizadosSelectById(_id);
                if (_Roles_Autorizados != null)
                {
                    // Overwrites whatever Generadorid the read returned with _id, the key
                    // frmUpdate writes back.
                    _Roles_Autorizados.Generadorid = _id;
                    txtCreadopor.Text = _Roles_Autorizados.Creadopor.ToString();
                    // A stored value outside the picker's MinDate to MaxDate range makes this
                    // assignment throw; the catch reports it, and the controls after it stay
                    // unfilled.
                    dtpCreadoel.Value = _Roles_Autorizados.Creadoel;
                    txtModificadopor.Text = _Roles_Autorizados.Modificadopor.ToString();
                    dtpModificadoel.Value = _Roles_Autorizados.Modificadoel;
                    txtId_Agente.Text = _Roles_Autorizados.Id_Agente.ToString();
                    txtId_Rol.Text = _Roles_Autorizados.Id_Rol.ToString();
                }
                else
                {
                    // No record for _id: later F11 presses take the INSERT path, but the buttons,
                    // toolbar and title already set in Load stay as they were.
                    _modo = CRUD.INSERT;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmRoles_Autorizados->frmLoad() error:" + e.Message);
                MessageBox.Show(e.Message, "frmRoles_Autorizados->frmLoad()");
            }
            finally
            {
                // A load also marks the parent not cancelled, so it reads not-cancelled even if
                // the user then leaves without saving.
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }
        #endregion [===================== funciones del CRUD ======================]

        // •••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••
        // •••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••
        #region [===================== Funciones Auxiliares ======================]
        private void LoadCombos()
        {
        }

        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                int index;
                DataGridViewCell cell = dgv.CurrentCell;
                index = Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
                return index;
            }
            return -1;
        }
        #endregion [===================== Funciones Auxiliares ======================]
    }
}
