/*
 * Edits one concept line of a budget. An ICRUD parent hands itself and a CRUD mode to
 * setFormParent before the form is shown, and Load uses that mode to fill the fields. The fields
 * come either from the stored line read by the parent's ID or, in view mode, from a catalogue
 * concept read by the parent's second ID, with the amounts set to zero. Changing the net amount,
 * the IVA rate or the Gravado box recomputes the disabled IVA and total boxes through calcIva. The
 * ribbon buttons, the form buttons and the Insert, F11, Delete and Escape keys all lead to
 * frmEnter or frmClose. frmEnter picks insert, update or delete by mode and closes the form when
 * that call reports success.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Privenex.Util;
using Validation = TalsaNia.Dao.Helper.HelperValidation;
using Privenex.Util.Crud;

using log4net;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;
using Privenex.BO.Seguimiento;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;


namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmPresupuestoConceptos : Form, ICRUD
    {
        #region variables

        /// <summary>
        /// Key passed to the select and delete calls. setFormParent copies it from the parent's
        /// getID(), so the parent must be set before Load runs.
        /// </summary>
        private int _id;
        /// <summary>
        /// Parent form. Its getID supplies IdPresupuesto on insert, its getID2 supplies the
        /// catalogue concept in view mode, and every data method clears its cancel flag when it
        /// exits.
        /// </summary>
        private ICRUD _formParent;
        /// <summary>
        /// Mode chosen by the parent. Load and frmEnter switch on it, and frmLoad or
        /// frmLoadConceptos change it to insert when their lookup returns null.
        /// </summary>
        private CRUD _modo;

        /// <summary>
        /// Line being edited. Load replaces it with a select and frmLoad selects it again;
        /// frmUpdate then changes its fields and saves it.
        /// </summary>
        private SeguimientoPresuConceptos _PresupuestoConceptos = new SeguimientoPresuConceptos();
        /// <summary>
        /// Catalogue concept read in view mode to prefill the name, rate, Gravado flag and exchange
        /// type.
        /// </summary>
        private Conceptos _Conceptos = new Conceptos();
        /// <summary>
        /// Flag exposed through getCancel; in this class only setCancel writes it.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// getID returns this value and not _id, so a form that uses this one as its parent sees
        /// the index set by setIndex, or -1 if setIndex was never called.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Value returned by getID2; it starts at -1.
        /// </summary>
        private int _index2 = -1;
        /// <summary>
        /// Value stored by setRet and read back by getRet; it stays -1 until setRet is called.
        /// </summary>
        private int _value = -1;
        #endregion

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

        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            // The parent's ID is read at this moment, so the parent must already hold its current
            // selection when it calls this method.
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
        
        public frmPresupuestoConceptos()
        {
            InitializeComponent();
        }

        protected void enableToolbar(ToolStrip toolStripBar)
        {
        }    
       
        private void frmPresupuestoConceptos_Load(object sender, EventArgs e)
        {
            // The ribbon takes its image lists from a new instance of another form; the
            // LargeImageIndex values set in the designer refer to those lists.
            Privenex.AgentesRoles.Frm.formPresentacion a = new Privenex.AgentesRoles.Frm.formPresentacion();
            ribbonControl1.Images = a.getLarge();
            ribbonControl1.LargeImages = a.getLarge();
            ribbonControl1.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // The designer creates this page hidden; it is shown here with the caption for a
            // selected concept.
            rpgABM.Visible = true;
            rpgABM.Text = "Concepto Seleccionado";
            LoadCombos();            
            HelperVistas.SetFocus(this.Controls);
            HelperVistas.SetEnterEventAllControl(this.Controls);
            setTitulo();                       
            // The line is read once here, and the insert, update and delete branches read it again
            // through frmLoad.
            _PresupuestoConceptos = SeguimientoPresuConceptosDA.SeguimientoPresuConceptosSelectById(_id);           
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            btnCancelar.Visible = false;
            // The concept name cannot be typed here; it always comes from the stored line or from
            // the catalogue concept.
            txtConceptos.Enabled=false;
           
            txtValor.Focus();
            // The insert branch leaves the ribbon buttons as the designer set them, which is all
            // enabled.
            switch (_modo)
            {
                case CRUD.view: 
                    bbiSeleccionar.Enabled = true;
                    bbiGuardar.Enabled = false;
                    bbiEliminar.Enabled = false;
                    bbiCerrarDetalles.Enabled = true;                                        
                    // View mode prefills from the catalogue. Seleccionar then calls frmEnter,
                    // which runs an insert because view shares the insert branch.
                    frmLoadConceptos();
                    break;
                     case CRUD.insert:
                    
                    frmLoad();
                    break;
                case CRUD.update: 
                    bbiSeleccionar.Enabled = false;
                    bbiGuardar.Enabled = true;
                    bbiEliminar.Enabled = false;
                    bbiCerrarDetalles.Enabled = true;
                    frmLoad();
                    break;
                case CRUD.delete: 
                    bbiSeleccionar.Enabled = false;
                    bbiGuardar.Enabled = false;
                    bbiEliminar.Enabled = true;
                    bbiCerrarDetalles.Enabled = true;
                    frmLoad();                    
                    break;
            }
        }
        
        private void setTitulo()
        {
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmEnter();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmEnter();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmEnter();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// This handler only sets or clears the error mark and does not set e.Cancel. frmInsert and
        /// frmUpdate call it with null arguments, which has the same effect because neither
        /// argument is read.
        /// </summary>
        private void txtConceptos_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(txtConceptos.Text))
            {
                errorProvider1.SetError(txtConceptos, "Debe ingresar un concepto.");
            }
            else
            {
                errorProvider1.SetError(txtConceptos, "");                
            }
        }

        private void txtValor_Validating(object sender, CancelEventArgs e)
        {
            // An empty box becomes "0", so the length test below always passes and the numeric
            // check runs on the adjusted text.
            if (txtValor.Text.Trim().Length == 0)
                txtValor.Text = "0";

            if (txtValor.Text.Trim().Length > 0)
            {
                txtValor.Text = HelperString.CurrencyDecimalReplace(txtValor.Text);
                if (Validation.isValidNumeric(txtValor.Text))
                    errorProvider1.SetError(txtValor, "");
                else
                    errorProvider1.SetError(txtValor, "Debe ser un valor númerico.");
            }           
        }

        private void txtValorD_Validating(object sender, CancelEventArgs e)
        {           
        }

        /// <summary>
        /// Save, Restore, First and Next all run frmEnter and Print closes the form. Exit, Previus
        /// and any value not listed do nothing.
        /// </summary>
        public void frmEnter(eToolBar toolbarButton)
        {
            switch (toolbarButton)
            {
                case eToolBar.Save:
                    frmEnter();
                    break;
                case eToolBar.Exit:
                    break;
                case eToolBar.Restore:
                    frmEnter();
                    break;
                case eToolBar.First:
                    frmEnter();
                    break;
                case eToolBar.Previus:
                    break;
                case eToolBar.Next:
                    frmEnter();
                    break;
                case eToolBar.Print:
                    frmClose();
                    break;
            }
        }

        /// <summary>
        /// For insert and view, the form closes when frmInsert returns 0 or more: either the insert
        /// result or 0 for a duplicate concept. For update it closes when frmUpdate returns 0. In
        /// delete mode it closes even when the delete failed.
        /// </summary>
        public void frmEnter()
        {
            switch (_modo)
            {
                case CRUD.insert:
                case CRUD.view:
                    if (frmInsert() >= 0)
                        Close();
                    break;
                case CRUD.update:
                    if (frmUpdate() >= 0)
                        Close();
                    break;
                case CRUD.delete:
                    frmDelete();
                    Close();
                    break;
            }
        }

        public void frmClose()
        {
            Close();
        }

        /// <summary>
        /// Returns -2 when validation fails, 0 when the concept already exists in this budget, -1
        /// on any exception, and otherwise the value returned by the insert call.
        /// </summary>
        public int frmInsert()
        {
            decimal _valorNeto, _valorIva, _total;
            SeguimientoPresuConceptos item;

            try
            {
            
                // The validators run again so the error marks are current even if the user never
                // left a box, and so empty numeric boxes become "0" before they are parsed below.
                txtConceptos_Validating(null, null);
                txtIva_Validating(null, null);
                txtValor_Validating(null, null);
                this.txtValorNeto_Validating(null, null);
                // validarValor parses txtIva and txtValorNeto directly. Non-numeric text throws
                // here, which the catch turns into -1 before the form check is reached.
                bool r = this.validarValor();
                 
                if (r == false) 
                {
                    MessageBox.Show("De llenar solo uno de los campos Valor Dolar ó Valor Pesos.", "Presupuesto - Gastos", MessageBoxButtons.OK,
                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return -2;
                }

                // Continues only if the error marks set by the validators above pass the helper's
                // check.
                if (Validation.isValidForm(this.Controls, errorProvider1))
                {


                    _valorIva = 0;
                    _valorNeto = 0;
                    _total = 0;
                  

                    // Duplicates are checked per budget by the concept text. A match returns 0,
                    // which frmEnter treats as success and closes the form.
                    if (!SeguimientoPresuConceptosDA.ExistBy(_formParent.getID(), txtConceptos.Text))
                    {
                        //Insert 

                        item = new SeguimientoPresuConceptos();
                        item.IdPresupuesto = _formParent.getID();
                        item.Conceptos = txtConceptos.Text;
                
                        item.Gravado = this.chkGravado.Checked ? 1 : 0;
                        // Pesos is 1 only when rdbPesos is checked. A dollar choice, or no choice,
                        // stores 0 and sends the amounts to the dollar fields.
                        item.Pesos = this.rdbPesos.Checked ? 1 : 0;
                        
                        // txtIva_Validating has already turned an empty rate into "0", so an empty
                        // box parses as zero instead of throwing.
                        item.Iva = Convert.ToDecimal(this.txtIva.Text);

                        // An empty box leaves its amount at the initial 0.
                        if (this.txtValorNeto.Text != "")
                        {
                            _valorNeto = Convert.ToDecimal(this.txtValorNeto.Text);
                         }

                        if (this.txtValorIva.Text != "")
                        {
                            _valorIva = Convert.ToDecimal(this.txtValorIva.Text);
                        }
                        if (this.txtValor.Text != "")
                        {
                            _total =Convert.ToDecimal( this.txtValor.Text);
                        }
                        
                            // Only one currency's fields get the amounts and the other set is
                            // zeroed. For example, in pesos with net 1000, IVA 210 and total 1210,
                            // the fields get ValorNetoP 1000, ValorIvaP 210 and ValorP 1210, and
                            // all D fields get 0.
                            if (item.Pesos == 1)
                            {
                                item.ValorNetoD = 0;
                                item.ValorIvaD = 0;
                                item.ValorD = 0;
                                
                                item.ValorNetoP = _valorNeto;
                                item.ValorIvaP = _valorIva;
                                item.ValorP = _total;
                            }
                            else
                            {
                                item.ValorNetoD = _valorNeto;
                                item.ValorIvaD = _valorIva;
                                item.ValorD = _total;

                                item.ValorNetoP =0;
                                item.ValorIvaP = 0;
                                item.ValorP = 0;
                            }
                        

                        // Stores 1 when the first exchange type is checked, and 2 when the second
                        // one or neither is checked.
                        item.IdTipoDeCambio =  rbTipoCambio1.Checked ? 1 : 2;
                        
                        // The insert call's result becomes this method's result, and frmEnter
                        // closes the form when it is 0 or more.
                        return SeguimientoPresuConceptosDA.SeguimientoPresuConceptosInsert(item);
                    }
                    else
                    {
                        MessageBox.Show("El Concepto esta seleccionado. Seleccione otro.", "Conceptos",
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return 0;
                    }
                }
                else
                {
                    MessageBox.Show("Hay errores pendientes, complete el formulario.", "Conceptos",
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return -2;
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoConceptos->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoConceptos->frmInsert",
                       MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1); ;
                return -1;
            }
            finally
            {
                // The finally block runs on every return path, including the returns inside try,
                // so the parent's cancel flag is always cleared.
                if (_formParent != null) _formParent.setCancel(false);
            
            }
        }

        public void frmDelete()
        {
            try
            {
                // The delete uses _id and its result is discarded. Errors are logged and shown,
                // and frmEnter closes the form afterwards either way.
                int valor = SeguimientoPresuConceptosDA.SeguimientoPresuConceptosDeleteById(_id);                  
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoConceptos->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoConceptos->frmDelete()");                
            }
            finally
            {
                if (_formParent != null) _formParent.setCancel(false);
            }
        }

        /// <summary>
        /// Unlike frmInsert, this method runs neither validarValor nor the duplicate check. It
        /// edits the object loaded by frmLoad, so the key and IdPresupuesto from the select are
        /// kept.
        /// </summary>
        public int frmUpdate()
        {
            decimal _valorNeto, _valorIva, _total;
            try
            {
                
                txtConceptos_Validating(null, null);
                txtIva_Validating(null, null);
                txtValor_Validating(null, null);
                this.txtValorNeto_Validating(null, null);

                if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    _valorIva = 0;
                    _valorNeto = 0;
                    _total = 0;

                    // If the select in frmLoad returned null, frmLoad switched the mode to insert,
                    // so frmEnter does not reach this method with a null line.
                    _PresupuestoConceptos.Conceptos = txtConceptos.Text;

                    _PresupuestoConceptos.Gravado = this.chkGravado.Checked ? 1 : 0;
                    _PresupuestoConceptos.Pesos = this.rdbPesos.Checked ? 1 : 0;

                    _PresupuestoConceptos.Iva = Convert.ToDecimal(this.txtIva.Text);

                    if (this.txtValorNeto.Text != "")
                    {
                        _valorNeto = Convert.ToDecimal(this.txtValorNeto.Text);
                    }

                    if (this.txtValorIva.Text != "")
                    {
                        _valorIva = Convert.ToDecimal(this.txtValorIva.Text);
                    }
                    if (this.txtValor.Text != "")
                    {
                        _total = Convert.ToDecimal(this.txtValor.Text);
                    }

                    // Splits the amounts by currency the same way as frmInsert, zeroing the other
                    // currency's fields.
                    if (_PresupuestoConceptos.Pesos == 1)
                    {
                        _PresupuestoConceptos.ValorNetoD = 0;
                        _PresupuestoConceptos.ValorIvaD = 0;
                        _PresupuestoConceptos.ValorD = 0;

                        _PresupuestoConceptos.ValorNetoP = _valorNeto;
                        _PresupuestoConceptos.ValorIvaP = _valorIva;
                        _PresupuestoConceptos.ValorP = _total;
                    }
                    else
                    {
                        _PresupuestoConceptos.ValorNetoD = _valorNeto;
                        _PresupuestoConceptos.ValorIvaD = _valorIva;
                        _PresupuestoConceptos.ValorD = _total;

                        _PresupuestoConceptos.ValorNetoP = 0;
                        _PresupuestoConceptos.ValorIvaP = 0;
                        _PresupuestoConceptos.ValorP = 0;
                    }


                    _PresupuestoConceptos.IdTipoDeCambio = rbTipoCambio1.Checked ? 1 : 2;
                    
                    SeguimientoPresuConceptosDA.SeguimientoPresuConceptosUpDate(_PresupuestoConceptos);
                    _formParent.setCancel(false);
                    // Returns 0 after the update without checking the update call's result.
                    return 0;
                }
                else
                {
                    MessageBox.Show("Hay errores pendientes, complete el formulario.", "Presupuesto - Gastos",
                           MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return -2;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoConceptos->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoConceptos->frmUpdate()");
                return -1;
            }
            finally
            {
                if (_formParent != null) _formParent.setCancel(false);
            }
        }

        public void frmLoad()
        {
            try
            {
                // The field is cleared first, so if the select throws it stays null and no old
                // line remains.
                _PresupuestoConceptos = null;

                _PresupuestoConceptos = SeguimientoPresuConceptosDA.SeguimientoPresuConceptosSelectById(_id);

                if (_PresupuestoConceptos!=null)
                 {
                            // Setting these boxes fires TextChanged and with it calcIva. The IVA
                            // box is written before the net box, so a changed net text recomputes
                            // the IVA from the stored net and rate. The total is written last, so
                            // the stored total is what stays visible.
                            txtConceptos.Text = _PresupuestoConceptos.Conceptos;
                        txtIva.Text = _PresupuestoConceptos.Iva.ToString();

                        chkGravado.Checked = _PresupuestoConceptos.Gravado == 1 ? true : false;


                        // The currency flag decides whether the peso or the dollar amounts are
                        // shown, and which radio button is checked.
                        if (_PresupuestoConceptos.Pesos == 1)
                        {
                            this.rdbDolar.Checked = false;
                            this.rdbPesos.Checked = true;
                            
                            txtValorIva.Text = _PresupuestoConceptos.ValorIvaP.ToString();
                            txtValorNeto.Text =_PresupuestoConceptos.ValorNetoP.ToString();
                            txtValor.Text = _PresupuestoConceptos.ValorP.ToString();

                        }
                        else
                        {
                            this.rdbDolar.Checked = true;
                            this.rdbPesos.Checked = false;

                            txtValorIva.Text = _PresupuestoConceptos.ValorIvaD.ToString();
                            txtValorNeto.Text = _PresupuestoConceptos.ValorNetoD.ToString();
                            txtValor.Text = _PresupuestoConceptos.ValorD.ToString();

                        }

                        if (_PresupuestoConceptos.IdTipoDeCambio == 1)
                        {
                            rbTipoCambio1.Checked= true;
                        }
                        else
                        {
                            rbTipoCambio2.Checked = true;
                        }

                }
                else
                {
                    // When no line exists, the form switches to insert, so a later frmEnter
                    // inserts a new line instead of updating one.
                    _modo = CRUD.insert;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoConceptos->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoConceptos->frmLoad()");                
            }
            finally
            {
                if (_formParent != null) _formParent.setCancel(false);
            }
        }

        public void frmSelect()
        {
            MessageBox.Show("Sin Implementacion");
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown handler act first; then every key pressed on this
        /// button is marked handled.
        /// </summary>
        private void btnInsert_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void btnUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void frmPresupuestoConceptos_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach this handler before the focused control.
            // Insert and F11 submit in any mode.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    frmEnter();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    // Delete submits only in delete mode. In other modes it is left unhandled, so
                    // text boxes still receive it.
                    if (_modo == CRUD.delete)
                    {
                        frmEnter();
                        e.Handled = true;
                    }
                    break;

                case Keys.F11:
                    frmEnter();
                    e.Handled = true;
                    break;  
            
            }

        }

        private void txtValorNeto_Validating(object sender, CancelEventArgs e)
        {
            // Setting "0" fires TextChanged, so normalising the box also runs calcIva again.
            if (txtValorNeto.Text.Trim().Length == 0)
                txtValorNeto.Text = "0";

            if (txtValorNeto.Text.Trim().Length > 0)
            {
                txtValorNeto.Text = HelperString.CurrencyDecimalReplace(txtValorNeto.Text);
                if (Validation.isValidNumeric(txtValorNeto.Text))
                    errorProvider1.SetError(txtValorNeto, "");
                else
                    errorProvider1.SetError(txtValorNeto, "Debe ser un valor númerico.");
            }
        }
        private void txtIva_Validating(object sender, CancelEventArgs e)
        {
            // Same normalisation as the net box, and the change likewise fires calcIva.
            if (txtIva.Text.Trim().Length == 0)
                txtIva.Text = "0";

            if (txtIva.Text.Trim().Length > 0)
            {
                txtIva.Text = HelperString.CurrencyDecimalReplace(txtIva.Text);
                if (Validation.isValidNumeric(txtIva.Text))
                    errorProvider1.SetError(txtIva, "");
                else
                    errorProvider1.SetError(txtIva, "Debe ser un valor númerico.");
            }
        }

        /// <summary>
        /// Recalculates on every change to the text, including changes made in code by frmLoad and
        /// the validators.
        /// </summary>
        private void txtValorNeto_TextChanged(object sender, EventArgs e)
        {
            this.calcIva();
        }

        /// <summary>
        /// The IVA and total boxes are disabled, so this method is the only place in the form that
        /// derives them from the net, the rate and the Gravado box.
        /// </summary>
        private void calcIva()
        {            
            if (Validation.isValidNumeric(this.txtValorNeto.Text)
                &&
                Validation.isValidNumeric(this.txtIva.Text))
            {
                // Not gravado: the IVA is 0 and the total copies the net text as typed.
                if (this.chkGravado.Checked)
                {
                    decimal _neto, _tasaIva, _impuesto, _totNeto;

                    _neto = 0;
                    _tasaIva = 0;
                    _impuesto = 0;

                    _tasaIva = Convert.ToDecimal(this.txtIva.Text);
                    _neto = Convert.ToDecimal(this.txtValorNeto.Text);

                    // The rate is a percentage. For example, net 1000 at rate 21 gives an IVA of
                    // 21000 / 100 = 210 and a total of 1210.
                    _impuesto = (_neto* _tasaIva) / 100;

                    this.txtValorIva.Text = _impuesto.ToString();

                    _totNeto = 0;
                    _totNeto = _neto + _impuesto;

                    this.txtValor.Text = _totNeto.ToString();
                }
                else
                {                    
                    this.txtValorIva.Text = "0";
                    this.txtValor.Text = this.txtValorNeto.Text;
                }                
            }
            else{
                    // If either input is not numeric, for example while being typed, both derived
                    // boxes show 0.
                    this.txtValorIva.Text = "0";
                    this.txtValor.Text = "0";
            }
        }

        private void txtIva_TextChanged(object sender, EventArgs e)
        {
            this.calcIva();
        }

        /// <summary>
        /// Toggling the box recalculates at once. Clearing it resets the IVA to 0 and copies the
        /// net into the total.
        /// </summary>
        private void chkGravado_CheckedChanged(object sender, EventArgs e)
        {
            calcIva();
        }

        private void bbiSeleccionar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmEnter();
        }

        private void bbiGuardar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmEnter();
        }


        private void bbiEditar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmEnter();
        }

        private void bbiEliminar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmEnter();
        }

        private void bbiCerrarDetalles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmClose();
        }

        public void frmLoadConceptos()
        {
            try
            {
                // The catalogue concept is read by the parent's second ID, not by _id.
                _Conceptos = ConceptosDA.ConceptosSelectById(_formParent.getID2());

                if (_Conceptos != null)
                {
                    txtConceptos.Text = _Conceptos.Concepto;
                    txtIva.Text = _Conceptos.Iva.ToString();
                    chkGravado.Checked = _Conceptos.Gravado == 1 ? true : false;

                    // The form always starts in pesos with zero amounts for the user to fill in.
                    // Setting the net to "0" runs calcIva, which leaves the total at 0 either way.
                    this.rdbDolar.Checked = false;
                    this.rdbPesos.Checked = true;

                    txtValorNeto.Text = "0";
                    txtValorIva.Text = "0";
                    txtValor.Text = "0";
                    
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
                {
                    // When no catalogue concept is found, the mode switches to insert and the
                    // fields stay as they were.
                    _modo = CRUD.insert;

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuestoConceptos->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuestoConceptos->frmLoad()");
            }
            finally
            {
                if (_formParent != null) _formParent.setCancel(false);
            }
        }

        private void LoadCombos()
        {
        }

        /// <summary>
        /// Returns the Tag of the current cell's row as an int, or -1 when the grid has no rows.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cell;
                cell = dgv.CurrentCell;
                return Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns false only when both the net and the rate are zero or less. For example, net 0
        /// with rate 0 returns false; net 100 with rate 0 returns true, because r1 is false when
        /// txtValor has text and the net is positive.
        /// </summary>
        private bool validarValor()
        {
            bool r1, r2;
            decimal _valorNeto = 0;
            decimal _tasaIva = 0;

            // Parses without checking the text first. After the validators, non-numeric text
            // throws and frmInsert returns -1.
            _tasaIva = Convert.ToDecimal(this.txtIva.Text);
            _valorNeto = Convert.ToDecimal(this.txtValorNeto.Text);

            r1 = this.txtValor.Text.Trim().Length > 0 && _valorNeto > 0 ? false : true;
            r2 = this.txtIva.Text.Trim().Length > 0 && _tasaIva > 0 ? false : true;

            if (r1 && r2) return false;
               
            return true;
        }

    }
}
