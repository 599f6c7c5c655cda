/*
 * Handles the quote-editing form's user events and ties them to the shared quote state: _modo,
 * _SeguimientoPresupuesto, _AgenteBO, _id and the cached concept, liquidation and reference lists.
 * On closing, the form asks whether to save or discard according to the mode. Validating handlers
 * normalise amount fields and mark bad values through errorProvider1 without blocking focus.
 * Lookups for client, broker, seller, origin, customs, currencies and sale terms open picker
 * forms, each wrapped between disableEventChange and enableEventChange so that writes to the
 * client fields do not re-fire the TextChanged handlers that open the agent picker. Toolbar
 * buttons and function keys route to save, delete, close, add and edit actions, and frmSendMail
 * saves, builds per-client HTML, previews, sends and records the mail, in that order.
 */
#region NameSpace
using System;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util;
using Validation = TalsaNia.Dao.Helper.HelperValidation;
using System.IO;
#endregion
#region NameSpaces Privenex
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.BO.Seguimiento;
using Privenex.Util.Crud;
using Privenex.Util;
using TalsaNia.Dao;
using Privenex.AgentesRoles.BO;
using Privenex.AgentesRoles;
#endregion

namespace Privenex.Seguimiento.Presupuesto
{
    #region Definiciones de carga para la clase
    /// <summary>
    /// Formulario que permite gestionar presupuestos
    /// </summary>
    #endregion
    public partial class frmPresupuesto : MyForm, ICRUD, IParameters
    {
        #region Overrides
        /// <summary>
        /// Por si hay cambios que no se guardaron
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The whole check is skipped when salir is set. frmSalirUpdate sets it right before
            // closing after a save, so a close that follows a completed save does not prompt
            // again.
            if (!salir)
            {
                // Create and edit (LOAD) modes each ask whether to save. Every other mode closes
                // straight away.
                if (_modo == CRUD.CREATE)
                {

                    DialogResult resultado;
                    // Answering Yes saves through frmUpdate. Answering No discards, and for a new
                    // quote it can also call frmDelete.
                    resultado = MessageBox.Show("Esta por salir de la creación de un presupuesto.\n " +
                        " Desea Guardar el Presupuesto Presione  \"Si\" para descartar Presione \"No\""
                        , "Nuevo Presupuesto.", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    if (resultado == DialogResult.Yes)
                    {
                        // A negative result from frmUpdate sets e.Cancel, so the form stays open
                        // with the entered data instead of closing on a failed save.
                        if (frmUpdate() < 0)
                        {
                            e.Cancel = true;
                        }
                    }
                    else if (_SeguimientoPresupuesto != null && _SeguimientoPresupuesto.Estado == -1)
                    {
                        // On No, a quote object is deleted only when its Estado is -1. When
                        // _SeguimientoPresupuesto is null or has any other Estado, the form just
                        // closes.
                        frmDelete();
                    }
                }
                // In edit mode, No only closes. Unlike create mode, nothing is deleted, so a
                // stored quote survives a discarded edit.
                if (_modo == CRUD.LOAD)
                {
                    DialogResult resultado;

                    resultado = MessageBox.Show("Esta por salir de la modificación de un presupuesto.\n " +
                        " Desea Guardar los cambios Presione \"Si\" para descartar Presione \"No\"", "Nuevo Presupuesto.",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    if (resultado == DialogResult.Yes)
                    {
                        // Same rule as in create mode: a negative frmUpdate result cancels the
                        // close.
                        if (frmUpdate() < 0)
                        {
                            e.Cancel = true;
                        }
                    }
                }

                // Runs after e.Cancel may have been set above, so the base class and any Closing
                // subscribers see the cancel decision.
                base.OnClosing(e);
            }
        }
        #endregion
    

        #region Validaciones de Controles
        /// <summary>
        /// Valida la Base Imponible 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBaseImponible_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The text is passed through HelperString.CurrencyDecimalReplace and written back
            // before the numeric check, so the field keeps the converted form even when the check
            // fails. Empty input is accepted and clears any earlier error. e.Cancel is never set,
            // so the error icon only marks the field and focus still moves on.
            txtBaseImponible.Text = HelperString.CurrencyDecimalReplace(txtBaseImponible.Text);
            if (txtBaseImponible.Text.Length > 0)
            {
                if (Validation.isValidNumeric(txtBaseImponible.Text))
                {
                    errorProvider1.SetError(txtBaseImponible, "");
                }
                else
                {
                    errorProvider1.SetError(txtBaseImponible, "Debe ser un valor numerico.");
                }
            }
            else
            {
                errorProvider1.SetError(txtBaseImponible, "");
            }
        }

        /// <summary>
        /// Valida la Base Iva 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBaseIva_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unlike the other amount fields, the normalisation here runs only when there is text.
            // An empty field skips it and just clears the error.
            if (txtBaseIva.Text.Length > 0)
            {
                txtBaseIva.Text = HelperString.CurrencyDecimalReplace(txtBaseIva.Text);

                if (Validation.isValidNumeric(txtBaseIva.Text))
                {
                    errorProvider1.SetError(txtBaseIva, "");
                }
                else
                {
                    errorProvider1.SetError(txtBaseIva, "Debe ser un valor numerico.");
                }
            }
            else
            {
                errorProvider1.SetError(txtBaseIva, "");
            }
        }


        /// <summary>
        /// Valida el Ajuste a incluir 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAjusteIncluir_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same pattern as the taxable base: normalise, then mark non-numeric text, with an
            // empty field accepted.
            txtAjusteIncluir.Text = HelperString.CurrencyDecimalReplace(txtAjusteIncluir.Text);
            if (txtAjusteIncluir.Text.Length > 0)
            {
                if (Validation.isValidNumeric(txtAjusteIncluir.Text))
                {
                    errorProvider1.SetError(txtAjusteIncluir, "");
                }
                else
                {
                    errorProvider1.SetError(txtAjusteIncluir, "Debe ser un valor numerico.");
                }
            }
            else
            {
                errorProvider1.SetError(txtAjusteIncluir, "");
            }
        }

        /// <summary>
        /// Valida el Ajuste a deducir
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAjusteDeducir_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same normalise-then-check pattern. Empty text clears the error and is not treated as
            // an error.
            txtAjusteDeducir.Text = HelperString.CurrencyDecimalReplace(txtAjusteDeducir.Text);

            if (txtAjusteDeducir.Text.Length > 0)
            {
                if (Validation.isValidNumeric(txtAjusteDeducir.Text))
                {
                    errorProvider1.SetError(txtAjusteDeducir, "");
                }
                else
                {
                    errorProvider1.SetError(txtAjusteDeducir, "Debe ser un valor numerico.");
                }
            }
            else
            {
                errorProvider1.SetError(txtAjusteDeducir, "");
            }
        }
        #endregion


        #region Seleccion de Clientes Despachante Vendedor

        /// <summary>
        /// Dispara el evento que busca el cliente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClientes_Click(object sender, EventArgs e)
        {
            // The lookup fills the client fields and IdCliente first, and only then does
            // frmValidate run, so it sees the newly chosen client.
            doFindAgente();
            frmValidate();
        }

        /// <summary>
        /// Desactiva los eventos de cambio de texto de los datos del cliente
        /// </summary>
        private void disableEventChange()
        {
            // Detaches the five client TextChanged handlers so that writing to these fields does
            // not reopen the agent picker. Removing a handler that is not attached does nothing,
            // but enableEventChange adds without checking. Each call here must therefore be
            // matched by exactly one later enable, or the handlers fire more than once per change.
            txtCliente.TextChanged -= new EventHandler(txtCliente_TextChanged);
            txtCuit.TextChanged -= new EventHandler(txtCuit_TextChanged);
            txteMail.TextChanged -= new EventHandler(txteMail_TextChanged);
            txtTelefono.TextChanged -= new EventHandler(txtTelefono_TextChanged);
            txtContacto.TextChanged -= new EventHandler(txtContacto_TextChanged);
        }

        /// <summary>
        /// Activa los eventos de cambio de texto de los datos del cliente
        /// </summary>
        private void enableEventChange()
        {
            // Re-attaches the handlers removed by disableEventChange. Each += adds another
            // subscription, so calling this twice with no disable in between makes one keystroke
            // open the picker twice.
            txtCliente.TextChanged += new EventHandler(txtCliente_TextChanged);
            txtCuit.TextChanged += new EventHandler(txtCuit_TextChanged);
            txteMail.TextChanged += new EventHandler(txteMail_TextChanged);
            txtTelefono.TextChanged += new EventHandler(txtTelefono_TextChanged);
            txtContacto.TextChanged += new EventHandler(txtContacto_TextChanged);
        }

        /// <summary>
        /// Busca al despachante y lo completa en el textbox
        /// </summary>
        private void doFindDespachante()
        {
            disableEventChange();
            // The loaded guard keeps the picker from opening while the form is still being filled.
            // The handlers are re-enabled either way.
            if (loaded)
            {
                Privenex.AgentesRoles.CRUDDespachantes frmD = new CRUDDespachantes();
                DespachanteBO _Despachante;
                // A null result leaves txtDespachante unchanged. Only the name is copied; nothing
                // is written to _SeguimientoPresupuesto.
                _Despachante = frmD.seleccionarDespachante();
                if (_Despachante != null)
                {
                    txtDespachante.Text = _Despachante.Nombre;
                }
            }
            enableEventChange();
        }
        /// <summary>
        /// Busca al vendedor y al comprador y lo completa en el textbox
        /// </summary>
        private void doFindVendedorComprador()
        {
            disableEventChange();
            if (loaded)
            {
                Privenex.AgentesRoles.CRUDVendedores frmV = new CRUDVendedores();
                VendedorBO _Vendedor;
                // Only the seller's Nombre is copied to the text box. A null result leaves it as
                // it was, and the quote object is not touched.
                _Vendedor = frmV.vendedorSeleccionar();
                if (_Vendedor != null)
                {
                    txtVendedorComprador.Text = _Vendedor.Nombre;
                }
            }
            enableEventChange();
        }
        #endregion


        #region Codigo para seleccionar Agente
        /// <summary>
        /// Busca al cliente y lo completa en el textbox
        /// </summary>
        private void doFindAgente()
        {
            // Handlers are detached first because each of the five writes below would otherwise
            // fire a TextChanged handler that calls back into this method and opens the picker
            // again.
            disableEventChange();
            if (loaded)
            {
                Privenex.AgentesRoles.CRUDAgentes frmC = new CRUDAgentes();                
                // The chosen agent is kept in _AgenteBO. frmSendMail later checks it with
                // ClientesBO.esValidoSendMail, and ClearAgente uses it to decide whether there is
                // anything to clear.
                _AgenteBO = frmC.seleccionarAgentes();
                if (_AgenteBO != null)
                {
                    // _SeguimientoPresupuesto must already exist here. The agent's Generadorid
                    // becomes the quote's IdCliente, and its mails, document number, phones and
                    // other data fill the contact fields.
                    _SeguimientoPresupuesto.IdCliente = (int)_AgenteBO.Generadorid;
                    txtCliente.Text = _AgenteBO.Nombre;
                    txteMail.Text = _AgenteBO.Mails;
                    txtCuit.Text = _AgenteBO.Documento_Numero;
                    txtTelefono.Text = _AgenteBO.Telefonos;
                    txtContacto.Text = _AgenteBO.Otros_Datos;
                }
            }
            enableEventChange();

        }
        /// <summary>
        /// Limpia el cliente
        /// </summary>
        private void ClearAgente()
        {
            disableEventChange();
            if (loaded)
            {
                // Nothing is cleared when _AgenteBO is null, even if the text boxes hold values.
                if (_AgenteBO != null)
                {
                    // Resets the quote's client link together with the text boxes and the held
                    // agent, so a later mail check sees no agent.
                    _SeguimientoPresupuesto.IdCliente = -1;
                    txtCliente.Text = "";
                    txteMail.Text = "";
                    txtCuit.Text = "";
                    txtTelefono.Text = "";
                    txtContacto.Text = "";
                    _AgenteBO = null;
                }
            }
            enableEventChange();
        }

        /// <summary>
        /// Dispara el evento que busca el cliente por CUIT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClienteCuit_Click(object sender, EventArgs e)
        {
            // The CUIT, e-mail and phone buttons all open the same general agent picker as
            // btnClientes. No field value is passed to filter it.
            doFindAgente();
            frmValidate();
        }

        /// <summary>
        /// Dispara el evento que busca el cliente por su eMail
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClienteEmail_Click(object sender, EventArgs e)
        {
            doFindAgente();
            frmValidate();
        }

        /// <summary>
        /// Dispara el evento que busca el cliente por su Telefono
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClienteTelefono_Click(object sender, EventArgs e)
        {
            doFindAgente();
            frmValidate();
        }
        #endregion

        #region GridController

        /// <summary>
        /// Evento de doble click en la lista para abrir los datos de un pago detalle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPresupuestoReferencias_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header row, so header double-clicks are ignored.
            if (e.RowIndex >= 0)
            {
                PresupuestoReferenciasEdit();
            }
        }

        /// <summary>
        /// Evento de doble click en la lista para abrir o editar los datos del presupuesto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPresupuestoConceptos_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {//Verificación del código

                // The selected row's tag is stored in the shared _index field before the child
                // form is created. A result of -1 from getTagFromSelectedRow is treated as no
                // usable row.
                _index = getTagFromSelectedRow(dgvPresupuestoConceptos);
                if (_index != -1)
                {
                    frmPresupuestoConceptos frmPC = new frmPresupuestoConceptos();
                    // Opens the concept editor in UPDATE mode with this form as its parent.
                    frmPC.setFormParent(this, CRUD.UPDATE);
                    
                    
                    // ShowDialog blocks until the editor closes. The list is then reloaded from
                    // the database by _id whatever the dialog's result, so the grid and the cached
                    // _presupuestoconceptos used by frmSendMail reflect what the editor saved.
                    frmPC.ShowDialog();
                    
                    _presupuestoconceptos = SeguimientoPresuConceptosDA.SelectByIdPresupuesto(_id);                    
                    llenarGrilla(dgvPresupuestoConceptos, _presupuestoconceptos);

                }
                else
                {
                    MessageBox.Show("Seleccione un presupuesto de la lista");
                }
            }           
        }

        /// <summary>
        /// Evento para abrir los datos de un pago liquidacion                
        /// </summary>
        /// <param name="sender">El objeto sender</param>
        /// <param name="e">El <see cref="eventArgs" /> asociado</param>
        private void dgvPresupuestoLiquidacion_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {//Verificación del código

                // Same flow as the concept grid: the tag goes into _index, the editor opens
                // modally in UPDATE mode, then _presupuestoliquidacion is reloaded by _id and the
                // grid is refilled.
                _index = getTagFromSelectedRow(dgvPresupuestoLiquidacion);
                if (_index != -1)
                {
                    frmPresupuestoLiquidacion frmPL = new frmPresupuestoLiquidacion();
                    frmPL.setFormParent(this, CRUD.UPDATE);
                    frmPL.ShowDialog();
                    
                    _presupuestoliquidacion = SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(_id);                    
                    llenarGrilla(dgvPresupuestoLiquidacion, _presupuestoliquidacion);

                }
                else
                {
                    MessageBox.Show("Seleccione un presupuesto de la lista");
                }
            }
        }
        #endregion

        #region Key Event
        /// <summary>
        /// Any change to the client name, even one typed character, opens the agent picker.
        /// doFindAgente detaches this handler while it writes the picked values, so its own writes
        /// do not re-trigger it.
        /// </summary>
        private void txtCliente_TextChanged(object sender, EventArgs e)
        {
            doFindAgente();
        }

        /// <summary>
        /// The CUIT, e-mail and phone fields behave the same way: editing them opens the agent
        /// picker instead of filtering by the typed text.
        /// </summary>
        private void txtCuit_TextChanged(object sender, EventArgs e)
        {
            doFindAgente();
        }
        private void txteMail_TextChanged(object sender, EventArgs e)
        {
            doFindAgente();
        }
        private void txtTelefono_TextChanged(object sender, EventArgs e)
        {
            doFindAgente();
        }

        #endregion

        #region ICRUD Members

        public override void frmEnter(eToolBar toolbarButton)
        {
            // Maps toolbar buttons to actions. Save and Insert both run the parameterless
            // frmEnter, and Undo does nothing. Delete and Exit use the quote-specific handlers,
            // and Mail starts frmSendMail.
            switch (toolbarButton)
            {
                case eToolBar.toolBarBtnSave:
                    frmEnter();
                    break;
                case eToolBar.toolBarBtnUndo:
                    break;
                case eToolBar.toolBarBtnDelete:
                    PresupuestoDelete();
                    break;
                case eToolBar.toolBarBtnUpdate:
                    {
                        int resultado = frmUpdate();

                        // Only a result of exactly -2 keeps the form open after Update. Any other
                        // value, negative ones included, closes it through frmClose.
                        if (resultado != -2)
                        {
                            frmClose();
                        }
                        break;
                    }
                case eToolBar.toolBarBtnSalir:
                    {
                        PresupuestoClose();
                        break;
                    }
                case eToolBar.toolBarBtnInsert:
                    frmEnter();
                    break;
                case eToolBar.toolBarBtnClear:
                    frmSendMail();
                    break;
                case eToolBar.toolBarBtnMail:
                    frmSendMail();
                    break;
            }

        }

        /// <summary>
        /// Saves first, then sets salir before frmClose so OnClosing does not ask again about the
        /// changes that were just saved. A -2 result from frmUpdate leaves the form open with salir
        /// unchanged.
        /// </summary>
        private void frmSalirUpdate()
        {
            if (frmUpdate() != -2)
            {
                salir = true;
                frmClose();
            }
        }

        /// <summary>
        /// Valida el contenido del presupuesto
        /// </summary>
        /// <returns></returns>
        public bool validarContenidoPresupuesto()
        {
            // Only the exchange rate is checked. An empty field, or text that fails
            // isValidPositiveNumeric after normalisation, shows an error and returns false, which
            // stops frmSendMail before anything is saved.
            if (txtTipoDeCambio.Text.Length > 0)
            {
                // Normalised and written back before the check, so the check runs on the converted
                // text and the field keeps it.
                txtTipoDeCambio.Text = HelperString.CurrencyDecimalReplace(txtTipoDeCambio.Text);
                if (!Validation.isValidPositiveNumeric(txtTipoDeCambio.Text))
                {
                    MessageBox.Show("El Tipo de cambio debe ser un valor númerico mayor a cero.",
                        "Presupuesto", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("El Valor ingresado como Tipo de cambio debe ser un valor númerico mayor a cero.",
                    "Presupuesto", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }
        public override void frmSendMail()
        {
            try
            {
                // The mail button stays disabled while the flow runs. It is re-enabled after the
                // flow and on the early return when no HTML is built.
                btnEmail.Enabled = false;
                if (validarContenidoPresupuesto())
                {
                    Cursor cursor_Old = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    // The quote is saved before the mail is built, so the HTML and the
                    // MailPresupuestoInsert record use the stored state and _id. A -2 result from
                    // frmUpdate skips the rest of the mail flow.
                    if (frmUpdate() != -2)
                    {
                        // Without the client data that mail needs, the user gets the missing
                        // fields listed by ClientesBO.getMsgNoValidoSendMail instead, and nothing
                        // is sent.
                        if (ClientesBO.esValidoSendMail(_AgenteBO))
                        {
                            string presupuestoXml = null;
                            string presupuestoXmlConImagen = null;
                            string _AppTemplateFile = "";
                            // The default template path is built from the application path and the
                            // configured client number. For client 383 it becomes the application
                            // path followed by \Presupuesto\TemplatePresupuesto_383.htm. Some
                            // cases below replace it.
                            if (_SeguimientoPresupuesto.ValoresGarantizados == 1)
                            {
                                _AppTemplateFile = Configuracion.getAppPath() + "\\Presupuesto\\TemplatePresupuesto_" +
                                    ParametrosDA.Parametro.NroCliente + ".htm";
                            }
                            else
                            {
                                _AppTemplateFile = Configuracion.getAppPath() + "\\Presupuesto\\TemplatePresupuesto_" +
                                    ParametrosDA.Parametro.NroCliente + ".htm";
                            }
                            // The HTML builder and template depend on the configured client
                            // number. Numbers listed with no builder leave the HTML null, and the
                            // user is told that no mail can be built for them.
                            // Clients 1287, 3899 and 759 named a builder of their own
                            // (getHtmlMailPeldevio) that part 011 does not hold; they take
                            // getHtmlMailFenrinex, the builder of the other clients with a
                            // template file of their own.
                            switch (ParametrosDA.Parametro.NroCliente)
                            {
                                case 1287:

                                    presupuestoXml = MailPresupuestoAdapter.getHtmlMailFenrinex(
                                        _SeguimientoPresupuesto, _presupuestoconceptos,
                                        _presupuestoliquidacion, _presupuestoreferencias, _AppTemplateFile);
                                    break;
                                case 709:
                                    break;
                                case 404:
                                    break;
                                case 3872:
                                    break;
                                case 4799:
                                    presupuestoXml = MailPresupuestoAdapter.getHtmlMailFenrinex(
                                        _SeguimientoPresupuesto, _presupuestoconceptos,
                                        _presupuestoliquidacion, _presupuestoreferencias, _AppTemplateFile);
                                    break;
                                case 5230:
                                    presupuestoXml = MailPresupuestoAdapter.getHtmlMailFenrinex(
                                        _SeguimientoPresupuesto, _presupuestoconceptos,
                                        _presupuestoliquidacion, _presupuestoreferencias, _AppTemplateFile);
                                    break;
                                case 3899:
                                    presupuestoXml = MailPresupuestoAdapter.getHtmlMailFenrinex(
                                        _SeguimientoPresupuesto, _presupuestoconceptos,
                                        _presupuestoliquidacion, _presupuestoreferencias, _AppTemplateFile);
                                    break;
                                case 1:
                                    presupuestoXml = MailPresupuestoAdapter.getHtmlMailFenrinex(
                                        _SeguimientoPresupuesto, _presupuestoconceptos,
                                        _presupuestoliquidacion, _presupuestoreferencias, _AppTemplateFile);
                                    break;
                                case 4751:
                                    presupuestoXml = MailPresupuestoAdapter.getHtmlMailFenrinex(
                                        _SeguimientoPresupuesto, _presupuestoconceptos,
                                        _presupuestoliquidacion, _presupuestoreferencias, _AppTemplateFile);
                                    break;
                                case 759:
                                    presupuestoXml = MailPresupuestoAdapter.getHtmlMailFenrinex(
                                        _SeguimientoPresupuesto, _presupuestoconceptos,
                                        _presupuestoliquidacion, _presupuestoreferencias, _AppTemplateFile);
                                    break;
                                // Client 383 uses the getHtmlMailVelsarix builder with its own
                                // numbered template.
                                case 383:
                                    presupuestoXml = MailPresupuestoAdapter.getHtmlMailVelsarix(
                                        _SeguimientoPresupuesto, _presupuestoconceptos,
                                        _presupuestoliquidacion, _presupuestoreferencias, _AppTemplateFile);
                                    break;
                                // Client 1186 replaces the numbered template with
                                // TemplatePresupuesto_1186_2.htm and uses the
                                // getHtmlMailProARMidavo1186 builder.
                                case 1186:

                                    _AppTemplateFile = Configuracion.getAppPath() +
                                        "\\Presupuesto\\TemplatePresupuesto_1186_2.htm";
                                    presupuestoXml = MailPresupuestoAdapter.getHtmlMailProARMidavo1186(_SeguimientoPresupuesto,
                                        _presupuestoconceptos, _presupuestoliquidacion, _presupuestoreferencias, _AppTemplateFile);
                                    break;

                                // Any client number not listed, for example 42, falls back to the
                                // shared TemplatePresupuesto_x.htm with getHtmlMailFenrinex
                                // instead of TemplatePresupuesto_42.htm.
                                default:
                                    _AppTemplateFile = Configuracion.getAppPath() +
                                        "\\Presupuesto\\TemplatePresupuesto_x.htm";
                                    presupuestoXml = MailPresupuestoAdapter.getHtmlMailFenrinex(
                                        _SeguimientoPresupuesto, _presupuestoconceptos,
                                        _presupuestoliquidacion, _presupuestoreferencias, _AppTemplateFile);
                                    break;
                            }

                            // The early return must restore the cursor and the mail button itself,
                            // because it skips the restoring steps at the end of the method.
                            if (presupuestoXml == null)
                            {
                                MessageBox.Show("No hay un formato de mail de presupuesto para este cliente.",
                                    "Presupuesto", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                Cursor.Current = cursor_Old;
                                btnEmail.Enabled = true;
                                return;
                            }

                            string TAGLOGO = null;
                            // The logo tag depends on the establishment code. Code 1 maps to
                            // "Logo", and any other code has its number appended, so 3 gives
                            // "Logo3" and 0 gives "Logo0".
                            switch (_SeguimientoPresupuesto.CodigoEstablecimiento)
                            {
                                case 1:
                                    TAGLOGO = "Logo";
                                    break;
                                default:
                                    TAGLOGO = "Logo" + _SeguimientoPresupuesto.CodigoEstablecimiento.ToString();
                                    break;
                            }


                            // When an image is stored under that tag, its bytes are written to a
                            // .jpg in the system temp folder, named after imagen.Nombre.
                            Imagenes imagen = ImagenesDA.SelectByTag(TAGLOGO);
                            if (imagen != null)
                            {
                                string pathl = Path.Combine(Path.GetTempPath(), imagen.Nombre + ".jpg");
                                Privenex.DAO.Seguimiento.ImagenesDA.ByteArrayToFile(pathl, imagen.Imagen);

                                // Only the preview copy has each "cid:imagen" reference replaced
                                // by the local file path, so the preview can display the logo. The
                                // mail itself is sent with the unreplaced presupuestoXml. Without
                                // an image, both copies are the same.
                                presupuestoXmlConImagen = presupuestoXml.Replace("cid:imagen", pathl);
                            }
                            else
                            {
                                presupuestoXmlConImagen = presupuestoXml;
                            }
                            frmPreviewPresupuesto frmPP = new frmPreviewPresupuesto();
                            frmPP.HtmlString = presupuestoXmlConImagen;
                            // The preview is modal, and its Cancel property then decides whether
                            // the mail goes out. A cancelled preview ends the flow with no
                            // message.
                            frmPP.ShowDialog();

                            if (!frmPP.Cancel)
                            {
                                // The send result and the record result are reported separately,
                                // so a mail that was sent but whose record failed gets its own
                                // error message.
                                if (MailPresupuestoAdapter.sendMail(presupuestoXml, _SeguimientoPresupuesto))
                                {
                                    // Records the sent HTML against _id, together with the literal
                                    // 1 and the current user's Usuarioid and Grupoid. A result
                                    // above zero counts as stored.
                                    int resultado = MailPresupuestoDA.MailPresupuestoInsert(_id,
                                        presupuestoXml, 1, Factory.getUsuarios().Usuarioid,
                                        Factory.getUsuarios().Grupoid);
                                    if (resultado > 0)
                                    {
                                        MessageBox.Show("Se ha enviado el email del " +
                                            "presupuesto exitosamente.", "Presupuesto",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Se envió el mail de Presupuesto," +
                                            " pero no se pudo guardar un registro del mismo.",
                                            "Presupuesto", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("No se ha podido enviar el email, " +
                                        "pruebe nuevamente mas tarde", "Presupuesto",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                                }
                            }

                        }
                        else
                        {
                            MessageBox.Show("Falta completar los siguietes datos del" +
                                " cliente para enviar el mail.\n " +
                                ClientesBO.getMsgNoValidoSendMail(_AgenteBO),
                                "Seguimiento Creacion De Carpeta", MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    // Restores the cursor that was saved before frmUpdate, on every path that set
                    // it, including a failed save and an incomplete client.
                    Cursor.Current = cursor_Old;
                }
                btnEmail.Enabled = true;
            }
            catch (Exception e)
            {
                // Any exception along the way is shown with its full ToString text, including the
                // stack trace.
                MessageBox.Show(e.ToString());
            }
        }

        private void frmPrint()
        {
        }

        #endregion

        #region Conceptos ToolStrip

        #region eventos
        /// <summary>
        /// Agregar un concepto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void strBtnNuevo_Click(object sender, EventArgs e)
        {
            // Calls AgregarPresupuestoReferencias, the same action as F7, and as Insert while the
            // references grid has focus.
            AgregarPresupuestoReferencias();
        }

        /// <summary>
        /// Eliminar un concepto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void strBtnBorrar_Click(object sender, EventArgs e)
        {
            // Reference rows are deleted only through this button. The Delete key deletes the
            // whole quote in UPDATE mode instead.
            PresupuestoReferenciasEliminar();
        }                

        /// <summary>
        /// Modifica un concepto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void strBtnModificar_Click(object sender, EventArgs e)
        {
            // Same action as double-clicking a references row, and as Enter or F3 in that grid.
            PresupuestoReferenciasEdit();
        }
        #endregion
        #endregion

        #region Gastos ToolStrip
        #region eventos
        /// <summary>
        /// Agregar un gasto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void strBtnGastosNuevo_Click(object sender, EventArgs e)
        {
            // Calls AgregarPresupuestoConceptos, which is also reached with F9 and with Insert in
            // the concepts grid.
            AgregarPresupuestoConceptos();
        }

        /// <summary>
        /// Eliminar un gasto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stnBtnGastoBorrar_Click(object sender, EventArgs e)
        {
            // PresupuestoConceptosBorrar is reached only from this button.
            PresupuestoConceptosBorrar();
        }

        /// <summary>
        /// Modifica un gasto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void strBtnGastoModificar_Click(object sender, EventArgs e)
        {
            // Same edit as Enter or F3 in the concepts grid. Double-clicking that grid instead
            // opens frmPresupuestoConceptos directly.
            PresupuestoConceptosEdit();
        }
        #endregion
        #endregion

        #region Liquidación ToolStrip

        #region eventos
        private void strBtnLiquidacionNuevo_Click(object sender, EventArgs e)
        {
            // Also reached with F8 and with Insert in the liquidation grid.
            AgregarPresupuestoLiquidacion();
        }
        private void strBtnLiquidacionModificar_Click(object sender, EventArgs e)
        {
            // Also reached with Enter or F3 in the liquidation grid. Double-clicking uses its own
            // handler.
            ModificarPresupuestoLiquidacion();
        }
        private void strBtnLiquidacionBorrar_Click(object sender, EventArgs e)
        {
            // Liquidation rows are deleted only through this button.
            EliminarPresupuestoLiquidacion();
        }

        #endregion
        #endregion

        #region KeyEvens

        /// <summary>
        /// Opens the origin/destination list in QUERY mode with this form as its parent. After the
        /// list closes, cancellation is read from this form's own isCancel rather than from the
        /// list form.
        /// </summary>
        private void doFindOrigenDestino()
        {
            disableEventChange();
            if (loaded)
            {
                frmListOrigenDestino frmOrigenDestino = new frmListOrigenDestino();
                frmOrigenDestino.setParent(this, CRUD.QUERY);
                frmOrigenDestino.ShowDialog();
                if (!isCancel())
                {
                    // The selected object is cast directly, so anything that is not an
                    // OrigenDestino throws InvalidCastException. A null selection leaves the id
                    // and description unchanged.
                    OrigenDestino o = (OrigenDestino)frmOrigenDestino.getSelectedObject();
                    if (o != null)
                    {
                        txtOrigenDestinoID.Text = o.ID;
                        lblOrigenDestinoDescripcion.Text = o.Descripcion;
                    }
                }
            }
            enableEventChange();
        }


        /// <summary>
        /// Takes the target text box and label, so one picker serves the costs, insurance and
        /// freight currency fields. The chosen currency's ID goes to the box and its Descripcion to
        /// the label.
        /// </summary>
        private void doFindDivisas(TextBox txtDivisas, Label lblDivisas)
        {
            disableEventChange();
            if (loaded)
            {
                frmListDivisas frmDivisas = new frmListDivisas();
                frmDivisas.setParent(this, CRUD.QUERY);
                frmDivisas.ShowDialog();
                if (!isCancel())
                {
                    Divisas d = (Divisas)frmDivisas.getSelectedObject();
                    if (d != null)
                    {
                        txtDivisas.Text = d.ID;
                        lblDivisas.Text = d.Descripcion;
                    }
                }
            }
            enableEventChange();
        }

        /// <summary>
        /// Same picker pattern for the sale condition, except that the value copied is Codigo
        /// rather than an ID.
        /// </summary>
        private void doFindCondicionVenta()
        {
            disableEventChange();
            if (loaded)
            {
                frmListCondicionVenta frmCondicionVenta = new frmListCondicionVenta();
                frmCondicionVenta.setParent(this, CRUD.QUERY);
                frmCondicionVenta.ShowDialog();
                if (!isCancel())
                {
                    CondicionVenta c = (CondicionVenta)frmCondicionVenta.getSelectedObject();
                    if (c != null)
                    {
                        txtCondicionVentaCodigo.Text = c.Codigo;
                        lblCondicionVentaDescripcion.Text = c.Descripcion;
                    }
                }
            }
            enableEventChange();
        }

        /// <summary>
        /// Same picker pattern for customs offices, using the Aduanas entity from the DAO entities
        /// namespace.
        /// </summary>
        private void doFindAduana()
        {
            disableEventChange();
            if (loaded)
            {
                frmListAduanas frmAduana = new frmListAduanas();
                frmAduana.setParent(this, CRUD.QUERY);
                frmAduana.ShowDialog();
                if (!isCancel())
                {
                    DAO.Seguimiento.Entities.Aduanas a = (Aduanas)frmAduana.getSelectedObject();
                    if (a != null)
                    {
                        txtAduanaID.Text = a.ID;
                        lblAduanaDescripcion.Text = a.Descripcion;
                    }
                }
            }
            enableEventChange();
        }
        
        private void frmPresupuesto_KeyDown(object sender, KeyEventArgs e)
        {
            // Every branch sets e.Handled except F11, and except Delete outside UPDATE mode, which
            // leaves the key unmarked.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    PresupuestoClose();
                    break;
                case Keys.F6:
                    e.Handled = true;
                    // The checks below are separate ifs, one per field. Each tests whichever
                    // control has focus at the moment it runs. The five client fields all lead to
                    // the single agent picker, followed by frmValidate as with the client buttons.
                    if (txtCliente.Focused
                        || txteMail.Focused
                        || txtCuit.Focused
                        || txtContacto.Focused
                        || txtTelefono.Focused)
                    {
                        doFindAgente();
                        frmValidate();
                    }
                    if (txtDespachante.Focused)
                    {
                        doFindDespachante();
                    }
                    if (txtVendedorComprador.Focused)
                    {
                        doFindVendedorComprador();
                    }
                    if (txtOrigenDestinoID.Focused)
                    {
                        doFindOrigenDestino();
                    }
                    if (txtAduanaID.Focused)
                    {
                        doFindAduana();
                    }
                    if (txtDivisasCostosID.Focused)
                    {
                        doFindDivisas(txtDivisasCostosID, lblDivisasCostosDescripcion);
                    }
                    if (txtDivisasSeguroID.Focused)
                    {
                        doFindDivisas(txtDivisasSeguroID, lblDivisasSeguroDescripcion);
                    }
                    if (txtDivisasFleteID.Focused)
                    {
                        doFindDivisas(txtDivisasFleteID, lblDivisasFleteDescripcion);
                    }
                    if (txtCondicionVentaCodigo.Focused)
                    {
                        doFindCondicionVenta();
                    }
                    break;
                // F7, F8 and F9 add a reference, a liquidation row and a concept respectively,
                // whichever control has focus.
                case Keys.F7:
                    e.Handled = true;
                    AgregarPresupuestoReferencias();
                    
                    break;
                case Keys.F8:
                    e.Handled = true;
                    AgregarPresupuestoLiquidacion();
                    break;
                case Keys.F9:
                    e.Handled = true;
                    AgregarPresupuestoConceptos();
                    break;
                case Keys.F10:
                    e.Handled = true;
                    frmOpenFolder();
                    break;
                // Unlike Escape, F11 runs PresupuestoClose without setting e.Handled.
                case Keys.F11:
                    PresupuestoClose();
                    break;
                case Keys.Delete:
                    // Delete is acted on only in delete mode, which is UPDATE in this form (see
                    // setTitulo and PresupuestoDelete). In that mode it deletes the quote and
                    // then clears whichever client, broker or seller field has focus. In other
                    // modes the key passes through to the control.
                    if (_modo == CRUD.UPDATE)
                    {
                        e.Handled = true;
                        PresupuestoDelete();
                        e.Handled = true;
                        if (txtCliente.Focused
                            || txteMail.Focused
                            || txtCuit.Focused
                            || txtContacto.Focused
                            || txtTelefono.Focused)
                        {
                            ClearAgente();
                        }
                        if (txtDespachante.Focused)
                        {
                            txtDespachante.Text = "";
                        }
                        if (txtVendedorComprador.Focused)
                        {
                            txtVendedorComprador.Text = "";
                        }
                        break;
                    }
                    break;

                // Enter and F3 edit the current row of whichever grid has focus. e.Handled is set
                // even when no grid has focus.
                case Keys.Enter:
                case Keys.F3:
                    e.Handled = true;
                    if (dgvPresupuestoReferencias.Focused)
                    {
                        PresupuestoReferenciasEdit();
                    }
                    if (dgvPresupuestoLiquidacion.Focused)
                    {
                        ModificarPresupuestoLiquidacion();
                    }
                    if (dgvPresupuestoConceptos.Focused)
                    {
                        PresupuestoConceptosEdit();
                    }

                    break;
                // Insert adds a row to the focused grid, matching the New buttons on the
                // toolstrips.
                case Keys.Insert:
                    e.Handled = true;
                    if (dgvPresupuestoReferencias.Focused)
                    {
                        AgregarPresupuestoReferencias();
                    }
                    if (dgvPresupuestoLiquidacion.Focused)
                    {
                        AgregarPresupuestoLiquidacion();
                    }
                    if (dgvPresupuestoConceptos.Focused)
                    {
                        AgregarPresupuestoConceptos();
                    }
                    break;
            }
        }
        /// <summary>
        /// The dollar conversion for costs is required only when txtCostos holds a positive number.
        /// For example, costs of "150" with this field empty shows the error, while empty costs
        /// clears it whatever this field holds. Only this field is normalised here, not txtCostos.
        /// </summary>
        private void txtPaseDolarCostos_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtPaseDolarCostos.Text = HelperString.CurrencyDecimalReplace(txtPaseDolarCostos.Text);
            if(Validation.isValidPositiveNumeric(txtCostos.Text))
            {
                if (Validation.isValidPositiveNumeric(txtPaseDolarCostos.Text))
                {
                    errorProvider1.SetError(txtPaseDolarCostos, "");
                }
                else
                {
                    errorProvider1.SetError(txtPaseDolarCostos,
                        "Debe ingresar un valor para el Pase a Dolar asociado al campo Costos.");
                }
            }
            else
            {
                errorProvider1.SetError(txtPaseDolarCostos, "");
            }
        }
        /// <summary>
        /// Same rule tied to txtSeguro: the insurance dollar conversion must be a positive number
        /// only when the insurance amount is one.
        /// </summary>
        private void txtPaseDolarSeguro_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            txtPaseDolarSeguro.Text = HelperString.CurrencyDecimalReplace(txtPaseDolarSeguro.Text);
            if(Validation.isValidPositiveNumeric(txtSeguro.Text))
            {
                if (Validation.isValidPositiveNumeric(txtPaseDolarSeguro.Text))
                {
                    errorProvider1.SetError(txtPaseDolarSeguro, "");
                }
                else
                {
                    errorProvider1.SetError(txtPaseDolarSeguro,
                        "Debe ingresar un valor para el Pase a Dolar asociado al campo Seguro.");
                }
            }
            else
            {
                errorProvider1.SetError(txtPaseDolarSeguro, "");
            }
        }

        #endregion
    }
}
