/*
 * Holds the state and event wiring of a dialog that edits one NivelUsuario record for a parent
 * ICRUD form. The parent calls setFormParent to pass the mode and the record id before the form
 * loads. On Load, the mode decides which toolbar buttons are removed, which title and shortcut
 * text are shown, and whether the record is fetched. Toolbar clicks, hidden buttons and keys run
 * the CRUD operations and then close the form. Escape and Salir set the parent's cancel flag to
 * true, while the operations reset it to false. The form also implements ICRUD itself, exposing
 * _index, _index2 and _value through getters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;
using log4net.Config;

using TalsaNia.Dao;

namespace Privenex.Users.Frm
{
    public partial class frmNivelUsuario : Form ,Privenex.Util.Crud.ICRUD
    {
        /// <summary>
        /// Key of the record being edited, copied from the parent's getID in setFormParent.
        /// </summary>
        private int _id;
        /// <summary>
        /// Parent whose cancel flag this form sets. When it is null, the finally blocks skip it and
        /// frmClose does nothing.
        /// </summary>
        private Privenex.Util.Crud.ICRUD _formParent;
        private Privenex.Util.Crud.CRUD _modo;
        /// <summary>
        /// Starts as an empty object, but frmLoad replaces it with the fetched record or with null.
        /// </summary>
        private  TalsaNia.Dao.NivelUsuario _NivelUsuario = new TalsaNia.Dao.NivelUsuario();

        /// <summary>
        /// Cancel flag kept for forms that use this one as their parent, through setCancel and
        /// getCancel.
        /// </summary>
        private bool _cancel = false;
        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;

        /// <summary>
        /// Stores a result value for callers to read with getRet; nothing else in this form writes
        /// _value.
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
        /// Must run before the form loads, because Load reads _modo. The id is read from f once, at
        /// call time.
        /// </summary>
        public void setFormParent(Privenex.Util.Crud.ICRUD f, Privenex.Util.Crud.CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }
        public bool getCancel()
        {
            return this._cancel;
        }
        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }

        /// <summary>
        /// Returns _index, which is set by setIndex and starts at -1, not the record key _id.
        /// </summary>
        public int getID()
        {
            return this._index;
        }
        public int getID2()
        {
            return this._index2;
        }

        public frmNivelUsuario()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True only when every bit of value is set in _toolbar. For example, with btnNew|btnExit
        /// set, testing btnNew gives true.
        /// </summary>
        private bool isToolBar(Privenex.Util.Crud.eToolBar _toolbar, Privenex.Util.Crud.eToolBar value)
        {
            return ((_toolbar & value) == value);
        }

        /// <summary>
        /// Looks an item up by its Name. This toolbar has only strBtnInsert, strBtnDelete,
        /// strBtnUpdate and strBtnSalir.
        /// </summary>
        private void RemoveItemToolBar(string nameItem)
        {
            this.toolStripMenu.Items.Remove(this.toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Each flag that is set removes its item. A removed item stays gone for the life of the
        /// form.
        /// </summary>
        protected void RemoveItemToolBar(Privenex.Util.Crud.eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnOpen))
            {
                RemoveItemToolBar("strBtnOpen");

            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnNew))
            {
                RemoveItemToolBar("strBtnInsert");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnDelete))
            {
                RemoveItemToolBar("strBtnDelete");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnUpdate))
            {
                RemoveItemToolBar("strBtnUpdate");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnSave))
            {
                RemoveItemToolBar("strBtnSave");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnClose))
            {
                RemoveItemToolBar("");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnSearch))
            {
                RemoveItemToolBar("strBtnSearch");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnPrint))
            {
                RemoveItemToolBar("strBtnPrint");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnExit))
            {
                RemoveItemToolBar("strBtnSalir");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnSelect))
            {
                RemoveItemToolBar("strBtnSelect");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnEmailGo))
            {
                RemoveItemToolBar("strBtnEmailGo");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnEditSchedule))
            {
                RemoveItemToolBar("strBtnEditSchedule");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnDeleteSchedule))
            {
                RemoveItemToolBar("strBtnDeleteSchedule");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.btnAddSchedule))
            {
                RemoveItemToolBar("strBtnAddSchedule");
            }

        }


        /// <summary>
        /// Each mode passes the complement of the buttons it keeps, so every other flag is removed.
        /// INSERT keeps Agregar and Salir, and EDIT keeps Actualizar and Salir. MODIFY keeps Select
        /// and Exit, which on this toolbar leaves only Salir.
        /// </summary>
        protected void enableToolbar(System.Windows.Forms.ToolStrip toolStripBar)
        {
            switch (_modo)
            {
                case Privenex.Util.Crud.CRUD.MODIFY:
                    RemoveItemToolBar(~(Privenex.Util.Crud.eToolBar.btnSelect | Privenex.Util.Crud.eToolBar.btnExit));
                    break;

                case Privenex.Util.Crud.CRUD.INSERT:
                    RemoveItemToolBar(~(Privenex.Util.Crud.eToolBar.btnNew | Privenex.Util.Crud.eToolBar.btnExit));
                    break;

                case Privenex.Util.Crud.CRUD.EDIT:
                    RemoveItemToolBar(~(Privenex.Util.Crud.eToolBar.btnUpdate | Privenex.Util.Crud.eToolBar.btnExit));
                    break;

                case Privenex.Util.Crud.CRUD.DELETE:
                    RemoveItemToolBar(~(Privenex.Util.Crud.eToolBar.btnDelete | Privenex.Util.Crud.eToolBar.btnExit));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// lblShort always starts with the Escape hint and gets the mode's save key appended. A
        /// mode not listed leaves lblTitulo at its designer text.
        /// </summary>
        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir ";

            switch (_modo)
            {
                case Privenex.Util.Crud.CRUD.MODIFY:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case Privenex.Util.Crud.CRUD.INSERT:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case Privenex.Util.Crud.CRUD.EDIT:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case Privenex.Util.Crud.CRUD.DELETE:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }

        /// <summary>
        /// Toolbar and title must be set after setFormParent has set _modo. The record is fetched
        /// in EDIT, MODIFY and DELETE; INSERT starts with empty fields.
        /// </summary>
        private void frmNivelUsuario_Load(object sender, EventArgs e)
        {
            LoadCombos();
            this.enableToolbar(toolStripMenu);
            setTitulo();

            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            // INSERT and EDIT share a case, but only EDIT fetches the record. A mode not listed
            // fetches nothing.
            switch (_modo)
            {
                case Privenex.Util.Crud.CRUD.INSERT:
                case Privenex.Util.Crud.CRUD.EDIT:
                    if (_modo != Privenex.Util.Crud.CRUD.INSERT)
                    {
                        frmLoad();
                    }
                    break;
                case Privenex.Util.Crud.CRUD.MODIFY:
                case Privenex.Util.Crud.CRUD.DELETE:
                    frmLoad();
                    break;
            }
        }

        /// <summary>
        /// These handlers close the form whatever the operation returned, unlike frmEnter, which
        /// stays open on -1.
        /// </summary>
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            this.Close();
        }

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

        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            this.Close();
        }

        /// <summary>
        /// Reloads the fields from the data source without closing the form.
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

        /// <summary>
        /// Marks the parent as cancelled before closing. With no parent, the form stays open.
        /// </summary>
        public void frmClose()
        {
            if (this._formParent != null)
            {
                this._formParent.setCancel(true);
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a text box has focus. F11, and
        /// Insert and Delete when no text box has focus or in DELETE mode, route to the current
        /// mode's action, not to a fixed operation.
        /// </summary>
        private void frmNivelUsuario_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Insert:
                case Keys.Delete:
                case Keys.F11:
                    if (e.KeyCode != Keys.F11 && this.ActiveControl is TextBoxBase && _modo != Privenex.Util.Crud.CRUD.DELETE) break;
                    e.Handled = true;
                    frmEnter();
                    break;
            }
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }
        /// <summary>
        /// Runs the action of the current mode. For INSERT, EDIT and MODIFY the form closes only
        /// when the result is 0 or more, so after a -1 it stays open with the user's input still in
        /// place.
        /// </summary>
        public void frmEnter()
        {
            switch (_modo)
            {
                case Privenex.Util.Crud.CRUD.INSERT:
                    // A negative value returned by NivelUsuarioInsert also keeps the form open,
                    // just like an exception does.
                    if (frmInsert() >= 0)
                    {
                        this._formParent.setCancel(false);
                        this.Close();
                    }
                    else
                    {

                    }
                    break;
                case Privenex.Util.Crud.CRUD.EDIT:
                    if (frmUpdate() >= 0)
                    {
                        this._formParent.setCancel(false);
                        this.Close();
                    }
                    else
                    {
                    }
                    break;
                case Privenex.Util.Crud.CRUD.DELETE:
                    // Delete always closes the form and leaves the parent's cancel flag false,
                    // so the parent sees a completed action after a delete.
                    frmDelete();
                    this._formParent.setCancel(false);
                    this.Close();
                    break;
                case Privenex.Util.Crud.CRUD.MODIFY:
                    // MODIFY saves through frmUpdate, so it updates the selected record.
                    if (frmUpdate() >= 0)
                    {
                        this.Close();
                        this._formParent.setCancel(false);
                    }
                    else
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// A click on the grid only repaints it; selection is not read here.
        /// </summary>
        private void dgvUsuarios_Click(object sender, EventArgs e)
        {
            dgvUsuarios.Refresh();
        }

    }
}
