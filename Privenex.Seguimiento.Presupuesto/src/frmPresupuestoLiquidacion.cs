/*
 * Edits one settlement line attached to a quote in a WinForms dialog opened by a parent ICRUD
 * form. setFormParent must run before the form is shown: it fixes the mode and captures the
 * parent's getID into _id, which Load then uses either to copy a catalogue settlement (CREATE) or
 * to read the stored line (UPDATE, DELETE). Save actions come from the toolbar, the Insert, F11
 * and Delete keys, or buttons that stay hidden, and all of them lead to frmEnter, which picks
 * insert, update or delete from the mode. Data operations end with setCancel(false) on the parent,
 * while Escape and Exit call setCancel(true).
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
    /// <summary>
    /// One settlement line (SeguimientoPresuLiquidacion) of a quote. frmPresupuesto opens it in
    /// CREATE after picking a settlement in frmListLiquidacion: the code, description and type come
    /// from that settlement (the parent's getID2) and the line is added to the quote (the parent's
    /// getID). In UPDATE and DELETE the parent's getID is the line itself.
    /// </summary>
    public partial class frmPresupuestoLiquidacion : MyForm, ICRUD
    {
        #region Declaraciones.
        /// <summary>
        /// Filled only by frmLoad; frmUpdate changes its Value and writes it back, so UPDATE relies
        /// on frmLoad having found the line.
        /// </summary>
        private SeguimientoPresuLiquidacion _PresupuestoLiquidacion = null;
        private Liquidacion _Liquidacion = null;
        private bool _cancel = false;
        /// <summary>
        /// Returned by getID; stays -1 until setIndex is called.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        /// <summary>
        /// Copied from the parent's getID in setFormParent. It is the quote id in CREATE (used as
        /// IdPresupuesto) and the line id in UPDATE and DELETE.
        /// </summary>
        private int _id;
        /// <summary>
        /// Holds whatever setRet stores and getRet returns; it starts at -1.
        /// </summary>
        private int _value = -1;
        #endregion

        #region Programa
        public frmPresupuestoLiquidacion() { InitializeComponent(); }

        private void frmPresupuestoLiquidacion_Load(object sender, EventArgs e)
        {
            setToolbar();
            HelperVistas.SetFocus(this.Controls);
            HelperVistas.SetEnterEventAllControl(this.Controls);
            // setTitulo and the toolbar setup read _modo here, before frmLoad can switch it to
            // CREATE. If frmLoad falls back, the title and toolbar keep their UPDATE or DELETE
            // form.
            setTitulo();
            // The buttons stay hidden, so actions come only from the toolbar and the key handler.
            btnCancel.Visible = false;
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            // Code, description and type come from the settlement catalogue; only the amount is
            // typed here.
            txtCodigo.Enabled = false;
            txtDescripcion.Enabled = false;
            txtTipoLiquidacion.Enabled = false;
            // Focus goes to the amount because it is the only enabled input.
            txtValue.Focus();
            switch (_modo)
            {
                case CRUD.CREATE:
                    frmLoadLiquidacion();
                    break;
                case CRUD.UPDATE:
                case CRUD.DELETE:
                    frmLoad();
                    break;
            }
        }

        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir ";

            switch (_modo)
            {
                case CRUD.CREATE:
                    lblShort.Text += "- [INS] Agregar";
                    lblTitulo.Text = "Agregando Nueva Liquidación.";
                    break;
                case CRUD.UPDATE:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Liquidación Seleccionada.";
                    break;
                case CRUD.DELETE:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Liquidación Seleccionada.";
                    break;
            }
        }

        /// <summary>
        /// RemoveItemToolBar gets the complement of the flags to keep. In CREATE, ~(Nuevo | Exit)
        /// sets every flag except Nuevo and Exit, so only those two items survive.
        /// </summary>
        protected override void enableToolbar(ToolStrip toolStripBar)
        {
            switch (_modo)
            {
                case CRUD.CREATE:
                    base.RemoveItemToolBar(~(eToolBar.Nuevo | eToolBar.Exit));
                    break;
                case CRUD.UPDATE:
                    base.RemoveItemToolBar(~(eToolBar.Save | eToolBar.Exit));
                    break;
                case CRUD.DELETE:
                    base.RemoveItemToolBar(~(eToolBar.Delete | eToolBar.Exit));
                    break;
            }
        }

        /// <summary>
        /// Fills code, description and type from the settlement picked in the parent (getID2).
        /// </summary>
        public void frmLoadLiquidacion()
        {
            try
            {
                // The settlement id comes from the parent's getID2, not from _id. In CREATE, _id
                // is the quote that will own the new line.
                _Liquidacion = LiquidacionDA.LiquidacionSelectById(_formParent.getID2());
                if (_Liquidacion != null)
                {
                    txtCodigo.Text = _Liquidacion.Codigo;
                    txtDescripcion.Text = _Liquidacion.Descripcion;
                    txtTipoLiquidacion.Text = _Liquidacion.TipoLiquidacion;
                    // The amount is cleared so the user must type it. An empty box then fails the
                    // numeric check in frmInsert.
                    txtValue.Text = "";
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoLiquidacion->frmLoadLiquidacion() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoLiquidacion->frmLoadLiquidacion()");
            }
            finally
            {
                if (_formParent != null)
                {
                    // Runs after success and after an exception alike, so the parent sees "not
                    // cancelled" once loading has been tried.
                    _formParent.setCancel(false);
                }
            }
        }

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

        /// <summary>
        /// Must be called before the form loads, because Load switches on _modo and
        /// frmLoadLiquidacion calls _formParent. _id is read only once, here.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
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

        public int getID()
        {
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }
        #endregion

        #region Eventos.
        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmEnter();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmEnter();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmEnter();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void txtCodigo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtCodigo.Text))
            { errorProvider1.SetError(txtCodigo, "Seleccione una liquidación."); }
            else
            { errorProvider1.SetError(txtCodigo, ""); }
        }

        private void txtValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The text is rewritten through CurrencyDecimalReplace before the numeric check.
            // Convert.ToDecimal in frmInsert and frmUpdate then parses the rewritten text.
            txtValue.Text = HelperString.CurrencyDecimalReplace(txtValue.Text);
            if (Validation.isValidNumeric(txtValue.Text))
            { errorProvider1.SetError(txtValue, ""); }
            else
            { errorProvider1.SetError(txtValue, "Debe ser un valor numerico."); }
        }
        #endregion

        #region Metodos Virtuales de MyForm
        /// <summary>
        /// Save, Nuevo and Delete all go to the same frmEnter(), which acts on _modo rather than on
        /// the button pressed.
        /// </summary>
        public override void frmEnter(eToolBar toolbarButton)
        {
            switch (toolbarButton)
            {
                case eToolBar.Save:
                case eToolBar.Nuevo:
                case eToolBar.Delete:
                    frmEnter();
                    break;
                case eToolBar.Exit:
                    frmClose();
                    break;
            }
        }

        /// <summary>
        /// Insert and update close the dialog only on a non-negative result. A result of -2 (form
        /// errors) or -1 (exception) leaves it open for correction.
        /// </summary>
        public override void frmEnter()
        {
            if (_modo == CRUD.CREATE)
            {
                if (frmInsert() >= 0)
                {
                    this.Close();
                }
            }
            if (_modo == CRUD.UPDATE)
            {
                if (frmUpdate() >= 0)
                {
                    this.Close();
                }
            }
            if (_modo == CRUD.DELETE)
            {
                // frmDelete returns nothing, so the dialog closes whether or not the delete
                // succeeded.
                frmDelete();
                this.Close();
            }
        }

        public override int frmInsert()
        {
            try
            {
                // The validators are called directly, with null arguments they never read. This
                // sets errorProvider1 even for boxes the user never left, before isValidForm
                // checks the form.
                txtCodigo_Validating(null, null);
                txtValue_Validating(null, null);

                if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    SeguimientoPresuLiquidacion o = new SeguimientoPresuLiquidacion();
                    o.IdPresupuesto = _id;
                    o.Codigo = txtCodigo.Text;
                    o.Descripcion = txtDescripcion.Text;
                    o.TipoLiquidacion = txtTipoLiquidacion.Text;
                    o.Value = Convert.ToDecimal(txtValue.Text);
                    // The insert's return value is passed back as is. frmEnter closes the dialog
                    // when it is zero or more.
                    return SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionInsert(o);
                }
                else
                {
                    MessageBox.Show("Hay errores pendientes, complete el formulario.", "Liquidación", MessageBoxButtons.OK
           , MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // -2 marks a validation failure, as opposed to -1 for an exception.
                    return -2;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoLiquidacion->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoLiquidacion->frmInsert");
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

        public override int frmUpdate()
        {
            try
            {
                txtCodigo_Validating(null, null);
                txtValue_Validating(null, null);

                if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    // Only the amount is copied back. Code, description and type keep the values
                    // read in frmLoad, since their boxes are disabled.
                    _PresupuestoLiquidacion.Value = Convert.ToDecimal(txtValue.Text);
                    SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionUpDate(_PresupuestoLiquidacion);
                    // Success is reported as 0, whatever the update call returns.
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
                MyLog.getLog().Error("frmPresupuestoLiquidacion->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoLiquidacion->frmUpdate()");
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

        public override void frmDelete()
        {
            try
            {
                // _id here is the line id that the parent's getID supplied in DELETE mode.
                SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionDeleteById(_id);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoLiquidacion->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoLiquidacion->frmDelete()");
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
        /// Loads the line held in _id; with no such line the form falls back to CREATE.
        /// </summary>
        public override void frmLoad()
        {
            try
            {
                _PresupuestoLiquidacion = SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionSelectById(_id);

                if (_PresupuestoLiquidacion != null)
                {
                    txtCodigo.Text = _PresupuestoLiquidacion.Codigo;
                    txtDescripcion.Text = _PresupuestoLiquidacion.Descripcion;
                    txtTipoLiquidacion.Text = _PresupuestoLiquidacion.TipoLiquidacion;
                    txtValue.Text = _PresupuestoLiquidacion.Value.ToString();
                }
                else { _modo = CRUD.CREATE; }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoLiquidacion->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoLiquidacion->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }

        public override void frmClose()
        {
            // true tells the parent the dialog was left without completing an action.
            if ((_formParent != null))
            { _formParent.setCancel(true); }
            Close();
        }
        #endregion

        #region Eventos del Formulario.
        private void frmPresupuestoLiquidacion_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // The designer sets KeyPreview, so these keys reach the form before the focused
                // text box.
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Insert:
                // Insert and F11 both call frmEnter in every mode, so either key saves according
                // to _modo, not only the key shown in lblShort.
                case Keys.F11:
                    e.Handled = true;
                    frmEnter();
                    break;
                case Keys.Delete:
                    // Delete acts only in DELETE mode; otherwise the key erases text.
                    if (_modo == CRUD.DELETE)
                    {
                        e.Handled = true;
                        frmEnter();
                    }
                    break;
            }
        }
        #endregion
    }
}
