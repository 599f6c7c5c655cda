/*
 * Creates, edits and soft-deletes one quote (a SeguimientoPresupuesto entity), and adds, edits and
 * deletes the reference, concept and liquidation rows that belong to it. Each child operation
 * follows the same steps: it stores row keys in _index and _index2, opens a modal child dialog
 * with this form as its parent and a CRUD mode, rereads that child list by the quote's _id, calls
 * UpdateUserId and refills the grid. frmUpdate and frmInsert copy the control values into
 * _SeguimientoPresupuesto, turn lookup codes into stored codes or "-1", and save through
 * SeguimientoPresupuestoDA. frmDelete only changes the quote's state. The three save methods
 * report back through the parent form's cancel flag.
 */
using System;
using System.Windows.Forms;
using Privenex.Util;
using Validation = TalsaNia.Dao.Helper.HelperValidation;
using Privenex.DAO.Seguimiento;
using Privenex.Util.Log;
using TalsaNia.Dao;
using Privenex.DAO.Seguimiento.Factory;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;



namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmPresupuesto : MyForm, ICRUD, IParameters
    {

        /// <summary>
        /// Adds a reference to the open quote with two dialogs: the picker frmListReferencias, then
        /// frmPresupuestoReferencias, which stores the choice. _index is set to the quote's _id
        /// before the picker opens, and the picker runs in CREATE mode with this form as its
        /// parent.
        /// </summary>
        private void AgregarPresupuestoReferencias()
        {
            _index = _id;
            frmListReferencias fr = new frmListReferencias();
            fr.setFormParent(this, CRUD.CREATE);
            fr.ShowDialog();
            // getCancel reads the flag that the picker leaves on this form. When the flag is set,
            // the insert dialog does not open and the grid stays as it is.
            if (!getCancel())
            {
                // getRet gives the picked value. It goes into _index2 here so that it is already
                // set when the second dialog opens.
                _index2 = getRet();
                frmPresupuestoReferencias fre = new frmPresupuestoReferencias();
                // Browse is the mode in which frmPresupuestoReferencias takes the picked
                // reference (getID2) and inserts it for this quote.
                fre.setFormParent(this, CRUD.Browse);
                fre.ShowDialog();
                // The list is read again by _id instead of being changed in memory, so the grid
                // shows whatever the dialog stored, or the unchanged rows if it stored nothing.
                _presupuestoreferencias = SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(_id);
                UpdateUserId();
                llenarGrilla(dgvPresupuestoReferencias, _presupuestoreferencias);
            }

        }
        /// <summary>
        /// Deletes one reference row through frmPresupuestoReferencias in DELETE mode. _index takes
        /// the tag of the selected grid row. Any value other than -1 opens the dialog; -1 returns
        /// quietly, with no message.
        /// </summary>
        private void PresupuestoReferenciasEliminar()
        {
            _index = getTagFromSelectedRow(dgvPresupuestoReferencias);
            if (_index != -1)
            {
                frmPresupuestoReferencias fre = new frmPresupuestoReferencias();
                fre.setFormParent(this, CRUD.DELETE);
                fre.ShowDialog();
                // The list is reloaded after the dialog closes whether or not anything was
                // deleted, so a cancelled delete just redraws the same rows.
                _presupuestoreferencias = SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(_id);
                UpdateUserId();
                llenarGrilla(dgvPresupuestoReferencias, _presupuestoreferencias);
            }
        }
        /// <summary>
        /// Same steps as the delete, but in UPDATE mode. Here a tag of -1 shows a prompt instead of
        /// returning quietly.
        /// </summary>
        private void PresupuestoReferenciasEdit()
        {
            _index = getTagFromSelectedRow(dgvPresupuestoReferencias);
            if (_index != -1)
            {
                frmPresupuestoReferencias fre = new frmPresupuestoReferencias();
                fre.setFormParent(this, CRUD.UPDATE);
                fre.ShowDialog();
                _presupuestoreferencias = SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(_id);
                UpdateUserId();
                llenarGrilla(dgvPresupuestoReferencias, _presupuestoreferencias);
            }
            else
            {
                MessageBox.Show("Seleccione un presupuesto de la lista");
            }
        }

        /// <summary>
        /// Works like AgregarPresupuestoReferencias, but for concepts: the picker frmListConceptos
        /// runs in CREATE mode, frmPresupuestoConceptos then runs in view mode to insert the pick,
        /// and the concept grid is reloaded from _id.
        /// </summary>
        private void AgregarPresupuestoConceptos()
        {
                _index = _id;
                frmListConceptos lfr = new frmListConceptos();
                lfr.setFormParent(this, CRUD.CREATE);
                lfr.ShowDialog();
                if (!this.getCancel())
                {
                    _index2 = getRet();
                    frmPresupuestoConceptos fcr = new frmPresupuestoConceptos();
                    // view is the mode in which frmPresupuestoConceptos takes the picked
                    // concept (getID2) and inserts it for this quote.
                    fcr.setFormParent(this, CRUD.view);
                    fcr.ShowDialog();
                    _presupuestoconceptos = SeguimientoPresuConceptosDA.SelectByIdPresupuesto(_id);
                    UpdateUserId();
                    llenarGrilla(this.dgvPresupuestoConceptos, _presupuestoconceptos); 



                }
          }

        /// <summary>
        /// Deletes the selected concept in DELETE mode. Unlike the reference methods, the tag must
        /// be greater than 0, so a tag of 0 and a tag of -1 both end at the message.
        /// </summary>
        private void PresupuestoConceptosBorrar()
        {
            _index = getTagFromSelectedRow(dgvPresupuestoConceptos);
            if (_index > 0)
            {
                frmPresupuestoConceptos fcr = new frmPresupuestoConceptos();
                fcr.setFormParent(this, CRUD.DELETE);
                fcr.ShowDialog();
                _presupuestoconceptos = SeguimientoPresuConceptosDA.SelectByIdPresupuesto(_id);
                UpdateUserId();
                llenarGrilla(dgvPresupuestoConceptos, _presupuestoconceptos);
            }
            else
            {
                MessageBox.Show("Seleccione un Concepto de la lista");
            }

        }

        /// <summary>
        /// Edits the selected concept in UPDATE mode. It uses the same greater-than-0 test and the
        /// same message as the delete.
        /// </summary>
        private void PresupuestoConceptosEdit()
        {
            _index = getTagFromSelectedRow(dgvPresupuestoConceptos);
            if (_index > 0)
            {
                frmPresupuestoConceptos pfe = new frmPresupuestoConceptos();
                pfe.setFormParent(this, CRUD.UPDATE);
                pfe.ShowDialog();
                _presupuestoconceptos = SeguimientoPresuConceptosDA.SelectByIdPresupuesto(_id);
                UpdateUserId();
                llenarGrilla(dgvPresupuestoConceptos, _presupuestoconceptos);
            }
            else
            {
                MessageBox.Show("Seleccione un Concepto de la lista");
            }
        }

        /// <summary>
        /// Liquidation version of the add. After the picker, frmPresupuestoLiquidacion opens in
        /// CREATE mode, while the reference and concept adds open their second dialog in Browse and
        /// view mode.
        /// </summary>
        private void AgregarPresupuestoLiquidacion()
        {
            
                _index = _id;
                frmListLiquidacion lfr = new frmListLiquidacion();
                lfr.setFormParent(this, CRUD.CREATE);
                lfr.ShowDialog();
                if (!this.getCancel())
                {

                    _index2 = getRet();
                    frmPresupuestoLiquidacion fcr = new frmPresupuestoLiquidacion();
                    fcr.setFormParent(this, CRUD.CREATE);
                    fcr.ShowDialog();
                    _presupuestoliquidacion = SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(_id);
                    UpdateUserId();
                    llenarGrilla(this.dgvPresupuestoLiquidacion, _presupuestoliquidacion);



                }
          
        }
        /// <summary>
        /// Deletes a liquidation row when the tag is 0 or more, so a tag of 0 still opens the
        /// dialog. A negative tag returns with no message.
        /// </summary>
        private void EliminarPresupuestoLiquidacion()
        {
            _index = getTagFromSelectedRow(dgvPresupuestoLiquidacion);
            if (_index >= 0)
            {
                frmPresupuestoLiquidacion fcr = new frmPresupuestoLiquidacion();
                fcr.setFormParent(this, CRUD.DELETE);
                fcr.ShowDialog();
                _presupuestoliquidacion = SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(_id);
                UpdateUserId();
                llenarGrilla(this.dgvPresupuestoLiquidacion, _presupuestoliquidacion);
            }

        }
        /// <summary>
        /// Modifying a liquidation row needs a tag greater than 0. Otherwise nothing happens and no
        /// message is shown.
        /// </summary>
        private void ModificarPresupuestoLiquidacion()
        {
            _index = getTagFromSelectedRow(dgvPresupuestoLiquidacion);
            if (_index > 0)
            {
                frmPresupuestoLiquidacion plu = new frmPresupuestoLiquidacion();
                plu.setFormParent(this, CRUD.UPDATE);
                plu.ShowDialog();
                _presupuestoliquidacion = SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(_id);
                UpdateUserId();
                llenarGrilla(this.dgvPresupuestoLiquidacion, _presupuestoliquidacion);
            }
        }
       
        
        #region Public Methods

        /// <summary>
        /// Saves the edited quote. It returns 0 after the save, -2 when form validation fails and
        /// -1 when any exception is caught.
        /// </summary>
        public override int frmUpdate()
        {
            try
            {

                // frmValidate runs before isValidForm, which checks this.Controls and marks the
                // failing fields through errorProvider1.
                frmValidate();
                if (Validation.isValidForm(this.Controls, this.errorProvider1))
                {
                    // If no quote was loaded, a new entity is created so the update still has an
                    // object to fill.
                    if (_SeguimientoPresupuesto == null)
                    {
                        _SeguimientoPresupuesto = new SeguimientoPresupuesto();
                    }
                    // A combo box with no selection leaves that field of the entity as it was. The
                    // plain text fields are always overwritten.
                    if (cboIdOperacion.SelectedItem != null)
                    {
                        _SeguimientoPresupuesto.IdOperacion = ((Operaciones)cboIdOperacion.SelectedItem).Id;
                    }
                
                    if (cboSubRegimen.SelectedItem != null)
                    {
                        _SeguimientoPresupuesto.IdSubRegimen = ((TemplateSubRegimenEx)cboSubRegimen.SelectedItem).IdSubRegimen;
                    }
                   
                    _SeguimientoPresupuesto.Despachante = this.txtDespachante.Text;
                    _SeguimientoPresupuesto.Cliente = this.txtCliente.Text;
                    _SeguimientoPresupuesto.eMail = this.txteMail.Text;
                    _SeguimientoPresupuesto.Cuit = this.txtCuit.Text;
                    _SeguimientoPresupuesto.VendedorComprador = this.txtVendedorComprador.Text;
                    _SeguimientoPresupuesto.Mercaderia = this.txtMercaderia.Text;
                    _SeguimientoPresupuesto.VuestraReferencia = this.txtVuestraReferencia.Text;
                    _SeguimientoPresupuesto.Descripcion = this.txtDescripcion.Text;
                    // Lookup pattern: the trimmed code is kept only if the lookup finds it, and a
                    // blank or unknown code is stored as "-1". Example: " ABC " trims to "ABC"; if
                    // OrigenDestinoSelectById("ABC") returns null, the stored value is "-1".
                    if (this.txtOrigenDestinoID.Text.Trim() != "")
                    {
                        if (OrigenDestinoDA.OrigenDestinoSelectById(this.txtOrigenDestinoID.Text.Trim()) != null)
                        {
                            _SeguimientoPresupuesto.OrigenDestino = this.txtOrigenDestinoID.Text.Trim();
                        }
                        else
                        {
                            _SeguimientoPresupuesto.OrigenDestino = "-1";
                        }
                    }
                    else
                    {
                        _SeguimientoPresupuesto.OrigenDestino = "-1";
                    }

                    if (this.txtAduanaID.Text.Trim() != "")
                    {
                        // The customs code is checked with existById here. frmInsert checks it
                        // with selectById and a null test.
                        if (SqlFactoryDA.getAduanasDA().existById(this.txtAduanaID.Text.Trim()))
                        {
                            _SeguimientoPresupuesto.Aduana = this.txtAduanaID.Text.Trim();
                        }
                        else
                        {
                            _SeguimientoPresupuesto.Aduana = "-1";
                        }
                    }
                    else
                    {
                        _SeguimientoPresupuesto.Aduana = "-1";
                    }

                    _SeguimientoPresupuesto.Contacto = this.txtContacto.Text;
                    _SeguimientoPresupuesto.Telefono = this.txtTelefono.Text;
                    // The sales condition stores the numeric Id of the first match for the code,
                    // not the code itself. It stores -1 when the box is blank or nothing matches.
                    if (this.txtCondicionVentaCodigo.Text.Trim() != "")
                    {
                        CondicionVenta cv = SqlFactoryDA.getCondicionVentaDA().selectFirstByCodigo(this.txtCondicionVentaCodigo.Text.Trim());
                        if (cv != null)
                        {
                            _SeguimientoPresupuesto.IdCondicionVenta = cv.Id;
                        }
                        else
                        {
                            _SeguimientoPresupuesto.IdCondicionVenta = -1;
                        }
                    }
                    else
                    {
                        _SeguimientoPresupuesto.IdCondicionVenta = -1;
                    }

                    // An amount is set only when its box is not empty, so a blank box keeps the
                    // entity's earlier value. Convert.ToDecimal parses with the current culture.
                    // Text such as "12x", or a box holding only spaces (which passes this test),
                    // throws FormatException. That exception is caught below, the method returns
                    // -1 and nothing is saved.
                    if (this.txtCostos.Text != "")
                    {
                        _SeguimientoPresupuesto.Costos = Convert.ToDecimal(this.txtCostos.Text);
                    }
                    // The currency ids for costs, insurance and freight follow the same "-1" rule,
                    // and each is checked with getDivisasDA().existById.
                    if (this.txtDivisasCostosID.Text.Trim() != "")
                    {
                        if (SqlFactoryDA.getDivisasDA().existById(this.txtDivisasCostosID.Text.Trim()))
                        {
                            _SeguimientoPresupuesto.IdDivisasCostos = this.txtDivisasCostosID.Text.Trim();
                        }
                        else
                        {
                            _SeguimientoPresupuesto.IdDivisasCostos = "-1";
                        }
                    }
                    else
                    {
                        _SeguimientoPresupuesto.IdDivisasCostos = "-1";
                    }

                    if (this.txtPaseDolarCostos.Text != "")
                    {
                        _SeguimientoPresupuesto.PaseDolarCostos = Convert.ToDecimal(this.txtPaseDolarCostos.Text);
                    }
                    if (this.txtSeguro.Text != "")
                    {
                        _SeguimientoPresupuesto.Seguro = Convert.ToDecimal(this.txtSeguro.Text);
                    }
                    if (this.txtDivisasSeguroID.Text.Trim() != "")
                    {
                        if (SqlFactoryDA.getDivisasDA().existById(this.txtDivisasSeguroID.Text.Trim()))
                        {
                            _SeguimientoPresupuesto.IdDivisasSeguro = this.txtDivisasSeguroID.Text.Trim();
                        }
                        else
                        {
                            _SeguimientoPresupuesto.IdDivisasSeguro = "-1";
                        }
                    }
                    else
                    {
                        _SeguimientoPresupuesto.IdDivisasSeguro = "-1";
                    }
                    if (this.txtPaseDolarSeguro.Text != "")
                    {
                        _SeguimientoPresupuesto.PaseDolarSeguro = Convert.ToDecimal(this.txtPaseDolarSeguro.Text);
                    }
                    if (this.txtFlete.Text != "")
                    {
                        _SeguimientoPresupuesto.Flete = Convert.ToDecimal(this.txtFlete.Text);
                    }
                    if (this.txtDivisasFleteID.Text.Trim() != "")
                    {
                        if (SqlFactoryDA.getDivisasDA().existById(this.txtDivisasFleteID.Text.Trim()))
                        {
                            _SeguimientoPresupuesto.IdDivisaFlete = this.txtDivisasFleteID.Text.Trim();
                        }
                        else
                        {
                            _SeguimientoPresupuesto.IdDivisaFlete = "-1";
                        }
                    }
                    else
                    {
                        _SeguimientoPresupuesto.IdDivisaFlete = "-1";
                    }

                    if (this.txtPaseDolarFlete.Text != "")
                    {
                        _SeguimientoPresupuesto.PaseDolarFlete = Convert.ToDecimal(this.txtPaseDolarFlete.Text);
                    }


                    if (!String.IsNullOrEmpty(this.txtBaseImponible.Text))
                    {
                        _SeguimientoPresupuesto.BaseImponible = Convert.ToDecimal(this.txtBaseImponible.Text);
                    }

                    if (!String.IsNullOrEmpty(this.txtBaseIva.Text))
                    {
                        _SeguimientoPresupuesto.BaseIva = Convert.ToDecimal(this.txtBaseIva.Text);
                    }

                    if (!String.IsNullOrEmpty(this.txtAjusteIncluir.Text))
                    {
                        _SeguimientoPresupuesto.AjusteIncluir = Convert.ToDecimal(this.txtAjusteIncluir.Text);
                    }

                    if (!String.IsNullOrEmpty(this.txtAjusteDeducir.Text))
                    {
                        _SeguimientoPresupuesto.AjusteDeducir = Convert.ToDecimal(this.txtAjusteDeducir.Text);
                    }

                    if (cboVia.SelectedItem != null)
                    {
                        _SeguimientoPresupuesto.Via = ((Vias)cboVia.SelectedItem).ID;
                    }

                    if (cboMedioTransporte.SelectedItem != null)
                    {
                        _SeguimientoPresupuesto.MedioTransporte = ((MedioTransporte)cboMedioTransporte.SelectedItem).Descripcion;
                    }

                    // The arrival date is copied only when the picker's text is not empty.
                    // Otherwise FechaArribo keeps its earlier value.
                    if (this.dtpFechaArribo.Text != "")
                    {
                        _SeguimientoPresupuesto.FechaArribo = this.dtpFechaArribo.DateTime;

                    }

                    _SeguimientoPresupuesto.Giro = this.txtGiro.Text;

                    // The exchange rate is also written into the shared ParametrosDA.Parametro and
                    // saved with ParametrosUpDate before the quote itself is saved. That makes it
                    // the default frmInsert uses when its rate box is empty. If the quote save
                    // then throws, the parameter change has already been stored.
                    if (this.txtTipoDeCambio.Text != "")
                    {
                        _SeguimientoPresupuesto.TipoDeCambio = Convert.ToDecimal(this.txtTipoDeCambio.Text);
                        Parametros param = ParametrosDA.Parametro;
                        param.TipoDeCambio = _SeguimientoPresupuesto.TipoDeCambio;
                        ParametrosDA.ParametrosUpDate(param);
                    }
                    // Unlike the other amounts, an empty second rate is stored as 0 rather than
                    // keeping its earlier value.
                    if (this.txtTipoDeCambio2.Text != "")
                    {
                        _SeguimientoPresupuesto.TipoDeCambio2 = Convert.ToDecimal(this.txtTipoDeCambio2.Text);
                    }
                    else
                    {
                        _SeguimientoPresupuesto.TipoDeCambio2 = 0;
                    }
                    // Every update overwrites Estado from idSeguimiento: 15 when idSeguimiento is
                    // greater than 0, otherwise 0. This replaces any earlier value, including the
                    // 5 that frmDelete writes.
                    if (idSeguimiento > 0)
                    {
                        _SeguimientoPresupuesto.Estado = 15;
                    }
                    else
                    {
                        _SeguimientoPresupuesto.Estado = 0;
                    }
                    _SeguimientoPresupuesto.DatosTransporte = this.txtDatosTransporte.Text;
                    _SeguimientoPresupuesto.IdSeguimiento = idSeguimiento;
                    // Carpeta is copied from the SeguimientoEstado1 row for idSeguimiento. If no
                    // row is found, Carpeta keeps its earlier value.
                    SeguimientoEstado1 seg = SeguimientoEstado1DA.SeguimientoEstado1SelectById(idSeguimiento);
                    if (seg != null)
                    {
                        _SeguimientoPresupuesto.Carpeta = seg.Carpeta;
                    }
                    _SeguimientoPresupuesto.UsuarioIdModificacion = Factory.getUsuarios().Usuarioid;
                    _SeguimientoPresupuesto.FechaModificado = System.DateTime.Now;


                    if (cboEstablecimientos.SelectedItem != null)
                    {
                        _SeguimientoPresupuesto.CodigoEstablecimiento = ((Establecimientos)this.cboEstablecimientos.SelectedItem).Codigo;
                    }
                    if (cboServicios.SelectedItem != null)
                    {
                        _SeguimientoPresupuesto.IdServicio = ((Servicios)this.cboServicios.SelectedItem).ID;
                    }
                    // The parent's cancel flag is cleared before SeguimientoPresupuestoUpDate
                    // runs. If that call throws, the parent still sees cancel as false while this
                    // method returns -1.
                    if (_formParent != null)
                    {
                        _formParent.setCancel(false);
                    }
                    
                    // The checkbox is stored as the integer 1 when checked and 0 when not.
                    _SeguimientoPresupuesto.ValoresGarantizados = this.chkValoresGarantizados.Checked ? 1 : 0;
                    SeguimientoPresupuestoDA.SeguimientoPresupuestoUpDate(_SeguimientoPresupuesto);
                    return 0;
                }
                else
                {
                    // On a failed validation the parent is told to cancel and the user is
                    // prompted. Nothing is written.
                    if (_formParent != null)
                    {
                        _formParent.setCancel(true);
                    }
                    MessageBox.Show("Debe llenar los campos resaltados. ", "Presupuesto",
                                  System.Windows.Forms.MessageBoxButtons.OK,
                                  System.Windows.Forms.MessageBoxIcon.Hand,
                                  System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return -2;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged and shown, and the caller gets -1.
                MyLog.getLog().Error("frmPresupuesto->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuesto->frmUpdate()");
                return -1;
            }

        }


        /// <summary>
        /// Builds and inserts a new quote and returns the result of SeguimientoPresupuestoInsert,
        /// or -1 on an exception. There is no frmValidate or isValidForm step here. It also copies
        /// fewer fields than frmUpdate: no currencies, dollar rates, establishment, service, second
        /// rate or checkbox.
        /// </summary>
        public override int frmInsert()
        {
            int ret = IdSeguimiento;
            try
            {

                // frmLoadCaratula runs first, before any control value is read.
                if (idSeguimiento > 0)
                {
                    frmLoadCaratula(idSeguimiento);
                }
                if (_SeguimientoPresupuesto == null)
                {
                    _SeguimientoPresupuesto = new SeguimientoPresupuesto();
                }
                // Unlike frmUpdate, combo boxes with no selection get explicit defaults here:
                // IdOperacion -1, Via "-1" and MedioTransporte "".
                if (cboIdOperacion.SelectedItem != null)
                {
                    _SeguimientoPresupuesto.IdOperacion = ((Operaciones)cboIdOperacion.SelectedItem).Id;
                }
                else
                {
                    _SeguimientoPresupuesto.IdOperacion = -1;
                }
                _SeguimientoPresupuesto.Despachante = this.txtDespachante.Text;
                _SeguimientoPresupuesto.Cliente = this.txtCliente.Text;
                _SeguimientoPresupuesto.eMail = this.txteMail.Text;
                _SeguimientoPresupuesto.Cuit = this.txtCuit.Text;
                _SeguimientoPresupuesto.VendedorComprador = this.txtVendedorComprador.Text;
                _SeguimientoPresupuesto.Mercaderia = this.txtMercaderia.Text;
                _SeguimientoPresupuesto.VuestraReferencia = this.txtVuestraReferencia.Text;
                _SeguimientoPresupuesto.Descripcion = this.txtDescripcion.Text;
                if (this.txtOrigenDestinoID.Text.Trim() != "")
                {
                    if (OrigenDestinoDA.OrigenDestinoSelectById(this.txtOrigenDestinoID.Text.Trim()) != null)
                    {
                        _SeguimientoPresupuesto.OrigenDestino = this.txtOrigenDestinoID.Text.Trim();
                    }
                    else
                    {
                        _SeguimientoPresupuesto.OrigenDestino = "-1";
                    }
                }
                else
                {
                    _SeguimientoPresupuesto.OrigenDestino = "-1";
                }

                if (this.txtAduanaID.Text.Trim() != "")
                {
                    // Here the customs code counts as valid when selectById returns a non-null
                    // result.
                    if (SqlFactoryDA.getAduanasDA().selectById(this.txtAduanaID.Text.Trim()) != null)
                    {
                        _SeguimientoPresupuesto.Aduana = this.txtAduanaID.Text.Trim();
                    }
                    else
                    {
                        _SeguimientoPresupuesto.Aduana = "-1";
                    }
                }
                else
                {
                    _SeguimientoPresupuesto.Aduana = "-1";
                }


                _SeguimientoPresupuesto.Contacto = this.txtContacto.Text;
                _SeguimientoPresupuesto.Telefono = this.txtTelefono.Text;
                if (this.txtCondicionVentaCodigo.Text.Trim() != "")
                {
                    CondicionVenta cv = SqlFactoryDA.getCondicionVentaDA().selectFirstByCodigo(this.txtCondicionVentaCodigo.Text.Trim());
                    if (cv != null)
                    {
                        _SeguimientoPresupuesto.IdCondicionVenta = cv.Id;
                    }
                    else
                    {
                        _SeguimientoPresupuesto.IdCondicionVenta = -1;
                    }
                }
                else
                {
                    _SeguimientoPresupuesto.IdCondicionVenta = -1;
                }

                // Same parsing rule as in frmUpdate. A FormatException goes to the catch block,
                // the method returns -1 and no row is inserted.
                if (this.txtCostos.Text != "")
                {
                    _SeguimientoPresupuesto.Costos = Convert.ToDecimal(this.txtCostos.Text);
                }
                if (this.txtSeguro.Text != "")
                {
                    _SeguimientoPresupuesto.Seguro = Convert.ToDecimal(this.txtSeguro.Text);
                }
                if (this.txtFlete.Text != "")
                {
                    _SeguimientoPresupuesto.Flete = Convert.ToDecimal(this.txtFlete.Text);
                }



                if (!String.IsNullOrEmpty(this.txtBaseImponible.Text))
                {
                    _SeguimientoPresupuesto.BaseImponible = Convert.ToDecimal(this.txtBaseImponible.Text);
                }

                if (!String.IsNullOrEmpty(this.txtBaseIva.Text))
                {
                    _SeguimientoPresupuesto.BaseIva = Convert.ToDecimal(this.txtBaseIva.Text);
                }


                if (!String.IsNullOrEmpty(this.txtAjusteIncluir.Text))
                {
                    _SeguimientoPresupuesto.AjusteIncluir = Convert.ToDecimal(this.txtAjusteIncluir.Text);
                }

                if (!String.IsNullOrEmpty(this.txtAjusteDeducir.Text))
                {
                    _SeguimientoPresupuesto.AjusteDeducir = Convert.ToDecimal(this.txtAjusteDeducir.Text);
                }

                if (cboVia.SelectedItem != null)
                {
                    _SeguimientoPresupuesto.Via = ((Vias)cboVia.SelectedItem).ID;
                }
                else
                {
                    _SeguimientoPresupuesto.Via = "-1";
                }

                


                _SeguimientoPresupuesto.DatosTransporte=this.txtDatosTransporte.Text;
                // The creation and modification stamps use the same user. DateTime.Now is read
                // twice, so the two times can differ slightly.
                _SeguimientoPresupuesto.FechaCreacion= System.DateTime.Now;
                _SeguimientoPresupuesto.UsuarioIdCreacion = Factory.getUsuarios().Usuarioid;
                _SeguimientoPresupuesto.FechaModificado = System.DateTime.Now;
                _SeguimientoPresupuesto.UsuarioIdModificacion = Factory.getUsuarios().Usuarioid;
                // GrupoId comes from the current user's Grupoid and is set only when the quote is
                // inserted.
                _SeguimientoPresupuesto.GrupoId = Factory.getUsuarios().Grupoid;

                if (cboMedioTransporte.SelectedItem != null)
                {
                    _SeguimientoPresupuesto.MedioTransporte = ((MedioTransporte)cboMedioTransporte.SelectedItem).Descripcion;
                }
                else
                {
                    _SeguimientoPresupuesto.MedioTransporte = "";
                }

                if (this.dtpFechaArribo.Text != "")
                {
                    _SeguimientoPresupuesto.FechaArribo = this.dtpFechaArribo.DateTime;
               
                }

                _SeguimientoPresupuesto.Giro = this.txtGiro.Text;

                // An empty rate falls back to ParametrosDA.Parametro.TipoDeCambio, which frmUpdate
                // writes. Example: if the last update saved 350.5 and this box is blank, the new
                // quote gets 350.5.
                if (this.txtTipoDeCambio.Text != "")
                {
                    _SeguimientoPresupuesto.TipoDeCambio=Convert.ToDecimal(this.txtTipoDeCambio.Text);
                }
                else
                {
                    _SeguimientoPresupuesto.TipoDeCambio=Privenex.DAO.Seguimiento.ParametrosDA.Parametro.TipoDeCambio; 
                }

                // A new quote always starts with Estado -1 and ValoresGarantizados 0, whatever the
                // form shows.
                _SeguimientoPresupuesto.Estado = -1;
                _SeguimientoPresupuesto.ValoresGarantizados = 0;
                
                return SeguimientoPresupuestoDA.SeguimientoPresupuestoInsert(_SeguimientoPresupuesto);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuesto->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuesto->frmInsert");
                return -1;
            }
            finally
            {
                // The finally block clears the parent's cancel flag on every path, including an
                // exception that returns -1.
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        

            
        }

        #endregion Public Methods

        /// <summary>
        /// Soft delete: no row is removed. Estado is set to 5, the modification stamps are updated,
        /// and the entity is saved through the same update call that frmUpdate uses. If
        /// _SeguimientoPresupuesto is null, the resulting NullReferenceException is caught, logged
        /// and shown. The method returns nothing, so the caller cannot tell whether it failed.
        /// </summary>
        public override void frmDelete()
        {
            try
            {
                _SeguimientoPresupuesto.Estado = 5;
                _SeguimientoPresupuesto.UsuarioIdModificacion = Factory.getUsuarios().Usuarioid;
                _SeguimientoPresupuesto.FechaModificado = System.DateTime.Now;
                SeguimientoPresupuestoDA.SeguimientoPresupuestoUpDate(_SeguimientoPresupuesto);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuesto->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuesto->frmDelete()");
            }
            finally
            {
                // The parent's cancel flag is cleared even when the update failed.
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
            
            
        }

        /// <summary>
        /// Loads the quote for the current _id through the overload, so _id must already be set.
        /// </summary>
        public override void frmLoad()
        {
            frmLoad(_id);
        }

    }
}
