namespace Privenex.AgentesRoles.Frm
{
    partial class frmMain
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
       protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdAgentes = new System.Windows.Forms.Button();
            this.btnPaises = new System.Windows.Forms.Button();
            this.btnProviancias = new System.Windows.Forms.Button();
            this.btnRoles = new System.Windows.Forms.Button();
            this.btnTipoDocumentos = new System.Windows.Forms.Button();
            this.btnCondicionIva = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCliente = new System.Windows.Forms.Label();
            this.btnVendedor = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVendedor = new System.Windows.Forms.Label();
            this.btnDespachantes = new System.Windows.Forms.Button();
            this.lblDespachante = new System.Windows.Forms.Label();
            this.btnVendedoresABM = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdAgentes
            // 
            this.cmdAgentes.Location = new System.Drawing.Point(54, 62);
            this.cmdAgentes.Name = "cmdAgentes";
            this.cmdAgentes.Size = new System.Drawing.Size(135, 38);
            this.cmdAgentes.TabIndex = 0;
            this.cmdAgentes.Text = "Seleccionar Cliente";
            this.cmdAgentes.UseVisualStyleBackColor = true;
            this.cmdAgentes.Click += new System.EventHandler(this.cmdAgentes_Click);
            // 
            // btnPaises
            // 
            this.btnPaises.Location = new System.Drawing.Point(54, 106);
            this.btnPaises.Name = "btnPaises";
            this.btnPaises.Size = new System.Drawing.Size(135, 38);
            this.btnPaises.TabIndex = 0;
            this.btnPaises.Text = "Paises";
            this.btnPaises.UseVisualStyleBackColor = true;
            this.btnPaises.Click += new System.EventHandler(this.btnPaises_Click);
            // 
            // btnProviancias
            // 
            this.btnProviancias.Location = new System.Drawing.Point(54, 150);
            this.btnProviancias.Name = "btnProviancias";
            this.btnProviancias.Size = new System.Drawing.Size(135, 38);
            this.btnProviancias.TabIndex = 0;
            this.btnProviancias.Text = "Provincias";
            this.btnProviancias.UseVisualStyleBackColor = true;
            this.btnProviancias.Click += new System.EventHandler(this.btnProviancias_Click);
            // 
            // btnRoles
            // 
            this.btnRoles.Location = new System.Drawing.Point(54, 194);
            this.btnRoles.Name = "btnRoles";
            this.btnRoles.Size = new System.Drawing.Size(135, 38);
            this.btnRoles.TabIndex = 0;
            this.btnRoles.Text = "Roles";
            this.btnRoles.UseVisualStyleBackColor = true;
            this.btnRoles.Click += new System.EventHandler(this.btnRoles_Click);
            // 
            // btnTipoDocumentos
            // 
            this.btnTipoDocumentos.Location = new System.Drawing.Point(54, 238);
            this.btnTipoDocumentos.Name = "btnTipoDocumentos";
            this.btnTipoDocumentos.Size = new System.Drawing.Size(135, 38);
            this.btnTipoDocumentos.TabIndex = 0;
            this.btnTipoDocumentos.Text = "Tipos documentos";
            this.btnTipoDocumentos.UseVisualStyleBackColor = true;
            this.btnTipoDocumentos.Click += new System.EventHandler(this.btnTipoDocumentos_Click);
            // 
            // btnCondicionIva
            // 
            this.btnCondicionIva.Location = new System.Drawing.Point(54, 282);
            this.btnCondicionIva.Name = "btnCondicionIva";
            this.btnCondicionIva.Size = new System.Drawing.Size(135, 38);
            this.btnCondicionIva.TabIndex = 0;
            this.btnCondicionIva.Text = "Condicion Iva";
            this.btnCondicionIva.UseVisualStyleBackColor = true;
            this.btnCondicionIva.Click += new System.EventHandler(this.btnCondicionIva_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(222, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nombre Cliente";
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(307, 75);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(27, 13);
            this.lblCliente.TabIndex = 2;
            this.lblCliente.Text = "juan";
            // 
            // btnVendedor
            // 
            this.btnVendedor.Location = new System.Drawing.Point(54, 326);
            this.btnVendedor.Name = "btnVendedor";
            this.btnVendedor.Size = new System.Drawing.Size(135, 38);
            this.btnVendedor.TabIndex = 0;
            this.btnVendedor.Text = "Vendedores";
            this.btnVendedor.UseVisualStyleBackColor = true;
            this.btnVendedor.Click += new System.EventHandler(this.button1_Click);
            
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(204, 339);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Vendedores";
            // 
            // lblVendedor
            // 
            this.lblVendedor.AutoSize = true;
            this.lblVendedor.Location = new System.Drawing.Point(289, 339);
            this.lblVendedor.Name = "lblVendedor";
            this.lblVendedor.Size = new System.Drawing.Size(27, 13);
            this.lblVendedor.TabIndex = 2;
            this.lblVendedor.Text = "juan";
            // 
            
            // btnDespachantes
            // 
            this.btnDespachantes.Location = new System.Drawing.Point(54, 370);
            this.btnDespachantes.Name = "btnDespachantes";
            this.btnDespachantes.Size = new System.Drawing.Size(135, 35);
            this.btnDespachantes.TabIndex = 3;
            this.btnDespachantes.Text = "Despachantes";
            this.btnDespachantes.UseVisualStyleBackColor = true;
            this.btnDespachantes.Click += new System.EventHandler(this.button2_Click);
            // 
            // lblDespachante
            // 
            this.lblDespachante.AutoSize = true;
            this.lblDespachante.Location = new System.Drawing.Point(289, 381);
            this.lblDespachante.Name = "lblDespachante";
            this.lblDespachante.Size = new System.Drawing.Size(35, 13);
            this.lblDespachante.TabIndex = 4;
            this.lblDespachante.Text = "label3";
            // 
            // btnVendedoresABM
            // 
            this.btnVendedoresABM.Location = new System.Drawing.Point(54, 411);
            this.btnVendedoresABM.Name = "btnVendedoresABM";
            this.btnVendedoresABM.Size = new System.Drawing.Size(135, 33);
            this.btnVendedoresABM.TabIndex = 5;
            this.btnVendedoresABM.Text = "ABM Vendedores";
            this.btnVendedoresABM.UseVisualStyleBackColor = true;
            this.btnVendedoresABM.Click += new System.EventHandler(this.btnVendedoresABM_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 499);
            this.Controls.Add(this.btnVendedoresABM);
            this.Controls.Add(this.lblDespachante);
            this.Controls.Add(this.btnDespachantes);
            this.Controls.Add(this.lblVendedor);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnVendedor);
            this.Controls.Add(this.btnCondicionIva);
            this.Controls.Add(this.btnTipoDocumentos);
            this.Controls.Add(this.btnRoles);
            this.Controls.Add(this.btnProviancias);
            this.Controls.Add(this.btnPaises);
            this.Controls.Add(this.cmdAgentes);
            this.Name = "frmMain";
            this.Text = "frmMain";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdAgentes;
        private System.Windows.Forms.Button btnPaises;
        private System.Windows.Forms.Button btnProviancias;
        private System.Windows.Forms.Button btnRoles;
        private System.Windows.Forms.Button btnTipoDocumentos;
        private System.Windows.Forms.Button btnCondicionIva;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.Button btnVendedor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblVendedor;
        private System.Windows.Forms.Button btnDespachantes;
        private System.Windows.Forms.Label lblDespachante;
        private System.Windows.Forms.Button btnVendedoresABM;
    }
}
