/*
 * Edits one agent record in a dialog opened by a parent form through IParameters. The parent calls
 * setParent with a CRUD mode, and on Load this form fills its combos, sets the title and ribbon
 * buttons, then either puts in defaults (Insert) or loads the parent's selected agent (Update,
 * Delete). F11, the Delete and Insert keys, Escape and the ribbon buttons all lead to frmEnter or
 * frmClose. Those call the save and delete methods in the logic part and report back through the
 * parent's cancel flag. The Documentos tab lists the agent's files and opens child forms for them,
 * passing this form as their parent and reloading the grid when they leave its cancel flag false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;
using TalsaNia.Dao.DTO;
using TalsaNia.Dao;
using System.IO;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmAgentesV2 : System.Windows.Forms.Form, IParameters
    {
        /// <summary>
        /// Changed only through cancel(), normally by a child form this one opened; the document
        /// methods read it after ShowDialog to decide whether to reload the grid.
        /// </summary>
        private bool _isCancel = false;
        /// <summary>
        /// Mode passed in by the parent through setParent. It picks the title, the enabled ribbon
        /// buttons, what Load fills in and what frmEnter does; frmLoad and frmLoadDatosAdicionales
        /// switch it to Insert when nothing is found.
        /// </summary>
        private CRUD _paramMode;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;

        /// <summary>
        /// Agent being edited, taken from the parent's selected object on load or built anew by
        /// frmInsert; its Generadorid keys the mail settings, the documents and the history rows.
        /// </summary>
        private Agentes           _Agentes = null;
        /// <summary>
        /// Mail settings row loaded with the agent and reused by frmUpdateDatosAdicionales instead
        /// of building a new object.
        /// </summary>
        private AgenteDatosAdicionales _AgenteDatosAdicionales = null;
        private Privenex.Util.Crud.IParameters _parent = null;
        private Parameters _param = null;
        /// <summary>
        /// Handed to child forms through getSelectedObject; set to the agent or to the current
        /// document row just before a child form is opened.
        /// </summary>
        private object _selectedObject = null;
        #region IParameters Members
        public void setSelectedObject(object value) { _selectedObject = value; }
        public object getSelectedObject() { return _selectedObject; }
        public void setParameters(Parameters value) { _param = value; }
        public Parameters getParameters() { return _param; }
        /// <summary>
        /// Must be called before the form is shown: _paramMode keeps its default until then, and
        /// frmLoad reads the agent from this parent.
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode)
        {
            _parent = parent;
            _paramMode = paramMode;
        }
        public IParameters getParent() { return _parent; }
        public bool isCancel() { return _isCancel; }
        public void cancel(bool value) { _isCancel = value; }
        #endregion

        public frmAgentesV2()
        {
            InitializeComponent();
        }

    /// <summary>
    /// Builds the footer from a fixed prefix plus a mode-specific suffix; for example, Insert gives
    /// "[ESC] Salir - [F11] Agregar y Salir". Load and Update share the same texts, and a mode
    /// outside the four leaves only the prefix and the designer's placeholder title.
    /// </summary>
    private void setTitulo()
    {
      lblShort.Text = "[ESC] Salir ";
      switch (_paramMode)
      {
        case CRUD.Update:
          lblShort.Text += "- [F11] Guardar Cambios y Salir";
          lblTitulo.Text = "Modificando.";
          break;
        case CRUD.Insert:
          lblShort.Text += "- [F11] Agregar y Salir";
          lblTitulo.Text = "Agregando.";
          break;
        case CRUD.Load:
          lblShort.Text += "- [F11] Guardar Cambios y Salir";
          lblTitulo.Text = "Modificando.";
          break;
        case CRUD.Delete:
          lblShort.Text += "- [DEL] Borrar y Salir";
          lblTitulo.Text = "Borrando.";
          break;
      }
    }

        /// <summary>
        /// Order matters: LoadCombos must fill the combos before frmLoadDefault picks items by
        /// index and before frmLoad looks items up by text. Load mode only gets the read-only
        /// ribbon setup and no data.
        /// </summary>
        private void frmAgentes_Load(object sender, System.EventArgs e)
        {
            LoadCombos();
            setTitulo();

            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            frmPrepararPantalla();

            switch (_paramMode)
            {
                case CRUD.Insert: frmLoadDefault(); break;
                case CRUD.Update: frmLoadAgentes(); break;
                case CRUD.Delete: frmLoadAgentes(); break;
            }
        }

        /// <summary>
        /// These four methods only switch ribbon buttons. btiEliminar is enabled only here (Delete
        /// mode), and btiGuardar only for Insert and Update.
        /// </summary>
        public void PrepararPantallaEliminacion()
        {
            btiEliminar.Enabled = true;
            btiGuardar.Enabled = false;
            btiGuardarSalir.Enabled = false;
            btiLista.Enabled = true;
        }
        public void PrepararPantallaVisualizacion()
        {
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = false;
            btiGuardarSalir.Enabled = false;
            btiLista.Enabled = true;
        }
        public void PrepararPantallaEdicion()
        {
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = true;
            btiGuardarSalir.Enabled = true;
            btiLista.Enabled = true;
        }
        public void PrepararPantallaNuevoRegistro()
        {
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = true;
            btiGuardarSalir.Enabled = true;
            btiLista.Enabled = true;
        }
        public void frmPrepararPantalla()
        {
            switch (_paramMode)
            {
                case CRUD.Insert: PrepararPantallaNuevoRegistro(); break;
                case CRUD.Update: PrepararPantallaEdicion(); break;
                case CRUD.Delete: PrepararPantallaEliminacion(); break;
                case CRUD.Load: PrepararPantallaVisualizacion(); break;
            }
        }

        /// <summary>
        /// Runs the mode's main action. Insert and Update close only when the save returns true,
        /// and Update then clears the parent's cancel flag. Delete always ends in frmClose, which
        /// sets the parent's flag to true after frmDelete's finally block set it to false, so the
        /// parent sees true either way.
        /// </summary>
        public void frmEnter()
        {
            switch (_paramMode)
            {
                case CRUD.Insert:

                    if (frmAgentesInsert())
                    {
                        Close();

                    }
                    break;

                case CRUD.Update:

                    if (frmAgentesUpdate())
                    {
                        Close();
                        if (_parent != null)
                            _parent.cancel(false);

                    }
                    break;

                case CRUD.Delete:

                    frmAgentesDelete();
                    frmClose();
                    break;

                case CRUD.Load:

                    // Load mode saves through frmInsert, which always builds a new Agentes from
                    // the controls and skips esFormularioValido. The form closes when the returned
                    // id is 0 or more, since -1 marks failure.
                    if (frmInsert() >= 0)
                    {
                        Close();

                        _parent.cancel(false);
                    }
                    break;
            }
        }

        private void strBtnOpen_Click(object sender, System.EventArgs e)
        {
            frmUpdate();
            Close();

        }

        /// <summary>
        /// The four plain buttons are hidden by the designer and again on Load. Unlike frmEnter,
        /// btnUpdate and btnDelete close the form whatever the result.
        /// </summary>
        private void btnInsert_Click(object sender, System.EventArgs e)
        {
            if (frmAgentesInsert())
                Close();
        }

        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            frmAgentesUpdate();
            Close();
        }
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            frmAgentesDelete();
            Close();
        }
        /// <summary>
        /// Marks the parent as cancelled and closes. With no parent it does nothing, so Escape and
        /// Cerrar leave open a form shown without setParent.
        /// </summary>
        public void frmClose()
        {
            if (_parent != null)
            {
                _parent.cancel(true);
                Close();
            }
        }

        /// <summary>
        /// Gets keys before the focused control because the designer sets KeyPreview; Handled keeps
        /// the key from reaching that control.
        /// </summary>
        private void frmAgentes_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape: frmClose(); e.Handled = true; break;
                case Keys.F11: frmEnter(); e.Handled = true; break;
                case Keys.Insert:
                case Keys.Delete:
                    // A text box keeps these keys, except Delete in Delete mode ("[DEL] Borrar y Salir").
                    if (!(ActiveControl is TextBoxBase) || (e.KeyCode == Keys.Delete && _paramMode == CRUD.Delete))
                    {
                        frmEnter();
                        e.Handled = true;
                    }
                    break;

            }
        }

        private void strBtnSalir_Click(object sender, System.EventArgs e)
        {
            frmClose();
        }

        private void strBtnUpdate_Click(object sender, System.EventArgs e)
        {

        }

        private void tbGeneral_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void btiGuardar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmEnter();
        }

        /// <summary>
        /// Runs only in Delete mode, since only PrepararPantallaEliminacion enables this button.
        /// The extra Close also closes the form when there is no parent, a case where frmClose
        /// leaves it open.
        /// </summary>
        private void btiEliminar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmEnter();
            Close();
        }

        private void briCerrar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmClose();
        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Module whose profile flags Alta, Modificacion and Baja gate the three document buttons;
        /// each flag must equal the string "1".
        /// </summary>
        public int getIdModulo()
        {
            return (int)CodigoModulos.PERMISOS_OPERACIONES_DOCUMENTOS;
        }

        private void BtnIntervencionNuevo_Click(object sender, EventArgs e)
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta == "1")
            {
                this.frmInsertDocumentos();
            }
            else
            {
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Stores the current grid row's document as this form's selected object, where the child
        /// can read it through getSelectedObject, then opens the document form modally with this
        /// form as parent. The grid is reloaded from the database only if the cancel flag is false
        /// after the dialog closes; the result is always 0.
        /// </summary>
        public int frmUpdateDocumentos()
        {
            frmAgentesDocumentos formNuevo = new frmAgentesDocumentos();
            AgentesDocumentos _filtro = getTagFromSelectedRowDocumentos();
            setSelectedObject(_filtro);
            formNuevo.setParent(this, CRUD.LOAD);
            formNuevo.ShowDialog();

            if (!this.isCancel())
            {
                var list = SqlGenericaFactoryDA.getAgentesDocumentosDA().selectByIdAgente(_Agentes.Generadorid);
                llenarGrilla(list);
            }
            return 0;
        }
        /// <summary>
        /// Same flow as frmUpdateDocumentos but in Delete mode; with no current row, null becomes
        /// the selected object.
        /// </summary>
        public int frmDeleteDocumentos()
        {
            frmAgentesDocumentos formNuevo = new frmAgentesDocumentos();
            AgentesDocumentos _filtro = getTagFromSelectedRowDocumentos();
            setSelectedObject(_filtro);
            formNuevo.setParent(this, CRUD.Delete);
            formNuevo.ShowDialog();

            if (!this.isCancel())
            {
                var list = SqlGenericaFactoryDA.getAgentesDocumentosDA().selectByIdAgente(_Agentes.Generadorid);
                llenarGrilla(list);
            }
            return 0;
        }

        /// <summary>
        /// Inserta un nuevo registro nuevo
        /// </summary>
        /// <returns>>=0 x Ok</returns>
        public int frmInsertDocumentos()
        {
            // Here the selected object is the agent, not a document row. The reload afterwards
            // reads _Agentes.Generadorid, so the agent must already have been loaded or inserted.
            frmAgentesDocumentos formNuevo = new frmAgentesDocumentos();

            setSelectedObject(_Agentes);
            formNuevo.setParent(this, CRUD.Insert);
            formNuevo.ShowDialog();
            if (!this.isCancel())
            {
                var list = SqlGenericaFactoryDA.getAgentesDocumentosDA().selectByIdAgente(_Agentes.Generadorid);
                llenarGrilla(list);
            }
            return 0;
        }
        /// <summary>
        /// Rebuilds both columns on every call. Cells are filled by position (Nombre into Archivo,
        /// Descripcion into Descripcion) rather than through DataPropertyName, since no DataSource
        /// is set. Each row's Tag keeps its AgentesDocumentos for the double-click and the buttons,
        /// and a null list leaves an empty grid.
        /// </summary>
        private void llenarGrilla(List<AgentesDocumentos> list)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.EditMode = DataGridViewEditMode.EditProgrammatically;

            DataGridViewTextBoxColumn col_Archivo = new DataGridViewTextBoxColumn();
            col_Archivo.DataPropertyName = "Archivo";
            col_Archivo.HeaderText = "Archivo";
            dgv.Columns.Add(col_Archivo);
            col_Archivo.Width = 200;

            DataGridViewTextBoxColumn col_Descripcion = new DataGridViewTextBoxColumn();
            col_Descripcion.DataPropertyName = "Descripcion";
            col_Descripcion.HeaderText = "Descripcion";
            dgv.Columns.Add(col_Descripcion);
            col_Descripcion.Width = 600;


            int _posrow = 0;
            if (list != null)
                foreach (AgentesDocumentos item in list)
                {
                    dgv.Rows.Add();
                    dgv.Rows[_posrow].Tag = item;
                    int _poscol = 0;

                    dgv[_poscol++, _posrow].Value = item.Nombre;
                    dgv[_poscol++, _posrow].Value = item.Descripcion;

                    _posrow++;
                }
        }

        /// <summary>
        /// Path.Combine returns doc.Path alone when it is rooted. With UseShellExecute the file
        /// opens in the program associated with its extension; a missing file only shows a message.
        /// </summary>
        private void openFile(AgentesDocumentos doc)
        {
            string docPath = Path.Combine(doc.RootPath, doc.Path);
            if (File.Exists(docPath))
            {
                System.Diagnostics.Process proceso = new System.Diagnostics.Process();
                proceso.StartInfo.UseShellExecute = true;
                proceso.StartInfo.FileName = docPath;
                proceso.Start();
            }
            else
                MessageBox.Show("No se puedo acceder al pdf almacenado. ", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

        }

        /// <summary>
        /// getTagFromSelectedRow returns a boxed -1 on an empty grid, which the type test filters
        /// out; the Focused check limits this to double-clicks while the grid has focus.
        /// </summary>
        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.Focused)
            {
                object _item;
                _item = getTagFromSelectedRow(dgv);
                if (_item is AgentesDocumentos)
                    this.openFile((AgentesDocumentos)_item);
            }
        }

        private void BtnCertificacionModificar_Click(object sender, EventArgs e)
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion == "1")
            {
                frmUpdateDocumentos();
            }
            else
            {
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void BtnIntervencionNuevo_Click_1(object sender, EventArgs e)
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta == "1")
            {
                this.frmInsertDocumentos();
            }
            else
            {
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void BtnCertificacionBorrar_Click(object sender, EventArgs e)
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja == "1")
            {
                frmDeleteDocumentos();
            }
            else
            {
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Returns the Tag of the current cell's row, or null when the grid is missing, empty or
        /// has no current cell; the cast throws if a Tag holds anything other than an
        /// AgentesDocumentos.
        /// </summary>
        private AgentesDocumentos getTagFromSelectedRowDocumentos()
        {
            if (this.dgv != null)
            {
                if (this.dgv.RowCount > 0)
                {
                    object _item;
                    DataGridViewCell _cell = this.dgv.CurrentCell;
                    if (_cell != null)
                    {
                        _item = this.dgv.Rows[_cell.RowIndex].Tag;
                        return (AgentesDocumentos)_item;
                    }
                    return null;
                }
                return null;
            }
            return null;
        }

    }
}
