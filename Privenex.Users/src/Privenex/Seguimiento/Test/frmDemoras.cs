/*
 * A detail form for one delay record: a text field, a description, a checkbox and two radio
 * buttons under a ribbon with list, save, delete and close buttons. The caller wires it through
 * the IParameters methods. setParent supplies the parent and the CRUD mode, which then choose the
 * keyboard actions and which toolbar items are removed. The Preparar methods set which ribbon
 * buttons are enabled. Close, the list button and Escape reach the parent through frmClose, which
 * flags it as cancelled. The insert, update and delete handlers close without setting that flag,
 * so the parent can tell an action apart from a dismissal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using System.Drawing;

namespace Privenex.Seguimiento.Test
{
	#region Form
	/// <summary>
	/// Form for one delay record; acts as an IParameters child, so a caller hands it parameters, a
	/// selected object, a parent and a CRUD mode before showing it.
	/// </summary>
	public class frmDemoras : System.Windows.Forms.Form, IParameters
	{
		/// <summary>
		/// Holds the components created with it in InitializeComponent (the error provider and the
		/// image collection), so disposing it releases them.
		/// </summary>
		System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Stays null until setParent is called; while it is null, frmClose leaves the form open.
		/// </summary>
		IParameters _parent = null;
		Parameters _param = null;
		/// <summary>
		/// Set only through cancel(), which a child form calls on this form; this form never sets
		/// it on its own behalf.
		/// </summary>
		private bool _isCancel = false;
		private object _selectedObject = null;
		private TextBox txtDemora;
		private Label lblDemora;
		private Button btnInsert;
		private Button btnLoad;
		private Button btnUpdate;
		private Button btnDelete;
		private ErrorProvider errorProvider1;
		private Label label1;
		private TextBox txtDescripcion;
		private CheckBox cbAplicaIntervencion;
		/// <summary>
		/// Keeps the default value of the CRUD enum until setParent runs, so the keyboard shortcuts
		/// and enableToolbar act on that default if the caller skips setParent.
		/// </summary>
		private CRUD _paramMode;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
		private DevExpress.Utils.ImageCollection imageCollection2;
		private DevExpress.XtraBars.BarButtonItem btiLista;
		private DevExpress.XtraBars.BarButtonItem btiGuardar;
		private DevExpress.XtraBars.BarButtonItem btiGuardarSalir;
		private DevExpress.XtraBars.BarButtonItem briCerrar;
		private DevExpress.XtraBars.BarButtonItem btiEliminar;
		private DevExpress.XtraBars.Ribbon.RibbonPage rpAduana;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgUsuarioPrincipal;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgUsuarioAdmin;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgVentana;
		private RadioButton rbPostOficializacion;
		private RadioButton rbPreOficializacion;
		
		
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; on the finalizer path,
			// disposing is false and only the base cleanup runs.
			if( disposing  &&  components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket all property setting, so the
		/// ribbon and image collection take their settings in one pass. The four plain buttons are
		/// hidden but still wired, and Guardar and Eliminar start disabled until a Preparar method
		/// enables them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDemoras));
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			this.lblDemora = new System.Windows.Forms.Label();
			this.txtDemora = new System.Windows.Forms.TextBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.txtDescripcion = new System.Windows.Forms.TextBox();
			this.cbAplicaIntervencion = new System.Windows.Forms.CheckBox();
			this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
			this.btiLista = new DevExpress.XtraBars.BarButtonItem();
			this.btiGuardar = new DevExpress.XtraBars.BarButtonItem();
			this.btiGuardarSalir = new DevExpress.XtraBars.BarButtonItem();
			this.briCerrar = new DevExpress.XtraBars.BarButtonItem();
			this.btiEliminar = new DevExpress.XtraBars.BarButtonItem();
			this.rpAduana = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.rpgUsuarioPrincipal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.rpgUsuarioAdmin = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.rpgVentana = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.rbPreOficializacion = new System.Windows.Forms.RadioButton();
			this.rbPostOficializacion = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDemora
			// 
			this.lblDemora.AutoSize = true;
			this.lblDemora.Location = new System.Drawing.Point(22, 140);
			this.lblDemora.Name = "lblDemora";
			this.lblDemora.Size = new System.Drawing.Size(47, 13);
			this.lblDemora.TabIndex = 2;
			this.lblDemora.Text = "Demora:";
			// 
			// txtDemora
			// 
			this.txtDemora.Location = new System.Drawing.Point(97, 133);
			this.txtDemora.MaxLength = 50;
			this.txtDemora.Name = "txtDemora";
			this.txtDemora.Size = new System.Drawing.Size(150, 20);
			this.txtDemora.TabIndex = 3;
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(314, 160);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(76, 31);
			this.btnInsert.TabIndex = 50;
			this.btnInsert.Text = "Agregar";
			this.btnInsert.UseVisualStyleBackColor = true;
			this.btnInsert.Visible = false;
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(320, 142);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(63, 31);
			this.btnLoad.TabIndex = 50;
			this.btnLoad.Text = "Load";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Visible = false;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(320, 123);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(70, 31);
			this.btnUpdate.TabIndex = 50;
			this.btnUpdate.Text = "Actualizar";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Visible = false;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(383, 5);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(74, 31);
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 169);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 127;
			this.label1.Text = "Descripción:";
			// 
			// txtDescripcion
			// 
			this.txtDescripcion.Location = new System.Drawing.Point(97, 166);
			this.txtDescripcion.MaxLength = 50;
			this.txtDescripcion.Multiline = true;
			this.txtDescripcion.Name = "txtDescripcion";
			this.txtDescripcion.Size = new System.Drawing.Size(356, 32);
			this.txtDescripcion.TabIndex = 128;
			// 
			// cbAplicaIntervencion
			// 
			this.cbAplicaIntervencion.AutoSize = true;
			this.cbAplicaIntervencion.Location = new System.Drawing.Point(531, 181);
			this.cbAplicaIntervencion.Name = "cbAplicaIntervencion";
			this.cbAplicaIntervencion.Size = new System.Drawing.Size(117, 17);
			this.cbAplicaIntervencion.TabIndex = 130;
			this.cbAplicaIntervencion.Text = "Aplica Intervencion";
			this.cbAplicaIntervencion.UseVisualStyleBackColor = true;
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
			this.ribbonControl1.Size = new System.Drawing.Size(475, 118);
			this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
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
			this.btiLista.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btiLista_ItemClick);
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
			// rbPreOficializacion
			// 
			this.rbPreOficializacion.AutoSize = true;
			this.rbPreOficializacion.Location = new System.Drawing.Point(73, 211);
			this.rbPreOficializacion.Name = "rbPreOficializacion";
			this.rbPreOficializacion.Size = new System.Drawing.Size(146, 17);
			this.rbPreOficializacion.TabIndex = 131;
			this.rbPreOficializacion.TabStop = true;
			this.rbPreOficializacion.Text = "Aplica antes de Oficializar";
			this.rbPreOficializacion.UseVisualStyleBackColor = true;
			// 
			// rbPostOficializacion
			// 
			this.rbPostOficializacion.AutoSize = true;
			this.rbPostOficializacion.Location = new System.Drawing.Point(254, 211);
			this.rbPostOficializacion.Name = "rbPostOficializacion";
			this.rbPostOficializacion.Size = new System.Drawing.Size(160, 17);
			this.rbPostOficializacion.TabIndex = 132;
			this.rbPostOficializacion.TabStop = true;
			this.rbPostOficializacion.Text = "Aplica después de Oficializar";
			this.rbPostOficializacion.UseVisualStyleBackColor = true;
			// 
			// frmDemoras
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(475, 246);
			this.Controls.Add(this.rbPostOficializacion);
			this.Controls.Add(this.rbPreOficializacion);
			this.Controls.Add(this.ribbonControl1);
			this.Controls.Add(this.cbAplicaIntervencion);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtDescripcion);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.lblDemora);
			this.Controls.Add(this.txtDemora);
			this.KeyPreview = true;
			this.Name = "frmDemoras";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Post Oficializacion";
			this.Load += new System.EventHandler(this.frmDemoras_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDemoras_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion

		#region CRUD

		#region IABM Members
		public void frmUpdate()
		{
		}

		public void frmInsert()
		{
		}

		public void frmDelete()
		{
		}

		#endregion

		#region Load
		public void frmLoad()
		{
		}
		#endregion

		#region Otros FrmLoad
		public void frmLoadFrom()
		{
			MessageBox.Show("Implementar el load segun la clave foranea", "frmDemoras->frmLoadFrom()");
		}
        #endregion
		#endregion

		private void LoadCombos()
		{
		}


		/// <summary>
		/// Returns the Tag of the current row as an int, or -1 when the grid has no rows. Assumes
		/// CurrentCell is set whenever RowCount is above zero.
		/// </summary>
		private int getTagFromSelectedRow(DataGridView dgv)
		{
			int _value;
			if (dgv.RowCount > 0)
			{
				DataGridViewCell item = dgv.CurrentCell;
				// Convert.ToInt32 turns a null Tag into 0, so a row with no Tag yields 0 rather
				// than the -1 used for an empty grid.
				_value = Convert.ToInt32(dgv.Rows[item.RowIndex].Tag);
			}
			else
			{
				_value = -1;
			}
			return _value;
		}

		#region Parameters
		/// <summary>
		/// Assigns the selected entity.
		/// </summary>
		/// <param name="value">Selected Entity</param>
		public void setSelectedObject(object value)
		{
			_selectedObject = value;
		}

		/// <summary>
		/// Get the selected Entity.
		/// </summary>
		/// <returns></returns>
		public object getSelectedObject()
		{
			return _selectedObject;
		}

		/// <summary>
		/// Set the parameters to interact with the dbo.
		/// </summary>
		/// <param name="value"></param>
		public void setParameters(Parameters value)
		{
			_param = value;
		}

		/// <summary>
		/// Obtiene los parametros para la interaccion con el dbo.
		/// </summary>
		/// <returns>Parameters</returns>
		public Parameters getParameters()
		{
			return _param;
		}

		/// <summary>
		/// Assign the parent and the mode.
		/// </summary>
		/// <param name="parent"></param>
		public void setParent(IParameters parent, CRUD paramMode)
		{
			// Call this before showing the form: the mode is read on every key press and by
			// enableToolbar, and the parent is needed for frmClose to close.
			_parent = parent;
			_paramMode = paramMode;
		}

		/// <summary>
		/// Get the parent of the instance.
		/// </summary>
		/// <returns></returns>
		public IParameters getParent()
		{
			return _parent;
		}

		/// <summary>
		/// Read by this form's caller after a child closes, in the same way frmClose sets the flag
		/// on this form's own parent.
		/// </summary>
		public bool isCancel()
		{
			return _isCancel;
		}

		public void cancel(bool value)
		{
			_isCancel = value;
		}
		#endregion

		#region Instance variables
		#endregion

		#region Internal Constructor
		/// <summary>
		/// Builds only the controls; the parent, mode, parameters and selected object are all
		/// assigned afterwards by the caller.
		/// </summary>
		public frmDemoras()
		{
			InitializeComponent();
		}
		#endregion

		#region Funciones Privadas
		/// <summary>
		/// Flag test: true only when every bit of value is set in _toolbar, so a combined value
		/// such as INSERT_PRINT matches only if all its bits are present.
		/// </summary>
		private bool isToolBar(eToolBar _toolbar, eToolBar value)
		{
			// Worked case: a _toolbar of 6 (binary 110) with a value of 2 gives 6 & 2 = 2, which
			// equals the value, so the result is true; a value of 10 (binary 1010) gives 6 & 10 =
			// 2, which differs from 10, so the result is false.
			return (_toolbar & value) == value;
		}
		#endregion

		#region ToolStrip Administration
		private void RemoveItemToolBar(string nameItem)
		{
		}

		/// <summary>
		/// Walks each toolbar flag and removes the item of the matching name; several flags can be
		/// set at once, so every check runs independently rather than as else-if.
		/// </summary>
		protected void RemoveItemToolBar(eToolBar _toolbar)
		{
			// Reassigned before each test, so every flag is judged on its own and not on the
			// previous result.
			bool bExist;

			bExist = (isToolBar(_toolbar, eToolBar.OPEN));
			if (bExist)
			{
				RemoveItemToolBar("strBtnOpen");
			}

			bExist = (isToolBar(_toolbar, eToolBar.INSERT));
			if (bExist)
			{
				RemoveItemToolBar("strBtnInsert");
			}

			bExist = (isToolBar(_toolbar, eToolBar.DELETE));
			if (bExist)
			{
				RemoveItemToolBar("strBtnDelete");
			}

			bExist = (isToolBar(_toolbar, eToolBar.UPDATE));
			if (bExist)
			{
				RemoveItemToolBar("strBtnUpdate");
			}

			bExist = (isToolBar(_toolbar, eToolBar.SAVE));
			if (bExist)
			{
				RemoveItemToolBar("strBtnSave");
			}

			bExist = (isToolBar(_toolbar, eToolBar.REPORT));
			if (bExist)
			{
				// The REPORT flag maps to an empty item name.
				RemoveItemToolBar("");
			}

			bExist = (isToolBar(_toolbar, eToolBar.SEARCH));
			if (bExist)
			{
				RemoveItemToolBar("strBtnSearch");
			}

			bExist = (isToolBar(_toolbar, eToolBar.PRINT));
			if (bExist)
			{
				RemoveItemToolBar("strBtnPrint");
			}

			bExist = (isToolBar(_toolbar, eToolBar.EXIT));
			if (bExist)
			{
				RemoveItemToolBar("strBtnSalir");
			}
			
			bExist = (isToolBar(_toolbar, eToolBar.SELECT));
			if (bExist)
			{
				RemoveItemToolBar("strBtnSelect");
			}

			bExist = (isToolBar(_toolbar, eToolBar.EMAIL_GO));
			if (bExist)
			{
				RemoveItemToolBar("strBtnEmailGo");
			}

			bExist = (isToolBar(_toolbar, eToolBar.EMAIL_UPDATE));
			if (bExist)
			{
				RemoveItemToolBar("strBtnEditSchedule");
			}

			bExist = (isToolBar(_toolbar, eToolBar.EMAIL_DELETE));
			if (bExist)
			{
				RemoveItemToolBar("strBtnDeleteSchedule");
			}

			bExist = (isToolBar(_toolbar, eToolBar.EMAIL_INSERT));
			if (bExist)
			{
				RemoveItemToolBar("strBtnAddSchedule");
			}
		}

		/// <summary>
		/// Chooses which toolbar flag set to remove from the current CRUD mode; a mode with no case
		/// leaves the toolbar unchanged. The toolStripBar argument is not read.
		/// </summary>
		protected void enableToolbar(ToolStrip toolStripBar)
		{
			switch (_paramMode)
			{
				case CRUD.Insert:
					RemoveItemToolBar(eToolBar.INSERT_PRINT);
					break;
				case CRUD.Load:
					RemoveItemToolBar(eToolBar.LOAD_PRINT);
					break;
				case CRUD.Update:
					RemoveItemToolBar(eToolBar.UPDATE_PRINT);
					break;
				case CRUD.Delete:
					RemoveItemToolBar(eToolBar.DELETE_PRINT);
					break;
			}
		}
		#endregion
		#region Funciones Privadas
		private void setTitulo()
		{
		}
		#endregion

        #region Pantallas Component
		/// <summary>
		/// Delete mode: only delete and the list button are enabled, so the record cannot be saved
		/// from here.
		/// </summary>
		public void PrepararPantallaEliminacion()
		{
			btiEliminar.Enabled = true;
			btiGuardar.Enabled = false;
			btiGuardarSalir.Enabled = false;
			btiLista.Enabled = true;
		}

		/// <summary>
		/// View mode: only the list button stays active, so the record cannot be saved or deleted
		/// from here.
		/// </summary>
		public void PrepararPantallaVisualizacion()
		{
			btiEliminar.Enabled = false;
			btiGuardar.Enabled = false;
			btiGuardarSalir.Enabled = false;
			btiLista.Enabled = true;
		}

		/// <summary>
		/// Edit and new-record screens enable the same buttons; they are kept separate so each mode
		/// can diverge.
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

        private void frmDemoras_Load(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Runs the insert, then closes without touching the parent's cancel flag, so the parent
		/// treats the close as a completed insert.
		/// </summary>
		private void btnInsert_Click(object sender, EventArgs e)
		{
			frmInsert();
			Close();
		}

		/// <summary>
		/// Unlike the other hidden buttons, this one leaves the form open after loading.
		/// </summary>
		private void btnLoad_Click(object sender, EventArgs e)
		{			
			frmLoad();
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			frmUpdate();
			Close();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			frmDelete();
			Close();
		}

		/// <summary>
		/// Marks the parent as cancelled before closing so it can tell a dismissal from a save.
		/// With no parent set, the form stays open.
		/// </summary>
		public void frmClose()
		{
			if (_parent != null)
			{
				_parent.cancel(true);
				Close();
			}
		}

		/// <summary>
		/// KeyPreview is on, so these shortcuts reach the form before the focused control.
		/// </summary>
		private void frmDemoras_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					// Marked handled before frmClose so the key does not reach a child control
					// while the form closes.
					e.Handled = true;
					frmClose();
					break;

				// Return and F11 both route to frmEnter, the same path as the Guardar button.
				case Keys.Return:
					// Handled is set after frmEnter runs, so if frmEnter throws, the key is not
					// marked handled.
					frmEnter();
					e.Handled = true;
					break;

				// Insert and Delete act only in the matching mode; otherwise the key passes
				// through to the focused control, so Delete still erases text in a text box.
				case Keys.Insert:
					// Outside insert mode, Insert is not handled and reaches the focused control.
					if (_paramMode == CRUD.Insert)
					{
						frmInsert();
						e.Handled = true;
					}
					break;

				case Keys.Delete:
					if (_paramMode == CRUD.Delete)
					{
						frmDelete();
						// Closes without cancelling the parent, unlike frmClose, so the parent
						// sees this as a completed action.
						Close();
						e.Handled = true;
					}
					break;

				case Keys.F11:
					frmEnter();
					e.Handled = true;
					break;

				default:
					break;
			}
		}

		private void strBtnSelect_Click(object sender, EventArgs e)
		{
		}

		public void frmEnter()
		{
		}
        

		#region Funciones y Eventos del ToolStrip
		/// <summary>
		/// Same pattern as the hidden buttons: run the action, then close without flagging the
		/// parent as cancelled.
		/// </summary>
		private void strBtnInsert_Click_1(object sender, EventArgs e)
		{
			frmInsert();
			Close();
		}
		private void strBtnDelete_Click_1(object sender, EventArgs e)
		{
			frmDelete();
			Close();
		}

        /// <summary>
        /// Open goes through frmUpdate, the same path as the Update handler below.
        /// </summary>
        private void strBtnOpen_Click_1(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        /// <summary>
        /// Exit uses frmClose, so unlike the other toolstrip actions it marks the parent as
        /// cancelled and needs a parent to close.
        /// </summary>
        private void strBtnSalir_Click_1(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnUpdate_Click_1(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

		private void strBtnSelect_Click_1(object sender, EventArgs e)
		{

		}
		#endregion

		/// <summary>
		/// Shares frmEnter with Return and F11; this handler does not close the form itself.
		/// </summary>
		private void btiGuardar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			frmEnter();
		}

		/// <summary>
		/// Eliminar goes through frmEnter rather than frmDelete, so the outcome of delete depends
		/// on what frmEnter does in delete mode.
		/// </summary>
		private void btiEliminar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			frmEnter();
		}

		/// <summary>
		/// Same path as Escape: it flags the parent as cancelled, and the form stays open when no
		/// parent is set.
		/// </summary>
		private void briCerrar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			frmClose();
		}

		/// <summary>
		/// The list button closes the same way as Cerrar, flagging the parent as cancelled.
		/// </summary>
		private void btiLista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			frmClose();
		}
	}
	#endregion
}
