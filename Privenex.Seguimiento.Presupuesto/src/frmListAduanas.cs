/*
 * Lists Aduanas records in a read-only DevExpress grid and serves either as a maintenance screen
 * or as a picker, depending on the CRUD mode a caller passes to setParent before showing it. On
 * load it fetches all records through the data-access factory, sorts them and binds them to the
 * grid. Insert, edit and delete each open a modal frmAduanas with this form as its parent, then
 * reload the grid. Choosing a row hands it to the parent through setSelectedObject and
 * cancel(false) before closing, while frmClose reports cancel(true). Ribbon buttons and the keys
 * F6, Del, Ins, Esc and Enter all lead to the same few methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Privenex.Util.Crud;
using Privenex.Util;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.DA;
using Privenex.DAO.Seguimiento.Factory;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;




namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmListAduanas : Form, IParameters
    {
        public frmListAduanas()
        {
            InitializeComponent();
        }
        #region Operaciones propias de la interfaz 

        /// <summary>
        /// _selectedObject is the hand-off slot between this form and its dialogs: frmUpdate and
        /// frmDelete set it to the focused row before opening frmAduanas, which receives this form
        /// as parent and so can read it back here.
        /// </summary>
        public void setSelectedObject(System.Object value)
        {
            _selectedObject = value;
        }

        public System.Object getSelectedObject()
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
        /// Call this before the form is shown, because Load, the double-click dispatch and the
        /// Enter key all branch on the mode stored here.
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
        /// frmInsert reads this after its dialog closes to decide whether to reload; the flag is
        /// written through cancel(), reachable by the child form because it is given this form as
        /// parent.
        /// </summary>
        public Boolean isCancel()
        {
            return _isCancel;
        }
        public void cancel(Boolean value)
        {
            _isCancel = value;
        }

        #endregion
        #region OP. Grilla

        /// <summary>
        /// Handles a right-click on a DataGridView: the clicked row becomes the only selected row
        /// and its Tag becomes the selected object.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {

            // RowIndex is -1 for the column header, so only right-clicks on data rows are handled;
            // left clicks fall through and do nothing.
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    row.Selected = false;
                }
                dgv.Rows[e.RowIndex].Selected = true;

                int width = 0;
                int height = 0;

                for (int i = 0; i < e.ColumnIndex; i++)
                {
                    if (dgv.Columns[i].Displayed) width += dgv.Columns[i].Width;
                }

                for (int i = 0; i < e.RowIndex; i++)
                {
                    if (dgv.Rows[i].Displayed) height += dgv.Rows[i].Height;
                }

                _selectedObject = dgv.Rows[e.RowIndex].Tag;
                return;
            }

        }



        /// <summary>
        /// Despliega la Grilla de Aduanas
        /// </summary>
        private void llenarGrilla(List<Aduanas> _listAduanas)
        {
            // Sort() reorders the same list instance in place using the element type's default
            // comparison, so the field passed in is sorted too.
            if (_listAduanas != null)
            {
                _listAduanas.Sort();
            }
            gridControl1.DataSource = _listAduanas;
            
            // The ID column is created by the data binding above, so this 100-pixel cap has to
            // come after DataSource is set.
            gridView1.Columns["ID"].MaxWidth = 100;
          
        }

        #endregion
        #region Operaciones por Form


        private void frmListAduanas_Resize(object sender, EventArgs e)
        {
            doResize();
        }
        private void doResize()
        {
        }

        /// <summary>
        /// Sets up the ribbon images, makes the grid read-only with an always-visible find panel,
        /// then loads and binds every record.
        /// </summary>
        private void frmListAduanas_Load(object sender, EventArgs e)
        {
            Privenex.AgentesRoles.Frm.formPresentacion presentacion = new Privenex.AgentesRoles.Frm.formPresentacion();
            ribbonControl1.Images = presentacion.getLarge();
            ribbonControl1.LargeImages = presentacion.getLarge();
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;

            rpgABM.Visible=true;
            rpgABM.Text = "Aduanas";
           
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            // Editing in the grid is turned off, so changes to records only go through the
            // frmAduanas dialogs.
            gridView1.OptionsBehavior.Editable=false;
            gridView1.OptionsFind.AlwaysVisible = true;
            gridView1.OptionsView.ShowAutoFilterRow = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = true;



            _AduanasDA = SqlFactoryDA.getAduanasDA() as AduanasDA;
            _listAduanas = _AduanasDA.selectAll();
            llenarGrilla(_listAduanas);

            doResize();

            // In ABM mode the list only maintains records, so the Select button is disabled and
            // cannot return a row.
            if (_paramMode == CRUD.ABM)
            {
                bbiSeleccionar.Enabled = false;
            }
        }
        #endregion
        #region Grilla Conctactos

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e, (DataGridView)sender);
        }

        #endregion
        #region Botones 

        /// <summary>
        /// Agrega una nueva aduana.
        /// </summary>
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();
        }
        /// <summary>
        /// Always returns 0. The grid reloads only if isCancel() is false once the modal dialog has
        /// closed, so a cancelled insert leaves the current list and focus untouched.
        /// </summary>
        public int frmInsert()
        {
            frmAduanas insertForm = new frmAduanas();
            insertForm.setParent(this, CRUD.INSERT);
            insertForm.ShowDialog();

            if (!this.isCancel())
            {
                _listAduanas = _AduanasDA.selectAll();
                llenarGrilla(_listAduanas);
            }
            return 0;
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }
        /// <summary>
        /// Acts on the grid's focused row; if no Aduanas row is focused nothing opens. Unlike
        /// frmInsert, it reloads after the dialog whatever the outcome.
        /// </summary>
        public int frmUpdate()
        {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                frmAduanas updateForm = new frmAduanas();
                updateForm.setParent(this, CRUD.UPDATE);
                updateForm.ShowDialog();

                _listAduanas = _AduanasDA.selectAll();
                llenarGrilla(_listAduanas);

            }
            return 0;
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }
        /// <summary>
        /// Same flow as frmUpdate, but opens the dialog in DELETE mode; the grid reloads afterwards
        /// whether or not anything was deleted.
        /// </summary>
        public void frmDelete()
        {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                frmAduanas deleteForm = new frmAduanas();
                deleteForm.setParent(this, CRUD.DELETE);
                deleteForm.ShowDialog();

                _listAduanas = _AduanasDA.selectAll();
                llenarGrilla(_listAduanas);

            }
        }
        /// <summary>
        /// Returns the focused row to the caller: it is passed to the parent, the parent is told
        /// the choice was not cancelled, and the form closes. With no focused row the form stays
        /// open.
        /// </summary>
        public void frmSelect()
        {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                if (_parent != null)
                {
                    _parent.setSelectedObject(_selectedObject);
                }
                if (_parent != null) _parent.cancel(false);
                this.Close();
            }
        }
        /// <summary>
        /// Closing without a choice tells the parent to treat the lookup as cancelled; without a
        /// parent it just closes.
        /// </summary>
        public void frmClose()
        {
            if (_parent != null) _parent.cancel(true);
            this.Close();
        }




        #region Operaciones por Strip Button

        private void strBtnInsert_Click(object sender, EventArgs e)
        {


        }


        private void strBtnDelete_Click(object sender, EventArgs e)
        {

        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {

        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {

        }
        #endregion


        /// <summary>
        /// SELECT mode and any mode other than ABM both select the row; only ABM opens the edit
        /// dialog.
        /// </summary>
        private void doubleClick()
        {

            switch (_paramMode)
            {
                case CRUD.ABM:
                    frmUpdate();
                    break;
                case CRUD.SELECT:
                    frmSelect();
                    break;
                default:
                    {
                        frmSelect();
                        break;
                    }
            }

        }
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicks on the header row (RowIndex below 0) are ignored.
            if (e.RowIndex < 0) return;
            doubleClick();

        }

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form before the focused
        /// control; each one matches a shortcut shown in a ribbon caption.
        /// </summary>
        private void frmListAduanas_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F6:
                    frmUpdate();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    // In a text box, such as the grid's find box, the key edits the text.
                    if (ActiveControl is TextBoxBase) break;
                    frmDelete();
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    frmInsert();
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                // Enter follows the same mode dispatch as doubleClick: edit in ABM mode, select
                // otherwise.
                case Keys.Enter:

                    switch (_paramMode)
                    {
                        case CRUD.ABM:
                            frmUpdate();
                            break;
                        case CRUD.SELECT:
                            frmSelect();
                            break;
                        default:
                            {
                                frmSelect();
                                break;
                            }
                    }
                    e.Handled = true;
                    break;

            }


        }
        #endregion
        #region Busqueda
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {

        }
        private void bbiAgregar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmInsert();
        }

        private void bbiEditar_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void bbiEliminar_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void bbiRefrescar_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void bbiPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void bbiExportar_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void bbiCerrarDetalles_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
        /// <summary>
        /// GetFocusedRow returns the bound object of the focused row; the as-cast yields null when
        /// nothing is focused or the row is not an Aduanas, and callers treat null as nothing to
        /// act on.
        /// </summary>
        private DAO.Seguimiento.Entities.Aduanas getTagFromSelectedRow()
        {            
            return gridView1.GetFocusedRow() as Privenex.DAO.Seguimiento.Entities.Aduanas;
        }

        #endregion

        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {

        }

        private void bbiSeleccionar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmSelect();
        }

        private void bbiAgregar_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            frmInsert();
        }

        private void bbiEditar_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            frmUpdate();
        }

        private void bbiEliminar_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            frmDelete();
        }

        /// <summary>
        /// Handler for the ribbon's Refrescar button: it obtains a fresh data-access object from
        /// the factory and reloads and rebinds every record.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            _AduanasDA = SqlFactoryDA.getAduanasDA() as AduanasDA;
            _listAduanas = _AduanasDA.selectAll();
            llenarGrilla(_listAduanas);
        }





        private void bbiCerrarDetalles_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            frmClose();
        }

        private void bbiAnterior_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Moves grid focus one row up; bbiProximo moves it one row down.
            gridView1.FocusedRowHandle--;
        }

        private void bbiProximo_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridView1.FocusedRowHandle++;


        }

        /// <summary>
        /// Builds a print preview of the grid with a three-part header and footer.
        /// </summary>
        private void bbiPrintPreview_ItemClick_1(object sender, ItemClickEventArgs e)
        {

            String reportTitle = "Listado de Aduanas.";

            // The title is chosen by the name of the ribbon page group holding the clicked button;
            // any group not listed keeps the default title.
            switch (((DevExpress.XtraBars.Ribbon.RibbonPageGroupItemLinkCollection)e.Link.LinkedObject).PageGroup.Name)
            {
                case "rpgUsuariosImprimir":
                    reportTitle = "Usuarios del Sistema";
                    break;
              
            }

            PrintableComponentLink prnLnk = new PrintableComponentLink(printingSystem1);
            prnLnk.Component = this.gridControl1;

            // Header and footer content arrays are laid out as left, centre and right sections;
            // the bracketed fields are placeholders the printing system fills in when the preview
            // is built.
            PageHeaderFooter header = prnLnk.PageHeaderFooter as PageHeaderFooter;
            header.Header.Content.Clear();

            header.Header.Content.AddRange(new string[] {"Seguimiento",
                                                                    reportTitle,
                                                                    "[Date Printed]"});
            header.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Far;


            header.Footer.Content.AddRange(new string[] { "Por: [User Name]",
																	"Seguimiento  - Privenex 2000",
																	"Página [Page # of Pages #]   " });
            header.Footer.LineAlignment = BrickAlignment.Far;

            prnLnk.ShowPreviewDialog();
        }

        /// <summary>
        /// Writes the grid to an XLS file in the user's Personal folder and then opens that folder
        /// on the new file.
        /// </summary>
        private void bbiExportar_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            String name = "Aduanas";

            if (name == "")
            {
                name = "tmp";
            }

            String folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DirectoryInfo dInfo = new DirectoryInfo(folderPath);
            // The file name suffix is the folder's last write time in ticks plus one; e.g. a value
            // of 1000 gives Exp_Aduanas_1001.XLS. Once an export is written into the folder, its
            // write time moves on, so the next export gets a new name.
            long timeStamp = (dInfo.LastWriteTime.Ticks + 1);

            String filePathName = String.Format("Exp_" + name + "_{0}.XLS", timeStamp);
            filePathName = Path.Combine(folderPath, filePathName);

            XlsExportOptions opt = new XlsExportOptions();
            opt.ShowGridLines = true;

            this.gridControl1.ExportToXls(filePathName, opt);

            // Passes Explorer.exe a /select argument naming the exported file, which opens the
            // folder with that file highlighted.
            Privenex.Util.Shell.execute("Explorer.exe", "/select ," + filePathName);
        }
    }
}
