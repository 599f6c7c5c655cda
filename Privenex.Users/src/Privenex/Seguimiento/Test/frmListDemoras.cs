/*
 * Shows a DevExpress grid of delay records under a ribbon and routes every command (ribbon
 * buttons, the INS, F6, DEL, ESC and Enter keys, and double clicks) to one of five operations:
 * frmInsert, frmUpdate, frmDelete, frmSelect and frmClose. Insert, update and delete open a modal
 * frmDemoras with this form as its parent and the matching CRUD mode. Select hands the current
 * object back to the caller and closes, and close tells the caller the operation was canceled. The
 * shared state is _selectedObject, which follows the grid's focused row and is read by update,
 * delete and select. _paramMode, given through setParent, decides whether choosing a row edits it
 * or selects it.
 */
namespace Privenex.Seguimiento.Test
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using System.Collections.Generic;
    using TalsaNia.Dao;
    using Privenex.Seguimiento;
    using Privenex.Util;
    using Privenex.Util.Crud;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// List window for delays. It is shown by a parent that implements IParameters, and a chosen
    /// row is handed back through that parent. setParent must be called before the window loads so
    /// that the mode check in Load sees the right value.
    /// </summary>
    public class frmListDemoras : System.Windows.Forms.Form, Privenex.Util.Crud.IParameters
    {
        #region Cancel Property

        /// <summary>
        /// These plain buttons are hidden in the designer, so users reach the same operations
        /// through the ribbon and the keyboard.
        /// </summary>
        private Button btnEliminar;
        private Button btnModificar;
        private Button btnAgregar;
        private Label label25;
        /// <summary>
        /// It is loaded with 32x32 images from the form's resources, but the ribbon is given its
        /// images from formPresentacion in Load.
        /// </summary>
        public ImageCollection imageCollection2;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private BarButtonItem bbiAgregar;
        private BarButtonItem bbiEditar;
        private BarButtonItem bbiEliminar;
        /// <summary>
        /// This is the Refrescar item; the designer wires it to barButtonItem1_ItemClick.
        /// </summary>
        private BarButtonItem barButtonItem1;
        private BarButtonItem bbiAnterior;
        private BarButtonItem bbiProximo;
        private BarButtonItem bbiPrintPreview;
        private BarButtonItem bbiExportar;
        private BarButtonItem bbiCerrarDetalles;
        /// <summary>
        /// bbiHome through bbiEliminarActual are added to the ribbon's Items, but they are linked
        /// into no page group and have no ItemClick handler, so they never show on rpgABM.
        /// </summary>
        private BarButtonItem bbiHome;
        private BarButtonItem bbiSave;
        private BarButtonItem bbiSaveExit;
        private BarButtonItem bbiCancel;
        private BarButtonItem bbiSaveG;
        private BarButtonItem bbiEliminarActual;
        private BarButtonItem bbiSeleccionar;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpgABM;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgABMAdministracion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgABMNavegacion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgABMImprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgABMDetalles;
        private GridControl gridControl1;
        private GridView gridView1;
        /// <summary>
        /// It starts as false, so if a child window never calls cancel, isCancel reports that
        /// nothing was canceled.
        /// </summary>
        private bool _isCancel=false;
        /// <summary>
        /// _paramMode: CRUD parameters operation; used for select and edit functionalities
        /// </summary>
        private CRUD _paramMode;
        /// <summary>
        /// Cancel event. true, if the operation was canceled, false if otherwise.
        /// </summary>
        public bool isCancel() { return _isCancel; }
        /// <summary>
        /// Called by a child window to tell this one whether its operation was canceled.
        /// </summary>
        public void cancel(bool value) { _isCancel = value; }
        #endregion
        #region IDisposable Members

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose runs, and it disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds one ribbon page, rpgABM, with four groups: select, add, edit, delete and refresh;
        /// previous and next; preview and export; and close details. bbiAgregar, bbiEditar and
        /// bbiCerrarDetalles are wired to the _1 handlers. rpgABM starts hidden and Load turns it
        /// on. KeyPreview is set here so frmListDemoras_KeyDown sees keys before the focused
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListDemoras));
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiAgregar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEditar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEliminar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAnterior = new DevExpress.XtraBars.BarButtonItem();
            this.bbiProximo = new DevExpress.XtraBars.BarButtonItem();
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
            this.rpgABMNavegacion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgABMImprimir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgABMDetalles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(166, 257);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(79, 24);
            this.btnEliminar.TabIndex = 4;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Visible = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.Location = new System.Drawing.Point(203, 157);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(79, 24);
            this.btnModificar.TabIndex = 1;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.UseVisualStyleBackColor = true;
            this.btnModificar.Visible = false;
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(203, 199);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(79, 24);
            this.btnAgregar.TabIndex = 2;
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
            this.label25.Size = new System.Drawing.Size(49, 13);
            this.label25.TabIndex = 4;
            this.label25.Text = "Demoras";
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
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
            this.bbiAnterior,
            this.bbiProximo,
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
            this.ribbonControl1.Size = new System.Drawing.Size(942, 118);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl1.Click += new System.EventHandler(this.ribbonControl1_Click);
            // 
            // bbiAgregar
            // 
            this.bbiAgregar.Caption = "Agregar [INS]";
            this.bbiAgregar.Id = 1;
            this.bbiAgregar.LargeImageIndex = 0;
            this.bbiAgregar.Name = "bbiAgregar";
            this.bbiAgregar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgregar_ItemClick_1);
            // 
            // bbiEditar
            // 
            this.bbiEditar.Caption = "Editar [F6]";
            this.bbiEditar.Id = 2;
            this.bbiEditar.LargeImageIndex = 1;
            this.bbiEditar.Name = "bbiEditar";
            this.bbiEditar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEditar_ItemClick_1);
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
            // bbiAnterior
            // 
            this.bbiAnterior.Caption = "Anterior";
            this.bbiAnterior.Id = 5;
            this.bbiAnterior.LargeImageIndex = 4;
            this.bbiAnterior.Name = "bbiAnterior";
            this.bbiAnterior.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAnterior_ItemClick);
            // 
            // bbiProximo
            // 
            this.bbiProximo.Caption = "Proximo";
            this.bbiProximo.Id = 6;
            this.bbiProximo.LargeImageIndex = 5;
            this.bbiProximo.Name = "bbiProximo";
            this.bbiProximo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiProximo_ItemClick);
            // 
            // bbiPrintPreview
            // 
            this.bbiPrintPreview.Caption = "Vista Previa";
            this.bbiPrintPreview.Id = 7;
            this.bbiPrintPreview.LargeImageIndex = 9;
            this.bbiPrintPreview.Name = "bbiPrintPreview";
            this.bbiPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrintPreview_ItemClick);
            // 
            // bbiExportar
            // 
            this.bbiExportar.Caption = "Exportar";
            this.bbiExportar.Id = 8;
            this.bbiExportar.LargeImageIndex = 6;
            this.bbiExportar.Name = "bbiExportar";
            this.bbiExportar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExportar_ItemClick);
            // 
            // bbiCerrarDetalles
            // 
            this.bbiCerrarDetalles.Caption = "Cerrar Vista de Detalles";
            this.bbiCerrarDetalles.Id = 9;
            this.bbiCerrarDetalles.LargeImageIndex = 10;
            this.bbiCerrarDetalles.Name = "bbiCerrarDetalles";
            this.bbiCerrarDetalles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCerrarDetalles_ItemClick_1);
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
            this.rpgABMNavegacion,
            this.rpgABMImprimir,
            this.rpgABMDetalles});
            this.rpgABM.Name = "rpgABM";
            this.rpgABM.Text = "ABM";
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
            // rpgABMNavegacion
            // 
            this.rpgABMNavegacion.ItemLinks.Add(this.bbiAnterior);
            this.rpgABMNavegacion.ItemLinks.Add(this.bbiProximo);
            this.rpgABMNavegacion.Name = "rpgABMNavegacion";
            this.rpgABMNavegacion.Text = "Navegacion";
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
            // gridControl1
            // 
            this.gridControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gridControl1.Location = new System.Drawing.Point(12, 124);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(918, 452);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // frmListDemoras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 588);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnModificar);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.label25);
            this.KeyPreview = true;
            this.Name = "frmListDemoras";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista de Demoras";
            this.Load += new System.EventHandler(this.frmListDemoras_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListDemoras_KeyDown);
            this.Resize += new System.EventHandler(this.frmListDemoras_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Vars Region

        /// <summary>
        /// _parent: parameter sent to 'select and edit functionality'
        /// </summary>
        private IParameters _parent = null;
        /// <summary>
        /// _param: Aditional parameters. Context parameter, permission, etc
        /// </summary>
        private Parameters _param = null;
        /// <summary>
        /// _selectedObject: object selected in select funtionality. It has to be read by the parent window. 
        /// </summary>
        private object _selectedObject = null;
        /// <summary>
        /// This is part of IParameters. A window opened with this form as its parent can use it to
        /// replace the current object, and the next update, delete or select then acts on that
        /// object.
        /// </summary>
        public void setSelectedObject(object value)   { _selectedObject = value; }
        public object getSelectedObject()   { return _selectedObject; }
        /// <summary>
        /// _param starts as null. This form only stores and returns it and never reads it.
        /// </summary>
        public void setParameters(Parameters value)  {  _param = value; }
        public Parameters getParameters()  { return _param; }
        /// <summary>
        /// This stores both the caller and the mode. The mode decides what Enter, a double click
        /// and the Select button do.
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode)
        {
            // Neither value is checked. A null parent is allowed, because frmSelect and frmClose
            // test for it before calling it.
            _parent = parent;
            // If setParent is never called, _paramMode stays at default(CRUD), and Enter and
            // double click follow whichever switch branch that value matches.
            _paramMode = paramMode;
        }
        public IParameters getParent()  {  return _parent; }

        #endregion

        #region Miembros de Inicialización

        #region objetos



        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Ctor

        /// <summary>
        /// The constructor only builds the controls. Grid options, ribbon images and the mode check
        /// happen later in Load.
        /// </summary>
        public frmListDemoras()
        {
            InitializeComponent();
        }

        #endregion

        #region Region Grilla

        /// <summary>
        /// This helper works on a standard WinForms DataGridView rather than the DevExpress grid.
        /// It sums the widths of the displayed columns left of the clicked cell into widthScroll,
        /// and the heights of the displayed rows above it into heightScroll.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            int widthScroll = 0;
            int heightScroll = 0;
            // Only a right click on a data row counts. A header cell reports a row index of -1 and
            // is skipped.
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                //deselecciono todas las filas de la grilla
                foreach (DataGridViewRow r in dgv.SelectedRows)
                {
                    // Clearing every selected row first means only the clicked row is left
                    // selected.
                    r.Selected = false;
                }
                //selecciono la fila que encontre
                dgv.Rows[e.RowIndex].Selected = true;

                //acumulo el ancho de las columnas visibles
                for (int i = 0; i < e.ColumnIndex; i++)
                {
                    // Columns that are hidden or scrolled out of view report Displayed as false
                    // and add nothing. For example, a click in column 2 with displayed columns 100
                    // and 80 wide gives widthScroll = 180.
                    if (dgv.Columns[i].Displayed)
                    {
                        widthScroll += dgv.Columns[i].Width;
                    }
                }
                //acumulo el alto de las filas visibles
                for (int i = 0; i < e.RowIndex; i++)
                {
                    // Rows are summed the same way. A click on row 3 with three displayed 22-pixel
                    // rows above it gives heightScroll = 66.
                    if (dgv.Rows[i].Displayed)
                    {
                        heightScroll += dgv.Rows[i].Height;
                    }
                }

                #region Setea el valor del objeto seleccionado
                // The row's Tag becomes the current object. Update, delete and select do nothing
                // until a row has set this value.
                _selectedObject = dgv.Rows[e.RowIndex].Tag;
                #endregion
            }
        }

        private void frmListDemoras_Resize(object sender, System.EventArgs e)
        {
            // Resize and Load both go through doResize, so layout code placed there runs at both
            // times.
            doResize();
        }

        private void doResize()
        {
           
        }
        #endregion

        #endregion

        #region Miembro de Inicialización de Formulario

        private void frmListDemoras_Load(object sender, System.EventArgs e)
        {
            // The formPresentacion instance is created only to borrow its image list, and this
            // code never shows it.
            Privenex.Users.Frm.formPresentacion frm = new Privenex.Users.Frm.formPresentacion();

            // The ribbon takes its small and large images from the image set of a formPresentacion
            // instance, so the LargeImageIndex values of the buttons refer to that set.
            ribbonControl1.Images = frm.getLarge();
            // Images and LargeImages get the same list, so ImageIndex (bbiSave uses 13) and
            // LargeImageIndex share one numbering.
            ribbonControl1.LargeImages = frm.getLarge();

            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;

            //deshabilita los eventos de la grilla principal
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            // With editing, adding and deleting turned off, the grid is read-only, and records
            // change only through the frmDemoras dialogs.
            gridView1.OptionsBehavior.Editable = false;
            // The Find panel stays visible and is the only way to filter, because the auto-filter
            // row is hidden.
            gridView1.OptionsFind.AlwaysVisible = true;
            gridView1.OptionsView.ShowAutoFilterRow = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = true;

            #region Navegacion y Otras Obs
           
            // rpgABM is hidden in the designer and shown here, after the images are in place.
            rpgABM.Visible = true;

           
            // This runtime title replaces the designer text "ABM".
            rpgABM.Text = "Seguimiento de Demoras";
            #endregion
           
            // Resizing the form.
            doResize();
            
                // _paramMode is filled by setParent before the window is shown. In EDIT mode,
                // choosing a row opens the editor rather than returning the row, so the Select
                // button is turned off.
                if (_paramMode == CRUD.EDIT)
                {
                    //deshabilito la seleccion cuando es edicion
                    bbiSeleccionar.Enabled = false;
                }
        }

        /// <summary>
        /// The sender is cast to DataGridView, so wiring this to any other control type would throw
        /// InvalidCastException.
        /// </summary>
        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e, (DataGridView)sender);
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The focused row's data object becomes the current object. If the grid returns null,
            // update, delete and select do nothing.
            _selectedObject = gridView1.GetFocusedRow();
        }
        #endregion

        #region Manejo de Abm

        private void btnAgregar_Click(object sender, System.EventArgs e)
        {
            // The hidden button, the INS key and the ribbon's Agregar all come here.
            frmInsert();
        }

        /// <summary>
        /// Insert does not need a chosen row.
        /// </summary>
        public int frmInsert()
        {
            frmDemoras frm = new frmDemoras();
            // This window is passed as the dialog's parent, so the dialog can read the selected
            // object and parameters from it. ShowDialog blocks until the dialog closes.
            frm.setParent(this, Privenex.Util.Crud.CRUD.INSERT);
            frm.ShowDialog();
            // It returns 0 whatever the dialog did.
            return 0;
        }

        private void btnModificar_Click(object sender, System.EventArgs e)
        {
            frmUpdate();
        }

        public int frmUpdate()
        {
   
            // With no row chosen this call does nothing. It always returns 0.
            if (_selectedObject != null)
            {
                frmDemoras frm = new frmDemoras();
                frm.setParent(this, Privenex.Util.Crud.CRUD.UPDATE);

                frm.ShowDialog();
            }
            return 0;
        }

        private void btnEliminar_Click(object sender, System.EventArgs e)
        {
            frmDelete();
        }

        public void frmDelete()
        {
            // With no row chosen, Delete does nothing and no dialog opens.
            if (_selectedObject != null)
            {
                frmDemoras frm = new frmDemoras();
                // frmDemoras handles the record in DELETE mode. This form only opens the dialog
                // and removes nothing from the grid itself.
                frm.setParent(this,Privenex.Util.Crud.CRUD.DELETE);                
                frm.ShowDialog();
            }
        }

        public void frmSelect()
        {
            if (_selectedObject != null)
            {
                // A parent is optional. Without one, the window still closes, and the selection
                // stays only in this window.
                if (_parent != null)
                {
                    // Both the object and cancel(false) reach the parent before Close, so the
                    // parent has both by the time this window closes.
                    _parent.setSelectedObject(_selectedObject);
                }
                //Here, Mark the operation as not canceled
                if (_parent != null) _parent.cancel(false);
                // Close runs only when an object is chosen. With none, Select leaves the window
                // open.
                Close();
            }
        }

        /// <summary>
        /// Escape and the Cerrar Vista de Detalles item end here. _selectedObject is not cleared,
        /// so getSelectedObject can still return the last focused row after a cancel.
        /// </summary>
        public void frmClose()
        {
            //Here, Mark the operation as canceled

            if (_parent != null) _parent.cancel(true);
            Close();
        }

        #endregion

        #region Eventos de toolstrips

        /// <summary>
        /// These toolstrip handlers call the same five operations as the keys and the ribbon.
        /// </summary>
        private void strBtnInsert_Click(object sender, System.EventArgs e)
        {
            frmInsert();
        }

        private void strBtnDelete_Click(object sender, System.EventArgs e)
        {
            frmDelete();
        }

        private void strBtnOpen_Click(object sender, System.EventArgs e)
        {
            frmUpdate();
        }

        private void strBtnSalir_Click(object sender, System.EventArgs e)
        {
            frmClose();
        }

        private void strBtnSelect_Click(object sender, System.EventArgs e)
        {
            frmSelect();
        }

        #endregion Eventos de toolstrips

        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex of -1 is the column header, so double clicks there are ignored.
            if (e.RowIndex >= 0)
            {
                // Every mode other than EDIT, including INSERT, UPDATE and DELETE, is treated as a
                // selection.
                switch (_paramMode)
                {
                    // SELECT and the default branch both select, so EDIT is the only mode that
                    // acts differently.
                    case CRUD.EDIT: frmUpdate(); break;
                    case CRUD.SELECT: frmSelect(); break;
                    default: frmSelect(); break;
                }
            }
        }

        /// <summary>
        /// Because KeyPreview is on, these keys act even while the Find panel's text box has focus.
        /// </summary>
        private void frmListDemoras_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // KeyPreview is on, so the form gets these keys before the grid does. Handled
                // stops the grid from also acting on them.
                case Keys.F6: frmUpdate(); e.Handled = true; break;
                case Keys.Delete: frmDelete(); e.Handled = true; break;
                case Keys.Insert: frmInsert(); e.Handled = true; break;
                // Escape goes through frmClose, so the parent is marked as canceled.
                case Keys.Escape: frmClose(); e.Handled = true; break;
                // Enter follows the same mode rules as a double click.
                case Keys.Enter:

                    switch (_paramMode)
                    {

                        case Privenex.Util.Crud.CRUD.EDIT: frmUpdate(); break;
                        case Privenex.Util.Crud.CRUD.SELECT: frmSelect(); break;
                        default: frmSelect(); break;
                    }
                    e.Handled = true;
                    break;
            }
        }

        #region barraBotonera

        private void bbiAgregar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmInsert();
        }

        private void bbiEditar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmUpdate();
        }

        private void bbiDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmDelete();
        }

        private void bbiCerrarDetalles_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmClose();

        }

        private void bbiSeleccionar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmSelect();
        }

        /// <summary>
        /// The designer wires this handler to bbiAgregar.
        /// </summary>
        private void bbiAgregar_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            frmInsert();

        }

        /// <summary>
        /// The designer wires this handler to bbiEditar, which is captioned F6, matching the key
        /// handled in KeyDown.
        /// </summary>
        private void bbiEditar_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            frmUpdate();
        }

        /// <summary>
        /// The designer wires this handler to bbiEliminar. Like the DEL key, it needs a chosen row.
        /// </summary>
        private void bbiEliminar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmDelete();
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void bbiAnterior_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void bbiPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void bbiProximo_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// The designer wires this handler to bbiCerrarDetalles, so the ribbon's close item cancels
        /// just as Escape does.
        /// </summary>
        private void bbiCerrarDetalles_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            frmClose();
        }

        private void ribbonControl1_Click(object sender, EventArgs e)
        {

        }
        #endregion

        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            // A double click anywhere on the grid, the header included, runs this without checking
            // the row. The chosen object is only what was set earlier.
            switch (_paramMode)
            {
                // This uses the same mode mapping as Enter and the cell double click.
                case CRUD.EDIT: frmUpdate(); break;
                case CRUD.SELECT: frmSelect(); break;
                default: frmSelect(); break;
            }
        }

        private void bbiExportar_ItemClick(object sender, ItemClickEventArgs e)
        {
            String nombreArchivo = "Canales";
            if (nombreArchivo == "") nombreArchivo = "tmp";
            String TempDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The DirectoryInfo is used only to read the folder's LastWriteTime.
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(TempDir);
            // The export name comes from the Documents folder's last-write time plus one tick.
            // Writing each export into that folder moves its last-write time forward, so the next
            // export gets a new name instead of overwriting the old one. For example,
            // 638000000000000000 ticks gives Exp_Canales_638000000000000001.XLS.
            long fName = di.LastWriteTime.Ticks + 1;
            // String.Format fills {0} with fName. The .XLS extension matches the XlsExportOptions
            // format.
            String BaseName = String.Format("Exp_" + nombreArchivo + "_{0}.XLS", fName);
            // The file goes straight into that folder, so the full path is used both for the
            // export and for Explorer's /select.
            BaseName = System.IO.Path.Combine(TempDir, BaseName);
            DevExpress.XtraPrinting.XlsExportOptions options = new DevExpress.XtraPrinting.XlsExportOptions();
            // ShowGridLines draws cell borders in the sheet.
            options.ShowGridLines = true;
            // The grid is exported as it is shown, so the Find panel filter and the current
            // sorting carry into the file.
            gridControl1.ExportToXls(BaseName, options);
            // Opens Explorer with the new file selected, so the user can find it in Documents.
            Privenex.Util.Shell.execute("Explorer.exe", "/select ," + BaseName);
        }

    }

}
