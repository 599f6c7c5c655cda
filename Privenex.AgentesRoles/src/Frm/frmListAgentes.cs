/*
 * A Windows Forms list of agents: it fetches records through AgentesDA.SelectBy, shows them in a
 * grid filtered by the search text, and opens frmAgentes as a modal dialog to add, edit or delete
 * them. The same form acts as an ICRUD on two sides. Toward the form that opened it, it takes the
 * parent and mode in setFormParent and reports back through setRet and setCancel. Toward
 * frmAgentes, it passes itself as parent, and its getID hands over the Tag of the row picked just
 * before the dialog opens. After each dialog the cached list is fetched again and the grid
 * rebuilt, so the grid always reflects the latest query rather than local edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Privenex.Util;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using TalsaNia.Dao.Helper;

namespace Privenex.AgentesRoles.Frm
{
    /// <summary>
    /// Implements ICRUD so that parent forms and frmAgentes can exchange the selected id and a
    /// cancel flag with it.
    /// </summary>
    public	class frmListAgentes : System.Windows.Forms.Form, ICRUD
    {
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnModificar;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton strBtnInsert;
        private System.Windows.Forms.ToolStripButton strBtnDelete;
        private System.Windows.Forms.ToolStripButton strBtnOpen;
        private System.Windows.Forms.ToolStripButton strBtnSalir;
        private System.Windows.Forms.ToolStripButton strBtnSelect;
        private MyDataGridView dgv;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Button btnBuscar;
    
        /// <summary>
        /// Copied from the parent's getID when setFormParent runs.
        /// </summary>
        private Int32 _id = 0;
        /// <summary>
        /// Set by a child dialog through setCancel; frmInsert reads it to decide whether to reload
        /// the list.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Generadorid taken from the chosen row's Tag, with -1 meaning nothing chosen yet; getID
        /// returns this value, not _id.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Returned by getID2; starts at -1.
        /// </summary>
        private int _index2 = -1;
        /// <summary>
        /// Holds whatever a child passed to setRet; getRet returns it.
        /// </summary>
        private int _value = -1;
        /// <summary>
        /// Null when no parent was set; frmSelect and frmClose check for null before calling it,
        /// and it is also the argument passed to AgentesDA.SelectBy.
        /// </summary>
        private ICRUD _formParent = null;
        /// <summary>
        /// Chooses what Enter and double-click do and whether the Select tool button stays on the
        /// toolbar.
        /// </summary>
        private CRUD _modo;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose (disposing true) releases the components container; the base
			// call always runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListAgentes));
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.lblShort = new System.Windows.Forms.Label();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.strBtnInsert = new System.Windows.Forms.ToolStripButton();
            this.strBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.strBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.strBtnSelect = new System.Windows.Forms.ToolStripButton();
            this.strBtnSalir = new System.Windows.Forms.ToolStripButton();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.dgv = new MyDataGridView();
            this.toolStripMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(493, 564);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(79, 24);
            this.btnEliminar.TabIndex = 113;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Visible = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.Location = new System.Drawing.Point(361, 564);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(79, 24);
            this.btnModificar.TabIndex = 112;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.UseVisualStyleBackColor = true;
            this.btnModificar.Visible = false;
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(229, 564);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(79, 24);
            this.btnAgregar.TabIndex = 111;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Visible = false;
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(24, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(46, 13);
            this.label25.TabIndex = 109;
            this.label25.Text = "Agentes";
            // 
            // lblShort
            // 
            this.lblShort.AutoSize = true;
            this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShort.Location = new System.Drawing.Point(74, 497);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(466, 13);
            this.lblShort.TabIndex = 118;
            this.lblShort.Text = "[ESC] Salir - [ENTER] Seleccionar - [DEL] Borrar - [INS] Agregar - [F6] Modificar" +
                " ";
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcion.Location = new System.Drawing.Point(9, 47);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(102, 13);
            this.lblDescripcion.TabIndex = 109;
            this.lblDescripcion.Text = "Lista de Agentes";
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.strBtnInsert,
            this.strBtnDelete,
            this.strBtnOpen,
            this.strBtnSelect,
            this.strBtnSalir});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(800, 39);
            this.toolStripMenu.TabIndex = 114;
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
            // strBtnOpen
            // 
            this.strBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnOpen.Image = global::Privenex.AgentesRoles.Properties.Resources.Open_32;
            this.strBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnOpen.Name = "strBtnOpen";
            this.strBtnOpen.Size = new System.Drawing.Size(36, 36);
            this.strBtnOpen.Text = "toolStripButton3";
            this.strBtnOpen.ToolTipText = "Abrir";
            this.strBtnOpen.Click += new System.EventHandler(this.strBtnOpen_Click);
            // 
            // strBtnSelect
            // 
            this.strBtnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnSelect.Image = global::Privenex.AgentesRoles.Properties.Resources.Select_32;
            this.strBtnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSelect.Name = "strBtnSelect";
            this.strBtnSelect.Size = new System.Drawing.Size(36, 36);
            this.strBtnSelect.Text = "toolStripButton1";
            this.strBtnSelect.ToolTipText = "Seleccionar";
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
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(12, 83);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(549, 20);
            this.txtBuscar.TabIndex = 1;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(585, 82);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(93, 20);
            this.btnBuscar.TabIndex = 2;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // dgv
            // 
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv.Location = new System.Drawing.Point(12, 133);
            this.dgv.Name = "dgv";
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(655, 248);
            this.dgv.TabIndex = 110;
            this.dgv.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            // 
            // frmListAgentes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnModificar);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.lblDescripcion);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmListAgentes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Listado de Agentes";
            this.Load += new System.EventHandler(this.frmListAgentes_Load);
            this.Resize += new System.EventHandler(this.frmListAgentes_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListAgentes_KeyDown);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        // ICRUD
        #region ICRUD Members
        public void setRet(int ret)
        {
            // Lets a dialog opened from this form return a value.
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
        /// Must run before the form is shown, because Load reads _formParent and _modo; f must not
        /// be null, since f.getID() is called on it.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }
        
        /// <summary>
        /// Reports the flag a child set, or false if none did.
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
        /// Exposes the selected row's Generadorid, which is set just before the dialog opens.
        /// </summary>
        public int getID()
        {
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }
        #endregion
        /// <summary>
        /// Dispose releases this only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The full, unfiltered result of the last fetch; search filtering re-reads this list
        /// instead of querying again.
        /// </summary>
        private List<Agentes> _listAgentes = null;

        public frmListAgentes()
        {
            InitializeComponent();
        }

        #region dgv
        /// <summary>
        /// On a right-click over a data row, it clears any selection and selects just that row. It
        /// sums the widths of displayed columns left of the clicked one into x and the heights of
        /// displayed rows above it into y. For example, two displayed 100-wide columns before the
        /// clicked cell give x = 200. After the branch, any click sets _index from the row's Tag.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            var x = 0;
            var y = 0;
            if ((e.Button == System.Windows.Forms.MouseButtons.Right) & (e.RowIndex > -1))
            {
                foreach (DataGridViewRow row in dgv.SelectedRows)
                    row.Selected = false;
                dgv.Rows[e.RowIndex].Selected = true;
                for (var i = 0; i < e.ColumnIndex; i++)
                {
                    if (dgv.Columns[i].Displayed)
                        x += dgv.Columns[i].Width;
                }
                for (var i = 0; i < e.RowIndex; i++)
                {
                    if (dgv.Rows[i].Displayed)
                        y += dgv.Rows[i].Height;
                }

                                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);

            }
            _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
        }


        /// <summary>
        /// Uses the current cell rather than SelectedRows. It returns -1 for an empty grid or when
        /// there is no current cell. Convert.ToInt32 on a null Tag yields 0, and callers accept
        /// only ids above 0, so both 0 and -1 mean nothing was picked.
        /// </summary>
        private int getTagFromSelectedRow()
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cell = dgv.CurrentCell;
                if (cell == null)
                {
                    return -1;
                }

                return Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
            }
            return -1;
        }

        /// <summary>
        /// Only Nombre is searched. Text that is empty or only whitespace matches every agent.
        /// Otherwise the search text is trimmed, so " ana " looks for "ana", and the agent matches
        /// when HelperString.InStr returns a position above 0.
        /// </summary>
        private bool like(Agentes agente, String value)
        {
            if (value.Trim().Length > 0)
            {
                if (HelperString.InStr(1, agente.Nombre, value.Trim(), false) > 0)
                {
                    return true;
                }
                
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Rebuilds both the columns and the rows on every call, so column widths the user changed
        /// are reset and the current row is lost. The parameter hides the field of the same name.
        /// </summary>
        private void llenarGrilla(List<Agentes> _listAgentes)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            // Rows can only change through the dialogs, not through the grid itself.
            dgv.AllowUserToAddRows = false;
            // DataPropertyName only takes effect with a DataSource. Here rows are filled cell by
            // cell, so the order in which columns are added decides where each value lands.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn col = null;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Nombre";
            col.HeaderText = "Nombre";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Direccion";
            col.HeaderText = "Direccion";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Ciudad";
            col.HeaderText = "Ciudad";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Id_Provincia";
            col.HeaderText = "Id_Provincia";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Codigo_Postal";
            col.HeaderText = "Codigo_Postal";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Id_Pais";
            col.HeaderText = "Id_Pais";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Telefonos";
            col.HeaderText = "Telefonos";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Faxes";
            col.HeaderText = "Faxes";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Celulares";
            col.HeaderText = "Celulares";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Mails";
            col.HeaderText = "Mails";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "WebPage";
            col.HeaderText = "WebPage";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Otros_Datos";
            col.HeaderText = "Otros_Datos";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Id_Documento";
            col.HeaderText = "Id_Documento";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Documento_Numero";
            col.HeaderText = "Documento_Numero";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Id_CondIVA";
            col.HeaderText = "Id_CondIVA";
            dgv.Columns.Add(col);
            col.Width = 100;


            // Grid row index, counted separately from the list position because non-matching
            // agents are skipped. With three agents where only the second fails the filter, rows 0
            // and 1 hold the first and third.
            int i = 0;

            if (_listAgentes != null)
            {
                foreach (Agentes agente in _listAgentes)
                {
                    if (like(agente, txtBuscar.Text))
                    {
                        dgv.Rows.Add(); 
                        // The Tag carries Generadorid, which getTagFromSelectedRow reads back to
                        // identify the record for edit, delete or select.
                        dgv.Rows[i].Tag =  agente.Generadorid; 

                        // c walks columns 0 to 14 in the order they were added above; adding or
                        // reordering a column means changing both lists together.
                        int c = 0;
                        dgv[c++, i].Value = agente.Nombre;
                        dgv[c++, i].Value = agente.Direccion;
                        dgv[c++, i].Value = agente.Ciudad;
                        dgv[c++, i].Value = agente.Id_Provincia;
                        dgv[c++, i].Value = agente.Codigo_Postal;
                        dgv[c++, i].Value = agente.Id_Pais;
                        dgv[c++, i].Value = agente.Telefonos;
                        dgv[c++, i].Value = agente.Faxes;
                        dgv[c++, i].Value = agente.Celulares;
                        dgv[c++, i].Value = agente.Mails;
                        dgv[c++, i].Value = agente.WebPage;
                        dgv[c++, i].Value = agente.Otros_Datos;
                        dgv[c++, i].Value = agente.Id_Documento;
                        dgv[c++, i].Value = agente.Documento_Numero;
                        dgv[c++, i].Value = agente.Id_CondIVA;

                        i++;
                    }


                    
                }
            }
         }
        #endregion

        #region Acciones
        private void frmListAgentes_Resize(object sender, System.EventArgs e)
        {
            doResize();
        }

        /// <summary>
        /// Lays out controls from the outer form size with fixed offsets. With a 20-high search box
        /// the grid top is 95. For a form 816 wide the grid is 781 wide, the search box is 781 - 93
        /// - 50 = 638, and the Buscar button sits at 15 + 638 + 30 = 683.
        /// </summary>
        private void doResize()
        {

            dgv.Top = 70 + txtBuscar.Height + 5;
            dgv.Left = 15;

            dgv.Height = this.Height - 150;
            dgv.Width = this.Width - 35;

            txtBuscar.Width = dgv.Width - btnBuscar.Width - 50;
            txtBuscar.Top = 70;
            txtBuscar.Left = 15;

            btnBuscar.Top = 70;
            btnBuscar.Left = txtBuscar.Left +  txtBuscar.Width + 30;

            lblDescripcion.Top = 55;
            lblDescripcion.Left = 15;

            // Keeps the key legend 45 pixels above the outer bottom edge, centred horizontally.
            lblShort.Top = this.Height - 45;
            lblShort.Left = this.Width / 2 - lblShort.Width / 2;

        }

        /// <summary>
        /// Fetches the list, fills the grid and sizes the controls, then adjusts the toolbar. In
        /// mode NONE there is no caller to return a choice to, so the Select button is removed by
        /// its item name; permissions are applied to the toolbar afterwards.
        /// </summary>
        private void frmListAgentes_Load(object sender, System.EventArgs e)
        {
            _listAgentes = AgentesDA.SelectBy(_formParent);
            llenarGrilla(_listAgentes);
            doResize();

            if (_modo == CRUD.NONE)
            {
                toolStripMenu.Items.Remove(toolStripMenu.Items["strBtnSelect"]);
            }

            PermisosFactory.getPermisosClientes().setPermisos(this, toolStripMenu);

        }

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e, (DataGridView)sender);
        }

        private void btnAgregar_Click(object sender, System.EventArgs e)
        {
            frmInsert();
        }

        /// <summary>
        /// Requires the Alta permission. It opens frmAgentes modally in INSERT mode and reloads
        /// only if the dialog did not leave _cancel true. It always returns 0.
        /// </summary>
        public int frmInsert()
        {
            if (PermisosFactory.getPermisosClientes().Alta())
            {
                frmAgentes frmAgentes = new frmAgentes();

                frmAgentes.setFormParent(this, CRUD.INSERT);

                frmAgentes.ShowDialog();

                if (!getCancel())
                {
                    _listAgentes = AgentesDA.SelectBy(_formParent);
                    llenarGrilla(_listAgentes);
                }
            }
            return 0;
        }

        private void btnModificar_Click(object sender, System.EventArgs e)
        {
            frmUpdate();
        }

        /// <summary>
        /// Requires the Modificacion permission and a row id above 0. It opens the dialog in UPDATE
        /// mode, which reads the id through getID, and reloads afterwards whether or not the dialog
        /// was cancelled. It always returns 0.
        /// </summary>
        public int frmUpdate()
        {
            if (PermisosFactory.getPermisosClientes().Modificacion())
            {
            _index = getTagFromSelectedRow();

            if (_index > 0)
            {

                frmAgentes frmAgentes = new frmAgentes();

                frmAgentes.setFormParent(this, CRUD.UPDATE);

                frmAgentes.ShowDialog();

                _listAgentes = AgentesDA.SelectBy(_formParent);

                llenarGrilla(_listAgentes);
                }

                
            }

            return 0;
        }

        private void btnEliminar_Click(object sender, System.EventArgs e)
        {
            frmDelete();
        }

        /// <summary>
        /// Same flow as frmUpdate, but it checks the Baja permission and opens the dialog in DELETE
        /// mode.
        /// </summary>
        public void frmDelete()
        {
            if (PermisosFactory.getPermisosClientes().Baja())
            {


                _index = getTagFromSelectedRow();

            if (_index > 0)
            {
                frmAgentes frmAgentes = new frmAgentes();

                frmAgentes.setFormParent(this, CRUD.DELETE);

                frmAgentes.ShowDialog();

                _listAgentes = AgentesDA.SelectBy(_formParent);

                llenarGrilla(_listAgentes);
                }

                
            }
        }

        /// <summary>
        /// Requires the Consulta permission. With a valid row, the parent receives the id through
        /// setRet and a cleared cancel flag, and the form closes. With no valid row the form stays
        /// open.
        /// </summary>
        public void frmSelect()
        {
            if (PermisosFactory.getPermisosClientes().Consulta())
            {
            _index = getTagFromSelectedRow();

            if (_index > 0)
            {
                    if (_formParent != null)
                    {
                        _formParent.setRet(_index);
                    }
                

                    if (_formParent != null) _formParent.setCancel(false);

                this.Close();
                }

               
            }
        }

        /// <summary>
        /// Marks the parent as cancelled so the caller can tell that no agent was chosen.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null) _formParent.setCancel(true);
            this.Close();
        }



        private void strBtnInsert_Click(object sender, System.EventArgs e)
        {
            this.frmInsert();
        }

        private void strBtnDelete_Click(object sender, System.EventArgs e)
        {
            this.frmDelete();
        }

        private void strBtnOpen_Click(object sender, System.EventArgs e)
        {
            this.frmUpdate();
        }

        private void strBtnSalir_Click(object sender, System.EventArgs e)
        {
            this.frmClose();
        }

        private void strBtnSelect_Click(object sender, System.EventArgs e)
        {
            this.frmSelect();
        }

        /// <summary>
        /// Ignores header double-clicks (row -1). In mode NONE it edits; every other mode selects,
        /// matching the Enter key.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                switch (_modo)
                {
                    case CRUD.NONE:
                        this.frmUpdate();
                        break;
                    case CRUD.SELECT:
                        this.frmSelect();
                        break;
                    case CRUD.VIEW:
                    default:
                        this.frmSelect();
                        break;
                }
            }


        }



        #endregion

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the grid or the search box. Insert
        /// therefore acts on the list even while typing in txtBuscar; Delete there edits the text.
        /// </summary>
        private void frmListAgentes_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape closes with cancel, even while the search box has focus.
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                // Enter follows the same mode mapping as a double-click on the grid.
                case Keys.Return:
                    switch (_modo)
                    {
                        case CRUD.NONE:
                            this.frmUpdate();
                            break;
                        case CRUD.SELECT:
                            this.frmSelect();
                            break;
                        case CRUD.VIEW:
                        default:
                            this.frmSelect();
                            break;
                    }
                    e.Handled = true;
                    break;
                // F6 always edits, whatever the mode.
                case Keys.F6:
                    this.frmUpdate();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    if (txtBuscar.ContainsFocus) break;
                    this.frmDelete();
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    this.frmInsert();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Each keystroke rebuilds the grid from the cached list without a new fetch; the previous
        /// selection is lost.
        /// </summary>
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            llenarGrilla(_listAgentes);
        }

        /// <summary>
        /// Gives the same result as typing, since the filter is applied already on every text
        /// change.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            llenarGrilla(_listAgentes);
        }


    }
}
