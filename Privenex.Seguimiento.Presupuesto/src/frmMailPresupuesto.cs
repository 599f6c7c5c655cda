/*
 * Shows a stored mail budget record and its detail rows in a form whose fields end up read-only. A
 * parent form must call setFormParent before the form loads, because that call supplies the record
 * id, the CRUD mode and the parent whose cancel flag is reset after loading or deleting. On Load
 * the lookup combos are filled first, then the header record and the concept, liquidation and
 * reference lists are read by that id and drawn into three grids. In update or select mode frmLoad
 * then copies the header into the controls, and the totals labels are computed from the three
 * lists. Insert, update and select actions only show a message, while delete removes the record by
 * id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Factory;

using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmMailPresupuesto : MyForm, ICRUD
    {
        /// <summary>
        /// Header record for _id. It is read in the Load handler and read again in frmLoad. While
        /// it is null, setTotalesLabels leaves the totals labels at their designer text.
        /// </summary>
        private MailPresupuesto _MailPresupuesto = null;
        /// <summary>
        /// Concept rows of the budget. They are loaded once in the Load handler and passed both to
        /// the grid and to the PresupuestoBO total calculations.
        /// </summary>
        private List<MailPresupuestoConceptos> _mailpresupuestoconceptos = null;
        /// <summary>
        /// Liquidation rows, loaded once on Load and used by the grid and by the pesos and dollar
        /// totals.
        /// </summary>
        private List<MailPresupuestoLiquidacion> _mailpresupuestoliquidacion = null;
        private List<MailPresupuestoReferencia> _mailpresupuestoreferencia = null;

        /// <summary>
        /// Flag read and written only through getCancel/setCancel, so a related form can signal a
        /// cancelled action.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Value returned by getID and set only through setIndex. It stays -1 until a caller sets
        /// it.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;        
        /// <summary>
        /// Return slot for callers, reached only through setRet/getRet.
        /// </summary>
        private int _value = -1;
        /// <summary>
        /// Record id copied from the parent's getID in setFormParent. Every data-access call in
        /// this form uses it, so it stays 0 if setFormParent was not called before the form loads.
        /// </summary>
        private int _id;

        public frmMailPresupuesto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The XOR clears the Close flag from the All mask, so every toolbar item except Close is
        /// removed and Escape or Close are the only toolbar exits.
        /// </summary>
        protected override void enableToolbar(ToolStrip toolStripBar)
        {
            RemoveItemToolBar(eToolBar.All ^ eToolBar.Close);
        }

        /// <summary>
        /// The order matters. Combos must hold their items before frmLoad searches them, the detail
        /// lists must exist before the grids and totals use them, and the read-only pass runs last
        /// so it sees every filled control.
        /// </summary>
        private void frmMailPresupuesto_Load(object sender, EventArgs e)
        {
            // frmLoad selects combo entries with FindStringExact, which can only match items added
            // here.
            LoadCombos();
            LoadState();
            setToolbar();

            Privenex.BO.Seguimiento.HelperVistas.SetFocus(this.Controls);
            Privenex.BO.Seguimiento.HelperVistas.SetEnterEventAllControl(this.Controls);
            _MailPresupuesto = MailPresupuestoDA.MailPresupuestoSelectById(_id);
            _mailpresupuestoconceptos = MailPresupuestoConceptosDA.SelectByIdPresupuestoMail(_id);            
            // This overload also refreshes the totals. At this point the liquidation list is still
            // null, so the call at the end of this handler is the one that uses all the loaded
            // lists.
            this.llenarGrilla(this.dgvPresupuestoConceptos, _mailpresupuestoconceptos);
            _mailpresupuestoliquidacion = MailPresupuestoLiquidacionDA.SelectByIdPresupuestoMail(_id);            
            this.llenarGrilla(this.dgvPresupuestoLiquidacion, _mailpresupuestoliquidacion);
            _mailpresupuestoreferencia = MailPresupuestoReferenciaDA.SelectByIdPresupuestoMail(_id);
            this.llenarGrilla(this.dgvPresupuestoReferencias, _mailpresupuestoreferencia);

            // Insert mode leaves the fields at their designer defaults. Update and select both
            // fill the fields through frmLoad, and any other mode fills nothing.
            switch (_modo)
            {
                case CRUD.insert:
                case CRUD.update: if (_modo == CRUD.insert) { } else { frmLoad(); } break;
                case CRUD.select: frmLoad(); break;
            }

            // Runs after all three lists and the header are loaded, so the labels reflect the
            // complete record.
            this.setTotalesLabels();

            Privenex.BO.Seguimiento.HelperVistas.SoloLectura(this.Controls);
        }

        /// <summary>
        /// Routes toolbar actions to the CRUD methods. A button value with no case here is ignored.
        /// </summary>
        public override void frmEnter(eToolBar toolbarButton)
        {
            switch (toolbarButton)
            {
                case eToolBar.Add: frmInsert(); break;
                case eToolBar.Update: frmUpdate(); break;
                case eToolBar.Delete: frmDelete(); break;
                case eToolBar.Load: frmSelect(); break;
                case eToolBar.Close: frmClose(); break;
            }
        }

        /// <summary>
        /// Only shows a message box. No record is selected.
        /// </summary>
        public override void frmSelect()
        {
            MessageBox.Show("Sin Implementacion");
        }

        /// <summary>
        /// Only shows a message box. No data is written and the method always returns 0.
        /// </summary>
        public override int frmUpdate()
        {
            MessageBox.Show("Sin Implementacion");
            return 0;
        }

        /// <summary>
        /// Only shows a message box and always returns 0, so btnInsert_Click just closes the form
        /// after it.
        /// </summary>
        public override int frmInsert()
        {
            MessageBox.Show("Sin Implementacion");
            return 0;
        }

        public override void frmClose()
        {
            Close();
        }

        public virtual void frmSeleccionar()
        {
        }

        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches this handler even when a child control
        /// has focus.
        /// </summary>
        private void frmMailPresupuesto_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape: Close(); break;
            }
        }

        public void LoadState()
        {

        }


        /// <summary>
        /// Deletes the header record by _id. A failure is logged and shown instead of propagating.
        /// The finally block resets the parent's cancel flag to false whether or not the delete
        /// succeeded.
        /// </summary>
        public override void frmDelete()
        {
            try
            {
                MailPresupuestoDA.MailPresupuestoDeleteById(_id);
            }
            catch (Exception MyEx)
            {
                MyLog.getLog().Error("frmMailPresupuesto->frmDelete() error:" + MyEx.Message);
                MessageBox.Show(MyEx.Message, "frmMailPresupuesto->frmDelete()");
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
        /// Chooses exchange rate A when the concept's IdTipoDeCambio is 1 and rate B for any other
        /// value. For example, IdTipoDeCambio 2, or 0, returns TipoDeCambio2.
        /// </summary>
        public static decimal getTipoDeCambio(SeguimientoPresuConceptos prepGastos, SeguimientoPresupuesto presupuesto)
        {
            if (prepGastos.IdTipoDeCambio == 1)
            {
                return presupuesto.TipoDeCambio;
            }
            return presupuesto.TipoDeCambio2;
        }

        /// <summary>
        /// Re-reads the header by _id and copies each field into its control. Lookup values are
        /// shown by fetching the related entity and selecting the combo item whose text equals its
        /// ToString(). FindStringExact returns -1 when nothing matches, which leaves that combo
        /// without a selection. Any exception is logged and shown, and the parent's cancel flag is
        /// reset in every case.
        /// </summary>
        public override void frmLoad()
        {
            try
            {
                // The field is cleared first so a failed read does not leave the previous record
                // in place.
                _MailPresupuesto = null;
                _MailPresupuesto = MailPresupuestoDA.MailPresupuestoSelectById(_id);
                if (_MailPresupuesto != null)
                {
                    txtIdPresupuesto.Text = _MailPresupuesto.IdPresupuesto.ToString();

                    Privenex.DAO.Seguimiento.Entities.Operaciones operacion = SqlFactoryDA.getOperacionesDA().selectById(_MailPresupuesto.IdOperacion);
                    if (operacion != null)
                    {
                        cboIdOperacion.SelectedIndex = cboIdOperacion.FindStringExact(operacion.ToString());
                    }
                    else
                    {
                        operacion = SqlFactoryDA.getOperacionesDA().selectById(-1);
                        cboIdOperacion.SelectedIndex = cboIdOperacion.FindStringExact(operacion.ToString());
                    }

                    txtDespachante.Text = _MailPresupuesto.Despachante;

                    txtCliente.Text = _MailPresupuesto.Cliente;
                    txteMail.Text = _MailPresupuesto.eMail;
                    txtCuit.Text = _MailPresupuesto.Cuit;

                    txtVendedorComprador.Text = _MailPresupuesto.VendedorComprador;
                    txtMercaderia.Text = _MailPresupuesto.Mercaderia;
                    txtDescripcion.Text = _MailPresupuesto.Descripcion;

                    Privenex.DAO.Seguimiento.OrigenDestino orig = OrigenDestinoDA.OrigenDestinoSelectById(_MailPresupuesto.OrigenDestino);
                    cboOrigenDestino.SelectedIndex = cboOrigenDestino.FindStringExact(orig.ToString());

                    Privenex.DAO.Seguimiento.Entities.Aduanas aduana = SqlFactoryDA.getAduanasDA().selectById(_MailPresupuesto.Aduana);
                    cboAduana.SelectedIndex = cboAduana.FindStringExact(aduana.ToString());

                    txtContacto.Text = _MailPresupuesto.Contacto;
                    txtTelefono.Text = _MailPresupuesto.Telefono;

                    Privenex.DAO.Seguimiento.Entities.CondicionVenta condicion = SqlFactoryDA.getCondicionVentaDA().selectById(_MailPresupuesto.IdCondicionVenta);
                    cboIdCondicionVenta.SelectedIndex = cboIdCondicionVenta.FindStringExact(condicion.ToString());

                    txtCostos.Text = _MailPresupuesto.Costos.ToString();
                    // Each currency id is nullable and is looked up only when present. A missing
                    // currency leaves the combo unselected.
                    if (_MailPresupuesto.IdDivisasCostos != null)
                    {
                        Privenex.DAO.Seguimiento.Entities.Divisas divisa = SqlFactoryDA.getDivisasDA().selectById(_MailPresupuesto.IdDivisasCostos);
                        if (divisa != null)
                        {
                            cboIdDivisasCostos.SelectedIndex = cboIdDivisasCostos.FindStringExact(divisa.ToString());
                        }
                    }

                    txtPaseDolarCostos.Text = _MailPresupuesto.PaseDolarCostos.ToString();

                    txtSeguro.Text = _MailPresupuesto.Seguro.ToString();

                    if (_MailPresupuesto.IdDivisasSeguro != null)
                    {
                        Privenex.DAO.Seguimiento.Entities.Divisas divisa = SqlFactoryDA.getDivisasDA().selectById(_MailPresupuesto.IdDivisasSeguro);
                        if (divisa != null)
                        {
                            cboIdDivisasSeguro.SelectedIndex = cboIdDivisasSeguro.FindStringExact(divisa.ToString());
                        }
                    }
                    txtPaseDolarSeguro.Text = _MailPresupuesto.PaseDolarSeguro.ToString();

                    txtFlete.Text = _MailPresupuesto.Flete.ToString();
                    
                    if (_MailPresupuesto.IdDivisaFlete != null)
                    {
                        Privenex.DAO.Seguimiento.Entities.Divisas divisa = SqlFactoryDA.getDivisasDA().selectById(_MailPresupuesto.IdDivisaFlete);
                        if (divisa != null)
                        {
                            cboIdDivisaFlete.SelectedIndex = cboIdDivisaFlete.FindStringExact(divisa.ToString());
                        }
                    }

                    // The establishment is located by its code rather than by id, taking the first
                    // match the DA returns.
                    Privenex.DAO.Seguimiento.Entities.Establecimientos est = SqlFactoryDA.getEstablecimientosDA().selectFirstByCodigo(_MailPresupuesto.CodigoEstablecimiento);
                    if (est != null)
                    {
                        cboEstablecimientos.SelectedIndex = cboEstablecimientos.FindStringExact(est.ToString());
                    }

                    Privenex.DAO.Seguimiento.Entities.Servicios ser = SqlFactoryDA.getServiciosDA().selectById(_MailPresupuesto.IdServicio);
                    if (ser != null)
                    {
                        cboServicios.SelectedIndex = cboServicios.FindStringExact(ser.ToString());
                    }

                    txtPaseDolarFlete.Text = _MailPresupuesto.PaseDolarFlete.ToString();

                    txtBaseImponible.Text = _MailPresupuesto.BaseImponible.ToString();

                    txtBaseIva.Text = _MailPresupuesto.BaseIva.ToString();

                    txtAjusteIncluir.Text = _MailPresupuesto.AjusteIncluir.ToString();
                    
                    txtAjusteDeducir.Text = _MailPresupuesto.AjusteDeducir.ToString();

                    Privenex.DAO.Seguimiento.Vias vias = ViasDA.ViasSelectById(_MailPresupuesto.Via);
                    cboVia.SelectedIndex = cboVia.FindStringExact(vias.ToString());

                    // Selected by the stored text itself, because this field is kept as a string
                    // and not as an id.
                    cboMedioTransporte.SelectedIndex = cboMedioTransporte.FindStringExact(_MailPresupuesto.MedioTransporte);

                    // DateTimePicker throws when the value falls outside its MinDate/MaxDate
                    // range. The catch below logs and shows that error.
                    dtpFechaArribo.Value = _MailPresupuesto.FechaArribo;

                    txtGiro.Text = _MailPresupuesto.Giro;

                    txtTipoDeCambio.Text = _MailPresupuesto.TipoDeCambio.ToString();
                    txtTipoDeCambio2.Text = _MailPresupuesto.TipoDeCambio2.ToString();
                }
                else
                {
                    // No stored record for this id, so the form switches to insert mode.
                    _modo = CRUD.insert;
                }
            }
            catch (Exception MyEx)
            {
                MyLog.getLog().Error("frmMailPresupuesto->frmLoad() error:" + MyEx.Message);
                MessageBox.Show(MyEx.Message, "frmMailPresupuesto->frmLoad()");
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
        /// Adds the entity objects themselves as combo items. The combo displays their ToString(),
        /// and frmLoad matches against that same text. A DA call that returns null leaves its combo
        /// empty.
        /// </summary>
        private void LoadCombos()
        {
            #region Operaciones
            List<Privenex.DAO.Seguimiento.Entities.Operaciones> ls = SqlFactoryDA.getOperacionesDA().selectAll();
            if (ls != null)
            {
                foreach (Privenex.DAO.Seguimiento.Entities.Operaciones operacion in ls)
                    cboIdOperacion.Items.Add(operacion);
            }
            #endregion

            #region Origen/Destino
            List<Privenex.DAO.Seguimiento.OrigenDestino> lsod = OrigenDestinoDA.SelectAll();
            if (lsod != null)
            {
                foreach (Privenex.DAO.Seguimiento.OrigenDestino origendestino in lsod)
                    cboOrigenDestino.Items.Add(origendestino);
            }
            #endregion

            #region Aduanas
            List<Privenex.DAO.Seguimiento.Entities.Aduanas> LsAduana = SqlFactoryDA.getAduanasDA().selectAll();
            if (LsAduana != null)
            {
                foreach (Privenex.DAO.Seguimiento.Entities.Aduanas aduanas in LsAduana)
                    cboAduana.Items.Add(aduanas);
            }
            #endregion

            #region Condicion Venta
            List<Privenex.DAO.Seguimiento.Entities.CondicionVenta> lscondicionventa = SqlFactoryDA.getCondicionVentaDA().selectAll();
            if (lscondicionventa != null)
            {
                foreach (Privenex.DAO.Seguimiento.Entities.CondicionVenta condicion in lscondicionventa)
                    cboIdCondicionVenta.Items.Add(condicion);
            }
            #endregion

            #region Divisas
            // One currency list fills the costs, insurance and freight combos, so all three offer
            // the same choices.
            List<Privenex.DAO.Seguimiento.Entities.Divisas> lsdivisa = SqlFactoryDA.getDivisasDA().selectAll();
            if (lsdivisa != null)
            {
                foreach (Privenex.DAO.Seguimiento.Entities.Divisas divisa in lsdivisa)
                    cboIdDivisasCostos.Items.Add(divisa);
            }
            if (lsdivisa != null)
            {
                foreach (Privenex.DAO.Seguimiento.Entities.Divisas divisa in lsdivisa)
                    cboIdDivisasSeguro.Items.Add(divisa);
            }
            if (lsdivisa != null)
            {
                foreach (Privenex.DAO.Seguimiento.Entities.Divisas divisa in lsdivisa)
                    cboIdDivisaFlete.Items.Add(divisa);
            }
            #endregion

            #region Vias
            List<Privenex.DAO.Seguimiento.Vias> LsVias = Privenex.DAO.Seguimiento.ViasDA.SelectAll();
            if (LsVias != null)
            {
                foreach (Privenex.DAO.Seguimiento.Vias vias in LsVias)
                    cboVia.Items.Add(vias);
            }
            #endregion

            #region Establecimientos
            List<Privenex.DAO.Seguimiento.Entities.Establecimientos> lest = SqlFactoryDA.getEstablecimientosDA().selectAll();
            if (lest != null)
            {
                foreach (Privenex.DAO.Seguimiento.Entities.Establecimientos establecimientos in lest)
                    cboEstablecimientos.Items.Add(establecimientos);
            }
            #endregion

            #region Servicios
            List<Privenex.DAO.Seguimiento.Entities.Servicios> lsser = SqlFactoryDA.getServiciosDA().selectAll();
            if (lsser != null)
            {
                foreach (Privenex.DAO.Seguimiento.Entities.Servicios ser in lsser)
                    cboServicios.Items.Add(ser);
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds the concept grid from scratch on each call. Rows are filled by hand rather than
        /// through a DataSource, so cells are addressed by column position, and the j sequence
        /// below must follow the order in which the columns are added. Each row's Tag holds the
        /// concept Id so getTagFromSelectedRow can return it.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<MailPresupuestoConceptos> _listMailPresupuestoConceptos)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn colConceptos = new DataGridViewTextBoxColumn();
            colConceptos.DataPropertyName = "Conceptos";
            colConceptos.HeaderText = "Conceptos";
            dgv.Columns.Add(colConceptos);
            colConceptos.Width = 150;

            DataGridViewTextBoxColumn colNetoP = new DataGridViewTextBoxColumn();
            colNetoP.DataPropertyName = "Neto Pesos";
            colNetoP.HeaderText = "Neto Pesos";
            dgv.Columns.Add(colNetoP);
            colNetoP.Width = 100;

            DataGridViewTextBoxColumn colIvaP = new DataGridViewTextBoxColumn();
            colIvaP.DataPropertyName = "Iva Pesos";
            colIvaP.HeaderText = "Iva Pesos";
            dgv.Columns.Add(colIvaP);
            colIvaP.Width = 100;

            DataGridViewTextBoxColumn colTotalP = new DataGridViewTextBoxColumn();
            colTotalP.DataPropertyName = "Total Pesos";
            colTotalP.HeaderText = "Total Pesos";
            dgv.Columns.Add(colTotalP);
            colTotalP.Width = 100;

            DataGridViewTextBoxColumn colNetoD = new DataGridViewTextBoxColumn();
            colNetoD.DataPropertyName = "Neto Dol.";
            colNetoD.HeaderText = "Neto Dol.";
            dgv.Columns.Add(colNetoD);
            colNetoD.Width = 100;

            DataGridViewTextBoxColumn colIvaD = new DataGridViewTextBoxColumn();
            colIvaD.DataPropertyName = "Iva Dol.";
            colIvaD.HeaderText = "Iva Dol.";
            dgv.Columns.Add(colIvaD);
            colIvaD.Width = 100;

            DataGridViewTextBoxColumn colTotalD = new DataGridViewTextBoxColumn();
            colTotalD.DataPropertyName = "Total Dol.";
            colTotalD.HeaderText = "Total Dol.";
            dgv.Columns.Add(colTotalD);
            colTotalD.Width = 100;

            DataGridViewTextBoxColumn colTipocambio = new DataGridViewTextBoxColumn();
            colTipocambio.DataPropertyName = "T. Cambio";
            colTipocambio.HeaderText = "T. Cambio";
            dgv.Columns.Add(colTipocambio);
            colTipocambio.Width = 50;


            // Rows.Add appends to the end, so after each add the new row is at index i, which is
            // why i advances once per item.
            int i = 0;
            if (_listMailPresupuestoConceptos != null)
            {
                foreach (MailPresupuestoConceptos conceptos in _listMailPresupuestoConceptos)
                {
                    dgv.Rows.Add();
                    dgv.Rows[i].Tag = conceptos.Id;

                    int j = 0;
                    dgv[j++, i].Value = conceptos.Conceptos;
                    dgv[j++, i].Value = conceptos.ValorNetoP;
                    dgv[j++, i].Value = conceptos.ValorIvaP;
                    dgv[j++, i].Value = conceptos.ValorP;
                    dgv[j++, i].Value = conceptos.ValorNetoD;
                    dgv[j++, i].Value = conceptos.ValorIvaD;
                    dgv[j++, i].Value = conceptos.ValorD;
                    // Shows which of the two rates the concept uses. For example, IdTipoDeCambio 1
                    // displays "A" and 2 displays "B", matching the getTipoDeCambio choice and the
                    // "Tipo Cambio A/B" labels.
                    dgv[j++, i].Value = (conceptos.IdTipoDeCambio == 1 ? "A" : "B");

                    i++;
                }
            }

            // Keeps the totals labels in step whenever the concept grid is redrawn.
            setTotalesLabels();
        }

        /// <summary>
        /// Same rebuild-and-fill pattern for liquidation rows. Column positions must match the j
        /// order, and each Tag carries the liquidation Id.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<MailPresupuestoLiquidacion> _listMailPresupuestoLiquidacion)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn colCodigo = new DataGridViewTextBoxColumn();
            colCodigo.DataPropertyName = "Codigo";
            colCodigo.HeaderText = "Codigo";
            dgv.Columns.Add(colCodigo);
            colCodigo.Width = 150;

            DataGridViewTextBoxColumn colDescripcion = new DataGridViewTextBoxColumn();
            colDescripcion.DataPropertyName = "Descripcion";
            colDescripcion.HeaderText = "Descripcion";
            dgv.Columns.Add(colDescripcion);
            colDescripcion.Width = 100;

            DataGridViewTextBoxColumn colTipo = new DataGridViewTextBoxColumn();
            colTipo.DataPropertyName = "Tipo";
            colTipo.HeaderText = "Tipo";
            dgv.Columns.Add(colTipo);
            colTipo.Width = 100;

            DataGridViewTextBoxColumn colImporte = new DataGridViewTextBoxColumn();
            colImporte.DataPropertyName = "Pesos";
            colImporte.HeaderText = "Pesos";
            dgv.Columns.Add(colImporte);
            colImporte.Width = 100;

            int i = 0;
            if (_listMailPresupuestoLiquidacion != null)
            {
                foreach (MailPresupuestoLiquidacion liquidacion in _listMailPresupuestoLiquidacion)
                {
                    dgv.Rows.Add();
                    dgv.Rows[i].Tag = liquidacion.Id;

                    int j = 0;
                    dgv[j++, i].Value = liquidacion.Codigo;
                    dgv[j++, i].Value = liquidacion.Descripcion;

                    // Issues one lookup per row to turn the type id into its description. An
                    // unknown id produces an empty cell, so the Pesos value still lands in the
                    // fourth column.
                    Privenex.DAO.Seguimiento.Entities.TipoLiquidacion tl = SqlFactoryDA.getTipoLiquidacionDA().selectById(liquidacion.TipoLiquidacion);
                    if (tl != null)
                    {
                        dgv[j++, i].Value = tl.Descripcion;
                    }
                    else
                    {
                        dgv[j++, i].Value = "";
                    }
                    dgv[j++, i].Value = liquidacion.Value;

                    i++;
                }
            }
        }

        /// <summary>
        /// Same rebuild-and-fill pattern with two columns. Each reference's Id is stored in its row
        /// Tag.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<MailPresupuestoReferencia> _listMailPresupuestoReferencia)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn colReferencia = new DataGridViewTextBoxColumn();
            colReferencia.DataPropertyName = "Referencia";
            colReferencia.HeaderText = "Referencia";
            dgv.Columns.Add(colReferencia);
            colReferencia.Width = 225;

            DataGridViewTextBoxColumn colDescripcion = new DataGridViewTextBoxColumn();
            colDescripcion.DataPropertyName = "Descripcion";
            colDescripcion.HeaderText = "Descripcion";
            dgv.Columns.Add(colDescripcion);
            colDescripcion.Width = 125;        

            int i = 0;
            if (_listMailPresupuestoReferencia != null)
            {
                foreach (MailPresupuestoReferencia referencia in _listMailPresupuestoReferencia)
                {
                    dgv.Rows.Add();
                    dgv.Rows[i].Tag = referencia.Id;

                    int j = 0;
                    dgv[j++, i].Value = referencia.Referencia;
                    dgv[j++, i].Value = referencia.Descripcion;
                    
                    i++;
                }
            }
        }

        /// <summary>
        /// Returns the record Id stored in the Tag of the current cell's row, or -1 when the grid
        /// has no rows.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell celda = dgv.CurrentCell;
                return Convert.ToInt32(dgv.Rows[celda.RowIndex].Tag);
            }
            return -1;
        }


        /// <summary>
        /// Runs the insert action and closes the form right after it, whatever the action did.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            Close();
        }
        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        /// <summary>
        /// Runs the update action and then closes the form.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        /// <summary>
        /// Deletes the record, then closes the form. The close happens even when frmDelete reported
        /// an error.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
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
        /// Must run before the form is shown, since the Load handler and frmLoad read _id and
        /// _modo. The id is taken from the parent at this moment, so later changes in the parent
        /// are not seen.
        /// </summary>
        public void setFormParent(ICRUD f, Privenex.Util.Crud.CRUD modo)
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

        /// <summary>
        /// Returns _index, the value given to setIndex, not the loaded record id in _id.
        /// </summary>
        public int getID()
        {
            return _index;
        }

        /// <summary>
        /// Returns the second index field, which stays at its initial value of -1 unless something
        /// in the class changes it.
        /// </summary>
        public int getID2()
        {
            return _index2;
        }

        /// <summary>
        /// Only repaints the grid. Selection and data are left unchanged.
        /// </summary>
        private void dgvMailPresupuestoConceptos_Click(object sender, EventArgs e)
        {
            dgvPresupuestoConceptos.Refresh();
        }

        private void dgvMailPresupuestoLiquidacion_Click(object sender, EventArgs e)
        {
            dgvPresupuestoLiquidacion.Refresh();
        }

        private void dgvMailPresupuestoReferencia_Click(object sender, EventArgs e)
        {
            dgvPresupuestoReferencias.Refresh();
        }

        /// <summary>
        /// Total pesos combines concepts and liquidations using both exchange rates of the header.
        /// The dollar subtotal uses both lists, while the pesos subtotal uses concepts only.
        /// Nothing is updated until the header has been loaded.
        /// </summary>
        private void setTotalesLabels()
        {
            if (_MailPresupuesto != null)
            {
                lblTotalPesos.Text = Privenex.BO.Seguimiento.PresupuestoBO.GetTotalPesos(_mailpresupuestoconceptos, _mailpresupuestoliquidacion, _MailPresupuesto.TipoDeCambio, _MailPresupuesto.TipoDeCambio2).ToString();
                lblSubTotalDolares.Text = Privenex.BO.Seguimiento.PresupuestoBO.GetSubTotalDolar(_mailpresupuestoconceptos, _mailpresupuestoliquidacion).ToString();
                lblSubTotalPesos.Text = Privenex.BO.Seguimiento.PresupuestoBO.GetSubTotalPesos(_mailpresupuestoconceptos).ToString();
            }
        }

        /// <summary>
        /// Closes without saving, reading or deleting anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
