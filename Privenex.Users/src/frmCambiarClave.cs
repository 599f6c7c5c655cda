/*
 * Lets the current user change their password. On load it shows the user name from
 * Factory.getUsuarios() in a disabled box and clears the three password boxes. Accept first
 * compares the typed current password with the one held by that same object. It then runs the
 * three Validating handlers by hand so errorProvider1 holds fresh messages. Only when
 * HelperValidation.isValidForm accepts the controls and that provider does it write the new
 * password into the object, save it through UsuariosDA.UsuariosUpDate and close.
 */
using System;
using System.Windows.Forms;
using TalsaNia.Dao;
using log4net;
using TalsaNia.Dao.Helper;

namespace Privenex.Users
{
    public class frmCambiarClave : System.Windows.Forms.Form
    {
        ErrorProvider errorProvider1;
        private Label lblUsuarioSmartID;
        private TextBox txtUsuarioSmartID;
        private Label lblUsuarioPassord;
        private TextBox txtUsuarioPassord;
        private Label label1;
        private TextBox txtUsuarioNewPassword;
        private Label label2;
        private TextBox txtReUsuarioNewPassword;
        private Button btnAceptar;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public frmCambiarClave()
        {
            InitializeComponent();
        }
        private void frmLoad()
        {
            this.txtUsuarioSmartID.Text = Factory.getUsuarios().UsuarioSmartID;
            this.txtUsuarioPassord.Text = "";
            this.txtUsuarioNewPassword.Text = "";
            this.txtReUsuarioNewPassword.Text = "";
        }
 
        private void frmCambiarContraseña_Load(object sender, EventArgs e)
        {
            HelperVistas.SetFocus(this.Controls);
            HelperVistas.SetEnterEventAllControl(this.Controls);
            // Runs after the HelperVistas setup calls, so the boxes are filled last.
            frmLoad();
        }

        private void txtUsuarioSmartID_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.frmUpdate();
        }

        private void frmUpdate()
        {
            // When the typed current password does not match, it shows an error message and leaves
            // the stored password untouched; the validators are not run in that branch.
            if (Factory.getUsuarios().UsuarioPassord == txtUsuarioPassord.Text)
            {
                // The handlers are called directly with null arguments; they read only the text
                // boxes and never touch sender or e.
                txtUsuarioPassord_Validating(null, null);
                txtUsuarioNewPassword_Validating(null, null);
                txtReUsuarioNewPassword_Validating(null, null);
                if (HelperValidation.isValidForm(this.Controls, this.errorProvider1))
                {
                    // The new password is set on the object returned by Factory.getUsuarios(), and
                    // the update call then receives that same object.
                    Factory.getUsuarios().UsuarioPassord = txtUsuarioNewPassword.Text;
                    UsuariosDA.UsuariosUpDate(Factory.getUsuarios());
                    MessageBox.Show("La clave se cambió con exito.", "Cambio De Contraseña", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    this.Close();
                }
            }
            else
                MessageBox.Show("La contraseña actual no es correcta. Vuelva a escribir la contraseña actual.", "Cambio De Contraseña", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        private void txtReUsuarioNewPassword_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty confirmation gets the message asking for both boxes. A non-empty one that
            // differs from the new password, such as "abc" against "abd", gets the mismatch
            // message. Setting an empty string clears the error.
            if (String.IsNullOrEmpty(txtReUsuarioNewPassword.Text))
                errorProvider1.SetError(txtReUsuarioNewPassword, "Debe ingresar la nueva contraseña en ambos cuadros de textos.");
            else 
                if (txtUsuarioNewPassword.Text != txtReUsuarioNewPassword.Text)
                    errorProvider1.SetError(txtReUsuarioNewPassword, "La contraseña escrita no corresponde. Escriba la nueva contraseña en ambos cuadros de textos.");
                else
                    errorProvider1.SetError(txtReUsuarioNewPassword, "");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void txtUsuarioPassord_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(txtUsuarioPassord.Text))
                errorProvider1.SetError(txtUsuarioPassord, "Debe Ingresar la contraseña actual.");
            else
                errorProvider1.SetError(txtUsuarioPassord, "");
        }

        private void txtUsuarioNewPassword_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
           // Repeats the confirmation check from this box's side, so a mismatch marks both boxes
           // with the same message.
           if (String.IsNullOrEmpty(txtUsuarioNewPassword.Text))
               errorProvider1.SetError(txtUsuarioNewPassword, "Debe ingresar la nueva contraseña en ambos cuadros de textos.");
            else
                if (txtUsuarioNewPassword.Text != txtReUsuarioNewPassword.Text)
                    errorProvider1.SetError(txtUsuarioNewPassword, "La contraseña escrita no corresponde. Escriba la nueva contraseña en ambos cuadros de textos.");
                else
                    errorProvider1.SetError(txtUsuarioNewPassword, "");
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, and with it errorProvider1, only on an explicit
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three password boxes mask input with '*' and accept at most 50 characters each.
        /// Cancel also sets DialogResult.Cancel besides closing the form in its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Privenex.Users.frmCambiarClave));
            this.lblUsuarioSmartID = new System.Windows.Forms.Label();
            this.txtUsuarioSmartID = new System.Windows.Forms.TextBox();
            this.lblUsuarioPassord = new System.Windows.Forms.Label();
            this.txtUsuarioPassord = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUsuarioNewPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtReUsuarioNewPassword = new System.Windows.Forms.TextBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUsuarioSmartID
            // 
            this.lblUsuarioSmartID.AutoSize = true;
            this.lblUsuarioSmartID.Location = new System.Drawing.Point(38, 19);
            this.lblUsuarioSmartID.Name = "lblUsuarioSmartID";
            this.lblUsuarioSmartID.Size = new System.Drawing.Size(99, 13);
            this.lblUsuarioSmartID.TabIndex = 24;
            this.lblUsuarioSmartID.Text = "Nombre de usuario:";
            // 
            // txtUsuarioSmartID
            // 
            this.txtUsuarioSmartID.AcceptsReturn = true;
            this.txtUsuarioSmartID.Enabled = false;
            this.txtUsuarioSmartID.Location = new System.Drawing.Point(187, 19);
            this.txtUsuarioSmartID.MaxLength = 50;
            this.txtUsuarioSmartID.Name = "txtUsuarioSmartID";
            this.txtUsuarioSmartID.Size = new System.Drawing.Size(150, 20);
            this.txtUsuarioSmartID.TabIndex = 25;
            this.txtUsuarioSmartID.TextChanged += new System.EventHandler(this.txtUsuarioSmartID_TextChanged);
            // 
            // lblUsuarioPassord
            // 
            this.lblUsuarioPassord.AutoSize = true;
            this.lblUsuarioPassord.Location = new System.Drawing.Point(38, 45);
            this.lblUsuarioPassord.Name = "lblUsuarioPassord";
            this.lblUsuarioPassord.Size = new System.Drawing.Size(105, 13);
            this.lblUsuarioPassord.TabIndex = 26;
            this.lblUsuarioPassord.Text = "Contraseña anterior:.";
            // 
            // txtUsuarioPassord
            // 
            this.txtUsuarioPassord.Location = new System.Drawing.Point(187, 45);
            this.txtUsuarioPassord.MaxLength = 50;
            this.txtUsuarioPassord.Name = "txtUsuarioPassord";
            this.txtUsuarioPassord.PasswordChar = '*';
            this.txtUsuarioPassord.Size = new System.Drawing.Size(150, 20);
            this.txtUsuarioPassord.TabIndex = 27;
            this.txtUsuarioPassord.Validating += new System.ComponentModel.CancelEventHandler(this.txtUsuarioPassord_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Nueva contraseña:";
            // 
            // txtUsuarioNewPassword
            // 
            this.txtUsuarioNewPassword.Location = new System.Drawing.Point(187, 71);
            this.txtUsuarioNewPassword.MaxLength = 50;
            this.txtUsuarioNewPassword.Name = "txtUsuarioNewPassword";
            this.txtUsuarioNewPassword.PasswordChar = '*';
            this.txtUsuarioNewPassword.Size = new System.Drawing.Size(150, 20);
            this.txtUsuarioNewPassword.TabIndex = 29;
            this.txtUsuarioNewPassword.Validating += new System.ComponentModel.CancelEventHandler(this.txtUsuarioNewPassword_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Confirmar nueva contraseña:";
            // 
            // txtReUsuarioNewPassword
            // 
            this.txtReUsuarioNewPassword.Location = new System.Drawing.Point(187, 97);
            this.txtReUsuarioNewPassword.MaxLength = 50;
            this.txtReUsuarioNewPassword.Name = "txtReUsuarioNewPassword";
            this.txtReUsuarioNewPassword.PasswordChar = '*';
            this.txtReUsuarioNewPassword.Size = new System.Drawing.Size(150, 20);
            this.txtReUsuarioNewPassword.TabIndex = 31;
            this.txtReUsuarioNewPassword.Validating += new System.ComponentModel.CancelEventHandler(this.txtReUsuarioNewPassword_Validating);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(81, 133);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(84, 23);
            this.btnAceptar.TabIndex = 32;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(217, 133);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 23);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "&Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmCambiarClave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 170);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtReUsuarioNewPassword);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUsuarioNewPassword);
            this.Controls.Add(this.lblUsuarioSmartID);
            this.Controls.Add(this.txtUsuarioSmartID);
            this.Controls.Add(this.lblUsuarioPassord);
            this.Controls.Add(this.txtUsuarioPassord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCambiarClave";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmCambiarContraseña";
            this.Load += new System.EventHandler(this.frmCambiarContraseña_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
 }
