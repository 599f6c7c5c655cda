using System;
using System.Windows.Forms;

namespace Privenex.Seguimiento.Presupuesto
{
    partial class frmDivisas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Privenex.DAO.Seguimiento.Entities.Divisas _Divisas = null;
        private Privenex.DAO.Seguimiento.DA.DivisasDA _DivisasDA = null;
        
        private Privenex.Util.Crud.IParameters _parent = null;
        private Privenex.Util.Crud.Parameters _param = null;
        private object _selectedObject = null;

        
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDivisas));
            this.lblID = new System.Windows.Forms.Label();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.lblCambio = new System.Windows.Forms.Label();
            this.txtCambio = new System.Windows.Forms.TextBox();
            this.lblSimboloMoneda = new System.Windows.Forms.Label();
            this.txtSimboloMoneda = new System.Windows.Forms.TextBox();
            this.lblReferenciaCultural = new System.Windows.Forms.Label();
            this.txtReferenciaCultural = new System.Windows.Forms.TextBox();
            this.lblISOMoneda = new System.Windows.Forms.Label();
            this.txtISOMoneda = new System.Windows.Forms.TextBox();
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
            this.strBtnSelect = new System.Windows.Forms.ToolStripButton();
            this.strBtnSalir = new System.Windows.Forms.ToolStripButton();
            this.txtID = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(30, 94);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(18, 13);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "ID";
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Location = new System.Drawing.Point(30, 127);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(63, 13);
            this.lblDescripcion.TabIndex = 2;
            this.lblDescripcion.Text = "Descripcion";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new System.Drawing.Point(150, 125);
            this.txtDescripcion.MaxLength = 50;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(150, 20);
            this.txtDescripcion.TabIndex = 3;
            // 
            // lblCambio
            // 
            this.lblCambio.AutoSize = true;
            this.lblCambio.Location = new System.Drawing.Point(30, 157);
            this.lblCambio.Name = "lblCambio";
            this.lblCambio.Size = new System.Drawing.Size(42, 13);
            this.lblCambio.TabIndex = 4;
            this.lblCambio.Text = "Cambio";
            // 
            // txtCambio
            // 
            this.txtCambio.Location = new System.Drawing.Point(150, 155);
            this.txtCambio.Name = "txtCambio";
            this.txtCambio.Size = new System.Drawing.Size(150, 20);
            this.txtCambio.TabIndex = 5;
            // 
            // lblSimboloMoneda
            // 
            this.lblSimboloMoneda.AutoSize = true;
            this.lblSimboloMoneda.Location = new System.Drawing.Point(30, 187);
            this.lblSimboloMoneda.Name = "lblSimboloMoneda";
            this.lblSimboloMoneda.Size = new System.Drawing.Size(83, 13);
            this.lblSimboloMoneda.TabIndex = 6;
            this.lblSimboloMoneda.Text = "SimboloMoneda";
            // 
            // txtSimboloMoneda
            // 
            this.txtSimboloMoneda.Location = new System.Drawing.Point(150, 185);
            this.txtSimboloMoneda.MaxLength = 5;
            this.txtSimboloMoneda.Name = "txtSimboloMoneda";
            this.txtSimboloMoneda.Size = new System.Drawing.Size(150, 20);
            this.txtSimboloMoneda.TabIndex = 7;
            // 
            // lblReferenciaCultural
            // 
            this.lblReferenciaCultural.AutoSize = true;
            this.lblReferenciaCultural.Location = new System.Drawing.Point(30, 217);
            this.lblReferenciaCultural.Name = "lblReferenciaCultural";
            this.lblReferenciaCultural.Size = new System.Drawing.Size(94, 13);
            this.lblReferenciaCultural.TabIndex = 8;
            this.lblReferenciaCultural.Text = "ReferenciaCultural";
            // 
            // txtReferenciaCultural
            // 
            this.txtReferenciaCultural.Location = new System.Drawing.Point(150, 215);
            this.txtReferenciaCultural.MaxLength = 50;
            this.txtReferenciaCultural.Name = "txtReferenciaCultural";
            this.txtReferenciaCultural.Size = new System.Drawing.Size(150, 20);
            this.txtReferenciaCultural.TabIndex = 9;
            // 
            // lblISOMoneda
            // 
            this.lblISOMoneda.AutoSize = true;
            this.lblISOMoneda.Location = new System.Drawing.Point(30, 247);
            this.lblISOMoneda.Name = "lblISOMoneda";
            this.lblISOMoneda.Size = new System.Drawing.Size(64, 13);
            this.lblISOMoneda.TabIndex = 10;
            this.lblISOMoneda.Text = "ISOMoneda";
            // 
            // txtISOMoneda
            // 
            this.txtISOMoneda.Location = new System.Drawing.Point(150, 245);
            this.txtISOMoneda.MaxLength = 50;
            this.txtISOMoneda.Name = "txtISOMoneda";
            this.txtISOMoneda.Size = new System.Drawing.Size(150, 20);
            this.txtISOMoneda.TabIndex = 11;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(278, 76);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(67, 31);
            this.btnInsert.TabIndex = 50;
            this.btnInsert.Text = "Agregar";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Visible = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(278, 109);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(67, 31);
            this.btnLoad.TabIndex = 50;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(278, 146);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(67, 31);
            this.btnUpdate.TabIndex = 50;
            this.btnUpdate.Text = "Actualizar";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(278, 187);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(67, 31);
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
            this.lblShort.Location = new System.Drawing.Point(100, 289);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(168, 13);
            this.lblShort.TabIndex = 125;
            this.lblShort.Text = "[ESC] Salir  xxxxxxxxxxxxxxxxxxxxx";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(7, 59);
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
            this.strBtnSelect,
            this.strBtnSalir});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(330, 39);
            this.toolStripMenu.TabIndex = 126;
            this.toolStripMenu.Text = "toolStripMenu";
            // 
            // strBtnInsert
            // 
            this.strBtnInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnInsert.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Agregar_32;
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
            this.strBtnDelete.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Borrar_32;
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
            this.strBtnUpdate.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Actualizar_32;
            this.strBtnUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnUpdate.Name = "strBtnUpdate";
            this.strBtnUpdate.Size = new System.Drawing.Size(36, 36);
            this.strBtnUpdate.Text = "Actualizar";
            this.strBtnUpdate.Click += new System.EventHandler(this.strBtnUpdate_Click);
            // 
            // strBtnSelect
            // 
            this.strBtnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnSelect.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Select_32;
            this.strBtnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSelect.Name = "strBtnSelect";
            this.strBtnSelect.Size = new System.Drawing.Size(36, 36);
            this.strBtnSelect.Text = "toolStripButton1";
            this.strBtnSelect.ToolTipText = "Actualizar el item seleccionado";
            this.strBtnSelect.Click += new System.EventHandler(this.strBtnSelect_Click);
            // 
            // strBtnSalir
            // 
            this.strBtnSalir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnSalir.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Salir_32;
            this.strBtnSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSalir.Name = "strBtnSalir";
            this.strBtnSalir.Size = new System.Drawing.Size(36, 36);
            this.strBtnSalir.Text = "toolStripButton4";
            this.strBtnSalir.ToolTipText = "Salir";
            this.strBtnSalir.Click += new System.EventHandler(this.strBtnSalir_Click);
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(150, 94);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(99, 20);
            this.txtID.TabIndex = 127;
            this.txtID.Validating += new System.ComponentModel.CancelEventHandler(this.txtID2_Validating);
            // 
            // frmDivisas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 311);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblCambio);
            this.Controls.Add(this.txtCambio);
            this.Controls.Add(this.lblSimboloMoneda);
            this.Controls.Add(this.txtSimboloMoneda);
            this.Controls.Add(this.lblReferenciaCultural);
            this.Controls.Add(this.txtReferenciaCultural);
            this.Controls.Add(this.lblISOMoneda);
            this.Controls.Add(this.txtISOMoneda);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.lblTitulo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmDivisas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Divisas";
            this.Load += new System.EventHandler(this.frmDivisas_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDivisas_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtCambio;
        private System.Windows.Forms.Label lblCambio;
        private System.Windows.Forms.TextBox txtSimboloMoneda;
        private System.Windows.Forms.Label lblSimboloMoneda;
        private System.Windows.Forms.TextBox txtReferenciaCultural;
        private System.Windows.Forms.Label lblReferenciaCultural;
        private System.Windows.Forms.TextBox txtISOMoneda;
        private System.Windows.Forms.Label lblISOMoneda;
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton strBtnInsert;
        private System.Windows.Forms.ToolStripButton strBtnDelete;
        private System.Windows.Forms.ToolStripButton strBtnSalir;
        private System.Windows.Forms.ToolStripButton strBtnUpdate;
        private System.Windows.Forms.ToolStripButton strBtnSelect;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TextBox txtID;

        
public frmDivisas()
{
InitializeComponent();
}




        private bool isToolBar(Privenex.Util.Crud.eToolBar _toolbar, Privenex.Util.Crud.eToolBar value)
        {
            return ((_toolbar & value) == value);
        }

        private void RemoveItemToolBar(string nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        protected void RemoveItemToolBar(Privenex.Util.Crud.eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnOpen))
            {
                RemoveItemToolBar("strBtnOpen");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnInsert))
            {
                RemoveItemToolBar("strBtnInsert");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnDelete))
            {
                RemoveItemToolBar("strBtnDelete");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnUpdate))
            {
                RemoveItemToolBar("strBtnUpdate");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnSave))
            {
                RemoveItemToolBar("strBtnSave");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnNew))
            {
                RemoveItemToolBar("");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnSearch))
            {
                RemoveItemToolBar("strBtnSearch");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnPrint))
            {
                RemoveItemToolBar("strBtnPrint");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnSalir))
            {
                RemoveItemToolBar("strBtnSalir");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnSelect))
            {
                RemoveItemToolBar("strBtnSelect");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnEmailGo))
            {
                RemoveItemToolBar("strBtnEmailGo");
            }
            
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnEditSchedule))
            {
                RemoveItemToolBar("strBtnEditSchedule");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnDeleteSchedule))
            {
                RemoveItemToolBar("strBtnDeleteSchedule");
            }
            if (isToolBar(_toolbar, Privenex.Util.Crud.eToolBar.strBtnAddSchedule))
            {
                RemoveItemToolBar("strBtnAddSchedule");
            }
            
        }

        protected void enableToolbar(System.Windows.Forms.ToolStrip toolStripBar)
        {
            switch (_paramMode)
            {
                case Privenex.Util.Crud.CRUD.Enviar:
                    RemoveItemToolBar(Privenex.Util.Crud.eToolBar.strBtnNew  |
                                        Privenex.Util.Crud.eToolBar.strBtnUpdate |  
                                        Privenex.Util.Crud.eToolBar.strBtnOpen |                                      
                                        Privenex.Util.Crud.eToolBar.strBtnDelete |
                                        Privenex.Util.Crud.eToolBar.strBtnInsert |
                                        Privenex.Util.Crud.eToolBar.strBtnSave |
                                        Privenex.Util.Crud.eToolBar.strBtnSearch |
                                        Privenex.Util.Crud.eToolBar.strBtnPrint |
                                        Privenex.Util.Crud.eToolBar.strBtnEmailGo |
                                        Privenex.Util.Crud.eToolBar.strBtnEditSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnDeleteSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnAddSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnPrevSched |
                                        Privenex.Util.Crud.eToolBar.strBtnNextSched |
                                        Privenex.Util.Crud.eToolBar.strBtnStopSched
                                        );
                    break;
                case Privenex.Util.Crud.CRUD.INSERT:
                    RemoveItemToolBar(Privenex.Util.Crud.eToolBar.strBtnSelect |
                                        Privenex.Util.Crud.eToolBar.strBtnNew  |
                                        Privenex.Util.Crud.eToolBar.strBtnOpen |
                                        Privenex.Util.Crud.eToolBar.strBtnSearch |
                                        Privenex.Util.Crud.eToolBar.strBtnUpdate |
                                        Privenex.Util.Crud.eToolBar.strBtnDelete|
                                        Privenex.Util.Crud.eToolBar.strBtnSave |
                                        Privenex.Util.Crud.eToolBar.strBtnPrint |
                                        Privenex.Util.Crud.eToolBar.strBtnEmailGo |
                                        Privenex.Util.Crud.eToolBar.strBtnEditSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnDeleteSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnAddSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnPrevSched |
                                        Privenex.Util.Crud.eToolBar.strBtnNextSched |
                                        Privenex.Util.Crud.eToolBar.strBtnStopSched
                                        );
                    break;
                case Privenex.Util.Crud.CRUD.UPDATE:
                    RemoveItemToolBar(Privenex.Util.Crud.eToolBar.strBtnNew  | 
                                        Privenex.Util.Crud.eToolBar.strBtnInsert | 
                                        Privenex.Util.Crud.eToolBar.strBtnSelect  | 
                                        Privenex.Util.Crud.eToolBar.strBtnOpen |
                                        Privenex.Util.Crud.eToolBar.strBtnSearch |
                                        Privenex.Util.Crud.eToolBar.strBtnDelete|
                                        Privenex.Util.Crud.eToolBar.strBtnSave |
                                        Privenex.Util.Crud.eToolBar.strBtnPrint |
                                        Privenex.Util.Crud.eToolBar.strBtnEmailGo |
                                        Privenex.Util.Crud.eToolBar.strBtnEditSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnDeleteSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnAddSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnPrevSched |
                                        Privenex.Util.Crud.eToolBar.strBtnNextSched |
                                        Privenex.Util.Crud.eToolBar.strBtnStopSched
                                        );
                    break;
                case Privenex.Util.Crud.CRUD.DELETE:
                    RemoveItemToolBar(Privenex.Util.Crud.eToolBar.strBtnSelect |
                                        Privenex.Util.Crud.eToolBar.strBtnNew |
                                        Privenex.Util.Crud.eToolBar.strBtnOpen |
                                        Privenex.Util.Crud.eToolBar.strBtnSearch |
                                        Privenex.Util.Crud.eToolBar.strBtnUpdate |
                                        Privenex.Util.Crud.eToolBar.strBtnInsert | 
                                        Privenex.Util.Crud.eToolBar.strBtnSave |
                                        Privenex.Util.Crud.eToolBar.strBtnPrint |
                                        Privenex.Util.Crud.eToolBar.strBtnEmailGo |
                                        Privenex.Util.Crud.eToolBar.strBtnEditSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnDeleteSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnAddSchedule |
                                        Privenex.Util.Crud.eToolBar.strBtnPrevSched |
                                        Privenex.Util.Crud.eToolBar.strBtnNextSched |
                                        Privenex.Util.Crud.eToolBar.strBtnStopSched
                                        );
                    break;
            }
        }

        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir ";
            switch (_paramMode)
            {
                case Privenex.Util.Crud.CRUD.Enviar:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case Privenex.Util.Crud.CRUD.INSERT:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case Privenex.Util.Crud.CRUD.UPDATE:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case Privenex.Util.Crud.CRUD.DELETE:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }

        }


        private void frmDivisas_Load(object sender, EventArgs e)
        {
            _DivisasDA = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA();

            LoadCombos();

            enableToolbar(this.toolStripMenu);

            Privenex.Util.Gui.DecorateGui.setFocus(this.Controls);

            Privenex.Util.Gui.DecorateGui.setEnterEventAllControl(this.Controls);

            setTitulo();
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            switch (_paramMode)
            {
                case Privenex.Util.Crud.CRUD.Enviar:
                    frmLoadFrom();
                    break;
                case Privenex.Util.Crud.CRUD.INSERT:
                case Privenex.Util.Crud.CRUD.UPDATE:
                    if (_paramMode == Privenex.Util.Crud.CRUD.INSERT)
                    {
                    }
                    else
                    {
                        frmLoad();
                    }
                    break;
                case Privenex.Util.Crud.CRUD.DELETE:
                    frmLoad();
                    break;
            }

        }
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            if (frmInsert() >= 0)
            {
                this.Close();
            }
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            this.Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }
        
        public void frmClose()
        {
            if (_parent != null) 
            {
                _parent.cancel(true);
                this.Close();
            }
        }
        
        private void frmDivisas_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Return:
                    e.Handled = true;
                    if (_paramMode == Privenex.Util.Crud.CRUD.UPDATE)
                    {
                        frmUpdate();
                    }
                    break;
                case Keys.Insert:
                    frmInsert();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    if (_paramMode == Privenex.Util.Crud.CRUD.DELETE)
                    {
                        frmDelete();
                        e.Handled = true;
                    }
                    break;
                case Keys.F11:
                    e.Handled = true;
                    frmEnter();
                    break;
            }
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            if (frmUpdate() >= 0)
            {
                this.Close();
            }
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {

        }


        // The CRUD methods tell the parent the action was not cancelled; closing with Close()
        // (not frmClose, the cancel path) keeps that, as the Enviar branch does.
        public void frmEnter()
        {
            switch (_paramMode)
            {
                case Privenex.Util.Crud.CRUD.INSERT:
                    if (frmInsert() >= 0)
                    {
                        this.Close();
                    }
                    break;
                case Privenex.Util.Crud.CRUD.UPDATE:
                    if (frmUpdate() >= 0)
                    {
                        this.Close();
                    }
                    break;
                case Privenex.Util.Crud.CRUD.DELETE:
                    frmDelete();
                    this.Close();
                    break;
                case Privenex.Util.Crud.CRUD.Enviar:
                    if (frmInsert() >= 0)
                    {
                        this.Close();
                        _parent.cancel(false);
                    }
                    break;
            }
        }

        

        private void txtCambio_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!TalsaNia.Dao.Helper.HelperValidation.isValidNumeric(txtCambio.Text))
            {
                errorProvider1.SetError(txtCambio, "Debe ser un valor númerico.");
            }
            else
            {
                errorProvider1.SetError(txtCambio, "");
            }

        }

        private void txtID2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
