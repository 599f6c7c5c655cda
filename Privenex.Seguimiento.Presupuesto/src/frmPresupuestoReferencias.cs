/*
 * Edits the link between a budget and a reference in a dialog whose behaviour depends on a CRUD
 * mode that the parent form passes through setFormParent before the form loads. On load the mode
 * picks what to show: Browse fetches a reference through the parent's second id, while Update and
 * Delete fetch the existing budget-reference row by the parent's id. Either fetch falls back to
 * Insert mode when nothing comes back. The Esc, Insert, Delete and F11 keys and the toolbar end in
 * frmEnter or frmClose, and frmEnter dispatches on the current mode to frmInsert, frmUpdate or
 * frmDelete. Those methods and the loads reset the parent's cancel flag in a finally block, and
 * the form then closes.
 */
using System;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.BO.Seguimiento;
using Privenex.Util.Log;
using Privenex.Util;
using Validation = TalsaNia.Dao.Helper.HelperValidation;
using Privenex.Util.Crud;

namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmPresupuestoReferencias : MyForm, ICRUD
    {
        #region Declaraciones.
        /// <summary>
        /// Replaced at Load by the row selected with _id, so this initial instance is only a
        /// placeholder until then.
        /// </summary>
        private SeguimientoPresuReferencias _PresupuestoReferencias = new SeguimientoPresuReferencias();
        /// <summary>
        /// Filled only in Browse mode by frmLoadReferencia; Load resets it to null before the mode
        /// switch.
        /// </summary>
        private Referencias _Referencias = null;
        /// <summary>
        /// Set from outside through setCancel and read back with getCancel; nothing else in this
        /// class uses it.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Returned by getID, so a child form that opens this one with itself as parent would read
        /// this value as its id.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        /// <summary>
        /// Copied once from the parent in setFormParent and used in two roles: as the key for
        /// select and delete, and as IdPresupuesto for the duplicate check and the insert.
        /// </summary>
        private int _id;
        /// <summary>
        /// Holds whatever setRet stores; -1 means no value was set.
        /// </summary>
        private int _value = -1;
        #endregion

        #region Programa
        /// <summary>
        /// setFormParent must be called after construction and before the form is shown, because
        /// Load reads _id, _modo and _formParent.
        /// </summary>
        public frmPresupuestoReferencias() { InitializeComponent(); }

        /// <summary> 
        /// Evento de carga del formulario. <see cref = "frmPresupuestoReferencias" /> Form. 
        /// <seealso cref="frmLoad"/> 
        /// <seealso cref="frmLoadReferencia"/> 
        /// <seealso cref="setTitulo"/> 
        /// </summary> 
        private void frmPresupuestoReferencias_Load(object sender, EventArgs e)
        {
            LoadCombos();
            LoadState();
            setToolbar();
            HelperVistas.SetFocus(this.Controls);
            HelperVistas.SetEnterEventAllControl(this.Controls);
            // Loaded for every mode; Update and Delete load it again in frmLoad, which also fills
            // the text boxes.
            _PresupuestoReferencias = SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasSelectById(_id);
            _Referencias = null;
            // Runs before the mode switch, so if a load below falls back to Insert the labels keep
            // the mode the form was opened with. For example, opened in Update with no row found,
            // the title still says the reference is being modified while F11 inserts.
            setTitulo();
            // All four buttons stay hidden, so the actions are reached only through the keyboard
            // and the toolbar.
            btnCancel.Visible = false;
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            // The reference box is read-only in Browse, Update and Delete, where it shows the
            // loaded value. In Insert it starts empty and is enabled after the mode switch below.
            txtReferencia.Enabled = false;
            // The description takes the initial focus.
            txtDescripcion.Focus();
            switch (_modo)
            {
                case CRUD.Browse:
                    {
                        // Shows the chosen reference with an empty description; confirming then
                        // inserts it as a new link for this budget.
                        frmLoadReferencia();
                    }
                    break;

                case CRUD.Insert:
                case CRUD.Update:
                    {
                        // Insert skips the load so both text boxes start empty.
                        if (_modo != CRUD.Insert) { frmLoad(); }
                    }
                    break;

                case CRUD.Delete:
                    {
                        // Loads the record so the user sees what is about to be removed.
                        frmLoad();
                    }
                    break;
            }
            // The loads above may switch the mode to Insert, so this is set after them.
            txtReferencia.Enabled = (_modo == CRUD.Insert);
        }
        /// <summary> 
        /// Setea el Titulo y subTitulo del formulario.
        /// </summary>
        private void setTitulo()
        {
            // Starts from the base text each time so repeated calls do not keep appending hints.
            lblShort.Text = "[ESC] Salir ";

            switch (_modo)
            {
                case CRUD.Browse:
                    {
                        lblShort.Text += "- [F11] Guardar Cambios y Salir";
                        lblTitulo.Text = "Modificando la Referencia Seleccionada.";
                    }
                    break;
                case CRUD.Insert:
                case CRUD.Update:
                    {
                        if (_modo == CRUD.Insert)
                        {
                            lblShort.Text += "- [INS] Agregar";
                            lblTitulo.Text = "Agregando Nueva Referencia.";
                        }
                        else
                        {
                            lblShort.Text += "- [F11] Guardar Cambios y Salir";
                            lblTitulo.Text = "Modificando la Referencia Seleccionada.";
                        }
                    }
                    break;

                case CRUD.Delete:
                    {
                        lblShort.Text += "- [DEL] Borrar y Salir";
                        lblTitulo.Text = "Borrando la Referencia Seleccionada.";
                    } 
                    break;
            }

        }

        /// <summary> 
        /// Sobreescribe el metodo enableToolbar de <see cref = "MyForm" />. 
        /// </summary> 
        protected override void enableToolbar(ToolStrip toolStripBar)
        {
            // Each case passes the complement of two flags, meaning every other flag bit, so only
            // the action for the mode and Exit are left out of the removal. For example, Update
            // keeps Save and Exit.
            switch (_modo)
            {
                case CRUD.Browse:
                    {
                        base.RemoveItemToolBar(~(eToolBar.Open | eToolBar.Exit));
                    }
                    break;
                case CRUD.Insert: 
                    {
                        base.RemoveItemToolBar(~(eToolBar.Nuevo | eToolBar.Exit));
                    }
                    break;
                case CRUD.Update: 
                    {
                        base.RemoveItemToolBar(~(eToolBar.Save | eToolBar.Exit));
                    }
                    break;
                case CRUD.Delete:
                    {
                        base.RemoveItemToolBar(~(eToolBar.Delete | eToolBar.Exit));
                    }
                    break;
            }

        }
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            // An empty grid returns -1. Convert.ToInt32 on a null Tag yields 0, so a row without a
            // tag reads as 0.
            if (dgv.RowCount > 0)
            {
                //busca el elemento actual.
                DataGridViewCell dgvc = dgv.CurrentCell;

                return Convert.ToInt32(dgv.Rows[dgvc.RowIndex].Tag);
            }
            else return -1;
        }
        /// <summary> 
        /// Carga el Objeto de negocio <see cref="Referencias"/> Cuando el modo es CRUD.Browse
        /// Carga los datos en los controles solo con la referencia a cargar de la tabla <see cref="Referencias"/> 
        /// </summary> 
        public void frmLoadReferencia()
        {
            try
            {
                // The reference id comes from the parent's second id, not from _id, which
                // identifies the budget link.
                _Referencias = ReferenciasDA.ReferenciasSelectById(_formParent.getID2());

                // A missing reference switches the form to Insert; Load then enables the reference
                // box because it checks the mode after this call.
                if (!(_Referencias == null))
                {
                    txtReferencia.Text = _Referencias.Referencia;
                    // The description is cleared because it belongs to the new link, not to the
                    // reference itself.
                    txtDescripcion.Text = "";
                }
                else { _modo = CRUD.Insert; }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoReferencias->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoReferencias->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                {
                    // Runs on success and on error alike, leaving the parent's cancel flag false
                    // after loading.
                    _formParent.setCancel(false);
                }
            }
        }
        private void LoadCombos()
        {
        }
        public void LoadState()
        {
        }
        /// <summary> 
        /// Setter del Valor de Retorno en caso que exista. 
        /// </summary> 
        public void setRet(int ret)
        {
            // Stored value is returned unchanged by getRet.
            _value = ret;
        }
        /// <summary> 
        /// Getter del Valor de Retorno en caso que exista. 
        /// </summary> 
        public int getRet()
        {
            return _value;
        }



        /// <summary> 
        /// Setter del Index del Objeto resultado seleccionado por este formulario.
        /// </summary> 
        public void setIndex(int value)
        {
            _index = value;
        }

        /// <summary> 
        /// Setter del Formulario Padre para comunicarse con este formulario. 
        /// </summary> 
        public void setFormParent(ICRUD f, CRUD modo)
        {
            // The parent must not be null here, since its getID is read immediately.
            _formParent = f;
            _modo = modo;
            // Read once, so later changes to the parent's id are not seen by this form.
            _id = f.getID();
        }
        /// <summary> 
        /// Getter de la variable cancela. 
        /// </summary> 
        public bool getCancel()
        {
            return _cancel;
        }
        /// <summary> 
        /// Setter de la variable cancela 
        /// </summary> 
        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }
        /// <summary> 
        /// Getter de la variable Index de este formulario.
        /// </summary> 
        public int getID()
        {
            return _index;
        }

        /// <summary>  
        /// Getter de la variable Index2 de este formulario.
        /// </summary>
        public int getID2()
        {
            return _index2;
        }


        #endregion

        #region Eventos.
        /// <summary> 
        /// Llama al metodo Insert y cierra el formulario si tuvo exito. 
        /// </summary> 
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Closes only when frmInsert returns exactly 0; the duplicate case also returns 0. The
            // parent flag is set to true here because frmInsert's finally has already reset it to
            // false.
            if (frmInsert() == 0)
            {
                _formParent.setCancel(true);
                this.Close();
            }
        }


        /// <summary> 
        /// Llama al metodo frmLoad. NO Cierra Este Formulario.
        /// </summary> 
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // frmLoad may switch the mode to Insert without calling setTitulo again, so the labels
            // stay as they were.
            frmLoad();
        }

        /// <summary> 
        /// Llama al metodo Update y cierra el formulario si tuvo exito. 
        /// </summary> 
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // A return of -2 (invalid form) or -1 (exception) keeps the form open so the user can
            // correct it.
            if (frmUpdate() == 0)
            {
                this.Close();
            }
        }

        /// <summary> 
        /// Llama al metodo Delete y cierra el formulario. 
        /// </summary> 
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Closes whether or not the delete threw, because frmDelete catches and reports its
            // own errors.
            frmDelete();
            this.Close();
        }
        /// <summary> 
        /// Llama al metodo Close en esta clase . 
        /// </summary> 
        private void btnCancel_Click(object sender, EventArgs e)
        {
            frmClose();
        }
        /// <summary>
        /// Uses neither sender nor the event args, which is why frmInsert and frmUpdate can call it
        /// with null to refresh the error text before the form is checked.
        /// </summary>
        private void txtReferencia_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtReferencia.Text))
            { errorProvider1.SetError(txtReferencia, "Ingrese una referencia."); }
            else
            { errorProvider1.SetError(txtReferencia, ""); }

        }

        private void txtDescripcion_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty description sets an error message; a filled one clears it with an empty
            // string.
            if (string.IsNullOrEmpty(txtDescripcion.Text))
            { errorProvider1.SetError(txtDescripcion, "Ingrese una descripción sobre la referencia."); }
            else
            { errorProvider1.SetError(txtDescripcion, ""); }

        }
        #endregion

        #region Metodos Virtuales de MyForm
        /// <summary> 
        /// Sobreescribe el Evento <see cref = "MyForm" />. 
        /// </summary> 
        public override void frmEnter(eToolBar toolbarButton)
        {
            // Save, Nuevo, Delete and Open all reach frmEnter, which acts on _modo rather than on
            // which button was pressed.
            switch (toolbarButton)
            {
                case eToolBar.Save:
                    frmEnter();
                    break;
                case eToolBar.Nuevo:
                    frmEnter();
                    break;
                case eToolBar.Delete:
                    frmEnter();
                    break;
                case eToolBar.Open:
                    frmEnter();
                    break;
                case eToolBar.Exit:
                    frmClose();
                    break;
                default:
                    break;
            }
        }
        /// <summary> 
        /// Sobreescribe el metodo frmEnter de <see cref = "MyForm" />. 
        /// </summary> 
        public override void frmEnter()
        {
            // These are independent ifs, but none of the methods they call assigns _modo, so at
            // most one branch runs.
            if (_modo == CRUD.Browse)
            {
                // Any result of 0 or more closes the form, including the duplicate-reference case
                // that returns 0. A result of -2 or -1 keeps it open.
                if ((frmInsert() >= 0))
                {
                    _formParent.setCancel(true);
                    this.Close();
                }
            }
            if (_modo == CRUD.Delete)
            {
                // Closes after the delete even if it failed, matching btnDelete_Click.
                frmDelete();
                this.Close();
            }
            if (_modo == CRUD.Insert)
            {
                if ((frmInsert() >= 0))
                {
                    _formParent.setCancel(true);
                    this.Close();
                }
            }
            if (_modo == CRUD.Update)
            {
                // frmUpdate returns only 0, -1 or -2, so this test passes exactly on a successful
                // update.
                if ((frmUpdate() >= 0))
                {
                    this.Close();
                }

            }
        }
        /// <summary> 
        /// Modifica <see cref = "SeguimientoPresuReferencias" /> en la base de datos. 
        /// <seealso cref="SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasUpDate"/> 
        /// </summary> 
        /// <returns>Retorno del metodo sobreescrito.</returns> 
        public override int frmUpdate()
        {
            try
            {
                // Refreshes both error messages first so that isValidForm judges the current text,
                // not a stale state from the last focus change.
                txtReferencia_Validating(null, null);
                txtDescripcion_Validating(null, null);

               if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    // Normally already loaded by Load or frmLoad, in which case only the two text
                    // fields are overwritten and its other values go back unchanged.
                    if (_PresupuestoReferencias == null)
                    {
                        _PresupuestoReferencias = new SeguimientoPresuReferencias();
                    }
                    _PresupuestoReferencias.Referencia = txtReferencia.Text;
                    _PresupuestoReferencias.Descripcion = txtDescripcion.Text;

                    SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasUpDate(_PresupuestoReferencias);
                    // The finally block sets the same value again, so the flag ends false
                    // whichever path is taken.
                    _formParent.setCancel(false);
                    return 0;
                }
                else
                {
                    MessageBox.Show("Hay errores pendientes, complete el formulario.");
                    return -2;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoReferencias->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoReferencias->frmUpdate()");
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
        /// Inserta <see cref = "SeguimientoPresuReferencias" /> en la base de datos. 
        /// <seealso cref="SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasInsert"/> 
        /// </summary> 
        /// <returns>Retorno del metodo sobreescrito.</returns> 
        public override int frmInsert()
        {
            bool exist = false;
            try
            {
                txtReferencia_Validating(null, null);
                txtDescripcion_Validating(null, null);


                if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    // Looks for an existing link with the same budget id and reference text. A
                    // match shows a message and returns 0 without inserting.
                    exist = SeguimientoPresuReferenciasDA.ExistBy(_id, txtReferencia.Text);
                    if (!exist)
                    {
                        SeguimientoPresuReferencias o = new SeguimientoPresuReferencias();
                        o.IdPresupuesto = _id;
                        o.Referencia = txtReferencia.Text;
                        o.Descripcion = txtDescripcion.Text;

                        // The data-access result is passed through unchanged; frmEnter closes on
                        // any value of 0 or more, while btnInsert_Click closes only on 0.
                        return SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasInsert(o);
                    }
                    else
                    {
                        MessageBox.Show("La referencia esta seleccionada. Seleccione otra.", "Referencias", MessageBoxButtons.OK
           , MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return 0;
                    }
                }
                else
                {
                    MessageBox.Show("Hay errores pendientes, complete el formulario.", "Referencias", MessageBoxButtons.OK
           , MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return -2;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoReferencias->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoReferencias->frmInsert", MessageBoxButtons.OK
           , MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return -1;
            }
            finally
            {

                // Runs before the caller's setCancel(true), so after an insert that closes the
                // form the parent's flag ends true.
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }
        /// <summary> 
        /// Borra <see cref = "SeguimientoPresuReferencias" /> en la base de datos. 
        /// <seealso cref="SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasDeleteById"/> 
        /// </summary> 
        public override void frmDelete()
        {
                try
                {
                    // Deletes by _id, the same value used to load the record shown in Delete mode.
                    SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasDeleteById(_id);
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("frmPresupuestoReferencias->frmDelete() error:" + ex.Message);
                    MessageBox.Show(ex.Message, "frmPresupuestoReferencias->frmDelete()");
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
        /// Carga los datos en los controles. 
        /// <seealso cref="SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasSelectById"/> 
        /// </summary> 
        public override  void frmLoad()
        {
            try
            {
                // Cleared first so that if the select throws, the field holds null rather than the
                // earlier record.
                _PresupuestoReferencias = null;

                _PresupuestoReferencias = SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasSelectById(_id);

                // A missing row switches the mode to Insert, and Load then enables the reference
                // box for a new entry.
                if (!(_PresupuestoReferencias == null))
                {
                    txtReferencia.Text = _PresupuestoReferencias.Referencia;
                    txtDescripcion.Text = _PresupuestoReferencias.Descripcion;
                }
                else { _modo = CRUD.Insert; }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoReferencias->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoReferencias->frmLoad()");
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
        /// Cierra este formulario y Avisa al Formulario Padre que este se cerro de alguna forma.
        /// </summary> 
        public override void frmClose()
        {
            // Sets the parent's flag to true, whereas a successful update leaves it false, so the
            // parent can tell the two endings apart.
            if ((_formParent != null))
            { _formParent.setCancel(true); }
            Close();
        }
        /// <summary> 
        /// Sin Implementacion. <see cref = "frmPresupuestoReferencias" />. 
        /// </summary> 
        public override void frmSelect()
        {
            // Only shows a message box; nothing is selected or returned.
            MessageBox.Show("Sin Implementacion");
        }
        #endregion

        #region Eventos del Formulario.
        /// <summary>
        /// KeyPreview is set on the form, so these keys are seen here before the focused text box
        /// handles them.
        /// </summary>
        private void frmPresupuestoReferencias_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        e.Handled = true;
                        frmClose();
                    }
                    break;

                case Keys.Insert:
                    {
                        e.Handled = true;
                        // Insert reaches frmEnter in every mode, which then does the action for
                        // the current mode.
                        frmEnter();
                    }
                    break;
                case Keys.Delete:
                    {
                        // Handled only in Delete mode so that elsewhere the key still deletes text
                        // inside the focused text box.
                        if (_modo == CRUD.Delete)
                        {
                            e.Handled = true;
                            frmEnter();
                        }
                    }
                    break;
                case Keys.F11:
                    {
                        e.Handled = true;
                        // F11 does the same as Insert; in Insert mode, for example, F11 also
                        // inserts.
                        frmEnter();
                    }
                    break;
            }

        }
        #endregion

    }
}
