/*
 * Windows Forms dialog that adds, changes or deletes one Grupos record, using the record id and a
 * CRUD mode it receives from a parent form through the ICRUD interface. The parent must call
 * setFormParent before the form loads, because the Load handler reads the mode and id. Load trims
 * the toolbar to the buttons for that mode, sets the hint and title labels, and in Update or
 * Delete mode fills the name box from the stored record. Keys and buttons then lead to frmInsert,
 * frmUpdate or frmDelete, which write through GruposDA with the current user's id from Factory and
 * report errors through MyLog and a message box. The parent's cancel flag carries the outcome
 * back: Escape sets it true, and the data methods set it false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Privenex.Util.Log;
namespace Privenex.Users.Frm
{
    public partial class frmGrupos :Form, ICRUD
    {

        /// <summary>
        /// Record key to act on, copied from the parent's getID() in setFormParent; frmInsert,
        /// frmUpdate, frmDelete and frmLoad all use it.
        /// </summary>
        private int _id = 0;
        /// <summary>
        /// Record read by frmLoad and reused by frmUpdate. frmLoad can set it to null, so frmUpdate
        /// checks for null and creates a fresh one.
        /// </summary>
        private Grupos _Grupos = new Grupos();
        private bool _cancel = false;
        /// <summary>
        /// Calling form. Every call to setCancel on it is guarded by a null check except the ones
        /// in frmEnter, which expect setFormParent to have run.
        /// </summary>
        private ICRUD _formParent;
        /// <summary>
        /// Value returned by getID() when this form acts as a parent itself. It starts at -1 and
        /// changes only through setIndex.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        private CRUD _modo;
        /// <summary>
        /// Generic return slot for ICRUD. It is set by setRet and read by getRet, and nothing else
        /// in this form touches it.
        /// </summary>
        private int _value = -1;

        public frmGrupos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bit-flag test that is true only when every bit of value is set in _toolbar; for example,
        /// with _toolbar = Salir|Seleccionar, value Salir gives true and value Insert gives false.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return ((_toolbar & value) == value);
        }

        /// <summary>
        /// Looks up the toolbar item by its Name and removes it from toolStripMenu.
        /// </summary>
        private void RemoveItemToolBar(string nameItem)
        {

            this.toolStripMenu.Items.Remove(this.toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Removes the toolbar button for each flag set in _toolbar, checking each flag on its own,
        /// so a mask with several bits removes several buttons in one call.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {

            if (isToolBar(_toolbar, eToolBar.Open))
                RemoveItemToolBar("strBtnOpen");

            if (isToolBar(_toolbar, eToolBar.Insert))
                RemoveItemToolBar("strBtnInsert");

            if (isToolBar(_toolbar, eToolBar.Delete))
                RemoveItemToolBar("strBtnDelete");

            if (isToolBar(_toolbar, eToolBar.Update))
                RemoveItemToolBar("strBtnUpdate");

            if (isToolBar(_toolbar, eToolBar.Save))
                RemoveItemToolBar("strBtnSave");

            if (isToolBar(_toolbar, eToolBar.New))
                RemoveItemToolBar("");

            if (isToolBar(_toolbar, eToolBar.Search))
                RemoveItemToolBar("strBtnSearch");

            if (isToolBar(_toolbar, eToolBar.Print))
                RemoveItemToolBar("strBtnPrint");

            if (isToolBar(_toolbar, eToolBar.Salir))
                RemoveItemToolBar("strBtnSalir");

            if (isToolBar(_toolbar, eToolBar.Seleccionar))
                RemoveItemToolBar("strBtnSelect");

            if (isToolBar(_toolbar, eToolBar.EmailAg))
                RemoveItemToolBar("strBtnEmailGo");

            if (isToolBar(_toolbar, eToolBar.EmailBoxAg))
                RemoveItemToolBar("strBtnEditSchedule");

            if (isToolBar(_toolbar, eToolBar.EmailBoxUp))
                RemoveItemToolBar("strBtnDeleteSchedule");

            if (isToolBar(_toolbar, eToolBar.EmailBoxDe))
                RemoveItemToolBar("strBtnAddSchedule");
        }

        /// <summary>
        /// Keeps only Salir plus one action button for the current mode by passing the bitwise
        /// complement of those two flags, so every other flag asks for its button to be removed;
        /// for example, Update mode keeps Salir and Update. Any mode not listed leaves the toolbar
        /// as designed.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar)
        {

            switch (_modo)
            {
                case CRUD.Search:
                    RemoveItemToolBar(~(eToolBar.Salir | eToolBar.Seleccionar));

                    break;
                case CRUD.View:
                    RemoveItemToolBar(~(eToolBar.Salir | eToolBar.Insert));

                    break;
                case CRUD.Update:
                    RemoveItemToolBar(~(eToolBar.Salir | eToolBar.Update));

                    break;
                case CRUD.Delete:
                    RemoveItemToolBar(~(eToolBar.Salir | eToolBar.Delete));

                    break;
            }
        }

        /// <summary>
        /// Builds the shortcut hint from a fixed "[ESC] Salir " prefix plus a per-mode suffix, and
        /// sets the heading to match; a mode with no case keeps only the prefix and the designer's
        /// heading text.
        /// </summary>
        private void setTitulo()
        {
            this.lblShort.Text = "[ESC] Salir ";


            switch (_modo)
            {
                case CRUD.Search:
                    this.lblShort.Text += "- [F11] Guardar Cambios y Salir";

                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.View:
                    this.lblShort.Text += "- [F11] Agregar y Salir";

                    lblTitulo.Text = "Agregando Nueva Tarea.";

                    break;
                case CRUD.Update:
                    this.lblShort.Text += "- [F11] Guardar Cambios y Salir";

                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.Delete:
                    this.lblShort.Text += "- [DEL] Borrar y Salir";

                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }

        /// <summary>
        /// Runs after setFormParent has set _modo and _id, so the toolbar, labels and loaded data
        /// all follow the mode the parent asked for.
        /// </summary>
        private void frmGrupos_Load(object sender, EventArgs e) {
            LoadCombos();
            // Toolbar and title are set here, before frmLoad; if frmLoad later switches _modo to
            // View because no record was found, they still show the original mode, and only
            // frmEnter follows the new one.
            enableToolbar(toolStripMenu);
            this.setTitulo();
             

            #region opciones Visualización de controles tipo CRUD.
         
              
                // The designer's Button controls are hidden in every mode, so the toolbar and
                // keyboard are the visible ways to act.
                btnInsert.Visible = false;
          
              
                btnDelete.Visible = false;

            
              
                  btnUpdate.Visible = false;
       
            #endregion 


            // View reads nothing from the database; Update and Delete call frmLoad so the name box
            // shows the stored value before the user saves or deletes.
            switch (_modo)
            {
                case CRUD.View:
                case CRUD.Update:

                    if (this._modo == CRUD.View)
                    {
                        //aqui se inicializan controles cuando se visualizan los datos de la tabla relacionada
                    }
                    else
                    {
                        frmLoad();// se une por 1:1
                    }
                    break;
                case CRUD.Delete:
                    frmLoad();
                    break;
            }
        }

        /// <summary>
        /// Toolbar handlers call the data method and then close, whatever it returned.
        /// </summary>
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            this.Close();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            this.Close();
        }

        /// <summary>
        /// Reloads the record on request, through a button that is hidden in every mode.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }

        /// <summary>
        /// Escape path that tells the parent the dialog was cancelled. With no parent set, nothing
        /// happens and the form stays open.
        /// </summary>
        public void frmClose()
        {
            if (this._formParent != null) { this._formParent.setCancel(true); this.Close(); }
        }

        /// <summary>
        /// KeyPreview is true, so this handler sees keys before the focused control does.
        /// </summary>
        private void frmGrupos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    
                    break;
                case Keys.Insert: 
                case Keys.Delete:                   
                case Keys.F11:
                    // Insert and Delete are passed on to the name text box while it has focus, so
                    // the user can edit text, unless the form is in Delete mode; F11 always
                    // triggers the action. For example, Delete typed inside the box in Update mode
                    // does nothing here.
                    if (e.KeyCode != Keys.F11 && this.txtGrupoNombre.Focused && _modo != CRUD.Delete) break;
                    e.Handled = true;
                    frmEnter();
                   
                    break;

            }
        }

       

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        /// <summary>
        /// Runs the action for the current mode. View and Search insert and Update updates, and
        /// each closes the form and clears the parent's cancel flag only when the result is 0 or
        /// more; on -1 the form stays open so the user can retry.
        /// </summary>
        public void frmEnter()
        {
            switch (_modo)
            {
                case CRUD.View:
                    // frmInsert returns whatever GruposDA.GruposInsert returns, or -1 after an
                    // exception, so a negative return from the insert itself also keeps the form
                    // open.
                    if ((frmInsert()) >= 0) { _formParent.setCancel(false); this.Close(); }
                    break;
                case CRUD.Update:
                        if ((frmUpdate()) >= 0)
                    { _formParent.setCancel(false); this.Close(); }
                    break;
                case CRUD.Delete:
                    // Delete always closes the form and leaves the parent's cancel flag false, so
                    // the parent sees a completed action after a delete.
                    frmDelete(); _formParent.setCancel(false); this.Close();
                    break;
                case CRUD.Search:
                    // Here the form closes before the parent's flag is cleared; frmInsert's
                    // finally block has already cleared it as well.
                    if ((frmInsert()) >= 0) { this.Close(); _formParent.setCancel(false); }   ///se une por 1:1
                    break;
            }
        }

        /// <summary>
        /// Standard disposal of designer components; it runs only for managed disposal, when
        /// disposing is true.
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
        /// Designer-created controls. Only toolStripMenu's four buttons and the Load and KeyDown
        /// events are wired to the handlers above.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtGrupoNombre;
        private System.Windows.Forms.Label lblGrupoNombre;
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
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGrupos));
            this.lblGrupoNombre = new System.Windows.Forms.Label();
            this.txtGrupoNombre = new System.Windows.Forms.TextBox();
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
            // lblGrupoNombre
            // 
            this.lblGrupoNombre.AutoSize = true;
            this.lblGrupoNombre.Location = new System.Drawing.Point(33, 89);
            this.lblGrupoNombre.Name = "lblGrupoNombre";
            this.lblGrupoNombre.Size = new System.Drawing.Size(79, 13);
            this.lblGrupoNombre.TabIndex = 12;
            this.lblGrupoNombre.Text = "Grupo Nombre:";
            // 
            // txtGrupoNombre
            // 
            this.txtGrupoNombre.Location = new System.Drawing.Point(118, 86);
            this.txtGrupoNombre.MaxLength = 80;
            this.txtGrupoNombre.Name = "txtGrupoNombre";
            this.txtGrupoNombre.Size = new System.Drawing.Size(150, 20);
            this.txtGrupoNombre.TabIndex = 13;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(289, 42);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(44, 23);
            this.btnInsert.TabIndex = 50;
            this.btnInsert.Text = "Agregar";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Visible = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(240, 42);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(43, 23);
            this.btnLoad.TabIndex = 50;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(289, 71);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(44, 23);
            this.btnUpdate.TabIndex = 50;
            this.btnUpdate.Text = "Actualizar";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(189, 42);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(45, 23);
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
            this.lblShort.Location = new System.Drawing.Point(86, 126);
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
            this.toolStripMenu.Size = new System.Drawing.Size(342, 39);
            this.toolStripMenu.TabIndex = 126;
            this.toolStripMenu.Text = "toolStripMenu";
            // 
            // strBtnInsert
            // 
            this.strBtnInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnInsert.Image = global::Privenex.Users.Properties.Resources.Agregar_32;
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
            this.strBtnDelete.Image = global::Privenex.Users.Properties.Resources.Borrar_32;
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
            this.strBtnUpdate.Image = global::Privenex.Users.Properties.Resources.Actualizar_32;
            this.strBtnUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnUpdate.Name = "strBtnUpdate";
            this.strBtnUpdate.Size = new System.Drawing.Size(36, 36);
            this.strBtnUpdate.Text = "Actualizar";
            this.strBtnUpdate.Click += new System.EventHandler(this.strBtnUpdate_Click);
            // 
            // strBtnSalir
            // 
            this.strBtnSalir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.strBtnSalir.Image = global::Privenex.Users.Properties.Resources.Salir_32;
            this.strBtnSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSalir.Name = "strBtnSalir";
            this.strBtnSalir.Size = new System.Drawing.Size(36, 36);
            this.strBtnSalir.Text = "toolStripButton4";
            this.strBtnSalir.ToolTipText = "Salir";
            this.strBtnSalir.Click += new System.EventHandler(this.strBtnSalir_Click);
            // 
            // frmGrupos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 172);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblGrupoNombre);
            this.Controls.Add(this.txtGrupoNombre);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmGrupos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Grupos";
            this.Load += new System.EventHandler(this.frmGrupos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGrupos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region METODOS
        /// <summary>
        /// Writes the name box value over the record with key _id, stamping Modificadopor and
        /// Modificadoel with the current user and time. It returns 1 on success and -1 after
        /// logging and showing the error.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                // _Grupos is null when frmLoad found nothing or failed; a new object is used then,
                // so the update sends only the fields set below.
                if (_Grupos == null) { _Grupos = new Grupos(); }
                _Grupos.Grupoid = this._id;
                _Grupos.Creadopor = Factory.getUsuarios().Usuarioid;
                _Grupos.Modificadopor = Factory.getUsuarios().Usuarioid;
                _Grupos.Modificadoel = DateTime.Now;
                _Grupos.GrupoNombre = this.txtGrupoNombre.Text;
                GruposDA.GruposUpDate(_Grupos);
                // The parent's cancel flag is cleared both here and in finally, so it ends false
                // even when the update throws.
                if (this._formParent != null) this._formParent.setCancel(false);
                return 1;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmGrupos->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmGrupos->frmUpdate()");
                return -1;
            }
            finally
            {
                if (this._formParent != null) this._formParent.setCancel(false);
            }
        }


        /// <summary>
        /// Builds a new Grupos each time instead of reusing _Grupos, so a record loaded earlier
        /// cannot leak fields into the insert. Creation and modification stamps get the same user
        /// and the current time.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                Grupos _local = new Grupos();
                _local.Grupoid = this._id;
                _local.Creadopor = Factory.getUsuarios().Usuarioid;
                _local.Creadoel = DateTime.Now;
                _local.Modificadopor = Factory.getUsuarios().Usuarioid;
                _local.Modificadoel = DateTime.Now;
				_local.GrupoNombre = this.txtGrupoNombre.Text;
                // The DA result is passed straight to frmEnter, which treats any value of 0 or
                // more as success.
                return GruposDA.GruposInsert(_local);

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmGrupos->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmGrupos->frmInsert");
                return -1;
            }
            finally
            {
                if (this._formParent != null)
                {
                    this._formParent.setCancel(false);
                }
            }
        }

        /// <summary>
        /// Deletes the record with key _id. An exception is logged and shown but not returned, so
        /// callers such as frmEnter close the form and report completion either way.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                GruposDA.GruposDeleteById(this._id);


            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmGrupos->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmGrupos->frmDelete()");
            }
            finally
            {
                // The finally block clears the parent's cancel flag even when the delete failed.
                if (this._formParent != null)
                {
                    this._formParent.setCancel(false);
                }
            }
        }

        /// <summary>
        /// Reads the record for _id into _Grupos and the name box. When no record comes back, the
        /// mode switches to View, so a later frmEnter inserts instead of updating or deleting.
        /// </summary>
        public void frmLoad()
        {

            try
            {
                // Cleared first so that an exception from the select leaves _Grupos null, not
                // holding a stale record, and frmUpdate then builds a new one.
                _Grupos = null;
                _Grupos = GruposDA.GruposSelectById(this._id);
                if (this._Grupos != null)
                {
                    // The id is written back from _id so the record keeps the key the parent asked
                    // for.
                    _Grupos.Grupoid = this._id;
                    txtGrupoNombre.Text = _Grupos.GrupoNombre;

                }
                else
                {
                    // Only _modo changes here; the toolbar and title set during Load are left as
                    // they were.
                    this._modo = CRUD.View;
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmGrupos->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmGrupos->frmLoad()");

            }
            finally
            {
                if (this._formParent != null)
                {
                    this._formParent.setCancel(false);
                }
            }

        }


    

        private void LoadCombos()
        {
          
        
        }

        /// <summary>
        /// Rebuilds the grid from scratch: it clears rows and columns, adds 13 fixed-width text
        /// columns, then fills one row per user with values in the same column order. A null list
        /// leaves just the headers.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<Usuarios> _listUsuarios)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            // Column order here must match the col++ sequence below, because cells are filled by
            // position, not by DataPropertyName.
            DataGridViewTextBoxColumn colIdGrupo = new DataGridViewTextBoxColumn();
            {
                colIdGrupo.DataPropertyName = "Generadorid";
                colIdGrupo.HeaderText = "Generadorid";
                dgv.Columns.Add(colIdGrupo);
                colIdGrupo.Width = 45;
            }

            
            DataGridViewTextBoxColumn Column1 = new DataGridViewTextBoxColumn();
            {
                Column1.DataPropertyName = "Creadopor";
                Column1.HeaderText = "Creadopor";
                dgv.Columns.Add(Column1);
                Column1.Width = 45;
            }

            DataGridViewTextBoxColumn Column2 = new DataGridViewTextBoxColumn();
            {
                Column2.DataPropertyName = "Creadoel";
                Column2.HeaderText = "Creadoel";
                dgv.Columns.Add(Column2);
                Column2.Width = 45;
            }

            DataGridViewTextBoxColumn Column3 = new DataGridViewTextBoxColumn();
            {
                Column3.DataPropertyName = "Modificadopor";
                Column3.HeaderText = "Modificadopor";
                dgv.Columns.Add(Column3);
                Column3.Width = 45;
            }

            DataGridViewTextBoxColumn Column4 = new DataGridViewTextBoxColumn();
            {
                Column4.DataPropertyName = "Modificadoel";
                Column4.HeaderText = "Modificadoel";
                dgv.Columns.Add(Column4);
                Column4.Width = 45;
            }
            DataGridViewTextBoxColumn Column5 = new DataGridViewTextBoxColumn();
            {
                Column5.DataPropertyName = "Usuarioid";
                Column5.HeaderText = "Usuarioid";
                dgv.Columns.Add(Column5);
                Column5.Width = 45;
            }
            DataGridViewTextBoxColumn Column6 = new DataGridViewTextBoxColumn();
            {
                Column6.DataPropertyName = "NivelId";
                Column6.HeaderText = "NivelId";
                dgv.Columns.Add(Column6);
                Column6.Width = 45;
            }
            DataGridViewTextBoxColumn Column7 = new DataGridViewTextBoxColumn();
            {
                Column7.DataPropertyName = "Grupoid";
                Column7.HeaderText = "Grupoid";
                dgv.Columns.Add(Column7);
                Column7.Width = 45;
            }
            DataGridViewTextBoxColumn Column8 = new DataGridViewTextBoxColumn();
            {
                Column8.DataPropertyName = "UsuarioNombre";
                Column8.HeaderText = "UsuarioNombre";
                dgv.Columns.Add(Column8);
                Column8.Width = 45;
            }
            DataGridViewTextBoxColumn Column9 = new DataGridViewTextBoxColumn();
            {
                Column9.DataPropertyName = "Email";
                Column9.HeaderText = "Email";
                dgv.Columns.Add(Column9);
                Column9.Width = 45;
            }
            DataGridViewTextBoxColumn Column10 = new DataGridViewTextBoxColumn();
            {
                Column10.DataPropertyName = "UsuarioSmartID";
                Column10.HeaderText = "UsuarioSmartID";
                dgv.Columns.Add(Column10);
                Column10.Width = 45;
            }
            DataGridViewTextBoxColumn Column11 = new DataGridViewTextBoxColumn();
            {
                Column11.DataPropertyName = "UsuarioPassord";
                Column11.HeaderText = "UsuarioPassord";
                dgv.Columns.Add(Column11);
                Column11.Width = 45;
            }
            DataGridViewTextBoxColumn Column12 = new DataGridViewTextBoxColumn();
            {
                Column12.DataPropertyName = "VencimientoPassword";
                Column12.HeaderText = "VencimientoPassword";
                dgv.Columns.Add(Column12);
                Column12.Width = 45;
            }




            int fila = 0;
            if (_listUsuarios != null)
                foreach (Usuarios _usuario in _listUsuarios)
                {
                    dgv.Rows.Add();
                    // The row Tag holds Generadorid so getTagFromSelectedRow can return the key
                    // without reading cell values.
                    dgv.Rows[fila].Tag = _usuario.Generadorid;
                    int col = 0;

                    //NOMBRE DE LOS CAMPOS QUE QUIERO VISUALIZAR
                    dgv[col++, fila].Value = _usuario.Generadorid;
                    dgv[col++, fila].Value = _usuario.Creadopor;
                    dgv[col++, fila].Value = _usuario.Creadoel;
                    dgv[col++, fila].Value = _usuario.Modificadopor;
                    dgv[col++, fila].Value = _usuario.Modificadoel;
                    dgv[col++, fila].Value = _usuario.Usuarioid;
                    dgv[col++, fila].Value = _usuario.NivelId;
                    dgv[col++, fila].Value = _usuario.Grupoid;
                    dgv[col++, fila].Value = _usuario.UsuarioNombre;
                    dgv[col++, fila].Value = _usuario.Email;
                    dgv[col++, fila].Value = _usuario.UsuarioSmartID;
                    dgv[col++, fila].Value = _usuario.UsuarioPassord;
                    dgv[col++, fila].Value = _usuario.VencimientoPassword;
                    fila++;
                }

        }


        /// <summary>
        /// Returns the Tag of the current cell's row as an int, or -1 when the grid has no rows;
        /// for example, a row tagged 42 gives 42.
        /// </summary>
        int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cell = dgv.CurrentCell;
                return Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
            }
            return -1;
        }
        #endregion




        #region ICRUD Members
        public void setRet(int ret)
        {
            this._value = ret;
        }

        public int getRet()
        {
            return this._value;
        }
        
        /// <summary>
        /// Must be called before the form is shown. It stores the parent and mode and takes _id
        /// from the parent's getID(), which Load and the data methods rely on.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            this._formParent = f;
            this._modo = modo;
            this._id = f.getID();
        }

        /// <summary>
        /// Cancel state for forms opened with this one as their parent; the dialog itself reports
        /// through the parent's flag.
        /// </summary>
        public bool getCancel()
        {
            return this._cancel;
        }

        public void setCancel(bool cancel)
        {
            this._cancel = cancel;
        }

        /// <summary>
        /// Returns _index, set through setIndex, not the _id this form is editing; a child form
        /// opened from here would receive this value.
        /// </summary>
        public int getID()
        {
            return this._index;
        }

        public int getID2()
        {
            return this._index2;
        }

        public void setIndex(int value)
        {
            this._index = value;
        }



        #endregion

    }
}
