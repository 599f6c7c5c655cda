/*
 * Shows one IVACondiciones record in text boxes and date pickers and passes it to IVACondicionesDA
 * to insert, update or delete it. A parent implementing ICRUD calls setFormParent first, which
 * supplies the record id and the mode. On Load the mode decides which toolbar items stay, the
 * title text, which hidden button appears, and whether frmLoad copies the stored record into the
 * controls. frmInsert and frmUpdate copy the controls back into an object, frmDelete deletes by
 * id, and each resets the parent's cancel flag, while closing through Escape or the exit button
 * sets that flag to true. Key presses reach the form first through KeyPreview, and F11 is routed
 * through frmEnter, which acts by mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TalsaNia.Dao;
using Privenex.Util.Log;
using Privenex.AgentesRoles;

namespace Privenex.AgentesRoles.Frm
{
	/// <summary>
	/// Description: Class for IVACondiciones
	/// </summary>
	public partial class frmIVACondiciones : Form, Privenex.Util.Crud.ICRUD
	{
		/// <summary>
		/// Designer container that owns errorProvider1; Dispose releases it together with the form.
		/// </summary>
		private IContainer components = null;
		/// <summary>
		/// Record id read once from the parent's getID in setFormParent. Load, update and delete
		/// use it, and so does the Generadorid of an inserted object; it is not read again if the
		/// parent's id changes later.
		/// </summary>
		private int _id;
		/// <summary>
		/// Record shared by frmLoad and frmUpdate. It starts as an empty object, so frmUpdate has
		/// something to fill even when no load ran; frmLoad replaces it, possibly with null.
		/// </summary>
		private IVACondiciones _IVACondiciones = new IVACondiciones();

		/// <summary>
		/// Cancel flag this form exposes through getCancel and setCancel; no code in this form
		/// changes its own flag.
		/// </summary>
		private bool _cancel = false;
		/// <summary>
		/// Value reported by getID; it is -1 until setIndex is called.
		/// </summary>
		private int _index = -1;
		/// <summary>
		/// Value reported by getID2. Nothing in this form assigns it, so it stays -1.
		/// </summary>
		private int _index2 = -1;
		/// <summary>
		/// The ICRUD that opened the form. After a load, insert, update or delete its cancel flag
		/// is set false, and frmClose sets it true. It stays null until setFormParent runs.
		/// </summary>
		private Privenex.Util.Crud.ICRUD _formParent;
		/// <summary>
		/// Mode chosen by the parent in setFormParent. It drives the toolbar, the title, the
		/// visible button and key handling, and frmLoad changes it to INSERT when no record exists
		/// for _id.
		/// </summary>
		private Privenex.Util.Crud.CRUD _modo;
		/// <summary>
		/// Value stored by setRet and returned by getRet; it is -1 until set.
		/// </summary>
		private int _value = -1;

		private Label lblCreadopor;
		private TextBox txtCreadopor;
		private Label lblCreadoel;
		private DateTimePicker dtpCreadoel;
		private Label lblModificadopor;
		private TextBox txtModificadopor;
		private Label lblModificadoel;
		private DateTimePicker dtpModificadoel;
		private Label lblCodigoId;
		private TextBox txtCodigoId;
		private Label lblCondicion;
		private TextBox txtCondicion;
		private Label lblComprobante_Prov;
		private TextBox txtComprobante_Prov;
		private Label lblComprobante_Cli;
		private TextBox txtComprobante_Cli;
		private Label lblCodigoAfip;
		private TextBox txtCodigoAfip;
		private Label lblCondicion_Print;
		private TextBox txtCondicion_Print;
		private Label lblShort;
		private Label lblTitulo;
		private ToolStrip toolStripMenu;
		private ToolStripButton strBtnInsert;
		private ToolStripButton strBtnDelete;
		private ToolStripButton strBtnSalir;
		private ToolStripButton strBtnUpdate;
		private Button btnInsert;
		private Button btnLoad;
		private Button btnUpdate;
		private Button btnDelete;
		private ErrorProvider errorProvider1;

		/// <summary>
		/// Constructor Class frmIVACondiciones
		/// <summary>
		public frmIVACondiciones() {
			// Only builds the controls and wires their events. The mode and id arrive later
			// through setFormParent, which must run before the form is shown.
			InitializeComponent();
		}

		/// <summary>
		/// Buttom Toolbar
		/// </summary>
		private bool isToolBar(Privenex.Util.Crud.eToolBar _toolbar, Privenex.Util.Crud.eToolBar value) {
			// True only when every bit of value is also set in _toolbar. Example: for the mask
			// insert | close, checking insert gives true and checking delete gives false.
			return ((_toolbar & value) == value);
		}

		/// <summary>
		/// Finds the item by its Name through the collection's string indexer and removes it from
		/// the strip.
		/// </summary>
		private void RemoveItemToolBar(string nameItem) {
			toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
		}

		/// <summary>
		/// Each flag set in _toolbar removes the matching toolbar item by its Name. The name
		/// strings must match the Name given to each button in InitializeComponent.
		/// </summary>
		protected void RemoveItemToolBar(Privenex.Util.Crud.eToolBar _toolbar) {
			// The checks are independent, so one mask can remove several items. The strip built in
			// InitializeComponent holds only strBtnInsert, strBtnDelete, strBtnUpdate and
			// strBtnSalir, so only the insert, delete, update and close checks can match an item
			// that exists.
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.open)) { RemoveItemToolBar("strBtnOpen"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.insert)) { RemoveItemToolBar("strBtnInsert"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.delete)) { RemoveItemToolBar("strBtnDelete"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.update)) { RemoveItemToolBar("strBtnUpdate"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.save)) { RemoveItemToolBar("strBtnSave"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.printGo)) { RemoveItemToolBar(""); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.search)) { RemoveItemToolBar("strBtnSearch"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.print)) { RemoveItemToolBar("strBtnPrint"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.close)) { RemoveItemToolBar("strBtnSalir"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.select)) { RemoveItemToolBar("strBtnSelect"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.scheduleGo)) { RemoveItemToolBar("strBtnEmailGo"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.scheduleEdit)) { RemoveItemToolBar("strBtnEditSchedule"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.scheduleDelete)) { RemoveItemToolBar("strBtnDeleteSchedule"); }
			if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.scheduleInsert)) { RemoveItemToolBar("strBtnAddSchedule"); }
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Disposes the designer container, which owns errorProvider1, before the base form is
			// disposed.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. Labels sit at x 60 and inputs at x 170, one row every 30 pixels
		/// from y 90, so the CodigoId row is at y 210. The four action buttons start hidden until
		/// the Load handler reveals one. The Condicion, Comprobante_Prov, Comprobante_Cli and
		/// Condicion_Print boxes accept at most 50 characters, and KeyPreview sends key presses to
		/// frmIVACondiciones_KeyDown first.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIVACondiciones));
			this.lblCreadopor = new System.Windows.Forms.Label();
			this.txtCreadopor = new System.Windows.Forms.TextBox();
			this.lblCreadoel = new System.Windows.Forms.Label();
			this.dtpCreadoel = new System.Windows.Forms.DateTimePicker();
			this.lblModificadopor = new System.Windows.Forms.Label();
			this.txtModificadopor = new System.Windows.Forms.TextBox();
			this.lblModificadoel = new System.Windows.Forms.Label();
			this.dtpModificadoel = new System.Windows.Forms.DateTimePicker();
			this.lblCodigoId = new System.Windows.Forms.Label();
			this.txtCodigoId = new System.Windows.Forms.TextBox();
			this.lblCondicion = new System.Windows.Forms.Label();
			this.txtCondicion = new System.Windows.Forms.TextBox();
			this.lblComprobante_Prov = new System.Windows.Forms.Label();
			this.txtComprobante_Prov = new System.Windows.Forms.TextBox();
			this.lblComprobante_Cli = new System.Windows.Forms.Label();
			this.txtComprobante_Cli = new System.Windows.Forms.TextBox();
			this.lblCodigoAfip = new System.Windows.Forms.Label();
			this.txtCodigoAfip = new System.Windows.Forms.TextBox();
			this.lblCondicion_Print = new System.Windows.Forms.Label();
			this.txtCondicion_Print = new System.Windows.Forms.TextBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.lblShort = new System.Windows.Forms.Label();
			this.lblTitulo = new System.Windows.Forms.Label();
			this.toolStripMenu = new System.Windows.Forms.ToolStrip();
			this.strBtnInsert = new System.Windows.Forms.ToolStripButton();
			this.strBtnDelete = new System.Windows.Forms.ToolStripButton();
			this.strBtnUpdate = new System.Windows.Forms.ToolStripButton();
			this.strBtnSalir = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.toolStripMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCreadopor
			// 
			this.lblCreadopor.AutoSize = true;
			this.lblCreadopor.Location = new System.Drawing.Point(60, 94);
			this.lblCreadopor.Name = "lblCreadopor";
			this.lblCreadopor.Size = new System.Drawing.Size(56, 13);
			this.lblCreadopor.TabIndex = 2;
			this.lblCreadopor.Text = "Creadopor";
			// 
			// txtCreadopor
			// 
			this.txtCreadopor.Location = new System.Drawing.Point(170, 90);
			this.txtCreadopor.Name = "txtCreadopor";
			this.txtCreadopor.Size = new System.Drawing.Size(150, 20);
			this.txtCreadopor.TabIndex = 3;
			// 
			// lblCreadoel
			// 
			this.lblCreadoel.AutoSize = true;
			this.lblCreadoel.Location = new System.Drawing.Point(60, 124);
			this.lblCreadoel.Name = "lblCreadoel";
			this.lblCreadoel.Size = new System.Drawing.Size(49, 13);
			this.lblCreadoel.TabIndex = 4;
			this.lblCreadoel.Text = "Creadoel";
			// 
			// dtpCreadoel
			// 
			this.dtpCreadoel.Location = new System.Drawing.Point(170, 120);
			this.dtpCreadoel.Name = "dtpCreadoel";
			this.dtpCreadoel.Size = new System.Drawing.Size(150, 20);
			this.dtpCreadoel.TabIndex = 5;
			// 
			// lblModificadopor
			// 
			this.lblModificadopor.AutoSize = true;
			this.lblModificadopor.Location = new System.Drawing.Point(60, 154);
			this.lblModificadopor.Name = "lblModificadopor";
			this.lblModificadopor.Size = new System.Drawing.Size(74, 13);
			this.lblModificadopor.TabIndex = 6;
			this.lblModificadopor.Text = "Modificadopor";
			// 
			// txtModificadopor
			// 
			this.txtModificadopor.Location = new System.Drawing.Point(170, 150);
			this.txtModificadopor.Name = "txtModificadopor";
			this.txtModificadopor.Size = new System.Drawing.Size(150, 20);
			this.txtModificadopor.TabIndex = 7;
			// 
			// lblModificadoel
			// 
			this.lblModificadoel.AutoSize = true;
			this.lblModificadoel.Location = new System.Drawing.Point(60, 184);
			this.lblModificadoel.Name = "lblModificadoel";
			this.lblModificadoel.Size = new System.Drawing.Size(67, 13);
			this.lblModificadoel.TabIndex = 8;
			this.lblModificadoel.Text = "Modificadoel";
			// 
			// dtpModificadoel
			// 
			this.dtpModificadoel.Location = new System.Drawing.Point(170, 180);
			this.dtpModificadoel.Name = "dtpModificadoel";
			this.dtpModificadoel.Size = new System.Drawing.Size(150, 20);
			this.dtpModificadoel.TabIndex = 9;
			// 
			// lblCodigoId
			// 
			this.lblCodigoId.AutoSize = true;
			this.lblCodigoId.Location = new System.Drawing.Point(60, 214);
			this.lblCodigoId.Name = "lblCodigoId";
			this.lblCodigoId.Size = new System.Drawing.Size(49, 13);
			this.lblCodigoId.TabIndex = 10;
			this.lblCodigoId.Text = "CodigoId";
			// 
			// txtCodigoId
			// 
			this.txtCodigoId.Location = new System.Drawing.Point(170, 210);
			this.txtCodigoId.Name = "txtCodigoId";
			this.txtCodigoId.Size = new System.Drawing.Size(150, 20);
			this.txtCodigoId.TabIndex = 11;
			// 
			// lblCondicion
			// 
			this.lblCondicion.AutoSize = true;
			this.lblCondicion.Location = new System.Drawing.Point(60, 244);
			this.lblCondicion.Name = "lblCondicion";
			this.lblCondicion.Size = new System.Drawing.Size(54, 13);
			this.lblCondicion.TabIndex = 12;
			this.lblCondicion.Text = "Condicion";
			// 
			// txtCondicion
			// 
			this.txtCondicion.Location = new System.Drawing.Point(170, 240);
			this.txtCondicion.MaxLength = 50;
			this.txtCondicion.Name = "txtCondicion";
			this.txtCondicion.Size = new System.Drawing.Size(150, 20);
			this.txtCondicion.TabIndex = 13;
			// 
			// lblComprobante_Prov
			// 
			this.lblComprobante_Prov.AutoSize = true;
			this.lblComprobante_Prov.Location = new System.Drawing.Point(60, 274);
			this.lblComprobante_Prov.Name = "lblComprobante_Prov";
			this.lblComprobante_Prov.Size = new System.Drawing.Size(98, 13);
			this.lblComprobante_Prov.TabIndex = 14;
			this.lblComprobante_Prov.Text = "Comprobante_Prov";
			// 
			// txtComprobante_Prov
			// 
			this.txtComprobante_Prov.Location = new System.Drawing.Point(170, 270);
			this.txtComprobante_Prov.MaxLength = 50;
			this.txtComprobante_Prov.Name = "txtComprobante_Prov";
			this.txtComprobante_Prov.Size = new System.Drawing.Size(150, 20);
			this.txtComprobante_Prov.TabIndex = 15;
			// 
			// lblComprobante_Cli
			// 
			this.lblComprobante_Cli.AutoSize = true;
			this.lblComprobante_Cli.Location = new System.Drawing.Point(60, 304);
			this.lblComprobante_Cli.Name = "lblComprobante_Cli";
			this.lblComprobante_Cli.Size = new System.Drawing.Size(87, 13);
			this.lblComprobante_Cli.TabIndex = 16;
			this.lblComprobante_Cli.Text = "Comprobante_Cli";
			// 
			// txtComprobante_Cli
			// 
			this.txtComprobante_Cli.Location = new System.Drawing.Point(170, 300);
			this.txtComprobante_Cli.MaxLength = 50;
			this.txtComprobante_Cli.Name = "txtComprobante_Cli";
			this.txtComprobante_Cli.Size = new System.Drawing.Size(150, 20);
			this.txtComprobante_Cli.TabIndex = 17;
			// 
			// lblCodigoAfip
			// 
			this.lblCodigoAfip.AutoSize = true;
			this.lblCodigoAfip.Location = new System.Drawing.Point(60, 334);
			this.lblCodigoAfip.Name = "lblCodigoAfip";
			this.lblCodigoAfip.Size = new System.Drawing.Size(58, 13);
			this.lblCodigoAfip.TabIndex = 18;
			this.lblCodigoAfip.Text = "CodigoAfip";
			// 
			// txtCodigoAfip
			// 
			this.txtCodigoAfip.Location = new System.Drawing.Point(170, 330);
			this.txtCodigoAfip.Name = "txtCodigoAfip";
			this.txtCodigoAfip.Size = new System.Drawing.Size(150, 20);
			this.txtCodigoAfip.TabIndex = 19;
			// 
			// lblCondicion_Print
			// 
			this.lblCondicion_Print.AutoSize = true;
			this.lblCondicion_Print.Location = new System.Drawing.Point(60, 364);
			this.lblCondicion_Print.Name = "lblCondicion_Print";
			this.lblCondicion_Print.Size = new System.Drawing.Size(81, 13);
			this.lblCondicion_Print.TabIndex = 20;
			this.lblCondicion_Print.Text = "Condicion_Print";
			// 
			// txtCondicion_Print
			// 
			this.txtCondicion_Print.Location = new System.Drawing.Point(170, 360);
			this.txtCondicion_Print.MaxLength = 50;
			this.txtCondicion_Print.Name = "txtCondicion_Print";
			this.txtCondicion_Print.Size = new System.Drawing.Size(150, 20);
			this.txtCondicion_Print.TabIndex = 21;
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(414, 284);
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
			this.btnLoad.Location = new System.Drawing.Point(414, 247);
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
			this.btnUpdate.Location = new System.Drawing.Point(414, 210);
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
			this.btnDelete.Location = new System.Drawing.Point(414, 162);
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
			// lblShort
			// 
			this.lblShort.AutoSize = true;
			this.lblShort.Location = new System.Drawing.Point(104, 403);
			this.lblShort.Name = "lblShort";
			this.lblShort.Size = new System.Drawing.Size(168, 13);
			this.lblShort.TabIndex = 125;
			this.lblShort.Text = "[ESC] Salir  xxxxxxxxxxxxxxxxxxxxx";
			// 
			// lblTitulo
			// 
			this.lblTitulo.AutoSize = true;
			this.lblTitulo.Location = new System.Drawing.Point(12, 47);
			this.lblTitulo.Name = "lblTitulo";
			this.lblTitulo.Size = new System.Drawing.Size(181, 13);
			this.lblTitulo.TabIndex = 123;
			this.lblTitulo.Text = "Modificando xxxxxxxx Seleccionadas";
			// 
			// toolStripMenu
			// 
			this.toolStripMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.strBtnInsert,
            this.strBtnDelete,
            this.strBtnUpdate,
            this.strBtnSalir});
			this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
			this.toolStripMenu.Name = "toolStripMenu";
			this.toolStripMenu.Size = new System.Drawing.Size(396, 39);
			this.toolStripMenu.TabIndex = 126;
			this.toolStripMenu.Text = "toolStripMenu";
			// 
			// strBtnInsert
			// 
			this.strBtnInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.strBtnInsert.Image = global::Privenex.AgentesRoles.Properties.Resources.Agregar_32;
			this.strBtnInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.strBtnInsert.Name = "strBtnInsert";
			this.strBtnInsert.Size = new System.Drawing.Size(36, 36);
			this.strBtnInsert.Text = "toolStripButton1";
			this.strBtnInsert.ToolTipText = "Agregar";
			this.strBtnInsert.Click += new System.EventHandler(this.strBtnInsert_Click);
			// 
			// strBtnDelete
			// 
			this.strBtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.strBtnDelete.Image = global::Privenex.AgentesRoles.Properties.Resources.Borrar_32;
			this.strBtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.strBtnDelete.Name = "strBtnDelete";
			this.strBtnDelete.Size = new System.Drawing.Size(36, 36);
			this.strBtnDelete.Text = "toolStripButton2";
			this.strBtnDelete.ToolTipText = "Borrar";
			this.strBtnDelete.Click += new System.EventHandler(this.strBtnDelete_Click);
			// 
			// strBtnUpdate
			// 
			this.strBtnUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.strBtnUpdate.Image = global::Privenex.AgentesRoles.Properties.Resources.Actualizar_32;
			this.strBtnUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.strBtnUpdate.Name = "strBtnUpdate";
			this.strBtnUpdate.Size = new System.Drawing.Size(36, 36);
			this.strBtnUpdate.Text = "Actualizar";
			this.strBtnUpdate.Click += new System.EventHandler(this.strBtnUpdate_Click);
			// 
			// strBtnSalir
			// 
			this.strBtnSalir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.strBtnSalir.Image = global::Privenex.AgentesRoles.Properties.Resources.Salir_32;
			this.strBtnSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.strBtnSalir.Name = "strBtnSalir";
			this.strBtnSalir.Size = new System.Drawing.Size(36, 36);
			this.strBtnSalir.Text = "toolStripButton4";
			this.strBtnSalir.ToolTipText = "Salir";
			this.strBtnSalir.Click += new System.EventHandler(this.strBtnSalir_Click);
			// 
			// frmIVACondiciones
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(396, 425);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.lblCreadopor);
			this.Controls.Add(this.txtCreadopor);
			this.Controls.Add(this.lblCreadoel);
			this.Controls.Add(this.dtpCreadoel);
			this.Controls.Add(this.lblModificadopor);
			this.Controls.Add(this.txtModificadopor);
			this.Controls.Add(this.lblModificadoel);
			this.Controls.Add(this.dtpModificadoel);
			this.Controls.Add(this.lblCodigoId);
			this.Controls.Add(this.txtCodigoId);
			this.Controls.Add(this.lblCondicion);
			this.Controls.Add(this.txtCondicion);
			this.Controls.Add(this.lblComprobante_Prov);
			this.Controls.Add(this.txtComprobante_Prov);
			this.Controls.Add(this.lblComprobante_Cli);
			this.Controls.Add(this.txtComprobante_Cli);
			this.Controls.Add(this.lblCodigoAfip);
			this.Controls.Add(this.txtCodigoAfip);
			this.Controls.Add(this.lblCondicion_Print);
			this.Controls.Add(this.txtCondicion_Print);
			this.Controls.Add(this.toolStripMenu);
			this.Controls.Add(this.lblShort);
			this.Controls.Add(this.lblTitulo);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "frmIVACondiciones";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Condiciones Iva";
			this.Load += new System.EventHandler(this.frmIVACondiciones_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIVACondiciones_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.toolStripMenu.ResumeLayout(false);
			this.toolStripMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region frmSet,frmGet,frmClean
		/// <summary>
		/// gets the Update from frmIVACondiciones from the Class IVACondiciones
		/// <summary>
		public int frmUpdate() {
			// Any conversion or data-layer exception lands in the catch, which returns -1 instead
			// of 1.
			try {
				// Null here means frmLoad found no record for _id or its select threw, so a new
				// object is filled instead.
				if (_IVACondiciones == null) {
					_IVACondiciones = new IVACondiciones();
				}

				// The object loaded by frmLoad is reused. A numeric box left empty keeps the value
				// that was loaded, or the default of a new object.
				_IVACondiciones.Generadorid = _id;
				if (txtCreadopor.Text != "") {
					// Convert.ToDecimal throws on text that is not a number in the current
					// culture. The catch below logs and shows that error.
					_IVACondiciones.Creadopor = Convert.ToDecimal(txtCreadopor.Text);
				}
				// The picker's displayed text is parsed back with the current culture.
				_IVACondiciones.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
				if (txtModificadopor.Text != "") {
					_IVACondiciones.Modificadopor = Convert.ToDecimal(txtModificadopor.Text);
				}
				// The picker keeps its default long-date format, so its text shows no time and the
				// parsed value is midnight of the displayed day.
				_IVACondiciones.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
				if (txtCodigoId.Text != "") {
					_IVACondiciones.CodigoId = Convert.ToDecimal(txtCodigoId.Text);
				}
				// Text fields are copied as they are, so an empty box stores an empty string. The
				// numeric boxes above work differently: an empty one is skipped.
				_IVACondiciones.Condicion = txtCondicion.Text;
				_IVACondiciones.Comprobante_Prov = txtComprobante_Prov.Text;
				_IVACondiciones.Comprobante_Cli = txtComprobante_Cli.Text;
				if (txtCodigoAfip.Text != "") {
					_IVACondiciones.CodigoAfip = Convert.ToDecimal(txtCodigoAfip.Text);
				}
				_IVACondiciones.Condicion_Print = txtCondicion_Print.Text;
				// The whole object goes to the data layer. Its return value is not read, and this
				// method reports 1 whenever the call does not throw.
				IVACondicionesDA.IVACondicionesUpDate(_IVACondiciones);
				// The finally block clears the parent's cancel flag whether the update succeeded
				// or failed.
				_formParent.setCancel(false);
				// frmEnter closes the form on this non-negative result.
				return 1;
			} catch (Exception error) {
				// The error is logged with the method name and shown to the user, and the -1 tells
				// frmEnter to keep the form open.
				MyLog.getLog().Error("frmIVACondiciones->frmUpdate() error:" + error.Message);
				MessageBox.Show(error.Message, "frmIVACondiciones->frmUpdate()");
				return -1;
			} finally {
				if (_formParent != null) {
					_formParent.setCancel(false);
				}
			}
		}

		/// <summary>
		/// gets the Insert from frmIVACondiciones from the Class IVACondiciones
		/// <summary>
		public int frmInsert() {
			// Uses the same field mapping as frmUpdate but fills a fresh object. A numeric box
			// left empty therefore leaves that property at the new object's default, not at a
			// loaded value.
			try {
				// This local shadows the field, so inserting never changes the record held by the
				// form.
				IVACondiciones _IVACondiciones = new IVACondiciones();
				// The new record's Generadorid is the id received from the parent, the same _id
				// that load and delete use.
				_IVACondiciones.Generadorid = _id;
				if (txtCreadopor.Text != "") {
					_IVACondiciones.Creadopor = Convert.ToDecimal(txtCreadopor.Text);
				}
				_IVACondiciones.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
				if (txtModificadopor.Text != "") {
					_IVACondiciones.Modificadopor = Convert.ToDecimal(txtModificadopor.Text);
				}
				_IVACondiciones.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
				if (txtCodigoId.Text != "") {
					_IVACondiciones.CodigoId = Convert.ToDecimal(txtCodigoId.Text);
				}
				_IVACondiciones.Condicion = txtCondicion.Text;
				_IVACondiciones.Comprobante_Prov = txtComprobante_Prov.Text;
				_IVACondiciones.Comprobante_Cli = txtComprobante_Cli.Text;
				if (txtCodigoAfip.Text != "") {
					_IVACondiciones.CodigoAfip = Convert.ToDecimal(txtCodigoAfip.Text);
				}
				_IVACondiciones.Condicion_Print = txtCondicion_Print.Text;
				// Returns the data layer's result. The catch returns -1, which keeps the form open
				// for callers that check for >= 0.
				return IVACondicionesDA.IVACondicionesInsert(_IVACondiciones);
			} catch (Exception error) {
				// The error is logged and shown like the other actions, and the -1 below reaches
				// frmEnter and the Insert key handler.
				MyLog.getLog().Error("frmIVACondiciones->frmInsert() error:" + error.Message);
				MessageBox.Show(error.Message, "frmIVACondiciones->frmInsert");
				return -1;
			} finally {
				// Runs after success or failure, so the parent's cancel flag is false in both
				// cases.
				if (_formParent != null) {
					_formParent.setCancel(false);
				}
			}
		}

		/// <summary>
		/// gets the Delete from frmIVACondiciones from the Class IVACondiciones
		/// </summary>
		public void frmDelete() {
			// Returns nothing. Each caller in this form follows it with Close or frmClose,
			// whatever the outcome.
			try {
				// Deletes by _id, the id taken from the parent, whether or not frmLoad found a
				// record.
				IVACondicionesDA.IVACondicionesDeleteById(_id);
			} catch (Exception error) {
				MyLog.getLog().Error("frmIVACondiciones->frmDelete() error:" + error.Message);
				MessageBox.Show(error.Message, "frmIVACondiciones->frmDelete()");
			} finally {
				if (_formParent != null) {
					_formParent.setCancel(false);
				}
			}
		}

		/// <summary>
		/// gets the Load from frmIVACondiciones from the Class IVACondiciones
		/// <summary>
		public void frmLoad() {
			try {
				_IVACondiciones = null;
				// The field is cleared first, so if the select throws it stays null, and frmUpdate
				// then starts from a new object.
				_IVACondiciones = IVACondicionesDA.IVACondicionesSelectById(_id);
				// A null result means no record has id _id, and the else branch handles that case.
				if (_IVACondiciones != null) {
					// Generadorid is set to _id so that a later frmUpdate sends the same id the
					// parent supplied.
					_IVACondiciones.Generadorid = _id;
					// Decimals are shown with the current culture, the same culture
					// Convert.ToDecimal uses when frmUpdate reads them back. For example, 12.5
					// shows as "12,5" under a comma-decimal culture and parses back to 12.5.
					txtCreadopor.Text = _IVACondiciones.Creadopor.ToString();
					// Setting Value outside the picker's MinDate to MaxDate range throws. The
					// catch then reports it, and the controls below keep their current text.
					dtpCreadoel.Value = _IVACondiciones.Creadoel;
					txtModificadopor.Text = _IVACondiciones.Modificadopor.ToString();
					dtpModificadoel.Value = _IVACondiciones.Modificadoel;
					txtCodigoId.Text = _IVACondiciones.CodigoId.ToString();
					txtCondicion.Text = _IVACondiciones.Condicion;
					txtComprobante_Prov.Text = _IVACondiciones.Comprobante_Prov;
					txtComprobante_Cli.Text = _IVACondiciones.Comprobante_Cli;
					txtCodigoAfip.Text = _IVACondiciones.CodigoAfip.ToString();
					txtCondicion_Print.Text = _IVACondiciones.Condicion_Print;
				} else {
					// Only the mode changes. F11 and the Insert key now insert, and the Delete key
					// no longer deletes.
					_modo = Privenex.Util.Crud.CRUD.INSERT;
				}
			} catch (Exception error) {
				MyLog.getLog().Error("frmIVACondiciones->frmLoad() error:" + error.Message);
				MessageBox.Show(error.Message, "frmIVACondiciones->frmLoad()");
			} finally {
				if (_formParent != null) {
					_formParent.setCancel(false);
				}
			}
		}

		/// <summary>
		/// Loads Combos.
		/// <summary>
		private void LoadCombos() {
		}

		/// <summary>
		/// The column order built here must match the j++ order used when filling rows, because
		/// cells are set by position.
		/// </summary>
		private void llenarGrilla(DataGridView dgv, List<Agentes> _listAgentes) {
			//Columnas
			dgv.Rows.Clear();
			// Rows are cleared before columns, and the columns are rebuilt on every call, so the
			// same grid can be refilled repeatedly without duplicate columns.
			dgv.Columns.Clear();
			// With no new-row placeholder, RowCount equals the number of records. Row indexes then
			// line up with i below, and getTagFromSelectedRow never reads an empty row.
			dgv.AllowUserToAddRows = false;
			dgv.AutoGenerateColumns = false;
			dgv.AllowUserToDeleteRows = false;

			//Columna Generadorid
			DataGridViewTextBoxColumn cGeneradorid = new DataGridViewTextBoxColumn();
			// DataPropertyName takes effect only when a DataSource is bound. This grid is filled
			// cell by cell below, so the column's position is what pairs it with a value.
			cGeneradorid.DataPropertyName = "Generadorid";
			cGeneradorid.HeaderText = "Generadorid";
			dgv.Columns.Add(cGeneradorid);
			// Each of the 45 columns is 45 pixels wide, about 2025 pixels in all.
			cGeneradorid.Width = 45;

			//Columna Creadopor
			DataGridViewTextBoxColumn cCreadopor = new DataGridViewTextBoxColumn();
			cCreadopor.DataPropertyName = "Creadopor";
			cCreadopor.HeaderText = "Creadopor";
			dgv.Columns.Add(cCreadopor);
			cCreadopor.Width = 45;

			//Columna Creadoel
			DataGridViewTextBoxColumn cCreadoel = new DataGridViewTextBoxColumn();
			cCreadoel.DataPropertyName = "Creadoel";
			cCreadoel.HeaderText = "Creadoel";
			dgv.Columns.Add(cCreadoel);
			cCreadoel.Width = 45;

			//Columna Modificadopor
			DataGridViewTextBoxColumn cModificadopor = new DataGridViewTextBoxColumn();
			cModificadopor.DataPropertyName = "Modificadopor";
			cModificadopor.HeaderText = "Modificadopor";
			dgv.Columns.Add(cModificadopor);
			cModificadopor.Width = 45;

			//Columna Modificadoel
			DataGridViewTextBoxColumn cModificadoel = new DataGridViewTextBoxColumn();
			cModificadoel.DataPropertyName = "Modificadoel";
			cModificadoel.HeaderText = "Modificadoel";
			dgv.Columns.Add(cModificadoel);
			cModificadoel.Width = 45;

			//Columna Codigo
			DataGridViewTextBoxColumn cCodigo = new DataGridViewTextBoxColumn();
			// Codigo is column 5, matching the sixth j++ write below.
			cCodigo.DataPropertyName = "Codigo";
			cCodigo.HeaderText = "Codigo";
			dgv.Columns.Add(cCodigo);
			cCodigo.Width = 45;
			//Columna Nombre
			DataGridViewTextBoxColumn cNombre = new DataGridViewTextBoxColumn();
			cNombre.DataPropertyName = "Nombre";
			cNombre.HeaderText = "Nombre";
			dgv.Columns.Add(cNombre);
			cNombre.Width = 45;

			//Columna Tipo
			DataGridViewTextBoxColumn cTipo = new DataGridViewTextBoxColumn();
			cTipo.DataPropertyName = "Tipo";
			cTipo.HeaderText = "Tipo";
			dgv.Columns.Add(cTipo);
			cTipo.Width = 45;

			//Columna Direccion
			DataGridViewTextBoxColumn cDireccion = new DataGridViewTextBoxColumn();
			cDireccion.DataPropertyName = "Direccion";
			cDireccion.HeaderText = "Direccion";
			dgv.Columns.Add(cDireccion);
			cDireccion.Width = 45;

			//Columna Ciudad
			DataGridViewTextBoxColumn cCiudad = new DataGridViewTextBoxColumn();
			cCiudad.DataPropertyName = "Ciudad";
			cCiudad.HeaderText = "Ciudad";
			dgv.Columns.Add(cCiudad);
			cCiudad.Width = 45;

			//Columna Id_Provincia
			DataGridViewTextBoxColumn cId_Provincia = new DataGridViewTextBoxColumn();
			cId_Provincia.DataPropertyName = "Id_Provincia";
			cId_Provincia.HeaderText = "Id_Provincia";
			dgv.Columns.Add(cId_Provincia);
			cId_Provincia.Width = 45;

			//Columna Codigo_Postal
			DataGridViewTextBoxColumn cCodigo_Postal = new DataGridViewTextBoxColumn();
			cCodigo_Postal.DataPropertyName = "Codigo_Postal";
			cCodigo_Postal.HeaderText = "Codigo_Postal";
			dgv.Columns.Add(cCodigo_Postal);
			cCodigo_Postal.Width = 45;

			//Columna Id_Pais
			DataGridViewTextBoxColumn cId_Pais = new DataGridViewTextBoxColumn();
			cId_Pais.DataPropertyName = "Id_Pais";
			cId_Pais.HeaderText = "Id_Pais";
			dgv.Columns.Add(cId_Pais);
			cId_Pais.Width = 45;

			//Columna Telefonos
			DataGridViewTextBoxColumn cTelefonos = new DataGridViewTextBoxColumn();
			cTelefonos.DataPropertyName = "Telefonos";
			cTelefonos.HeaderText = "Telefonos";
			dgv.Columns.Add(cTelefonos);
			cTelefonos.Width = 45;

			//Columna Faxes
			DataGridViewTextBoxColumn cFaxes = new DataGridViewTextBoxColumn();
			cFaxes.DataPropertyName = "Faxes";
			cFaxes.HeaderText = "Faxes";
			dgv.Columns.Add(cFaxes);
			cFaxes.Width = 45;

			//Columna Celulares
			DataGridViewTextBoxColumn cCelulares = new DataGridViewTextBoxColumn();
			cCelulares.DataPropertyName = "Celulares";
			cCelulares.HeaderText = "Celulares";
			dgv.Columns.Add(cCelulares);
			cCelulares.Width = 45;

			//Columna Mails
			DataGridViewTextBoxColumn cMails = new DataGridViewTextBoxColumn();
			cMails.DataPropertyName = "Mails";
			cMails.HeaderText = "Mails";
			dgv.Columns.Add(cMails);
			cMails.Width = 45;

			//Columna WebPage
			DataGridViewTextBoxColumn cWebPage = new DataGridViewTextBoxColumn();
			cWebPage.DataPropertyName = "WebPage";
			cWebPage.HeaderText = "WebPage";
			dgv.Columns.Add(cWebPage);
			cWebPage.Width = 45;

			//Columna Otros_Datos
			DataGridViewTextBoxColumn cOtros_Datos = new DataGridViewTextBoxColumn();
			cOtros_Datos.DataPropertyName = "Otros_Datos";
			cOtros_Datos.HeaderText = "Otros_Datos";
			dgv.Columns.Add(cOtros_Datos);
			cOtros_Datos.Width = 45;

			//Columna Id_Documento
			DataGridViewTextBoxColumn cId_Documento = new DataGridViewTextBoxColumn();
			cId_Documento.DataPropertyName = "Id_Documento";
			cId_Documento.HeaderText = "Id_Documento";
			dgv.Columns.Add(cId_Documento);
			cId_Documento.Width = 45;

			//Columna Documento_Numero
			DataGridViewTextBoxColumn cDocumento_Numero = new DataGridViewTextBoxColumn();
			cDocumento_Numero.DataPropertyName = "Documento_Numero";
			cDocumento_Numero.HeaderText = "Documento_Numero";
			dgv.Columns.Add(cDocumento_Numero);
			cDocumento_Numero.Width = 45;

			//Columna Id_CondIVA
			DataGridViewTextBoxColumn cId_CondIVA = new DataGridViewTextBoxColumn();
			cId_CondIVA.DataPropertyName = "Id_CondIVA";
			cId_CondIVA.HeaderText = "Id_CondIVA";
			dgv.Columns.Add(cId_CondIVA);
			cId_CondIVA.Width = 45;

			//Columna Id_Cond_Vta
			DataGridViewTextBoxColumn cId_Cond_Vta = new DataGridViewTextBoxColumn();
			cId_Cond_Vta.DataPropertyName = "Id_Cond_Vta";
			cId_Cond_Vta.HeaderText = "Id_Cond_Vta";
			dgv.Columns.Add(cId_Cond_Vta);
			cId_Cond_Vta.Width = 45;

			//Columna Id_Cond_Comercial
			DataGridViewTextBoxColumn cId_Cond_Comercial = new DataGridViewTextBoxColumn();
			cId_Cond_Comercial.DataPropertyName = "Id_Cond_Comercial";
			cId_Cond_Comercial.HeaderText = "Id_Cond_Comercial";
			dgv.Columns.Add(cId_Cond_Comercial);
			cId_Cond_Comercial.Width = 45;

			//Columna Cod_Centro_TE_SRA
			DataGridViewTextBoxColumn cCod_Centro_TE_SRA = new DataGridViewTextBoxColumn();
			cCod_Centro_TE_SRA.DataPropertyName = "Cod_Centro_TE_SRA";
			cCod_Centro_TE_SRA.HeaderText = "Cod_Centro_TE_SRA";
			dgv.Columns.Add(cCod_Centro_TE_SRA);
			cCod_Centro_TE_SRA.Width = 45;

			//Columna Cod_IETS
			DataGridViewTextBoxColumn cCod_IETS = new DataGridViewTextBoxColumn();
			cCod_IETS.DataPropertyName = "Cod_IETS";
			cCod_IETS.HeaderText = "Cod_IETS";
			dgv.Columns.Add(cCod_IETS);
			cCod_IETS.Width = 45;

			//Columna Cod_Centro_TE_SENASA
			DataGridViewTextBoxColumn cCod_Centro_TE_SENASA = new DataGridViewTextBoxColumn();
			cCod_Centro_TE_SENASA.DataPropertyName = "Cod_Centro_TE_SENASA";
			cCod_Centro_TE_SENASA.HeaderText = "Cod_Centro_TE_SENASA";
			dgv.Columns.Add(cCod_Centro_TE_SENASA);
			cCod_Centro_TE_SENASA.Width = 45;

			//Columna Cod_Banco_Semen_SRA
			DataGridViewTextBoxColumn cCod_Banco_Semen_SRA = new DataGridViewTextBoxColumn();
			cCod_Banco_Semen_SRA.DataPropertyName = "Cod_Banco_Semen_SRA";
			cCod_Banco_Semen_SRA.HeaderText = "Cod_Banco_Semen_SRA";
			dgv.Columns.Add(cCod_Banco_Semen_SRA);
			cCod_Banco_Semen_SRA.Width = 45;

			//Columna Cod_Banco_Semen_SENASA
			DataGridViewTextBoxColumn cCod_Banco_Semen_SENASA = new DataGridViewTextBoxColumn();
			cCod_Banco_Semen_SENASA.DataPropertyName = "Cod_Banco_Semen_SENASA";
			cCod_Banco_Semen_SENASA.HeaderText = "Cod_Banco_Semen_SENASA";
			dgv.Columns.Add(cCod_Banco_Semen_SENASA);
			cCod_Banco_Semen_SENASA.Width = 45;

			//Columna Cod_Centro_IA
			DataGridViewTextBoxColumn cCod_Centro_IA = new DataGridViewTextBoxColumn();
			cCod_Centro_IA.DataPropertyName = "Cod_Centro_IA";
			cCod_Centro_IA.HeaderText = "Cod_Centro_IA";
			dgv.Columns.Add(cCod_Centro_IA);
			cCod_Centro_IA.Width = 45;

			//Columna Cod_CABIA
			DataGridViewTextBoxColumn cCod_CABIA = new DataGridViewTextBoxColumn();
			cCod_CABIA.DataPropertyName = "Cod_CABIA";
			cCod_CABIA.HeaderText = "Cod_CABIA";
			dgv.Columns.Add(cCod_CABIA);
			cCod_CABIA.Width = 45;

			//Columna IB_Situacion
			DataGridViewTextBoxColumn cIB_Situacion = new DataGridViewTextBoxColumn();
			cIB_Situacion.DataPropertyName = "IB_Situacion";
			cIB_Situacion.HeaderText = "IB_Situacion";
			dgv.Columns.Add(cIB_Situacion);
			cIB_Situacion.Width = 45;

			//Columna Jurisdiccion
			DataGridViewTextBoxColumn cJurisdiccion = new DataGridViewTextBoxColumn();
			cJurisdiccion.DataPropertyName = "Jurisdiccion";
			cJurisdiccion.HeaderText = "Jurisdiccion";
			dgv.Columns.Add(cJurisdiccion);
			cJurisdiccion.Width = 45;

			//Columna InsRg830
			DataGridViewTextBoxColumn cInsRg830 = new DataGridViewTextBoxColumn();
			cInsRg830.DataPropertyName = "InsRg830";
			cInsRg830.HeaderText = "InsRg830";
			dgv.Columns.Add(cInsRg830);
			cInsRg830.Width = 45;

			//Columna Id_Regimen_IG
			DataGridViewTextBoxColumn cId_Regimen_IG = new DataGridViewTextBoxColumn();
			cId_Regimen_IG.DataPropertyName = "Id_Regimen_IG";
			cId_Regimen_IG.HeaderText = "Id_Regimen_IG";
			dgv.Columns.Add(cId_Regimen_IG);
			cId_Regimen_IG.Width = 45;

			//Columna Id_Servicio_Fijo
			DataGridViewTextBoxColumn cId_Servicio_Fijo = new DataGridViewTextBoxColumn();
			cId_Servicio_Fijo.DataPropertyName = "Id_Servicio_Fijo";
			cId_Servicio_Fijo.HeaderText = "Id_Servicio_Fijo";
			dgv.Columns.Add(cId_Servicio_Fijo);
			cId_Servicio_Fijo.Width = 45;

			//Columna Precio_Servicio_Fijo
			DataGridViewTextBoxColumn cPrecio_Servicio_Fijo = new DataGridViewTextBoxColumn();
			cPrecio_Servicio_Fijo.DataPropertyName = "Precio_Servicio_Fijo";
			cPrecio_Servicio_Fijo.HeaderText = "Precio_Servicio_Fijo";
			dgv.Columns.Add(cPrecio_Servicio_Fijo);
			cPrecio_Servicio_Fijo.Width = 45;

			//Columna Id_Servicio_Calculado
			DataGridViewTextBoxColumn cId_Servicio_Calculado = new DataGridViewTextBoxColumn();
			cId_Servicio_Calculado.DataPropertyName = "Id_Servicio_Calculado";
			cId_Servicio_Calculado.HeaderText = "Id_Servicio_Calculado";
			dgv.Columns.Add(cId_Servicio_Calculado);
			cId_Servicio_Calculado.Width = 45;

			//Columna Porcentaje_Servicio_Calculado
			DataGridViewTextBoxColumn cPorcentaje_Servicio_Calculado = new DataGridViewTextBoxColumn();
			cPorcentaje_Servicio_Calculado.DataPropertyName = "Porcentaje_Servicio_Calculado";
			cPorcentaje_Servicio_Calculado.HeaderText = "Porcentaje_Servicio_Calculado";
			dgv.Columns.Add(cPorcentaje_Servicio_Calculado);
			cPorcentaje_Servicio_Calculado.Width = 45;

			//Columna Tipo_Calculo_Servicio_Calculado
			DataGridViewTextBoxColumn cTipo_Calculo_Servicio_Calculado = new DataGridViewTextBoxColumn();
			cTipo_Calculo_Servicio_Calculado.DataPropertyName = "Tipo_Calculo_Servicio_Calculado";
			cTipo_Calculo_Servicio_Calculado.HeaderText = "Tipo_Calculo_Servicio_Calculado";
			dgv.Columns.Add(cTipo_Calculo_Servicio_Calculado);
			cTipo_Calculo_Servicio_Calculado.Width = 45;

			//Columna Modo_Rendicion_Terceros
			DataGridViewTextBoxColumn cModo_Rendicion_Terceros = new DataGridViewTextBoxColumn();
			cModo_Rendicion_Terceros.DataPropertyName = "Modo_Rendicion_Terceros";
			cModo_Rendicion_Terceros.HeaderText = "Modo_Rendicion_Terceros";
			dgv.Columns.Add(cModo_Rendicion_Terceros);
			cModo_Rendicion_Terceros.Width = 45;

			//Columna Id_Servicio_Calculado_B
			DataGridViewTextBoxColumn cId_Servicio_Calculado_B = new DataGridViewTextBoxColumn();
			cId_Servicio_Calculado_B.DataPropertyName = "Id_Servicio_Calculado_B";
			cId_Servicio_Calculado_B.HeaderText = "Id_Servicio_Calculado_B";
			dgv.Columns.Add(cId_Servicio_Calculado_B);
			cId_Servicio_Calculado_B.Width = 45;

			//Columna Id_Servicio_Fijo_B
			DataGridViewTextBoxColumn cId_Servicio_Fijo_B = new DataGridViewTextBoxColumn();
			cId_Servicio_Fijo_B.DataPropertyName = "Id_Servicio_Fijo_B";
			cId_Servicio_Fijo_B.HeaderText = "Id_Servicio_Fijo_B";
			dgv.Columns.Add(cId_Servicio_Fijo_B);
			cId_Servicio_Fijo_B.Width = 45;

			//Columna Precio_Servicio_Fijo_B
			DataGridViewTextBoxColumn cPrecio_Servicio_Fijo_B = new DataGridViewTextBoxColumn();
			cPrecio_Servicio_Fijo_B.DataPropertyName = "Precio_Servicio_Fijo_B";
			cPrecio_Servicio_Fijo_B.HeaderText = "Precio_Servicio_Fijo_B";
			dgv.Columns.Add(cPrecio_Servicio_Fijo_B);
			cPrecio_Servicio_Fijo_B.Width = 45;

			//Columna Id_Moneda_Precio_Minimo
			DataGridViewTextBoxColumn cId_Moneda_Precio_Minimo = new DataGridViewTextBoxColumn();
			cId_Moneda_Precio_Minimo.DataPropertyName = "Id_Moneda_Precio_Minimo";
			cId_Moneda_Precio_Minimo.HeaderText = "Id_Moneda_Precio_Minimo";
			dgv.Columns.Add(cId_Moneda_Precio_Minimo);
			// This last column has index 44, and the row loop writes exactly 45 cells to match.
			cId_Moneda_Precio_Minimo.Width = 45;

			//Datos
			int i = 0;

			// A null list leaves the grid with its columns but no rows.
			if (_listAgentes != null) {
				// i counts the rows added so far and is the row index of the record being written.
				foreach (Agentes record in _listAgentes) {
					// The grid starts each call with no rows and no placeholder, so the row just
					// added is at index i; the third record goes to row 2.
					dgv.Rows.Add();
					// The row Tag holds Generadorid, which getTagFromSelectedRow reads back as the
					// selected id.
					dgv.Rows[i].Tag = record.Generadorid;
					int j = 0;
					// Each j++ writes column j and then moves on. Generadorid goes to column 0,
					// and on the seventh write Nombre lands in column 6.
					dgv[j++, i].Value = record.Generadorid;
					dgv[j++, i].Value = record.Creadopor;
					dgv[j++, i].Value = record.Creadoel;
					dgv[j++, i].Value = record.Modificadopor;
					dgv[j++, i].Value = record.Modificadoel;
					dgv[j++, i].Value = record.Codigo;
					dgv[j++, i].Value = record.Nombre;
					dgv[j++, i].Value = record.Tipo;
					dgv[j++, i].Value = record.Direccion;
					dgv[j++, i].Value = record.Ciudad;
					dgv[j++, i].Value = record.Id_Provincia;
					dgv[j++, i].Value = record.Codigo_Postal;
					dgv[j++, i].Value = record.Id_Pais;
					dgv[j++, i].Value = record.Telefonos;
					dgv[j++, i].Value = record.Faxes;
					dgv[j++, i].Value = record.Celulares;
					dgv[j++, i].Value = record.Mails;
					dgv[j++, i].Value = record.WebPage;
					dgv[j++, i].Value = record.Otros_Datos;
					dgv[j++, i].Value = record.Id_Documento;
					dgv[j++, i].Value = record.Documento_Numero;
					dgv[j++, i].Value = record.Id_CondIVA;
					dgv[j++, i].Value = record.Id_Cond_Vta;
					dgv[j++, i].Value = record.Id_Cond_Comercial;
					dgv[j++, i].Value = record.Cod_Centro_TE_SRA;
					dgv[j++, i].Value = record.Cod_IETS;
					dgv[j++, i].Value = record.Cod_Centro_TE_SENASA;
					dgv[j++, i].Value = record.Cod_Banco_Semen_SRA;
					dgv[j++, i].Value = record.Cod_Banco_Semen_SENASA;
					dgv[j++, i].Value = record.Cod_Centro_IA;
					dgv[j++, i].Value = record.Cod_CABIA;
					dgv[j++, i].Value = record.IB_Situacion;
					dgv[j++, i].Value = record.Jurisdiccion;
					dgv[j++, i].Value = record.InsRg830;
					dgv[j++, i].Value = record.Id_Regimen_IG;
					dgv[j++, i].Value = record.Id_Servicio_Fijo;
					dgv[j++, i].Value = record.Precio_Servicio_Fijo;
					dgv[j++, i].Value = record.Id_Servicio_Calculado;
					dgv[j++, i].Value = record.Porcentaje_Servicio_Calculado;
					dgv[j++, i].Value = record.Tipo_Calculo_Servicio_Calculado;
					dgv[j++, i].Value = record.Modo_Rendicion_Terceros;
					dgv[j++, i].Value = record.Id_Servicio_Calculado;
					dgv[j++, i].Value = record.Id_Servicio_Fijo_B;
					dgv[j++, i].Value = record.Precio_Servicio_Fijo_B;
					// The 45th write leaves j at 45, the column count. One more write would fall
					// outside the columns built above and throw.
					dgv[j++, i].Value = record.Id_Moneda_Precio_Minimo;
					i++;
				}
			}
		}

		/// <summary>
		/// Returns the tag of the selected row from the datagridview.
		/// </summary>
		private int getTagFromSelectedRow(DataGridView dgv) {
			// Returns -1 when the grid has no rows. Otherwise it returns the Tag of the current
			// cell's row.
			if (dgv.RowCount > 0) {
				DataGridViewCell cell = dgv.CurrentCell;
				// Convert.ToInt32 turns the Generadorid value that llenarGrilla stored in the
				// row's Tag back into an int.
				return Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
			}
			return -1;
		}
		#endregion

		#region ICRUD
		public void setRet(int ret) {
			// getRet hands this value back unchanged; nothing else in this form reads or changes
			// it.
			_value = ret;
		}
		public int getRet() {
			return _value;
		}
		public void setIndex(int value) {
			// Only this setter changes _index, and getID returns it.
			_index = value;
		}
		/// <summary>
		/// Must be called before the form is shown, because the Load handler reads _modo and _id.
		/// The record id is taken from the parent's getID.
		/// </summary>
		public void setFormParent(Privenex.Util.Crud.ICRUD f, Privenex.Util.Crud.CRUD modo) {
			// f must not be null, because getID is called on it at once; the id is read only here.
			_formParent = f;
			_modo = modo;
			this._id = f.getID();
		}
		public bool getCancel() {
			return _cancel;
		}
		/// <summary>
		/// Lets other code change this form's cancel flag; this form only calls setCancel on its
		/// parent.
		/// </summary>
		public void setCancel(bool cancel) {
			_cancel = cancel;
		}
		/// <summary>
		/// Returns _index, which is set through setIndex, not the record id held in _id.
		/// </summary>
		public int getID() {
			return _index;
		}

		public int getID2() {
			return _index2;
		}

		#endregion

		#region frmLoad, frmEvents
		/// <summary>
		/// Toolbar
		/// <summary>
		protected void enableToolbar(ToolStrip toolStripBar) {
			// A mode not listed here leaves every toolbar item in place.
			switch (_modo) {
				case Privenex.Util.Crud.CRUD.INSERT:
					// Removes every toolbar button except insert and close, because each flag set
					// in the mask is removed. Example: all & ~(insert | close) keeps only those
					// two bits clear.
					RemoveItemToolBar(Privenex.Util.Crud.eToolBar.all & ~(Privenex.Util.Crud.eToolBar.insert | Privenex.Util.Crud.eToolBar.close));
					break;
				case Privenex.Util.Crud.CRUD.DELETE:
					// DELETE keeps the delete and close flags, so strBtnDelete and strBtnSalir
					// stay while strBtnInsert and strBtnUpdate are removed.
					RemoveItemToolBar(Privenex.Util.Crud.eToolBar.all & ~(Privenex.Util.Crud.eToolBar.delete | Privenex.Util.Crud.eToolBar.close));
					break;
				case Privenex.Util.Crud.CRUD.UPDATE:
					// UPDATE keeps strBtnUpdate and strBtnSalir.
					RemoveItemToolBar(Privenex.Util.Crud.eToolBar.all & ~(Privenex.Util.Crud.eToolBar.update | Privenex.Util.Crud.eToolBar.close));
					break;
				case Privenex.Util.Crud.CRUD.DETAIL:
					// DETAIL keeps the select and close flags. The strip has no select item, so
					// strBtnSalir is the only button left.
					RemoveItemToolBar(Privenex.Util.Crud.eToolBar.all & ~(Privenex.Util.Crud.eToolBar.select | Privenex.Util.Crud.eToolBar.close));
					break;
			}
		}

		/// <summary>
		/// Sets the Titulo from frmIVACondiciones
		/// <summary>
		private void setTitulo() {
			// The label is reset before the mode suffix is appended, so repeated calls do not
			// stack text.
			lblShort.Text = "[ESC] Salir ";
			// A mode not listed leaves the label at "[ESC] Salir " and the title at its designer
			// text.
			switch (_modo) {
				case Privenex.Util.Crud.CRUD.INSERT:
					// The hint names F11, which reaches frmEnter; the Insert key also inserts in
					// this mode.
					lblShort.Text += "- [F11] Agregar y Salir";
					lblTitulo.Text = "Agregando Nueva Tarea.";
					break;
				case Privenex.Util.Crud.CRUD.DELETE:
					lblShort.Text += "- [DEL] Borrar y Salir";
					lblTitulo.Text = "Borrando la Tarea Seleccionada.";
					break;
				case Privenex.Util.Crud.CRUD.UPDATE:
					lblShort.Text += "- [F11] Guardar Cambios y Salir";
					lblTitulo.Text = "Modificando la Tarea Seleccionada.";
					break;
				case Privenex.Util.Crud.CRUD.DETAIL:
					lblShort.Text += "- [F11] Guardar Cambios y Salir";
					lblTitulo.Text = "Modificando la Tarea Seleccionada.";
					break;
			}
		}

		/// <summary>
		/// FormLoad
		/// <summary>
		private void frmIVACondiciones_Load(object sender, EventArgs e) {
			// Order matters here. The toolbar and title are set from the mode passed in
			// setFormParent before frmLoad runs. If frmLoad then switches to INSERT, they still
			// show the original mode.
			LoadCombos();
			
			//Inactiva los botones de acceso de ls toolbar _modo
			enableToolbar(toolStripMenu);

			//Coloca el titulo en el frmIVACondiciones
			setTitulo();

			// All action buttons start hidden, and at most one is shown for the current mode.
			// DETAIL shows none of them and does not load the record.
			btnInsert.Visible = false;
			btnDelete.Visible = false;
			btnUpdate.Visible = false;
			
			// INSERT and UPDATE share a case and split inside it. INSERT does not load, so the
			// controls start empty and the pickers show their default date.
			switch (_modo) {
				case Privenex.Util.Crud.CRUD.INSERT:
				case Privenex.Util.Crud.CRUD.UPDATE:
					if (_modo == Privenex.Util.Crud.CRUD.INSERT) {
						btnInsert.Visible = true;
					} else {
						btnUpdate.Visible = true;
						// The record is read after the button is shown, so the controls hold the
						// stored values when the form appears. A missing record switches _modo to
						// INSERT inside frmLoad.
						frmLoad();
					}
					break;
				case Privenex.Util.Crud.CRUD.DELETE:
					btnDelete.Visible = true;
					// frmLoad fills the controls with the record that frmDelete will remove by
					// _id.
					frmLoad();
					break;
			}
		}
		#endregion

		#region Eventos
		/// <summary>
		/// ToolBar - Toolbar Buttom Insert Click.
		/// </summary>
		private void strBtnInsert_Click(object sender, EventArgs e) {
			// Closes whether or not the insert succeeded; frmInsert has already shown any error.
			frmInsert();
			this.Close();
		}

		/// <summary>
		/// ToolBar - Toolbar Buttom Delete Click
		/// </summary>
		private void strBtnDelete_Click(object sender, EventArgs e) {
			// Closes even if the delete failed; frmDelete has already shown the error.
			frmDelete();
			this.Close();
		}

		/// <summary>
		/// ToolBar - Toolbar Buttom Open Click
		/// </summary>
		private void strBtnOpen_Click(object sender, EventArgs e) {
			frmUpdate();
			this.Close();
		}

		/// <summary>
		/// Insert.
		/// </summary>
		private void btnInsert_Click(object sender, EventArgs e) {
			// Visible only in INSERT mode. Like the toolbar button, it closes without checking
			// frmInsert's result.
			frmInsert();
			this.Close();
		}

		/// <summary>
		/// Load
		/// </summary>
		private void btnLoad_Click(object sender, EventArgs e) {
			frmLoad();
		}

		/// <summary>
		/// Update
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e) {
			// Visible only in UPDATE mode; it closes whatever frmUpdate returned.
			frmUpdate();
			this.Close();
		}

		/// <summary>
		/// Delete
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e) {
			// Visible only in DELETE mode; it closes after frmDelete, success or not.
			frmDelete();
			this.Close();
		}

		/// <summary>
		/// Cancel Form
		/// </summary>
		public void frmClose() {
			// Without a parent the form stays open, even on Escape.
			if (_formParent != null) {
				// The flag is set before Close, so it is already true when the parent regains
				// control.
				_formParent.setCancel(true);
				this.Close();
			}
		}

		/// <summary>
		/// The form has KeyPreview set, so these keys reach this handler before the focused
		/// control. Each key acts only in its matching mode, except Escape and F11.
		/// </summary>
		private void frmIVACondiciones_KeyDown(object sender, KeyEventArgs e) {
			switch (e.KeyCode) {
				case Keys.Escape:
					// Marking the key handled stops it from reaching the focused control.
					e.Handled = true;
					frmClose();
					break;
				case Keys.Insert:
					// In other modes Handled stays false, and the key goes on to the focused
					// control.
					if (_modo == Privenex.Util.Crud.CRUD.INSERT) {
						// The form closes only when the insert returned a non-negative result. On
						// failure it stays open with the entered data.
						if (frmInsert() >= 0) {
							e.Handled = true;
							_formParent.setCancel(false);
							this.Close();
						}
					}
					break;
				case Keys.Delete:
					// In other modes the Delete key is not handled, so it still deletes text in
					// the focused box.
					if (_modo == Privenex.Util.Crud.CRUD.DELETE) {
						// frmDelete clears the parent's cancel flag in its finally block, and
						// frmClose then sets it to true. The parent therefore ends with cancel set
						// to true after a delete.
						frmDelete();
						e.Handled = true;
						frmClose();
					}
					break;
				case Keys.F11:
					// F11 acts by mode through frmEnter.
					frmEnter();
					// Handled is set even when frmEnter leaves the form open after a failed save.
					e.Handled = true;
					break;
			}
		}

		private void strBtnSalir_Click(object sender, EventArgs e) {
			// Sets the parent's cancel flag to true and closes, the same as Escape.
			frmClose();
		}

		/// <summary>
		/// Unlike the other action handlers, this one leaves the form open after saving.
		/// </summary>
		private void strBtnUpdate_Click(object sender, EventArgs e) {
			frmUpdate();
		}
		
		/// <summary>
		/// Accion Delete / Insert / Update
		/// </summary>
		public void frmEnter() {
			// INSERT, UPDATE and DETAIL close only on a non-negative result. DELETE always ends
			// through frmClose, which leaves the parent's cancel flag true.
			switch (_modo) {
				// A negative result, such as the -1 frmInsert returns on an error, keeps the form
				// open with the entered data.
				case Privenex.Util.Crud.CRUD.INSERT:
					if (frmInsert() >= 0) {
						_formParent.setCancel(false);
						this.Close();
					}
					break;
				case Privenex.Util.Crud.CRUD.UPDATE:
					// frmUpdate returns 1 on success and -1 on error, so only an error keeps the
					// form open.
					if (frmUpdate() >= 0) {
						_formParent.setCancel(false);
						this.Close();
					}
					break;
				case Privenex.Util.Crud.CRUD.DELETE:
					frmDelete();
					frmClose();
					break;
				case Privenex.Util.Crud.CRUD.DETAIL:
					// DETAIL mode inserts a new record rather than updating the loaded one.
					if (frmInsert() >= 0) {
						this.Close();
						_formParent.setCancel(false);
					}
					break;
			}
		}
		#endregion
	}
}
