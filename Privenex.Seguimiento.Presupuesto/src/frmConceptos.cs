/*
 * Edits a single Conceptos record. The parent form first calls setFormParent, which supplies the
 * ID and the CRUD mode; on Load the form reads that record, fills the controls when editing or
 * deleting, and enables the matching ribbon buttons. Every save path (ribbon Guardar and Eliminar,
 * the F11, Insert and Delete keys, and the hidden buttons) leads into frmEnter, which chooses
 * frmInsert, frmUpdate or frmDelete by _modo and closes the form when the call succeeds. Insert
 * and update check both text boxes through errorProvider1, refuse a concept text that already
 * exists, and store the checkbox and radio buttons as integers. Results reach the parent only
 * through its setCancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DGV = System.Windows.Forms.DataGridView;

using Privenex.Util;
using Validation = TalsaNia.Dao.Helper.HelperValidation;
using Privenex.Util.Crud;

using Privenex.BO.Seguimiento;
using Privenex.DAO.Seguimiento;


namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmConceptos : Form, ICRUD
    {
        public frmConceptos()
        {
            InitializeComponent();
        }
        #region Propiedades de la interfaz

        /// <summary>
        /// Variables para manejo de los estados de crud en toolbar.
        /// </summary>
        public void PrepararPantallaEliminacion()
        {
            // Delete mode leaves only Eliminar and Lista enabled, so the ribbon offers no save
            // button; frmEnter still decides the action from _modo, not from the button pressed.
            btiEliminar.Enabled = true;
            btiGuardar.Enabled = false;
            btiGuardarSalir.Enabled = false;
            btiLista.Enabled = true;
        }

        /// <summary>
        /// View mode leaves only the return-to-list button active.
        /// </summary>
        public void PrepararPantallaVisualizacion()
        {
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = false;
            btiGuardarSalir.Enabled = false;
            btiLista.Enabled = true;
        }

        /// <summary>
        /// Edit mode and new-record mode set the same button states: saving on, Eliminar off.
        /// </summary>
        public void PrepararPantallaEdicion()
        {
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = true;
            btiGuardarSalir.Enabled = true;
            btiLista.Enabled = true;
        }

        public void PrepararPantallaNuevoRegistro()
        {
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = true;
            btiGuardarSalir.Enabled = true;
            btiLista.Enabled = true;
        }

        #endregion

        /// <summary>
        /// Load reads _id and _modo, so setFormParent must run before the form is shown. PREINSERT
        /// leaves the ribbon at the designer state, in which Guardar and Eliminar are both
        /// disabled.
        /// </summary>
        private void frmConceptos_Load(object sender, EventArgs e)
        {
            LoadCombos();

            // This first read happens in every mode. UPDATE and DELETE read the record again
            // through frmLoad, which is also what copies it into the controls.
            _Conceptos = ConceptosDA.ConceptosSelectById(_id);
            
            HelperVistas.SetFocus(this.Controls);
            HelperVistas.SetEnterEventAllControl(this.Controls);

            // The designer already hides these buttons; hiding them again keeps every action on
            // the ribbon and keyboard paths.
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            switch (this._modo)
            {
                case CRUD.PREINSERT:
                    break;
                case CRUD.INSERT:
                    PrepararPantallaNuevoRegistro();
                    break;
                case CRUD.UPDATE:
                    frmLoad();
                    PrepararPantallaEdicion();
                    break;
                case CRUD.DELETE:
                    frmLoad();
                    PrepararPantallaEliminacion();
                    break;
                default:
                    break;
            }
        }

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

        /// <summary>
        /// Ignores sender and e, so frmInsert and frmUpdate can call it with nulls. It never sets
        /// e.Cancel, so an empty field marks an error but does not hold focus.
        /// </summary>
        private void txtConcepto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtConcepto.Text))
            {
                errorProvider1.SetError(this.txtConcepto, "Error");
            }
            else
            {
                errorProvider1.SetError(this.txtConcepto, "");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        #region Metodos Interface ICRUD

        /// <summary>
        /// Evento que combina la logica del evento insert y update
        /// </summary>
        public void frmEnter()
        {
            // The four checks are separate ifs that each test _modo. For INSERT and UPDATE, any
            // result of 0 or more closes the form, while -2 (invalid or duplicate) or -1
            // (exception) keeps it open for correction.
            if (_modo == CRUD.INSERT)
            {
                if (frmInsert() >= 0)
                {
                    this._formParent.setCancel(false);
                    this.Close();
                }
            }

            // Closes even when the delete failed, because frmDelete handles its own exceptions and
            // reports nothing back.
            if (_modo == CRUD.DELETE)
            {
                frmDelete();
                this.Close();
            }

            // Closes only on an exact 0 from frmInsert. frmInsert's finally has already set the
            // parent's cancel to false, so this later true is the value the parent reads.
            if (_modo == CRUD.PREINSERT)
            {
                if (frmInsert() == 0)
                {
                    this._formParent.setCancel(true);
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
        }

        /// <summary>
        /// The button kind does not pick the operation: NEW, DELETE, EDIT and SAVE all go to
        /// frmEnter, which acts on _modo. CERRAR closes, and every other kind does nothing.
        /// </summary>
        public void frmEnter(eToolBar toolbarButton)
        {
            switch (toolbarButton)
            {
                case eToolBar.NEW:
                    this.frmEnter();
                    break;
                case eToolBar.DELETE:
                    this.frmEnter();
                    break;
                case eToolBar.EDIT:
                    this.frmEnter();
                    break;
                case eToolBar.SAVEANDNEW:
                    break;
                case eToolBar.SAVE:
                    this.frmEnter();
                    break;
                case eToolBar.PRINT:
                    break;
                case eToolBar.OPTIONS:
                    break;
                case eToolBar.SEARCH:
                    break;
                case eToolBar.REPORT:
                    break;
                case eToolBar.IMAGE:
                    break;
                case eToolBar.CANCELUPDATE:
                    break;
                case eToolBar.HELP:
                    break;
                case eToolBar.PEDIDO:
                    break;
                case eToolBar.DEVOLVER:
                    break;
                case eToolBar.CERRAR:
                    frmClose();
                    break;
                case eToolBar.PRESUPUESTO:
                    break;
                case eToolBar.ANULAR:
                    break;
                default:
                    break;
            }

        }

        public void frmClose()
        {
            this.Close();
        }


        /// <summary>
        /// The validators are called by hand because Validating fires only when focus leaves a
        /// field. Their errors are then judged by Validation.isValidForm over the form's controls
        /// and errorProvider1.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                //Valido los campos luego de pulsar guardar
                txtConcepto_Validating(null, null);
                txtIva_Validating(null, null);
                if (Validation.isValidForm(this.Controls, errorProvider1))
                {

                    if (!ConceptosDA.ExistByConcepto(txtConcepto.Text))
                    {
                        Conceptos c = new Conceptos();
                        c.Concepto = txtConcepto.Text;
                        c.Gravado = chkGravado.Checked ? 1 : 0;
                        c.Iva = Convert.ToDecimal(txtIva.Text);
                        // Any state other than option A, including neither option checked, is
                        // stored as 2.
                        c.IdTipoDeCambio = rbTipoCambio1.Checked ? 1 : 2;
                        return ConceptosDA.ConceptosInsert(c);
                    }
                    else
                    {
                        MessageBox.Show("El código de Concepto de Gastos existe.", "Gastos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return -2;
                    }
                }
                else
                {
                    MessageBox.Show("Hay errores pendientes, complete el formulario.", "Gastos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return -2;
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmConceptos->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmConceptos->frmInsert");
                return -1;
            }
            finally
            {
                // Runs after every return path, including the -2 and -1 cases, so the parent's
                // cancel flag is false whenever frmInsert ends. It is skipped when no parent was
                // set.
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }


        /// <summary>
        /// Deletes by the _id received from the parent. Exceptions are logged and shown here but
        /// not rethrown, so the caller cannot tell success from failure.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                ConceptosDA.ConceptosDeleteById(_id);
            }
            catch (Exception e)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmConceptos->frmDelete() error:" + e.Message);
                System.Windows.Forms.MessageBox.Show(e.Message, "frmConceptos->frmDelete()");
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }


        /// <summary>
        /// When no record exists for _id, _modo becomes INSERT, so a later frmEnter inserts a new
        /// record instead of updating or deleting.
        /// </summary>
        public void frmLoad()
        {
            try
            {
                _Conceptos = null;
                _Conceptos = ConceptosDA.ConceptosSelectById(_id);

                if (_Conceptos != null)
                {
                    txtConcepto.Text = _Conceptos.Concepto;
                    // Only a stored 1 checks the box; any other value leaves it unchecked, and
                    // txtIva is enabled to match.
                    chkGravado.Checked = _Conceptos.Gravado == 1 ? true : false;
                    txtIva.Enabled = chkGravado.Checked;
                    txtIva.Text = _Conceptos.Iva.ToString();
                    // Only 1 selects option A; every other value selects B, matching the 1/2
                    // mapping used when saving.
                    if (_Conceptos.IdTipoDeCambio == 1)
                    {
                        rbTipoCambio1.Checked = true;
                    }
                    else
                    {
                        rbTipoCambio2.Checked = true;
                    }
                }
                else
                    _modo = CRUD.INSERT;

            }
            catch (Exception e)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmConceptos->frmLoad() error:" + e.Message);
                System.Windows.Forms.MessageBox.Show(e.Message, "frmConceptos->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }


        /// <summary>
        /// When the concept text is unchanged, the record is updated without a duplicate check. A
        /// changed text is first checked with ExistByConcepto. For example, renaming "Flete" to a
        /// concept that already exists shows a message and returns -2, so frmEnter keeps the form
        /// open.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                //Valido los campos luego de pulsar guardar
                txtConcepto_Validating(null, null);
                txtIva_Validating(null, null);

                if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    if (_Conceptos.Concepto == txtConcepto.Text)
                    {
                        if (_Conceptos == null)
                            _Conceptos = new Conceptos();

                        _Conceptos.Concepto = txtConcepto.Text;
                        _Conceptos.Gravado = chkGravado.Checked ? 1 : 0;
                        _Conceptos.Iva = Convert.ToDecimal(txtIva.Text);
                        _Conceptos.IdTipoDeCambio = rbTipoCambio1.Checked ? 1 : 2;
                        _formParent.setCancel(false);
                        return ConceptosDA.ConceptosUpDate(_Conceptos);
                    }
                    else
                    {
                        if (!ConceptosDA.ExistByConcepto(txtConcepto.Text))
                        {
                            if (_Conceptos == null)
                                _Conceptos = new Conceptos();

                            _Conceptos.Concepto = txtConcepto.Text;
                            _Conceptos.Gravado = chkGravado.Checked ? 1 : 0;
                            _Conceptos.Iva = Convert.ToDecimal(txtIva.Text);
                            _Conceptos.IdTipoDeCambio = rbTipoCambio1.Checked ? 1 : 2;
                            _formParent.setCancel(false);
                            return ConceptosDA.ConceptosUpDate(_Conceptos);
                        }
                        else
                        {
                            MessageBox.Show("El código de Concepto de Gastos existe.", "Gastos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            return -2;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Hay errores pendientes, complete el formulario.", "Gastos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return -2;
                }

            }
            catch (Exception e)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmConceptos->frmUpdate() error:" + e.Message);
                System.Windows.Forms.MessageBox.Show(e.Message, "frmConceptos->frmUpdate()");
                return -1;
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }


        /// <summary>
        /// Only shows a message; this form offers no selection.
        /// </summary>
        public void frmSelect()
        {
            System.Windows.Forms.MessageBox.Show("Sin Implementacion");
        }

        #endregion


        #region Manejar Teclado
        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form before the focused
        /// control. Delete is taken only in DELETE mode, so in other modes it still deletes text
        /// inside a text box.
        /// </summary>
        private void frmConceptos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Insert:
                    e.Handled = true;
                    frmEnter();
                    break;
                case Keys.Delete:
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
        #endregion

        /// <summary>
        /// The text is first rewritten by HelperString.CurrencyDecimalReplace, and that rewritten
        /// text is what isValidNumeric checks and what Convert.ToDecimal later parses. It runs from
        /// frmInsert and frmUpdate even when txtIva is disabled.
        /// </summary>
        private void txtIva_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtIva.Text = HelperString.CurrencyDecimalReplace(txtIva.Text);
            if (Validation.isValidNumeric(txtIva.Text))
            {
                errorProvider1.SetError(this.txtIva, "");
            }
            else
            {
                errorProvider1.SetError(this.txtIva, "Debe ser un valor númerico.");
            }
        }

        /// <summary>
        /// Disabling txtIva does not clear it, so an untaxed concept still saves whatever Iva value
        /// the box holds.
        /// </summary>
        private void chkGravado_CheckedChanged(object sender, EventArgs e)
        {
            txtIva.Enabled = chkGravado.Checked;
        }

        /// <summary>
        /// Closes without saving and without calling the parent's setCancel.
        /// </summary>
        private void btiLista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// Same effect as the list button: the form closes and nothing is written.
        /// </summary>
        private void briCerrar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// Enabled only in edit and new-record modes, and frmEnter then runs the insert or update
        /// that _modo selects.
        /// </summary>
        private void btiGuardar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmEnter();
        }

        /// <summary>
        /// Enabled only in delete mode, so frmEnter reaches its DELETE branch, which closes the
        /// form even when the delete fails.
        /// </summary>
        private void btiEliminar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmEnter();
        }
    }
}
