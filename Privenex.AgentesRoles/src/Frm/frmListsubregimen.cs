/*
 * Shows a list of subregimen records in a grid and serves either as a maintenance list or as a
 * picker for a parent form. The parent calls setParent, and optionally setParameters, before the
 * form loads, because Load reads the mode and the parameters to decide which ribbon buttons are
 * enabled and which records to hide. Load, the search box, refresh and select-all all fetch
 * records through subregimenDA and rebuild the grid with llenarGrilla, which stores each record in
 * its row's Tag. Selection hands a single record, or in LISTAR mode the checked records, back
 * through the parent's setSelectedObject. Add, edit and delete open frmsubregimen as a modal
 * dialog with this form as its parent, then reload the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalsaNia.Dao;
using Privenex.Util;
using Privenex.Util.Crud;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmListsubregimen : Form, IParameters
    {
        /// <summary>
        /// The form that receives the chosen record or list, if any. Without it, selection does
        /// nothing.
        /// </summary>
        private IParameters _parent = null;
        private Parameters _param = null;
        private object _selectedObject = null;
        private bool _isCancel;

        /// <summary>
        /// Set only through setParent. LISTAR adds a checkbox column and multi-select, and
        /// LISTARSIMPLE turns Enter and double-click into edit.
        /// </summary>
        private CRUD _paramMode;

        /// <summary>
        /// The records currently shown. Every query, including the filtered ones, replaces this
        /// list.
        /// </summary>
        private List<subregimen> _listsubregimen = null;
        private subregimen _ItemSelected = null;
        /// <summary>
        /// Ids the parent passes in LISTAR mode. llenarGrilla leaves these rows out of the grid.
        /// </summary>
        private List<String> _listSeleccionados = new List<String>();
        /// <summary>
        /// Collects the checked records that frmSelectList hands to the parent.
        /// </summary>
        private List<subregimen> _listSubRegimenSelected = new List<subregimen>();

       

        #region Constructores
        public frmListsubregimen()
        {
            InitializeComponent();
        }

        #endregion

        #region Metodos

        #region Helper Datagridview

        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {

        }

        /// <summary>
        /// Walks the loaded records rather than the grid rows, so it gathers the Selected flags
        /// that dgv_CellValueChanged and btnSelectAll_Click set, and adds each of those records to
        /// the field list.
        /// </summary>
        private List<subregimen> getTagListFromSelectedRows()
        {
            foreach (subregimen item in _listsubregimen)
            {
                if (item.Selected)
                    _listSubRegimenSelected.Add(item);
            }

            return _listSubRegimenSelected;
            
        }

        /// <summary>
        /// Reads the record from the Tag of the current cell's row, so the row the user last
        /// clicked or moved to decides the result, and gives null when the grid has no rows.
        /// </summary>
        private subregimen getTagFromSelectedRow()
        {
            if (dgv.RowCount > 0)
            {
                subregimen out_subRegimen;
                DataGridViewCell cell = dgv.CurrentCell;
                out_subRegimen = (subregimen)dgv.Rows[cell.RowIndex].Tag;

                return out_subRegimen;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Clears both rows and columns before rebuilding, so a mode change between calls gives the
        /// right column layout. In LISTAR mode the checkbox column takes index 0 and shifts id and
        /// descripcion to 1 and 2, and the count variable follows that shift as each row is filled.
        /// </summary>
        private void llenarGrilla(List<subregimen> _listsubregimen, CRUD mode)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            if (mode == CRUD.LISTAR)
            {
                DataGridViewCheckBoxColumn colCheckSeleccionado = new DataGridViewCheckBoxColumn();
                colCheckSeleccionado.DataPropertyName = "";
                colCheckSeleccionado.HeaderText = "";
                dgv.Columns.Add(colCheckSeleccionado);
                colCheckSeleccionado.Width = 30;
            }

             DataGridViewTextBoxColumn colCod = new DataGridViewTextBoxColumn();
             colCod.DataPropertyName = "id";
             colCod.HeaderText = "id";
             dgv.Columns.Add(colCod);
             colCod.Width = 100;


             DataGridViewTextBoxColumn coldescripcion = new DataGridViewTextBoxColumn();
             coldescripcion.DataPropertyName = "descripcion";
             coldescripcion.HeaderText = "descripcion";
             dgv.Columns.Add(coldescripcion);
             coldescripcion.Width = 500;

            
            
            // Also the index of the next row to fill, since the grid was emptied above and rows
            // are added one at a time.
            int numBanancosCargados = 0;
            // The caller's ids joined into one string, each followed by a comma. For example,
            // {"3","7"} gives "3,7,", and an entry whose id HelperString.InStr finds in it between
            // commas is not shown.
            String idsEncontrados = "";
            if (_listSeleccionados != null )
            {
                foreach (String idsel in _listSeleccionados)
                {
                    idsEncontrados = idsEncontrados + idsel + ",";
                }
            }

            if (_listsubregimen != null)
            {
                foreach (subregimen st in _listsubregimen)
                {

                    // The leading comma lets the first id match too, and both commas stop partial
                    // matches. With "3,7," the text searched is ",3,7,", so id 7 (",7,") is found
                    // and hidden, while id 13 (",13,") is not found. A position above zero is
                    // taken as found.
                    if (!(HelperString.InStr(0, "," + idsEncontrados, "," + st.id + ",", true) > 0))
                    {
                        dgv.Rows.Add();
                        dgv.Rows[numBanancosCargados].Tag = st;
                        int count = 0;
                        if (mode == CRUD.LISTAR)
                        {
                            dgv[count++, numBanancosCargados].Value = st.Selected;
                        }
                        dgv[count++, numBanancosCargados].Value = st.id;
                        dgv[count++, numBanancosCargados].Value = st.descripcion;
                        numBanancosCargados++;
                    }
                }
            }

        }

        #endregion

        #region Eventos

        private void frmListsubregimen_Resize(object sender, EventArgs e)
        {
            doResize();
        }

        private void doResize()
        {
        }

        private void frmListsubregimen_Load(object sender, EventArgs e)
        {
            
            // Presentacion del formulario
            formPresentacion myConfig = new formPresentacion();
            // The same large image set serves as both the small and the large images.
            ribbonControl1.Images = myConfig.getLarge();
            ribbonControl1.LargeImages = myConfig.getLarge();
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            rpgABM.Visible = true;

            // Loaded before the mode checks, but the grid is only filled at the end, once
            // _listSeleccionados has been read.
            _listsubregimen =  subregimenDA.SelectAll();
            doResize();

            // As a picker in LISTAR mode, the form offers only selection, so the ribbon's add,
            // edit and delete buttons are disabled.
            if (_paramMode == CRUD.LISTAR)
            {
                bbiAgregar.Enabled = false;
                bbiEditar.Enabled = false;
                bbiEliminar.Enabled = false;

                if (this.getParameters() != null)
                {
                    if (this.getParameters().exists("listSubRegimenSeleccionados"))
                    {
                        // The parameter must hold a List<String> of ids, because the cast fails on
                        // any other type.
                        _listSeleccionados = (List<String>)(this.getParameters().getObject("listSubRegimenSeleccionados"));
                    }
                }
            }
            if (_paramMode == CRUD.LISTARSIMPLE)
            {
                bbiSeleccionar.Enabled = false;
            }

            llenarGrilla(_listsubregimen,this._paramMode);
                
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
        /// Refreshes only when isCancel() is false after the dialog closes, so it relies on the
        /// dialog reporting back through this form's cancel(). It always returns 0.
        /// </summary>
        public int frmInsert()
        {
            frmsubregimen frminsert = new frmsubregimen();

            frminsert.setFormParent(this, CRUD.INSERT);
            frminsert.ShowDialog();
            if (!isCancel())
            {
                _listsubregimen =  subregimenDA.SelectAll();

                llenarGrilla(_listsubregimen,_paramMode);
            }
            return 0;
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }
        
        /// <summary>
        /// Stores the current row's record with setSelectedObject before opening the dialog, where
        /// it can be read back through getSelectedObject. It reloads after the dialog whatever its
        /// outcome, and does nothing when no row is available.
        /// </summary>
        public int frmUpdate()
        {
            _ItemSelected = getTagFromSelectedRow();

            if (_ItemSelected != null)
            {
                setSelectedObject(_ItemSelected);
                frmsubregimen frmupdate = new frmsubregimen();
                frmupdate.setFormParent(this, CRUD.UPDATE);
                frmupdate.ShowDialog();
                
                
                _listsubregimen = subregimenDA.SelectAll();

                llenarGrilla(_listsubregimen,_paramMode);
            }
            
            return 0; 
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        /// <summary>
        /// Works the same way as frmUpdate, with CRUD.DELETE, so the dialog receives the record to
        /// delete through getSelectedObject.
        /// </summary>
        public void frmDelete()
        {
            _ItemSelected = getTagFromSelectedRow();

            if (_ItemSelected != null)
            {
                setSelectedObject(_ItemSelected);
                frmsubregimen frmdelete = new frmsubregimen();

                frmdelete.setFormParent(this, CRUD.DELETE);

                frmdelete.ShowDialog();

                _listsubregimen = subregimenDA.SelectAll();

                llenarGrilla(_listsubregimen,_paramMode);
            }
        }

        /// <summary>
        /// cancel(false) runs before Close so the parent, on checking isCancel(), sees that a value
        /// was chosen.
        /// </summary>
        public void frmSelectObject()
        {
            _ItemSelected = getTagFromSelectedRow();

            if (_ItemSelected != null)
            {
                if (_parent != null)
                {
                    _parent.setSelectedObject(_ItemSelected);
                    this.cancel(false);
                    this.Close();
                }
            }
        }

        public void frmSelectList()
        {
            List<subregimen> lstSelected = getTagListFromSelectedRows();

            if (_parent != null)
            {
                _parent.setSelectedObject(lstSelected);
                this.cancel(false);
                this.Close();
            }

            
        }

        /// <summary>
        /// LISTAR returns the checked records as a List&lt;subregimen&gt;, and every other mode
        /// returns the single record of the current row. The parent receives either shape through
        /// the same setSelectedObject.
        /// </summary>
        public void frmSelect()
        {
            if (_paramMode == CRUD.LISTAR)
                frmSelectList();
            else
                frmSelectObject();
        }

        public void frmClose()
        {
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
            MessageBox.Show("Sin implementar.  Si necesita modificar un item de los subregimen comuniquese son soporte tecnico de Velvanor", "Subregimen", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {
            frmSelect();
        }

        /// <summary>
        /// Clicks on the header row (RowIndex -1) are ignored.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            switch (_paramMode)
            {
                case CRUD.LISTARSIMPLE:
                    frmUpdate();
                    break;
                default:
                    frmSelect();
                    break;
            }
        }

        /// <summary>
        /// Handled here because KeyPreview is on, so these keys reach the form before the focused
        /// control.
        /// </summary>
        private void frmListsubregimen_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {

                case Keys.F6:
                    frmUpdate();
                    e.Handled = true;
                    break;

                // While the search box has focus, Delete edits the text and no record is deleted.
                case Keys.Delete:
                    if (txtBuscar.ContainsFocus) break;
                    frmDelete();
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    // Only Shift or Ctrl with Insert (paste, copy) edits the search text.
                    if (txtBuscar.ContainsFocus && e.Modifiers != Keys.None) break;
                    frmInsert();
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                // Enter follows the same rules as a double-click: edit in LISTARSIMPLE mode,
                // select otherwise.
                case Keys.Enter:
                    switch (_paramMode)
                    {
                        case CRUD.LISTARSIMPLE:
                            frmUpdate();
                            break;
                        default:
                            frmSelect();
                            break;
                    }
                    e.Handled = true; 
                    break;
            }

        }
        
        /// <summary>
        /// Runs a query on every change of the text, passing the same text as both search
        /// arguments, and redraws the whole grid.
        /// </summary>
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            _listsubregimen = subregimenDA.searchBy(txtBuscar.Text, txtBuscar.Text);
            llenarGrilla(_listsubregimen,_paramMode);
        }

        /// <summary>
        /// Column 0 is the checkbox only in LISTAR mode, so the mode check keeps an id edit from
        /// being read as a Boolean. The flag is copied onto the record in the row's Tag, which is
        /// where getTagListFromSelectedRows looks.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            subregimen out_subregimen;
            if (_paramMode == CRUD.LISTAR)
            {
                if (e.RowIndex > -1)
                {
                    if (e.ColumnIndex == 0)
                    {
                        // Uses the changed row given by e.RowIndex.
                        out_subregimen = (subregimen)dgv.Rows[e.RowIndex].Tag;
                        if (out_subregimen != null)
                        {
                            out_subregimen.Selected = (Boolean)dgv[e.ColumnIndex, e.RowIndex].Value;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// A checkbox edit is not committed until the cell loses focus. EndEdit on mouse-up commits
        /// it at once, so CellValueChanged fires and the record's Selected flag matches the box.
        /// </summary>
        private void dgv_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_paramMode == CRUD.LISTAR)
            {
                if ((e.ColumnIndex == 0 || e.ColumnIndex == 3) && (e.RowIndex > -1))
                {
                    dgv.EndEdit();
                }
            }
        }

        #endregion

        #endregion

        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            
        }

        /// <summary>
        /// Uses the current search text, so "select all" marks only the records that match the
        /// filter, and then redraws them checked.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            _listsubregimen = subregimenDA.searchBy(txtBuscar.Text, txtBuscar.Text);
            foreach (subregimen item in _listsubregimen)
            {
                item.Selected = true;
            }
            llenarGrilla(_listsubregimen, _paramMode);
        }

        #region IParameters Members

        /// <summary>
        /// Also used by frmsubregimen, as the parent it is given, to pass a record back.
        /// </summary>
        public void setSelectedObject(Object value)
        {
            _selectedObject = value;
        }

        public Object getSelectedObject()
        {
            return _selectedObject;
        }

        public void setParameters(Parameters value)
        {
            _param = value;
        }

        public Parameters getParameters()
        {
            return _param;
        }

        /// <summary>
        /// Must be called before the form is shown, since Load reads _paramMode.
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode)
        {
            _parent = parent;
            _paramMode = paramMode;
        }

        public IParameters getParent()
        {
            return _parent;
        }

        /// <summary>
        /// False until cancel(true) is called. frmSelectObject and frmSelectList set it to false
        /// explicitly.
        /// </summary>
        public bool isCancel()
        {
            return _isCancel;
        }

        public void cancel(bool value)
        {
            _isCancel = value;
        }


        #endregion

        private void toolStripMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void bbiCerrarDetalles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmClose();
        }

        private void bbiSeleccionar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmSelect();
        }

        private void bbiAgregar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmInsert();
        }

        private void bbiEditar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmUpdate();
        }

        private void bbiEliminar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmDelete();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refresh repeats the current search rather than loading every record, so the filter in
        /// the search box stays in force.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _listsubregimen = subregimenDA.searchBy(txtBuscar.Text, txtBuscar.Text);
            llenarGrilla(_listsubregimen, _paramMode);
        }
    }
}
