/*
 * A Windows Forms dialog edits one Paises record through the ICRUD protocol. A parent form calls
 * setFormParent with itself and a mode; that fixes the mode and copies the parent's getID() into
 * _id, the key every data call uses. On Load the mode decides which toolbar items are removed, the
 * title texts and which hidden button, if any, is shown, and in modify or delete mode frmLoad
 * copies the stored record into the text boxes and date pickers. frmInsert, frmUpdate and
 * frmDelete read those controls back, call PaisesDA, and log and show any exception. The parent's
 * cancel flag carries the result back: those three methods and frmLoad set it false in finally,
 * while Escape and the exit button set it true through frmClose.
 */
using TalsaNia.Dao;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Privenex.Util;

using TalsaNia.Dao;
using Privenex.Util.Log;

using System.Windows.Forms;

namespace Privenex.AgentesRoles.Frm
{
    /// <summary>
    /// Implements ICRUD so a parent can pass in its mode and key, and can later read getCancel,
    /// getID and getRet from this form.
    /// </summary>
    public class frmPaises : System.Windows.Forms.Form, ICRUD
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the record between frmLoad and frmUpdate; frmLoad replaces it, and frmUpdate
        /// writes into it, so properties the update skips (empty Creadopor text) keep their loaded
        /// values. frmInsert declares a local of the same name and leaves this field alone.
        /// </summary>
        private TalsaNia.Dao.Paises _Paises = new Paises();
        private TextBox txtCreadopor;
        private Label lblCreadopor;
        private DateTimePicker dtpCreadoel;
        private Label lblCreadoel;
        private TextBox txtModificadopor;
        private Label lblModificadopor;
        private DateTimePicker dtpModificadoel;
        private Label lblModificadoel;
        private TextBox txtPais;
        private Label lblPais;
        /// <summary>
        /// Key of the record being edited, copied from the parent's getID() in setFormParent and 0
        /// until then; load, update and delete use it, and insert writes it into Generadorid.
        /// </summary>
        private int _id;
        /// <summary>
        /// This form's own flag, reached only through getCancel and setCancel; the closing logic
        /// below writes the parent's flag, not this one.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Returned by getID, so a form opened with this one as its parent receives -1 unless
        /// setIndex ran first.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Nothing in this class writes it after the initializer, so getID2 returns -1.
        /// </summary>
        private int _index2 = -1;
        /// <summary>
        /// Storage for setRet/getRet only, -1 until set; no other member of this class reads it.
        /// </summary>
        private int _value = -1;
        /// <summary>
        /// Null until setFormParent. The finally blocks and frmClose check for null; the success
        /// paths of frmUpdate, the Insert key and frmEnter call it directly, so they rely on
        /// setFormParent having run.
        /// </summary>
        private ICRUD _formParent = null;
        /// <summary>
        /// Starts as AGREGAR, is set by setFormParent and is switched back to AGREGAR by frmLoad
        /// when no record is found. Load, enableToolbar, setTitulo, the key handler and frmEnter
        /// all branch on it.
        /// </summary>
        private CRUD _modo = CRUD.AGREGAR;
        private Label lblShort;
        private Label lblTitulo;
        private ToolStrip toolStripMenu;
        private ToolStripButton strBtnInsert;
        private ToolStripButton strBtnDelete;
        private ToolStripButton strBtnSalir;
        private ErrorProvider errorProvider1;
        private ToolStripButton strBtnUpdate;
        private Button btnInsert;
        private Button btnLoad;
        private Button btnUpdate;
        private Button btnDelete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region CODIGO GENERADO
        /// <summary>
        /// The four plain buttons start hidden and share TabIndex 50; Load shows at most one of
        /// them. KeyPreview lets the form's KeyDown see keys before the focused control does, and
        /// the toolbar holds four items: insert, delete, update and exit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPaises));
            this.lblCreadopor = new System.Windows.Forms.Label();
            this.txtCreadopor = new System.Windows.Forms.TextBox();
            this.lblCreadoel = new System.Windows.Forms.Label();
            this.dtpCreadoel = new System.Windows.Forms.DateTimePicker();
            this.lblModificadopor = new System.Windows.Forms.Label();
            this.txtModificadopor = new System.Windows.Forms.TextBox();
            this.lblModificadoel = new System.Windows.Forms.Label();
            this.dtpModificadoel = new System.Windows.Forms.DateTimePicker();
            this.lblPais = new System.Windows.Forms.Label();
            this.txtPais = new System.Windows.Forms.TextBox();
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
            // lblPais
            // 
            this.lblPais.AutoSize = true;
            this.lblPais.Location = new System.Drawing.Point(30, 210);
            this.lblPais.Name = "lblPais";
            this.lblPais.Size = new System.Drawing.Size(27, 13);
            this.lblPais.TabIndex = 10;
            this.lblPais.Text = "Pais";
            // 
            // txtPais
            // 
            this.txtPais.Location = new System.Drawing.Point(170, 210);
            this.txtPais.MaxLength = 50;
            this.txtPais.Name = "txtPais";
            this.txtPais.Size = new System.Drawing.Size(150, 20);
            this.txtPais.TabIndex = 11;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(430, 90);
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
            this.btnLoad.Location = new System.Drawing.Point(430, 132);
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
            this.btnUpdate.Location = new System.Drawing.Point(430, 171);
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
            this.btnDelete.Location = new System.Drawing.Point(430, 219);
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
            this.lblShort.Location = new System.Drawing.Point(128, 251);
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
            this.toolStripMenu.Size = new System.Drawing.Size(402, 39);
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
            // frmPaises
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 273);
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
            this.Controls.Add(this.lblPais);
            this.Controls.Add(this.txtPais);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.lblTitulo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmPaises";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Paises";
            this.Load += new System.EventHandler(this.frmPaises_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPaises_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Builds the controls only. setFormParent must run before the form is shown, because Load
        /// reads _modo and _id.
        /// </summary>
        public frmPaises()
        {
            InitializeComponent();
        }

        //Metodos para la interface ICRUD
        public int frmUpdate()
        {
            // Returns 1 when PaisesUpDate was called and -1 on any exception. The callers close
            // the form only on a result of zero or more.
            try
            {
                // The field is null when frmLoad was not run, found nothing or threw. A fresh
                // object then carries only the properties set below.
                if (_Paises == null)
                {
                    _Paises = new Paises();
                }
            	_Paises.Generadorid = _id;							//clave primaria
				// Empty text skips the assignment and keeps the loaded value. Non-numeric text
				// makes Convert.ToDecimal throw FormatException; the catch returns -1 and nothing
				// is saved.
				if (txtCreadopor.Text != "") _Paises.Creadopor = Convert.ToDecimal(txtCreadopor.Text);
				// Parses the picker's displayed text with the current culture instead of reading
				// Value. Under the picker's default long format that text holds no time of day, so
				// the stored time is midnight.
				_Paises.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
				if (txtModificadopor.Text != "") _Paises.Modificadopor = Convert.ToDecimal(txtModificadopor.Text);
				_Paises.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
				_Paises.Pais = txtPais.Text;
                // Every conversion above runs first, so a parse error means PaisesUpDate is never
                // reached.
                PaisesDA.PaisesUpDate(_Paises);
                // Assumes setFormParent has run; the finally sets the same flag again behind a
                // null check.
                _formParent.setCancel(false);
                return 1;

            }
            catch (Exception e)
            {
				// The message box tells the user; returning -1 keeps the form open in callers that
				// test the result.
				MyLog.getLog().Error("frmPaises->frmUpdate() error:" + e.Message);
                MessageBox.Show(e.Message, "frmPaises->frmUpdate()");
                return -1;
            }
            finally
            {
                // Runs after success or failure, so the parent's flag is false after any update
                // attempt.
                if (_formParent != null) _formParent.setCancel(false);
            }
        }
        /// <summary>
        /// Returns whatever PaisesInsert returns, or -1 on an exception. Every caller treats a
        /// result of zero or more as success and closes the form.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                // A new object built only from the controls, so no values from an earlier load
                // leak into the insert; an empty Creadopor leaves the new object's default.
                Paises _Paises = new Paises();
				// _id is whatever the parent's getID() gave in setFormParent, even in AGREGAR
				// mode.
				_Paises.Generadorid = _id;									//clave primaria
				if (txtCreadopor.Text != "") _Paises.Creadopor = Convert.ToDecimal(txtCreadopor.Text);
				_Paises.Creadoel = Convert.ToDateTime(dtpCreadoel.Text);
				if (txtModificadopor.Text != "") _Paises.Modificadopor = Convert.ToDecimal(txtModificadopor.Text);
				_Paises.Modificadoel = Convert.ToDateTime(dtpModificadoel.Text);
				_Paises.Pais = txtPais.Text;
                // The result passes through unchanged. A negative value from PaisesInsert keeps
                // the form open, just as an exception does.
                return PaisesDA.PaisesInsert(_Paises);

               }
            catch (Exception e)
            {
				MyLog.getLog().Error("frmPaises->frmInsert() error:" + e.Message);
                MessageBox.Show(e.Message, "frmPaises->frmInsert");
                return -1;
            }
            finally
            {
                if (_formParent != null) _formParent.setCancel(false);
            }
        }
        /// <summary>
        /// Has no result, so every caller closes the form after it, whether the delete worked or
        /// not; errors only reach the message box.
        /// </summary>
        public void frmDelete()
        {
            try
            {
			// Deletes by the key the parent supplied; the control values play no part.
			PaisesDA.PaisesDeleteById(_id);
            }
            catch (Exception e)
            {
				MyLog.getLog().Error("frmPaises->frmDelete() error:" + e.Message);
                MessageBox.Show(e.Message, "frmPaises->frmDelete()");
            }
            finally
            {
                if (_formParent != null) _formParent.setCancel(false);
            }
        }
        /// <summary>
        /// Fills the controls from the stored record with key _id. Load calls it in MODIFICAR and
        /// ELIMINAR, and btnLoad calls it on demand.
        /// </summary>
        public void frmLoad()
        {
            try
            {
				// Cleared first, so if PaisesSelectById throws, the field stays null and a later
				// frmUpdate starts from a new object.
				_Paises = null;
                _Paises = PaisesDA.PaisesSelectById(_id);
                // When no record is found, the else switches the mode to AGREGAR. The buttons Load
                // already chose stay as they are, but F11 and the Insert key then take the insert
                // path.
                if (_Paises != null)
                {
	            _Paises.Generadorid = _id; //clave primaria
						// Numbers go out through ToString and come back through Convert.ToDecimal
						// in frmUpdate, both under the current culture, so the text keeps its form
						// both ways.
						txtCreadopor.Text = _Paises.Creadopor.ToString();
						// Setting Value throws ArgumentOutOfRangeException for a date outside the
						// picker's MinDate..MaxDate. The catch then reports it, and the controls
						// after this line keep their earlier contents.
						dtpCreadoel.Value = _Paises.Creadoel;
						txtModificadopor.Text = _Paises.Modificadopor.ToString();
						dtpModificadoel.Value = _Paises.Modificadoel;
						txtPais.Text = _Paises.Pais;

                }
                else
                    _modo = CRUD.AGREGAR;
            }
            catch (Exception e)
            {
				// Any control assigned before the exception keeps its new value.
				MyLog.getLog().Error("frmPaises->frmLoad() error:" + e.Message);
                MessageBox.Show(e.Message, "frmPaises->frmLoad()");
            }
            finally
            {
                // The parent's flag is reset even by a plain load, so opening in modify or delete
                // mode clears it during Load.
                if (_formParent != null) _formParent.setCancel(false);
            }
        }
        /// <summary>
        /// Has no body, so the call at the start of Load does nothing.
        /// </summary>
        void LoadCombos()
        {
        }
        /// <summary>
        /// Carga en la grilla las columnas y las filas de la lista recibida
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="_listPaises"></param>
        private void llenarGrilla(DataGridView dgv, List<TalsaNia.Dao.Agentes> _listPaises)
        {
            // Rows and columns are rebuilt from scratch on each call, so repeated calls do not
            // stack columns.
            dgv.Rows.Clear();                   //Limpiar las filas de la grilla
            dgv.Columns.Clear();				//Limpiar las columnas de la grilla


            //OJO! Propiedades del control
            dgv.AllowUserToAddRows = false;     // no permito que  el usuario me agregue filas a la grilla
            // The grid is not data-bound: cells are filled by index below, and DataPropertyName
            // supplies no values.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;  // no permito que se elimine lineas directamente de la grilla

			//COLUMNAS
			DataGridViewColumn columnID = new DataGridViewTextBoxColumn();
			// Columns are added in the same order the row loop writes cells. The cell index c
			// depends on that order, so a new column needs a matching assignment at the same
			// position.
			columnID.DataPropertyName = "Generadorid";
			columnID.HeaderText = "Generadorid";
			dgv.Columns.Add(columnID); 					//agregar columna Generadorid
			// Width is set after Add; every one of the 45 columns gets 45 pixels.
			columnID.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCreadopor = new DataGridViewTextBoxColumn();
			columnCreadopor.DataPropertyName = "Creadopor";
			columnCreadopor.HeaderText = "Creadopor";
			dgv.Columns.Add(columnCreadopor); 					//agregar columna
			columnCreadopor.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCreadoel = new DataGridViewTextBoxColumn();
			columnCreadoel.DataPropertyName = "Creadoel";
			columnCreadoel.HeaderText = "Creadoel";
			dgv.Columns.Add(columnCreadoel); 					//agregar columna
			columnCreadoel.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnModificadopor = new DataGridViewTextBoxColumn();
			columnModificadopor.DataPropertyName = "Modificadopor";
			columnModificadopor.HeaderText = "Modificadopor";
			dgv.Columns.Add(columnModificadopor); 					//agregar columna
			columnModificadopor.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnModificadoel = new DataGridViewTextBoxColumn();
			columnModificadoel.DataPropertyName = "Modificadoel";
			columnModificadoel.HeaderText = "Modificadoel";
			dgv.Columns.Add(columnModificadoel); 					//agregar columna
			columnModificadoel.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCodigo = new DataGridViewTextBoxColumn();
			columnCodigo.DataPropertyName = "Codigo";
			columnCodigo.HeaderText = "Codigo";
			dgv.Columns.Add(columnCodigo); 					//agregar columna
			columnCodigo.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnNombre = new DataGridViewTextBoxColumn();
			columnNombre.DataPropertyName = "Nombre";
			columnNombre.HeaderText = "Nombre";
			dgv.Columns.Add(columnNombre); 					//agregar columna
			columnNombre.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnTipo = new DataGridViewTextBoxColumn();
			columnTipo.DataPropertyName = "Tipo";
			columnTipo.HeaderText = "Tipo";
			dgv.Columns.Add(columnTipo); 					//agregar columna
			columnTipo.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnDireccion = new DataGridViewTextBoxColumn();
			columnDireccion.DataPropertyName = "Direccion";
			columnDireccion.HeaderText = "Direccion";
			dgv.Columns.Add(columnDireccion); 					//agregar columna
			columnDireccion.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCiudad = new DataGridViewTextBoxColumn();
			columnCiudad.DataPropertyName = "Ciudad";
			columnCiudad.HeaderText = "Ciudad";
			dgv.Columns.Add(columnCiudad); 					//agregar columna
			columnCiudad.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Provincia = new DataGridViewTextBoxColumn();
			columnId_Provincia.DataPropertyName = "Id_Provincia";
			columnId_Provincia.HeaderText = "Id_Provincia";
			dgv.Columns.Add(columnId_Provincia); 					//agregar columna
			columnId_Provincia.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCodigo_Postal = new DataGridViewTextBoxColumn();
			columnCodigo_Postal.DataPropertyName = "Codigo_Postal";
			columnCodigo_Postal.HeaderText = "Codigo_Postal";
			dgv.Columns.Add(columnCodigo_Postal); 					//agregar columna
			columnCodigo_Postal.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Pais = new DataGridViewTextBoxColumn();
			columnId_Pais.DataPropertyName = "Id_Pais";
			columnId_Pais.HeaderText = "Id_Pais";
			dgv.Columns.Add(columnId_Pais); 					//agregar columna
			columnId_Pais.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnTelefonos = new DataGridViewTextBoxColumn();
			columnTelefonos.DataPropertyName = "Telefonos";
			columnTelefonos.HeaderText = "Telefonos";
			dgv.Columns.Add(columnTelefonos); 					//agregar columna
			columnTelefonos.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnFaxes = new DataGridViewTextBoxColumn();
			columnFaxes.DataPropertyName = "Faxes";
			columnFaxes.HeaderText = "Faxes";
			dgv.Columns.Add(columnFaxes); 					//agregar columna
			columnFaxes.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCelulares = new DataGridViewTextBoxColumn();
			columnCelulares.DataPropertyName = "Celulares";
			columnCelulares.HeaderText = "Celulares";
			dgv.Columns.Add(columnCelulares); 					//agregar columna
			columnCelulares.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnMails = new DataGridViewTextBoxColumn();
			columnMails.DataPropertyName = "Mails";
			columnMails.HeaderText = "Mails";
			dgv.Columns.Add(columnMails); 					//agregar columna
			columnMails.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnWebPage = new DataGridViewTextBoxColumn();
			columnWebPage.DataPropertyName = "WebPage";
			columnWebPage.HeaderText = "WebPage";
			dgv.Columns.Add(columnWebPage); 					//agregar columna
			columnWebPage.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnOtros_Datos = new DataGridViewTextBoxColumn();
			columnOtros_Datos.DataPropertyName = "Otros_Datos";
			columnOtros_Datos.HeaderText = "Otros_Datos";
			dgv.Columns.Add(columnOtros_Datos); 					//agregar columna
			columnOtros_Datos.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Documento = new DataGridViewTextBoxColumn();
			columnId_Documento.DataPropertyName = "Id_Documento";
			columnId_Documento.HeaderText = "Id_Documento";
			dgv.Columns.Add(columnId_Documento); 					//agregar columna
			columnId_Documento.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnDocumento_Numero = new DataGridViewTextBoxColumn();
			columnDocumento_Numero.DataPropertyName = "Documento_Numero";
			columnDocumento_Numero.HeaderText = "Documento_Numero";
			dgv.Columns.Add(columnDocumento_Numero); 					//agregar columna
			columnDocumento_Numero.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_CondIVA = new DataGridViewTextBoxColumn();
			columnId_CondIVA.DataPropertyName = "Id_CondIVA";
			columnId_CondIVA.HeaderText = "Id_CondIVA";
			dgv.Columns.Add(columnId_CondIVA); 					//agregar columna
			columnId_CondIVA.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Cond_vta = new DataGridViewTextBoxColumn();
			columnId_Cond_vta.DataPropertyName = "Id_Cond_Vta";
			columnId_Cond_vta.HeaderText = "Id_Cond_Vta";
			dgv.Columns.Add(columnId_Cond_vta); 					//agregar columna
			columnId_Cond_vta.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Cond_comercial = new DataGridViewTextBoxColumn();
			columnId_Cond_comercial.DataPropertyName = "Id_Cond_Comercial";
			columnId_Cond_comercial.HeaderText = "Id_Cond_Comercial";
			dgv.Columns.Add(columnId_Cond_comercial); 					//agregar columna
			columnId_Cond_comercial.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCod_Centro_TE_SRA = new DataGridViewTextBoxColumn();
			columnCod_Centro_TE_SRA.DataPropertyName = "Cod_Centro_TE_SRA";
			columnCod_Centro_TE_SRA.HeaderText = "Cod_Centro_TE_SRA";
			dgv.Columns.Add(columnCod_Centro_TE_SRA); 					//agregar columna
			columnCod_Centro_TE_SRA.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCod_IETS = new DataGridViewTextBoxColumn();
			columnCod_IETS.DataPropertyName = "Cod_IETS";
			columnCod_IETS.HeaderText = "Cod_IETS";
			dgv.Columns.Add(columnCod_IETS); 					//agregar columna
			columnCod_IETS.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCod_Centro_TE_SENASA = new DataGridViewTextBoxColumn();
			columnCod_Centro_TE_SENASA.DataPropertyName = "Cod_Centro_TE_SENASA";
			columnCod_Centro_TE_SENASA.HeaderText = "Cod_Centro_TE_SENASA";
			dgv.Columns.Add(columnCod_Centro_TE_SENASA); 					//agregar columna
			columnCod_Centro_TE_SENASA.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCod_Banco_Semen_SRA = new DataGridViewTextBoxColumn();
			columnCod_Banco_Semen_SRA.DataPropertyName = "Cod_Banco_Semen_SRA";
			columnCod_Banco_Semen_SRA.HeaderText = "Cod_Banco_Semen_SRA";
			dgv.Columns.Add(columnCod_Banco_Semen_SRA); 					//agregar columna
			columnCod_Banco_Semen_SRA.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCod_Banco_Semen_SENASA = new DataGridViewTextBoxColumn();
			columnCod_Banco_Semen_SENASA.DataPropertyName = "Cod_Banco_Semen_SENASA";
			columnCod_Banco_Semen_SENASA.HeaderText = "Cod_Banco_Semen_SENASA";
			dgv.Columns.Add(columnCod_Banco_Semen_SENASA); 					//agregar columna
			columnCod_Banco_Semen_SENASA.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCod_Centro_IA = new DataGridViewTextBoxColumn();
			columnCod_Centro_IA.DataPropertyName = "Cod_Centro_IA";
			columnCod_Centro_IA.HeaderText = "Cod_Centro_IA";
			dgv.Columns.Add(columnCod_Centro_IA); 					//agregar columna
			columnCod_Centro_IA.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnCod_CABIA = new DataGridViewTextBoxColumn();
			columnCod_CABIA.DataPropertyName = "Cod_CABIA";
			columnCod_CABIA.HeaderText = "Cod_CABIA";
			dgv.Columns.Add(columnCod_CABIA); 					//agregar columna
			columnCod_CABIA.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnIB_Situacion = new DataGridViewTextBoxColumn();
			columnIB_Situacion.DataPropertyName = "IB_Situacion";
			columnIB_Situacion.HeaderText = "IB_Situacion";
			dgv.Columns.Add(columnIB_Situacion); 					//agregar columna
			columnIB_Situacion.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnJurisdiccion = new DataGridViewTextBoxColumn();
			columnJurisdiccion.DataPropertyName = "Jurisdiccion";
			columnJurisdiccion.HeaderText = "Jurisdiccion";
			dgv.Columns.Add(columnJurisdiccion); 					//agregar columna
			columnJurisdiccion.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnInsRg830 = new DataGridViewTextBoxColumn();
			columnInsRg830.DataPropertyName = "InsRg830";
			columnInsRg830.HeaderText = "InsRg830";
			dgv.Columns.Add(columnInsRg830); 					//agregar columna
			columnInsRg830.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Regimen_IG = new DataGridViewTextBoxColumn();
			columnId_Regimen_IG.DataPropertyName = "Id_Regimen_IG";
			columnId_Regimen_IG.HeaderText = "Id_Regimen_IG";
			dgv.Columns.Add(columnId_Regimen_IG); 					//agregar columna
			columnId_Regimen_IG.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Servicio_Fijo = new DataGridViewTextBoxColumn();
			columnId_Servicio_Fijo.DataPropertyName = "Id_Servicio_Fijo";
			columnId_Servicio_Fijo.HeaderText = "Id_Servicio_Fijo";
			dgv.Columns.Add(columnId_Servicio_Fijo); 					//agregar columna
			columnId_Servicio_Fijo.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnPrecio_Servicio_Fijo = new DataGridViewTextBoxColumn();
			columnPrecio_Servicio_Fijo.DataPropertyName = "Precio_Servicio_Fijo";
			columnPrecio_Servicio_Fijo.HeaderText = "Precio_Servicio_Fijo";
			dgv.Columns.Add(columnPrecio_Servicio_Fijo); 					//agregar columna
			columnPrecio_Servicio_Fijo.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Servicio_Calculado = new DataGridViewTextBoxColumn();
			columnId_Servicio_Calculado.DataPropertyName = "Id_Servicio_Calculado";
			columnId_Servicio_Calculado.HeaderText = "Id_Servicio_Calculado";
			dgv.Columns.Add(columnId_Servicio_Calculado); 					//agregar columna
			columnId_Servicio_Calculado.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnPorcentaje_Servicio_Calculado = new DataGridViewTextBoxColumn();
			columnPorcentaje_Servicio_Calculado.DataPropertyName = "Porcentaje_Servicio_Calculado";
			columnPorcentaje_Servicio_Calculado.HeaderText = "Porcentaje_Servicio_Calculado";
			dgv.Columns.Add(columnPorcentaje_Servicio_Calculado); 					//agregar columna
			columnPorcentaje_Servicio_Calculado.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnTipo_Calculo_Servicio_Calculado = new DataGridViewTextBoxColumn();
			columnTipo_Calculo_Servicio_Calculado.DataPropertyName = "Tipo_Calculo_Servicio_Calculado";
			columnTipo_Calculo_Servicio_Calculado.HeaderText = "Tipo_Calculo_Servicio_Calculado";
			dgv.Columns.Add(columnTipo_Calculo_Servicio_Calculado); 					//agregar columna
			columnTipo_Calculo_Servicio_Calculado.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnModo_Rendicion_Terceros = new DataGridViewTextBoxColumn();
			columnModo_Rendicion_Terceros.DataPropertyName = "Modo_Rendicion_Terceros";
			columnModo_Rendicion_Terceros.HeaderText = "Modo_Rendicion_Terceros";
			dgv.Columns.Add(columnModo_Rendicion_Terceros); 					//agregar columna
			columnModo_Rendicion_Terceros.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Servicio_Calculado_B = new DataGridViewTextBoxColumn();
			columnId_Servicio_Calculado_B.DataPropertyName = "Id_Servicio_Calculado_B";
			columnId_Servicio_Calculado_B.HeaderText = "Id_Servicio_Calculado_B";
			dgv.Columns.Add(columnId_Servicio_Calculado_B); 					//agregar columna
			columnId_Servicio_Calculado_B.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Servicio_Fijo_B = new DataGridViewTextBoxColumn();
			columnId_Servicio_Fijo_B.DataPropertyName = "Id_Servicio_Fijo_B";
			columnId_Servicio_Fijo_B.HeaderText = "Id_Servicio_Fijo_B";
			dgv.Columns.Add(columnId_Servicio_Fijo_B); 					//agregar columna
			columnId_Servicio_Fijo_B.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnPrecio_Servicio_Fijo_B = new DataGridViewTextBoxColumn();
			columnPrecio_Servicio_Fijo_B.DataPropertyName = "Precio_Servicio_Fijo_B";
			columnPrecio_Servicio_Fijo_B.HeaderText = "Precio_Servicio_Fijo_B";
			dgv.Columns.Add(columnPrecio_Servicio_Fijo_B); 					//agregar columna
			columnPrecio_Servicio_Fijo_B.Width = 45;					//Ancho de la columna
			DataGridViewColumn columnId_Moneda_Precio_Minimo = new DataGridViewTextBoxColumn();
			columnId_Moneda_Precio_Minimo.DataPropertyName = "Id_Moneda_Precio_Minimo";
			columnId_Moneda_Precio_Minimo.HeaderText = "Id_Moneda_Precio_Minimo";
			dgv.Columns.Add(columnId_Moneda_Precio_Minimo); 					//agregar columna
			columnId_Moneda_Precio_Minimo.Width = 45;					//Ancho de la columna

            // Row index for the cell writes. Rows were just cleared and user-added rows are off,
            // so each Rows.Add lands at index i (0, 1, 2...).
            int i = 0;      //contador

            // A null list leaves the grid with its columns and no rows; the if guards only the
            // foreach.
            if (_listPaises != null)
            // Insertar origenes de la grilla
            foreach (TalsaNia.Dao.Agentes _Paises in _listPaises)
            {
                //agregamos una fila vacia a la grilla
                dgv.Rows.Add();
                // The key goes into the row Tag, which getTagFromSelectedRow reads back.
                dgv.Rows[i].Tag = _Paises.Generadorid;

                //asignacion de origen / propiedad para cada fila
                int c = 0;
        		// c moves one column per assignment. The 45 assignments match the 45 columns added
        		// above, so one assignment more than the columns would index past the last column.
        		dgv[c++, i].Value = _Paises.Generadorid;
			dgv[c++, i].Value = _Paises.Creadopor;
			dgv[c++, i].Value = _Paises.Creadoel;
			dgv[c++, i].Value = _Paises.Modificadopor;
			dgv[c++, i].Value = _Paises.Modificadoel;
			dgv[c++, i].Value = _Paises.Codigo;
			dgv[c++, i].Value = _Paises.Nombre;
			dgv[c++, i].Value = _Paises.Tipo;
			dgv[c++, i].Value = _Paises.Direccion;
			dgv[c++, i].Value = _Paises.Ciudad;
			dgv[c++, i].Value = _Paises.Id_Provincia;
			dgv[c++, i].Value = _Paises.Codigo_Postal;
			dgv[c++, i].Value = _Paises.Id_Pais;
			dgv[c++, i].Value = _Paises.Telefonos;
			dgv[c++, i].Value = _Paises.Faxes;
			dgv[c++, i].Value = _Paises.Celulares;
			dgv[c++, i].Value = _Paises.Mails;
			dgv[c++, i].Value = _Paises.WebPage;
			dgv[c++, i].Value = _Paises.Otros_Datos;
			dgv[c++, i].Value = _Paises.Id_Documento;
			dgv[c++, i].Value = _Paises.Documento_Numero;
			dgv[c++, i].Value = _Paises.Id_CondIVA;
			dgv[c++, i].Value = _Paises.Id_Cond_Vta;
			dgv[c++, i].Value = _Paises.Id_Cond_Comercial;
			dgv[c++, i].Value = _Paises.Cod_Centro_TE_SRA;
			dgv[c++, i].Value = _Paises.Cod_IETS;
			dgv[c++, i].Value = _Paises.Cod_Centro_TE_SENASA;
			dgv[c++, i].Value = _Paises.Cod_Banco_Semen_SRA;
			dgv[c++, i].Value = _Paises.Cod_Banco_Semen_SENASA;
			dgv[c++, i].Value = _Paises.Cod_Centro_IA;
			dgv[c++, i].Value = _Paises.Cod_CABIA;
			dgv[c++, i].Value = _Paises.IB_Situacion;
			dgv[c++, i].Value = _Paises.Jurisdiccion;
			dgv[c++, i].Value = _Paises.InsRg830;
			dgv[c++, i].Value = _Paises.Id_Regimen_IG;
			dgv[c++, i].Value = _Paises.Id_Servicio_Fijo;
			dgv[c++, i].Value = _Paises.Precio_Servicio_Fijo;
			dgv[c++, i].Value = _Paises.Id_Servicio_Calculado;
			dgv[c++, i].Value = _Paises.Porcentaje_Servicio_Calculado;
			dgv[c++, i].Value = _Paises.Tipo_Calculo_Servicio_Calculado;
			dgv[c++, i].Value = _Paises.Modo_Rendicion_Terceros;
			dgv[c++, i].Value = _Paises.Id_Servicio_Calculado;
			dgv[c++, i].Value = _Paises.Id_Servicio_Fijo_B;
			dgv[c++, i].Value = _Paises.Precio_Servicio_Fijo_B;
			dgv[c++, i].Value = _Paises.Id_Moneda_Precio_Minimo;
                // Moves to the next row index for the next item.
                i++;
            }
        }//llenarGrilla


        /// <summary>
        /// Obtiene el Id (Tag) de la linea seleccionada de la grilla, o -1 si la grilla esta vacia
        /// </summary>
        /// <param name="dgv">Grilla a la que se le quiere obtener el Id</param>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            // An empty grid returns -1. Otherwise it returns the Tag of the row holding the
            // current cell: a row tagged 17 gives 17, and a null Tag gives 0 through
            // Convert.ToInt32.
            if (dgv.RowCount > 0)
            {
                int _id;
                DataGridViewCell _celda = dgv.CurrentCell;
                _id = Convert.ToInt32(dgv.Rows[_celda.RowIndex].Tag);
                return _id;
            }
            else
                return -1;
        }

        //inicio metodos para ICRUD
        public void setRet(int ret)
        {
            // Stores a value for the parent to read back through getRet.
            _value = ret;
        }

        public int getRet()
        {
            return _value;
        }

        public void setIndex(int value)
        {
            _index = value;
        }

        /// <summary>
        /// The parent's getID() is read once, here, so the parent must have its ID ready before
        /// this call; later changes are not seen. The mode set here drives everything Load does.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }

        /// <summary>
        /// Returns this form's own flag, which nothing in this class changes apart from setCancel.
        /// </summary>
        public bool getCancel()
        {
            return _cancel;
        }

        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }

        /// <summary>
        /// Returns _index, set by setIndex, not the record key _id.
        /// </summary>
        public int getID()
        {
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }
        //fin metodos para ICRUD


        //metodos para la barra de botones estandar toolbar
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            // A flag test that is true only when every bit of value is set in _toolbar. If
            // _toolbar holds INSERT and DELETE, testing INSERT is true, but testing INSERT|SAVE is
            // false unless SAVE is set as well.
            return (_toolbar & value) == value;
        }
        private void RemoveItemToolBar(String nameItem)
        {
            // Looks the item up by its Name. This strip holds four named items: strBtnInsert,
            // strBtnDelete, strBtnUpdate and strBtnSalir.
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }
        /// <summary>
        /// Each flag set in the mask removes one item by name. The flags are checked one by one, so
        /// a mask with several bits removes several items.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            
            if (isToolBar(_toolbar, eToolBar.OPEN))
                RemoveItemToolBar("strBtnOpen");
            
            if (isToolBar(_toolbar, eToolBar.INSERT))
                RemoveItemToolBar("strBtnInsert");
            
            if (isToolBar(_toolbar, eToolBar.DELETE))
                RemoveItemToolBar("strBtnDelete");

            if (isToolBar(_toolbar, eToolBar.UPDATE))
                RemoveItemToolBar("strBtnUpdate");
            
            if (isToolBar(_toolbar, eToolBar.SAVE))
                RemoveItemToolBar("strBtnSave");
            
            if (isToolBar(_toolbar, eToolBar.PRINT2))
                RemoveItemToolBar("");
            
            if (isToolBar(_toolbar, eToolBar.SEARCH))
                RemoveItemToolBar("strBtnSearch");
           
            if (isToolBar(_toolbar, eToolBar.PRINT))
                RemoveItemToolBar("strBtnPrint");
           
            if (isToolBar(_toolbar, eToolBar.SALIR))
                RemoveItemToolBar("strBtnSalir");
            
            if (isToolBar(_toolbar, eToolBar.SELECTALL))
                RemoveItemToolBar("strBtnSelect");

            if (isToolBar(_toolbar, eToolBar.EMAIL))
                RemoveItemToolBar("strBtnEmailGo");

            if (isToolBar(_toolbar, eToolBar.EDITSCHEDULE))
                RemoveItemToolBar("strBtnEditSchedule");

            if (isToolBar(_toolbar, eToolBar.DELETESCHEDULE))
                RemoveItemToolBar("strBtnDeleteSchedule");

            if (isToolBar(_toolbar, eToolBar.ADDSCHEDULE))
                RemoveItemToolBar("strBtnAddSchedule");
        }
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            // Modes not listed leave the toolbar untouched.
            switch (_modo)
            {
                case CRUD.AGREGAR:
                    RemoveItemToolBar(eToolBar.TODO ^ eToolBar.INSERT ^ eToolBar.SAVE);
                    break;
                case CRUD.BUSCAR:
                    RemoveItemToolBar(eToolBar.TODO ^ eToolBar.SELECTALL ^ eToolBar.SAVE);
                    break;
                case CRUD.MODIFICAR:
                    RemoveItemToolBar(eToolBar.TODO ^ eToolBar.UPDATE ^ eToolBar.SAVE);
                    break;
                case CRUD.ELIMINAR:
                    RemoveItemToolBar(eToolBar.TODO ^ eToolBar.DELETE ^ eToolBar.SAVE);
                    break;
            }
        }

        #region METODOS DEL FORM

        private void setTitulo()
        {
            // Resets the shortcut label so the += below builds on a fixed prefix and replaces the
            // designer placeholder.
            lblShort.Text = "[ESC] Salir ";
            // BUSCAR and MODIFICAR get identical texts. Any other mode leaves only the prefix and
            // the designer's title.
            switch (_modo)
            {
                case CRUD.AGREGAR:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case CRUD.BUSCAR:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.MODIFICAR:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.ELIMINAR:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }

        private void frmPaises_Load(object sender, EventArgs e)
        {
            // The toolbar is trimmed and the titles are set first. All three action buttons are
            // then hidden again, and at most one is shown for the mode.
            LoadCombos();
            enableToolbar(toolStripMenu);
            setTitulo();

            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            // BUSCAR shows no button and loads nothing, so only the toolbar and keys act; F11
            // there runs an insert.
            switch (_modo)
            {
                case CRUD.AGREGAR:
                case CRUD.MODIFICAR:
                    if (_modo == CRUD.AGREGAR)
                    {
                        btnInsert.Visible = true;
                    }
                    else
                    {
                        btnUpdate.Visible = true;
                        // frmLoad runs only in MODIFICAR and ELIMINAR, so AGREGAR starts with
                        // empty text boxes and the pickers at their initial value.
                        frmLoad();
                    }
                    break;
                case CRUD.ELIMINAR:
                    btnDelete.Visible = true;
                    frmLoad();
                    break;
            }
        }
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            // The form closes only when the insert returned zero or more. Errors have already
            // been shown in a message box.
            if (frmInsert() >= 0)
                Close();
        }
        /// <summary>
        /// Closes even when the delete failed; the error was already shown.
        /// </summary>
        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }
        /// <summary>
        /// Updates and then closes whatever frmUpdate returned.
        /// </summary>
        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }
        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (frmInsert() >= 0)
                Close();
        }
        /// <summary>
        /// Reloads the stored record and overwrites any unsaved edits in the controls.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }
        /// <summary>
        /// Closes only when frmUpdate returns 1; on -1 the form stays open with the user's input.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (frmUpdate() >= 0)
                Close();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }

        /// <summary>
        /// Acts only when a parent is set, so without one Escape and the exit button leave the form
        /// open. The parent's flag is set true before closing, so the parent can tell an exit from
        /// an operation, whose finally leaves it false.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null)
            {
                _formParent.setCancel(true);
                Close();
            }
        }
        private void frmPaises_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is on, these keys are seen here before the focused text box or
            // picker gets them.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape is always consumed, whether or not frmClose closes the form.
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Insert:
                    // Acts only in AGREGAR and marks the key handled only on success, so a failed
                    // insert lets the key reach the focused control.
                    if (_modo == CRUD.AGREGAR)
                        if (frmInsert() >= 0)
                        {
                            e.Handled = true;
                            _formParent.setCancel(false);
                            Close();
                        }
                    break;
                // In delete mode the key deletes and then closes the form. frmDelete's finally
                // leaves the flag false, so the parent sees "not cancelled" after the delete.
                case Keys.Delete:
                    if (_modo == CRUD.ELIMINAR)
                    {
                        frmDelete();
                        e.Handled = true;
                        Close();
                    }
                    break;
                // F11 is always marked handled; frmEnter does the work according to the mode.
                case Keys.F11: //enter
                    frmEnter();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Same path as Escape: sets the parent's flag true and closes.
        /// </summary>
        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// Saves without closing; afterwards the parent's flag is false, from frmUpdate's finally.
        /// </summary>
        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        public void frmEnter()
        {
            // Reads the current mode, which frmLoad may have turned into AGREGAR when no record
            // was found.
            switch (_modo)
            {
                case CRUD.AGREGAR:
                    if (frmInsert() >= 0)
                    {
                        // frmInsert's finally has already set this flag false; this call repeats
                        // it without a null check.
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;
                case CRUD.MODIFICAR:
                    if (frmUpdate() >= 0)
                    {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;
                // As with the Delete key, the parent's flag ends up false after a delete, because
                // frmDelete's finally sets it last.
                case CRUD.ELIMINAR:
                    frmDelete();
                    Close();
                    break;
                // BUSCAR takes the insert path; the parent's flag is set after Close, which is
                // still before the handler returns.
                case CRUD.BUSCAR:
                    if (frmInsert() >= 0)
                    {
                        Close();
                        _formParent.setCancel(false);
                    }
                    break;
            }
        }

        #endregion METODOS DEL FORM

    }

}
