/*
 * Edits one quote record and its three child lists: concept lines, settlement lines and
 * references, each shown in its own grid. On load, the CRUD mode in _modo picks the path. INSERT
 * selects defaults, calls frmInsert right away and keeps its result in _id. LOAD and UPDATE call
 * frmLoad. The entity _SeguimientoPresupuesto and the three lists are shared state: each grid
 * refill reads them to recompute the total labels. The Validating handlers only set or clear
 * errorProvider1 messages, and frmValidate runs them all in one pass. frmClose drops the lists,
 * resets _id to -1 and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Privenex.DAO.Seguimiento;
using Privenex.Util;
using Validation = TalsaNia.Dao.Helper.HelperValidation;
using System.Windows;
using Privenex.BO.Seguimiento;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento.DA;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using Privenex.BO;
using Privenex.AgentesRoles.BO;

using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.SqlTypes;


namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmPresupuesto : MyForm, ICRUD, IParameters
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set to true by frmClose just before Close() is called.
        /// </summary>
        private bool salir = false;
        /// <summary>
        /// Taken from the "isAplicacionSeguimiento" parameter on load. When true, the service,
        /// operation and sub-regime controls are hidden, frmValidate skips the service, operation,
        /// transport and via combos, and the INSERT path calls importarDatosZaltano after
        /// frmInsert.
        /// </summary>
        private bool isAplicacionSeguimiento = false;
        #region Mis Codigos
        /// <summary>
        /// The quote entity. While it is null, setTotalesLabels leaves the labels untouched.
        /// PresupuestoClose reads its Estado to decide whether a discarded new quote must be
        /// deleted.
        /// </summary>
        SeguimientoPresupuesto _SeguimientoPresupuesto = null;

        AgenteBO _AgenteBO = null;
        /// <summary>
        /// These three lists back both the grids and the totals; frmClose sets all three to null.
        /// </summary>
        List<SeguimientoPresuConceptos> _presupuestoconceptos = null;
        List<SeguimientoPresuLiquidacion> _presupuestoliquidacion = null;
        List<SeguimientoPresuReferencias> _presupuestoreferencias = null;

        #endregion 

        public frmPresupuesto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Removes one toolbar button per mode: INSERT and LOAD lose Delete, UPDATE loses Insert,
        /// DELETE loses Update. Any other mode keeps every button.
        /// </summary>
        protected override void enableToolbar(ToolStrip toolStripBar)
        {
            switch (_modo)
            {
                case CRUD.INSERT:
                    RemoveItemToolBar(eToolBar.BtnDelete);
                    break;
                case CRUD.LOAD:
                    RemoveItemToolBar(eToolBar.BtnDelete);
                    break;
                case CRUD.UPDATE:
                    RemoveItemToolBar(eToolBar.BtnInsert);
                    break;
                case CRUD.DELETE:
                    RemoveItemToolBar(eToolBar.BtnUpdate);
                    break;
            }
        }
      
        #region Eventos
        /// <summary>
        /// The parameter check runs before the mode switch, so the INSERT branch already knows
        /// whether to import. setToolbar and LoadCombos run first so that defaults chosen later by
        /// index find filled combos.
        /// </summary>
        private void frmPresupuesto_Load(object sender, EventArgs e)
        {
            setToolbar();
            LoadCombos();
            
            HelperVistas.SetFocus(Controls);
            HelperVistas.SetEnterEventAllControl(this.Controls);

            HelperVistas.AddControl(dgvPresupuestoReferencias);
            HelperVistas.AddControl(dgvPresupuestoLiquidacion);
            HelperVistas.AddControl(dgvPresupuestoConceptos);
            
            setTitulo();

            //Seteo de labels de Descripcion.
            this.lblOrigenDestinoDescripcion.Text = "";
            this.lblAduanaDescripcion.Text = "";
            this.lblDivisasCostosDescripcion.Text = "";
            this.lblDivisasFleteDescripcion.Text = "";
            this.lblDivisasSeguroDescripcion.Text = "";
            this.lblCondicionVentaDescripcion.Text = "";
            
            // With no parameters, or without the key, the flag stays false. If the stored object
            // is not a bool, the cast throws.
            if (_param != null)
                if (_param.exists("isAplicacionSeguimiento"))
                {
                    isAplicacionSeguimiento = (bool)_param.getObject("isAplicacionSeguimiento");
                    if (isAplicacionSeguimiento)
                    {
                        this.cboServicios.Visible = false;
                        this.cboIdOperacion.Visible = false;
                        this.cboSubRegimen.Visible = false;
                        this.lblServicios.Visible = false;
                        this.lblIdOperacion.Visible = false;
                        this.lblSubRegimen.Visible = false;

                    }
                    

                }


            // DELETE has no branch here, so nothing is loaded or inserted and loaded stays false.
            switch (_modo)
            {
                case CRUD.INSERT:
                    // Order matters: the group is chosen and defaults are set before frmInsert
                    // runs, so the insert sees them. Only then is loaded set and the optional
                    // import run.
                    FormUtil.selectGrupo();
                    frmLoadDefault();
                    _id = frmInsert();
                    loaded = true;



                    if (isAplicacionSeguimiento)
                        importarDatosZaltano();
                    break;
                case CRUD.LOAD:
                    frmLoad();
                    loaded = true;
                    break;
                case CRUD.UPDATE:
                    frmLoad();
                    loaded = true;
                    break;
            }
        }

     
        /// <summary>
        /// A combo is pre-selected only when its table holds exactly one row. Index 0 is used
        /// because LoadCombos filled the combo from the same selectAll query. For example, one
        /// establishment gives SelectedIndex 0, while two leave the choice to the user.
        /// </summary>
        public void frmLoadDefault()
        {
            List<Establecimientos> establecimientos = SqlFactoryDA.getEstablecimientosDA().selectAll();
            if (establecimientos.Count == 1)
                this.cboEstablecimientos.SelectedIndex = 0;

            List<Servicios> servicios = SqlFactoryDA.getServiciosDA().selectAll();
            if (servicios.Count == 1)
            this.cboServicios.SelectedIndex = 0;

            // Uses local time formatted with the current culture; the label shows the value and
            // nothing else reads it.
            lblFechaCreacion.Text = DateTime.Now.ToString();


        }

        /// <summary>
        /// Builds the keyboard hint: it always starts with "[ESC] Salir " and appends the shortcuts
        /// for the current mode. The window title is set in the same switch.
        /// </summary>
        private void setTitulo()
        {
            string texto = "";

            texto = "[ESC] Salir ";

            switch (_modo)
            {
                case CRUD.DELETE:
                    texto += "- [F10] Crear Carpeta - [F11] Guardar Cambios y Salir";
                    this.Text = "Modificando la Presupuesto Seleccionado.";
                    break;

                case CRUD.INSERT:
                    texto += "- [F10] Crear Carpeta - [F11] Agregar y Salir";
                    this.Text = "Nuevo Presupuesto.";
                    break;

                case CRUD.LOAD:
                    texto += "- [F10] Crear Carpeta - [F11] Guardar Cambios y Salir";
                    this.Text = "Modificando Presupuesto.";
                    break;

                case CRUD.UPDATE:
                    texto += "- [DEL] Borrar y Salir";
                    this.Text = "Borrar Presupuesto Seleccionado.";
                    break;
            }
            lblShort.Text = texto;

        }

        /// <summary>
        /// Clears the child lists and resets _id to -1 before Close(), so a later read of the
        /// form's state finds no record.
        /// </summary>
        public override void frmClose()
        {
            _presupuestoconceptos = null;
            _presupuestoliquidacion = null;
            _presupuestoreferencias = null;

            _id = -1;
            salir = true;
            Close();
        }
        
        /// <summary>
        /// Inserts and then closes in one step, with no confirmation.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            frmClose();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmSalirUpdate();
        }

        /// <summary>
        /// Deletes the record and closes without asking.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            frmClose();
        }

        private void btnAgregarPresupuestoConceptos_Click(object sender, EventArgs e)
        {
            AgregarPresupuestoConceptos();
        }

        /// <summary>
        /// Each mode is checked in its own if. In INSERT, "Yes" saves through frmSalirUpdate, and
        /// "No" deletes the row created at load (only while Estado is still -1) and then closes. In
        /// LOAD, "Yes" saves and "No" closes without saving. In UPDATE, the form closes with no
        /// prompt.
        /// </summary>
        private void PresupuestoClose()
        {
            DialogResult resultado;
            if (_modo == CRUD.INSERT)
            {
                resultado = MessageBox.Show("" +
                    "Esta por salir de la creación de un presupuesto." +
                    "\n Desea Guardar el Presupuesto Presione  \"Si\" para descartar Presione \"No\""
               , "Nuevo Presupuesto.", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                if (resultado == DialogResult.Yes)
                {
                    frmSalirUpdate();
                }
                else
                {
                    // A quote never saved (still state -1) is only the row inserted at load.
                    if (_SeguimientoPresupuesto != null && _SeguimientoPresupuesto.Estado == -1)
                    {
                        frmDelete();
                    }
                    frmClose();
                }
            }

            if (_modo == CRUD.LOAD)
            {
                resultado = MessageBox.Show("" +
                    "Esta por salir de la modificación de un presupuesto." +
                    "\n Desea Guardar los cambios Presione \"Si\" para descartar Presione \"No\""
               , "Nuevo Presupuesto.", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                if (resultado == DialogResult.Yes)
                {
                    frmSalirUpdate();
                }
                else
                {
                    frmClose();
                }
            }
            if (_modo == CRUD.UPDATE)
            {
                frmClose();
            }
        }

        /// <summary>
        /// In UPDATE mode the whole record is deleted and the form closed. Then whichever grid has
        /// focus has its selected row removed. For example, with the settlement grid focused, only
        /// EliminarPresupuestoLiquidacion runs.
        /// </summary>
        private void PresupuestoDelete()
        {

            if (_modo == CRUD.UPDATE)
            {
                frmDelete();
                frmClose();
            }

            if (dgvPresupuestoReferencias.Focused)
            {
                PresupuestoReferenciasEliminar();
            }
            if (dgvPresupuestoLiquidacion.Focused)
            {
                EliminarPresupuestoLiquidacion();
            }
            if (dgvPresupuestoConceptos.Focused)
            {
                PresupuestoConceptosBorrar();
            }
        }

        private void btnModificarPresupuestoConceptos_Click(object sender, EventArgs e)
        {
            PresupuestoConceptosEdit();
        }

        private void btnEliminarPresupuestoConceptos_Click(object sender, EventArgs e)
        {
            PresupuestoConceptosBorrar();
        }

        private void btnAgregarPresupuestoLiquidacion_Click(object sender, EventArgs e)
        {
            AgregarPresupuestoLiquidacion();
        }

        private void btnModificarPresupuestoLiquidacion_Click(object sender, EventArgs e)
        {
            ModificarPresupuestoLiquidacion();
        }

        private void btnEliminarPresupuestoLiquidacion_Click(object sender, EventArgs e)
        {
            EliminarPresupuestoLiquidacion();
        }

        private void btnAgregarPresupuestoReferencias_Click(object sender, EventArgs e)
        {
            AgregarPresupuestoReferencias();
        }

        private void btnModificarPresupuestoReferencias_Click(object sender, EventArgs e)
        {
            PresupuestoReferenciasEdit();
        }

        private void btnEliminarPresupuestoReferencias_Click(object sender, EventArgs e)
        {
            PresupuestoReferenciasEliminar();
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            frmSendMail();
        }

        private void btnAbrirCarpeta_Click(object sender, EventArgs e)
        {
            frmOpenFolder();
        }

        private void frmPresupuesto_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmClose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            frmClose();
        }
        #endregion

        #region Metodos Llenado de Grillas

        /// <summary>
        /// Carga los combobox del formulario con los datos Correspondientes
        /// </summary>
        private void LoadCombos()
        {
            // Each list is null-checked before use. Items are added as entity objects, so
            // SelectedItem gives back the entity and not just text.
            List<Vias> vias = ViasDA.SelectAll();
            if (vias != null)
                foreach (Vias v in vias)
                    cboVia.Items.Add(v);

            List<Establecimientos> establecimientos = SqlFactoryDA.getEstablecimientosDA().selectAll();
            if (establecimientos != null)
                foreach (Establecimientos e in establecimientos)
                    cboEstablecimientos.Items.Add(e);

            List<Servicios> servicios = SqlFactoryDA.getServiciosDA().selectAll();
            if (servicios != null)
                foreach (Privenex.DAO.Seguimiento.Entities.Servicios s in servicios)
                    cboServicios.Items.Add(s);

            
        }

        /// <summary>
        /// All three totals come from PresupuestoBO. The peso total uses concepts, settlements and
        /// both exchange rates; the dollar subtotal uses concepts and settlements; the peso
        /// subtotal uses concepts only.
        /// </summary>
        void setTotalesLabels()
        {
            if (_SeguimientoPresupuesto != null)
            {
                this.lblTotalPesos.Text = PresupuestoBO.GetTotalPesos(_presupuestoconceptos, _presupuestoliquidacion, _SeguimientoPresupuesto.TipoDeCambio, _SeguimientoPresupuesto.TipoDeCambio2).ToString();
                this.lblSubTotalDolares.Text = PresupuestoBO.GetSubTotalDolar(_presupuestoconceptos, _presupuestoliquidacion).ToString();
                this.lblSubTotalPesos.Text = PresupuestoBO.GetSubTotalPesos(_presupuestoconceptos).ToString();
            }
        }


        /// <summary>
        /// Rebuilds the concept grid from scratch: eight columns, then one row per concept. Each
        /// row's Tag holds the concept Id, which getTagFromSelectedRow reads back for edit and
        /// delete.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<SeguimientoPresuConceptos> _listPresupuestoConceptos)
        {
            // Clearing both rows and columns stops repeated refills from stacking duplicate
            // columns. Blocking user add and delete keeps rows in step with the list.
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn Columna1 = new DataGridViewTextBoxColumn();
            Columna1.DataPropertyName = "Conceptos";
            Columna1.HeaderText = "Conceptos";
            dgv.Columns.Add(Columna1);
            Columna1.Width = 150;
            
            DataGridViewTextBoxColumn Columna2 = new DataGridViewTextBoxColumn();
            Columna2.DataPropertyName = "Neto Pesos";
            Columna2.HeaderText = "Neto Pesos";
            dgv.Columns.Add(Columna2);
            Columna2.Width = 100;

            DataGridViewTextBoxColumn Columna3 = new DataGridViewTextBoxColumn();
            Columna3.DataPropertyName = "Iva Pesos";
            Columna3.HeaderText = "Iva Pesos";
            dgv.Columns.Add(Columna3);
            Columna3.Width = 100;
            
            DataGridViewTextBoxColumn Columna4 = new DataGridViewTextBoxColumn();
            Columna4.DataPropertyName = "Total Pesos";
            Columna4.HeaderText = "Total Pesos";
            dgv.Columns.Add(Columna4);
            Columna4.Width = 100;

            DataGridViewTextBoxColumn Columna5 = new DataGridViewTextBoxColumn();
            Columna5.DataPropertyName = "Neto Dol.";
            Columna5.HeaderText = "Neto Dol.";
            dgv.Columns.Add(Columna5);
            Columna5.Width = 100;

            DataGridViewTextBoxColumn Columna6 = new DataGridViewTextBoxColumn();
            Columna6.DataPropertyName = "Iva Dol.";
            Columna6.HeaderText = "Iva Dol.";
            dgv.Columns.Add(Columna6);
            Columna6.Width = 100;

            DataGridViewTextBoxColumn Columna7 = new DataGridViewTextBoxColumn();
            Columna7.DataPropertyName = "Total Dol.";
            Columna7.HeaderText = "Total Dol.";
            dgv.Columns.Add(Columna7);
            Columna7.Width = 100;

            DataGridViewTextBoxColumn Columna8 = new DataGridViewTextBoxColumn();
            Columna8.DataPropertyName = "T. Cambio";
            Columna8.HeaderText = "T. Cambio";
            dgv.Columns.Add(Columna8);
            Columna8.Width = 50;

            // cont is the index of the row just added. This holds because the grid was emptied
            // above, so rows follow the list order from 0.
            int cont = 0;
            if (_listPresupuestoConceptos != null)
                foreach (SeguimientoPresuConceptos presuconceptos in _listPresupuestoConceptos)
                {
                    dgv.Rows.Add();
                    dgv.Rows[cont].Tag = presuconceptos.Id;

                    int i = 0;

                    dgv[i++, cont].Value = presuconceptos.Conceptos;
                    dgv[i++, cont].Value = presuconceptos.ValorNetoP;
                    dgv[i++, cont].Value = presuconceptos.ValorIvaP;
                    dgv[i++, cont].Value = presuconceptos.ValorP;                    
                    dgv[i++, cont].Value = presuconceptos.ValorNetoD;
                    dgv[i++, cont].Value = presuconceptos.ValorIvaD;
                    dgv[i++, cont].Value = presuconceptos.ValorD;
                    // Only IdTipoDeCambio 1 shows "A"; any other value, such as 2, shows "B".
                    dgv[i++, cont].Value = presuconceptos.IdTipoDeCambio == 1 ? "A" : "B";

                    cont++;
                }
            // Totals are refreshed after every fill, so labels follow the current lists.
            setTotalesLabels();
            
        }

        
        /// <summary>
        /// Rebuilds the settlement grid with four columns. The Tipo column is not copied as-is: it
        /// is looked up by code, or defaulted when missing.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<SeguimientoPresuLiquidacion> _listPresupuestoLiquidacion)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;




            DataGridViewTextBoxColumn Columna1 = new DataGridViewTextBoxColumn();
            Columna1.DataPropertyName = "Codigo";
            Columna1.HeaderText = "Codigo";
            dgv.Columns.Add(Columna1);
            Columna1.Width = 50;

            DataGridViewTextBoxColumn Columna2 = new DataGridViewTextBoxColumn();
            Columna2.DataPropertyName = "Descripcion";
            Columna2.HeaderText = "Descripcion";
            dgv.Columns.Add(Columna2);
            Columna2.Width = 150;

            DataGridViewTextBoxColumn Columna3 = new DataGridViewTextBoxColumn();
            Columna3.DataPropertyName = "Tipo";
            Columna3.HeaderText = "Tipo";
            dgv.Columns.Add(Columna3);
            Columna3.Width = 50;

            DataGridViewTextBoxColumn Columna4 = new DataGridViewTextBoxColumn();
            Columna4.DataPropertyName = "Dolares";
            Columna4.HeaderText = "Dolares";
            dgv.Columns.Add(Columna4);
            Columna4.Width = 100;

            int cont = 0;
            if (_listPresupuestoLiquidacion != null)
                foreach (SeguimientoPresuLiquidacion presuldet in _listPresupuestoLiquidacion)
                {
                    dgv.Rows.Add();
                    dgv.Rows[cont].Tag = presuldet.Id;

                    int i = 0;

                    dgv[i++, cont].Value = presuldet.Codigo;
                    dgv[i++, cont].Value = presuldet.Descripcion;
                    if (presuldet.TipoLiquidacion != null)
                    {                        
                        
                        // One lookup per row. An unknown code leaves the Tipo cell blank.
                        var descripcionTipoLiquidacion = SqlFactoryDA.getTipoLiquidacionDA().selectById(presuldet.TipoLiquidacion);
                        
                        if (descripcionTipoLiquidacion != null) {
                         dgv[i++, cont].Value = descripcionTipoLiquidacion.Descripcion;
                        }
                        else {
                         dgv[i++, cont].Value = "";   
                            }
                    }
                    else {
                        // A row with no type is set to "P" and written to the database during
                        // display, so filling the grid can change stored data.
                        presuldet.TipoLiquidacion = "P";

                        SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionUpDate(presuldet);

                        dgv[i++, cont].Value = "P";
                    }

                    
                    // The amount goes in the fourth column, after i has moved past Tipo in either
                    // branch.
                    dgv[i++, cont].Value = presuldet.Value;

                    cont++;
                }
            setTotalesLabels();
            
        }

        
        /// <summary>
        /// Rebuilds the reference grid with two columns and the reference Id in each row Tag.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<SeguimientoPresuReferencias> _listPresupuestoReferencias)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            
            DataGridViewTextBoxColumn Columna1 = new DataGridViewTextBoxColumn();
            Columna1.DataPropertyName = "Referencia";
            Columna1.HeaderText = "Referencia";
            dgv.Columns.Add(Columna1);
            Columna1.Width = 225;

            DataGridViewTextBoxColumn Columna2 = new DataGridViewTextBoxColumn();
            Columna2.DataPropertyName = "Descripcion";
            Columna2.HeaderText = "Descripcion";
            dgv.Columns.Add(Columna2);
            Columna2.Width = 125;

            int cont = 0;
            if (_listPresupuestoReferencias != null)
                foreach (SeguimientoPresuReferencias presuReferencias in _listPresupuestoReferencias)
                {
                    dgv.Rows.Add();
                    dgv.Rows[cont].Tag = presuReferencias.Id;

                    int i = 0;

                    dgv[i++, cont].Value = presuReferencias.Referencia;
                    dgv[i++, cont].Value = presuReferencias.Descripcion;

                    cont++;
                }
            // References are not part of the totals; this call refreshes the labels from the other
            // two lists.
            setTotalesLabels();
            
        }
        #endregion

        #region ICRUD Members

        /// <summary>
        /// -1 means no record. It is set from frmInsert in INSERT mode and from the parent's getID
        /// in setFormParent, and frmClose sets it back to -1.
        /// </summary>
        private int _id = -1;

        private IParameters _parent = null;
        private Parameters _param = null;

        private object _selectedObject = null;
        private bool _cancel = false;
        private bool _isCancel = false;
        /// <summary>
        /// Stored by setParent together with the parent; no code here reads it.
        /// </summary>
        private CRUD _paramMode;
        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;

        /// <summary>
        /// Lanza la logica del form.
        /// </summary>
        public void frmValidate()
        {
            txtCostos_Validating(null, null);
            txtPaseDolarCostos_Validating(null, null);

            txtSeguro_Validating(null, null);
            txtPaseDolarSeguro_Validating(null, null);

            txtFlete_Validating(null, null);
            txtPaseDolarFlete_Validating(null, null);

            txtDespachante_Validating(null, null);

            txtCliente_Validating(null, null);
            txtContacto_Validating(null, null);
            txtCuit_Validating(null, null);
            txteMail_Validating(null, null);

            txtBaseImponible_Validating(null, null);
            txtBaseIva_Validating(null, null);
            txtAjusteIncluir_Validating(null, null);
            txtAjusteDeducir_Validating(null, null);

            txtCostos_Validating(null, null);
            txtDivisasCostosID_Validating(null, null);
            txtPaseDolarCostos_Validating(null, null);

            if (!isAplicacionSeguimiento)
            {
                cboServicios_Validating(null, null);
                cboIdOperacion_Validating(null, null);
                cboMedioTransporte_Validating(null, null);
                cboVia_Validating(null, null);
            }
            txtSeguro_Validating(null, null);
            txtDivisasSeguroID_Validating(null, null);
            txtPaseDolarSeguro_Validating(null, null);

            txtFlete_Validating(null, null);
            txtDivisasFleteID_Validating(null, null);
            txtPaseDolarFlete_Validating(null, null);

            cboEstablecimientos_Validating(null, null);

            txtTipoDeCambio_Validating(null, null);
        }

        /// <summary>
        /// Sirve para establecer el objeto seleccionado.
        /// Resetear: setSelectedObject(null)
        /// </summary>
        /// <param name="value"></param>

        public void setSelectedObject(object value)
        {
            _selectedObject = value;
        }

        /// <summary>
        /// Sirve para obtener el objeto.
        /// 
        /// </summary>
        /// <returns></returns>
        public object getSelectedObject()
        {
            return _selectedObject;
        }

        /// <summary>
        /// Te sirve para establecer el o losparemetros.
        /// </summary>
        /// <param name="value"></param>
        public void setParameters(Parameters value)
        {
            _param = value;
        }

        /// <summary>
        /// Te sirve para optener el paramentro.
        /// </summary>
        public Parameters getParameters()
        {
            return _param;
        }

        /// <summary>
        /// Te sirve para estableceer el formulario padre al cual le volveras a pasar parametros.
        /// </summary>
        /// <param name="parent">Formulario padre</param>
        /// <param name="paramMode">Modo del parametro</param>
        public void setParent(IParameters parent, CRUD paramMode)
        {
            _parent = parent;
            _paramMode = paramMode;
        }

        /// <summary>
        /// Te sirve para obtener el formulario padre.
        /// </summary>
        /// <returns>El formulario padre.</returns>
        public IParameters getParent()
        {
            return _parent;
        }

        /// <summary>
        /// Te sirve para saber si desde un formulario se ha cancelado.
        /// </summary>
        /// <returns></returns>
        public bool isCancel()
        {
            return _isCancel;
        }

        /// <summary>
        /// Sirve para Cancelar.
        /// </summary>
        /// <param name="value">Estado cancel</param>
        public void cancel(bool value)
        {
            _isCancel = value;
        }

        /// <summary>
        /// Sirve para escribri un codigo de resultado.
        /// </summary>
        /// <param name="ret"></param>
        public void setRet(int ret)
        {
            _value = ret;
        }

        /// <summary>
        /// Sirve para obtener el cod de resultado vindo del formulario.
        /// </summary>
        public int getRet()
        {
            return _value;
        }

        /// <summary>
        /// Usado para cuando se esta recorriendo listas se establece el indice de la colleccion.
        /// </summary>
        /// <param name="value"></param>
        public void setIndex(int value)
        {
            _index = value;
        }

        /// <summary>
        /// Sirve para enviar el modo y la referencia de un formulario instanciado en modo formulario.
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

        /// <summary>
        /// -1 until a caller assigns it.
        /// </summary>
        public int IdSeguimiento
        {
            get { return idSeguimiento ; }
            set { idSeguimiento = value; }
        }

        public string NroCarpeta
        {
            get { return nroCarpeta;  }
            set { nroCarpeta = value; }
        }
        
        private int idSeguimiento = -1 ;
        private string nroCarpeta = null;

        /// <summary>
        /// Returns the collection index stored by setIndex; it stays -1 until setIndex is called.
        /// </summary>
        public int getID()
        {
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }
        #endregion

        /// <summary>
        /// True only after the Load mode branch finishes for INSERT, LOAD or UPDATE.
        /// </summary>
        private bool loaded = false;

        #region Validaciones Form

        /// <summary>
        /// The text is first rewritten by CurrencyDecimalReplace, then checked as non-negative. On
        /// success the currency and dollar-conversion fields are validated again, so their errors
        /// refresh. A bad amount leaves those fields unchecked.
        /// </summary>
        void txtCostos_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            txtCostos.Text = HelperString.CurrencyDecimalReplace(txtCostos.Text);

            if (Validation.isValidPositiveNumericIncludeZero(txtCostos.Text))
            {
                errorProvider1.SetError(txtCostos, "");

                txtDivisasCostosID_Validating(null, null);
                txtPaseDolarCostos_Validating(null, null);
            }
            else
            {
                errorProvider1.SetError(txtCostos, "Debe ser un valor numerico.");
            }
        }

        void txtSeguro_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtSeguro.Text = HelperString.CurrencyDecimalReplace(txtSeguro.Text);

            if (Validation.isValidPositiveNumericIncludeZero(txtSeguro.Text))
            {
                errorProvider1.SetError(txtSeguro, "");

                txtDivisasSeguroID_Validating(null, null);
                txtPaseDolarSeguro_Validating(null, null);
            }
            else
            {
                errorProvider1.SetError(txtSeguro, "Debe ser un valor numerico.");
            }
        }

        void txtFlete_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtFlete.Text = HelperString.CurrencyDecimalReplace(txtFlete.Text);

            if (Validation.isValidPositiveNumericIncludeZero(txtFlete.Text))
            {
                errorProvider1.SetError(txtFlete, "");

                txtDivisasFleteID_Validating(null, null);
                txtPaseDolarFlete_Validating(null, null);
            }
            else
            {
                errorProvider1.SetError(txtFlete, "Debe ser un valor numerico.");
            }
        }

        /// <summary>
        /// Unlike the amounts, the exchange rate must be strictly positive. "0" passes txtCostos
        /// but fails here, and an empty box gets its own message.
        /// </summary>
        void txtTipoDeCambio_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtTipoDeCambio.Text.Length > 0)
            {
                txtTipoDeCambio.Text = HelperString.CurrencyDecimalReplace(txtTipoDeCambio.Text);

                if (Validation.isValidPositiveNumeric(txtTipoDeCambio.Text))
                {
                    errorProvider1.SetError(txtTipoDeCambio, "");
                }
                else
                {
                    errorProvider1.SetError(txtTipoDeCambio, "Debe ser un valor numerico mayor a cero.");
                }
            }
            else
            {
                errorProvider1.SetError(txtTipoDeCambio, "Debe ingresar un valor mayor a cero.");
            }
        }

        /// <summary>
        /// Trim makes a box holding only spaces count as empty.
        /// </summary>
        void txtDespachante_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtDespachante.Text.Trim().Length == 0)
            {
                errorProvider1.SetError(txtDespachante, "Debe ingresar el despachante.");
            }
            else
            {
                errorProvider1.SetError(txtDespachante, "");
            }
        }

        void txtCliente_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtCliente.Text.Trim().Length == 0)
            {
                errorProvider1.SetError(txtCliente, "Debe ingresar el nombre del cliente.");
            }
            else
            {
                errorProvider1.SetError(txtCliente, "");
            }
        }

        /// <summary>
        /// No rule applies, so any contact text is accepted.
        /// </summary>
        void txtContacto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Only presence is checked; the CUIT format is not validated.
        /// </summary>
        void txtCuit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtCuit.Text.Trim().Length > 0 )
            {
                errorProvider1.SetError(txtCuit, "");
            }
            else
            {
                errorProvider1.SetError(txtCuit, "Debe ingresar el Cuit del cliente.");
            }
        }

        /// <summary>
        /// The optional-email helper decides validity. The message sends the user to the client
        /// list to correct the address.
        /// </summary>
        void txteMail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Validation.isValidEmailOptativo(txteMail.Text))
            {
                errorProvider1.SetError(txteMail, "");

            }
            else
            {
                errorProvider1.SetError(txteMail, "eMail invalido Modifiquelo en el listado de clientes.");
            }
        }
        #endregion Validaciones Form

        /// <summary>
        /// Returns the Id stored in the current row's Tag by llenarGrilla, or -1 for an empty grid.
        /// A row whose Tag is null gives 0 through Convert.ToInt32.
        /// </summary>
        int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell dgvC = dgv.CurrentCell;
                return Convert.ToInt32(dgv.Rows[dgvC.RowIndex].Tag);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Printing is delegated to frmPrint.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            this.frmPrint();
        }
    }
}
