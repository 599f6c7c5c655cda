/*
 * Shows a list of vendedores in a grid, filtered by the search box, and opens frmVendedor dialogs
 * to add, change or delete one, reloading the list after each. The form works as an ICRUD in both
 * directions. A caller passes itself and a mode through setFormParent. Child frmVendedor dialogs
 * get this form as their parent, can read the chosen id through getID, and report back through
 * setCancel. Selecting a row sends its id to the caller through setRet and setCancel(false), while
 * exiting calls setCancel(true). setFormParent has to run before the form loads, because Load
 * passes _formParent to VendedorDA.SelectBy and reads _modo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Privenex.Util.Crud;
using Privenex.Util;
using Privenex.AgentesRoles;
using TalsaNia.Dao;
using TalsaNia.Dao.Helper;

namespace Privenex.AgentesRoles.Frm
{
    public class frmListVendedor : Form, ICRUD
    {
        private IContainer components = null;
        /// <summary>
        /// Cached result of the last VendedorDA.SelectBy call. Typing in the search box filters
        /// this list again instead of querying again.
        /// </summary>
        private List<Vendedor> _listVendedor = null;
        private bool _cancel = false;
        /// <summary>
        /// _index is the id of the row being acted on, exposed through getID. _index2 is never
        /// assigned here, so getID2 returns -1. _value holds whatever a child passes to setRet.
        /// </summary>
        private int _index = -1, _index2 = -1, _value=-1;
        private Button btnEliminar;
        private Button btnModificar;
        private Button btnAgregar;
        private Label label25;
        private Label lblShort;
        private Label lblDescripcion;
        private ToolStrip toolStripMenu;
        private ToolStripButton strBtnInsert;
        private ToolStripButton strBtnDelete;
        private ToolStripButton strBtnOpen;
        private ToolStripButton strBtnSalir;
        private ToolStripButton strBtnSelect;
        private MyDataGridView dgv;
        private TextBox txtBuscar;
        private Button btnBuscar;
        private int _id;
        private ICRUD _formParent;//Parent form
        /// <summary>
        /// Mode given by the caller. In CRUD.ABM, Load removes the Select button and Enter opens
        /// the update dialog; in any other mode, Enter selects the row.
        /// </summary>
        private CRUD _modo;

        //Constructor
        public frmListVendedor()
        {
            InitializeComponent();
        }

        //Metodo Heredado Dispose, mata objetos al desactivarse.
        #region DISPOSE
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region INITIALIZE
        /// <summary>
        /// The Agregar, Modificar and Eliminar buttons are created hidden, so the toolbar and the
        /// keys are how users reach those actions. KeyPreview lets the form's KeyDown see keys even
        /// while the grid has focus.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListVendedor));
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
            this.label25.Size = new System.Drawing.Size(53, 13);
            this.label25.TabIndex = 109;
            this.label25.Text = "Vendedor";
            // 
            // lblShort
            // 
            this.lblShort.AutoSize = true;
            this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShort.Location = new System.Drawing.Point(776, 491);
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
            this.lblDescripcion.Size = new System.Drawing.Size(110, 13);
            this.lblDescripcion.TabIndex = 109;
            this.lblDescripcion.Text = "Lista de Vendedor";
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
            this.txtBuscar.Location = new System.Drawing.Point(12, 88);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(549, 20);
            this.txtBuscar.TabIndex = 1;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(585, 87);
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
            this.dgv.Location = new System.Drawing.Point(12, 154);
            this.dgv.Name = "dgv";
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(466, 248);
            this.dgv.TabIndex = 110;
            this.dgv.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            // 
            // frmListVendedor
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
            this.Name = "frmListVendedor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista de Vendedor";
            this.Load += new System.EventHandler(this.frmListVendedor_Load);
            this.Resize += new System.EventHandler(this.frmListVendedor_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListVendedor_KeyDown);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region ICRUD
        //Metodo heredado de ICRUD, toma el registro desde el formulario secundario (frmSelect).
        //Uso: para hacer una consulta simple, ej: Stock, Precio, etc. (para mostrar en un combo box, por ej)
        public void setRet(int ret)
        {
            // A child form calls this to hand back an id; it is stored in _value and read through
            // getRet.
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
        /// Setea el formulario llamador
        /// </summary>
        /// <param name="f">El formulario llamador</param>
        /// <param name="modo">En que modo lo llamo</param>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            // The caller's getID is read right away, so f must not be null here.
            _id = ((ICRUD)_formParent).getID();
        }

        public bool getCancel()
        {
            return _cancel;
        }
        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }
        /// <summary>
        /// Returns _index, which frmUpdate and frmDelete set to the selected row's id just before
        /// opening frmVendedor with this form as its parent.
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

        #region ABM

        /// <summary>
        /// On a right click over a data row, this clears the current selection so the clicked row
        /// becomes the only selected one. After that, _index is set to the clicked row's Tag id.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            int width = 0;
            int height = 0;
            if ((e.Button == MouseButtons.Right) && (e.RowIndex > -1))
            {
                foreach (DataGridViewRow row in dgv.SelectedRows)
                    row.Selected = false;

                dgv.Rows[e.RowIndex].Selected = true;
                for (int i = 0; i < e.ColumnIndex; i++)
                {
                    if (dgv.Columns[i].Displayed)
                    {
                        width += dgv.Columns[i].Width;
                    }
                }
                for (int i = 0; i < e.RowIndex; i++)
                {
                    if (dgv.Rows[i].Displayed)
                    {
                        height += dgv.Rows[i].Height;
                    }
                }
                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
            }
            _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
            return;
        }
        //devuelve el tag de la fila seleccionada.
        private int getTagFromSelectedRow()
        {
            // With no rows or no current cell, -1 is returned. Callers treat any value not above
            // zero as no selection.
            if (dgv.RowCount > 0 && dgv.CurrentCell != null)
            {
                int codigo;
                DataGridViewCell c;
                c = dgv.CurrentCell;
                // Tag holds the vendedor's Id set in llenarGrilla, so this returns the record id,
                // not the row position.
                codigo = Convert.ToInt32(dgv.Rows[c.RowIndex].Tag);
                return codigo;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        ///  carga la grilla
        /// </summary>
        /// <param name="_listVendedor">la lista de vendedores a mostrar</param>
        private void llenarGrilla(List<Vendedor> _listVendedor)
        {
            // Rebuilds the columns and rows on every call. The grid has no data source: cells are
            // filled by position, so the j++ order below has to match the order the columns are
            // added in.
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn CodigoColumn = new DataGridViewTextBoxColumn();
            CodigoColumn.DataPropertyName = "Codigo";//campo a mostrar
            CodigoColumn.HeaderText = "Codigo";//nombre ?
            dgv.Columns.Add(CodigoColumn);
            CodigoColumn.Width = 100;

            DataGridViewTextBoxColumn NombreColumn = new DataGridViewTextBoxColumn();
            NombreColumn.DataPropertyName = "Nombre";//campo a mostrar
            NombreColumn.HeaderText = "Nombre";//nombre ?
            dgv.Columns.Add(NombreColumn);
            NombreColumn.Width = 100;

            DataGridViewTextBoxColumn NombreCortoColumn = new DataGridViewTextBoxColumn();
            NombreCortoColumn.DataPropertyName = "NombreCorto";//campo a mostrar
            NombreCortoColumn.HeaderText = "Nombre Corto";//nombre ?
            dgv.Columns.Add(NombreCortoColumn);
            NombreCortoColumn.Width = 100;
                        
            DataGridViewTextBoxColumn DomicilioColumn = new DataGridViewTextBoxColumn();
            DomicilioColumn.DataPropertyName = "Domicilio";//campo a mostrar
            DomicilioColumn.HeaderText = "Domicilio";//nombre ?
            dgv.Columns.Add(DomicilioColumn);
            DomicilioColumn.Width = 100;

            DataGridViewTextBoxColumn NivelColumn = new DataGridViewTextBoxColumn();
            NivelColumn.DataPropertyName = "Nivel";//campo a mostrar
            NivelColumn.HeaderText = "Nivel";//nombre ?
            dgv.Columns.Add(NivelColumn);
            NivelColumn.Width = 100;

            DataGridViewTextBoxColumn IdentificadorTributarioColumn = new DataGridViewTextBoxColumn();
            IdentificadorTributarioColumn.DataPropertyName = "Tributaria";//campo a mostrar
            IdentificadorTributarioColumn.HeaderText = "Identificador Tributario";//nombre ?
            dgv.Columns.Add(IdentificadorTributarioColumn);
            IdentificadorTributarioColumn.Width = 100;


            // i counts only the rows actually added, so it stays in step with the grid rather than
            // with the list. Example: with three vendedores where the second fails the filter,
            // rows 0 and 1 hold the first and third.
            int i = 0;
            if (_listVendedor != null)
            {
                foreach (Vendedor vendedor in _listVendedor)
                {
                    if (like(vendedor, txtBuscar.Text))
                    {
                        dgv.Rows.Add();
                        // The Id stored here is what getTagFromSelectedRow and CellMouseClick
                        // later read back.
                        dgv.Rows[i].Tag = vendedor.Id;
                        int j = 0;
                        dgv[j++, i].Value = vendedor.Codigo;
                        dgv[j++, i].Value = vendedor.Nombre;
                        dgv[j++, i].Value = vendedor.NombreCorto;
                        dgv[j++, i].Value = vendedor.Domicilio;
                        dgv[j++, i].Value = vendedor.Nivel;
                        dgv[j++, i].Value = vendedor.IdentificadorTributario;
                        i++;
                    }
                }
            }
        }
        #endregion

        #region EVENTOS

        #region RESPONSIVE FORMULARIO
        //Al Redimensionar
        private void frmListVendedor_Resize(object sender, EventArgs e)
        {
            doResize();
        }
        /// <summary>
        /// Hace el reescalado de la interfaz
        /// </summary>
        private void doResize()
        {

            // Example with a 20 px search box: the box sits at 70, so the grid starts at 95. With
            // a form height of 600, the grid is 450 tall and lblShort sits at 555.
            dgv.Top = 70 + txtBuscar.Height + 5;
            dgv.Left = 15;
            dgv.Height = this.Height - 150;
            dgv.Width = this.Width - 35;

            // The box is 50 px narrower than the grid minus the button, and the button starts 30
            // px after the box. This puts the button's right edge 20 px inside the grid's right
            // edge.
            txtBuscar.Width = dgv.Width - btnBuscar.Width - 50;
            txtBuscar.Top = 70;
            txtBuscar.Left = 15;
            btnBuscar.Top = 70;
            btnBuscar.Left = txtBuscar.Left + txtBuscar.Width + 30;

            lblDescripcion.Top = 55;
            lblDescripcion.Left = 15;

            lblShort.Top = this.Height - 45;
            lblShort.Left = this.Width / 2 - lblShort.Width / 2;
        }

        #endregion
        #region LOAD FORMULARIO
        //llenar grilla
        private void frmListVendedor_Load(object sender, EventArgs e)
        {
            // Loading depends on _formParent and _modo having been set by setFormParent. doResize
            // runs after filling so the grid gets its final size.
            _listVendedor = VendedorDA.SelectBy(_formParent);
            llenarGrilla(_listVendedor);
            doResize();

            if (_modo == CRUD.ABM)
            {
                toolStripMenu.Items.Remove(toolStripMenu.Items["strBtnSelect"]);
            }

            ((HelperPermisos)PermisosFactory.getPermisosClientes()).setPermisos(this, toolStripMenu);
        }
        #endregion

        #region EVENTOS MOUSE 
        //seleccionar
        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e, (DataGridView)sender);
        }
        #endregion
        #region  EVENTOS BOTONES
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        public int frmInsert()
        {
            frmVendedor frm;
            //Chequeo d permisos -------
            if (((HelperPermisos)PermisosFactory.getPermisosClientes()).Alta())
            {
                frm = new frmVendedor();
                frm.setFormParent(this, CRUD.INSERT);
                frm.ShowDialog();

                // The list is reloaded only when this form's _cancel flag, which the child dialog
                // can set through setCancel, is false.
                if (!this.getCancel())
                {
                    _listVendedor = VendedorDA.SelectBy(_formParent);
                    llenarGrilla(_listVendedor);
                }
            }
            return 0;
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        public int frmUpdate()
        {
            frmVendedor frm;
            if (((HelperPermisos)PermisosFactory.getPermisosClientes()).Modificacion())
            {
                // A row id above zero is required. -1 (no rows or no current cell) and 0 (empty
                // Tag) both skip the dialog. Unlike frmInsert, the list is reloaded without
                // checking the cancel flag.
                _index = getTagFromSelectedRow();
                if (_index > 0)
                {
                    frm = new frmVendedor();

                    frm.setFormParent(this, CRUD.UPDATE);
                    frm.ShowDialog();

                    _listVendedor = VendedorDA.SelectBy(_formParent);
                    llenarGrilla(_listVendedor);
                }
            }

            return 0;
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        public void frmDelete()
        {
            frmVendedor frm;
            if (((HelperPermisos)PermisosFactory.getPermisosClientes()).Baja())
            {
                // Uses the same selection rule as frmUpdate: nothing happens unless the current
                // row carries an id above zero.
                _index = getTagFromSelectedRow();
                if (_index > 0)
                {
                    frm = new frmVendedor();

                    frm.setFormParent(this, CRUD.DELETE);
                    frm.ShowDialog();

                    _listVendedor = VendedorDA.SelectBy(_formParent);
                    llenarGrilla(_listVendedor);
                }
            }
        }

        public void frmSelect()
        {
            //Pemisos
            if (((HelperPermisos)PermisosFactory.getPermisosClientes()).Consulta())
            {
                // The id must be set before setRet passes it to the caller. With no caller, the
                // form just closes.
                _index = getTagFromSelectedRow();
                //Aplica para busqueda, acciones no menores a update
                if (_index > 0)
                {
                    if (_formParent != null)
                    {
                        _formParent.setRet(_index);
                    }
                    if (_formParent != null)
                        _formParent.setCancel(false);
                    this.Close();
                }
            }
        }

        public void frmClose()
        {
            // Marks the caller as cancelled before closing, so a caller that checks getCancel
            // after ShowDialog knows that no vendedor was chosen.
            if (_formParent != null) _formParent.setCancel(true);
            this.Close();
        }
        #endregion

        #region EVENTOS STRIP MENU [CALL]
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }
        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {
            frmSelect();
        }
        #endregion


        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double click on the column header has RowIndex -1 and is ignored; only data rows
            // trigger selection.
            if (e.RowIndex >= 0)
            {
                frmSelect();
            }
        }

        private void frmListVendedor_KeyDown(object sender, KeyEventArgs e)
        {
            // F6, Delete, Escape and Insert map to the toolbar actions. Each handled key sets
            // e.Handled so the grid does not also act on it.
            switch (e.KeyCode)
            {
                case Keys.F6: frmUpdate(); e.Handled = true; break;
                case Keys.Delete: frmDelete(); e.Handled = true; break;
                case Keys.Escape: frmClose(); e.Handled = true; break;
                case Keys.Insert: frmInsert(); e.Handled = true; break;

                case Keys.Enter:
                    switch (_modo)
                    {
                        case CRUD.ABM: frmUpdate(); break;
                        case CRUD.SELECT: frmSelect(); break;
                        default: frmSelect(); break;
                    }
                    e.Handled = true;
                    break;
            }
        }


        /// <summary>
        /// An empty or blank search matches every vendedor. Otherwise the trimmed text is looked
        /// for in Nombre, NombreCorto, IdentificadorTributario, Domicilio and Codigo, and any InStr
        /// result above zero counts as a match. Example: " ana " is searched as "ana". Nivel is not
        /// searched.
        /// </summary>
        private bool like(Vendedor vendedor, string value)
        {
            if (value.Trim().Length > 0)
            {
                if (HelperString.InStr(1, vendedor.Nombre, value.Trim(), false) > 0 ||
                    HelperString.InStr(1, vendedor.NombreCorto, value.Trim(), false) > 0 ||
                    HelperString.InStr(1, vendedor.IdentificadorTributario, value.Trim(), false) > 0 ||
                    HelperString.InStr(1, vendedor.Domicilio, value.Trim(), false) > 0 ||
                    HelperString.InStr(1, vendedor.Codigo, value.Trim(), false) > 0)
                {
                    return true;
                }
                else
                    return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Every keystroke filters the cached list again without reloading it from the data layer.
        /// </summary>
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            llenarGrilla(_listVendedor);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
        }


        #endregion
    }
}
