/*
 * A Windows Forms dialog that adds, shows for editing, or deletes one Provincias record. The
 * parent form passes the mode and the record id through setFormParent before the form is shown. On
 * load the dialog trims its toolbar and sets the title and shortcut hint to the mode, and shows
 * one action button. In READONLY and DELETE mode it also fills the fields from the record read by
 * id. Toolbar buttons, form buttons and the ESC, Insert, Delete and F11 keys all lead to
 * frmInsert, frmUpdate or frmDelete, which copy the controls into a Provincias object and call
 * ProvinciasDA, logging and showing any exception. Each data operation clears the parent's cancel
 * flag in its finally block, and within this form only frmClose sets it to true. A grid helper
 * lays out Agentes rows, each tagged with its Generadorid for getTagFromSelectedRow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Privenex.Util.Crud;

namespace Privenex.AgentesRoles.Frm
{
	/// <summary>
	/// Summary description for frmProvincias.
	/// </summary>
	public class frmProvincias : System.Windows.Forms.Form, ICRUD
    {
        #region Interface
        /// <summary>
        /// Record id copied from the parent's getID() in setFormParent. Load, update, insert and
        /// delete all work on this value, and it stays 0 until setFormParent runs.
        /// </summary>
        private int _id;
        /// <summary>
        /// Reported through getID instead of _id: callers asking this form for its id get whatever
        /// setIndex stored, or -1 when setIndex was never called.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        /// <summary>
        /// Value stored by setRet and returned by getRet; it is -1 until setRet is called.
        /// </summary>
        private int _value = -1;
        /// <summary>
        /// Form that opened this one. While it is null, frmClose does nothing and the finally
        /// blocks of the data operations leave the flag alone.
        /// </summary>
        private ICRUD _formParent = null;
		/// <summary>
		/// Mode chosen by the parent. It drives toolbar trimming, title text, the visible button
		/// and key handling, and frmLoad switches it to INSERT when no record exists for _id.
		/// </summary>
		private CRUD _modo;
        /// <summary>
        /// This form's own cancel flag, separate from the parent's flag that the data operations
        /// and frmClose change; it is read and written only through getCancel and setCancel.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Record shared by frmLoad and frmUpdate. frmLoad replaces it with the record read by id,
        /// and frmUpdate writes the controls into it, so any property the form does not set keeps
        /// its loaded value.
        /// </summary>
        private TalsaNia.Dao.Provincias _Provincias = new TalsaNia.Dao.Provincias();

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
			_index = value;
		}

        /// <summary>
        /// Must run before the form is shown, since the Load handler reads _modo and _id. The id is
        /// copied once here, so later changes on the parent are not seen.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
		{
			_formParent = f;
			_modo = modo;
			_id = f.getID();
		}

        public bool getCancel()
        {
            return _cancel;
        }

        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }

        public int getID()
		{
			return _index;
		}

        public int getID2()
        {
            return _index2;
        }
        #endregion
        private System.Windows.Forms.TextBox txtCreadopor;
        private System.Windows.Forms.Label lblCreadopor;
        private System.Windows.Forms.DateTimePicker dtpCreadoel;
        private System.Windows.Forms.Label lblCreadoel;
        private System.Windows.Forms.TextBox txtModificadopor;
        private System.Windows.Forms.Label lblModificadopor;
        private System.Windows.Forms.DateTimePicker dtpModificadoel;
        private System.Windows.Forms.Label lblModificadoel;
        private System.Windows.Forms.TextBox txtProvincia;
        private System.Windows.Forms.Label lblProvincia;
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.Label lblTitulo;
		private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton strBtnInsert;
        private System.Windows.Forms.ToolStripButton strBtnDelete;
		private System.Windows.Forms.ToolStripButton strBtnSalir;
		private System.Windows.Forms.ToolStripButton strBtnUpdate;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ErrorProvider errorProvider1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls; mode and id arrive later through setFormParent.
		/// </summary>
		public frmProvincias()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
		}

		#region ToolBar
        /// <summary>
        /// True only when every bit of value is set in _toolbar. With a mask of Insert|Exit, asking
        /// for Insert gives true and asking for Delete gives false.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return ((_toolbar & value) == value);
        }
        /// <summary>
        /// Items are found by their Name, so the strings passed in must match the Name values set
        /// in InitializeComponent. This toolbar holds only strBtnInsert, strBtnDelete, strBtnUpdate
        /// and strBtnSalir.
        /// </summary>
        private void RemoveItemToolBar(string nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }
        /// <summary>
        /// Checks each flag on its own and removes the matching named item, so a mask with several
        /// bits set removes several items in one call.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
		{
			if (isToolBar(_toolbar,eToolBar.OpenToolBar))
			{
				RemoveItemToolBar("strBtnOpen");
			}
			if (isToolBar(_toolbar,eToolBar.InsertToolBar))
			{
				RemoveItemToolBar("strBtnInsert");
			}
			if (isToolBar(_toolbar,eToolBar.DeleteToolBar))
			{
				RemoveItemToolBar("strBtnDelete");
			}
			if (isToolBar(_toolbar,eToolBar.UpdateToolBar))
			{
				RemoveItemToolBar("strBtnUpdate");
			}
			if (isToolBar(_toolbar,eToolBar.SaveToolBar))
			{
				RemoveItemToolBar("strBtnSave");
			}
			if (isToolBar(_toolbar,eToolBar.NewToolBar))
			{
				RemoveItemToolBar("");
			}
			if (isToolBar(_toolbar,eToolBar.SearchToolBar))
			{
				RemoveItemToolBar("strBtnSearch");
			}
			if (isToolBar(_toolbar,eToolBar.PrintToolBar))
			{
				RemoveItemToolBar("strBtnPrint");
			}
			if (isToolBar(_toolbar,eToolBar.ExitToolBar))
			{
				RemoveItemToolBar("strBtnSalir");
			}
			if (isToolBar(_toolbar,eToolBar.SelectToolBar))
			{
				RemoveItemToolBar("strBtnSelect");
			}
			//Email Go
			if (isToolBar(_toolbar,eToolBar.EmailGoToolBar))
			{
				RemoveItemToolBar("strBtnEmailGo");
			}
			//Schedule Edit
			if (isToolBar(_toolbar,eToolBar.ScheduleEditToolBar))
			{
				RemoveItemToolBar("strBtnEditSchedule");
			}
			//ScheduleDelete
			if (isToolBar(_toolbar,eToolBar.ScheduleDeleteToolBar))
			{
				RemoveItemToolBar("strBtnDeleteSchedule");
			}
			//Schedule Add
			if (isToolBar(_toolbar,eToolBar.ScheduleAddToolBar))
			{
				RemoveItemToolBar("strBtnAddSchedule");
			}
		}

		/// <summary>
		/// Each mode passes AllToolBar with two flags subtracted, so the items for those two flags
		/// are the ones kept; the subtraction clears the two bits as long as both are set in
		/// AllToolBar. In INSERT mode this leaves strBtnInsert and strBtnSalir on this toolbar.
		/// </summary>
		protected void enableToolbar(System.Windows.Forms.ToolStrip toolStripBar)
		{
			// A mode outside the four cases removes nothing and leaves all four buttons in place.
			switch (_modo)
			{
				case CRUD.UPDATE:
                    RemoveItemToolBar(eToolBar.AllToolBar - eToolBar.SelectToolBar - eToolBar.ExitToolBar); 
					break;

				case CRUD.INSERT:
                    RemoveItemToolBar(eToolBar.AllToolBar - eToolBar.InsertToolBar - eToolBar.ExitToolBar); 
					break;

                // READONLY keeps Update and Exit, which matches the Actualizar button the Load
                // handler shows for this mode.
                case CRUD.READONLY:
                    RemoveItemToolBar(eToolBar.AllToolBar - eToolBar.UpdateToolBar - eToolBar.ExitToolBar); 
					break;

				case CRUD.DELETE:
                    RemoveItemToolBar(eToolBar.AllToolBar - eToolBar.DeleteToolBar - eToolBar.ExitToolBar); 
					break;
			}
		}
		#endregion

		#region Funciones

		/**
		 * El pase por parametro del CRUD es fundamental para determinar:
		 * 1. La apertura de la forma 
		 * 2. La coneccion del formulario con el formulario que lo abrio
		 * 3. El manejo de eventos de la UI apropiado
		 * */
		private void setTitulo()
		{
			// Starts from the ESC hint and appends the mode's shortcut. READONLY gets the same
			// text as UPDATE. A mode outside the four cases keeps the designer's title, and its
			// hint shows only the ESC part.
			lblShort.Text = "[ESC] Salir ";
			switch (_modo)
			{
				case CRUD.UPDATE:
					lblShort.Text += "- [F11] Guardar Cambios y Salir";
					lblTitulo.Text = "Modificando la Tarea Seleccionada.";
					break; 

				case CRUD.INSERT:
					lblShort.Text += "- [F11] Agregar y Salir";
					lblTitulo.Text = "Agregando Nueva Tarea.";
					break;

				case CRUD.READONLY:
					lblShort.Text += "- [F11] Guardar Cambios y Salir";
					lblTitulo.Text = "Modificando la Tarea Seleccionada.";
					break;

				case CRUD.DELETE:
					lblShort.Text += "- [DEL] Borrar y Salir";
					lblTitulo.Text = "Borrando la Tarea Seleccionada.";
					break;
			}
		}

		#endregion

        #region Eventos
        /// <summary>
        /// Toolbar and title are set from _modo before frmLoad runs. If frmLoad finds no record and
        /// switches _modo to INSERT, the toolbar, title and button already shown stay as for the
        /// original mode. Later F11 and Insert-key handling follow INSERT.
        /// </summary>
        private void frmProvincias_Load(object sender, System.EventArgs e)
        {
            LoadCombos();

            enableToolbar(toolStripMenu);
            setTitulo();

            // All three buttons start hidden, and one is shown for INSERT, READONLY or DELETE.
            // UPDATE mode shows none and reads no record.
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            switch (_modo)
            {
                case CRUD.INSERT:
                case CRUD.READONLY:
                    if (_modo == CRUD.INSERT) btnInsert.Visible = true;
                    // Only READONLY and DELETE read the record; INSERT starts from the designer's
                    // empty fields.
                    if (_modo == CRUD.READONLY)
                    {
                        btnUpdate.Visible = true;
                        frmLoad();
                    }
                    break;                
                case CRUD.DELETE:
                    btnDelete.Visible = true;
                    frmLoad();
                    break;
            }
        }

        /// <summary>
        /// The insert and modify handlers close the form only on a result of 0 or more, as the
        /// keyboard paths do.
        /// </summary>
        private void strBtnInsert_Click(object sender, System.EventArgs e)
        {
            if (frmInsert() >= 0)
                this.Close();
        }

        /// <summary>
        /// Closes even when the delete failed, since frmDelete reports errors only through a
        /// message box and returns nothing.
        /// </summary>
        private void strBtnDelete_Click(object sender, System.EventArgs e)
        {
            frmDelete();
            this.Close();
        }

        /// <summary>
        /// Closes whatever frmUpdate returned, unlike btnUpdate_Click, which closes only on a
        /// result of 0 or more.
        /// </summary>
        private void strBtnOpen_Click(object sender, System.EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        private void btnInsert_Click(object sender, System.EventArgs e)
        {
            if (frmInsert() >= 0)
                this.Close();
        }

        /// <summary>
        /// Rereads the record by _id into the controls, replacing unsaved edits when the record
        /// exists.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            frmLoad();
        }

        /// <summary>
        /// The button shown in READONLY mode; frmUpdate returns 1 on success, so a failed save
        /// leaves the form open.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            if (frmUpdate() >= 0)
                this.Close();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            frmDelete();
            this.Close();
        }

        /// <summary>
        /// The flag goes to the parent, not to this form's own _cancel. With no parent set, neither
        /// the flag nor the window changes, so ESC and Salir then do nothing.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null)
            {
                _formParent.setCancel(true);
                this.Close();
            }            
        }

		#endregion

		#region Teclado
		/// <summary>
		/// Gets keys before the focused control because KeyPreview is set in InitializeComponent.
		/// e.Handled is set only on branches that act, so Insert or Delete in other modes still
		/// reaches the focused control.
		/// </summary>
		private void frmProvincias_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					e.Handled = true;
					frmClose();
					break;

				// On a failed insert (result -1), e.Handled stays false and the form stays open so
				// the user can correct the input.
				case Keys.Insert:
					if (_modo == CRUD.INSERT)
					{
						if (frmInsert() >= 0)
						{
							e.Handled = true;
							_formParent.setCancel(false);
							this.Close();
						}
					}
					break;

				// Deletes and closes whatever frmDelete reports, since frmDelete gives no result
				// to check.
				case Keys.Delete:
					if (_modo == CRUD.DELETE)
					{
						frmDelete();
						e.Handled = true;
						this.Close();
					}
					break;

				// F11 is marked handled whatever frmEnter does, so it never reaches the focused
				// control.
				case Keys.F11:
					frmEnter();
					e.Handled = true;
					break;
			}
		}

		private void strBtnSalir_Click(object sender, System.EventArgs e)
		{
			frmClose();
		} 

		/// <summary>
		/// Saves but leaves the form open and ignores the result. In READONLY mode this and Salir
		/// are the toolbar items left after enableToolbar.
		/// </summary>
		private void strBtnUpdate_Click(object sender, System.EventArgs e)
		{
			frmUpdate();
		}

        /// <summary>
        /// Each mode runs its own action. INSERT and READONLY close only on a result of 0 or more,
        /// while DELETE always closes, leaving the parent's cancel flag as frmDelete set it.
        /// </summary>
        public void frmEnter()
		{
			switch (_modo)
			{
				case CRUD.INSERT:
					if (frmInsert() >= 0)
					{
						_formParent.setCancel(false);
						this.Close();
					}
					break;

				case CRUD.READONLY:
					if (frmUpdate() >= 0)
					{
						_formParent.setCancel(false);
						this.Close();
					}
					break;

				case CRUD.DELETE:
					frmDelete();
					this.Close();
					break;

				// The parent's cancel flag ends false on both paths here, because frmInsert's
				// finally block clears it whenever a parent is set. A failed call leaves the form
				// open.
				case CRUD.UPDATE:
					if (frmInsert() >= 0)
					{
						this.Close();
						_formParent.setCancel(false);
					}
					break;
			}
		}

		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the ErrorProvider created with it in InitializeComponent, so
			// disposing components releases that provider too.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the contents of this method with the code 
		/// editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProvincias));
			this.lblCreadopor = new System.Windows.Forms.Label();
			this.txtCreadopor = new System.Windows.Forms.TextBox();
			this.lblCreadoel = new System.Windows.Forms.Label();
			this.dtpCreadoel = new System.Windows.Forms.DateTimePicker();
			this.lblModificadopor = new System.Windows.Forms.Label();
			this.txtModificadopor = new System.Windows.Forms.TextBox();
			this.lblModificadoel = new System.Windows.Forms.Label();
			this.dtpModificadoel = new System.Windows.Forms.DateTimePicker();
			this.lblProvincia = new System.Windows.Forms.Label();
			this.txtProvincia = new System.Windows.Forms.TextBox();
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
			// lblProvincia
			// 
			this.lblProvincia.AutoSize = true;
			this.lblProvincia.Location = new System.Drawing.Point(30, 210);
			this.lblProvincia.Name = "lblProvincia";
			this.lblProvincia.Size = new System.Drawing.Size(51, 13);
			this.lblProvincia.TabIndex = 10;
			this.lblProvincia.Text = "Provincia";
			// 
			// txtProvincia
			// 
			this.txtProvincia.Location = new System.Drawing.Point(170, 210);
			this.txtProvincia.MaxLength = 50;
			this.txtProvincia.Name = "txtProvincia";
			this.txtProvincia.Size = new System.Drawing.Size(150, 20);
			this.txtProvincia.TabIndex = 11;
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(387, 94);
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
			this.btnLoad.Location = new System.Drawing.Point(387, 136);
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
			this.btnUpdate.Location = new System.Drawing.Point(387, 173);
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
			this.btnDelete.Location = new System.Drawing.Point(387, 210);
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
			this.lblShort.Location = new System.Drawing.Point(111, 248);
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
			this.toolStripMenu.Size = new System.Drawing.Size(401, 39);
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
			// frmProvincias
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(401, 288);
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
			this.Controls.Add(this.lblProvincia);
			this.Controls.Add(this.txtProvincia);
			this.Controls.Add(this.toolStripMenu);
			this.Controls.Add(this.lblShort);
			this.Controls.Add(this.lblTitulo);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "frmProvincias";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Provincias";
			this.Load += new System.EventHandler(this.frmProvincias_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProvincias_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.toolStripMenu.ResumeLayout(false);
			this.toolStripMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        #region CRUD
        #region Update
		/// <summary>
		/// Writes the control values into the shared record and saves it; returns 1 on success and
		/// -1 after logging and showing any exception. For example, a non-numeric Creadopor makes
		/// Convert.ToDecimal throw a FormatException, so nothing is saved and btnUpdate_Click
		/// leaves the form open.
		/// </summary>
		public int frmUpdate()
		{
			try
			{
                // _Provincias is null when frmLoad's read failed or found nothing, because frmLoad
                // clears it first. The new object then carries only the values set below.
                if (_Provincias == null) _Provincias = new TalsaNia.Dao.Provincias();
                _Provincias.Generadorid = _id;									
                // An empty box skips the assignment, keeping the loaded or default value instead
                // of failing the conversion.
                if (txtCreadopor.Text != "") _Provincias.Creadopor =  Convert.ToDecimal(txtCreadopor.Text);							
                // The date passes through the picker's displayed text and is parsed back with the
                // current culture. With the default long-date format no time of day is shown, so
                // the parsed value falls at midnight.
                _Provincias.Creadoel =  Convert.ToDateTime(dtpCreadoel.Text);											
                if (txtModificadopor.Text != "") _Provincias.Modificadopor =  Convert.ToDecimal(txtModificadopor.Text);							
                _Provincias.Modificadoel =  Convert.ToDateTime(dtpModificadoel.Text);
                _Provincias.Provincia =  txtProvincia.Text;
                TalsaNia.Dao.ProvinciasDA.ProvinciasUpDate(_Provincias);
				_formParent.setCancel(false);
				return 1;
			}
			catch (Exception ex)
			{		
				Privenex.Util.Log.MyLog.getLog().Error("frmProvincias->frmUpdate() error:"+ex.Message);
                MessageBox.Show( ex.Message, "frmProvincias->frmUpdate()");
				return -1;
			}
			finally
			{
				if (_formParent != null)
					_formParent.setCancel(false);
			}
		}
		#endregion

        #region Insert
		/// <summary>
		/// Builds a new local object that hides the _Provincias field, so a record loaded earlier
		/// is neither used nor changed. Returns the DAO insert's result, or -1 on any exception;
		/// callers close the form on 0 or more.
		/// </summary>
		public int frmInsert()
		{
			try
			{			
                TalsaNia.Dao.Provincias _Provincias = new TalsaNia.Dao.Provincias();
                _Provincias.Generadorid = _id;									
                // Empty boxes for the two numeric fields leave the new object's defaults in place.
                if (txtCreadopor.Text != "") _Provincias.Creadopor =  Convert.ToDecimal(txtCreadopor.Text);							
                _Provincias.Creadoel =  Convert.ToDateTime(dtpCreadoel.Text);											
                if (txtModificadopor.Text != "") _Provincias.Modificadopor =  Convert.ToDecimal(txtModificadopor.Text);							
                _Provincias.Modificadoel =  Convert.ToDateTime(dtpModificadoel.Text);
                _Provincias.Provincia =  txtProvincia.Text;
				return TalsaNia.Dao.ProvinciasDA.ProvinciasInsert(_Provincias);
			}
			catch (Exception ex)
			{				
				Privenex.Util.Log.MyLog.getLog().Error("frmProvincias->frmInsert() error:"+ex.Message);
                MessageBox.Show(ex.Message, "frmProvincias->frmInsert");
				return -1;
			}
			finally
			{
				if (_formParent != null)
					_formParent.setCancel(false);
			}
		}
		#endregion

        #region Delete
		/// <summary>
		/// Deletes by _id and reports failure only through the log and a message box, so each
		/// caller closes the form afterwards. The finally block clears the parent's cancel flag
		/// even when the delete failed.
		/// </summary>
		public void frmDelete()
		{
			try
			{
				TalsaNia.Dao.ProvinciasDA.ProvinciasDeleteById(_id);
			}
			catch (Exception ex)
			{				
				Privenex.Util.Log.MyLog.getLog().Error("frmProvincias->frmDelete() error:"+ex.Message);
                MessageBox.Show(ex.Message, "frmProvincias->frmDelete()");
			}
			finally
			{
				if (_formParent != null)
					_formParent.setCancel(false);
			}
		}
		#endregion

        #region Load
		/// <summary>
		/// Fills the controls from the record read by _id. When none is found, the mode becomes
		/// INSERT and the controls keep their current contents. On an exception, the fields set
		/// before the failing line stay filled and the rest keep their old contents.
		/// </summary>
		public void frmLoad()
		{
			try
			{
                // Clearing first means a failed read leaves _Provincias null instead of an older
                // record, and frmUpdate then replaces it with a fresh object.
                _Provincias = null;
                _Provincias = TalsaNia.Dao.ProvinciasDA.ProvinciasSelectById(_id);
				if (_Provincias != null)
				{						
                    _Provincias.Generadorid = _id;
                    txtCreadopor.Text =  _Provincias.Creadopor.ToString();
                    // Setting a DateTimePicker's Value outside its MinDate to MaxDate range throws
                    // ArgumentOutOfRangeException. That lands in the catch below and leaves the
                    // later fields unfilled.
                    dtpCreadoel.Value =  _Provincias.Creadoel;
                    txtModificadopor.Text =  _Provincias.Modificadopor.ToString();
                    dtpModificadoel.Value =  _Provincias.Modificadoel;
                    txtProvincia.Text =  _Provincias.Provincia;
				}
				else
				{
					// Switching to INSERT makes later F11 and Insert-key presses insert instead of
					// update or delete. The title, toolbar and buttons already set in the Load
					// handler are not changed.
					_modo = CRUD.INSERT;
				}
			}
			catch (Exception ex)
			{				
				Privenex.Util.Log.MyLog.getLog().Error("frmProvincias->frmLoad() error:"+ex.Message);
                MessageBox.Show(ex.Message, "frmProvincias->frmLoad()");
			}
			finally
			{
				if (_formParent != null)
					_formParent.setCancel(false);
			}
		}
		#endregion

        #endregion

        #region -> Combos
        private void LoadCombos()
        {
        }

        /// <summary>
        /// Rebuilds dgv with one text column per Agentes property and one row per list item. Cells
        /// are filled by position j, not by DataPropertyName, so the Columns.Add calls and the
        /// assignments below must stay in the same order. Adding a column means adding its
        /// assignment at the same position. A null list leaves the columns with no rows.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, System.Collections.Generic.List<TalsaNia.Dao.Agentes> _listAgentes)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            // No DataSource is set here, so values reach the grid only through the cell
            // assignments below.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn dgCol = null;
            
            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Generadorid";
            dgCol.HeaderText = "Generadorid";
            dgv.Columns.Add(dgCol);
            // Width is set after Add, and every column gets 45 pixels.
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Creadopor";
            dgCol.HeaderText = "Creadopor";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Creadoel";
            dgCol.HeaderText = "Creadoel";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Modificadopor";
            dgCol.HeaderText = "Modificadopor";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Modificadoel";
            dgCol.HeaderText = "Modificadoel";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Codigo";
            dgCol.HeaderText = "Codigo";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Nombre";
            dgCol.HeaderText = "Nombre";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Tipo";
            dgCol.HeaderText = "Tipo";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Direccion";
            dgCol.HeaderText = "Direccion";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Ciudad";
            dgCol.HeaderText = "Ciudad";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Provincia";
            dgCol.HeaderText = "Id_Provincia";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Codigo_Postal";
            dgCol.HeaderText = "Codigo_Postal";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Pais";
            dgCol.HeaderText = "Id_Pais";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Telefonos";
            dgCol.HeaderText = "Telefonos";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Faxes";
            dgCol.HeaderText = "Faxes";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Celulares";
            dgCol.HeaderText = "Celulares";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Mails";
            dgCol.HeaderText = "Mails";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "WebPage";
            dgCol.HeaderText = "WebPage";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Otros_Datos";
            dgCol.HeaderText = "Otros_Datos";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Documento";
            dgCol.HeaderText = "Id_Documento";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Documento_Numero";
            dgCol.HeaderText = "Documento_Numero";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_CondIVA";
            dgCol.HeaderText = "Id_CondIVA";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Cond_Vta";
            dgCol.HeaderText = "Id_Cond_Vta";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Cond_Comercial";
            dgCol.HeaderText = "Id_Cond_Comercial";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Cod_Centro_TE_SRA";
            dgCol.HeaderText = "Cod_Centro_TE_SRA";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Cod_IETS";
            dgCol.HeaderText = "Cod_IETS";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Cod_Centro_TE_SENASA";
            dgCol.HeaderText = "Cod_Centro_TE_SENASA";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Cod_Banco_Semen_SRA";
            dgCol.HeaderText = "Cod_Banco_Semen_SRA";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Cod_Banco_Semen_SENASA";
            dgCol.HeaderText = "Cod_Banco_Semen_SENASA";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Cod_Centro_IA";
            dgCol.HeaderText = "Cod_Centro_IA";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Cod_CABIA";
            dgCol.HeaderText = "Cod_CABIA";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "IB_Situacion";
            dgCol.HeaderText = "IB_Situacion";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Jurisdiccion";
            dgCol.HeaderText = "Jurisdiccion";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "InsRg830";
            dgCol.HeaderText = "InsRg830";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Regimen_IG";
            dgCol.HeaderText = "Id_Regimen_IG";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Servicio_Fijo";
            dgCol.HeaderText = "Id_Servicio_Fijo";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Precio_Servicio_Fijo";
            dgCol.HeaderText = "Precio_Servicio_Fijo";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Servicio_Calculado";
            dgCol.HeaderText = "Id_Servicio_Calculado";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Porcentaje_Servicio_Calculado";
            dgCol.HeaderText = "Porcentaje_Servicio_Calculado";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Tipo_Calculo_Servicio_Calculado";
            dgCol.HeaderText = "Tipo_Calculo_Servicio_Calculado";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Modo_Rendicion_Terceros";
            dgCol.HeaderText = "Modo_Rendicion_Terceros";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Servicio_Calculado_B";
            dgCol.HeaderText = "Id_Servicio_Calculado_B";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Servicio_Fijo_B";
            dgCol.HeaderText = "Id_Servicio_Fijo_B";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Precio_Servicio_Fijo_B";
            dgCol.HeaderText = "Precio_Servicio_Fijo_B";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            dgCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgCol.DataPropertyName = "Id_Moneda_Precio_Minimo";
            dgCol.HeaderText = "Id_Moneda_Precio_Minimo";
            dgv.Columns.Add(dgCol);
            dgCol.Width = 45;

            // Rows were cleared above and the new-row placeholder is turned off, so each Rows.Add
            // lands exactly at rowIndex. The first item goes to row 0, the next to row 1, and so
            // on.
            int rowIndex = 0;
            if (_listAgentes != null)
            {
                foreach (TalsaNia.Dao.Agentes agentes in _listAgentes)
                {
                    dgv.Rows.Add();
                    // The row's Tag keeps Generadorid so getTagFromSelectedRow can return the id
                    // of the chosen row.
                    dgv.Rows[rowIndex].Tag = agentes.Generadorid;
                    // j counts columns from 0, and the 45 assignments below fill the 45 columns
                    // added above, one each, in order.
                    int j = 0;
                    dgv[j++, rowIndex].Value = agentes.Generadorid;
                    dgv[j++, rowIndex].Value = agentes.Creadopor;
                    dgv[j++, rowIndex].Value = agentes.Creadoel;
                    dgv[j++, rowIndex].Value = agentes.Modificadopor;
                    dgv[j++, rowIndex].Value = agentes.Modificadoel;
                    dgv[j++, rowIndex].Value = agentes.Codigo;
                    dgv[j++, rowIndex].Value = agentes.Nombre;
                    dgv[j++, rowIndex].Value = agentes.Tipo;
                    dgv[j++, rowIndex].Value = agentes.Direccion;
                    dgv[j++, rowIndex].Value = agentes.Ciudad;
                    dgv[j++, rowIndex].Value = agentes.Id_Provincia;
                    dgv[j++, rowIndex].Value = agentes.Codigo_Postal;
                    dgv[j++, rowIndex].Value = agentes.Id_Pais;
                    dgv[j++, rowIndex].Value = agentes.Telefonos;
                    dgv[j++, rowIndex].Value = agentes.Faxes;
                    dgv[j++, rowIndex].Value = agentes.Celulares;
                    dgv[j++, rowIndex].Value = agentes.Mails;
                    dgv[j++, rowIndex].Value = agentes.WebPage;
                    dgv[j++, rowIndex].Value = agentes.Otros_Datos;
                    dgv[j++, rowIndex].Value = agentes.Id_Documento;
                    dgv[j++, rowIndex].Value = agentes.Documento_Numero;
                    dgv[j++, rowIndex].Value = agentes.Id_CondIVA;
                    dgv[j++, rowIndex].Value = agentes.Id_Cond_Vta;
                    dgv[j++, rowIndex].Value = agentes.Id_Cond_Comercial;
                    dgv[j++, rowIndex].Value = agentes.Cod_Centro_TE_SRA;
                    dgv[j++, rowIndex].Value = agentes.Cod_IETS;
                    dgv[j++, rowIndex].Value = agentes.Cod_Centro_TE_SENASA;
                    dgv[j++, rowIndex].Value = agentes.Cod_Banco_Semen_SRA;
                    dgv[j++, rowIndex].Value = agentes.Cod_Banco_Semen_SENASA;
                    dgv[j++, rowIndex].Value = agentes.Cod_Centro_IA;
                    dgv[j++, rowIndex].Value = agentes.Cod_CABIA;
                    dgv[j++, rowIndex].Value = agentes.IB_Situacion;
                    dgv[j++, rowIndex].Value = agentes.Jurisdiccion;
                    dgv[j++, rowIndex].Value = agentes.InsRg830;
                    dgv[j++, rowIndex].Value = agentes.Id_Regimen_IG;
                    dgv[j++, rowIndex].Value = agentes.Id_Servicio_Fijo;
                    dgv[j++, rowIndex].Value = agentes.Precio_Servicio_Fijo;
                    dgv[j++, rowIndex].Value = agentes.Id_Servicio_Calculado;
                    dgv[j++, rowIndex].Value = agentes.Porcentaje_Servicio_Calculado;
                    dgv[j++, rowIndex].Value = agentes.Tipo_Calculo_Servicio_Calculado;
                    dgv[j++, rowIndex].Value = agentes.Modo_Rendicion_Terceros;
                    dgv[j++, rowIndex].Value = agentes.Id_Servicio_Calculado;
                    dgv[j++, rowIndex].Value = agentes.Id_Servicio_Fijo_B;
                    dgv[j++, rowIndex].Value = agentes.Precio_Servicio_Fijo_B;
                    dgv[j++, rowIndex].Value = agentes.Id_Moneda_Precio_Minimo;
                    rowIndex++;
                }
            }
        }
        #endregion
        #region Utilitarios
        /// <summary>
        /// Returns the Tag of the current cell's row as an int, or -1 for an empty grid. A row
        /// whose Tag is null gives 0, since Convert.ToInt32 turns null into 0.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                int ideRow;
                DataGridViewCell dgvCell = dgv.CurrentCell;
                ideRow = Convert.ToInt32(dgv.Rows[dgvCell.RowIndex].Tag);
                return ideRow;
            }
            else
            {
                return -1;
            }
        }
        #endregion
    }
}
