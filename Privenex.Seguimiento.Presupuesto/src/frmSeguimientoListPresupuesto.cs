/*
 * Lists the quotes tied to one tracking folder in an upper grid and, in a lower grid, the mails
 * sent for the selected quote; it also opens the quote and mail dialogs for adding, editing and
 * deleting. When the form is built with a folder number, loading looks up that folder or creates
 * it with a placeholder quote, keeps its id in _id, and then frmLoad fills both grids. Each CRUD
 * action checks this module's profile permissions, stores the target row's id in _index, shows a
 * modal dialog with this form as its ICRUD parent, and then reloads. Every grid row carries its
 * DAO object in Tag, and getTagFromSelectedRow reads it back for the current cell's row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Privenex.Util.Log;

namespace Privenex.Seguimiento.Presupuesto
{
    /// <summary>
    /// Serves both as a standalone window and as a tab page through IFormTab, and as an ICRUD
    /// parent so that child dialogs can query it for ids and report cancellation.
    /// </summary>
    public class frmSeguimientoListPresupuesto : Form, ICRUD, Privenex.DAO.Seguimiento.IFormTab
    {
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnModificar;
        private System.Windows.Forms.Button btnAgregar;
        private Privenex.AgentesRoles.Frm.MyDataGridView dgv;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.Label lblMailPresupuesto;
        private System.Windows.Forms.Label lblSalir;
        private Privenex.AgentesRoles.Frm.MyDataGridView dgvMailPresupuesto;
        private System.Windows.Forms.Button btnMailsUpdate;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton strBtnInsert;
        private System.Windows.Forms.ToolStripButton strBtnDelete;
        private System.Windows.Forms.ToolStripButton strBtnUpdate;
        private System.Windows.Forms.ToolStripButton strBtnSalir;
        private System.Windows.Forms.Label lblDescCarpeta;
        private System.Windows.Forms.Label lblCarpeta;
        /// <summary>
        /// Id of the tracking folder whose quotes are listed. It is passed to child dialogs as
        /// IdSeguimiento and filters the SeguimientoPresupuestoDA query; frmLoad(carpeta) or
        /// setFormParent assigns it.
        /// </summary>
        private int _id;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Rows most recently fetched for the upper grid; llenarGrillaPresupuesto replaces this
        /// list on every reload.
        /// </summary>
        private List<Privenex.DAO.Seguimiento.SeguimientoPresupuesto> _listSeguimientoPresupuesto = null;
        /// <summary>
        /// Folder number given to the one-argument constructor; the Load handler branches on
        /// whether it is null.
        /// </summary>
        private String nrocarpeta = null;
        /// <summary>
        /// Becomes true only through the folder constructor, and is passed as the
        /// "isAplicacionSeguimiento" parameter to frmPresupuesto on insert and on update.
        /// </summary>
        private bool isAplicacionSeguimiento = false;

        /// <summary>
        /// Host form set through FrmTabs when the list is shown as a tab.
        /// </summary>
        private System.Windows.Forms.Form _frmTabs = null;
        /// <summary>
        /// Flag that frmInsert checks after its dialog closes: a true value skips the reload.
        /// setCancel is public, so callers can set it.
        /// </summary>
        private Boolean _cancel = false;
        /// <summary>
        /// Id of the row that a child dialog should work on: a quote id for update and delete, a
        /// mail id for the mail view. getID() returns it.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Returned by getID2(); starts at -1.
        /// </summary>
        private int _index2 = -1;
        /// <summary>
        /// Holds whatever value was last passed to setRet; it starts at -1.
        /// </summary>
        private int _value = -1;

        /// <summary>
        /// Releases the designer container's components before the base form's own disposal.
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
            this.lblShort = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.lblMailPresupuesto = new System.Windows.Forms.Label();
            this.lblSalir = new System.Windows.Forms.Label();
            this.btnMailsUpdate = new System.Windows.Forms.Button();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.strBtnInsert = new System.Windows.Forms.ToolStripButton();
            this.strBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.strBtnUpdate = new System.Windows.Forms.ToolStripButton();
            this.strBtnSalir = new System.Windows.Forms.ToolStripButton();
            this.lblDescCarpeta = new System.Windows.Forms.Label();
            this.lblCarpeta = new System.Windows.Forms.Label();
            this.dgvMailPresupuesto = new Privenex.AgentesRoles.Frm.MyDataGridView();
            this.dgv = new Privenex.AgentesRoles.Frm.MyDataGridView();
            this.toolStripMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblShort
            // 
            this.lblShort.AutoSize = true;
            this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShort.Location = new System.Drawing.Point(494, 43);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(376, 13);
            this.lblShort.TabIndex = 127;
            this.lblShort.Text = "[ESC] Salir - [ENTER] Seleccionar - [DEL] Borrar - [INS] Agregar ";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(535, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 28);
            this.btnCancel.TabIndex = 126;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(341, 12);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(91, 28);
            this.btnEliminar.TabIndex = 125;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Visible = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.Location = new System.Drawing.Point(244, 12);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(91, 28);
            this.btnModificar.TabIndex = 124;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.UseVisualStyleBackColor = true;
            this.btnModificar.Visible = false;
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(438, 12);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(91, 28);
            this.btnAgregar.TabIndex = 123;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Visible = false;
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcion.Location = new System.Drawing.Point(2, 43);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(87, 13);
            this.lblDescripcion.TabIndex = 121;
            this.lblDescripcion.Text = "Presupuestos:";
            // 
            // lblMailPresupuesto
            // 
            this.lblMailPresupuesto.AutoSize = true;
            this.lblMailPresupuesto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailPresupuesto.Location = new System.Drawing.Point(742, 395);
            this.lblMailPresupuesto.Name = "lblMailPresupuesto";
            this.lblMailPresupuesto.Size = new System.Drawing.Size(128, 13);
            this.lblMailPresupuesto.TabIndex = 133;
            this.lblMailPresupuesto.Text = "Mail de Presupuestos";
            // 
            // lblSalir
            // 
            this.lblSalir.AutoSize = true;
            this.lblSalir.Location = new System.Drawing.Point(327, 633);
            this.lblSalir.Name = "lblSalir";
            this.lblSalir.Size = new System.Drawing.Size(171, 13);
            this.lblSalir.TabIndex = 132;
            this.lblSalir.Text = "[ESC] Salir - [ENTER] Seleccionar ";
            // 
            // btnMailsUpdate
            // 
            this.btnMailsUpdate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMailsUpdate.FlatAppearance.BorderSize = 0;
            this.btnMailsUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnMailsUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMailsUpdate.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Open_16;
            this.btnMailsUpdate.Location = new System.Drawing.Point(1, 388);
            this.btnMailsUpdate.Name = "btnMailsUpdate";
            this.btnMailsUpdate.Size = new System.Drawing.Size(20, 20);
            this.btnMailsUpdate.TabIndex = 170;
            this.btnMailsUpdate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMailsUpdate.UseVisualStyleBackColor = true;
            this.btnMailsUpdate.Click += new System.EventHandler(this.btnMailsUpdate_Click);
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
            this.toolStripMenu.Size = new System.Drawing.Size(876, 39);
            this.toolStripMenu.TabIndex = 171;
            this.toolStripMenu.Text = "toolStripMenu";
            // 
            // strBtnInsert
            // 
            this.strBtnInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnInsert.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Agregar_32;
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
            this.strBtnDelete.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Borrar_32;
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
            this.strBtnUpdate.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Actualizar_32;
            this.strBtnUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnUpdate.Name = "strBtnUpdate";
            this.strBtnUpdate.Size = new System.Drawing.Size(36, 36);
            this.strBtnUpdate.Text = "Actualizar";
            this.strBtnUpdate.Click += new System.EventHandler(this.strBtnUpdate_Click);
            // 
            // strBtnSalir
            // 
            this.strBtnSalir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnSalir.Image = global::Privenex.Seguimiento.Presupuesto.Properties.Resources.Salir_32;
            this.strBtnSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSalir.Name = "strBtnSalir";
            this.strBtnSalir.Size = new System.Drawing.Size(36, 36);
            this.strBtnSalir.Text = "toolStripButton4";
            this.strBtnSalir.ToolTipText = "Salir";
            this.strBtnSalir.Click += new System.EventHandler(this.strBtnSalir_Click);
            // 
            // lblDescCarpeta
            // 
            this.lblDescCarpeta.AutoSize = true;
            this.lblDescCarpeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescCarpeta.Location = new System.Drawing.Point(195, 43);
            this.lblDescCarpeta.Name = "lblDescCarpeta";
            this.lblDescCarpeta.Size = new System.Drawing.Size(55, 13);
            this.lblDescCarpeta.TabIndex = 172;
            this.lblDescCarpeta.Text = "Carpeta:";
            // 
            // lblCarpeta
            // 
            this.lblCarpeta.AutoSize = true;
            this.lblCarpeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarpeta.Location = new System.Drawing.Point(288, 43);
            this.lblCarpeta.Name = "lblCarpeta";
            this.lblCarpeta.Size = new System.Drawing.Size(28, 13);
            this.lblCarpeta.TabIndex = 173;
            this.lblCarpeta.Text = "222";
            // 
            // dgvMailPresupuesto
            // 
            this.dgvMailPresupuesto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMailPresupuesto.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMailPresupuesto.Location = new System.Drawing.Point(5, 414);
            this.dgvMailPresupuesto.Name = "dgvMailPresupuesto";
            this.dgvMailPresupuesto.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMailPresupuesto.Size = new System.Drawing.Size(865, 216);
            this.dgvMailPresupuesto.TabIndex = 128;
            this.dgvMailPresupuesto.DoubleClick += new System.EventHandler(this.dgvMailPresupuesto_DoubleClick);
            // 
            // dgv
            // 
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv.Location = new System.Drawing.Point(5, 59);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(865, 323);
            this.dgv.TabIndex = 122;
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            // 
            // frmSeguimientoListPresupuesto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 658);
            this.Controls.Add(this.lblCarpeta);
            this.Controls.Add(this.lblDescCarpeta);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnModificar);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.btnMailsUpdate);
            this.Controls.Add(this.lblMailPresupuesto);
            this.Controls.Add(this.lblSalir);
            this.Controls.Add(this.dgvMailPresupuesto);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.lblDescripcion);
            this.Name = "frmSeguimientoListPresupuesto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista Prespuestos.";
            this.Load += new System.EventHandler(this.frmSeguimientoListPresupuesto_Load);
            this.Resize += new System.EventHandler(this.frmSeguimientoListPresupuesto_Resize);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Module id passed to Factory.getAccesosPerfilesPorModulo in every permission check of
        /// insert, update and delete.
        /// </summary>
        private int getIdModulo()
        {
            return 109;
        }

        /// <summary>
        /// Inserts a blank quote header for a new folder and returns the value from
        /// SeguimientoPresupuestoDA.SeguimientoPresupuestoInsert, which frmLoad(carpeta) passes to
        /// CreateCarpeta as the quote id.
        /// </summary>
        public int frmInsertPresupuestoDummy()
        {
            HeaderCarpeta _seguimiento_cabecera = new HeaderCarpeta();

            // Text fields are set to empty strings and the code-like fields to "-1". This lets the
            // record be stored before the user has entered anything.
            _seguimiento_cabecera.IdOperacion = -1;
            _seguimiento_cabecera.Despachante = "";
            _seguimiento_cabecera.Cliente = "";
            _seguimiento_cabecera.eMail = "";
            _seguimiento_cabecera.Cuit = "";

            _seguimiento_cabecera.VendedorComprador = "";
            _seguimiento_cabecera.Mercaderia = "";
            _seguimiento_cabecera.Descripcion = "";

            _seguimiento_cabecera.VuestraReferencia = "";
            _seguimiento_cabecera.OrigenDestino = "-1";
            _seguimiento_cabecera.Aduana = "-1";
            _seguimiento_cabecera.Contacto = "";
            _seguimiento_cabecera.Telefono = "";
            _seguimiento_cabecera.Via = "-1";

            // Creation and modification audit fields both take the current time and the user
            // returned by Factory.getUsuarios(); the group comes from the same user.
            _seguimiento_cabecera.FechaCreacion = DateTime.Now;
            _seguimiento_cabecera.UsuarioIdCreacion = Factory.getUsuarios().Usuarioid;
            _seguimiento_cabecera.FechaModificado = DateTime.Now;
            _seguimiento_cabecera.UsuarioIdModificacion = Factory.getUsuarios().Usuarioid;
            _seguimiento_cabecera.GrupoId = Factory.getUsuarios().Grupoid;

            _seguimiento_cabecera.MedioTransporte = "";
            _seguimiento_cabecera.DatosTranporte = "";
            _seguimiento_cabecera.FechaArribo = null;
            _seguimiento_cabecera.Giro = "";

            _seguimiento_cabecera.UsuarioIdModificacion = Factory.getUsuarios().Usuarioid;
            _seguimiento_cabecera.FechaModificado = DateTime.Now;
            // Estado -1 and IdServicio 1 are the only non-blank status values on the placeholder;
            // ParentId stays null.
            _seguimiento_cabecera.Estado = -1;
            _seguimiento_cabecera.IdServicio = 1;
            _seguimiento_cabecera.ParentId = null;

            return SeguimientoPresupuestoDA.SeguimientoPresupuestoInsert(_seguimiento_cabecera);
        }

        /// <summary>
        /// Resolves the folder id for a folder number, creating the folder if it does not exist,
        /// and then fills the grids. It stops with a message and a log entry when the login lookup
        /// returns null.
        /// </summary>
        public void frmLoad(String carpeta)
        {
            Usuarios user = Factory.getLoginByUsuario("Admin", "<clave>");
            if (user == null)
            {
                MessageBox.Show("Usuario o Clave Incorrecto", "Ingreso Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                MyLog.getLog().Debug("Usuario o Clave Incorrecto");
                MyLog.getLog().Debug("Fin checkLogin");
                return;
            }
            // The first matching record supplies _id. When no record matches, a placeholder quote
            // is inserted and a new folder is created around it.
            List<Privenex.DAO.Seguimiento.SeguimientoEstado1> list = SeguimientoEstado1DA.SelectByCarpeta(carpeta, 0, 1);
            if (list.Count > 0)
            {
                _id = list[0].Id;
            }
            else
            {
                int idpresupuesto;
                idpresupuesto = frmInsertPresupuestoDummy();
                // CreateCarpeta's return value becomes _id, so the grids that follow are filtered
                // by the newly created folder.
                _id = SeguimientoDA.CreateCarpeta(carpeta, idpresupuesto, Factory.getUsuarios().Usuarioid, Factory.getUsuarios().Grupoid, null, null);
            }
            frmLoad();
        }
        /// <summary>
        /// Refills the quote grid for _id. The mail grid is refilled only when the grid has a
        /// current row, and it then uses that row's quote id.
        /// </summary>
        public void frmLoad()
        {
            // INIT LISTA PRINCIPAL
            llenarGrillaPresupuesto();
            Privenex.DAO.Seguimiento.SeguimientoPresupuesto presupuesto = (Privenex.DAO.Seguimiento.SeguimientoPresupuesto)getTagFromSelectedRow(dgv);
            if (presupuesto != null)
            {
                List<Privenex.DAO.Seguimiento.MailPresupuesto> listMailPresupuesto = MailPresupuestoDA.SelectBy(presupuesto.Id);
                llenarGrillaMails(dgvMailPresupuesto, listMailPresupuesto);
            }
        }

        #endregion
        /// <summary>
        /// Rebuilds the given grid's columns from scratch and writes one row per mail. The
        /// parameter hides the dgv field, so this method writes only to the grid that is passed in.
        /// </summary>
        private void llenarGrillaMails(Privenex.AgentesRoles.Frm.MyDataGridView dgv, List<MailPresupuesto> _listMailPresupuesto)
        {
            // Rows and columns are cleared first so that row indexes start again at 0, which the
            // counter e depends on.
            dgv.Rows.Clear();
            dgv.Columns.Clear();

            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn col_1 = new DataGridViewTextBoxColumn();
            col_1.DataPropertyName = "Cliente";
            col_1.HeaderText = "Cliente";
            dgv.Columns.Add(col_1);
            col_1.Width = 150;

            DataGridViewTextBoxColumn col_5 = new DataGridViewTextBoxColumn();
            col_5.DataPropertyName = "VendedorComprador";
            col_5.HeaderText = "Vendedor/Comprador";
            dgv.Columns.Add(col_5);
            col_5.Width = 150;

            DataGridViewTextBoxColumn col_6 = new DataGridViewTextBoxColumn();
            col_6.DataPropertyName = "Mercaderia";
            col_6.HeaderText = "Mercaderia";
            dgv.Columns.Add(col_6);
            col_6.Width = 150;

            DataGridViewTextBoxColumn col_12 = new DataGridViewTextBoxColumn();
            col_12.DataPropertyName = "Contacto";
            col_12.HeaderText = "Contacto";
            dgv.Columns.Add(col_12);
            col_12.Width = 150;

            DataGridViewTextBoxColumn col_13 = new DataGridViewTextBoxColumn();
            col_13.DataPropertyName = "FechaCreado";
            col_13.HeaderText = "Fecha Enviado";
            dgv.Columns.Add(col_13);
            col_13.Width = 150;
            // No DataSource is set, so DataPropertyName binds nothing. Values are written by
            // column index, and the i++ sequence must follow the order in which the columns were
            // added (Cliente=0 … Fecha Enviado=4).
            int e = 0;

            // A null list leaves the grid with its columns and no rows.
            if (_listMailPresupuesto != null)
            {
                foreach (Privenex.DAO.Seguimiento.MailPresupuesto _MailPresupuesto in _listMailPresupuesto)
                {
                    dgv.Rows.Add();
                    // The Tag keeps the MailPresupuesto object so that frmMailPresupuetoView can
                    // recover it from the selected row.
                    dgv.Rows[e].Tag = _MailPresupuesto;
                    int i = 0;
                    dgv[i++, e].Value = _MailPresupuesto.Cliente;
                    dgv[i++, e].Value = _MailPresupuesto.VendedorComprador;
                    dgv[i++, e].Value = _MailPresupuesto.Mercaderia;
                    dgv[i++, e].Value = _MailPresupuesto.Contacto;
                    // FechaCreacion feeds the fifth column, "Fecha Enviado".
                    dgv[i++, e].Value = _MailPresupuesto.FechaCreacion;
                    e++;
                }
            }
        }
        /// <summary>
        /// Queries the quotes for the fixed first argument, the current user's group and folder
        /// _id, caches them in _listSeguimientoPresupuesto, and rebuilds the upper grid with seven
        /// columns.
        /// </summary>
        private void llenarGrillaPresupuesto()
        {
            _listSeguimientoPresupuesto = SeguimientoPresupuestoDA.SelectBy(15, Factory.getUsuarios().Grupoid, _id);
            dgv.Rows.Clear();
            dgv.Columns.Clear();

            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn Despachante = new DataGridViewTextBoxColumn();
            Despachante.DataPropertyName = "Despachante";
            Despachante.HeaderText = "Despachante";
            dgv.Columns.Add(Despachante);
            Despachante.Width = 130;

            DataGridViewTextBoxColumn Cliente = new DataGridViewTextBoxColumn();
            Cliente.DataPropertyName = "Cliente";
            Cliente.HeaderText = "Cliente";
            dgv.Columns.Add(Cliente);
            Cliente.Width = 130;

            DataGridViewTextBoxColumn eMail = new DataGridViewTextBoxColumn();
            eMail.DataPropertyName = "eMail";
            eMail.HeaderText = "eMail";
            dgv.Columns.Add(eMail);
            eMail.Width = 130;

            DataGridViewTextBoxColumn VendedorComprador = new DataGridViewTextBoxColumn();
            VendedorComprador.DataPropertyName = "VendedorComprador";
            VendedorComprador.HeaderText = "Vendedor / Comprador";
            dgv.Columns.Add(VendedorComprador);
            VendedorComprador.Width = 130;

            DataGridViewTextBoxColumn OrigenDestino = new DataGridViewTextBoxColumn();
            OrigenDestino.DataPropertyName = "OrigenDestino";
            OrigenDestino.HeaderText = "Origen / Destino";
            dgv.Columns.Add(OrigenDestino);
            OrigenDestino.Width = 150;

            DataGridViewTextBoxColumn Aduana = new DataGridViewTextBoxColumn();
            Aduana.DataPropertyName = "Aduana";
            Aduana.HeaderText = "Aduana";
            dgv.Columns.Add(Aduana);
            Aduana.Width = 130;

            DataGridViewTextBoxColumn Contacto = new DataGridViewTextBoxColumn();
            Contacto.DataPropertyName = "Contacto";
            Contacto.HeaderText = "Contacto";
            dgv.Columns.Add(Contacto);
            Contacto.Width = 130;
            // As in the mail grid, values go in by index: Despachante=0 through Contacto=6. A new
            // column must be added in the same position as its value line.
            int e = 0;

            if (_listSeguimientoPresupuesto != null)
            {
                foreach (Privenex.DAO.Seguimiento.SeguimientoPresupuesto _SeguimientoPresupuesto in _listSeguimientoPresupuesto)
                {
                    dgv.Rows.Add();
                    // The Tag holds the SeguimientoPresupuesto that update, delete and the
                    // cell-click handler read back.
                    dgv.Rows[e].Tag = _SeguimientoPresupuesto;
                    int i = 0;
                    dgv[i++, e].Value = _SeguimientoPresupuesto.Despachante;
                    dgv[i++, e].Value = _SeguimientoPresupuesto.Cliente;
                    dgv[i++, e].Value = _SeguimientoPresupuesto.eMail;
                    dgv[i++, e].Value = _SeguimientoPresupuesto.VendedorComprador;
                    dgv[i++, e].Value = _SeguimientoPresupuesto.OrigenDestino;
                    dgv[i++, e].Value = _SeguimientoPresupuesto.Aduana;
                    dgv[i++, e].Value = _SeguimientoPresupuesto.Contacto;
                    e++;
                }
            }
        }

        #region ICRUD
        /// <summary>
        /// Opens frmPresupuesto in ALTA mode for folder _id when the profile's Alta flag is "1". It
        /// reloads afterwards unless this form's cancel flag is set, and it returns 0 in either
        /// branch.
        /// </summary>
        public int frmInsert()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta == "1")
            {
                frmPresupuesto _frmPresupuesto = new frmPresupuesto();
                _frmPresupuesto.IdSeguimiento = _id;
                Parameters parameters = new Parameters();
                // The dialog receives the standalone/folder flag through a Parameters bag before
                // setFormParent is called.
                parameters.addParam("isAplicacionSeguimiento", isAplicacionSeguimiento);
                _frmPresupuesto.setParameters(parameters);
                _frmPresupuesto.setFormParent(this, CRUD.ALTA);
                _frmPresupuesto.ShowDialog();
                if (!this.getCancel())
                    frmLoad();
                return 0;
            }
            else
            {
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return 0;
            }
        }

        /// <summary>
        /// Opens the current quote for editing when the profile's Modificacion flag is "1". It
        /// shows a message when no row exists, reloads unconditionally after the dialog closes, and
        /// always returns 0.
        /// </summary>
        public int frmUpdate()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion == "1")
            {
                Privenex.DAO.Seguimiento.SeguimientoPresupuesto presupuesto = (Privenex.DAO.Seguimiento.SeguimientoPresupuesto)getTagFromSelectedRow(this.dgv);
                if (presupuesto != null)
                {
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion == "1")
                    {
                        frmPresupuesto _frmPresupuesto = new frmPresupuesto();
                        Parameters parameters = new Parameters();
                        parameters.addParam("isAplicacionSeguimiento", isAplicacionSeguimiento);
                        _frmPresupuesto.setParameters(parameters);
                        // _index is set before the dialog opens, because the dialog gets this form
                        // as its ICRUD parent and getID() returns this value.
                        _index = presupuesto.Id;
                        _frmPresupuesto.IdSeguimiento = _id;
                        // frmPresupuesto edits a stored quote in its LOAD mode (load, save on
                        // leaving); its UPDATE mode is the delete screen.
                        _frmPresupuesto.setFormParent(this, CRUD.LOAD);
                        _frmPresupuesto.ShowDialog();
                        frmLoad();
                    }
                    else
                    {
                        MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show("Seleccione un presupuesto de la lista");
                }
                return 0;
            }
            else
            {
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return 0;
            }
        }

        /// <summary>
        /// Opens the current quote in frmPresupuesto's delete mode when the profile's Baja flag is
        /// "1". It logs any exception and shows its message, and afterwards it always clears the
        /// parent's cancel flag when a parent is set.
        /// </summary>
        public void frmDelete()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja == "1")
            {
                try
                {
                    Privenex.DAO.Seguimiento.SeguimientoPresupuesto presupuesto = (Privenex.DAO.Seguimiento.SeguimientoPresupuesto)getTagFromSelectedRow(this.dgv);
                    if (presupuesto != null)
                    {
                        frmPresupuesto _frmPresupuesto = new frmPresupuesto();
                        // The quote id goes into _index for the dialog, and the folder id goes
                        // into IdSeguimiento.
                        _index = presupuesto.Id;
                        _frmPresupuesto.IdSeguimiento = _id;
                        // frmPresupuesto loads and deletes a quote in its UPDATE mode ("Borrar
                        // Presupuesto Seleccionado"); it loads nothing in DELETE.
                        _frmPresupuesto.setFormParent(this, CRUD.UPDATE);
                        _frmPresupuesto.ShowDialog();
                        // Reloading after the dialog drops a removed quote from the grid and
                        // repopulates the mail grid for whichever row is then current.
                        frmLoad();
                    }
                    else
                    {
                        MessageBox.Show("Seleccione un presupuesto de la lista");
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error(ex.Message ?? "");
                    MessageBox.Show(ex.Message, "");
                }
                finally
                {
                    // _formParent is non-null only after setFormParent has been called, so a
                    // standalone list skips this step.
                    if (_formParent != null)
                        _formParent.setCancel(false);
                }
            }
            else
            {
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        public void frmRefresh()
        {

        }
        #endregion

        #region METODOS
        private void LoadCombos()
        {

        }
        #endregion

        #region FUNCIONES

        /// <summary>
        /// Returns the Tag of the row that holds the grid's current cell, or null when the grid has
        /// no rows. Callers cast the result to the DAO type that the grid was filled with.
        /// </summary>
        private object getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell c = dgv.CurrentCell;

                return dgv.Rows[c.RowIndex].Tag;
            }
            else
            {
                return null;
            }
        }
        #endregion


        #region ITAB
        /// <summary>
        /// Tab-host entry point; it applies the same layout as the Resize handler.
        /// </summary>
        public void frmResize()
        {
            doResize();
        }

        public void setDockInTabs(bool value)
        {
            //do nothing
        }

        /// <summary>
        /// Tells the tab host that this form may be docked as a tab.
        /// </summary>
        public bool solapaAdjuntable()
        {
            return true;
        }

        public System.Windows.Forms.Form FrmTabs
        {
            get { return _frmTabs; }
            set { _frmTabs = value; }
        }
        #endregion

        #region ITCRUD

        /// <summary>
        /// Stores a result value that getRet later returns.
        /// </summary>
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

        private ICRUD _formParent;
        private CRUD _modo;

        /// <summary>
        /// Records the parent and mode, and replaces _id with the parent's getID(). When embedded,
        /// this form therefore lists the quotes of the id that the parent exposes.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }
        public Boolean getCancel()
        {
            return _cancel;
        }

        public void setCancel(Boolean cancel)
        {
            _cancel = cancel;
        }

        /// <summary>
        /// Exposes _index, the id of the row last acted on, to dialogs opened with this form as
        /// parent.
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
        /// Parameterless form: the Load handler hides the toolbar and folder labels and loads no
        /// data.
        /// </summary>
        public frmSeguimientoListPresupuesto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Folder form: the Load handler resolves the folder and fills the grids, and quote dialogs
        /// receive isAplicacionSeguimiento=true.
        /// </summary>
        public frmSeguimientoListPresupuesto(String carpeta)
        {
            nrocarpeta = carpeta;
            isAplicacionSeguimiento = true;
            InitializeComponent();
        }

        /// <summary>
        /// With a folder number, it loads that folder's data and shows the toolbar and the folder
        /// caption. Otherwise it only hides them, leaving the grids empty until frmLoad is called.
        /// </summary>
        private void frmSeguimientoListPresupuesto_Load(object sender, EventArgs e)
        {
            if (nrocarpeta != null)
            {
                frmLoad(nrocarpeta);
                toolStripMenu.Visible = true;
                lblCarpeta.Text = nrocarpeta;
                lblCarpeta.Visible = true;
                lblDescCarpeta.Visible = true;

            }
            else
            {
                toolStripMenu.Visible = false;
                lblCarpeta.Visible = false;
                lblDescCarpeta.Visible = false;
            }
        }

        /// <summary>
        /// Clicking any cell of the quote grid reloads the mail grid for the quote in the current
        /// row.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Privenex.DAO.Seguimiento.SeguimientoPresupuesto presupuesto = (Privenex.DAO.Seguimiento.SeguimientoPresupuesto)getTagFromSelectedRow(dgv);
            if (presupuesto != null)
            {
                List<Privenex.DAO.Seguimiento.MailPresupuesto> listMailPresupuesto = MailPresupuestoDA.SelectBy(presupuesto.Id);
                llenarGrillaMails(dgvMailPresupuesto, listMailPresupuesto);
            }
        }

        /// <summary>
        /// Opens the selected mail in frmMailPresupuesto's UPDATE mode with its ID in _index, then
        /// reloads both grids. It does nothing when the mail grid is empty.
        /// </summary>
        private void frmMailPresupuetoView()
        {
            Privenex.DAO.Seguimiento.MailPresupuesto _mailpresupuesto = (Privenex.DAO.Seguimiento.MailPresupuesto)getTagFromSelectedRow(dgvMailPresupuesto);
            if (_mailpresupuesto != null)
            {
                frmMailPresupuesto form = new frmMailPresupuesto();
                _index = _mailpresupuesto.ID;
                form.setFormParent(this, CRUD.UPDATE);
                form.ShowDialog();
                frmLoad();
            }
        }

        private void btnMailsUpdate_Click(object sender, EventArgs e)
        {
            frmMailPresupuetoView();
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            this.frmUpdate();
        }

        private void frmSeguimientoListPresupuesto_Load_1(object sender, EventArgs e)
        {
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSeguimientoListPresupuesto_Resize(object sender, EventArgs e)
        {
            doResize();
        }

        /// <summary>
        /// Keeps the mail grid anchored to the bottom and lets the quote grid take the remaining
        /// height. For example, with Height 700, Width 900 and a mail grid of 216: mail Top =
        /// 700-216-60 = 424, quote grid Height = 700-216-150 = 334, both widths 880, button Top
        /// 404, label Top 409, lblSalir Top 655 and Left 450-171/2 = 365.
        /// </summary>
        private void doResize()
        {
            dgvMailPresupuesto.Top = this.Height - dgvMailPresupuesto.Height - 60;
            dgvMailPresupuesto.Width = this.Width - 20;

            // The quote grid is sized from the mail grid's height, so the mail grid must keep a
            // fixed height for this to fit.
            dgv.Height = this.Height - dgvMailPresupuesto.Height - 150;
            dgv.Width = this.Width - 20;

            btnMailsUpdate.Top = dgvMailPresupuesto.Top - 20;
            lblMailPresupuesto.Top = dgvMailPresupuesto.Top - 15;

            lblSalir.Top = this.Height - 45;
            lblSalir.Left = (this.Width / 2) - (lblSalir.Width / 2);
        }

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Double-clicking a quote row takes the same path as Modificar, including its permission
        /// check.
        /// </summary>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            frmUpdate();
        }

        /// <summary>
        /// Double-clicking a mail row opens that mail, as the small open button does.
        /// </summary>
        private void dgvMailPresupuesto_DoubleClick(object sender, EventArgs e)
        {
            frmMailPresupuetoView();
        }

    }
}
