/*
 * Edits one subregimen record (id and description) in one of four CRUD modes, which the caller
 * sets through setFormParent before showing the form. On Load the form trims the toolbar to the
 * exit button and the one action for the mode, and sets the title and shortcut hint. For
 * Modificar, Borrar and Modificarm it then reads the record by _id through subregimenDA. Toolbar
 * clicks, the hidden buttons and the keys Return, Escape, Insert, Delete and F11 all lead to
 * frmInsert, frmUpdate or frmDelete. Those methods call subregimenDA, and on an exception they log
 * the error and show its message. The shared state is _id, _modo and _subregimen, and the mode
 * decides the toolbar, the title and which load runs, so setFormParent must come first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TalsaNia.Dao;
using Privenex.Util.Log;
using Privenex.Util.Gui;
using Privenex.AgentesRoles;
using Privenex.Util.Crud;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmsubregimen : Form
    {

        /// <summary>
        /// Key of the record being worked on. setFormParent takes it from the parent's selection,
        /// and a successful frmLoad replaces it with the stored id. frmUpdate and frmDelete use it,
        /// but frmInsert reads txtid instead.
        /// </summary>
        private string _id;
        private object _formParent;
        /// <summary>
        /// Set in setFormParent. frmLoad switches it to Insertar when no record with _id exists.
        /// </summary>
        private CRUD _modo;
        private subregimen _subregimen = null;
        private bool _cancel = false; //cancela el formulario
        private int _index = -1;
        private int _index2 = -1;
        /// <summary>
        /// Holds whatever the caller stores through setRet; nothing else in the form changes it.
        /// </summary>
        private int _value = -1;
        public frmsubregimen()
        {
            InitializeComponent();
        }

        #region Metodos de Seguridad de la ToolBar

        /// <summary>
        /// Flag test that is true only when every bit of value is also set in _toolbar. Example:
        /// with _toolbar = New|Exit and value = Exit, the expression gives (New|Exit) &amp; Exit =
        /// Exit, so the result is true.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return (_toolbar & value) == value;
        }

        private void RemoveItemToolBar(string nameItem)
        {
            // The string indexer looks the item up by its Name property, so the names passed in
            // must match the designer's Name values.
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Each flag is tested on its own, so one call can remove any combination of items.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.Open))
            {
                RemoveItemToolBar("strBtnOpen");
            }
            if (isToolBar(_toolbar, eToolBar.New))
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
            if (isToolBar(_toolbar, eToolBar.Export))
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
            if (isToolBar(_toolbar, eToolBar.Exit))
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
            if (isToolBar(_toolbar, eToolBar.EditSchedule))
            {
                RemoveItemToolBar("strBtnEditSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.DeleteSchedule))
            {
                RemoveItemToolBar("strBtnDeleteSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.AddSchedule))
            {
                RemoveItemToolBar("strBtnAddSchedule");
            }
        }

        /// <summary>
        /// Passes every flag of All except Exit and the mode's own action. Example: Insertar clears
        /// Exit and New from All, so strBtnSalir and strBtnInsert are kept. A mode not listed here
        /// leaves the toolbar as designed.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            switch (_modo)
            {
                case CRUD.Modificarm:
                    RemoveItemToolBar(eToolBar.All & ~(eToolBar.Exit | eToolBar.Select));
                    break;
                case CRUD.Insertar:
                    RemoveItemToolBar(eToolBar.All & ~(eToolBar.Exit | eToolBar.New));
                    break;
                case CRUD.Modificar:
                    RemoveItemToolBar(eToolBar.All & ~(eToolBar.Exit | eToolBar.Update));
                    break;
                case CRUD.Borrar:
                    RemoveItemToolBar(eToolBar.All & ~(eToolBar.Exit | eToolBar.Delete));
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Resets lblShort to the base text first, so calling this again does not stack suffixes.
        /// Each suffix names the key that frmsubregimen_KeyDown handles for that mode.
        /// </summary>
        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir ";
            switch (_modo)
            {
                case CRUD.Modificarm:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.Insertar:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case CRUD.Modificar:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.Borrar:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }

        }


        private void frmsubregimen_Load(object sender, EventArgs e)
        {
            // Everything below depends on _modo, which only setFormParent assigns.
            LoadCombos();

            enableToolbar(toolStripMenu);
            
            DecorateGui.setFocus(Controls);
            DecorateGui.setEnterEventAllControl(Controls);

            setTitulo();

            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            // Insertar leaves the fields empty, while the other modes read the record by _id. If
            // frmLoad finds no record, it changes _modo to Insertar, but the toolbar and title set
            // above are not rebuilt.
            switch (_modo)
            {
                case CRUD.Modificarm:
                    {
                        frmLoadFrom();
                        frmLoad();
                        break;
                    }
                case CRUD.Insertar:
                case CRUD.Modificar:
                    {
                        // Insertar shares this case, so this check lets only Modificar load the
                        // record.
                        if (_modo != Privenex.Util.Crud.CRUD.Insertar)
                        {
                            this.frmLoad();
                        }
                        break;
                    }
                case CRUD.Borrar:
                    {
                        frmLoad();
                        break;
                    }
            }
        }

        #region Agrege esto para actualizar datos

        /// <summary>
        /// Reuses the object read by frmLoad, or creates one if there is none, then overwrites id
        /// with _id and descripcion with the text box. It returns 1 after the data call and -1
        /// after logging and showing any exception. If _id is null, the ToString call throws and
        /// the method takes that error path.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                if (_subregimen == null)
                {
                    _subregimen = new subregimen();
                }

                _subregimen.id = _id.ToString();
                _subregimen.descripcion = txtdescripcion.Text;



                TalsaNia.Dao.subregimenDA.subregimenUpDate(_subregimen);
                return 1;
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmsubregimen->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmsubregimen->frmUpdate()");
                return -1;

            }
        }


        #endregion
        /// <summary>
        /// Builds a new subregimen from both text boxes, so the key is whatever the user typed. It
        /// returns subregimenInsert's result, or -1 on an exception. Callers treat any value of 0
        /// or more as success.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                subregimen d = new subregimen();
                d.id = txtid.Text;
                d.descripcion = txtdescripcion.Text;
                return subregimenDA.subregimenInsert(d);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmsubregimen->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmsubregimen->frmInsert");
                return -1;
            }

        }



        /// <summary>
        /// Deletes by _id. Errors are logged and shown but not returned, and every caller goes on
        /// to close the form.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                subregimenDA.subregimenDeleteById(_id);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmsubregimen->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmsubregimen->frmDelete()");
            }
        }

    #region Agrege esto para cargar los datos
        /// <summary>
        /// Fills only the description, not txtid, and takes _id from the stored record. A null
        /// result means no record exists, and the mode becomes Insertar.
        /// </summary>
        public void frmLoad()
        {
            try
            {
                _subregimen = subregimenDA.subregimenSelectById(_id);
                if (_subregimen != null)
                {
                    txtdescripcion.Text = _subregimen.descripcion;
                    _id = _subregimen.id;
                }
                else
                {
                    _modo = CRUD.Insertar;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmsubregimen->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmsubregimen->frmLoad()");
            }
        }

    #endregion

        public void frmLoadFrom()
        {
            MessageBox.Show("Implementar el load segun la clave foranea", "frmsubregimen->frmLoadFrom()");
        }

        private void LoadCombos()
        {
        }

        /// <summary>
        /// Reads the Tag of the current cell's row as an int, and returns -1 when the grid has no
        /// rows. Convert.ToInt32 turns a null Tag into 0.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                int id;
                DataGridViewCell cel = dgv.CurrentCell;
                id = Convert.ToInt32(dgv.Rows[cel.RowIndex].Tag);
                return id;
            }
            return -1;
        }

        public void setRet(int ret)
        {
            _value = ret;
        }

        public int getRet()
        {
            return _value;
        }

        /// <summary>
        /// Takes the id only when the parent implements IParameters and its selected object is a
        /// subregimen. Otherwise _id keeps its earlier value, which is null on a new form.
        /// </summary>
        public void setFormParent(Object f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            if (f is IParameters && ((IParameters)f).getSelectedObject() is subregimen)
                _id = ((subregimen)((IParameters)f).getSelectedObject()).id;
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

        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Closes even if the insert failed, unlike the toolbar insert.
            frmInsert();
            Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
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
        #region Metodos privados

        /// <summary>
        /// Closes only when a parent was set, so a form opened without setFormParent stays open on
        /// Escape and after the Delete key.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null)
            {

                this.Close();
            }
        }

        #endregion

        private void frmsubregimen_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // KeyPreview is on, so Return reaches this handler before the focused control. It
                // saves through frmUpdate only in Modificar mode.
                case Keys.Return:
                    e.Handled = true;
                    if (_modo == CRUD.Modificar)
                    {
                        frmUpdate();
                    }
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                // Marks the key handled only when the insert succeeds. The form stays open either
                // way, unlike with F11 or the toolbar button.
                case Keys.Insert:
                    if (_modo == CRUD.Insertar)
                    {
                        if (frmInsert() >= 0)
                        {
                            e.Handled = true;                            
                        }
                    }
                    break;
                // Outside Borrar mode, Handled stays false, so Delete reaches the focused text box
                // as normal editing.
                case Keys.Delete:
                    if (_modo == CRUD.Borrar)
                    {
                        frmDelete();
                        e.Handled = true;
                        frmClose();
                    }
                    break;
                // Runs the mode's action through frmEnter, which also closes the form on success.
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

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            // Closes only when frmInsert returns 0 or more, so after an error the user can correct
            // the fields and retry.
            if (frmInsert() >= 0)
                Close();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            if (frmUpdate() >= 0)
                Close();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            // Closes without checking, since frmDelete reports nothing back.
            frmDelete();
            Close();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        /// <summary>
        /// In Insertar, Modificar and Modificarm it closes with Close only after a non-negative
        /// result. Borrar always deletes and then goes through frmClose, which needs a parent.
        /// </summary>
        public void frmEnter()
        {
            switch (_modo)
            {
                case CRUD.Insertar:
                    if (frmInsert() < 0)
                    {
                    }
                    else
                    {
                        Close();
                    }
                    break;
                case CRUD.Modificar:
                    if (frmUpdate() < 0)
                    {
                    }
                    else
                    {
                        Close();
                    }
                    break;
                case CRUD.Borrar:
                    frmDelete();
                    frmClose();
                    break;
                case CRUD.Modificarm:
                    if (frmUpdate() < 0)
                    {
                    }
                    else
                    {
                        Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the error icon while txtid is empty and clears it otherwise. e.Cancel is left
        /// false, so focus can still leave the box and the mark is visual only.
        /// </summary>
        private void txtid_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(txtid.Text))
            {
                errorProvider1.SetError(txtid, "Error");
            }
            else
            {
                errorProvider1.SetError(txtid, "");
            }
        }
    }
}
