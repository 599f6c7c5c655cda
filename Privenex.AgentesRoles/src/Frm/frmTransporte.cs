/*
 * A modal dialog that inserts, updates or deletes one Transporte record with two fields, Cuit and
 * Nombre, working in whatever CRUD mode the caller passes to setFormParent. The caller must call
 * setFormParent before showing it, because the Load handler reads the stored mode and the id
 * copied from the parent's getID. On Load the form trims the toolbar and sets the labels for that
 * mode, then reads the record through TransporteDA and fills the text boxes. The action methods
 * write through TransporteDA and, when a parent is set, leave its cancel flag false; Escape and
 * Salir set that flag true, and the caller reads it after the dialog closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Privenex.Util.Crud;
using Privenex.Util.Gui;
using Privenex.Util.Log;
using TalsaNia.Dao;
namespace Privenex.AgentesRoles.Frm
{
	/// <summary>
    /// Summary description for frmTransporte.
	/// </summary>
	public class frmTransporte : System.Windows.Forms.Form, ICRUD
	{
		/// <summary>
		/// Record being edited. It starts as an empty object, so Insert mode has something to hold.
		/// Every other mode replaces it with the stored row. frmUpdate writes the text boxes into
		/// it, while frmInsert builds a separate object.
		/// </summary>
		private Transporte _Transporte = new Transporte();
        private bool _cancel=false;
        /// <summary>
        /// _index, _index2 and _value back the ICRUD getters. getID returns _index, and setRet and
        /// getRet read and write _value; nothing in this class assigns _index2, so getID2 returns
        /// -1.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;
        /// <summary>
        /// Key of the record this form works on, copied from the parent's getID in setFormParent.
        /// Load, frmLoad and frmDelete all use this value.
        /// </summary>
        private int _id;
        private ICRUD _formParent;
        /// <summary>
        /// Mode chosen by the caller. It selects the toolbar items, the title text, the load path
        /// on opening and the save path for Enter, F11 and the Insert and Delete keys.
        /// </summary>
        private CRUD _modo;
        private TextBox txtCuit;
        private Label lblCuit;
        private TextBox txtNombre;
        private Label lblNombre;
        private Label lblShort;
        private Label lblTitulo;
        private ToolStrip toolStripMenu;
        private ToolStripButton strBtnInsert;
        private ToolStripButton strBtnDelete;
        private ToolStripButton strBtnSalir;
        private ToolStripButton strBtnUpdate;
        private ToolStripButton strBtnSelect;
        private Button btnInsert;
        private Button btnLoad;
        private Button btnUpdate;
        private Button btnDelete;
        private ErrorProvider errorProvider1;
        
		public void setRet(int ret)
		{
			_value = ret;
		}

		public int getRet()
		{
			return _value;
		}

		public void setIndex(int value)
		{
			this._index = value;
		}

		/// <summary>
		/// Calls f.getID(), so f must not be null. Call this before ShowDialog, or Load runs with
		/// the default mode and an id of zero.
		/// </summary>
		public void setFormParent(ICRUD f, CRUD modo)
		{
			_formParent=f;
			_modo=modo;
			_id = f.getID();
		}

		public bool getCancel()
		{
			return _cancel;
		}

		public void setCancel(bool cancel)
		{
			_cancel=cancel;
		}

		public int getID()
		{
			return _index;
		}

		public int getID2()
		{
			return _index2;
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public frmTransporte()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }
        #region ToolBar
        /// <summary>
        /// True only when every bit of value is also set in _toolbar. For example, with _toolbar =
        /// Insert | Erase, testing Insert gives (Insert | Erase) &amp; Insert == Insert, so the
        /// result is true.
        /// </summary>
        bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return (_toolbar & value) == value;
        }

        /// <summary>
        /// Looks the item up by the Name set in InitializeComponent. The toolbar holds only
        /// strBtnInsert, strBtnDelete, strBtnUpdate, strBtnSelect and strBtnSalir, so the other
        /// names passed below match no item on this form.
        /// </summary>
        private void RemoveItemToolBar(string nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Tests each flag on its own, so one call can remove any mix of buttons named in the
        /// combined value.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            if (isToolBar(_toolbar,eToolBar.Open))
            {
                RemoveItemToolBar("strBtnOpen");
            }
            if (isToolBar(_toolbar, eToolBar.Insert))
            {
                RemoveItemToolBar("strBtnInsert");
            }
            if (isToolBar(_toolbar, eToolBar.Erase))
            {
                RemoveItemToolBar("strBtnDelete");
            }
            if (isToolBar(_toolbar, eToolBar.Update))
            {
                RemoveItemToolBar("strBtnUpdate");
            }
            if (isToolBar(_toolbar, eToolBar.Save))
            {
                RemoveItemToolBar("strBtnSave");
            }
            if (isToolBar(_toolbar, eToolBar.Reject))
            {
                RemoveItemToolBar(eToolBar.Reject.ToString());
            }
            if (isToolBar(_toolbar, eToolBar.Buscar))
            {
                RemoveItemToolBar("strBtnSearch");
            }
            if (isToolBar(_toolbar, eToolBar.Print))
            {
                RemoveItemToolBar("strBtnPrint");
            }
            if (isToolBar(_toolbar, eToolBar.Salir))
            {
                RemoveItemToolBar("strBtnSalir");
            }
            if (isToolBar(_toolbar, eToolBar.Select))
            {
                RemoveItemToolBar("strBtnSelect");
            }
            if (isToolBar(_toolbar, eToolBar.Email))
            {
                RemoveItemToolBar("strBtnEmailGo");
            }
            if (isToolBar(_toolbar, eToolBar.EditSchedule))
            {
                RemoveItemToolBar("strBtnEditSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.DeleteSchedule))
            {
                RemoveItemToolBar("strBtnDeleteSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.AddSchedule))
            {
                RemoveItemToolBar("strBtnAddSchedule");
            }
        }

        /// <summary>
        /// Keeps only the buttons for the current mode. Find keeps Select and Salir, Insert keeps
        /// Insert and Salir, Update keeps Update and Salir, and Delete keeps the delete button and
        /// Salir. Any other mode removes nothing.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            switch (_modo)
            {
                case CRUD.Find:
                    RemoveItemToolBar(eToolBar.Open | eToolBar.Insert 
                        | eToolBar.Erase | eToolBar.Update
                        | eToolBar.Save | eToolBar.Reject
                        | eToolBar.Buscar | eToolBar.Print
                        | eToolBar.Email | eToolBar.EditSchedule
                        | eToolBar.DeleteSchedule | eToolBar.AddSchedule);
                    break;
                case CRUD.Insert:
                    RemoveItemToolBar(eToolBar.Open
                        | eToolBar.Erase | eToolBar.Update
                        | eToolBar.Save | eToolBar.Select
                        | eToolBar.Reject | eToolBar.Buscar
                        | eToolBar.Print | eToolBar.Email
                        | eToolBar.EditSchedule | eToolBar.DeleteSchedule
                        | eToolBar.AddSchedule);
                    break;
                case CRUD.Update:
                    RemoveItemToolBar(eToolBar.Open | eToolBar.Insert 
                        | eToolBar.Erase | eToolBar.Save 
                        | eToolBar.Select | eToolBar.Reject
                        | eToolBar.Buscar | eToolBar.Print
                        | eToolBar.Email | eToolBar.EditSchedule
                        | eToolBar.DeleteSchedule | eToolBar.AddSchedule);
                    break;
                case CRUD.Delete:
                    RemoveItemToolBar(eToolBar.Open | eToolBar.Insert 
                        | eToolBar.Update | eToolBar.Save 
                        | eToolBar.Select | eToolBar.Reject
                        | eToolBar.Buscar | eToolBar.Print
                        | eToolBar.Email | eToolBar.EditSchedule
                        | eToolBar.DeleteSchedule | eToolBar.AddSchedule);
                    break;
             }
         }

        #endregion

        /// <summary>
        /// Resets lblShort to its prefix before appending to it, so calling this again does not
        /// pile up text. For example, Delete mode yields "[ESC] Salir - [DEL] Borrar y Salir".
        /// </summary>
        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir ";
            switch (_modo)
            {
                case CRUD.Find:
                    lblShort.Text +="- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.Insert:
                    lblShort.Text +="- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case CRUD.Update:
                    lblShort.Text +="- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.Delete:
                    lblShort.Text +="- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }

        private void frmTransporte_Load(object sender, System.EventArgs e)
        {
            //Cargamos los Combos
            LoadCombos();
            //le sacamos los items que no necesitamos
            enableToolbar(toolStripMenu);
            //seteamso el foco en el primer control
            DecorateGui.setFocus(Controls);

            //Agregamos el manejo de eventos a todos los controles del form
            DecorateGui.setEnterEventAllControl(Controls);            
            
            //Vistete de Bonito
            setTitulo();            
            // In Insert mode the empty object from the field initializer is kept, so the text
            // boxes start blank.
            if (_modo != CRUD.Insert)
            {
                _Transporte = TransporteDA.TransporteSelectById(_id);
            }
            // Botones de Pruebas se ocultan por defecto
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            //Carga el Formulario Segun el Item Elegido. (Cuidado este estado solo es dado por el frmList)
            switch (_modo)
            {
                // Find mode shows the frmLoadFrom message box first, then reloads the record by
                // _id the same way as Update and Delete.
                case CRUD.Find:
                    frmLoadFrom();
                    frmLoad();
                    break;
                case CRUD.Insert:
                    break;
                case CRUD.Update:
                    frmLoad();
                    break;
                case CRUD.Delete:
                    frmLoad();
                    break;
            }
        }

		/// <summary>
		/// Closes only when frmInsert returns zero or more. frmInsert returns -1 after an
		/// exception, so the dialog stays open and the user can retry.
		/// </summary>
		private void strBtnInsert_Click(object sender, System.EventArgs e)
		{
            if (frmInsert() >= 0)
                Close();
		}

        /// <summary>
        /// Closes even when the delete threw, since frmDelete only reports the error and returns
        /// nothing.
        /// </summary>
        private void strBtnDelete_Click(object sender, System.EventArgs e)
		{
            frmDelete();
            Close();
		}

		private void strBtnOpen_Click(object sender, System.EventArgs e)
		{
            frmUpdate();
            Close();
		}

		private void btnInsert_Click(object sender, System.EventArgs e)
		{
            frmInsert();
            Close();
		}

		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			frmLoad();
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
            frmUpdate();
            Close();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
            frmDelete();
            Close();
		}

        public void frmClose()
        {
            if (_formParent != null)
            {
                _formParent.setCancel(true);
                Close();
            }
        }

        /// <summary>
        /// Handles keys typed in any child control, because KeyPreview is set in
        /// InitializeComponent. Return saves in Update mode but does not close the dialog. The
        /// Insert key is marked handled only when the insert succeeds; otherwise it reaches the
        /// focused control.
        /// </summary>
        private void frmTransporte_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
			{
				case Keys.Escape:
                   e.Handled=true;
                   frmClose();
                    break;
                case Keys.Return:
                    e.Handled = true;
                    if (_modo == CRUD.Update)
                    {
                        this.frmUpdate();
                    }
                    break;
                case Keys.Insert:
                    if (_modo == CRUD.Insert)
                    {
                        if (this.frmInsert() >= 0)
						{
                            e.Handled = true;
                            // Dereferences _formParent without a check, unlike frmClose, so this
                            // path expects setFormParent to have been called.
                            _formParent.setCancel(false);
							Close();
						}
                    }
                    break;
                case Keys.Delete:
                    if (_modo == CRUD.Delete)
                    {
                        frmDelete();
                        e.Handled = true;
                        Close();
                    }
                    break;
                case Keys.F11:
                    this.frmEnter();
                    e.Handled = true;
                    break;
			}
        }

		private void strBtnSalir_Click(object sender, System.EventArgs e)
		{
            frmClose();
		}

        private void strBtnUpdate_Click(object sender, System.EventArgs e)
        {
            if (frmUpdate() >= 0)
                Close();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the main action for the current mode. In Insert and Update the dialog closes only
        /// on a result of zero or more. In Delete it always closes, leaving the parent's cancel
        /// flag as frmDelete set it.
        /// </summary>
        public void frmEnter()
        {
            switch (_modo)
            {
                case CRUD.Insert:
                    if (this.frmInsert() >= 0)
                    {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;
                case CRUD.Update:
                    if (this.frmUpdate() >= 0)
                    {
                        _formParent.setCancel(false);
                        Close();
                    }
                    break;
                case CRUD.Delete:
                    this.frmDelete();
                    Close();
                    break;
                case CRUD.Find:
                    // In Find mode this path also calls frmUpdate.
                    if (this.frmUpdate() >= 0)
                    {
                        // Close on a modal dialog ends ShowDialog only after this handler returns.
                        // The setCancel call below therefore still runs before the caller reads
                        // the flag.
                        Close();
                        _formParent.setCancel(false);
                    }
                    break;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. txtCuit accepts at most 11 characters and txtNombre at most 100. The
		/// four test buttons start hidden, and the form's Load and KeyDown handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lblCuit = new System.Windows.Forms.Label();
            this.txtCuit = new System.Windows.Forms.TextBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCuit
            // 
            this.lblCuit.AutoSize = true;
            this.lblCuit.Location = new System.Drawing.Point(30, 90);
            this.lblCuit.Name = "lblCuit";
            this.lblCuit.Size = new System.Drawing.Size(25, 13);
            this.lblCuit.TabIndex = 2;
            this.lblCuit.Text = "Cuit";
            // 
            // txtCuit
            // 
            this.txtCuit.Location = new System.Drawing.Point(170, 87);
            this.txtCuit.MaxLength = 11;
            this.txtCuit.Name = "txtCuit";
            this.txtCuit.Size = new System.Drawing.Size(150, 20);
            this.txtCuit.TabIndex = 3;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Location = new System.Drawing.Point(30, 120);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(44, 13);
            this.lblNombre.TabIndex = 4;
            this.lblNombre.Text = "Nombre";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(170, 120);
            this.txtNombre.MaxLength = 100;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(150, 20);
            this.txtNombre.TabIndex = 5;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(325, 44);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(54, 31);
            this.btnInsert.TabIndex = 50;
            this.btnInsert.Text = "Agregar";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Visible = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(326, 76);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(53, 31);
            this.btnLoad.TabIndex = 50;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(326, 111);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(53, 31);
            this.btnUpdate.TabIndex = 50;
            this.btnUpdate.Text = "Actualizar";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(325, 146);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(52, 31);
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
            this.lblShort.Location = new System.Drawing.Point(152, 164);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(168, 13);
            this.lblShort.TabIndex = 125;
            this.lblShort.Text = "[ESC] Salir  xxxxxxxxxxxxxxxxxxxxx";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(30, 53);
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
            this.toolStripMenu.Size = new System.Drawing.Size(398, 39);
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
            // strBtnSelect
            // 
            this.strBtnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnSelect.Image = global::Privenex.AgentesRoles.Properties.Resources.Select_32;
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
            this.strBtnSalir.Image = global::Privenex.AgentesRoles.Properties.Resources.Salir_32;
            this.strBtnSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSalir.Name = "strBtnSalir";
            this.strBtnSalir.Size = new System.Drawing.Size(36, 36);
            this.strBtnSalir.Text = "toolStripButton4";
            this.strBtnSalir.ToolTipText = "Salir";
            this.strBtnSalir.Click += new System.EventHandler(this.strBtnSalir_Click);
            // 
            // frmTransporte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 187);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblCuit);
            this.Controls.Add(this.txtCuit);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.lblTitulo);
            this.KeyPreview = true;
            this.Name = "frmTransporte";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transporte";
            this.Load += new System.EventHandler(this.frmTransporte_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTransporte_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Copies both text boxes into _Transporte and saves it with TransporteUpDate. If an
		/// earlier frmLoad left the field null, it creates a new object first. Returns 1 on
		/// success. On an exception it logs, shows the message and returns -1. The finally block
		/// clears the parent's cancel flag even after a failure.
		/// </summary>
		public int frmUpdate()
		{
			try
			{
                if (_Transporte == null)
                {
                    _Transporte = new TalsaNia.Dao.Transporte();
                }
                _Transporte.Cuit = txtCuit.Text;
                _Transporte.Nombre = txtNombre.Text;
	            TransporteDA.TransporteUpDate(_Transporte);
                _formParent.setCancel(false);
	            return 1;
			}
			catch(Exception exc)
			{
                MyLog.getLog().Error("frmTransporte->frmUpdate() error:" + exc.Message);
				MessageBox.Show(exc.Message, "frmTransporte->frmUpdate()");
				return -1;
			}
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
		}

		/// <summary>
		/// Saves a new object built only from the text boxes and returns whatever TransporteInsert
		/// returns. Callers treat zero or more as success. An exception gives -1 after the error is
		/// logged and shown.
		/// </summary>
		public int frmInsert()
		{
			try
			{
                TalsaNia.Dao.Transporte o = new TalsaNia.Dao.Transporte();
                o.Cuit = txtCuit.Text;
                o.Nombre = txtNombre.Text;
                return TransporteDA.TransporteInsert(o);
			}
			catch(Exception exc)
			{
                MyLog.getLog().Error("frmTransporte->frmInsert() error:" + exc.Message);
				MessageBox.Show(exc.Message,"frmTransporte->frmInsert");
				return -1;
			}
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
		}

		/// <summary>
		/// Deletes by the _id taken from the parent, not by the loaded record. A failure is only
		/// logged and shown, so callers cannot tell it from success, and the parent's flag is
		/// cleared either way.
		/// </summary>
		public void frmDelete()
		{
            try
            {
                TransporteDA.TransporteDeleteById(_id);
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("frmTransporte->frmDelete() error:" + exc.Message);
                MessageBox.Show(exc.Message, "frmTransporte->frmDelete()");
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
		}

		public void frmLoad()
		{
			try
			{
                // Cleared first so that, if the select throws, _Transporte is left null instead of
                // keeping the old row. frmUpdate then builds a fresh object.
                _Transporte = null;
                _Transporte = TransporteDA.TransporteSelectById(_id);
                if (_Transporte != null)
                {
                    txtCuit.Text = _Transporte.Cuit;
                    txtNombre.Text = _Transporte.Nombre;
                }
                else
                {
                    // No row for _id switches the mode to Insert. The toolbar and titles were
                    // already set in Load and stay as they were, but frmEnter and the key handlers
                    // now take the Insert path.
                    _modo = CRUD.Insert;
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("frmTransporte->frmLoad() error:" + exc.Message);
                MessageBox.Show(exc.Message, "frmTransporte->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
		}

		public void frmLoadFrom()
		{
            MessageBox.Show("Implementar el load segun la clave foranea","frmTransporte->frmLoadFrom()");
        }

		private void LoadCombos()
		{

		}
        
        /// <summary>
        /// Returns the Tag of the row holding the current cell, converted to int, or -1 when the
        /// grid has no rows. Convert.ToInt32 turns a null Tag into 0.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell selectedCell = dgv.CurrentCell;
                int selectedRowIndex = selectedCell.RowIndex;
                DataGridViewRow selectedRow = dgv.Rows[selectedRowIndex];
                return Convert.ToInt32(selectedRow.Tag);
            }
            else { return -1; }
        }		
	}
}
