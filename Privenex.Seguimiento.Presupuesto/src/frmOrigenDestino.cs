/*
 * A Windows Forms dialog that inserts, updates or deletes one OrigenDestino record from two text
 * boxes, ID and Descripcion. A parent implementing IParameters opens it and must call setParent
 * with a CRUD mode; Load then trims the toolbar to that mode's button plus exit, writes the hint
 * and title, and in Update or Delete mode copies the parent's selected object into the text boxes.
 * Toolbar clicks, the hidden buttons and the Escape, Insert, Enter, Delete and F11 keys all end in
 * frmInsert, frmUpdate or frmDelete. These write through OrigenDestinoDA, log and show any error,
 * and set the parent's cancel flag to false. Escape and the exit button set the flag to true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento;
using Privenex.Util.Log;
using Privenex.Util.Gui;
using log4net;

namespace Privenex.Seguimiento.Presupuesto
{
public partial class frmOrigenDestino : Form, IParameters
    {
        #region Miembros

        /// <summary>
        /// Holds the record being edited. frmLoad and frmUpdate replace it with the parent's
        /// selected object, so update edits that instance in place. frmInsert builds its own local
        /// object and never touches this field.
        /// </summary>
        OrigenDestino _OrigenDestino = new OrigenDestino();
        /// <summary>
        /// Set only through setParent. Most CRUD methods dereference it without a check, so it must
        /// be set before the form is shown.
        /// </summary>
        private IParameters _parent = null;
        private Parameters _param = null;
        /// <summary>
        /// Backs this form's own IParameters getter and setter. The CRUD methods read the parent's
        /// selected object, not this one.
        /// </summary>
        private object _selectedObject = null;

        /// <summary>
        /// Flag for a form this one might open itself. It is separate from the parent's flag that
        /// frmClose and the CRUD methods set.
        /// </summary>
        private bool _isCancel = false;
        /// <summary>
        /// Decides which toolbar buttons stay, the title text, what Load does and what Enter and
        /// F11 run. frmLoad can switch it to Insert after Load has already used it.
        /// </summary>
        private CRUD _paramMode;
        public void setSelectedObject(Object value) { _selectedObject = value; }

        public Object getSelectedObject() { return _selectedObject; }

        public void setParameters(Parameters value) { _param = value; }

        public Parameters getParameters() { return _param; }

        /// <summary>
        /// Call before Show. Load and every key and button handler read both values, and nothing
        /// else sets them apart from frmLoad's switch to Insert.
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

        #region public
        /// <summary>
        /// Builds only the designer controls. The mode and the parent come later from setParent.
        /// </summary>
        public frmOrigenDestino()
        {
            InitializeComponent();
        }
        #endregion


        #region private methods

      // eToolBar
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            // Bit-flag test: true only when every bit of value is set in _toolbar. For example,
            // with _toolbar = Insert | Delete, testing Delete gives Delete, which equals value, so
            // it returns true. Testing Update gives 0, so it returns false.
            return ((_toolbar & value) == value);
        }
        /// <summary>
        /// Looks the item up by the Name the designer gave it, such as "strBtnInsert".
        /// </summary>
        private void RemoveItemToolBar(string nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }
        /// <summary>
        /// Checks each flag on its own, so one combined mask can remove several buttons in a single
        /// call.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.Open))
                RemoveItemToolBar("strBtnOpen");
            if (isToolBar(_toolbar, eToolBar.Insert))
                RemoveItemToolBar("strBtnInsert");
            if (isToolBar(_toolbar, eToolBar.Delete))
                RemoveItemToolBar("strBtnDelete");
            if (isToolBar(_toolbar, eToolBar.Update))
                RemoveItemToolBar("strBtnUpdate");
            if (isToolBar(_toolbar, eToolBar.Save))
                RemoveItemToolBar("strBtnSave");
            if (isToolBar(_toolbar, eToolBar.Export))
                RemoveItemToolBar("");
            if (isToolBar(_toolbar, eToolBar.Search))
                RemoveItemToolBar("strBtnSearch");
            if (isToolBar(_toolbar, eToolBar.Print))
                RemoveItemToolBar("strBtnPrint");
            if (isToolBar(_toolbar, eToolBar.Exit))
                RemoveItemToolBar("strBtnSalir");
            if (isToolBar(_toolbar, eToolBar.Select))
                RemoveItemToolBar("strBtnSelect");
            if (isToolBar(_toolbar, eToolBar.Mail))
                RemoveItemToolBar("strBtnEmailGo");
            if (isToolBar(_toolbar, eToolBar.EditSchedule))
                RemoveItemToolBar("strBtnEditSchedule");
            if (isToolBar(_toolbar, eToolBar.DeleteSchedule))
                RemoveItemToolBar("strBtnDeleteSchedule");
            if (isToolBar(_toolbar, eToolBar.AddSchedule))
                RemoveItemToolBar("strBtnAddSchedule");
        }
        /// <summary>
        /// Works on toolStripMenu directly and does not read the toolStripBar argument. In each
        /// listed mode only that mode's own button and strBtnSalir stay. For example, Delete keeps
        /// strBtnDelete and the exit button. Any other mode leaves every button.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            switch (_paramMode)
            {
                case CRUD.Delete:
                    RemoveItemToolBar(eToolBar.Open | eToolBar.Insert | eToolBar.Update | eToolBar.Save | eToolBar.Export | eToolBar.Search
                                      | eToolBar.Print | eToolBar.Select | eToolBar.EditSchedule | eToolBar.DeleteSchedule
                                      | eToolBar.AddSchedule | eToolBar.Mail);
                    break;
                case CRUD.Insert:
                    RemoveItemToolBar(eToolBar.Open | eToolBar.Delete | eToolBar.Update | eToolBar.Save | eToolBar.Export | eToolBar.Search
                                      | eToolBar.Print | eToolBar.Select | eToolBar.EditSchedule | eToolBar.DeleteSchedule
                                      | eToolBar.AddSchedule | eToolBar.Mail);
                    break;
                case CRUD.Update:
                    RemoveItemToolBar(eToolBar.Open | eToolBar.Insert | eToolBar.Delete | eToolBar.Save | eToolBar.Export | eToolBar.Search
                                      | eToolBar.Print | eToolBar.Select | eToolBar.EditSchedule | eToolBar.DeleteSchedule
                                      | eToolBar.AddSchedule | eToolBar.Mail);
                    break;
                case CRUD.Select:
                    RemoveItemToolBar(eToolBar.Open | eToolBar.Insert | eToolBar.Delete | eToolBar.Update | eToolBar.Save | eToolBar.Export
                                     | eToolBar.Search | eToolBar.Print | eToolBar.EditSchedule | eToolBar.DeleteSchedule | eToolBar.AddSchedule | eToolBar.Mail);
                    break;
            }

           
        }
        /// <summary>
        /// Rebuilds the hint from "[ESC] Salir" each time, so calling it twice does not repeat the
        /// suffix. Select and Update share the same wording. Any other mode leaves the designer's
        /// placeholder title.
        /// </summary>
        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir";
            switch (_paramMode)
            {
                case CRUD.Select:
                    lblShort.Text += " - [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.Insert:
                    lblShort.Text += " - [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case CRUD.Update:
                    lblShort.Text += " - [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.Delete:
                    lblShort.Text += " - [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }
        #endregion


        #region frm_events

        private void frmOrigenDestino_Load(object sender, EventArgs e)
        {
            // LoadCombos has an empty body. It runs before the toolbar and focus setup.
            LoadCombos();

            enableToolbar(toolStripMenu);
            DecorateGui.setFocus(Controls);
            DecorateGui.setEnterEventAllControl(Controls);
            setTitulo();
            #region  region1
            // Insert mode starts from the field's initial empty object. Every other mode asks the
            // data layer for a record first.
            if (_paramMode != CRUD.Insert)
            {
                _OrigenDestino = OrigenDestinoDA.OrigenDestinoSelectById("");
            }

            // The designer already hides these buttons. They stay hidden here, so the toolbar and
            // the keys are the only visible ways to act.
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            switch (_paramMode)
            {
                case CRUD.Select:
                    frmLoadFrom();
                    break;
                case CRUD.Insert:
                case CRUD.Update:
                    if (_paramMode == CRUD.Insert)
                    {
                    }
                    else
                    {
                        // frmLoad fills the text boxes from the parent's selection. If there is
                        // none, it switches _paramMode to Insert, after the toolbar and title were
                        // already set for Update.
                        frmLoad();
                    }
                    break;
                case CRUD.Delete:
                    frmLoad();
                    break;
            }
            #endregion
        }

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            // Closes only on a non-negative result. On failure frmInsert has already shown the
            // error, and the dialog stays open for a retry.
            if (frmInsert() >= 0)
            {
                Close();
            }
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            // Closes whether or not the delete succeeded. Any error has already been shown and
            // logged inside frmDelete.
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

        /// <summary>
        /// Marks the parent's operation as cancelled before closing. With no parent set, Escape and
        /// the exit button leave the form open.
        /// </summary>
        public void frmClose()
        {
            if (_parent != null)
            {
                _parent.cancel(true);
                Close();
            }
        }
        private void frmOrigenDestino_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form gets these keys before the focused
            // text box does. Pressing Insert while typing therefore also runs the insert.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Insert:
                    frmInsert();
                    e.Handled = true;
                    break;
                // Handled in every mode, but only Update mode acts on it. Enter updates without
                // closing the form.
                case Keys.Enter:
                    e.Handled = true;
                    if (_paramMode == CRUD.Update)
                    {
                        frmUpdate();
                    }
                    break;
                // Marked handled only in Delete mode. In other modes the key still reaches the
                // focused text box and deletes characters there.
                case Keys.Delete:
                    if (_paramMode == CRUD.Delete)
                    {
                        frmDelete();
                        e.Handled = true;
                    }
                    break;
                case Keys.F11:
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
            if (frmUpdate() >= 0)
            {
                Close();
            }
        }

        public void frmEnter()
        {
            switch (_paramMode)
            {
                case CRUD.Insert:
                    // frmInsert tells the parent the insert was not cancelled; Close (not
                    // frmClose, the cancel path) keeps that, so the list reloads.
                    if (frmInsert() >= 0)
                        Close();
                    break;
                case CRUD.Update:
                    if (frmUpdate() >= 0)
                        Close();
                    break;
                case CRUD.Delete:
                    frmDelete();
                    Close();
                    break;
                // Select mode saves by inserting a new record. frmInsert's finally has already set
                // the parent's flag to false before this line runs.
                case CRUD.Select:
                    if (frmInsert() >= 0)
                    {
                        Close();
                        _parent.cancel(false);
                    }
                    break;
            }
        }
        #endregion

        #region  seccion1



        /// <summary>
        /// Returns 1 on success and -1 after any exception. With no parent the cast line throws, so
        /// the method shows the error and returns -1.
        /// </summary>
        public int frmUpdate()
        {

            try
            {
                //Obtener el objeto que fue seleccionado
                //en el parent.
                _OrigenDestino = (Privenex.DAO.Seguimiento.OrigenDestino)_parent.getSelectedObject();
                // If the parent has no selection, a new empty object is filled and passed to the
                // update call in its place.
                if (_OrigenDestino == null)
                {
                    _OrigenDestino = new Privenex.DAO.Seguimiento.OrigenDestino();
                }

                #region region1

                // ID comes from the editable text box, so the update sends whatever the user typed
                // into it.
                _OrigenDestino.ID = txtID.Text;

                _OrigenDestino.Descripcion = txtDescripcion.Text;

                #endregion
                //Actualizar el objeto
                OrigenDestinoDA.OrigenDestinoUpDate(_OrigenDestino);

                _parent.cancel(false);
                return 1;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmOrigenDestino->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmOrigenDestino->frmUpdate()");
            }
            finally
            {
                //Forzar a que no se salga del formulario
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the data layer's insert result unchanged. Every caller treats a value of 0 or
        /// more as success and -1 as the failure signalled here.
        /// </summary>
        public int frmInsert()
        {
            try
            {

                // This local shadows the field, so a failed or successful insert leaves
                // _OrigenDestino as it was.
                Privenex.DAO.Seguimiento.OrigenDestino _OrigenDestino = new Privenex.DAO.Seguimiento.OrigenDestino();
                #region region1

            _OrigenDestino.ID = txtID.Text;

            _OrigenDestino.Descripcion = txtDescripcion.Text;

                #endregion
                
                return (OrigenDestinoDA.OrigenDestinoInsert(_OrigenDestino));
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmOrigenDestino->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmOrigenDestino->frmInsert");
                return -1;
            }
            finally
            {
                //Forzar a que no se salga del formulario
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }

        public void frmDelete()
        {
            try
            {
                // The key is taken from the parent's current selection, not from txtID. If the
                // selection is null or not an OrigenDestino, the ID access throws and the catch
                // shows the message.
                OrigenDestinoDA.OrigenDestinoDeleteById((_parent.getSelectedObject() as OrigenDestino).ID);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmOrigenDestino->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmOrigenDestino->frmDelete()");
            }
            finally
            {
                //Forzar a que no se salga del formulario
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }

        /// <summary>
        /// Copies the parent's selection into the text boxes. It casts directly, so a selection of
        /// another type throws and is reported by the catch below.
        /// </summary>
        public void frmLoad()
        {
            try
            {
                //Obtener el objeto que fue seleccionado
                //en el parent.
                _OrigenDestino = (Privenex.DAO.Seguimiento.OrigenDestino)_parent.getSelectedObject();
                if (_OrigenDestino != null)
                {

                    #region region1

                    txtID.Text = _OrigenDestino.ID;

                    txtDescripcion.Text = _OrigenDestino.Descripcion;

                    #endregion

                }
                else //Si el objeto viene con valor cero, entonces Insertar.
                {
                    // With no selection, the form falls back to insert mode, so Enter and F11
                    // later run frmInsert instead of frmUpdate.
                    _paramMode = CRUD.Insert;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmOrigenDestino->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmOrigenDestino->frmLoad()");
            }
            finally
            {
                //Forzar a que no se salga del formulario
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }

        public void frmLoadFrom()
        {
            MessageBox.Show("Implementar el load segun la clave foranea", "frmOrigenDestino->frmLoadFrom()");
        }
        #endregion

        #region  seccioncombos

        private void LoadCombos()
        {

        }



        /// <summary>
        /// Reads the current row's Tag as the record ID. An empty grid returns -1. A null Tag
        /// converts to 0 through Convert.ToInt32.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                //Obtenemos la celda seleccionada
                DataGridViewCell dgvCell = dgv.CurrentCell;

                //Obtenemos el ID del Item Seleccionado
                int selectedID = Convert.ToInt32(dgv.Rows[dgvCell.RowIndex].Tag);

                return selectedID;
            }
            else
            {
                return -1;
            }
        }
        #endregion

        }
    }
