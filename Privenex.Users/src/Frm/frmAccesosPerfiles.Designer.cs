using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Log;
using TalsaNia.Dao.Helper;
using TalsaNia.Dao;
using Privenex.Util.Crud;
using System.ComponentModel;
using DevExpress.Utils;

namespace Privenex.Users.Frm
{
    partial class frmAccesosPerfiles
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TalsaNia.Dao.AccesosPerfiles _AccesosPerfiles = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccesosPerfiles));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            this.lblModuloID = new System.Windows.Forms.Label();
            this.cboModuloID = new System.Windows.Forms.ComboBox();
            this.chkModuloAcceso = new System.Windows.Forms.CheckBox();
            this.chkAlta = new System.Windows.Forms.CheckBox();
            this.chkModificacion = new System.Windows.Forms.CheckBox();
            this.chkBaja = new System.Windows.Forms.CheckBox();
            this.chkConsulta = new System.Windows.Forms.CheckBox();
            this.chkAutorizacion = new System.Windows.Forms.CheckBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection();
            this.btiLista = new DevExpress.XtraBars.BarButtonItem();
            this.btiGuardar = new DevExpress.XtraBars.BarButtonItem();
            this.btiGuardarSalir = new DevExpress.XtraBars.BarButtonItem();
            this.briCerrar = new DevExpress.XtraBars.BarButtonItem();
            this.btiEliminar = new DevExpress.XtraBars.BarButtonItem();
            this.rpAduana = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgUsuarioPrincipal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgUsuarioAdmin = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgVentana = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblModuloID
            // 
            this.lblModuloID.AutoSize = true;
            this.lblModuloID.Location = new System.Drawing.Point(17, 138);
            this.lblModuloID.Name = "lblModuloID";
            this.lblModuloID.Size = new System.Drawing.Size(45, 13);
            this.lblModuloID.TabIndex = 10;
            this.lblModuloID.Text = "Modulo:";
            // 
            // cboModuloID
            // 
            this.cboModuloID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModuloID.FormattingEnabled = true;
            this.cboModuloID.Location = new System.Drawing.Point(85, 138);
            this.cboModuloID.Name = "cboModuloID";
            this.cboModuloID.Size = new System.Drawing.Size(150, 21);
            this.cboModuloID.TabIndex = 11;
            // 
            // chkModuloAcceso
            // 
            this.chkModuloAcceso.AutoSize = true;
            this.chkModuloAcceso.Location = new System.Drawing.Point(210, 264);
            this.chkModuloAcceso.Name = "chkModuloAcceso";
            this.chkModuloAcceso.Size = new System.Drawing.Size(97, 17);
            this.chkModuloAcceso.TabIndex = 13;
            this.chkModuloAcceso.Text = "ModuloAcceso";
            this.chkModuloAcceso.UseVisualStyleBackColor = true;
            this.chkModuloAcceso.Visible = false;
            this.chkModuloAcceso.CheckedChanged += new System.EventHandler(this.chkModuloAcceso_CheckedChanged);
            // 
            // chkAlta
            // 
            this.chkAlta.AutoSize = true;
            this.chkAlta.Location = new System.Drawing.Point(85, 215);
            this.chkAlta.Name = "chkAlta";
            this.chkAlta.Size = new System.Drawing.Size(44, 17);
            this.chkAlta.TabIndex = 15;
            this.chkAlta.Text = "Alta";
            this.chkAlta.UseVisualStyleBackColor = true;
            // 
            // chkModificacion
            // 
            this.chkModificacion.AutoSize = true;
            this.chkModificacion.Location = new System.Drawing.Point(85, 238);
            this.chkModificacion.Name = "chkModificacion";
            this.chkModificacion.Size = new System.Drawing.Size(86, 17);
            this.chkModificacion.TabIndex = 17;
            this.chkModificacion.Text = "Modificacion";
            this.chkModificacion.UseVisualStyleBackColor = true;
            // 
            // chkBaja
            // 
            this.chkBaja.AutoSize = true;
            this.chkBaja.Location = new System.Drawing.Point(85, 261);
            this.chkBaja.Name = "chkBaja";
            this.chkBaja.Size = new System.Drawing.Size(47, 17);
            this.chkBaja.TabIndex = 19;
            this.chkBaja.Text = "Baja";
            this.chkBaja.UseVisualStyleBackColor = true;
            // 
            // chkConsulta
            // 
            this.chkConsulta.AutoSize = true;
            this.chkConsulta.Location = new System.Drawing.Point(85, 192);
            this.chkConsulta.Name = "chkConsulta";
            this.chkConsulta.Size = new System.Drawing.Size(67, 17);
            this.chkConsulta.TabIndex = 21;
            this.chkConsulta.Text = "Consulta";
            this.chkConsulta.UseVisualStyleBackColor = true;
            this.chkConsulta.CheckedChanged += new System.EventHandler(this.chkConsulta_CheckedChanged);
            // 
            // chkAutorizacion
            // 
            this.chkAutorizacion.AutoSize = true;
            this.chkAutorizacion.Location = new System.Drawing.Point(85, 168);
            this.chkAutorizacion.Name = "chkAutorizacion";
            this.chkAutorizacion.Size = new System.Drawing.Size(84, 17);
            this.chkAutorizacion.TabIndex = 23;
            this.chkAutorizacion.Text = "Autorizacion";
            this.chkAutorizacion.UseVisualStyleBackColor = true;
            this.chkAutorizacion.CheckedChanged += new System.EventHandler(this.chkAutorizacion_CheckedChanged);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(277, 128);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(130, 31);
            this.btnInsert.TabIndex = 50;
            this.btnInsert.Text = "Agregar";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Visible = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(277, 165);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(130, 31);
            this.btnLoad.TabIndex = 50;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(277, 201);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(130, 31);
            this.btnUpdate.TabIndex = 50;
            this.btnUpdate.Text = "Actualizar";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(277, 238);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(130, 31);
            this.btnDelete.TabIndex = 50;
            this.btnDelete.Text = "Borrar";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonText = null;
            // 
            // 
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Images = this.imageCollection2;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.btiLista,
            this.btiGuardar,
            this.btiGuardarSalir,
            this.briCerrar,
            this.btiEliminar});
            this.ribbonControl1.LargeImages = this.imageCollection2;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 6;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpAduana});
            this.ribbonControl1.SelectedPage = this.rpAduana;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.Size = new System.Drawing.Size(329, 118);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            this.imageCollection2.Images.SetKeyName(1, "SaveAndClose_32x32.png");
            this.imageCollection2.Images.SetKeyName(2, "save-as-32x32.png");
            this.imageCollection2.Images.SetKeyName(3, "close-32x32.png");
            this.imageCollection2.Images.SetKeyName(4, "Remove_32x32.png");
            // 
            // btiLista
            // 
            this.btiLista.Caption = "Lista de Demora";
            this.btiLista.Id = 1;
            this.btiLista.LargeImageIndex = 0;
            this.btiLista.Name = "btiLista";
            toolTipTitleItem1.Text = "Volver a la lista principal";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Esta accion no realiza ningun cambio en los datos.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btiLista.SuperTip = superToolTip1;
            // 
            // btiGuardar
            // 
            this.btiGuardar.Caption = "Guardar [F11]";
            this.btiGuardar.Enabled = false;
            this.btiGuardar.Id = 2;
            this.btiGuardar.LargeImageIndex = 2;
            this.btiGuardar.Name = "btiGuardar";
            toolTipTitleItem2.Text = "Grabar la informacion en la base de datos";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.btiGuardar.SuperTip = superToolTip2;
            this.btiGuardar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btiGuardar_ItemClick);
            // 
            // btiGuardarSalir
            // 
            this.btiGuardarSalir.Caption = "Guadar y Salir";
            this.btiGuardarSalir.Id = 3;
            this.btiGuardarSalir.LargeImageIndex = 1;
            this.btiGuardarSalir.Name = "btiGuardarSalir";
            // 
            // briCerrar
            // 
            this.briCerrar.Caption = "Cerrar [ESC]";
            this.briCerrar.Id = 4;
            this.briCerrar.LargeImageIndex = 3;
            this.briCerrar.Name = "briCerrar";
            toolTipTitleItem3.Text = "Volver sin realizar ninguna modificacion";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.briCerrar.SuperTip = superToolTip3;
            this.briCerrar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.briCerrar_ItemClick);
            // 
            // btiEliminar
            // 
            this.btiEliminar.Caption = "Eliminar [DEL]";
            this.btiEliminar.Enabled = false;
            this.btiEliminar.Id = 5;
            this.btiEliminar.LargeImageIndex = 4;
            this.btiEliminar.Name = "btiEliminar";
            toolTipTitleItem4.Text = "Eliminar el registro seleccionado";
            superToolTip4.Items.Add(toolTipTitleItem4);
            this.btiEliminar.SuperTip = superToolTip4;
            this.btiEliminar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btiEliminar_ItemClick);
            // 
            // rpAduana
            // 
            this.rpAduana.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgUsuarioPrincipal,
            this.rpgUsuarioAdmin,
            this.rpgVentana});
            this.rpAduana.Name = "rpAduana";
            this.rpAduana.Text = "Detalles de la Demora";
            // 
            // rpgUsuarioPrincipal
            // 
            this.rpgUsuarioPrincipal.ItemLinks.Add(this.btiLista);
            this.rpgUsuarioPrincipal.Name = "rpgUsuarioPrincipal";
            this.rpgUsuarioPrincipal.Text = "Principal";
            // 
            // rpgUsuarioAdmin
            // 
            this.rpgUsuarioAdmin.ItemLinks.Add(this.btiGuardar);
            this.rpgUsuarioAdmin.ItemLinks.Add(this.btiEliminar);
            this.rpgUsuarioAdmin.Name = "rpgUsuarioAdmin";
            this.rpgUsuarioAdmin.Text = "Administrar";
            // 
            // rpgVentana
            // 
            this.rpgVentana.ItemLinks.Add(this.briCerrar);
            this.rpgVentana.Name = "rpgVentana";
            this.rpgVentana.Text = "Acciones";
            // 
            // frmAccesosPerfiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 290);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblModuloID);
            this.Controls.Add(this.cboModuloID);
            this.Controls.Add(this.chkModuloAcceso);
            this.Controls.Add(this.chkAlta);
            this.Controls.Add(this.chkModificacion);
            this.Controls.Add(this.chkBaja);
            this.Controls.Add(this.chkConsulta);
            this.Controls.Add(this.chkAutorizacion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmAccesosPerfiles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AccesosPerfiles";
            this.Load += new System.EventHandler(this.frmAccesosPerfiles_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAccesosPerfiles_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        #region esqueleto de metodos para la base de datos

        #region Metodos Actualizar, Insertar, Eliminar y Leer Datos de la Base de datos

        /**
         * Actualiza y/o inserta datos en la tabla
         * AccesosPerfiles
         */
        public int frmUpdate()
        {
            try
            {
                /**
                 * Si el Registro es diferente a null 
                 * algunas veces es necesario crear primero 
                 * el registro y actualizarlo mediante una funcion
                 * en este caso el objeto AccesosPerfiles se inserto
                 * Anteriormente en la function de frmInsert()
                 */
                if (_AccesosPerfiles != null)
                {
                    /**
                     * Las tablas que son referidas por una llave foranea,
                     * Tales como AlmacenID es necesario que sean inicializadas
                     * Antes de continuar en las insercion o actualizacion.
                     * 
                     * Por ejemplo el objeto AccesosPerfiles debe de tener inicializado
     * 
                     * Modulo.
                     */
                    if (cboModuloID.SelectedItem != null) { _AccesosPerfiles.ModuloID = ((Modulos)cboModuloID.SelectedItem).Id_Modulo; }
                    _AccesosPerfiles.ModuloAcceso = Convert.ToString(chkModuloAcceso.Checked ? 1 : 0);
                    _AccesosPerfiles.Alta = Convert.ToString(chkAlta.Checked ? 1 : 0);
                    _AccesosPerfiles.Modificacion = Convert.ToString(chkModificacion.Checked ? 1 : 0);
                    _AccesosPerfiles.Baja = Convert.ToString(chkBaja.Checked ? 1 : 0);
                    _AccesosPerfiles.Consulta = Convert.ToString(chkConsulta.Checked ? 1 : 0);
                    _AccesosPerfiles.Autorizacion = Convert.ToString(chkAutorizacion.Checked ? 1 : 0);
                    /**
                     * Actualiza en la table AccesosPerfiles los valores
                     * De la variable _AccesosPerfiles
                     */
                    AccesosPerfilesDA.AccesosPerfilesUpDate(_AccesosPerfiles);
                    /**
                     * Le asigna a la ventana padre el objeto
                     * AccesosPerfiles para que tenga acceso
                     * al objeto actualizado y
                     * pueda refrescar los datos que contienen
                     * la clase
                     */
                    this.setSelectedObject(_AccesosPerfiles);
                    /**
                     * Indica a la ventana padre que la operacion
                     * no fue cancelada mediante cancel(false)
                     */
                    _parent.cancel(false);
                    return 1;
                }
                else
                {
                    MessageBox.Show("ERROR", "frmAccesosPerfiles->frmUpdate()");
                    return 1;
                }
            }
            catch (Exception ex) { MyLog.getLog().Error("frmAccesosPerfiles->frmUpdate() error:" + ex.Message); MessageBox.Show(ex.Message, "frmAccesosPerfiles->frmUpdate()"); return 1; }
            finally { if (_parent != null) _parent.cancel(false); }
        }

        /**
         * Metodo Extraer datos y Insertar
         * los mismos como un nuevo registro
         * en la tabla AccesosPerfiles
         */
        public AccesosPerfiles frmInsert()
        {
            try
            {
                AccesosPerfiles _AccesosPerfiles = new AccesosPerfiles();
                /**
                 * El objeto _parent es la ventana padre la cual
                 * puede contener algunos parametros de configuracion
                 * pues en este caso estamos extrayendo el
                 * Registro existente del usuario que tiene acceso
                 * para poder asignarlo como usuario que realizo la operacion
                 */
                if (_parent.getParameters() != null)
                {
                    _parent.getParameters().getObject("Usuario");
                }
                /**
                 * Esta llave es el "ID"
                 * de la tabla Modulo es la pk de la tabla
                 * y la forma de buscar datos en Dao
                 * es siempre a partir
                 * de la llave primaria
                 */
                if (cboModuloID.SelectedItem != null) {_AccesosPerfiles.ModuloID = ((Modulos)cboModuloID.SelectedItem).Id_Modulo; }else{_AccesosPerfiles.ModuloID = -1; }
                _AccesosPerfiles.ModuloAcceso = Convert.ToString(chkModuloAcceso.Checked ? 1 : 0);
                _AccesosPerfiles.Alta = Convert.ToString(chkAlta.Checked ? 1 : 0);
                _AccesosPerfiles.Modificacion = Convert.ToString(chkModificacion.Checked ? 1 : 0);
                _AccesosPerfiles.Baja = Convert.ToString(chkBaja.Checked ? 1 : 0);
                _AccesosPerfiles.Consulta = Convert.ToString(chkConsulta.Checked ? 1 : 0);
                _AccesosPerfiles.Autorizacion = Convert.ToString(chkAutorizacion.Checked ? 1 : 0);
                return _AccesosPerfiles;
            }
            catch (Exception ex) { MyLog.getLog().Error("frmAccesosPerfiles->frmInsert() error:" + ex.Message); MessageBox.Show(ex.Message, "frmAccesosPerfiles->frmInsert");  return null; }
            finally { if (_parent != null) _parent.cancel(false); }
        }

        /**
         * Borrar el registro de la base de datos
         * en este caso 
         * de la tabla AccesosPerfiles
         */
        public void frmDelete()
        {
            try
            {
                /**
                 * Metodo para borrar el registro
                 * de la base de datos
                 */
                AccesosPerfilesDA.AccesosPerfilesDeleteById(_AccesosPerfiles.Generadorid);
            }
            catch (Exception ex) { MyLog.getLog().Error("frmAccesosPerfiles->frmDelete() error:" + ex.Message); MessageBox.Show(ex.Message, "frmAccesosPerfiles->frmDelete()"); }
            finally { if (_parent != null) _parent.cancel(false); }
        }

        /**
         * Leer el registro de la base de datos
         * de la tabla AccesosPerfiles y actualizar las variables
         * de Escritorio para esta clase
         */
        public void frmLoadFrom()
        {
            try
            {
                Modulos _Modulos = ModulosDA.ModulosSelectById(_AccesosPerfiles.ModuloID);
                if (_Modulos != null)
                {
                    /**
                     * Inicializar los valores de cada control
                     * con respecto a la tabla
                     * utiliza el Dao AccesosPerfilesDA para
                     * los metodos de Insertar, Actualizar, Eliminar
                     * y en este caso Select para seleccionar un registro
                     */
                    cboModuloID.SelectedIndex = cboModuloID.FindStringExact(_Modulos.ToString());
                    chkModuloAcceso.Checked = false;
                    chkAlta.Checked = false;
                    chkModificacion.Checked = false;
                    chkBaja.Checked = false;
                    chkConsulta.Checked = false;
                    chkAutorizacion.Checked = false;

                }

            }
            catch (Exception ex) { MyLog.getLog().Error("frmAccesosPerfiles->frmLoad() error:" + ex.Message); MessageBox.Show(ex.Message, "frmAccesosPerfiles->frmLoad()"); }
            finally { if (_parent != null) _parent.cancel(false); }
        }

        public void frmLoad()
        {
            try
            {
                /**
                 * Esta function es para visualizar,
                 * actualizar y eliminar un registro
                 * Con lo cual la variable _AccesosPerfiles
                 * va contener los datos que contiene actualmente
                 * ese objeto de la tabla AccesosPerfiles
                 */
                _AccesosPerfiles = (AccesosPerfiles)_parent.getSelectedObject();
                if (_AccesosPerfiles != null)
                {
                    /**
                     * Esta dentro de un if para que no genere execepciones
                     * debido a que el objeto puede venir nulo
                     * 
                     * Metodo Select en el DAO para seleccionar un registro en especifico.
                     */
                    _AccesosPerfiles = AccesosPerfilesDA.AccesosPerfilesSelectById(_AccesosPerfiles.Generadorid) ?? _AccesosPerfiles;


                    /**
                     * Seleccionar el registro de Modulo de la tabla
                     */
                    Modulos _Modulos = ModulosDA.ModulosSelectById(_AccesosPerfiles.ModuloID);


                    /**
                     * Inicializar los valores de cada control
                     * con respecto a la tabla
                     * utiliza el Dao AccesosPerfilesDA para
                     * los metodos de Insertar, Actualizar, Eliminar
                     * y en este caso Select para seleccionar un registro
                     */
                    cboModuloID.SelectedIndex = cboModuloID.FindStringExact(_Modulos.ToString());
                    chkModuloAcceso.Checked = _AccesosPerfiles.ModuloAcceso == "1" ? true : false;
                    chkAlta.Checked = _AccesosPerfiles.Alta == "1" ? true : false;
                    chkModificacion.Checked = _AccesosPerfiles.Modificacion == "1" ? true : false;
                    chkBaja.Checked = _AccesosPerfiles.Baja == "1" ? true : false;
                    chkConsulta.Checked = _AccesosPerfiles.Consulta == "1" ? true : false;
                    chkAutorizacion.Checked = _AccesosPerfiles.Autorizacion == "1" ? true : false;
                }
                else
                {
                    cboModuloID.SelectedIndex = -1;
                    chkModuloAcceso.Checked = false;
                    chkAlta.Checked = false;
                    chkModificacion.Checked = false;
                    chkBaja.Checked = false;
                    chkConsulta.Checked = false;
                    chkAutorizacion.Checked = false;
                }
            }
            catch (Exception ex) { MyLog.getLog().Error("frmAccesosPerfiles->frmLoad() error:" + ex.Message); MessageBox.Show(ex.Message, "frmAccesosPerfiles->frmLoad()"); }
            finally { if (_parent != null) _parent.cancel(false); }
        }
        #endregion Metodos Actualizar, Insertar, Eliminar y Leer Datos


        /**
         * Metodo para frmAccesosPerfiles
         * llena los combos 
         */
        private void LoadCombos()
        {
            List<Modulos> listaModulos = ModulosDA.SelectAll();
            if (listaModulos != null)
            {
                foreach (Modulos modulo in listaModulos)
                {
                    cboModuloID.Items.Add(modulo);
                }
            }
        }

        #endregion Metodos Actualizar, Insertar, Eliminar y Leer Datos de la Base de datos


        #region Miselaneos, Obtener valores de un control gridview

        /**
         * Obtener los valores del grid seleccionado
         */
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cell = dgv.CurrentCell;
                return Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
            }
            else
                return -1;
        }
        #endregion Miselaneos, Obtener valores de un control gridview
    }
}
