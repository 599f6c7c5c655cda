/*
 * A Windows Forms dialog that creates, edits or deletes one CondicionVenta record, holding a code
 * and a description, through a data-access object from SqlFactoryDA. A parent form that implements
 * IParameters must call setParent with the CRUD mode before the form loads. The mode then decides
 * which toolbar buttons stay, the title and hint texts, and what Load puts in the fields. Each
 * save or delete path reads the record from the parent's getSelectedObject, writes through the
 * data-access object, and reports back through the parent's cancel(false). The Escape and Salir
 * path instead reports cancel(true).
 */
namespace Privenex.Seguimiento.Presupuesto
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Privenex.Util.Gui;
    using Privenex.Util.Crud;
    using Privenex.Util.Log;

    using Privenex.DAO.Seguimiento;
    using Privenex.DAO.Seguimiento.Entities;
    using Privenex.DAO.Seguimiento.DA;
    using Privenex.DAO.Seguimiento.Factory;

    public partial class frmCondicionVenta : Form, IParameters
    {
        
        public frmCondicionVenta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tests a flags value by masking. Example: with _toolbar = toolBarInsert | toolBarDelete
        /// and value = toolBarDelete, the AND leaves toolBarDelete, so the result is true; with
        /// value = toolBarUpdate the AND leaves a different value, so it is false.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return ((_toolbar & value) == value);
        }
        
        /// <summary>
        /// Looks the toolbar item up by its Name property, so the string must match the Name set in
        /// InitializeComponent, such as "strBtnInsert".
        /// </summary>
        private void RemoveItemToolBar(string nameItem)
        {
            this.toolStripMenu.Items.Remove(this.toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Each flag set in _toolbar removes one named item. The checks are independent ifs, so any
        /// combination of flags can be removed in one call.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            if (this.isToolBar(_toolbar, eToolBar.toolBarOpen))
            {
                this.RemoveItemToolBar("strBtnOpen");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarInsert))
            {
                this.RemoveItemToolBar("strBtnInsert");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarDelete))
            {
                this.RemoveItemToolBar("strBtnDelete");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarUpdate))
            {
                this.RemoveItemToolBar("strBtnUpdate");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarSave))
            {
                this.RemoveItemToolBar("strBtnSave");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarUndo))
            {
                this.RemoveItemToolBar("");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarSearch))
            {
                this.RemoveItemToolBar("strBtnSearch");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarPrint))
            {
                this.RemoveItemToolBar("strBtnPrint");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarSalir))
            {
                this.RemoveItemToolBar("strBtnSalir");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarSelect))
            {
                this.RemoveItemToolBar("strBtnSelect");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarEmailGo))
            {
                this.RemoveItemToolBar("strBtnEmailGo");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarEdit))
            {
                this.RemoveItemToolBar("strBtnEditSchedule");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarDel))
            {
                this.RemoveItemToolBar("strBtnDeleteSchedule");
            }

            if (this.isToolBar(_toolbar, eToolBar.toolBarAdd))
            {
                this.RemoveItemToolBar("strBtnAddSchedule");
            }
         
        }

        /// <summary>
        /// Removes every toolbar button the current mode does not use, so each mode keeps only its
        /// action button plus strBtnSalir, which no case removes. Select keeps strBtnSelect, insert
        /// keeps strBtnInsert, update keeps strBtnUpdate, and delete keeps strBtnDelete. A mode
        /// with no case removes nothing. This reads _paramMode, so setParent must already have run.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            switch (this._paramMode)
            {
                case CRUD.select:
                    this.RemoveItemToolBar(eToolBar.toolBarSearch | eToolBar.toolBarUpdate | eToolBar.toolBarOpen | 
                                           eToolBar.toolBarInsert | eToolBar.toolBarDelete | eToolBar.toolBarAdd | 
                                           eToolBar.toolBarDel | eToolBar.toolBarEdit | eToolBar.toolBarEmailGo |
                                           eToolBar.toolBarSave | eToolBar.toolBarUndo | eToolBar.toolBarPrint );
                    break;
                case CRUD.insert:
                    this.RemoveItemToolBar(eToolBar.toolBarOpen | eToolBar.toolBarUpdate | eToolBar.toolBarSearch | 
                                           eToolBar.toolBarDelete | eToolBar.toolBarAdd | eToolBar.toolBarEdit |
                                           eToolBar.toolBarDel | eToolBar.toolBarEmailGo |
                                           eToolBar.toolBarSave | eToolBar.toolBarSelect | eToolBar.toolBarUndo | eToolBar.toolBarPrint );
                    break;
                case CRUD.update:
                    this.RemoveItemToolBar(eToolBar.toolBarInsert | eToolBar.toolBarOpen | eToolBar.toolBarSearch | 
                                           eToolBar.toolBarAdd | eToolBar.toolBarEdit | eToolBar.toolBarDel |
                                           eToolBar.toolBarDelete | eToolBar.toolBarEmailGo |
                                           eToolBar.toolBarSave | eToolBar.toolBarSelect | eToolBar.toolBarUndo | eToolBar.toolBarPrint );
                    break;
                case CRUD.delete:
                    this.RemoveItemToolBar(eToolBar.toolBarInsert | eToolBar.toolBarOpen | eToolBar.toolBarUpdate | 
                                           eToolBar.toolBarAdd | eToolBar.toolBarEdit | eToolBar.toolBarDel |
                                           eToolBar.toolBarSearch | eToolBar.toolBarEmailGo |
                                           eToolBar.toolBarSave | eToolBar.toolBarSelect | eToolBar.toolBarUndo | eToolBar.toolBarPrint );
                    break;
            }
        }

        //**********************
        //*  Codigo Necesario  *
        //**********************
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The record last read from the parent by frmLoad or frmUpdate. frmInsert builds its own
        /// instance and does not set this field.
        /// </summary>
        private CondicionVenta _CondicionVenta = null;
        /// <summary>
        /// Assigned in frmCondicionVenta_Load. Any handler that runs before Load finds it null.
        /// </summary>
        private CondicionVentaDA _CondicionVentaDA = null;
        /// <summary>
        /// The form that opened this dialog. Its getSelectedObject supplies the record to edit or
        /// delete, and its cancel receives the outcome.
        /// </summary>
        private IParameters _parent = null;
        private Parameters _param = null;
        /// <summary>
        /// What this form exposes through its own IParameters getSelectedObject. Nothing in this
        /// form reads it.
        /// </summary>
        private object _selectedObject = null;

        private bool _isCancel = false;
        /// <summary>
        /// Set only by setParent, and changed to insert by frmLoad when the parent has no selected
        /// record. Load, the key handler and frmEnter all branch on it.
        /// </summary>
        private CRUD _paramMode;

        /// <summary>
        /// Rebuilds the hint label from "[ESC] Salir " on each call, so repeated calls do not stack
        /// the suffixes. It then appends the key that finishes the current mode and sets the
        /// matching title. Select and update share the same texts.
        /// </summary>
        private void setTitulo()
        {
            this.lblShort.Text = "[ESC] Salir ";
            switch (this._paramMode)
            {
                case CRUD.select:
                    this.lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    this.lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.insert:
                    this.lblShort.Text += "- [F11] Agregar y Salir";
                    this.lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case CRUD.update:
                    this.lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    this.lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.delete:
                    this.lblShort.Text += "- [DEL] Borrar y Salir";
                    this.lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }

        /// <summary>
        /// Fetches the data-access object first, because the load and save methods called later
        /// depend on it. The toolbar and title are then set from _paramMode, and the hidden
        /// fallback buttons are kept invisible.
        /// </summary>
        private void frmCondicionVenta_Load(object sender, EventArgs e)
        {
            this._CondicionVentaDA = SqlFactoryDA.getCondicionVentaDA();

            this.LoadCombos();

            this.enableToolbar(this.toolStripMenu);

            DecorateGui.setFocus(this.Controls);
            DecorateGui.setEnterEventAllControl(this.Controls);
            this.setTitulo();

            this.btnInsert.Visible = false;
            this.btnDelete.Visible = false;
            this.btnUpdate.Visible = false;
            
            

            // Insert returns before frmLoad, so a new record starts with empty fields. Update and
            // delete copy the parent's selected record into the fields. Select calls frmLoadFrom,
            // which only shows a message box and fills nothing.
            switch (this._paramMode)
            {
                case CRUD.select:
                    this.frmLoadFrom();
                    break;
                case CRUD.insert:
                case CRUD.update:
                     // If frmLoad finds no selected record, it switches _paramMode to insert. The
                     // toolbar and labels were already set for the earlier mode and are not
                     // redone.
                     if (this._paramMode == CRUD.insert) { return; }
                     this.frmLoad();
                    break;
                case CRUD.delete:
                     this.frmLoad();
                    break;
            }
        }

        /// <summary>
        /// Closes only when frmInsert returns zero or more. On failure, frmInsert returns -1 after
        /// showing the error, so the form stays open with the typed values.
        /// </summary>
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            if (this.frmInsert() >= 0) { this.Close(); }
        }

        /// <summary>
        /// Closes whether or not the delete succeeded. Any error is shown by frmDelete before the
        /// form closes.
        /// </summary>
        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            this.frmDelete(); this.Close();
        }

        /// <summary>
        /// Unlike strBtnUpdate_Click, this closes even when frmUpdate returns -1.
        /// </summary>
        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            this.frmUpdate(); this.Close();
        }

        /// <summary>
        /// This hidden button always closes after the insert, whatever frmInsert returns.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            this.frmInsert(); this.Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            this.frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.frmUpdate(); this.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.frmDelete(); this.Close();
        }

        #region Codigo Creado

        /**
       * Actualiza los datos en la capa de acceso a datos.
       */
        public int frmUpdate()
        {
            // Returns 1 on success and -1 on any exception, including a null parent or a selected
            // object of another type. In both failure cases the error is logged and shown in a
            // message box.
            try
            {
                this._CondicionVenta = (CondicionVenta)this._parent.getSelectedObject();

                // When the parent has no selection, a fresh entity is built and passed to update,
                // not insert. Its key comes from whatever the constructor sets.
                if (this._CondicionVenta == null)
                {
                    this._CondicionVenta = new CondicionVenta();
                } 
                this._CondicionVenta.Codigo =  this.txtCodigo.Text;
                this._CondicionVenta.Descripcion =  this.txtDescripcion.Text;

                this._CondicionVentaDA.update(this._CondicionVenta);

                // This signals success to the parent. The finally block repeats it on every path,
                // so the parent is told cancel(false) even after a failure.
                this._parent.cancel(false);

                return 1;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmCondicionVenta->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmCondicionVenta->frmUpdate()");
                return -1;
            }
            finally
            {
                if (this._parent != null) { this._parent.cancel(false); }
            }
        }
        /**
         * Inserta un nuevo registro en la capa de acceso a datos.
         */
        public int frmInsert()
        {
            // Returns whatever the data-access insert returns, and callers treat zero or more as
            // success. Both fields are copied as typed, even empty ones, because the Validating
            // handlers only show an error icon.
            try
            {
                CondicionVenta newCondicionVenta = new CondicionVenta();

                newCondicionVenta.Codigo =  this.txtCodigo.Text;
                newCondicionVenta.Descripcion =  this.txtDescripcion.Text;

               
                return this._CondicionVentaDA.insert(newCondicionVenta);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmCondicionVenta->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmCondicionVenta->frmInsert");
                return -1;
            }
            finally
            {
                // This runs even when the insert threw, so the parent sees cancel(false) on every
                // path.
                if (this._parent != null) { this._parent.cancel(false); }
            }
        }

        /**
         * Borra la entidad registro seleccionado en la capa de acceso a datos
         */
        public void frmDelete()
        {
            try
            {
                // The as cast yields null for a missing or mistyped selection, so reading Id
                // throws. That exception is caught below, logged and shown, and no delete is sent.
                this._CondicionVentaDA.deleteById((this._parent.getSelectedObject() as CondicionVenta).Id);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmCondicionVenta->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmCondicionVenta->frmDelete()");
            }
            finally
            {
                if (this._parent != null) { this._parent.cancel(false); }
            }
        }

        /**
         * Carga el registro seleccionado en la capa de acceso a datos.
         */
        public void frmLoad()
        {
            try
            {
                // The field is cleared first, so a failed read leaves null rather than the
                // previous record.
                this._CondicionVenta = null;
                this._CondicionVenta = (CondicionVenta)this._parent.getSelectedObject();
                if (this._CondicionVenta != null)
                {
                    this.txtCodigo.Text = this._CondicionVenta.Codigo;
                    this.txtDescripcion.Text = this._CondicionVenta.Descripcion;
                }else
                {
                    // With nothing selected, the form falls back to insert mode. After that, F11
                    // inserts and Return no longer saves.
                    this._paramMode = CRUD.insert;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmCondicionVenta->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmCondicionVenta->frmLoad()");
            }
            finally
            {
                if (this._parent != null) { this._parent.cancel(false); }
            }
        }

        /**
         * Carga el registro datos segun la CLAVE FORANEA.
         */
        public void frmLoadFrom()
        {
            // Called only in select mode from Load. It shows a message box and changes no field or
            // state.
            MessageBox.Show("Implementar el load segun la clave foranea",
                            "frmCondicionVenta->frmLoadFrom()");
        }

        /// <summary>
        /// Called from Load before the toolbar is set. The body is empty.
        /// </summary>
        private void LoadCombos()
        {
        }

        //*******************************
        // Función que llena la grilla *
        //*******************************
        private void llenarGrilla(System.Windows.Forms.DataGridView dgv, 
            System.Collections.Generic.List<Privenex.DAO.Seguimiento.MailPresupuesto> _listMailPresupuesto)
        {

            // Clears both rows and columns, so calling this again rebuilds the grid from scratch.
            // AllowUserToAddRows is turned off so the grid has no extra new-row line, and each
            // Rows.Add below lands at index i.
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;


            //Despachante
            DataGridViewTextBoxColumn idDespachante = new DataGridViewTextBoxColumn();
            idDespachante.DataPropertyName = "Despachante";
            idDespachante.HeaderText = "Despachante";
            dgv.Columns.Add(idDespachante);
            idDespachante.Width = 45;

            //Cliente
            DataGridViewTextBoxColumn idCliente = new DataGridViewTextBoxColumn();
            idCliente.DataPropertyName = "Cliente";
            idCliente.HeaderText = "Cliente";
            dgv.Columns.Add(idCliente);
            idCliente.Width = 45;

            //eMail
            DataGridViewTextBoxColumn ideMail = new DataGridViewTextBoxColumn();
            ideMail.DataPropertyName = "eMail";
            ideMail.HeaderText = "eMail";
            dgv.Columns.Add(ideMail);
            ideMail.Width = 45;

            //Aduana
            DataGridViewTextBoxColumn idAduana = new DataGridViewTextBoxColumn();
            idAduana.DataPropertyName = "Aduana";
            idAduana.HeaderText = "Aduana";
            dgv.Columns.Add(idAduana);
            idAduana.Width = 45;

            //IdDivisasCostos
            DataGridViewTextBoxColumn idIdDivisasCostos = new DataGridViewTextBoxColumn();
            idIdDivisasCostos.DataPropertyName = "IdDivisasCostos";
            idIdDivisasCostos.HeaderText = "IdDivisasCostos";
            dgv.Columns.Add(idIdDivisasCostos);
            idIdDivisasCostos.Width = 45;

            //PaseDolarCostos
            DataGridViewTextBoxColumn idPaseDolarCostos = new DataGridViewTextBoxColumn();
            idPaseDolarCostos.DataPropertyName = "PaseDolarCostos";
            idPaseDolarCostos.HeaderText = "PaseDolarCostos";
            dgv.Columns.Add(idPaseDolarCostos);
            idPaseDolarCostos.Width = 45;

            //IdDivisasSeguro
            DataGridViewTextBoxColumn idIdDivisasSeguro = new DataGridViewTextBoxColumn();
            idIdDivisasSeguro.DataPropertyName = "IdDivisasSeguro";
            idIdDivisasSeguro.HeaderText = "IdDivisasSeguro";
            dgv.Columns.Add(idIdDivisasSeguro);
            idIdDivisasSeguro.Width = 45;

            //PaseDolarSeguro
            DataGridViewTextBoxColumn idPaseDolarSeguro = new DataGridViewTextBoxColumn();
            idPaseDolarSeguro.DataPropertyName = "PaseDolarSeguro";
            idPaseDolarSeguro.HeaderText = "PaseDolarSeguro";
            dgv.Columns.Add(idPaseDolarSeguro);
            idPaseDolarSeguro.Width = 45;

            //IdDivisaFlete
            DataGridViewTextBoxColumn idIdDivisaFlete = new DataGridViewTextBoxColumn();
            idIdDivisaFlete.DataPropertyName = "IdDivisaFlete";
            idIdDivisaFlete.HeaderText = "IdDivisaFlete";
            dgv.Columns.Add(idIdDivisaFlete);
            idIdDivisaFlete.Width = 45;

            //PaseDolarFlete
            DataGridViewTextBoxColumn idPaseDolarFlete = new DataGridViewTextBoxColumn();
            idPaseDolarFlete.DataPropertyName = "PaseDolarFlete";
            idPaseDolarFlete.HeaderText = "PaseDolarFlete";
            dgv.Columns.Add(idPaseDolarFlete);
            idPaseDolarFlete.Width = 45;

            //BaseImponible
            DataGridViewTextBoxColumn idBaseImponible = new DataGridViewTextBoxColumn();
            idBaseImponible.DataPropertyName = "BaseImponible";
            idBaseImponible.HeaderText = "BaseImponible";
            dgv.Columns.Add(idBaseImponible);
            idBaseImponible.Width = 45;

            //BaseIva
            DataGridViewTextBoxColumn idBaseIva = new DataGridViewTextBoxColumn();
            idBaseIva.DataPropertyName = "BaseIva";
            idBaseIva.HeaderText = "BaseIva";
            dgv.Columns.Add(idBaseIva);
            idBaseIva.Width = 45;

            //AjusteIncluir
            DataGridViewTextBoxColumn idAjusteIncluir = new DataGridViewTextBoxColumn();
            idAjusteIncluir.DataPropertyName = "AjusteIncluir";
            idAjusteIncluir.HeaderText = "AjusteIncluir";
            dgv.Columns.Add(idAjusteIncluir);
            idAjusteIncluir.Width = 45;

            //AjusteDeducir
            DataGridViewTextBoxColumn idAjusteDeducir = new DataGridViewTextBoxColumn();
            idAjusteDeducir.DataPropertyName = "AjusteDeducir";
            idAjusteDeducir.HeaderText = "AjusteDeducir";
            dgv.Columns.Add(idAjusteDeducir);
            idAjusteDeducir.Width = 45;

            //TipoDeCambio
            DataGridViewTextBoxColumn idTipoDeCambio = new DataGridViewTextBoxColumn();
            idTipoDeCambio.DataPropertyName = "TipoDeCambio";
            idTipoDeCambio.HeaderText = "TipoDeCambio";
            dgv.Columns.Add(idTipoDeCambio);
            idTipoDeCambio.Width = 45;

            //FechaEnviado
            DataGridViewTextBoxColumn idFechaEnviado = new DataGridViewTextBoxColumn();
            idFechaEnviado.DataPropertyName = "FechaEnviado";
            idFechaEnviado.HeaderText = "FechaEnviado";
            dgv.Columns.Add(idFechaEnviado);
            idFechaEnviado.Width = 45;

            //UsuarioIdCreacion
            DataGridViewTextBoxColumn idUsuarioIdCreacion = new DataGridViewTextBoxColumn();
            idUsuarioIdCreacion.DataPropertyName = "UsuarioIdCreacion";
            idUsuarioIdCreacion.HeaderText = "UsuarioIdCreacion";
            dgv.Columns.Add(idUsuarioIdCreacion);
            idUsuarioIdCreacion.Width = 45;

            //UsuarioIdModificacion
            DataGridViewTextBoxColumn idUsuarioIdModificacion = new DataGridViewTextBoxColumn();
            idUsuarioIdModificacion.DataPropertyName = "UsuarioIdModificacion";
            idUsuarioIdModificacion.HeaderText = "UsuarioIdModificacion";
            dgv.Columns.Add(idUsuarioIdModificacion);
            idUsuarioIdModificacion.Width = 45;

            //GrupoId
            DataGridViewTextBoxColumn idGrupoId = new DataGridViewTextBoxColumn();
            idGrupoId.DataPropertyName = "GrupoId";
            idGrupoId.HeaderText = "GrupoId";
            dgv.Columns.Add(idGrupoId);
            idGrupoId.Width = 45;

            //VuestraReferencia
            DataGridViewTextBoxColumn idVuestraReferencia = new DataGridViewTextBoxColumn();
            idVuestraReferencia.DataPropertyName = "VuestraReferencia";
            idVuestraReferencia.HeaderText = "VuestraReferencia";
            dgv.Columns.Add(idVuestraReferencia);
            idVuestraReferencia.Width = 45;

            //DatosTransporte
            DataGridViewTextBoxColumn idDatosTransporte = new DataGridViewTextBoxColumn();
            idDatosTransporte.DataPropertyName = "DatosTransporte";
            idDatosTransporte.HeaderText = "DatosTransporte";
            dgv.Columns.Add(idDatosTransporte);
            idDatosTransporte.Width = 45;

            //ValoresGarantizados
            DataGridViewTextBoxColumn idValoresGarantizados = new DataGridViewTextBoxColumn();
            idValoresGarantizados.DataPropertyName = "ValoresGarantizados";
            idValoresGarantizados.HeaderText = "ValoresGarantizados";
            dgv.Columns.Add(idValoresGarantizados);
            idValoresGarantizados.Width = 45;

            //CodigoEstablecimiento
            DataGridViewTextBoxColumn idCodigoEstablecimiento = new DataGridViewTextBoxColumn();
            idCodigoEstablecimiento.DataPropertyName = "CodigoEstablecimiento";
            idCodigoEstablecimiento.HeaderText = "CodigoEstablecimiento";
            dgv.Columns.Add(idCodigoEstablecimiento);
            idCodigoEstablecimiento.Width = 45;

            //IdServicio
            DataGridViewTextBoxColumn idIdServicio = new DataGridViewTextBoxColumn();
            idIdServicio.DataPropertyName = "IdServicio";
            idIdServicio.HeaderText = "IdServicio";
            dgv.Columns.Add(idIdServicio);
            idIdServicio.Width = 45;

            // i is the index of the row just added, and j walks the columns. The 24 assignments
            // must follow the same order as the 24 columns added above. Example: for the third
            // entity, i = 2, so entity.Despachante goes to cell [0,2] and entity.IdServicio to
            // cell [23,2]. The entity ID goes into the row Tag, not into a column.
            int i = 0;
            if (_listMailPresupuesto != null)
            {
                foreach (MailPresupuesto entity in _listMailPresupuesto)
                {
                    dgv.Rows.Add();
                    dgv.Rows[i].Tag = entity.ID;

                    int j = 0;
                    dgv[j++, i].Value = entity.Despachante;
                    dgv[j++, i].Value = entity.Cliente;
                    dgv[j++, i].Value = entity.eMail;
                    dgv[j++, i].Value = entity.Aduana;
                    dgv[j++, i].Value = entity.IdDivisasCostos;
                    dgv[j++, i].Value = entity.PaseDolarCostos;
                    dgv[j++, i].Value = entity.IdDivisasSeguro;
                    dgv[j++, i].Value = entity.PaseDolarSeguro;
                    dgv[j++, i].Value = entity.IdDivisaFlete;
                    dgv[j++, i].Value = entity.PaseDolarFlete;
                    dgv[j++, i].Value = entity.BaseImponible;
                    dgv[j++, i].Value = entity.BaseIva;
                    dgv[j++, i].Value = entity.AjusteIncluir;
                    dgv[j++, i].Value = entity.AjusteDeducir;
                    dgv[j++, i].Value = entity.TipoDeCambio;
                    dgv[j++, i].Value = entity.FechaEnviado;
                    dgv[j++, i].Value = entity.UsuarioIdCreacion;
                    dgv[j++, i].Value = entity.UsuarioIdModificacion;
                    dgv[j++, i].Value = entity.GrupoId;
                    dgv[j++, i].Value = entity.VuestraReferencia;
                    dgv[j++, i].Value = entity.DatosTransporte;
                    dgv[j++, i].Value = entity.ValoresGarantizados;
                    dgv[j++, i].Value = entity.CodigoEstablecimiento;
                    dgv[j++, i].Value = entity.IdServicio;

                    i++;
                }
            }
        }

        /// <summary>
        /// Returns the Tag of the row holding the current cell as an int, or -1 when the grid has
        /// no rows. Convert.ToInt32 turns a null Tag into 0.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cell = dgv.CurrentCell;
                return Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
            }
            return -1;
        }

        #region Implementation IParameters

        /// <summary>
        /// These accessors let this form act as a parent for another IParameters form, using the
        /// same contract the parent uses with this one.
        /// </summary>
        public void setSelectedObject(object value) { this._selectedObject = value; }
        public object getSelectedObject() { return this._selectedObject; }

        public void setParameters(Parameters value) { this._param = value; }
        public Parameters getParameters() { return this._param; }
        /// <summary>
        /// Must be called before the form is shown, because Load reads _paramMode and every save
        /// path reads _parent.
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode)
        {
            this._parent = parent; this._paramMode = paramMode;
        }

        public IParameters getParent() { return this._parent; }

        public bool isCancel() { return this._isCancel; }

        /// <summary>
        /// A child form calls this to report its outcome: false after a save, insert or delete,
        /// true when it is closed with Escape or Salir.
        /// </summary>
        public void cancel(bool value) { this._isCancel = value; }
        #endregion

        /// <summary>
        /// Reports cancel(true) to the parent before closing, so the parent can tell an abandoned
        /// edit from a saved one. With no parent set, the form does not close.
        /// </summary>
        public void frmClose()
        {
            if (this._parent != null)
            {
                this._parent.cancel(true);
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form receives these keys before the
        /// focused text box does. Insert runs frmInsert in any mode and does not close the form.
        /// Delete acts only in delete mode and leaves the key unhandled otherwise. F11 delegates to
        /// frmEnter.
        /// </summary>
        private void frmCondicionVenta_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    this.frmClose();
                    break;
                case Keys.Insert:
                    this.frmInsert();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    if (this._paramMode == CRUD.delete)
                    {
                        this.frmDelete();
                        e.Handled = true;
                    }
                    break;
                // Return is handled here too, so in update mode it saves instead of moving focus.
                case Keys.Return:
                    e.Handled = true;
                    if (this._paramMode == CRUD.update) { this.frmUpdate(); }
                    break;
                case Keys.F11:
                    e.Handled = true;
                    this.frmEnter();
                    break;
            }
        }

        

        /// <summary>
        /// This takes the same cancel path as Escape.
        /// </summary>
        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            this.frmClose();
        }

        /// <summary>
        /// Closes only on a successful update, so after an error the edited values stay on screen.
        /// </summary>
        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            if (this.frmUpdate() >= 0) { this.Close(); }
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the action that matches the current mode and closes on success. Delete closes even
        /// after a failed delete.
        /// </summary>
        public void frmEnter()
        {
            switch (this._paramMode)
            {
                case CRUD.insert:
                    // frmInsert's finally tells the parent the insert was not cancelled; Close
                    // (not frmClose, the cancel path) keeps that, so the list reloads.
                    if (this.frmInsert() >= 0) { this.Close(); }
                    break;
                case CRUD.update:
                    if (this.frmUpdate() >= 0) { this.Close(); }
                    break;
                case CRUD.delete:
                    this.frmDelete();
                    this.Close();
                    break;
                // Select mode inserts a new record from the fields. It closes and then reports
                // cancel(false) again after the insert's own finally block has done so.
                case CRUD.select:
                    if (this.frmInsert() >= 0)
                    {
                        this.Close();
                        this._parent.cancel(false);
                    }
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Only sets or clears the error icon next to the field. e.Cancel is never set, so focus
        /// can still leave an empty field, and no save path checks this icon.
        /// </summary>
        private void txtCodigo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtCodigo.Text))
            {
                this.errorProvider1.SetError(this.txtCodigo, "Error");
            }
            else
            {
                this.errorProvider1.SetError(this.txtCodigo, "");
            }
        }

        /// <summary>
        /// Same rule as txtCodigo_Validating: an empty description shows the icon, and any text
        /// clears it.
        /// </summary>
        private void txtDescripcion_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtDescripcion.Text))
            {
                this.errorProvider1.SetError(this.txtDescripcion, "Error");
            }
            else
            {
                this.errorProvider1.SetError(this.txtDescripcion, "");
            }
        }
    }
}
