/*
 * Shows one identity-document type record in a dialog so that a parent form can view, add, change
 * or delete it through TiposDocumentosdeIdentidadDA. The parent must call setFormParent with
 * itself and a CRUD mode before the form is shown. The Load handler then uses that mode to trim
 * the toolbar, set the title and shortcut labels, and show one action button. In every mode except
 * Insert it also loads the record whose id came from the parent's getID. The insert, update and
 * delete paths read the text boxes and date pickers, call the data-access class, and then clear
 * the parent's cancel flag, while Escape and Salir set that flag to true before closing. The class
 * also has a helper that fills a DataGridView with an Agentes list and a matching helper that
 * reads the selected row's Tag back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TalsaNia.Dao;
using Privenex.Util.Crud;
using Privenex.AgentesRoles.Properties;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.Frm
{
    public class frmTiposDocumentosdeIdentidad : Form, ICRUD
    {
        /// <summary>
        /// Owns errorProvider1, which InitializeComponent creates with this container, so disposing
        /// the container also disposes the error provider.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container only when called from Dispose(true), then lets Form
        /// release the window and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Var miembro y Componentes
        #region Var miembro de Interface
        /// <summary>
        /// Record key taken from the parent's getID in setFormParent. It is the id used to select
        /// and delete, and the value written as Generadorid on update and insert.
        /// </summary>
        private int _id;
        /// <summary>
        /// Record shown on the form. frmLoad replaces it with the selected row, or with null when
        /// nothing is found or the select throws. frmUpdate refuses to run while it is null.
        /// </summary>
        private TiposDocumentosdeIdentidad _TiposDocumentosdeIdentidad = new TiposDocumentosdeIdentidad();
        /// <summary>
        /// Cancel flag that other forms read and write through getCancel and setCancel. Nothing
        /// else in this class reads it.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Parent passed to setFormParent. Each CRUD method clears the parent's cancel flag in its
        /// finally block, and frmClose sets it to true.
        /// </summary>
        private ICRUD _formParent;
        /// <summary>
        /// Mode that chooses the toolbar buttons, titles, visible button and key behaviour. It is
        /// set by setFormParent, and frmLoad switches it to Insert when no record matches _id.
        /// </summary>
        private CRUD _modo;
        /// <summary>
        /// Written only by setIndex and read back by getID.
        /// </summary>
        private int _index = -1;                        // business rules id
        /// <summary>
        /// Starts at -1, and no code in this class assigns it again, so getID2 returns -1.
        /// </summary>
        private int _index2 = -1;                       // indice de seleccion
        /// <summary>
        /// Return value that the parent stores with setRet and reads with getRet. It is -1 until
        /// set.
        /// </summary>
        private int _value = -1;
        #endregion

        #region Componentes

        /// <summary>
        /// constructor
        /// </summary>
        public frmTiposDocumentosdeIdentidad()
        {
            // Only builds the controls and wires the Load and KeyDown events. The mode is not
            // known yet, so all setup that depends on it waits for the Load event.
            InitializeComponent();
        }

        /// <summary>
        /// Creadopor and Modificadopor allow at most 50 characters and DocumentoNombre at most 80.
        /// The numeric boxes have no limit, so their range is checked only by the Convert calls.
        /// </summary>
        private System.Windows.Forms.Label lblCreadopor;
        private System.Windows.Forms.Label lblCreadoel;
        private System.Windows.Forms.Label lblModificadopor;
        private System.Windows.Forms.Label lblModificadoel;
        private System.Windows.Forms.Label lblDocumentoid;
        private System.Windows.Forms.Label lblDocumentoNombre;
        private System.Windows.Forms.Label lblCodigoAfip;
        private System.Windows.Forms.Label lblCodigoFE;
        private System.Windows.Forms.TextBox txtCreadopor;
        private System.Windows.Forms.DateTimePicker dtpCreadoel;
        private System.Windows.Forms.TextBox txtModificadopor;
        private System.Windows.Forms.DateTimePicker dtpModificadoel;
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.TextBox txtDocumentoid;
        private System.Windows.Forms.TextBox txtDocumentoNombre;
        private System.Windows.Forms.TextBox txtCodigoAfip;
        private System.Windows.Forms.TextBox txtCodigoFE;

        /// <summary>
        /// Builds the form's controls. All four plain buttons start hidden. KeyPreview is on so
        /// that the form's KeyDown handler sees keys first. The Load and KeyDown events are wired
        /// at the end, between BeginInit/SuspendLayout and EndInit/ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTiposDocumentosdeIdentidad));
            this.lblCreadopor = new System.Windows.Forms.Label();
            this.txtCreadopor = new System.Windows.Forms.TextBox();
            this.lblCreadoel = new System.Windows.Forms.Label();
            this.dtpCreadoel = new System.Windows.Forms.DateTimePicker();
            this.lblModificadopor = new System.Windows.Forms.Label();
            this.txtModificadopor = new System.Windows.Forms.TextBox();
            this.lblModificadoel = new System.Windows.Forms.Label();
            this.dtpModificadoel = new System.Windows.Forms.DateTimePicker();
            this.lblDocumentoid = new System.Windows.Forms.Label();
            this.txtDocumentoid = new System.Windows.Forms.TextBox();
            this.lblDocumentoNombre = new System.Windows.Forms.Label();
            this.txtDocumentoNombre = new System.Windows.Forms.TextBox();
            this.lblCodigoAfip = new System.Windows.Forms.Label();
            this.txtCodigoAfip = new System.Windows.Forms.TextBox();
            this.lblCodigoFE = new System.Windows.Forms.Label();
            this.txtCodigoFE = new System.Windows.Forms.TextBox();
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
            this.lblCreadopor.Location = new System.Drawing.Point(30, 90);
            this.lblCreadopor.Name = "lblCreadopor";
            this.lblCreadopor.Size = new System.Drawing.Size(56, 13);
            this.lblCreadopor.TabIndex = 2;
            this.lblCreadopor.Text = "Creadopor";
            // 
            // txtCreadopor
            // 
            this.txtCreadopor.Location = new System.Drawing.Point(170, 90);
            this.txtCreadopor.MaxLength = 50;
            this.txtCreadopor.Name = "txtCreadopor";
            this.txtCreadopor.Size = new System.Drawing.Size(150, 20);
            this.txtCreadopor.TabIndex = 3;
            // 
            // lblCreadoel
            // 
            this.lblCreadoel.AutoSize = true;
            this.lblCreadoel.Location = new System.Drawing.Point(30, 120);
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
            this.lblModificadopor.Location = new System.Drawing.Point(30, 150);
            this.lblModificadopor.Name = "lblModificadopor";
            this.lblModificadopor.Size = new System.Drawing.Size(74, 13);
            this.lblModificadopor.TabIndex = 6;
            this.lblModificadopor.Text = "Modificadopor";
            // 
            // txtModificadopor
            // 
            this.txtModificadopor.Location = new System.Drawing.Point(170, 150);
            this.txtModificadopor.MaxLength = 50;
            this.txtModificadopor.Name = "txtModificadopor";
            this.txtModificadopor.Size = new System.Drawing.Size(150, 20);
            this.txtModificadopor.TabIndex = 7;
            // 
            // lblModificadoel
            // 
            this.lblModificadoel.AutoSize = true;
            this.lblModificadoel.Location = new System.Drawing.Point(30, 180);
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
            // lblDocumentoid
            // 
            this.lblDocumentoid.AutoSize = true;
            this.lblDocumentoid.Location = new System.Drawing.Point(30, 210);
            this.lblDocumentoid.Name = "lblDocumentoid";
            this.lblDocumentoid.Size = new System.Drawing.Size(70, 13);
            this.lblDocumentoid.TabIndex = 10;
            this.lblDocumentoid.Text = "Documentoid";
            // 
            // txtDocumentoid
            // 
            this.txtDocumentoid.Location = new System.Drawing.Point(170, 210);
            this.txtDocumentoid.Name = "txtDocumentoid";
            this.txtDocumentoid.Size = new System.Drawing.Size(150, 20);
            this.txtDocumentoid.TabIndex = 11;
            // 
            // lblDocumentoNombre
            // 
            this.lblDocumentoNombre.AutoSize = true;
            this.lblDocumentoNombre.Location = new System.Drawing.Point(30, 240);
            this.lblDocumentoNombre.Name = "lblDocumentoNombre";
            this.lblDocumentoNombre.Size = new System.Drawing.Size(99, 13);
            this.lblDocumentoNombre.TabIndex = 12;
            this.lblDocumentoNombre.Text = "DocumentoNombre";
            // 
            // txtDocumentoNombre
            // 
            this.txtDocumentoNombre.Location = new System.Drawing.Point(170, 240);
            this.txtDocumentoNombre.MaxLength = 80;
            this.txtDocumentoNombre.Name = "txtDocumentoNombre";
            this.txtDocumentoNombre.Size = new System.Drawing.Size(150, 20);
            this.txtDocumentoNombre.TabIndex = 13;
            // 
            // lblCodigoAfip
            // 
            this.lblCodigoAfip.AutoSize = true;
            this.lblCodigoAfip.Location = new System.Drawing.Point(30, 270);
            this.lblCodigoAfip.Name = "lblCodigoAfip";
            this.lblCodigoAfip.Size = new System.Drawing.Size(58, 13);
            this.lblCodigoAfip.TabIndex = 14;
            this.lblCodigoAfip.Text = "CodigoAfip";
            // 
            // txtCodigoAfip
            // 
            this.txtCodigoAfip.Location = new System.Drawing.Point(170, 270);
            this.txtCodigoAfip.Name = "txtCodigoAfip";
            this.txtCodigoAfip.Size = new System.Drawing.Size(150, 20);
            this.txtCodigoAfip.TabIndex = 15;
            // 
            // lblCodigoFE
            // 
            this.lblCodigoFE.AutoSize = true;
            this.lblCodigoFE.Location = new System.Drawing.Point(30, 300);
            this.lblCodigoFE.Name = "lblCodigoFE";
            this.lblCodigoFE.Size = new System.Drawing.Size(53, 13);
            this.lblCodigoFE.TabIndex = 16;
            this.lblCodigoFE.Text = "CodigoFE";
            // 
            // txtCodigoFE
            // 
            this.txtCodigoFE.Location = new System.Drawing.Point(170, 300);
            this.txtCodigoFE.Name = "txtCodigoFE";
            this.txtCodigoFE.Size = new System.Drawing.Size(150, 20);
            this.txtCodigoFE.TabIndex = 17;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(354, 102);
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
            this.btnLoad.Location = new System.Drawing.Point(354, 141);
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
            this.btnUpdate.Location = new System.Drawing.Point(354, 192);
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
            this.btnDelete.Location = new System.Drawing.Point(354, 231);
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
            this.lblShort.Location = new System.Drawing.Point(152, 346);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(168, 13);
            this.lblShort.TabIndex = 125;
            this.lblShort.Text = "[ESC] Salir  xxxxxxxxxxxxxxxxxxxxx";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(12, 56);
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
            this.toolStripMenu.Size = new System.Drawing.Size(382, 39);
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
            // frmTiposDocumentosdeIdentidad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 373);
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
            this.Controls.Add(this.lblDocumentoid);
            this.Controls.Add(this.txtDocumentoid);
            this.Controls.Add(this.lblDocumentoNombre);
            this.Controls.Add(this.txtDocumentoNombre);
            this.Controls.Add(this.lblCodigoAfip);
            this.Controls.Add(this.txtCodigoAfip);
            this.Controls.Add(this.lblCodigoFE);
            this.Controls.Add(this.txtCodigoFE);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.lblTitulo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmTiposDocumentosdeIdentidad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tipo de Documentos";
            this.Load += new System.EventHandler(this.frmTiposDocumentosdeIdentidad_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTiposDocumentosdeIdentidad_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// RemoveItemToolBar finds the toolbar buttons by their Name property as set in
        /// InitializeComponent. Renaming any of those Name strings stops the matching button from
        /// being removed.
        /// </summary>
        private ToolStrip toolStripMenu;
        private ToolStripButton strBtnInsert;
        private ToolStripButton strBtnDelete;
        private ToolStripButton strBtnSalir;
        private ToolStripButton strBtnUpdate;
        /// <summary>
        /// The four plain buttons all share TabIndex 50. The Load handler shows exactly one of
        /// btnInsert, btnUpdate and btnDelete, and btnLoad stays hidden.
        /// </summary>
        private Button btnInsert;
        private Button btnLoad;
        private Button btnUpdate;
        private Button btnDelete;
        private ErrorProvider errorProvider1;

        #endregion
        #endregion

        #region Metodos

        #region Metodos de Interface
        /// <summary>
        /// actualiza el tipo de documento seleccionado
        /// </summary>
        /// <returns></returns>
        public int frmUpdate()
        {
            // Copies every control into the record loaded by frmLoad, sends it to the data-access
            // update, and returns 1. Any conversion or data-access error is logged and shown, and
            // the method returns -1, which keeps the form open in its callers.
            try
            {
                // When frmLoad found no record, nothing is sent.
                if (_TiposDocumentosdeIdentidad == null)
                {
                    return -1;
                }

                // The key always comes from the parent's id, so changing txtDocumentoid edits the
                // Documentoid column and does not change which row is updated.
                _TiposDocumentosdeIdentidad.Generadorid = _id;
                _TiposDocumentosdeIdentidad.Creadopor = txtCreadopor.Text;
                // Parsed from the picker's display text, so the saved value only has the precision
                // of the displayed format, not the full DateTime.
                _TiposDocumentosdeIdentidad.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
                _TiposDocumentosdeIdentidad.Modificadopor = txtModificadopor.Text;
                _TiposDocumentosdeIdentidad.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
                // An empty box leaves the property at its current value instead of failing the
                // conversion; a non-numeric entry throws and the method returns -1.
                if (txtDocumentoid.Text != "")
                {
                	_TiposDocumentosdeIdentidad.Documentoid = Convert.ToDecimal(txtDocumentoid.Text);
                } 
                // Copied as typed, so an empty box saves an empty name instead of keeping the old
                // one, unlike the numeric boxes above and below.
                _TiposDocumentosdeIdentidad.DocumentoNombre = txtDocumentoNombre.Text;
                if (txtCodigoAfip.Text != "")
                {
                	_TiposDocumentosdeIdentidad.CodigoAfip = Convert.ToDecimal(txtCodigoAfip.Text);
                } 
                if (txtCodigoFE.Text != "")
                {
                	// Convert.ToInt16 throws outside -32768..32767, e.g. "40000", which is
                	// reported and returns -1.
                	_TiposDocumentosdeIdentidad.CodigoFE = Convert.ToInt16(txtCodigoFE.Text);
                } 
                
                // Only reached after every conversion has succeeded, so a bad value in any box
                // stops the whole update before anything is sent.
                TiposDocumentosdeIdentidadDA.TiposDocumentosdeIdentidadUpDate(_TiposDocumentosdeIdentidad);

                // Cancel is cleared on every path by the finally block; this extra call fails only
                // when no parent was set.
                _formParent.setCancel(false);
                return 1;
            }
            catch (Exception e)
            {
                // Logged first, so the error is recorded even if the message box is dismissed or
                // fails to show.
                MyLog.getLog().Error("frmTiposDocumentosdeIdentidad->frmUpdate() error:" + e.Message);
                MessageBox.Show(e.Message, "frmTiposDocumentosdeIdentidad->frmUpdate()");
                // btnUpdate_Click, frmEnter and the Select case test for >= 0, so -1 leaves the
                // dialog open with the user's input intact.
                return -1;
            }
            finally
            {
                // Runs on success, failure and the early null return alike. The null check keeps a
                // form opened without setFormParent from throwing here.
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }

        /// <summary>
        /// inserta nuevo tipo de documento
        /// </summary>
        /// <returns></returns>
        public int frmInsert()
        {
            // Builds a new record from the controls and returns whatever
            // TiposDocumentosdeIdentidadDA.TiposDocumentosdeIdentidadInsert returns, or -1 when a
            // conversion or the insert throws. Callers close the form only on a result >= 0.
            try
            {
                // A local object, so the loaded record in the field is never changed by an insert.
                var _TiposDocumentosdeIdentidad = new TiposDocumentosdeIdentidad();
                // The parent's id is used as Generadorid even in Insert mode, so what the parent's
                // getID returns decides the new row's key value.
                _TiposDocumentosdeIdentidad.Generadorid = _id;
                _TiposDocumentosdeIdentidad.Creadopor = txtCreadopor.Text;
                _TiposDocumentosdeIdentidad.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
                _TiposDocumentosdeIdentidad.Modificadopor = txtModificadopor.Text;
                _TiposDocumentosdeIdentidad.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
                // The object is new, so an empty numeric box leaves that property at the default
                // set by the TiposDocumentosdeIdentidad constructor.
                if (txtDocumentoid.Text != "")
                {
                	_TiposDocumentosdeIdentidad.Documentoid = Convert.ToDecimal(txtDocumentoid.Text);
                } 
                _TiposDocumentosdeIdentidad.DocumentoNombre = txtDocumentoNombre.Text;
                if (txtCodigoAfip.Text != "")
                {
                	_TiposDocumentosdeIdentidad.CodigoAfip = Convert.ToDecimal(txtCodigoAfip.Text);
                } 
                if (txtCodigoFE.Text != "")
                {
                	_TiposDocumentosdeIdentidad.CodigoFE = Convert.ToInt16(txtCodigoFE.Text);
                } 
                
                // The data-access result is passed straight through, so a negative value from it
                // is treated by the callers like a failed conversion.
                return TiposDocumentosdeIdentidadDA.TiposDocumentosdeIdentidadInsert(_TiposDocumentosdeIdentidad);
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmTiposDocumentosdeIdentidad->frmInsert() error:" + e.Message);
                MessageBox.Show(e.Message, "frmTiposDocumentosdeIdentidad->frmInsert");
                // Same -1 convention as frmUpdate, so that the Insert key, F11 and both insert
                // buttons keep the form open.
                return -1;
            }
            finally
            {
                // The parent's cancel flag is cleared here even when the insert failed.
                if (_formParent != null)
                    _formParent.setCancel(false);
            }

        }

        /// <summary>
        /// borra el tipo de documento seleccionado
        /// </summary>
        public void frmDelete()
        {
            // Deletes by _id and returns nothing. A failure is only logged and shown, so callers
            // cannot tell success from failure and close the form either way.
            try
            {
                // Deletes by the id taken from the parent in setFormParent, not by the value in
                // txtDocumentoid.
                TiposDocumentosdeIdentidadDA.TiposDocumentosdeIdentidadDeleteById(_id);
            }
            catch (Exception e)
            {
                // Logged and shown to the user, but not rethrown.
                MyLog.getLog().Error("frmTiposDocumentosdeIdentidad->frmDelete() error:" + e.Message);
                MessageBox.Show(e.Message, "frmTiposDocumentosdeIdentidad->frmDelete()");

            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }

        /// <summary>
        /// carga el tipo de documento seleccionado
        /// </summary>
        public void frmLoad()
        {
            // Fetches the record for _id and fills the controls. An empty result switches the form
            // to Insert mode, and an exception is logged and shown while the controls keep
            // whatever they held before.
            try
            {
                // Cleared first so that a failing select leaves null rather than the previous
                // record.
                _TiposDocumentosdeIdentidad = null;
                _TiposDocumentosdeIdentidad = TiposDocumentosdeIdentidadDA.TiposDocumentosdeIdentidadSelectById(_id);
                if (_TiposDocumentosdeIdentidad != null)
                {
                    // The loaded object's Generadorid is overwritten with _id, so a later
                    // frmUpdate writes back to the same id that was used to select it.
                    _TiposDocumentosdeIdentidad.Generadorid = _id;
                    txtCreadopor.Text = _TiposDocumentosdeIdentidad.Creadopor;
                    // A DateTimePicker throws when given a value outside its MinDate..MaxDate
                    // range, for example DateTime.MinValue. The catch below then reports it, and
                    // the controls after this line stay unfilled.
                    dtpCreadoel.Value = _TiposDocumentosdeIdentidad.Creadoel;
                    txtModificadopor.Text = _TiposDocumentosdeIdentidad.Modificadopor;
                    dtpModificadoel.Value = _TiposDocumentosdeIdentidad.Modificadoel;
                    // ToString and the Convert.ToDecimal call in frmUpdate both use the current
                    // culture. For example, 12.5 shows as "12,5" under a comma-decimal culture and
                    // parses back to 12.5 under that same culture.
                    txtDocumentoid.Text = _TiposDocumentosdeIdentidad.Documentoid.ToString();
                    txtDocumentoNombre.Text = _TiposDocumentosdeIdentidad.DocumentoNombre;
                    txtCodigoAfip.Text = _TiposDocumentosdeIdentidad.CodigoAfip.ToString();
                    txtCodigoFE.Text = _TiposDocumentosdeIdentidad.CodigoFE.ToString();
                }
                else
                {
                    // Only _modo changes. The toolbar, the title and the visible button were
                    // already set for the original mode by the Load handler, but F11 and the
                    // Insert key now follow the Insert paths.
                    _modo = CRUD.Insert;
                }
            }
            catch (Exception e)
            {
                // The field may already be null from the line above, so after a failed select
                // frmUpdate returns -1.
                MyLog.getLog().Error("frmTiposDocumentosdeIdentidad->frmLoad() error:" + e.Message);
                MessageBox.Show(e.Message, "frmTiposDocumentosdeIdentidad->frmLoad()");
            }
            finally
            {
                // Clears the parent's cancel flag after every load, including the reloads from
                // btnLoad.
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }
        #endregion

        #region Metodos Imputs/Ouputs

        /// <summary>
        /// loads combo de formulario
        /// </summary>
        private void LoadCombos()
        {

        }

        /// <summary>
        /// carga los datos a la grilla
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="_listAgentes"></param>
        private void llenarGrilla(DataGridView dgv, List<Agentes> _listAgentes)
        {
            //limpio la grilla
            dgv.Rows.Clear();
            // Columns are rebuilt on each call, so filling the grid twice never doubles the column
            // set.
            dgv.Columns.Clear();
            // User row adding is turned off so that Rows[i] stays in step with the list index i.
            dgv.AllowUserToAddRows = false;
            // Turned off so that the grid does not build its own columns. DataPropertyName below
            // only matters for a bound DataSource, and here every cell is written by hand.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

    		// 45 columns are added in all, each 45 pixels wide. The fill loop writes exactly 45
    		// values per row, with j running from 0 to 44.
    		DataGridViewTextBoxColumn dgvGeneradorid= new DataGridViewTextBoxColumn();
            dgvGeneradorid.DataPropertyName = "Generadorid";
            dgvGeneradorid.HeaderText = "Generadorid";
            dgv.Columns.Add(dgvGeneradorid);
            dgvGeneradorid.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCreadopor= new DataGridViewTextBoxColumn();
            dgvCreadopor.DataPropertyName = "Creadopor";
            dgvCreadopor.HeaderText = "Creadopor";
            dgv.Columns.Add(dgvCreadopor);
            dgvCreadopor.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCreadoel= new DataGridViewTextBoxColumn();
            dgvCreadoel.DataPropertyName = "Creadoel";
            dgvCreadoel.HeaderText = "Creadoel";
            dgv.Columns.Add(dgvCreadoel);
            dgvCreadoel.Width = 45;
		
    		DataGridViewTextBoxColumn dgvModificadopor= new DataGridViewTextBoxColumn();
            dgvModificadopor.DataPropertyName = "Modificadopor";
            dgvModificadopor.HeaderText = "Modificadopor";
            dgv.Columns.Add(dgvModificadopor);
            dgvModificadopor.Width = 45;
		
    		DataGridViewTextBoxColumn dgvModificadoel= new DataGridViewTextBoxColumn();
            dgvModificadoel.DataPropertyName = "Modificadoel";
            dgvModificadoel.HeaderText = "Modificadoel";
            dgv.Columns.Add(dgvModificadoel);
            dgvModificadoel.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCodigo= new DataGridViewTextBoxColumn();
            dgvCodigo.DataPropertyName = "Codigo";
            dgvCodigo.HeaderText = "Codigo";
            dgv.Columns.Add(dgvCodigo);
            dgvCodigo.Width = 45;
		
    		DataGridViewTextBoxColumn dgvNombre= new DataGridViewTextBoxColumn();
            dgvNombre.DataPropertyName = "Nombre";
            dgvNombre.HeaderText = "Nombre";
            dgv.Columns.Add(dgvNombre);
            dgvNombre.Width = 45;
		
    		DataGridViewTextBoxColumn dgvTipo= new DataGridViewTextBoxColumn();
            dgvTipo.DataPropertyName = "Tipo";
            dgvTipo.HeaderText = "Tipo";
            dgv.Columns.Add(dgvTipo);
            dgvTipo.Width = 45;
		
    		DataGridViewTextBoxColumn dgvDireccion= new DataGridViewTextBoxColumn();
            dgvDireccion.DataPropertyName = "Direccion";
            dgvDireccion.HeaderText = "Direccion";
            dgv.Columns.Add(dgvDireccion);
            dgvDireccion.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCiudad= new DataGridViewTextBoxColumn();
            dgvCiudad.DataPropertyName = "Ciudad";
            dgvCiudad.HeaderText = "Ciudad";
            dgv.Columns.Add(dgvCiudad);
            dgvCiudad.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Provincia= new DataGridViewTextBoxColumn();
            dgvId_Provincia.DataPropertyName = "Id_Provincia";
            dgvId_Provincia.HeaderText = "Id_Provincia";
            dgv.Columns.Add(dgvId_Provincia);
            dgvId_Provincia.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCodigo_Postal= new DataGridViewTextBoxColumn();
            dgvCodigo_Postal.DataPropertyName = "Codigo_Postal";
            dgvCodigo_Postal.HeaderText = "Codigo_Postal";
            dgv.Columns.Add(dgvCodigo_Postal);
            dgvCodigo_Postal.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Pais= new DataGridViewTextBoxColumn();
            dgvId_Pais.DataPropertyName = "Id_Pais";
            dgvId_Pais.HeaderText = "Id_Pais";
            dgv.Columns.Add(dgvId_Pais);
            dgvId_Pais.Width = 45;
		
    		DataGridViewTextBoxColumn dgvTelefonos= new DataGridViewTextBoxColumn();
            dgvTelefonos.DataPropertyName = "Telefonos";
            dgvTelefonos.HeaderText = "Telefonos";
            dgv.Columns.Add(dgvTelefonos);
            dgvTelefonos.Width = 45;
		
    		DataGridViewTextBoxColumn dgvFaxes= new DataGridViewTextBoxColumn();
            dgvFaxes.DataPropertyName = "Faxes";
            dgvFaxes.HeaderText = "Faxes";
            dgv.Columns.Add(dgvFaxes);
            dgvFaxes.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCelulares= new DataGridViewTextBoxColumn();
            dgvCelulares.DataPropertyName = "Celulares";
            dgvCelulares.HeaderText = "Celulares";
            dgv.Columns.Add(dgvCelulares);
            dgvCelulares.Width = 45;
		
    		DataGridViewTextBoxColumn dgvMails= new DataGridViewTextBoxColumn();
            dgvMails.DataPropertyName = "Mails";
            dgvMails.HeaderText = "Mails";
            dgv.Columns.Add(dgvMails);
            dgvMails.Width = 45;
		
    		DataGridViewTextBoxColumn dgvWebPage= new DataGridViewTextBoxColumn();
            dgvWebPage.DataPropertyName = "WebPage";
            dgvWebPage.HeaderText = "WebPage";
            dgv.Columns.Add(dgvWebPage);
            dgvWebPage.Width = 45;
		
    		DataGridViewTextBoxColumn dgvOtros_Datos= new DataGridViewTextBoxColumn();
            dgvOtros_Datos.DataPropertyName = "Otros_Datos";
            dgvOtros_Datos.HeaderText = "Otros_Datos";
            dgv.Columns.Add(dgvOtros_Datos);
            dgvOtros_Datos.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Documento= new DataGridViewTextBoxColumn();
            dgvId_Documento.DataPropertyName = "Id_Documento";
            dgvId_Documento.HeaderText = "Id_Documento";
            dgv.Columns.Add(dgvId_Documento);
            dgvId_Documento.Width = 45;
		
    		DataGridViewTextBoxColumn dgvDocumento_Numero= new DataGridViewTextBoxColumn();
            dgvDocumento_Numero.DataPropertyName = "Documento_Numero";
            dgvDocumento_Numero.HeaderText = "Documento_Numero";
            dgv.Columns.Add(dgvDocumento_Numero);
            dgvDocumento_Numero.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_CondIVA= new DataGridViewTextBoxColumn();
            dgvId_CondIVA.DataPropertyName = "Id_CondIVA";
            dgvId_CondIVA.HeaderText = "Id_CondIVA";
            dgv.Columns.Add(dgvId_CondIVA);
            dgvId_CondIVA.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Cond_Vta= new DataGridViewTextBoxColumn();
            dgvId_Cond_Vta.DataPropertyName = "Id_Cond_Vta";
            dgvId_Cond_Vta.HeaderText = "Id_Cond_Vta";
            dgv.Columns.Add(dgvId_Cond_Vta);
            dgvId_Cond_Vta.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Cond_Comercial= new DataGridViewTextBoxColumn();
            dgvId_Cond_Comercial.DataPropertyName = "Id_Cond_Comercial";
            dgvId_Cond_Comercial.HeaderText = "Id_Cond_Comercial";
            dgv.Columns.Add(dgvId_Cond_Comercial);
            dgvId_Cond_Comercial.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCod_Centro_TE_SRA= new DataGridViewTextBoxColumn();
            dgvCod_Centro_TE_SRA.DataPropertyName = "Cod_Centro_TE_SRA";
            dgvCod_Centro_TE_SRA.HeaderText = "Cod_Centro_TE_SRA";
            dgv.Columns.Add(dgvCod_Centro_TE_SRA);
            dgvCod_Centro_TE_SRA.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCod_IETS= new DataGridViewTextBoxColumn();
            dgvCod_IETS.DataPropertyName = "Cod_IETS";
            dgvCod_IETS.HeaderText = "Cod_IETS";
            dgv.Columns.Add(dgvCod_IETS);
            dgvCod_IETS.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCod_Centro_TE_SENASA= new DataGridViewTextBoxColumn();
            dgvCod_Centro_TE_SENASA.DataPropertyName = "Cod_Centro_TE_SENASA";
            dgvCod_Centro_TE_SENASA.HeaderText = "Cod_Centro_TE_SENASA";
            dgv.Columns.Add(dgvCod_Centro_TE_SENASA);
            dgvCod_Centro_TE_SENASA.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCod_Banco_Semen_SRA= new DataGridViewTextBoxColumn();
            dgvCod_Banco_Semen_SRA.DataPropertyName = "Cod_Banco_Semen_SRA";
            dgvCod_Banco_Semen_SRA.HeaderText = "Cod_Banco_Semen_SRA";
            dgv.Columns.Add(dgvCod_Banco_Semen_SRA);
            dgvCod_Banco_Semen_SRA.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCod_Banco_Semen_SENASA= new DataGridViewTextBoxColumn();
            dgvCod_Banco_Semen_SENASA.DataPropertyName = "Cod_Banco_Semen_SENASA";
            dgvCod_Banco_Semen_SENASA.HeaderText = "Cod_Banco_Semen_SENASA";
            dgv.Columns.Add(dgvCod_Banco_Semen_SENASA);
            dgvCod_Banco_Semen_SENASA.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCod_Centro_IA= new DataGridViewTextBoxColumn();
            dgvCod_Centro_IA.DataPropertyName = "Cod_Centro_IA";
            dgvCod_Centro_IA.HeaderText = "Cod_Centro_IA";
            dgv.Columns.Add(dgvCod_Centro_IA);
            dgvCod_Centro_IA.Width = 45;
		
    		DataGridViewTextBoxColumn dgvCod_CABIA= new DataGridViewTextBoxColumn();
            dgvCod_CABIA.DataPropertyName = "Cod_CABIA";
            dgvCod_CABIA.HeaderText = "Cod_CABIA";
            dgv.Columns.Add(dgvCod_CABIA);
            dgvCod_CABIA.Width = 45;
		
    		DataGridViewTextBoxColumn dgvIB_Situacion= new DataGridViewTextBoxColumn();
            dgvIB_Situacion.DataPropertyName = "IB_Situacion";
            dgvIB_Situacion.HeaderText = "IB_Situacion";
            dgv.Columns.Add(dgvIB_Situacion);
            dgvIB_Situacion.Width = 45;
		
    		DataGridViewTextBoxColumn dgvJurisdiccion= new DataGridViewTextBoxColumn();
            dgvJurisdiccion.DataPropertyName = "Jurisdiccion";
            dgvJurisdiccion.HeaderText = "Jurisdiccion";
            dgv.Columns.Add(dgvJurisdiccion);
            dgvJurisdiccion.Width = 45;
		
    		DataGridViewTextBoxColumn dgvInsRg830= new DataGridViewTextBoxColumn();
            dgvInsRg830.DataPropertyName = "InsRg830";
            dgvInsRg830.HeaderText = "InsRg830";
            dgv.Columns.Add(dgvInsRg830);
            dgvInsRg830.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Regimen_IG= new DataGridViewTextBoxColumn();
            dgvId_Regimen_IG.DataPropertyName = "Id_Regimen_IG";
            dgvId_Regimen_IG.HeaderText = "Id_Regimen_IG";
            dgv.Columns.Add(dgvId_Regimen_IG);
            dgvId_Regimen_IG.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Servicio_Fijo= new DataGridViewTextBoxColumn();
            dgvId_Servicio_Fijo.DataPropertyName = "Id_Servicio_Fijo";
            dgvId_Servicio_Fijo.HeaderText = "Id_Servicio_Fijo";
            dgv.Columns.Add(dgvId_Servicio_Fijo);
            dgvId_Servicio_Fijo.Width = 45;
		
    		DataGridViewTextBoxColumn dgvPrecio_Servicio_Fijo= new DataGridViewTextBoxColumn();
            dgvPrecio_Servicio_Fijo.DataPropertyName = "Precio_Servicio_Fijo";
            dgvPrecio_Servicio_Fijo.HeaderText = "Precio_Servicio_Fijo";
            dgv.Columns.Add(dgvPrecio_Servicio_Fijo);
            dgvPrecio_Servicio_Fijo.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Servicio_Calculado= new DataGridViewTextBoxColumn();
            dgvId_Servicio_Calculado.DataPropertyName = "Id_Servicio_Calculado";
            dgvId_Servicio_Calculado.HeaderText = "Id_Servicio_Calculado";
            dgv.Columns.Add(dgvId_Servicio_Calculado);
            dgvId_Servicio_Calculado.Width = 45;
		
    		DataGridViewTextBoxColumn dgvPorcentaje_Servicio_Calculado= new DataGridViewTextBoxColumn();
            dgvPorcentaje_Servicio_Calculado.DataPropertyName = "Porcentaje_Servicio_Calculado";
            dgvPorcentaje_Servicio_Calculado.HeaderText = "Porcentaje_Servicio_Calculado";
            dgv.Columns.Add(dgvPorcentaje_Servicio_Calculado);
            dgvPorcentaje_Servicio_Calculado.Width = 45;
		
    		DataGridViewTextBoxColumn dgvTipo_Calculo_Servicio_Calculado= new DataGridViewTextBoxColumn();
            dgvTipo_Calculo_Servicio_Calculado.DataPropertyName = "Tipo_Calculo_Servicio_Calculado";
            dgvTipo_Calculo_Servicio_Calculado.HeaderText = "Tipo_Calculo_Servicio_Calculado";
            dgv.Columns.Add(dgvTipo_Calculo_Servicio_Calculado);
            dgvTipo_Calculo_Servicio_Calculado.Width = 45;
		
    		DataGridViewTextBoxColumn dgvModo_Rendicion_Terceros= new DataGridViewTextBoxColumn();
            dgvModo_Rendicion_Terceros.DataPropertyName = "Modo_Rendicion_Terceros";
            dgvModo_Rendicion_Terceros.HeaderText = "Modo_Rendicion_Terceros";
            dgv.Columns.Add(dgvModo_Rendicion_Terceros);
            dgvModo_Rendicion_Terceros.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Servicio_Calculado_B= new DataGridViewTextBoxColumn();
            dgvId_Servicio_Calculado_B.DataPropertyName = "Id_Servicio_Calculado_B";
            dgvId_Servicio_Calculado_B.HeaderText = "Id_Servicio_Calculado_B";
            dgv.Columns.Add(dgvId_Servicio_Calculado_B);
            dgvId_Servicio_Calculado_B.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Servicio_Fijo_B= new DataGridViewTextBoxColumn();
            dgvId_Servicio_Fijo_B.DataPropertyName = "Id_Servicio_Fijo_B";
            dgvId_Servicio_Fijo_B.HeaderText = "Id_Servicio_Fijo_B";
            dgv.Columns.Add(dgvId_Servicio_Fijo_B);
            dgvId_Servicio_Fijo_B.Width = 45;
		
    		DataGridViewTextBoxColumn dgvPrecio_Servicio_Fijo_B= new DataGridViewTextBoxColumn();
            dgvPrecio_Servicio_Fijo_B.DataPropertyName = "Precio_Servicio_Fijo_B";
            dgvPrecio_Servicio_Fijo_B.HeaderText = "Precio_Servicio_Fijo_B";
            dgv.Columns.Add(dgvPrecio_Servicio_Fijo_B);
            dgvPrecio_Servicio_Fijo_B.Width = 45;
		
    		DataGridViewTextBoxColumn dgvId_Moneda_Precio_Minimo= new DataGridViewTextBoxColumn();
            dgvId_Moneda_Precio_Minimo.DataPropertyName = "Id_Moneda_Precio_Minimo";
            dgvId_Moneda_Precio_Minimo.HeaderText = "Id_Moneda_Precio_Minimo";
            dgv.Columns.Add(dgvId_Moneda_Precio_Minimo);
            dgvId_Moneda_Precio_Minimo.Width = 45;
		
            // Cell values are written by column position, so the order below must match the order
            // the columns were added above.
            int i = 0;
            // A null list leaves the grid with its columns and no rows, and no exception is
            // thrown.
            if (_listAgentes != null)
            {
                foreach (var o in _listAgentes)
                {
                    // Each new row lands at index i, because the user cannot add rows and the loop
                    // adds exactly one row per list item.
                    dgv.Rows.Add();
                    // The Tag keeps the record's Generadorid, and getTagFromSelectedRow reads it
                    // back without depending on which column is visible or sorted.
                    dgv.Rows[i].Tag = o.Generadorid;
                    
                    // j restarts at 0 for every row, and each j++ moves to the next column in the
                    // order the columns were added.
                    int j = 0;

                    dgv[j++, i].Value = o.Generadorid;
                    dgv[j++, i].Value = o.Creadopor;
                    dgv[j++, i].Value = o.Creadoel;
                    dgv[j++, i].Value = o.Modificadopor;
                    dgv[j++, i].Value = o.Modificadoel;
                    dgv[j++, i].Value = o.Codigo;
                    dgv[j++, i].Value = o.Nombre;
                    dgv[j++, i].Value = o.Tipo;
                    dgv[j++, i].Value = o.Direccion;
                    dgv[j++, i].Value = o.Ciudad;
                    dgv[j++, i].Value = o.Id_Provincia;
                    dgv[j++, i].Value = o.Codigo_Postal;
                    dgv[j++, i].Value = o.Id_Pais;
                    dgv[j++, i].Value = o.Telefonos;
                    dgv[j++, i].Value = o.Faxes;
                    dgv[j++, i].Value = o.Celulares;
                    dgv[j++, i].Value = o.Mails;
                    dgv[j++, i].Value = o.WebPage;
                    dgv[j++, i].Value = o.Otros_Datos;
                    dgv[j++, i].Value = o.Id_Documento;
                    dgv[j++, i].Value = o.Documento_Numero;
                    dgv[j++, i].Value = o.Id_CondIVA;
                    dgv[j++, i].Value = o.Id_Cond_Vta;
                    dgv[j++, i].Value = o.Id_Cond_Comercial;
                    dgv[j++, i].Value = o.Cod_Centro_TE_SRA;
                    dgv[j++, i].Value = o.Cod_IETS;
                    dgv[j++, i].Value = o.Cod_Centro_TE_SENASA;
                    dgv[j++, i].Value = o.Cod_Banco_Semen_SRA;
                    dgv[j++, i].Value = o.Cod_Banco_Semen_SENASA;
                    dgv[j++, i].Value = o.Cod_Centro_IA;
                    dgv[j++, i].Value = o.Cod_CABIA;
                    dgv[j++, i].Value = o.IB_Situacion;
                    dgv[j++, i].Value = o.Jurisdiccion;
                    dgv[j++, i].Value = o.InsRg830;
                    dgv[j++, i].Value = o.Id_Regimen_IG;
                    dgv[j++, i].Value = o.Id_Servicio_Fijo;
                    dgv[j++, i].Value = o.Precio_Servicio_Fijo;
                    dgv[j++, i].Value = o.Id_Servicio_Calculado;
                    dgv[j++, i].Value = o.Porcentaje_Servicio_Calculado;
                    dgv[j++, i].Value = o.Tipo_Calculo_Servicio_Calculado;
                    dgv[j++, i].Value = o.Modo_Rendicion_Terceros;
                    // This column is headed Id_Servicio_Calculado_B but receives
                    // Id_Servicio_Calculado.
                    dgv[j++, i].Value = o.Id_Servicio_Calculado;
                    dgv[j++, i].Value = o.Id_Servicio_Fijo_B;
                    dgv[j++, i].Value = o.Precio_Servicio_Fijo_B;
                    dgv[j++, i].Value = o.Id_Moneda_Precio_Minimo;
                    // i counts the rows written so far, so the next dgv.Rows.Add() row lines up
                    // with dgv[.., i].
                    i++;
                }
            }
        }

        /// <summary>
        /// obtengo tag apuntado desde indice
        /// </summary>
        /// <returns></returns>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            // Returns -1 when the grid is empty; the row Tag holds Generadorid as set in
            // llenarGrilla.
            if (dgv.RowCount > 0)
            {
                // Returns the record id stored on the current row rather than the row position.
                int tag;
                // Assumes a current cell exists whenever there are rows; CurrentCell can be null,
                // which would throw here.
                DataGridViewCell c = dgv.CurrentCell;
                // Convert.ToInt32 of a null Tag returns 0, so a row added without a Tag yields 0
                // rather than -1. A non-numeric Tag throws.
                tag = Convert.ToInt32(dgv.Rows[c.RowIndex].Tag);
                return tag;
            }
            else
            {
                // -1 is the value a caller sees for an empty grid, so it must not be a valid
                // Generadorid.
                return -1;
            }
        }

        // Return a user's return click value to the parent.
        public void setRet(int ret)
        {
            // Stores a value that the parent can read back through getRet once this form closes.
            // Nothing in this class calls it.
            _value = ret;
        }

        /// <summary>
        /// Returns -1 unless setRet was called.
        /// </summary>
        public int getRet()
        {
            return _value;
        }

        // indice de seleccion
        public void setIndex(int value)
        {
            // Sets the value that getID returns. It does not change _id, the id used for database
            // access.
            _index = value;
        }

        /// <summary>
        /// data entre formularios
        /// </summary>
        /// <param name="f"></param>
        /// <param name="modo"></param>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            // Must be called before the form is shown, because the Load handler reads _modo and
            // every CRUD method uses _id. A null f throws on f.getID().
            _formParent = f;
            _modo = modo;
            // The id is read once here. A later change to the parent's selection does not reach
            // this form.
            _id = f.getID();
        }

        // la operacion fue cancelada por el formulario de la camada superior
        public bool getCancel()
        {
            // Reads this form's own flag, which only setCancel changes.
            return _cancel;
        }

        /// <summary>
        /// Writes the flag that getCancel returns. This form calls setCancel only on its parent,
        /// not on itself.
        /// </summary>
        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }

        // retorno indice de seleccion 
        public int getID()
        {
            // Returns _index from setIndex, not the record key _id that this form loads and saves.
            return _index;
        }

        // retorno indice de seleccion 2
        public int getID2()
        {
            // Returns _index2, which stays -1 here.
            return _index2;
        }
        #endregion

        #region Metodos ToolBar/Menu
        /// <summary>
        /// Flag test on the eToolBar bitmask: true only when every bit of value is set in _toolbar.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            // For example, when value is Insert|Delete and _toolbar holds only Insert, the AND
            // keeps just Insert, which differs from value, so the result is false.
            return (_toolbar & value) == value;
        }

        /// <summary>
        /// Items[name] returns null for a name the strip does not hold, and removing null changes
        /// nothing, so buttons this form lacks can be listed safely.
        /// </summary>
        private void RemoveItemToolBar(String nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Each flag is mapped to a button name; only strBtnInsert, strBtnDelete, strBtnUpdate and
        /// strBtnSalir exist on this form.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            // This form has no strBtnOpen, so this removal finds no item and changes nothing.
            if (isToolBar(_toolbar, eToolBar.ToolBarOpen))
                RemoveItemToolBar("strBtnOpen");

            if (isToolBar(_toolbar, eToolBar.ToolBarInsert))
                RemoveItemToolBar("strBtnInsert");

            if (isToolBar(_toolbar, eToolBar.ToolBarDelete))
                RemoveItemToolBar("strBtnDelete");

            if (isToolBar(_toolbar, eToolBar.ToolBarUpdate))
                RemoveItemToolBar("strBtnUpdate");

            if (isToolBar(_toolbar, eToolBar.ToolBarSave))
                RemoveItemToolBar("strBtnSave");

            if (isToolBar(_toolbar, eToolBar.ToolBarSaveAs))
                RemoveItemToolBar("");

            if (isToolBar(_toolbar, eToolBar.ToolBarSearch))
                RemoveItemToolBar("strBtnSearch");

            if (isToolBar(_toolbar, eToolBar.ToolBarPrint))
                RemoveItemToolBar("strBtnPrint");

            // strBtnSalir is removed only when ToolBarClose is in the mask, and none of the masks
            // built in enableToolbar include it.
            if (isToolBar(_toolbar, eToolBar.ToolBarClose))
                RemoveItemToolBar("strBtnSalir");

            if (isToolBar(_toolbar, eToolBar.ToolBarSelect))
                RemoveItemToolBar("strBtnSelect");

            if (isToolBar(_toolbar, eToolBar.ToolBarEmailGo))
                RemoveItemToolBar("strBtnEmailGo");

            if (isToolBar(_toolbar, eToolBar.ToolBarDeleteEvent))
                RemoveItemToolBar("strBtnEditSchedule");

            if (isToolBar(_toolbar, eToolBar.ToolBarNewEvent))
                RemoveItemToolBar("strBtnDeleteSchedule");

            if (isToolBar(_toolbar, eToolBar.ToolBarOpenEvent))
                RemoveItemToolBar("strBtnAddSchedule");
        }

        /// <summary>
        /// desabilita toolbars segun modo de este formulario
        /// </summary>
        /// <param name="toolStripBar">ToolStrip id=toolStripMenu</param>
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            // Removes every button not needed for the mode; Close is never in these masks, so
            // Salir always stays. No other mode removes anything.
            switch (_modo)
            {
                // Select mode removes the insert button, leaving only update and exit on the
                // strip.
                case CRUD.Select:
                    {
                        // This mask includes Insert, Delete and Update, so strBtnSalir is the only
                        // one of the four buttons left after it.
                        RemoveItemToolBar(eToolBar.ToolBarOpen |
                                              eToolBar.ToolBarInsert |
                                              eToolBar.ToolBarDelete |
                                              eToolBar.ToolBarUpdate |
                                              eToolBar.ToolBarSave |
                                              eToolBar.ToolBarSaveAs |
                                              eToolBar.ToolBarSearch |
                                              eToolBar.ToolBarPrint |
                                              eToolBar.ToolBarEmailGo |
                                              eToolBar.ToolBarDeleteEvent |
                                              eToolBar.ToolBarNewEvent |
                                              eToolBar.ToolBarOpenEvent);
                        break;
                    }
                case CRUD.Insert:
                    {
                        // Insert is left out of this mask, so strBtnInsert and strBtnSalir remain.
                        RemoveItemToolBar(eToolBar.ToolBarOpen |
                                              eToolBar.ToolBarDelete |
                                              eToolBar.ToolBarUpdate |
                                              eToolBar.ToolBarSave |
                                              eToolBar.ToolBarSaveAs |
                                              eToolBar.ToolBarSearch |
                                              eToolBar.ToolBarPrint |
                                              eToolBar.ToolBarSelect |
                                              eToolBar.ToolBarEmailGo |
                                              eToolBar.ToolBarDeleteEvent |
                                              eToolBar.ToolBarNewEvent |
                                              eToolBar.ToolBarOpenEvent);
                        break;
                    }
                case CRUD.Update:
                    {
                        // Update is left out, so strBtnUpdate and strBtnSalir remain.
                        RemoveItemToolBar(eToolBar.ToolBarOpen |
                                              eToolBar.ToolBarInsert |
                                              eToolBar.ToolBarDelete |
                                              eToolBar.ToolBarSave |
                                              eToolBar.ToolBarSaveAs |
                                              eToolBar.ToolBarSearch |
                                              eToolBar.ToolBarPrint |
                                              eToolBar.ToolBarSelect |
                                              eToolBar.ToolBarEmailGo |
                                              eToolBar.ToolBarDeleteEvent |
                                              eToolBar.ToolBarNewEvent |
                                              eToolBar.ToolBarOpenEvent);
                        break;
                    }
                case CRUD.Delete:
                    {
                        // Delete is left out, so strBtnDelete and strBtnSalir remain.
                        RemoveItemToolBar(eToolBar.ToolBarOpen |
                                              eToolBar.ToolBarInsert |
                                              eToolBar.ToolBarUpdate |
                                              eToolBar.ToolBarSave |
                                              eToolBar.ToolBarSaveAs |
                                              eToolBar.ToolBarSearch |
                                              eToolBar.ToolBarPrint |
                                              eToolBar.ToolBarSelect |
                                              eToolBar.ToolBarEmailGo |
                                              eToolBar.ToolBarDeleteEvent |
                                              eToolBar.ToolBarNewEvent |
                                              eToolBar.ToolBarOpenEvent);
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the shortcut hint and heading for the current mode. A mode outside the four cases
        /// keeps the "[ESC] Salir " hint and the heading set in InitializeComponent.
        /// </summary>
        private void setTitulo()
        {
            // Reset before appending, so a second call does not add a second shortcut. Insert
            // mode, for example, ends as "[ESC] Salir - [F11] Agregar y Salir".
            lblShort.Text = "[ESC] Salir ";
            switch (_modo)
            {
                case CRUD.Select:
                    {
                        lblShort.Text += "- [F11] Guardar Cambios y Salir";
                        lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                        break;
                    }
                case CRUD.Insert:
                    {
                        lblShort.Text += "- [F11] Agregar y Salir";
                        lblTitulo.Text = "Agregando Nueva Tarea.";
                        break;
                    }
                case CRUD.Update:
                    {
                        lblShort.Text += "- [F11] Guardar Cambios y Salir";
                        lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                        break;
                    }
                case CRUD.Delete:
                    {
                        lblShort.Text += "- [DEL] Borrar y Salir";
                        lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                        break;
                    }
            }
        }
        #endregion

        #region Metodos del Formulario
        /// <summary>
        /// dependiendo del modo de apertura habilita elementos
        /// </summary>
        private void frmTiposDocumentosdeIdentidad_Load(object sender, EventArgs e)
        {
            // Runs before the toolbar and the record are loaded, so any combo filled here is ready
            // before frmLoad writes to the controls.
            LoadCombos();

            // solo habilito lo necesario
            enableToolbar(toolStripMenu);
            // Must follow frmLoad-independent setup only; it reads _modo as set by the parent.
            setTitulo();
            
            // ocultos por defecto
            btnInsert.Visible = false;
            // All three are hidden first, so exactly one becomes visible below even if the
            // designer setting changes.
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            // Select, Update and Delete load the record; Insert starts with empty controls.
            switch (_modo)
            {
                // Select falls through into Insert and Update, so it shows btnUpdate and loads the
                // record the same way Update does.
                case CRUD.Select:
                case CRUD.Insert:
                case CRUD.Update:
                    // cargo datos a controles del formulario si es Update
                    if (_modo == CRUD.Insert)
                        btnInsert.Visible = true;
                    else
                    {
                        btnUpdate.Visible = true;
                        // frmLoad runs after btnUpdate is shown. When no record exists the mode
                        // becomes Insert, but btnUpdate stays visible, and clicking it then runs
                        // frmUpdate on a null record, which returns -1.
                        frmLoad();
                    }
                    break;

                case CRUD.Delete:
                    {
                        // cargo datos a controles del formulario si es Delete
                        btnDelete.Visible = true;
                        // Loads the record so the user sees what will be deleted. The delete
                        // itself still uses _id.
                        frmLoad();
                        break;
                    }
            }
        }

        /// <summary>
        /// Closes only when frmInsert reports a result &gt;= 0. On failure the message has already
        /// been shown and the form stays open.
        /// </summary>
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            if (frmInsert() >= 0)
                Close();
        }

        /// <summary>
        /// Closes whether or not the delete succeeded, because frmDelete returns no result.
        /// </summary>
        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }

        /// <summary>
        /// Not wired to any button in InitializeComponent; strBtnUpdate_Click is the toolbar update
        /// path.
        /// </summary>
        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }
        #endregion

        /// <summary>
        /// options
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Same success test as strBtnInsert_Click, so both insert buttons behave the same.
            if (frmInsert() >= 0)
                Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Reloads from the database and discards unsaved edits in the controls. A missing
            // record switches the mode to Insert, as it does on first load.
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Closes only on a result >= 0. A null record or a bad value leaves the form open.
            if (frmUpdate() >= 0)
                Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Like the toolbar delete, this closes even after a failed delete.
            frmDelete();
            Close();
        }

        /// <summary>
        /// Closes only when a parent was set; a form opened without setFormParent ignores Escape
        /// and the Salir button.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null)
            {
                // Cancel is set before Close so the parent reads true once this modal form
                // returns.
                _formParent.setCancel(true);
                // The parent's flag reads true after Escape or Salir, while the insert, update and
                // delete paths leave it false.
                Close();
            }
        }
        #endregion

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this handler sees keys before the focused
        /// control does; Delete in Delete mode acts even while a text box has focus.
        /// </summary>
        private void frmTiposDocumentosdeIdentidad_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Marked handled so that the focused control does not also act on Escape.
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Insert:
                    // Insert only acts in Insert mode; in other modes the key passes on to the
                    // focused control.
                    if (_modo == CRUD.Insert)
                    {
                        // When frmInsert fails, e.Handled stays false and the form stays open, so
                        // the key still reaches the focused control.
                        if (frmInsert() >= 0)
                        {
                            e.Handled = true;
                            // Dereferences _formParent directly, so this path throws when
                            // setFormParent was never called.
                            _formParent.setCancel(false);
                            Close();
                        }
                    }
                    break;
                case Keys.Delete:
                    // Outside Delete mode the key is not handled, so it still deletes text in the
                    // focused text box.
                    if (_modo == CRUD.Delete)
                    {
                        // Closes after the delete whatever its outcome, like the Delete button.
                        frmDelete();
                        e.Handled = true;
                        Close();
                    }
                    break;
                case Keys.F11:
                    // frmEnter dereferences _formParent after a successful operation, so F11 needs
                    // setFormParent to have been called first.
                    this.frmEnter();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Goes through frmClose, so Salir does nothing when no parent was set.
        /// </summary>
        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// Unlike the other toolbar actions this one keeps the form open after saving.
        /// </summary>
        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            // The result is ignored. A failure shows its message from inside frmUpdate, and the
            // form stays open either way.
            frmUpdate();
        }
        /// <summary>
        /// F11 entry point: each mode runs its own operation and closes only when it reports
        /// success (&gt;= 0); on failure the form stays open so the user can correct the input.
        /// </summary>
        public void frmEnter()
        {
            // A mode outside the four cases does nothing, so F11 is then only marked handled.
            switch (_modo)
            {
                // Uses the same >= 0 success test as the Insert key. frmInsert has already cleared
                // the parent's flag in its finally block, so the call below sets the same false
                // again.
                case CRUD.Insert:
                    if (frmInsert() >= 0)
                    {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;
                case CRUD.Update:
                    if (frmUpdate() >= 0)
                    {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;
                // Delete has no result code, so the form closes even if the delete failed;
                // the parent's cancel flag stays as frmDelete left it.
                case CRUD.Delete:
                    frmDelete();
                    Close();
                    break;
                // Select mode also updates here, so F11 in Select saves the controls' current
                // values to the selected record.
                case CRUD.Select:
                    // frmUpdate returns -1 when frmLoad found no record. In that case frmLoad has
                    // already switched the mode to Insert, so this case is reached only with a
                    // loaded record.
                    if (frmUpdate() >= 0)
                    {
                        // Close runs before the parent is told, the reverse of the Insert and
                        // Update cases.
                        Close();
                        _formParent.setCancel(false);
                    }
                    break;
            }
        }
    }
}
