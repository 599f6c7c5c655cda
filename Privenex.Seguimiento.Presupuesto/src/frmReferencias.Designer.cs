namespace Privenex.Seguimiento.Presupuesto
{
	partial class frmReferencias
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
			this.components = new System.ComponentModel.Container();
			this.lblReferencia = new System.Windows.Forms.Label();
			this.txtReferencia = new System.Windows.Forms.TextBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblShort = new System.Windows.Forms.Label();
			this.lblTitulo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblReferencia
			// 
			this.lblReferencia.AutoSize = true;
			this.lblReferencia.Location = new System.Drawing.Point(33, 100);
			this.lblReferencia.Name = "lblReferencia";
			this.lblReferencia.Size = new System.Drawing.Size(62, 13);
			this.lblReferencia.TabIndex = 2;
			this.lblReferencia.Text = "Referencia:";
			// 
			// txtReferencia
			// 
			this.txtReferencia.Location = new System.Drawing.Point(135, 93);
			this.txtReferencia.MaxLength = 50;
			this.txtReferencia.Name = "txtReferencia";
			this.txtReferencia.Size = new System.Drawing.Size(150, 20);
			this.txtReferencia.TabIndex = 3;
			this.txtReferencia.Validating += new System.ComponentModel.CancelEventHandler(this.txtReferencia_Validating);
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(359, 12);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(130, 31);
			this.btnInsert.TabIndex = 50;
			this.btnInsert.Text = "Agregar";
			this.btnInsert.UseVisualStyleBackColor = true;
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(360, 49);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(130, 31);
			this.btnUpdate.TabIndex = 50;
			this.btnUpdate.Text = "Actualizar";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(360, 86);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(130, 31);
			this.btnDelete.TabIndex = 50;
			this.btnDelete.Text = "Borrar";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(359, 123);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(130, 31);
			this.btnCancel.TabIndex = 51;
			this.btnCancel.Text = "Cancelar";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblShort
			// 
			this.lblShort.AutoSize = true;
			this.lblShort.Location = new System.Drawing.Point(66, 170);
			this.lblShort.Name = "lblShort";
			this.lblShort.Size = new System.Drawing.Size(168, 13);
			this.lblShort.TabIndex = 121;
			this.lblShort.Text = "[ESC] Salir  xxxxxxxxxxxxxxxxxxxxx";
			// 
			// lblTitulo
			// 
			this.lblTitulo.AutoSize = true;
			this.lblTitulo.Location = new System.Drawing.Point(12, 61);
			this.lblTitulo.Name = "lblTitulo";
			this.lblTitulo.Size = new System.Drawing.Size(198, 13);
			this.lblTitulo.TabIndex = 122;
			this.lblTitulo.Text = "Modificando Referencias Seleccionadas";
			// 
			// frmReferencias
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(347, 203);
			this.Controls.Add(this.lblTitulo);
			this.Controls.Add(this.lblShort);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.lblReferencia);
			this.Controls.Add(this.txtReferencia);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "frmReferencias";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Referencia";
			this.Load += new System.EventHandler(this.frmReferencias_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReferencias_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox txtReferencia;
		private System.Windows.Forms.Label lblReferencia;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblShort;
		private System.Windows.Forms.Label lblTitulo;
	}
}
