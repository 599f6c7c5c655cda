/*
 * Lists users in a DevExpress grid and runs add, edit, copy, delete, select, print and export from
 * the ribbon, the keyboard and double-clicks. setFormParent has to run before the form loads,
 * because Load reads _formParent to filter UsuariosDA.SelectByEx and reads _modo to decide what
 * Enter and double-click do. Each record operation first checks a HelperUsers permission. It then
 * stores the focused row in _selectedObject, opens frmUsuarios modally with this form as parent
 * and a CRUD mode, and reloads the grid afterwards. When used as a picker, frmSelect sends the
 * chosen id back through the parent's setRet and clears the parent's cancel flag, while frmClose
 * sets that flag.
 */
using System;
using System.Windows.Forms;
using Privenex.Util;
using TalsaNia.Dao;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Privenex.Users.Frm
{
    public partial class frmListUsuarios : System.Windows.Forms.Form, Privenex.Util.Crud.ICRUD, Privenex.Util.Crud.IParameters
    {
        /// <summary>
        /// Holds the most recently loaded list. Every reload replaces it and binds it to the grid
        /// again.
        /// </summary>
        List<UsuariosEx> _listUsuarios = null;

        /// <summary>
        /// Set by setParent.
        /// </summary>
        private Util.Crud.IParameters _parent = null;
        private Util.Crud.Parameters _param = null;
        private object _selectedObject = null;
        private bool _cancel = false;
        /// <summary>
        /// Starts at -1 and stays there until a row is picked. frmSelect sets it from Generadorid,
        /// and getID returns it.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        /// <summary>
        /// Written by setRet, which a dialog opened with this form as parent can call to hand back
        /// a result. Read through getRet.
        /// </summary>
        private int _value = -1;

        public frmListUsuarios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Works on a plain DataGridView, not the DevExpress grid. Each row's Tag must hold
        /// something Convert.ToInt32 accepts, and a null Tag gives 0.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            // A right-click on a data row clears any other selected rows, so only the clicked row
            // stays selected.
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                int _X = 0;
                int _Y = 0;

                foreach (DataGridViewRow x in dgv.SelectedRows)
                    x.Selected = false;
                dgv.Rows[e.RowIndex].Selected = true;

                for (int i = 0; i < e.ColumnIndex; i++)
                    if (dgv.Columns[i].Displayed)
                        _X += dgv.Columns[i].Width;

                for (int i = 0; i < e.RowIndex; i++)
                    if (dgv.Rows[i].Displayed)
                        _Y += dgv.Rows[i].Height;

                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
            }
            // The Tag of the clicked row is read whatever the mouse button. A header click
            // (RowIndex -1) leaves _index as it was.
            if (e.RowIndex > -1)
                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
        }

        /// <summary>
        /// Returns null when no row is focused or when the focused row is not a UsuariosEx. Callers
        /// that need a row test for that.
        /// </summary>
        private UsuariosEx getTagFromSelectedRow()
        {
            return gridView1.GetFocusedRow() as UsuariosEx;
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the field is only updated by callers
        /// that assign it first.
        /// </summary>
        private void llenarGrilla(List<UsuariosEx> _listUsuarios)
        {
            // Binding comes first because the grid builds its columns from UsuariosEx's
            // properties. Each field named below must exist, or ColumnByFieldName returns null and
            // setting Visible throws.
            gridControl1.DataSource = _listUsuarios;
            //Código Oculto de Columnas***************
            gridView1.Columns.ColumnByFieldName("Generadorid").Visible = false;
            gridView1.Columns.ColumnByFieldName("Creadopor").Visible = false;
            gridView1.Columns.ColumnByFieldName("Creadoel").Visible = false;
            gridView1.Columns.ColumnByFieldName("Modificadopor").Visible = false;
            gridView1.Columns.ColumnByFieldName("Modificadoel").Visible = false;
            gridView1.Columns.ColumnByFieldName("Usuarioid").Visible = false;
            gridView1.Columns.ColumnByFieldName("UsuarioPassord").Visible = false;
            gridView1.Columns.ColumnByFieldName("VencimientoPassword").Visible = false;
            gridView1.Columns.ColumnByFieldName("NivelId").Visible = false;
            gridView1.Columns.ColumnByFieldName("Grupoid").Visible = false;
            gridView1.Columns.ColumnByFieldName("NivelDescripcion").Visible = false;
            gridView1.Columns.ColumnByFieldName("SmtpEnableSsl").Visible = false;
            gridView1.Columns.ColumnByFieldName("SmtpPuerto").Visible = false;
            gridView1.Columns.ColumnByFieldName("PasswordSmtp").Visible = false;
            gridView1.Columns.ColumnByFieldName("SmtpServer").Visible = false;
            gridView1.Columns.ColumnByFieldName("GrupoNombre").Visible = false;
        }

        private void frmListUsuarios_Resize(System.Object sender, System.EventArgs e)
        {
            doResize();
        }

        private void doResize()
        {
        }

        /// <summary>
        /// The ribbon's item image indexes (LargeImageIndex, ImageIndex) point into the collection
        /// returned by getLarge, which is assigned to both image lists.
        /// </summary>
        private void frmListUsuarios_Load(System.Object sender, System.EventArgs e)
        {
            formPresentacion camp = new formPresentacion();
            ribbonControl1.Images = camp.getLarge();
            ribbonControl1.LargeImages = camp.getLarge();
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // The grid is read-only. Every change goes through the frmUsuarios dialog, and the
            // find panel stays visible for searching.
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsFind.AlwaysVisible = true;
            gridView1.OptionsView.ShowAutoFilterRow = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = true;
            // The designer hides this page. It is shown and renamed here once the form is set up.
            rpgABM.Visible = true;
            rpgABM.Text = "Usuarios";

            _listUsuarios = UsuariosDA.SelectByEx(_formParent);
            llenarGrilla(_listUsuarios);
            doResize();
            // In VIEW mode the form only browses and edits, so the Select button is turned off.
            // Enter and double-click go to frmUpdate instead.
            if (_modo == Privenex.Util.Crud.CRUD.VIEW)
                bbiSeleccionar.Enabled = false;
        }

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.CellMouseClick(e, (DataGridView)sender);
        }

        private void btnAgregar_Click(System.Object sender, System.EventArgs e)
        {
            frmInsert();
        }

        #region "Codigo de Diseño"
        /// <summary>
        /// The focused row goes into _selectedObject first, so the dialog opened in COPY mode can
        /// read it through getSelectedObject.
        /// </summary>
        public void frmCopiar()
        {
            if (TalsaNia.Dao.Helper.HelperUsers.Alta())
            {
                _selectedObject = getTagFromSelectedRow();
                var frm = new frmUsuarios();
                frm.setParent(this, Privenex.Util.Crud.CRUD.COPY);

                frm.ShowDialog();
                // The grid is reloaded only if the dialog did not cancel. frmUsuarios reports that
                // through this form's cancel/isCancel pair.
                if (!isCancel())
                {
                    _listUsuarios = UsuariosDA.SelectByEx(_formParent);
                    llenarGrilla(_listUsuarios);
                }
            }
        }

        /// <summary>
        /// Always returns 0. The dialog opens in INSERT mode, and _selectedObject is not cleared,
        /// so it still holds whatever row the last copy, edit or delete used.
        /// </summary>
        public int frmInsert()
        {
            if (TalsaNia.Dao.Helper.HelperUsers.Alta())
            {
                var frm = new frmUsuarios();
                frm.setParent(this, Privenex.Util.Crud.CRUD.INSERT);

                frm.ShowDialog();
                if (!isCancel())
                {
                    _listUsuarios = UsuariosDA.SelectByEx(_formParent);
                    llenarGrilla(_listUsuarios);
                }
            }

            return 0;
        }

        private void btnModificar_Click(System.Object sender, System.EventArgs e)
        {
            frmUpdate();
        }

        /// <summary>
        /// Does nothing when no row is focused. After the dialog closes the grid is reloaded
        /// whatever the dialog reported, unlike insert and copy.
        /// </summary>
        public int frmUpdate()
        {
            if (TalsaNia.Dao.Helper.HelperUsers.Modificacion())
            {
                _selectedObject = getTagFromSelectedRow();
                if (_selectedObject != null)
                {
                    var frm = new frmUsuarios();
                    frm.setParent(this, Privenex.Util.Crud.CRUD.UPDATE);
                    frm.ShowDialog();
                    _listUsuarios = UsuariosDA.SelectByEx(_formParent);
                    llenarGrilla(_listUsuarios);
                }
            }
            return 0;
        }

        private void btnEliminar_Click(System.Object sender, System.EventArgs e)
        {
            frmDelete();
        }

        /// <summary>
        /// Works like frmUpdate but opens the dialog in DELETE mode. The grid is always reloaded
        /// afterwards, so a removed row disappears.
        /// </summary>
        public void frmDelete()
        {
            if (TalsaNia.Dao.Helper.HelperUsers.Baja())
            {
                UsuariosEx u = getTagFromSelectedRow();
                _selectedObject = getTagFromSelectedRow();
                if (_selectedObject != null)
                {
                    var frm = new frmUsuarios();
                    frm.setParent(this, Privenex.Util.Crud.CRUD.DELETE);
                    frm.ShowDialog();
                    _listUsuarios = UsuariosDA.SelectByEx(_formParent);
                    llenarGrilla(_listUsuarios);
                }
            }
        }

        /// <summary>
        /// Closes only when all of these hold: Consulta permission, a focused row, and a
        /// Generadorid above 0. Example: Generadorid 42 sets _index to 42, calls the parent's
        /// setRet(42) and setCancel(false), then closes. With Generadorid 0 nothing is reported and
        /// the form stays open.
        /// </summary>
        public void frmSelect()
        {
            if (TalsaNia.Dao.Helper.HelperUsers.Consulta())
            {
                UsuariosEx u = getTagFromSelectedRow();
                if (u != null)
                {
                    _index = (int)u.Generadorid;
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
        }

        /// <summary>
        /// Setting the parent's cancel flag before closing tells a picking caller that no user was
        /// chosen.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null)
                _formParent.setCancel(true);
            this.Close();
        }
        #endregion
        #region "Botones de Acción"
        private void strBtnInsert_Click(System.Object sender, System.EventArgs e)
        {
            frmInsert();
        }

        private void strBtnDelete_Click(System.Object sender, System.EventArgs e)
        {
            frmDelete();
        }

        private void strBtnOpen_Click(System.Object sender, System.EventArgs e)
        {
            frmUpdate();
        }

        private void strBtnSalir_Click(System.Object sender, System.EventArgs e)
        {
            frmClose();
        }

        private void strBtnSelect_Click(System.Object sender, System.EventArgs e)
        {
            frmSelect();
        }

        /// <summary>
        /// Header double-clicks (RowIndex below 0) are ignored. VIEW edits the row, and SELECT or
        /// any other mode selects it.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            switch (_modo)
            {
                case Util.Crud.CRUD.VIEW:
                    this.frmUpdate();
                    break;
                case Util.Crud.CRUD.SELECT:
                    this.frmSelect();
                    break;
                default:
                    this.frmSelect();
                    break;
            }
        }
        #endregion
        #region "Codigo del Evento KeyDown"
        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even when the grid has focus.
        /// The keys match the ribbon captions: Insert, F6 and Delete. Each handled key is marked so
        /// it goes no further.
        /// </summary>
        private void frmListUsuarios_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    //eliminar
                    frmDelete();
                    e.Handled = true;
                    break;

                case Keys.Insert:
                    //alta
                    frmInsert();
                    e.Handled = true;
                    break;

                case Keys.F6:
                    //update
                    frmUpdate();
                    e.Handled = true;
                    break;

                case Keys.Escape:
                    //cerrar
                    frmClose();
                    e.Handled = true;
                    break;

                // Uses the same mode routing as the double-click handlers.
                case Keys.Return:
                    //select ENTER
                    switch (this._modo)
                    {
                        case Util.Crud.CRUD.VIEW:
                            this.frmUpdate();
                            break;
                        case Util.Crud.CRUD.SELECT:
                            this.frmSelect();
                            break;
                        default:
                            this.frmSelect();
                            break;
                    }
                    e.Handled = true;
                    break;

            }
        }
        #endregion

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

        private void bbiSeleccionar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmSelect();
        }

        private void bbiCerrarDetalles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// The link prints gridControl1 through printingSystem1 in landscape.
        /// </summary>
        private void bbiPrintPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string title = "Usuarios";
            DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink(this.printingSystem1);
            link.Component = gridControl1;
            link.Landscape = true;
            // Optionally customize the header and footer.
            DevExpress.XtraPrinting.PageHeaderFooter phf = link.PageHeaderFooter as DevExpress.XtraPrinting.PageHeaderFooter;
            phf.Header.Content.Clear();
            // The three strings fill the left, centre and right header cells. "[Date Printed]" is
            // a DevExpress placeholder filled in when the page is printed.
            phf.Header.Content.AddRange(new string[] { "", title, "[Date Printed]" });
            phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
            // The footer shows the current user's name from Factory.getUsuarios() on the left, and
            // "[Page # of Pages #]" on the right, which the print engine replaces with page
            // numbers.
            phf.Footer.Content.AddRange(new string[] { "Por: [" + TalsaNia.Dao.Factory.getUsuarios().UsuarioNombre + "]", " ", "Página [Page # of Pages #]   " });
            phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;

            link.ShowPreviewDialog();
        }

        /// <summary>
        /// Writes the grid as XLS into the user's Documents folder, then shows the file in
        /// Explorer.
        /// </summary>
        private void bbiExportar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string nombre = "Canales";
            if (nombre == "")
            {
                nombre = "tmp";
            }
            string localPath;
            localPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            System.IO.DirectoryInfo directorio = new System.IO.DirectoryInfo(localPath);

            // The number in the file name is the folder's last-write ticks plus one. Example:
            // ticks of 1000 give "Exp_Canales_1001.XLS". Writing the file updates the folder's
            // time, so the next export gets a different name.
            long ticks = directorio.LastWriteTime.Ticks + 1;
            string nombreArchivo = string.Format("Exp_" + nombre + "_{0}.XLS", ticks);
            nombreArchivo = System.IO.Path.Combine(localPath, nombreArchivo);
            DevExpress.XtraPrinting.XlsExportOptions options = new DevExpress.XtraPrinting.XlsExportOptions();
            options.ShowGridLines = true;
            this.gridControl1.ExportToXls(nombreArchivo, options);
            // Explorer's /select switch opens the folder with the new file highlighted.
            Privenex.Util.Shell.execute("Explorer.exe", "/select ,\"" + nombreArchivo + "\"");
        }

        private void bbiAnterior_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Moves focus back one row handle. The Next button does the same in the other
            // direction.
            this.gridView1.FocusedRowHandle = this.gridView1.FocusedRowHandle - 1;
        }

        private void bbiProximo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridView1.FocusedRowHandle = this.gridView1.FocusedRowHandle + 1;
        }

        /// <summary>
        /// The Refresh button reloads from the data layer with the same parent filter used at Load.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _listUsuarios = UsuariosDA.SelectByEx(_formParent);
            llenarGrilla(_listUsuarios);
        }

        /// <summary>
        /// Handles a double-click anywhere on the grid control and acts on the focused row. Unlike
        /// dgv_CellMouseDoubleClick, there is no row-index check, so a double-click on a header
        /// also acts on the focused row.
        /// </summary>
        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            switch (_modo)
            {
                case Util.Crud.CRUD.VIEW:
                    this.frmUpdate();
                    break;
                case Util.Crud.CRUD.SELECT:
                    this.frmSelect();
                    break;
                default:
                    this.frmSelect();
                    break;
            }
        }

        /// <summary>
        /// Bound to the Copy ribbon button. Its caption shows F7, but frmListUsuarios_KeyDown has
        /// no F7 case.
        /// </summary>
        private void bbiCopiar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmCopiar();
        }
    }
}
