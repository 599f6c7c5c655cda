namespace Privenex.Seguimiento
{
    partial class frmSeguimientoDocumentacion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeguimientoDocumentacion));
            this.btnPdfOficializacion = new System.Windows.Forms.Button();
            this.lblCarpeta = new System.Windows.Forms.Label();
            this.txtCarpeta = new System.Windows.Forms.TextBox();
            this.lblNumeroOficializacion = new System.Windows.Forms.Label();
            this.txtNumeroOficializacion = new System.Windows.Forms.TextBox();
            this.tabDocumentacion = new System.Windows.Forms.TabControl();
            this.tpSeti = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.dgvAutoArchivo = new Privenex.AgentesRoles.Frm.MyDataGridView();
            this.tpDocumentos = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.BtnCertificacionBorrar = new System.Windows.Forms.Button();
            this.BtnCertificacionModificar = new System.Windows.Forms.Button();
            this.BtnIntervencionNuevo = new System.Windows.Forms.Button();
            this.dgvSeguimientoDocumentos = new Privenex.AgentesRoles.Frm.MyDataGridView();
            this.lblOperacion = new System.Windows.Forms.Label();
            this.txtOperacion = new System.Windows.Forms.TextBox();
            this.tabDocumentacion.SuspendLayout();
            this.tpSeti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutoArchivo)).BeginInit();
            this.tpDocumentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeguimientoDocumentos)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPdfOficializacion
            // 
            this.btnPdfOficializacion.AutoSize = true;
            this.btnPdfOficializacion.FlatAppearance.BorderSize = 0;
            this.btnPdfOficializacion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPdfOficializacion.Location = new System.Drawing.Point(314, 36);
            this.btnPdfOficializacion.Name = "btnPdfOficializacion";
            this.btnPdfOficializacion.Size = new System.Drawing.Size(24, 24);
            this.btnPdfOficializacion.TabIndex = 6;
            this.btnPdfOficializacion.UseVisualStyleBackColor = true;
            this.btnPdfOficializacion.Click += new System.EventHandler(this.btnPdfOficializacion_Click);
            // 
            // lblCarpeta
            // 
            this.lblCarpeta.AutoSize = true;
            this.lblCarpeta.Location = new System.Drawing.Point(14, 19);
            this.lblCarpeta.Name = "lblCarpeta";
            this.lblCarpeta.Size = new System.Drawing.Size(47, 13);
            this.lblCarpeta.TabIndex = 0;
            this.lblCarpeta.Text = "Carpeta:";
            // 
            // txtCarpeta
            // 
            this.txtCarpeta.Enabled = false;
            this.txtCarpeta.Location = new System.Drawing.Point(164, 12);
            this.txtCarpeta.MaxLength = 50;
            this.txtCarpeta.Name = "txtCarpeta";
            this.txtCarpeta.Size = new System.Drawing.Size(150, 20);
            this.txtCarpeta.TabIndex = 1;
            // 
            // lblNumeroOficializacion
            // 
            this.lblNumeroOficializacion.AutoSize = true;
            this.lblNumeroOficializacion.Location = new System.Drawing.Point(14, 43);
            this.lblNumeroOficializacion.Name = "lblNumeroOficializacion";
            this.lblNumeroOficializacion.Size = new System.Drawing.Size(112, 13);
            this.lblNumeroOficializacion.TabIndex = 4;
            this.lblNumeroOficializacion.Text = "Número Oficialización:";
            // 
            // txtNumeroOficializacion
            // 
            this.txtNumeroOficializacion.Enabled = false;
            this.txtNumeroOficializacion.Location = new System.Drawing.Point(164, 36);
            this.txtNumeroOficializacion.MaxLength = 50;
            this.txtNumeroOficializacion.Name = "txtNumeroOficializacion";
            this.txtNumeroOficializacion.Size = new System.Drawing.Size(150, 20);
            this.txtNumeroOficializacion.TabIndex = 5;
            // 
            // tabDocumentacion
            // 
            this.tabDocumentacion.Controls.Add(this.tpSeti);
            this.tabDocumentacion.Controls.Add(this.tpDocumentos);
            this.tabDocumentacion.Location = new System.Drawing.Point(28, 70);
            this.tabDocumentacion.Name = "tabDocumentacion";
            this.tabDocumentacion.SelectedIndex = 0;
            this.tabDocumentacion.Size = new System.Drawing.Size(884, 569);
            this.tabDocumentacion.TabIndex = 7;
            // 
            // tpSeti
            // 
            this.tpSeti.Controls.Add(this.button2);
            this.tpSeti.Controls.Add(this.dgvAutoArchivo);
            this.tpSeti.Location = new System.Drawing.Point(4, 22);
            this.tpSeti.Name = "tpSeti";
            this.tpSeti.Padding = new System.Windows.Forms.Padding(3);
            this.tpSeti.Size = new System.Drawing.Size(876, 543);
            this.tpSeti.TabIndex = 0;
            this.tpSeti.Text = "Auto Archivo";
            this.tpSeti.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(14, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(20, 20);
            this.button2.TabIndex = 192;
            this.button2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dgvAutoArchivo
            // 
            this.dgvAutoArchivo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAutoArchivo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvAutoArchivo.Location = new System.Drawing.Point(14, 30);
            this.dgvAutoArchivo.Name = "dgvAutoArchivo";
            this.dgvAutoArchivo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAutoArchivo.Size = new System.Drawing.Size(850, 474);
            this.dgvAutoArchivo.TabIndex = 164;
            this.dgvAutoArchivo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAutoArchivo_CellDoubleClick);
            // 
            // tpDocumentos
            // 
            this.tpDocumentos.Controls.Add(this.button1);
            this.tpDocumentos.Controls.Add(this.BtnCertificacionBorrar);
            this.tpDocumentos.Controls.Add(this.BtnCertificacionModificar);
            this.tpDocumentos.Controls.Add(this.BtnIntervencionNuevo);
            this.tpDocumentos.Controls.Add(this.dgvSeguimientoDocumentos);
            this.tpDocumentos.Location = new System.Drawing.Point(4, 22);
            this.tpDocumentos.Name = "tpDocumentos";
            this.tpDocumentos.Size = new System.Drawing.Size(876, 543);
            this.tpDocumentos.TabIndex = 2;
            this.tpDocumentos.Text = "Documentos";
            this.tpDocumentos.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(380, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 20);
            this.button1.TabIndex = 3;
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // BtnCertificacionBorrar
            // 
            this.BtnCertificacionBorrar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnCertificacionBorrar.FlatAppearance.BorderSize = 0;
            this.BtnCertificacionBorrar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.BtnCertificacionBorrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCertificacionBorrar.Location = new System.Drawing.Point(66, 4);
            this.BtnCertificacionBorrar.Name = "BtnCertificacionBorrar";
            this.BtnCertificacionBorrar.Size = new System.Drawing.Size(20, 20);
            this.BtnCertificacionBorrar.TabIndex = 2;
            this.BtnCertificacionBorrar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnCertificacionBorrar.UseVisualStyleBackColor = true;
            this.BtnCertificacionBorrar.Click += new System.EventHandler(this.BtnCertificacionBorrar_Click);
            // 
            // BtnCertificacionModificar
            // 
            this.BtnCertificacionModificar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnCertificacionModificar.FlatAppearance.BorderSize = 0;
            this.BtnCertificacionModificar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.BtnCertificacionModificar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCertificacionModificar.Location = new System.Drawing.Point(40, 4);
            this.BtnCertificacionModificar.Name = "BtnCertificacionModificar";
            this.BtnCertificacionModificar.Size = new System.Drawing.Size(20, 20);
            this.BtnCertificacionModificar.TabIndex = 1;
            this.BtnCertificacionModificar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnCertificacionModificar.UseVisualStyleBackColor = true;
            this.BtnCertificacionModificar.Click += new System.EventHandler(this.BtnCertificacionModificar_Click);
            // 
            // BtnIntervencionNuevo
            // 
            this.BtnIntervencionNuevo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnIntervencionNuevo.FlatAppearance.BorderSize = 0;
            this.BtnIntervencionNuevo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.BtnIntervencionNuevo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnIntervencionNuevo.Location = new System.Drawing.Point(14, 4);
            this.BtnIntervencionNuevo.Name = "BtnIntervencionNuevo";
            this.BtnIntervencionNuevo.Size = new System.Drawing.Size(20, 20);
            this.BtnIntervencionNuevo.TabIndex = 0;
            this.BtnIntervencionNuevo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnIntervencionNuevo.UseVisualStyleBackColor = true;
            this.BtnIntervencionNuevo.Click += new System.EventHandler(this.BtnIntervencionNuevo_Click);
            // 
            // dgvSeguimientoDocumentos
            // 
            this.dgvSeguimientoDocumentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSeguimientoDocumentos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSeguimientoDocumentos.Location = new System.Drawing.Point(14, 30);
            this.dgvSeguimientoDocumentos.Name = "dgvSeguimientoDocumentos";
            this.dgvSeguimientoDocumentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSeguimientoDocumentos.Size = new System.Drawing.Size(850, 479);
            this.dgvSeguimientoDocumentos.TabIndex = 4;
            this.dgvSeguimientoDocumentos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSeguimientoIntervenciones_CellDoubleClick);
            // 
            // lblOperacion
            // 
            this.lblOperacion.AutoSize = true;
            this.lblOperacion.Location = new System.Drawing.Point(362, 19);
            this.lblOperacion.Name = "lblOperacion";
            this.lblOperacion.Size = new System.Drawing.Size(59, 13);
            this.lblOperacion.TabIndex = 2;
            this.lblOperacion.Text = "Operación:";
            // 
            // txtOperacion
            // 
            this.txtOperacion.Location = new System.Drawing.Point(445, 16);
            this.txtOperacion.Name = "txtOperacion";
            this.txtOperacion.Size = new System.Drawing.Size(150, 20);
            this.txtOperacion.TabIndex = 3;
            // 
            // frmSeguimientoDocumentacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1083, 726);
            this.Controls.Add(this.lblOperacion);
            this.Controls.Add(this.txtOperacion);
            this.Controls.Add(this.tabDocumentacion);
            this.Controls.Add(this.btnPdfOficializacion);
            this.Controls.Add(this.lblCarpeta);
            this.Controls.Add(this.txtCarpeta);
            this.Controls.Add(this.lblNumeroOficializacion);
            this.Controls.Add(this.txtNumeroOficializacion);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmSeguimientoDocumentacion";
            this.Text = "frmSeguimientoDocumentacion";
            this.Load += new System.EventHandler(this.frmSeguimientoDocumentacion_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSeguimientoDocumentacion_KeyDown);
            this.tabDocumentacion.ResumeLayout(false);
            this.tpSeti.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutoArchivo)).EndInit();
            this.tpDocumentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeguimientoDocumentos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPdfOficializacion;
        private System.Windows.Forms.Label lblCarpeta;
        private System.Windows.Forms.TextBox txtCarpeta;
        private System.Windows.Forms.Label lblNumeroOficializacion;
        private System.Windows.Forms.TextBox txtNumeroOficializacion;
        private System.Windows.Forms.TabControl tabDocumentacion;
        private System.Windows.Forms.TabPage tpSeti;
        private Privenex.AgentesRoles.Frm.MyDataGridView dgvAutoArchivo;
        private System.Windows.Forms.TabPage tpDocumentos;
        private System.Windows.Forms.Button BtnIntervencionNuevo;
        private Privenex.AgentesRoles.Frm.MyDataGridView dgvSeguimientoDocumentos;
        private System.Windows.Forms.Button BtnCertificacionModificar;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button BtnCertificacionBorrar;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblOperacion;
        private System.Windows.Forms.TextBox txtOperacion;
    }
}
