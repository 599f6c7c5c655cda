/*
 * Shows the Transporte records from TransporteDA in a grid and lets the user add, edit, delete or
 * pick one, either as a maintenance screen (CRUD.ABM) or as a picker for a parent ICRUD. Each row
 * keeps its Transporte object in Tag, and the current row's Id is copied into _index, which getID
 * exposes while a frmTransporte insert, update or delete dialog runs. After those dialogs close,
 * the list is fetched again and the grid is rebuilt. frmSelect and frmClose report the outcome to
 * the parent through setRet and setCancel before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Privenex.Util;
using Privenex.Util.Crud;
using Privenex.AgentesRoles.BO;
using TalsaNia.Dao;

namespace Privenex.AgentesRoles.Frm
{
    public class frmListTransporte : Form, ICRUD
    {
        #region Miembros Privados
        private int _id = 0;
        private List<Transporte> _listTransporte = null;

        /// <summary>
        /// This is the parent given by setFormParent. It is null when the form is opened without
        /// one, which is why every call on it here is null-checked.
        /// </summary>
        private ICRUD _formParent;
        /// <summary>
        /// The mode chosen by the opener. Double-click and Enter edit in ABM and pick in any other
        /// mode, and in ABM the select button is removed on Load.
        /// </summary>
        private CRUD _modo;
        private bool _cancel = false;

        /// <summary>
        /// Id of the Transporte in the current row, or -1 before any selection. getID returns it.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;
        #endregion Miembros Privados

        #region Implementacion de ICRUD
        #region GETTERS/SETTER
        public void setRet(int ret) { _value = ret; }
        public int getRet() { return _value; }
        public void setIndex(int value) { _index = value; }
        #endregion GETTERS/SETTER
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }
        public bool getCancel() { return _cancel; }
        public void setCancel(bool cancel) { _cancel = cancel; }
        public int getID() { return _index; }
        public int getID2() { return _index2; }
        #endregion Implementacion de ICRUD

        #region Constructor
        public frmListTransporte()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Metodos Privados
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                //borrar selección anterior
                foreach (DataGridViewRow dr in dgv.SelectedRows) dr.Selected = false;
                dgv.Rows[e.RowIndex].Selected = true;
                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
            }
            _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
        }

        /// <summary>
        /// Reads the Id from the Transporte stored in the current row's Tag, so it depends on
        /// llenarGrilla having tagged every row. It returns -1 when the grid is empty or has no
        /// current cell, and the callers' _index &gt; 0 test treats that as no selection.
        /// </summary>
        private int getTagFromSelectedRow()
        {
            if (dgv.RowCount > 0 && dgv.CurrentCell != null)
            {
                int retorno;
                DataGridViewCell celda = dgv.CurrentCell;
                retorno = Convert.ToInt32(((Transporte)dgv.Rows[celda.RowIndex].Tag).Id);
                return retorno;
            }
            else
                return -1;
        }

        /// <summary>
        /// Rebuilds the grid from scratch with three columns in the order Id, Cuit, Nombre, then
        /// fills each row by column position, so reordering the columns means reordering the three
        /// writes below. A null list leaves an empty grid with headers only.
        /// </summary>
        private void llenarGrilla(List<Transporte> _listTransporte)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn dgvId = new DataGridViewTextBoxColumn();
            dgvId.DataPropertyName = "Id";
            dgvId.HeaderText = "Id";
            dgv.Columns.Add(dgvId);
            dgvId.Width = 100;

            DataGridViewTextBoxColumn dgvCuit = new DataGridViewTextBoxColumn();
            dgvCuit.DataPropertyName = "Cuit";
            dgvCuit.HeaderText = "Cuit";
            dgv.Columns.Add(dgvCuit);
            dgvCuit.Width = 100;

            DataGridViewTextBoxColumn dgvNombre = new DataGridViewTextBoxColumn();
            dgvNombre.DataPropertyName = "Nombre";
            dgvNombre.HeaderText = "Nombre";
            dgv.Columns.Add(dgvNombre);
            dgvNombre.Width = 100;

            int i = 0;
            if (_listTransporte != null)
                foreach (Transporte t in _listTransporte)
                {

                    dgv.Rows.Add();
                    // The whole Transporte goes in Tag, not just its Id; getTagFromSelectedRow
                    // casts it back.
                    dgv.Rows[i].Tag = t;
                    int col = 0;

                    dgv[col++, i].Value = t.Id;
                    dgv[col++, i].Value = t.Cuit;
                    dgv[col++, i].Value = t.Nombre;

                    i++;
                }
        }

        private void frmListTransporte_Resize(object sender, EventArgs e)
        {
            doResize();
        }

        /// <summary>
        /// Lays out controls from the form's outer size, overriding the designer positions; it runs
        /// on Load and on every Resize. Example: a form 816 wide and 640 high gets a grid 781 by
        /// 520 at (15, 70), and lblShort sits 45 above the bottom edge, centred horizontally.
        /// </summary>
        private void doResize()
        {
            dgv.Top = 70;
            dgv.Left = 15;

            dgv.Height = this.Height - 120;
            dgv.Width = this.Width - 35;

            lblDescripcion.Top = 55;
            lblDescripcion.Left = 15;

            lblShort.Top = this.Height - 45;
            lblShort.Left = this.Width / 2 - lblShort.Width / 2;
        }
        #endregion Metodos Privados

        #region Eventos
        private void frmListTransporte_Load(object sender, EventArgs e)
        {
            // The same SelectBy(null) load is repeated after each insert, update and delete
            // dialog.
            _listTransporte = TransporteDA.SelectBy(null);
            llenarGrilla(_listTransporte);
            doResize();

            // In ABM mode the Seleccionar toolbar button is looked up by its Name and removed.
            if (_modo == CRUD.ABM)
            {
                toolStripMenu.Items.Remove(toolStripMenu.Items["strBtnSelect"]);
            }
        }

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e, (DataGridView)sender);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        /// <summary>
        /// Opens frmTransporte for a new record with this form as parent. The grid is reloaded only
        /// if getCancel is false afterwards, so this relies on the dialog setting this form's
        /// cancel flag. It always returns 0.
        /// </summary>
        public int frmInsert()
        {
            frmTransporte frmT = new frmTransporte();
            frmT.setFormParent(this, CRUD.INSERT);
            frmT.ShowDialog();
            if (!this.getCancel())
            {
                _listTransporte = TransporteDA.SelectBy(null);
                llenarGrilla(_listTransporte);
            }
            return 0;
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        public int frmUpdate()
        {
            // The Id goes into _index before the dialog is created, so getID returns it while that
            // dialog runs. With no row, or an Id of 0 or less, nothing opens.
            _index = getTagFromSelectedRow();
            if (_index > 0)
            {
                frmTransporte _frm = new frmTransporte();
                _frm.setFormParent(this, CRUD.UPDATE);
                _frm.ShowDialog();

                // Unlike frmInsert, this reloads the grid whether or not the dialog was cancelled.
                _listTransporte = TransporteDA.SelectBy(null);
                llenarGrilla(_listTransporte);

            }
            return 0;
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        public void frmDelete()
        {
            // Uses the same selection rule as frmUpdate: only an Id above 0 opens the delete
            // dialog, and the grid is reloaded afterwards in every case.
            _index = getTagFromSelectedRow();
            if (_index > 0)
            {
                frmTransporte _frm = new frmTransporte();
                _frm.setFormParent(this, CRUD.DELETE);
                _frm.ShowDialog();

                _listTransporte = TransporteDA.SelectBy(null);
                llenarGrilla(_listTransporte);
            }
        }

        /// <summary>
        /// Hands the selected Id to the parent through setRet, marks the choice as not cancelled
        /// and closes. With no valid selection the form stays open.
        /// </summary>
        public void frmSelect()
        {
            _index = this.getTagFromSelectedRow();
            if (_index > 0)
            {
                if (_formParent != null) _formParent.setRet(_index);
                if (_formParent != null) _formParent.setCancel(false);
                Close();
            }
        }

        /// <summary>
        /// Closes without a choice, telling the parent the selection was cancelled before the form
        /// closes.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null) _formParent.setCancel(true);
            Close();
        }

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

        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicks on the column header arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                switch (_modo)
                {
                    case CRUD.ABM: frmUpdate(); break;
                    case CRUD.READ: frmSelect(); break;
                    default: frmSelect(); break;
                }
            }
        }

        /// <summary>
        /// The form receives keys before the grid because KeyPreview is set in InitializeComponent.
        /// Enter follows the same mode rule as double-click, while F6, Delete and Insert edit,
        /// delete and add in every mode, picker mode included.
        /// </summary>
        private void frmListTransporte_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    frmClose(); e.Handled = true;
                    break;
                case Keys.Enter:
                    switch (_modo)
                    {
                        case CRUD.ABM: frmUpdate(); break;
                        case CRUD.READ: frmSelect(); break;
                        default: frmSelect(); break;
                    }
                    e.Handled = true;
                    break;

                case Keys.F6: frmUpdate(); e.Handled = true; break;
                case Keys.Delete: frmDelete(); e.Handled = true; break;
                case Keys.Insert: frmInsert(); e.Handled = true; break;
            }

        }
        #endregion Eventos

        #region Codigo generado automaticamente

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.dgv = new MyDataGridView();
            this.label25 = new System.Windows.Forms.Label();
            this.lblShort = new System.Windows.Forms.Label();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.strBtnInsert = new System.Windows.Forms.ToolStripButton();
            this.strBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.strBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.strBtnSelect = new System.Windows.Forms.ToolStripButton();
            this.strBtnSalir = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.toolStripMenu.SuspendLayout();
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
            // dgv
            // 
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv.Location = new System.Drawing.Point(12, 77);
            this.dgv.Name = "dgv";
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(641, 248);
            this.dgv.TabIndex = 110;
            this.dgv.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(24, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(58, 13);
            this.label25.TabIndex = 109;
            this.label25.Text = "Transporte";
            // 
            // lblShort
            // 
            this.lblShort.AutoSize = true;
            this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShort.Location = new System.Drawing.Point(776, 491);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(466, 13);
            this.lblShort.TabIndex = 118;
            this.lblShort.Text = "[ESC] Salir - [ENTER] Seleccionar - [DEL] Borrar - [INS] Agregar - [F6] Modificar " +
                ""; ;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcion.Location = new System.Drawing.Point(9, 47);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(117, 13);
            this.lblDescripcion.TabIndex = 109;
            this.lblDescripcion.Text = "Lista de Transporte";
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
            // frmListTransporte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnModificar);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.lblDescripcion);
            this.KeyPreview = true;
            this.Name = "frmListTransporte";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista de Transporte";
            this.Load += new System.EventHandler(this.frmListTransporte_Load);
            this.Resize += new System.EventHandler(this.frmListTransporte_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListTransporte_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion Codigo generado automaticamente

        /// <summary>
        /// btnEliminar, btnModificar and btnAgregar are hidden in InitializeComponent, so the
        /// toolbar, the keys and double-click are the visible routes to the same actions.
        /// </summary>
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
    }
}
