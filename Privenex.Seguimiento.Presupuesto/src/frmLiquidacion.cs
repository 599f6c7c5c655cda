/*
 * Edits a single liquidation record in a dialog whose mode, record key and parent form are
 * supplied through setFormParent before the Load event fires. On load, the type combo is filled
 * and the title and toolbar are set for the mode. For UPDATE, BASE and DELETE, frmLoad then copies
 * the stored record into the fields. The user triggers frmEnter with F11, Insert, Delete or a
 * toolbar button, and frmEnter runs frmInsert, frmUpdate or frmDelete according to _modo, each
 * going through LiquidacionDA. Insert and update return -1 or -2 to keep the dialog open. The
 * parent learns the outcome through setCancel: false after a data operation, and true when
 * frmClose dismisses the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento.Factory;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento;
using Privenex.Util;
using Validation = TalsaNia.Dao.Helper.HelperValidation;
using Privenex.BO.Seguimiento;

namespace Privenex.Seguimiento.Presupuesto
{
    internal enum acciones { alta = 0, baja = 1, modificacion = 2 }

    public partial class frmLiquidacion : MyForm, ICRUD
    {

        /// <summary>
        /// Key of the record being edited. setFormParent copies it from the parent's getID, and
        /// both frmLiquidacion_Load and frmLoad read the record by it, so the parent must be set
        /// before the form loads.
        /// </summary>
        private int _id;
        /// <summary>
        /// Record loaded by frmLoad. frmUpdate writes the edited fields into this same object
        /// before passing it to LiquidacionUpDate, while frmInsert builds a new object instead.
        /// </summary>
        private Privenex.DAO.Seguimiento.Liquidacion _Liquidacion = new Privenex.DAO.Seguimiento.Liquidacion();
        /// <summary>
        /// Cancel flag read through getCancel and written through setCancel by the form that holds
        /// this one.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Returned by getID and set through setIndex. It starts at -1 and is not the record key
        /// held in _id.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        /// <summary>
        /// Value stored by setRet and read back by getRet. It starts at -1.
        /// </summary>
        private int _value = -1;

        #region Constructor
        public frmLiquidacion()
        {
            // Only builds the controls here. The record and mode are not known until setFormParent
            // is called, so loading data waits for the Load event.
            InitializeComponent();
        }
        #endregion Constructor

        #region Interface ICRUD
        /// <summary>
        /// Cargar datos
        /// </summary>
        public override void frmLoad()
        {
            try
            {
                _Liquidacion = null;
                // Fills the text boxes and the type combo from the record with key _id. Matching
                // the combo depends on LoadCombos having already added the types, which
                // frmLiquidacion_Load does first.
                _Liquidacion = LiquidacionDA.LiquidacionSelectById(_id);
                if (_Liquidacion != null)
                {
                    txtCodigo.Text = _Liquidacion.Codigo;
                    txtDescripcion.Text = _Liquidacion.Descripcion; 
                    // The record stores only the type code, so the full type is fetched to get the
                    // text the combo displays for it.
                    TipoLiquidacion r2 = SqlFactoryDA.getTipoLiquidacionDA().selectById(_Liquidacion.TipoLiquidacion);
                    if (r2 != null)
                    {
                        // FindStringExact returns -1 when no item's text matches, which leaves
                        // nothing selected. cboTipoLiquidacion_Validating then marks the combo on
                        // the next save.
                        cboTipoLiquidacion.SelectedIndex = cboTipoLiquidacion.FindStringExact(r2.ToString());                        
                    } 
                }
                else
                {
                    // With no record for _id, the form switches to insert mode, so a later
                    // frmEnter inserts instead of updating. For example, if the form is opened in
                    // UPDATE with a key that has no record, F11 runs frmInsert.
                    _modo = Privenex.Util.Crud.CRUD.INSERT;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmLiquidacion->frmLoad() error:" + e.Message);
                MessageBox.Show(e.Message, "frmLiquidacion->frmLoad()");
            }
            finally
            {
                // Runs after success or failure alike, reporting to the parent that the load was
                // not cancelled.
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }
        /// <summary>
        /// Insert
        /// </summary>        
        public override int frmInsert()
        {
            try
            {
                // The Validating handlers ignore their arguments, so calling them with nulls just
                // sets or clears each control's error text before isValidForm checks the form as a
                // whole.
                txtCodigo_Validating(null, null);
                txtDescripcion_Validating(null, null);
                cboTipoLiquidacion_Validating(null, null);
                if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    // Codes must be unique. Finding a duplicate returns -2, which keeps the
                    // dialog open in insert mode.
                    if (!LiquidacionDA.ExistByCodigo(txtCodigo.Text))
                    {
                        Privenex.DAO.Seguimiento.Liquidacion r = new Privenex.DAO.Seguimiento.Liquidacion();
                        r.Codigo = txtCodigo.Text;
                        r.Descripcion = txtDescripcion.Text;
                        if (cboTipoLiquidacion.SelectedItem!=null)
                        {
                            // The combo holds TipoLiquidacion objects added by LoadCombos, so the
                            // cast reads the chosen type's code.
                            r.TipoLiquidacion = ((TipoLiquidacion)cboTipoLiquidacion.SelectedItem).Codigo;     
                        }
                        // The insert's return value goes back to frmEnter, which closes the dialog
                        // on any value of zero or more.
                        return LiquidacionDA.LiquidacionInsert(r);
                    }
                    else
                    {
                        MessageBox.Show("El código de Liquidación ingresada existe. Seleccione otra.",
                                                    "Liquidaciones",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return -2;
                    }
                }
                else
                {
                    MessageBox.Show("Debe complentar el campo resaltado.",
                                                "Liquidaciones",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // -2 marks a missing field the user can fix, keeping the dialog open in insert
                    // mode.
                    return -2;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmLiquidacion->frmInsert() error:" + e.Message);
                MessageBox.Show(e.Message, "frmLiquidacion->frmInsert",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // -1 signals an exception. frmEnter keeps the dialog open for it, as it does for
                // -2.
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
        /// Delete
        /// </summary>
        public override void frmDelete()
        {
            try
            {
                // Deletion runs directly by _id. frmEnter closes the form afterwards even when
                // this call throws, because the exception is only logged and shown here.
                LiquidacionDA.LiquidacionDeleteById(_id);
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmLiquidacion->frmDelete() error:" + e.Message);
                MessageBox.Show(e.Message, "frmLiquidacion->frmDelete()");
            }
            finally
            {
                if (_formParent != null) { _formParent.setCancel(false); }
            }
        }
        /// <summary>
        /// Update
        /// </summary>       
        public override int frmUpdate()
        {
            try
            {
                txtCodigo_Validating(null, null);
                txtDescripcion_Validating(null, null);
                cboTipoLiquidacion_Validating(null, null);
                if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    // An unchanged code belongs to this record itself, so the uniqueness check is
                    // skipped. Trim applies only to this comparison, and the stored code is the
                    // text as typed: stored "A1" and typed "A1 " take this branch and save "A1 ".
                    if (_Liquidacion.Codigo == txtCodigo.Text.Trim())
                    {
                        if (_Liquidacion == null)
                        {
                            _Liquidacion = new Privenex.DAO.Seguimiento.Liquidacion();
                        }
                        _Liquidacion.Codigo = txtCodigo.Text;
                        _Liquidacion.Descripcion = txtDescripcion.Text;
                        if (cboTipoLiquidacion.SelectedItem != null)
                        {
                            _Liquidacion.TipoLiquidacion = ((TipoLiquidacion)cboTipoLiquidacion.SelectedItem).Codigo;     
                        }
                        _formParent.setCancel(false);
                        // Returns the update's result. frmEnter closes the dialog when it is zero
                        // or more.
                        return LiquidacionDA.LiquidacionUpDate(_Liquidacion);
                    }
                    else
                    {
                        // A changed code must not already exist in another record, the same rule
                        // frmInsert applies before inserting.
                        if (!LiquidacionDA.ExistByCodigo(txtCodigo.Text))
                        {
                            if (_Liquidacion == null)
                            {
                                _Liquidacion = new Privenex.DAO.Seguimiento.Liquidacion();
                            }
                            _Liquidacion.Codigo = txtCodigo.Text;
                            _Liquidacion.Descripcion = txtDescripcion.Text;
                            if (cboTipoLiquidacion.SelectedItem != null)
                            {
                                _Liquidacion.TipoLiquidacion = ((TipoLiquidacion)cboTipoLiquidacion.SelectedItem).Codigo;     
                            }
                            _formParent.setCancel(false);
                            return LiquidacionDA.LiquidacionUpDate(_Liquidacion);
                        }
                        else
                        {
                            MessageBox.Show("El código de Liquidación ingresada existe. Seleccione otra.",
                                                    "Liquidaciones",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            return -2;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Debe complentar el campo resaltado.",
                                                "Liquidaciones",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return -2;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmLiquidacion->frmUpdate() error:" + e.Message);
                MessageBox.Show(e.Message, "frmLiquidacion->frmUpdate()");
                // -1 for an exception keeps the dialog open, like a validation failure.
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
        /// Select
        /// </summary>
        public override void frmSelect()
        {
            MessageBox.Show("Sin Implementacion");
        }
        /// <summary>
        /// Cerrar ventana
        /// </summary>
        public override void frmClose()
        {
            // True tells the parent that the dialog was dismissed without completing an operation,
            // the opposite of the false reported by the data methods.
            _formParent.setCancel(true);
            Close();
        }
        #endregion Interface ICRUD

        #region Metodos
        /// <summary>
        /// Metodo que completa los combos
        /// </summary>
        private void LoadCombos()
        {
            // Each TipoLiquidacion object is added as-is. The combo shows its ToString text, and
            // frmInsert and frmUpdate can cast SelectedItem back to read Codigo.
            List<TipoLiquidacion> lstTiposLiquidacion = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getTipoLiquidacionDA().selectAll();

            // A null list leaves the combo empty, and cboTipoLiquidacion_Validating then marks the
            // combo on every save attempt.
            if (lstTiposLiquidacion != null)
            {
                foreach (TipoLiquidacion tipoLiquidacion in lstTiposLiquidacion)
                {
                    cboTipoLiquidacion.Items.Add(tipoLiquidacion);
                }
            }
        }

        #endregion Metodos
        #region Miembros Implementados de ICRUD
        /// <summary>
        /// Establecer Variable de retorno para ventana MDI Padre
        /// </summary>
        /// <param name="ret">Valor entero</param>
        public void setRet(int ret)
        {
            // Stores the value that getRet later returns.
            _value = ret;
        }
        /// <summary>
        /// Recuperar variable de retorno de ventana MDI Padre
        /// </summary>
        /// <returns></returns>
        public int getRet()
        {
            return _value;
        }
        /// <summary>
        /// Establecer valor de Indice en caso de ser necesario
        /// </summary>
        /// <param name="value">Valor entero</param>
        public void setIndex(int value)
        {
            // getID returns this value, not the record key used to load data.
            _index = value;
        }
        #endregion Miembros Implementados de Form
        #region Miembros Implementados de MyForm
        /// <summary>
        /// Establecer Form MDI Padre, para comunicar y recibir valores
        /// </summary>
        /// <param name="f">ICRUD</param>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            // Must be called before the form loads. It sets the mode that drives setTitulo,
            // enableToolbar and frmEnter, and takes the record key from the parent's getID.
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }
        /// <summary>
        /// Retornar variable booleana cancelación de operación
        /// </summary>
        /// <returns></returns>
        public bool getCancel()
        {
            return _cancel;
        }
        /// <summary>
        /// Establecer Cancelar operación en MDI Parent
        /// </summary>
        /// <param name="cancel">boolean</param>
        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }
        #endregion Miembros Implementados de MyForm
        #region Miembros Implementados de ICRUD
        /// <summary>
        /// Completar clave Primaria solo en caso de ser necesario
        /// </summary>
        /// <returns></returns>
        public int getID()
        {
            // Returns _index as set through setIndex, not _id.
            return _index;
        }
        /// <summary>
        /// Completar clave Primaria
        /// </summary>
        /// <returns></returns>
        public int getID2()
        {
            // Returns _index2, which starts at -1.
            return _index2;
        }
        #endregion Miembros Implementados de ICRUD
        #region Miembros de MyForm
        /// <summary>
        /// Establecer Opciones de Botones de la Barra de Herramientas
        /// </summary>
        /// <param name="toolStripBar">ToolStripBar</param>
        protected override void enableToolbar(ToolStrip toolStripBar)
        {
            // Removes one toolbar button per mode: ENTER in BASE, CANCEL in INSERT, SAVE_UPDATE in
            // UPDATE and DELETE in DELETE. Any other mode keeps every button.
            switch (_modo)
            {
                case Privenex.Util.Crud.CRUD.BASE:
                    RemoveItemToolBar(Privenex.Util.Crud.eToolBar.ENTER);
                    break;
                case Privenex.Util.Crud.CRUD.INSERT:
                    RemoveItemToolBar(Privenex.Util.Crud.eToolBar.CANCEL);
                    break;
                case Privenex.Util.Crud.CRUD.UPDATE:
                    RemoveItemToolBar(Privenex.Util.Crud.eToolBar.SAVE_UPDATE);
                    break;
                case Privenex.Util.Crud.CRUD.DELETE:
                    RemoveItemToolBar(Privenex.Util.Crud.eToolBar.DELETE);
                    break;
            }
        }
        #endregion Miembros de MyForm
        /// <summary>
        /// Cargar datos al control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLiquidacion_Load(object sender, EventArgs e)
        {
            // Types are loaded before frmLoad runs, so its FindStringExact call has items to
            // match.
            LoadCombos();
            _Liquidacion = LiquidacionDA.LiquidacionSelectById(_id);

            HelperVistas.SetFocus(this.Controls);
            HelperVistas.SetEnterEventAllControl(this.Controls);
            setTitulo();
            setToolbar();
            // The four buttons are hidden in every mode, so actions arrive only through the key
            // handler or the toolbar overload of frmEnter.
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            btnCancel.Visible = false;
            switch (_modo)
            {
                case CRUD.INSERT:
                case CRUD.UPDATE:
                case CRUD.BASE:
                    // INSERT falls through to this test and skips frmLoad, starting with empty
                    // fields. UPDATE and BASE load the record for editing.
                    if (_modo != CRUD.INSERT)
                    {
                        frmLoad();
                    }
                    break;
                case CRUD.DELETE:
                    // DELETE also loads the record, so the user sees the fields of the record
                    // about to be removed.
                    frmLoad();
                    break;
            }
            
        }
        /// <summary>
        /// Agregar botones de acción según modo
        /// </summary>
        private void setTitulo()
        {
            // The hint always starts with the Escape shortcut and then adds the key for the mode's
            // main action. For INSERT it reads "[ESC] Salir - [F11] Agregar y Salir".
            lblShort.Text = "[ESC] Salir ";
            switch (_modo)
            {
                case CRUD.BASE:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Certificación Seleccionada.";
                    break;
                case CRUD.INSERT:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Certificación.";
                    break;
                case CRUD.UPDATE:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Certificación Seleccionada.";
                    break;
                case CRUD.DELETE:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Certificación Seleccionada.";
                    break;
            }
        }
        /// <summary>
        /// Completar Formulario, Insertar Registro
        /// </summary>        
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // All three action buttons call the same frmEnter, which chooses the operation from
            // _modo rather than from the button pressed.
            frmEnter();
        }
        /// <summary>
        /// Completar Formulario, Modificar Registro
        /// </summary>    
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmEnter();
        }
        /// <summary>
        /// Completar Formulario, Borrar Registro
        /// </summary>        
        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmEnter();
        }
        /// <summary>
        /// Validar Campo Codigo
        /// </summary>     
        private void txtCodigo_Validating(object sender, CancelEventArgs e)
        {
            // IsNullOrEmpty lets a code made only of spaces pass. Setting the error to an empty
            // string clears any mark left by an earlier failed check.
            if (String.IsNullOrEmpty(txtCodigo.Text))
            {
                errorProvider1.SetError(txtCodigo, "Debe ingresar un nombre corto para identificar la Liquidación");
            }
            else
            {
                errorProvider1.SetError(txtCodigo, "");
            }
        }
        /// <summary>
        /// Validar Campo Descripcion
        /// </summary>
        private void txtDescripcion_Validating(object sender, CancelEventArgs e)
        {
            // Same rule as the code field: only an empty description is flagged, and an empty
            // error string clears the mark.
            if (String.IsNullOrEmpty(txtDescripcion.Text))
            {
                errorProvider1.SetError(txtDescripcion, "Debe ingresar un texto descriptivo para comprender el tipo de Liquidación ingresada");
            }
            else
            {
                errorProvider1.SetError(txtDescripcion, "");
            }
        }
        
        /// <summary>
        /// Ejecutar operaciones según el botón de la barra de herramientas  seleccionado
        /// </summary>
        /// <param name="e">eToolBar</param>
        public override void frmEnter(Privenex.Util.Crud.eToolBar toolbarButton)
        {
            // NEW, EDIT, DELETE and ENTER all run the mode-driven frmEnter. CANCEL closes the
            // form, and any other button does nothing.
            switch (toolbarButton)
            {
                case Privenex.Util.Crud.eToolBar.NEW:
                    frmEnter();
                    break;
                case Privenex.Util.Crud.eToolBar.EDIT:
                    frmEnter();
                    break;
                case Privenex.Util.Crud.eToolBar.DELETE:
                    frmEnter();
                    break;
                case Privenex.Util.Crud.eToolBar.CANCEL:
                    frmClose();
                    break;
                case Privenex.Util.Crud.eToolBar.ENTER:
                    frmEnter();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Ejecutar operaciones según accion de la ventana
        /// </summary>
        public override void frmEnter()
        {
            // Each mode is tested in turn. A result of -1 (exception) or -2 (missing field or
            // duplicate code) keeps the dialog open so the user can correct the input. Any
            // other result closes it.
            if (_modo == Privenex.Util.Crud.CRUD.INSERT)
            {
                if (frmInsert() >= 0)
                {
                    _formParent.setCancel(false);
                    this.Close();
                };
            }
            // The form closes after a delete whatever the outcome, since frmDelete returns no
            // result to test.
            if (_modo == Privenex.Util.Crud.CRUD.DELETE)
            {
                frmDelete();
                this.Close();
            }
            // In BASE mode the record is saved through frmUpdate. The dialog closes when the
            // save succeeds, and it reports not cancelled to the parent.
            if (_modo == Privenex.Util.Crud.CRUD.BASE)
            {
                if (frmUpdate() >= 0)
                {
                    _formParent.setCancel(false);
                    this.Close();

                }
            }
            // UPDATE does not report to the parent here, because frmUpdate already calls
            // setCancel(false) before returning.
            if (_modo == Privenex.Util.Crud.CRUD.UPDATE)
            {
                if (frmUpdate() >= 0)
                {
                    this.Close();
                }
            }
            
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell dgvc = dgv.CurrentCell;

                if (dgvc != null)
                {
                    return Convert.ToInt32(dgv.Rows[dgvc.RowIndex].Tag);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }

        private void frmLiquidacion_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's KeyPreview setting lets these keys arrive here before the focused control
            // handles them.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;                
                // Insert runs the current mode's action in every mode, not only in INSERT.
                case Keys.Insert:
                    e.Handled = true;
                    frmEnter();
                    break;
                case Keys.Delete:
                    // Outside DELETE mode the key is left unhandled, so it still deletes
                    // characters in the focused text box.
                    if (_modo == CRUD.DELETE)
                    {
                        e.Handled = true;
                        frmEnter();
                    }
                    break;
                case Keys.F11:
                    e.Handled = true;
                    frmEnter();
                    break;
            }
        }

        private void cboTipoLiquidacion_Validating(object sender, CancelEventArgs e)
        {
            // The DropDownList style lets the user pick only listed items, so -1 means no type was
            // chosen.
            if (cboTipoLiquidacion.SelectedIndex == -1)
            {
                errorProvider1.SetError(cboTipoLiquidacion, "Debe seleccionar el tipo de Liquidación.");
            }
            else
            {
                errorProvider1.SetError(cboTipoLiquidacion, "");
            }
        }
    }
}
