namespace Privenex.Seguimiento.Presupuesto
{
    partial class frmPreviewPresupuesto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreviewPresupuesto));
            this.btnSendMail = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.btnGuardarPresupuesto = new System.Windows.Forms.Button();
            this.btnImprimirPresupuesto = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.strBtnImprimir = new System.Windows.Forms.ToolStripButton();
            this.strBtnSendPresupuesto = new System.Windows.Forms.ToolStripButton();
            this.strBtnSave = new System.Windows.Forms.ToolStripButton();
            this.strBtnSalir = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSendMail
            // 
            this.btnSendMail.Location = new System.Drawing.Point(649, 137);
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.Size = new System.Drawing.Size(154, 30);
            this.btnSendMail.TabIndex = 0;
            this.btnSendMail.Text = "Enviar Presupuesto";
            this.btnSendMail.UseVisualStyleBackColor = true;
            this.btnSendMail.Visible = false;
            this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(-71, 42);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(924, 618);
            this.webBrowser1.TabIndex = 1;
            // 
            // btnGuardarPresupuesto
            // 
            this.btnGuardarPresupuesto.Location = new System.Drawing.Point(649, 101);
            this.btnGuardarPresupuesto.Name = "btnGuardarPresupuesto";
            this.btnGuardarPresupuesto.Size = new System.Drawing.Size(154, 30);
            this.btnGuardarPresupuesto.TabIndex = 0;
            this.btnGuardarPresupuesto.Text = "Guardar Mail";
            this.btnGuardarPresupuesto.UseVisualStyleBackColor = true;
            this.btnGuardarPresupuesto.Visible = false;
            this.btnGuardarPresupuesto.Click += new System.EventHandler(this.btnGuardarPresupuesto_Click);
            // 
            // btnImprimirPresupuesto
            // 
            this.btnImprimirPresupuesto.Location = new System.Drawing.Point(649, 65);
            this.btnImprimirPresupuesto.Name = "btnImprimirPresupuesto";
            this.btnImprimirPresupuesto.Size = new System.Drawing.Size(154, 30);
            this.btnImprimirPresupuesto.TabIndex = 0;
            this.btnImprimirPresupuesto.Text = "Imprimir Presupuesto";
            this.btnImprimirPresupuesto.UseVisualStyleBackColor = true;
            this.btnImprimirPresupuesto.Visible = false;
            this.btnImprimirPresupuesto.Click += new System.EventHandler(this.btnImprimirPresupuesto_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(649, 173);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(154, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.strBtnImprimir,
            this.strBtnSendPresupuesto,
            this.strBtnSave,
            this.strBtnSalir});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(901, 39);
            this.toolStripMenu.TabIndex = 127;
            this.toolStripMenu.Text = "toolStripMenu";
            // 
            // strBtnImprimir
            // 
            this.strBtnImprimir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnImprimir.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Print_32;
            this.strBtnImprimir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnImprimir.Name = "strBtnImprimir";
            this.strBtnImprimir.Size = new System.Drawing.Size(36, 36);
            this.strBtnImprimir.Text = "toolStripButton1";
            this.strBtnImprimir.ToolTipText = "Agregar";
            this.strBtnImprimir.Click += new System.EventHandler(this.strBtnImprimir_Click);
            // 
            // strBtnSendPresupuesto
            // 
            this.strBtnSendPresupuesto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnSendPresupuesto.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Email_go_32;
            this.strBtnSendPresupuesto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSendPresupuesto.Name = "strBtnSendPresupuesto";
            this.strBtnSendPresupuesto.Size = new System.Drawing.Size(36, 36);
            this.strBtnSendPresupuesto.Text = "Actualizar";
            this.strBtnSendPresupuesto.Click += new System.EventHandler(this.strBtnSendPresupuesto_Click);
            // 
            // strBtnSave
            // 
            this.strBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnSave.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Save_32;
            this.strBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSave.Name = "strBtnSave";
            this.strBtnSave.Size = new System.Drawing.Size(36, 36);
            this.strBtnSave.Text = "toolStripButton1";
            this.strBtnSave.ToolTipText = "Guardar vista previa del Presupuesto.";
            this.strBtnSave.Click += new System.EventHandler(this.strBtnSave_Click);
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
            // frmPreviewPresupuesto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(901, 660);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGuardarPresupuesto);
            this.Controls.Add(this.btnImprimirPresupuesto);
            this.Controls.Add(this.btnSendMail);
            this.Controls.Add(this.webBrowser1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPreviewPresupuesto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vista previa del presupuesto.";
            this.Load += new System.EventHandler(this.frmPreviewPresupuesto_Load);
            this.RegionChanged += new System.EventHandler(this.frmPreviewPresupuesto_RegionChanged);
            this.Resize += new System.EventHandler(this.frmPreviewPresupuesto_Resize);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSendMail;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Button btnGuardarPresupuesto;
        private System.Windows.Forms.Button btnImprimirPresupuesto;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton strBtnImprimir;
        private System.Windows.Forms.ToolStripButton strBtnSendPresupuesto;
        private System.Windows.Forms.ToolStripButton strBtnSave;
        private System.Windows.Forms.ToolStripButton strBtnSalir;
    }
}
