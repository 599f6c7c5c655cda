/*
 * Hosts the agent edit form inside a parent that drives it through ICRUD. setFormParent hands over
 * the parent, the mode and the agent id, and the form reports back through the parent's cancel
 * flag. On load it fills the lookups, trims the toolbar and labels for the mode, then shows
 * defaults (Create) or the stored agent (Update, Delete). Toolbar buttons and keys route to the
 * insert, update and delete wrappers and close the form; Escape and the exit button close with
 * cancel set to true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using TalsaNia.Dao;

namespace Privenex.AgentesRoles.Frm {
    public partial class frmAgentes : Form, ICRUD {
        
        #region Propiedades para crud
        public void setRet(int ret) {_value = ret;}
        public int getRet() { return _value; }
        public void setIndex(int value) {  _index = value; }
        /// <summary>
        /// _id is read from the parent's getID at this moment. This form's own getID returns _index
        /// from setIndex, not _id.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo) { _formParent = f; _modo = modo; _id = f.getID(); }
        public bool getCancel() { return _cancel; }
        public void setCancel(bool cancel) { _cancel = cancel; }
        public int getID() { return _index; }
        public int getID2() { return _index2; }
        #endregion
        
        #region Objetos y Variables
        /// <summary>
        /// Starts as an empty object for Create mode; frmLoad replaces it with the stored agent.
        /// </summary>
        private TalsaNia.Dao.Agentes _Agentes = new TalsaNia.Dao.Agentes();
        private TalsaNia.Dao.AgenteDatosAdicionales _AgenteDatosAdicionales = null;
        #endregion
        
        #region Atributos
        private int _id;
        private ICRUD _formParent;
        private CRUD _modo;
        private bool _cancel=false;
        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;
        #endregion
        
        #region Constructor
        public frmAgentes() {
            InitializeComponent();
        }
        #endregion
        
        #region Toolbar
        /// <summary>
        /// True when every bit of value is set in _toolbar; for example, a mask of Insert | Delete
        /// matches Insert but not Update.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value) { return (_toolbar & value) == value; }

        private void RemoveItemToolBar(string nameItem) {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        
        /// <summary>
        /// Removes each toolbar item whose flag is in the mask, looking the item up by name.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar) {
            if(isToolBar(_toolbar,eToolBar.Open)) RemoveItemToolBar("strBtnOpen");
            if(isToolBar(_toolbar,eToolBar.Insert)) RemoveItemToolBar("strBtnInsert");
            if(isToolBar(_toolbar,eToolBar.Delete)) RemoveItemToolBar("strBtnDelete");
            if(isToolBar(_toolbar,eToolBar.Update)) RemoveItemToolBar("strBtnUpdate");
            if(isToolBar(_toolbar,eToolBar.Save)) RemoveItemToolBar("strBtnSave");
            if(isToolBar(_toolbar,eToolBar.SaveAs)) RemoveItemToolBar("");
            if(isToolBar(_toolbar,eToolBar.Search)) RemoveItemToolBar("strBtnSearch");
            if(isToolBar(_toolbar,eToolBar.Print)) RemoveItemToolBar("strBtnPrint");
            if(isToolBar(_toolbar,eToolBar.Exit)) RemoveItemToolBar("strBtnSalir");
            if(isToolBar(_toolbar,eToolBar.Select)) RemoveItemToolBar("strBtnSelect");
            if(isToolBar(_toolbar,eToolBar.EmailGo)) RemoveItemToolBar("strBtnEmailGo");
            if(isToolBar(_toolbar,eToolBar.EditSchedule)) RemoveItemToolBar("strBtnEditSchedule");
            if(isToolBar(_toolbar,eToolBar.DeleteSchedule)) RemoveItemToolBar("strBtnDeleteSchedule");
            if(isToolBar(_toolbar,eToolBar.AddSchedule)) RemoveItemToolBar("strBtnAddSchedule");
        }
        
        /// <summary>
        /// Each mode removes the items flagged in its ALL_* mask from toolStripMenu.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar) {
            switch (_modo) {
                case CRUD.Create:
                    RemoveItemToolBar(eToolBar.ALL_INSERT);
                    break;
                case CRUD.Read:
                    RemoveItemToolBar(eToolBar.ALL_SELECT);
                    break;
                case CRUD.Update:
                    RemoveItemToolBar(eToolBar.ALL_UPDATE);
                    break;
                case CRUD.Delete:
                    RemoveItemToolBar(eToolBar.ALL_DELETE);
                    break;
            }
        }

        private void setTitulo() {
            lblShort.Text = "[ESC] Salir ";
            switch (_modo) {
                case CRUD.Create:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case CRUD.Read:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.Update:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.Delete:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }
        
        /// <summary>
        /// LoadCombos comes before the defaults or the record are loaded, because both select combo
        /// items. Read mode matches no case, so the controls stay empty.
        /// </summary>
        private void frmAgentes_Load(object sender, EventArgs e) {
            LoadCombos();
            enableToolbar(toolStripMenu);
            this.setTitulo();

            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            switch (_modo) {
                case CRUD.Create:
                case CRUD.Update:
                    if (_modo == CRUD.Create) {
                        this.frmLoadDefault();
                    } else {
                        this.frmLoadAgentes();
                    }
                    break;
                case CRUD.Delete:
                    this.frmLoadAgentes();
                    break;
            }
        }

        /// <summary>
        /// Closes only when the insert returned zero or more; on -1 the form stays open with its
        /// input.
        /// </summary>
        private void strBtnInsert_Click(object sender, EventArgs e) {
            if (frmAgentesInsert() >= 0)
                Close();
        }

        /// <summary>
        /// Closes whether or not the delete succeeded, because frmDelete has already shown any
        /// refusal.
        /// </summary>
        private void strBtnDelete_Click(object sender, EventArgs e) {
            frmAgentesDelete();
            Close();
        }
        
        private void strBtnOpen_Click(object sender, EventArgs e) {
            frmAgentesUpdate();
            Close();
        }
        
        private void btnInsert_Click(object sender, EventArgs e) {
            frmAgentesInsert();
            Close();
        }

        private void btnLoad_Click(object sender, EventArgs e) {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e) {
            frmAgentesUpdate();
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            frmAgentesDelete();
            Close();
        }
        
        /// <summary>
        /// Sets the parent's cancel flag before closing; with no parent, the form stays open.
        /// </summary>
        public void frmClose() {
            if (_formParent != null) {
                _formParent.setCancel(true);
                Close();
            }
        }

        
        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Insert and
        /// Delete act only in their own mode, and Insert leaves the key unhandled when the insert
        /// fails.
        /// </summary>
        private void frmAgentes_KeyDown(object sender, KeyEventArgs e) {

            switch (e.KeyCode) {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Insert:
                    if (_modo == CRUD.Create) {
                        if (frmAgentesInsert() >= 0) {
                            e.Handled = true;
                            _formParent.setCancel(false);
                            Close();
                        }
                    }
                    break;
                case Keys.Delete:
                    if (_modo == CRUD.Delete) {
                        frmAgentesDelete();
                        e.Handled = true;
                        Close();
                    }
                    break;
                case Keys.F11:
                    frmEnter();
                    e.Handled = true;
                    break;
            }
        }

        private void strBtnSalir_Click(object sender, EventArgs e) {
            frmClose();
        }
        #endregion
        
        #region Eventos

        /// <summary>
        /// Same close rule as the insert button, using frmAgentesUpdate's 1 or -1.
        /// </summary>
        private void strBtnUpdate_Click(object sender, EventArgs e) {
            if (frmAgentesUpdate() >= 0)
                Close();
        }
        
        /// <summary>
        /// F11 handler. Update closes only when frmUpdate succeeds; after an error it returns -1 and
        /// the form stays open.
        /// </summary>
        public void frmEnter() {
            switch (_modo) {
                // Create closes and clears cancel only on a result of zero or more.
                case CRUD.Create:
                    if (frmAgentesInsert() >= 0) {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;
                case CRUD.Update:
                    if(frmAgentesUpdate()>=0) {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;
                // Delete always closes, as the toolbar delete does.
                case CRUD.Delete:
                    frmAgentesDelete();
                    Close();
                    break;
                case CRUD.Read:
                    if (frmAgentesInsert() >= 0) {
                        Close();
                        _formParent.setCancel(false);
                    }
                    break;
            }
        }
        #endregion

        private void tbGeneral_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
