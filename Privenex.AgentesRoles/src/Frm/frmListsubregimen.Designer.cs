namespace Privenex.AgentesRoles.Frm
{
    partial class frmListsubregimen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListsubregimen));
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.dgv = new MyDataGridView();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiAgregar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEditar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEliminar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExportar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCerrarDetalles = new DevExpress.XtraBars.BarButtonItem();
            this.bbiHome = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSaveExit = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCancel = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSaveG = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEliminarActual = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSeleccionar = new DevExpress.XtraBars.BarButtonItem();
            this.rpgABM = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgABMAdministracion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgABMImprimir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgABMDetalles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(520, 137);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(79, 24);
            this.btnEliminar.TabIndex = 113;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Visible = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.Location = new System.Drawing.Point(520, 167);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(79, 24);
            this.btnModificar.TabIndex = 112;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.UseVisualStyleBackColor = true;
            this.btnModificar.Visible = false;
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(520, 197);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(79, 24);
            this.btnAgregar.TabIndex = 111;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Visible = false;
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(24, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(61, 13);
            this.label25.TabIndex = 109;
            this.label25.Text = "subregimen";
            // 
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(5, 123);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(343, 20);
            this.txtBuscar.TabIndex = 161;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(354, 122);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(117, 20);
            this.btnSelectAll.TabIndex = 164;
            this.btnSelectAll.Text = "Seleccionar Todas";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // dgv
            // 
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new System.Drawing.Point(5, 149);
            this.dgv.Name = "dgv";
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(638, 340);
            this.dgv.TabIndex = 163;
            this.dgv.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseUp);
            this.dgv.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_CellPainting);
            this.dgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.bbiAgregar,
            this.bbiEditar,
            this.bbiEliminar,
            this.barButtonItem1,
            this.bbiPrintPreview,
            this.bbiExportar,
            this.bbiCerrarDetalles,
            this.bbiHome,
            this.bbiSave,
            this.bbiSaveExit,
            this.bbiCancel,
            this.bbiSaveG,
            this.bbiEliminarActual,
            this.bbiSeleccionar});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 18;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpgABM});
            this.ribbonControl1.SelectedPage = this.rpgABM;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(650, 118);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // bbiAgregar
            // 
            this.bbiAgregar.Caption = "Agregar [INS]";
            this.bbiAgregar.Id = 1;
            this.bbiAgregar.LargeImageIndex = 0;
            this.bbiAgregar.Name = "bbiAgregar";
            this.bbiAgregar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgregar_ItemClick);
            // 
            // bbiEditar
            // 
            this.bbiEditar.Caption = "Editar [F6]";
            this.bbiEditar.Id = 2;
            this.bbiEditar.LargeImageIndex = 1;
            this.bbiEditar.Name = "bbiEditar";
            this.bbiEditar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEditar_ItemClick);
            // 
            // bbiEliminar
            // 
            this.bbiEliminar.Caption = "Eliminar [DEL]";
            this.bbiEliminar.Id = 3;
            this.bbiEliminar.LargeImageIndex = 2;
            this.bbiEliminar.Name = "bbiEliminar";
            this.bbiEliminar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEliminar_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Refrescar";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.LargeImageIndex = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // bbiPrintPreview
            // 
            this.bbiPrintPreview.Caption = "Vista Previa";
            this.bbiPrintPreview.Id = 7;
            this.bbiPrintPreview.LargeImageIndex = 9;
            this.bbiPrintPreview.Name = "bbiPrintPreview";
            // 
            // bbiExportar
            // 
            this.bbiExportar.Caption = "Exportar";
            this.bbiExportar.Id = 8;
            this.bbiExportar.LargeImageIndex = 6;
            this.bbiExportar.Name = "bbiExportar";
            // 
            // bbiCerrarDetalles
            // 
            this.bbiCerrarDetalles.Caption = "Cerrar Vista de Detalles";
            this.bbiCerrarDetalles.Id = 9;
            this.bbiCerrarDetalles.LargeImageIndex = 10;
            this.bbiCerrarDetalles.Name = "bbiCerrarDetalles";
            this.bbiCerrarDetalles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCerrarDetalles_ItemClick);
            // 
            // bbiHome
            // 
            this.bbiHome.Caption = "Lista";
            this.bbiHome.Id = 10;
            this.bbiHome.LargeImageIndex = 11;
            this.bbiHome.Name = "bbiHome";
            // 
            // bbiSave
            // 
            this.bbiSave.Caption = "Guardar";
            this.bbiSave.Id = 11;
            this.bbiSave.ImageIndex = 13;
            this.bbiSave.Name = "bbiSave";
            // 
            // bbiSaveExit
            // 
            this.bbiSaveExit.Caption = "Guardar y Salir";
            this.bbiSaveExit.Id = 12;
            this.bbiSaveExit.ImageIndex = 12;
            this.bbiSaveExit.Name = "bbiSaveExit";
            // 
            // bbiCancel
            // 
            this.bbiCancel.Caption = "Cerrar";
            this.bbiCancel.Id = 13;
            this.bbiCancel.LargeImageIndex = 14;
            this.bbiCancel.Name = "bbiCancel";
            // 
            // bbiSaveG
            // 
            this.bbiSaveG.Caption = "Guardar";
            this.bbiSaveG.Id = 14;
            this.bbiSaveG.LargeImageIndex = 13;
            this.bbiSaveG.Name = "bbiSaveG";
            // 
            // bbiEliminarActual
            // 
            this.bbiEliminarActual.Caption = "Eliminar";
            this.bbiEliminarActual.Id = 16;
            this.bbiEliminarActual.ImageIndex = 2;
            this.bbiEliminarActual.Name = "bbiEliminarActual";
            // 
            // bbiSeleccionar
            // 
            this.bbiSeleccionar.Caption = "Seleccionar [ENTER]";
            this.bbiSeleccionar.Id = 17;
            this.bbiSeleccionar.LargeImageIndex = 15;
            this.bbiSeleccionar.Name = "bbiSeleccionar";
            this.bbiSeleccionar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSeleccionar_ItemClick);
            // 
            // rpgABM
            // 
            this.rpgABM.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgABMAdministracion,
            this.rpgABMImprimir,
            this.rpgABMDetalles});
            this.rpgABM.Name = "rpgABM";
            this.rpgABM.Text = "Sub Regimen";
            this.rpgABM.Visible = false;
            // 
            // rpgABMAdministracion
            // 
            this.rpgABMAdministracion.ItemLinks.Add(this.bbiSeleccionar);
            this.rpgABMAdministracion.ItemLinks.Add(this.bbiAgregar, true);
            this.rpgABMAdministracion.ItemLinks.Add(this.bbiEditar);
            this.rpgABMAdministracion.ItemLinks.Add(this.bbiEliminar);
            this.rpgABMAdministracion.ItemLinks.Add(this.barButtonItem1, true);
            this.rpgABMAdministracion.Name = "rpgABMAdministracion";
            this.rpgABMAdministracion.Text = "Administrar Registros";
            // 
            // rpgABMImprimir
            // 
            this.rpgABMImprimir.ItemLinks.Add(this.bbiPrintPreview);
            this.rpgABMImprimir.ItemLinks.Add(this.bbiExportar);
            this.rpgABMImprimir.Name = "rpgABMImprimir";
            this.rpgABMImprimir.Text = "Imprimir y Exportar";
            // 
            // rpgABMDetalles
            // 
            this.rpgABMDetalles.ItemLinks.Add(this.bbiCerrarDetalles);
            this.rpgABMDetalles.Name = "rpgABMDetalles";
            this.rpgABMDetalles.Text = "Detalles";
            // 
            // frmListsubregimen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 501);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnModificar);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.label25);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmListsubregimen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista de subregimen";
            this.Load += new System.EventHandler(this.frmListsubregimen_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListsubregimen_KeyDown);
            this.Resize += new System.EventHandler(this.frmListsubregimen_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MyDataGridView dgv;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnModificar;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Label label25;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpgABM;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgABMAdministracion;
        private DevExpress.XtraBars.BarButtonItem bbiAgregar;
        private DevExpress.XtraBars.BarButtonItem bbiEditar;
        private DevExpress.XtraBars.BarButtonItem bbiEliminar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgABMImprimir;
        private DevExpress.XtraBars.BarButtonItem bbiPrintPreview;
        private DevExpress.XtraBars.BarButtonItem bbiExportar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgABMDetalles;
        private DevExpress.XtraBars.BarButtonItem bbiCerrarDetalles;
        private DevExpress.XtraBars.BarButtonItem bbiHome;
        private DevExpress.XtraBars.BarButtonItem bbiSave;
        private DevExpress.XtraBars.BarButtonItem bbiSaveExit;
        private DevExpress.XtraBars.BarButtonItem bbiCancel;
        private DevExpress.XtraBars.BarButtonItem bbiSaveG;
        private DevExpress.XtraBars.BarButtonItem bbiEliminarActual;
        private DevExpress.XtraBars.BarButtonItem bbiSeleccionar;
    }
}
