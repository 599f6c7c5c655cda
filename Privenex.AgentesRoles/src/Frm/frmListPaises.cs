/*
 * Shows the Paises rows returned by PaisesDA.SelectBy in a six-column grid, passing this form's
 * caller to that call, and opens frmPaises as a modal dialog to add, modify or delete the current
 * row. Modify and delete read the row's Generadorid from its Tag into _index, pass this form as
 * parent, and reload and rebuild the grid once the dialog closes. Choosing a row sends the
 * Generadorid to the caller with setRet and clears its cancel flag before closing, and leaving
 * without a choice sets that flag. Load depends on setFormParent having run, for _modo and for the
 * caller it passes to SelectBy.
 */
namespace Privenex.AgentesRoles.Frm
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using TalsaNia.Dao;
    using Privenex.Util.Crud;
    using Privenex.AgentesRoles;


    /// <summary>
    /// Paises list, written in the style of frmListRoles: it is both a child of its caller
    /// (_formParent, none when frmMain opens it) and the ICRUD parent of frmPaises. _index holds the
    /// chosen row's Generadorid, which getID exposes to frmPaises.
    /// </summary>
    public class frmListPaises : Form, ICRUD
    {
        int _id;
        /// <summary>
        /// Caller given to setFormParent; every PaisesDA.SelectBy call in this form passes it, and
        /// it stays null when setFormParent is never called.
        /// </summary>
        ICRUD _formParent;
        /// <summary>
        /// Mode from setFormParent; without that call it keeps its default value, which Load and
        /// the Enter key then act on.
        /// </summary>
        CRUD _modo;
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
        private MyDataGridView dgv;
        private ToolStripButton strBtnSelect;

        private List<Paises> _listPaises = null;
        /// <summary>
        /// Changed only through setCancel; frmInsert reads it after the dialog closes to decide
        /// whether to reload.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Generadorid of the row being acted on, -1 until a row is read; getID hands it to any
        /// dialog holding this form as parent.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Never assigned here, so getID2 keeps returning -1.
        /// </summary>
        private int _index2 = -1;
        /// <summary>
        /// Written only by setRet and returned only by getRet.
        /// </summary>
        private int _value = -1;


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
        /// f must not be null, because its getID is called at once; a form opened with no caller
        /// skips this call, so _formParent stays null and _modo stays at its default.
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

        private System.ComponentModel.IContainer components = null;

        public frmListPaises()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Id from the Tag of the current cell's row, or -1 for an empty grid.
        /// </summary>
        private int getTagFromSelectedRow()
        {

            // Both checks guard the Rows index below, since a grid can hold rows while CurrentCell
            // is null.
            if (dgv.RowCount > 0 && dgv.CurrentCell != null)
            {
                int _wTag;
                DataGridViewCell cell = dgv.CurrentCell;
                // A null Tag converts to 0, which the callers' test for a value above 0 treats as
                // no selection.
                _wTag = Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
                return _wTag;
            }
            else
            {
                return -1;

            }

        }


        /// <summary>
        /// Rebuilds columns and rows from scratch on each call. A null list leaves only the headers.
        /// </summary>
        private void llenarGrilla(List<Paises> _listPaises)
        {
            // Clearing the columns too means each call rebuilds exactly six columns, in the order
            // the fill loop below assumes.
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn gTextBoxGeneradorid = new DataGridViewTextBoxColumn();
            // No DataSource is set, so DataPropertyName does nothing; the loop below writes each
            // cell directly.
            gTextBoxGeneradorid.DataPropertyName = "Generadorid";
            gTextBoxGeneradorid.HeaderText = "Generadorid";
            dgv.Columns.Add(gTextBoxGeneradorid);
            gTextBoxGeneradorid.Width = 100;
            DataGridViewTextBoxColumn gTextBoxCreadopor = new DataGridViewTextBoxColumn();
            gTextBoxCreadopor.DataPropertyName = "Creadopor";
            gTextBoxCreadopor.HeaderText = "Creadopor";
            dgv.Columns.Add(gTextBoxCreadopor);
            gTextBoxCreadopor.Width = 100;
            DataGridViewTextBoxColumn gTextBoxCreadoel = new DataGridViewTextBoxColumn();
            gTextBoxCreadoel.DataPropertyName = "Creadoel";
            gTextBoxCreadoel.HeaderText = "Creadoel";
            dgv.Columns.Add(gTextBoxCreadoel);
            gTextBoxCreadoel.Width = 100;
            DataGridViewTextBoxColumn gTextBoxModificadopor = new DataGridViewTextBoxColumn();
            gTextBoxModificadopor.DataPropertyName = "Modificadopor";
            gTextBoxModificadopor.HeaderText = "Modificadopor";
            dgv.Columns.Add(gTextBoxModificadopor);
            gTextBoxModificadopor.Width = 100;
            DataGridViewTextBoxColumn gTextBoxModificadoel = new DataGridViewTextBoxColumn();
            gTextBoxModificadoel.DataPropertyName = "Modificadoel";
            gTextBoxModificadoel.HeaderText = "Modificadoel";
            dgv.Columns.Add(gTextBoxModificadoel);
            gTextBoxModificadoel.Width = 100;
            DataGridViewTextBoxColumn gTextBoxPais = new DataGridViewTextBoxColumn();
            gTextBoxPais.DataPropertyName = "Pais";
            gTextBoxPais.HeaderText = "Pais";
            dgv.Columns.Add(gTextBoxPais);
            gTextBoxPais.Width = 100;

            int indi = 0; //indice
            if (_listPaises != null)
            {
                foreach (Paises paises in _listPaises)
                {
                    dgv.Rows.Add();
                    // The Tag stores Generadorid, the value that getTagFromSelectedRow later
                    // returns as the row's key.
                    dgv.Rows[indi].Tag = paises.Generadorid;
                    int i = 0;
                    // These six assignments follow the column order added above, so a column added
                    // or moved there must change here too.
                    dgv[i++, indi].Value = paises.Generadorid;
                    dgv[i++, indi].Value = paises.Creadopor;
                    dgv[i++, indi].Value = paises.Creadoel;
                    dgv[i++, indi].Value = paises.Modificadopor;
                    dgv[i++, indi].Value = paises.Modificadoel;
                    dgv[i++, indi].Value = paises.Pais;
                    indi++;
                }
            }
        }


        #region "Eventos"
        private void frmListPaises_Resize(object sender, EventArgs e)
        {
            doResize();
        }

        private void doResize()
        {
            // Example: a form 816 wide and 640 high gives a grid 781 by 520 at (15,70), and puts
            // the 466-wide shortcut label at top 595 and left 408 - 233 = 175.
            dgv.Top = 70;
            dgv.Left = 15;
            dgv.Height = this.Height - 120;
            dgv.Width = this.Width - 35;
            lblDescripcion.Top = 55;
            lblDescripcion.Left = 15;
            lblShort.Top = this.Height - 45;
            lblShort.Left = (this.Width / 2) - (lblShort.Width / 2);
        }

        private void frmListPaises_Load(object sender, EventArgs e)
        {
            // The same caller reference is passed on this load and on every reload after an add,
            // modify or delete.
            _listPaises = PaisesDA.SelectBy(_formParent);

            llenarGrilla(_listPaises);
            doResize();
            // The select button is removed by its Name "strBtnSelect", so the lookup depends on
            // that designer name.
            if (_modo == CRUD.ABM)
            {
                toolStripMenu.Items.Remove(this.toolStripMenu.Items["strBtnSelect"]);
            }
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        public int frmInsert()
        {
            frmPaises frm = new frmPaises();
            // The dialog gets the AGREGAR, MODIFICAR or ELIMINAR mode, together with this form as
            // parent.
            frm.setFormParent(this, CRUD.AGREGAR);
            frm.ShowDialog();
            // _cancel is not reset before ShowDialog, so the check sees whatever setCancel stored
            // last.
            if (!this.getCancel())
            {
                _listPaises = PaisesDA.SelectBy(_formParent);

                llenarGrilla(_listPaises);
            }

            return 0;
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }
        public int frmUpdate()
        {
            // _index is filled before the dialog opens, because the dialog gets this form and can
            // read the key through getID.
            _index = getTagFromSelectedRow();
            if (_index > 0)
            {
                frmPaises frm = new frmPaises();
                frm.setFormParent(this, CRUD.MODIFICAR);
                frm.ShowDialog();

                // The list reloads whatever happened in the dialog, with no cancel check here.
                _listPaises = PaisesDA.SelectBy(_formParent);

                llenarGrilla(_listPaises);
            }

            return 0;
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        public void frmDelete()
        {
            _index = getTagFromSelectedRow();

            if (_index > 0)
            {
                frmPaises frm = new frmPaises();
                frm.setFormParent(this, CRUD.ELIMINAR);
                frm.ShowDialog();
                _listPaises = PaisesDA.SelectBy(_formParent);
                llenarGrilla(_listPaises);
            }

        }

        public void frmSelect()
        {
            // Keys of 0 or less, including -1 for an empty grid, do nothing and keep the form
            // open.
            _index = getTagFromSelectedRow();
            if (_index > 0)
            {
                if (_formParent != null)
                {
                    // The parent receives the Generadorid as its return value, and then its cancel
                    // flag is cleared to mark a real choice.
                    _formParent.setRet(_index);
                }
                if (_formParent != null)
                    _formParent.setCancel(false);
                this.Close();
            }
        }

        public void frmClose()
        {
            // Opened from frmMain with no parent, Escape or Salir just closes the form.
            if (_formParent != null)
                _formParent.setCancel(true);
            this.Close();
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
            // A negative RowIndex is the header row, so a header double-click selects nothing.
            if (e.RowIndex < 0)
                return;
            frmSelect();
        }

        #endregion

        /// <summary>
        /// Enter edits in ABM mode and selects in SELECT, NULL or any other mode.
        /// </summary>
        private void frmListPaises_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so these keys reach the form even when the grid has focus.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;

                // Example: with _modo at ABM, Enter opens frmPaises in MODIFICAR mode; in any
                // other mode it returns the row to the caller and closes.
                case Keys.Return:
                    switch (_modo)
                    {
                        case CRUD.ABM:
                            frmUpdate();
                            break;
                        case CRUD.SELECT:
                            frmSelect();
                            break;
                        case CRUD.NULL:
                        default:
                            frmSelect();
                            break;
                    }
                    e.Handled = true;
                    break;

                // F6, Delete and Insert work in every mode, including SELECT, where the select
                // button stays visible.
                case Keys.F6:
                    frmUpdate();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    frmDelete();
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    frmInsert();
                    e.Handled = true;
                    break;

            }
        }

        #region Codigo generado por el Diseñador de Windows Forms
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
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
        /// doResize replaces these positions on Load; for example, the grid goes from (15,92) to
        /// (15,70). The bottom buttons start hidden, so the toolbar and the keys are the only ways
        /// to reach their actions.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.dgv = new Privenex.AgentesRoles.Frm.MyDataGridView();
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
            this.dgv.Location = new System.Drawing.Point(15, 92);
            this.dgv.Name = "dgv";
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(466, 248);
            this.dgv.TabIndex = 110;
            this.dgv.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(24, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(34, 13);
            this.label25.TabIndex = 109;
            this.label25.Text = "Paises";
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
                "";
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcion.Location = new System.Drawing.Point(9, 47);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(88, 13);
            this.lblDescripcion.TabIndex = 109;
            this.lblDescripcion.Text = "Lista de Paises";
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
            // frmListPaises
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
            this.Name = "frmListPaises";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista de Paises";
            this.Load += new System.EventHandler(this.frmListPaises_Load);
            this.Resize += new System.EventHandler(this.frmListPaises_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListPaises_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
