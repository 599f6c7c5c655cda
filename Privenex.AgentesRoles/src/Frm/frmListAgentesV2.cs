/*
 * Lists the agents of one type in a DevExpress grid and serves as a pick-or-maintain screen that a
 * caller opens through the IParameters contract. The caller must supply the agent type through
 * setParameters and a mode through setParent before the form loads. Load reads the type, fetches
 * rows with AgentesDA.SelectBy and binds them, then restores the user's saved column layout or
 * falls back to a fixed column set. Add, edit, delete and select commands from ribbon items,
 * buttons and keys all lead to frmInsert, frmUpdate, frmDelete, frmSelect and frmClose. These
 * check permissions, open a frmAgentesV2 dialog with this form as its parent and reload the list
 * afterwards; frmInsert reloads only when not cancelled. A selection or a cancel is reported back
 * by writing into the parent's selected object and cancel flag before closing.
 */
namespace Privenex.AgentesRoles.Frm
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Privenex.DAO.Seguimiento;
    using TalsaNia.Dao;
    using TalsaNia.Dao.Helper;
    using Privenex.Util;
    using Privenex.Util.Crud;
    using DevExpress.XtraGrid.Columns;

    /// <summary>
    /// Implements IParameters so it can be both a child of its caller and the parent of the
    /// frmAgentesV2 dialogs it opens; the same getter and setter pairs serve both roles.
    /// </summary>
    public class frmListAgentesV2 : Form, IParameters
    {

        #region Variables Miembro

        /// <summary>
        /// Holds the last list fetched for _TipoAgente. It is replaced wholesale after each dialog
        /// or refresh and bound directly as the grid's data source.
        /// </summary>
        private List<TalsaNia.Dao.Agentes> _listAgentes = null;
        /// <summary>
        /// Read once in Load from the parameter TipoAgente and reused for every reload. A value of
        /// 5 switches the captions to the Proveedores texts.
        /// </summary>
        private int _TipoAgente = 0;
        private IParameters _parent = null;
        /// <summary>
        /// Must be set through setParameters before the form loads, because Load calls getInt32 on
        /// it without a null check.
        /// </summary>
        private Parameters _param = null;
        /// <summary>
        /// Row handed between forms. It is set from the focused row before a dialog opens, and
        /// frmSelect passes it to the parent.
        /// </summary>
        private object _selectedObject = null;
        /// <summary>
        /// Set through cancel by whoever holds this form as parent. frmInsert reads it after its
        /// dialog closes to decide whether to reload.
        /// </summary>
        bool _isCancel;
        /// <summary>
        /// Mode given by the caller in setParent. Edit disables Seleccionar and makes double-click
        /// and Enter open the editor; every other mode makes them select.
        /// </summary>
        CRUD _paramMode;

       #endregion

        #region Controles

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnModificar;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.Button btnBuscar;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem bbiAgregar;
        private DevExpress.XtraBars.BarButtonItem bbiEditar;
        private DevExpress.XtraBars.BarButtonItem bbiEliminar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem bbiPrintPreview;
        private DevExpress.XtraBars.BarButtonItem bbiExportar;
        private DevExpress.XtraBars.BarButtonItem bbiCerrarDetalles;
        private DevExpress.XtraBars.BarButtonItem bbiHome;
        private DevExpress.XtraBars.BarButtonItem bbiSave;
        private DevExpress.XtraBars.BarButtonItem bbiSaveExit;
        private DevExpress.XtraBars.BarButtonItem bbiCancel;
        private DevExpress.XtraBars.BarButtonItem bbiSaveG;
        private DevExpress.XtraBars.BarButtonItem bbiEliminarActual;
        private DevExpress.XtraBars.BarButtonItem bbiSeleccionar;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpgABM;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgABMAdministracion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgABMImprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgABMDetalles;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        #endregion

        public void setSelectedObject(object value)
        {
            _selectedObject = value;
        }
        public object getSelectedObject()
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
        public void setParent(IParameters parent, CRUD paramMode)
        {
            _parent = parent;
            _paramMode = paramMode;
        }
        public IParameters getParent()
        {
            return _parent;
        }
        public bool isCancel()
        {
            return _isCancel;
        }
        public void cancel(bool value)
        {
            _isCancel = value;
        }

        #region Constructor

        public frmListAgentesV2()
        {
            this.InitializeComponent();
        }

        #endregion
       
        #region Metodos
        /// <summary>
        /// Handles DataGridView cell clicks. On a right-click over a data row it makes that row the
        /// only selected one, then records the row's Tag as the selected object.
        /// </summary>
        private void CellMouseClick(System.Windows.Forms.DataGridViewCellMouseEventArgs e, System.Windows.Forms.DataGridView dgv)
        {
            int cellsTotalWidth = 0; int cellsTotalHeight = 0;
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex > -1)
            {
                //When clicking on the right button, the row under the mouse is not selected, so we do it...
                foreach (DataGridViewRow row in dgv.SelectedRows) row.Selected = false;
                dgv.Rows[e.RowIndex].Selected = true;
                //... and when we calculated the mouse location we add to the previous calculation the cell's width.
                for (int i = 0; i < e.ColumnIndex; i++)
                {
                    // Only displayed columns count toward the offset. For example, displayed
                    // columns 0 and 1 of widths 100 and 80 give 180 for a click in column 2; the
                    // row loop below sums heights the same way.
                    if (dgv.Columns[i].Displayed)
                    {
                        cellsTotalWidth = cellsTotalWidth + dgv.Columns[i].Width;
                    }
                }
                for (int i = 0; i < e.RowIndex; i++)
                {
                    if (dgv.Rows[i].Displayed)
                    {
                        cellsTotalHeight = cellsTotalHeight + dgv.Rows[i].Height;
                    }
                }
                _selectedObject = dgv.Rows[e.RowIndex].Tag;

            }
            _selectedObject = dgv.Rows[e.RowIndex].Tag;
        }
        /// <summary>
        /// Returns the focused row as an Agentes. The `as` cast yields null when nothing is focused
        /// or the focused row is not an Agentes, and callers treat null as no selection.
        /// </summary>
        private Agentes getTagFromSelectedRow()
        {
            return gridView1.GetFocusedRow() as Agentes;
        }
        /// <summary>
        /// Name filter. An empty or whitespace-only value matches every agent; otherwise the
        /// trimmed value must be found in Nombre, which holds when InStr reports a position greater
        /// than zero.
        /// </summary>
        private bool like(Agentes agente, string value)
        {
            if (value.Trim().Length > 0)
            {
                if (HelperString.InStr(1, agente.Nombre, value.Trim(), false) > 0 )
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Default columns used when no saved layout exists. It hides every column, then shows
        /// seven in a fixed order, with i numbering them 0 to 6. Each field name must be among the
        /// grid's columns, since the string indexer's result is used without a check.
        /// </summary>
        private void loadColumnasDefault()
        {
            foreach (GridColumn _myCols in gridView1.Columns)
            {
                _myCols.Visible = false;
            }
            int i = 0;
            //grilla
            gridView1.Columns["Nombre"].VisibleIndex = i++;
            gridView1.Columns["Nombre"].Visible = true;
            gridView1.Columns["Direccion"].VisibleIndex = i++;
            gridView1.Columns["Direccion"].Visible = true;
            gridView1.Columns["Ciudad"].VisibleIndex = i++;
            gridView1.Columns["Ciudad"].Visible = true;
            gridView1.Columns["Cod_Centro_TE_SENASA"].VisibleIndex = i++;
            gridView1.Columns["Cod_Centro_TE_SENASA"].Visible = true;
            gridView1.Columns["Cod_Centro_TE_SENASA"].Caption = "Presentacion UIF";

            gridView1.Columns["Cod_CABIA"].VisibleIndex = i++;
            gridView1.Columns["Cod_CABIA"].Visible = true;
            gridView1.Columns["Cod_CABIA"].Caption = "Presentación 6401 BCRA";
            //grilla

            gridView1.Columns["Telefonos"].VisibleIndex = i++;
            gridView1.Columns["Telefonos"].Visible = true;
            gridView1.Columns["WebPage"].VisibleIndex = i++;
            gridView1.Columns["WebPage"].Visible = true;
            gridView1.Columns["WebPage"].Caption = "WebPage";
        }

        /// <summary>
        /// Binds the list as it is. On screen, rows are narrowed by the grid's own find panel,
        /// which Load keeps visible.
        /// </summary>
        private void llenarGrilla(List<Agentes> _listAgentes)
        {
            gridControl1.DataSource = _listAgentes;
        }
        #endregion

        #region Eventos

        private void frmListAgentes_Resize(object sender, EventArgs e)
        {
            this.doResize();
        }
        #endregion
        
        #region Eventos del FormListado
        private void frmListAgentes_Load(object sender, EventArgs e)
        {
            formPresentacion _vForm = new formPresentacion();
            ribbonControl1.Images = _vForm.getLarge();
            ribbonControl1.LargeImages = _vForm.getLarge();
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;


            #region configuracion grilla

            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsFind.AlwaysVisible = true;
            gridView1.OptionsView.ShowAutoFilterRow = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = true;

            #endregion

            rpgABM.Visible = true;

            // A TipoAgente of 5 retitles the ribbon page and the window for suppliers. Any other
            // value sets the client page text and keeps the designer's window title.
            this._TipoAgente = this.getParameters().getInt32("TipoAgente");
            if (this._TipoAgente == 5)
            {
                rpgABM.Text = "Seguimiento de Proveedores";
                this.Text = "Proveedores";
            }
            else
            {
                rpgABM.Text = "Seguimiento de Clientes";
            }

            // Binding comes before the layout step so that the grid already has columns for
            // loadLayout or loadColumnasDefault to reorder.
            _listAgentes = AgentesDA.SelectBy(this._TipoAgente);
            llenarGrilla(_listAgentes);

            #region Layout Grilla
            // A stored record counts as a layout even when its value is empty. In that case
            // loadLayout restores nothing and the columns stay as bound.
            if (existLayout())
            {
                loadLayout();
            }
            else
            {
                loadColumnasDefault();
            }
            #endregion
            
            doResize();

            if (_paramMode == CRUD.Edit)
            {
                bbiSeleccionar.Enabled = false;
            }
        }

        /// <summary>
        /// Layouts are keyed by the current Windows account name, this form's Name and the key
        /// GridLayout, so each account keeps its own layout per form.
        /// </summary>
        private bool existLayout()
        {
            string _key = "GridLayout";
            Settings _value = SettingsDA.SelectByFirst(System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString(), this.Name, _key);
            return (_value != null);
        }
        /// <summary>
        /// Round-trips the layout through a temporary file because SaveLayoutToXml writes to a
        /// path. The XML text is then inserted as a new Settings row or overwrites the Value of the
        /// existing row.
        /// </summary>
        private void saveLayout()
        {
            
            // Create a temporary file name and store it in the tempFileName variable:
            string tempFileName = System.IO.Path.GetTempFileName();
            gridView1.SaveLayoutToXml(tempFileName);
            string sr = null;
            using (StreamReader reader = new StreamReader(tempFileName))
            {
                sr = reader.ReadToEnd();
            }
            string _key = "GridLayout";
            Settings _settings = SettingsDA.SelectByFirst(System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString(), this.Name, _key);
            if (_settings == null)
            {
                _settings = new Settings();
                _settings.FormName = this.Name;
                _settings.NameComputer = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString();
                _settings.Key = _key;
                _settings.Value = sr;
                SettingsDA.SettingsInsert(_settings);
            }
            else
            {
                _settings.Value = sr;
                SettingsDA.SettingsUpDate(_settings);
            }
        }
        /// <summary>
        /// Inverse of saveLayout: it writes the stored XML to a temporary file and restores the
        /// grid from it. Any exception, from the data layer or the restore, is swallowed, so the
        /// grid keeps whatever columns it already had.
        /// </summary>
        private void loadLayout()
        {
            try
            {
                string _key = "GridLayout";
                Settings _value = SettingsDA.SelectByFirst(System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString(), this.Name, _key);
                string sr = "";
                if (_value != null)
                {
                    sr = _value.Value;

                }
                if (sr != "")
                {
                    // Create a temporary file name and store it in the tempFileName variable:
                    string tempFileName = System.IO.Path.GetTempFileName();
                    // Create a StreamWriter object to create the file and write text in it:
                    var writer = new System.IO.StreamWriter(tempFileName);
                    // The writer is closed before RestoreLayoutFromXml so the text is flushed and
                    // the file is no longer held open.
                    writer.WriteLine(sr);
                    writer.Close();
                    writer.Dispose();
                    // Load the layout from the temporary file.
                    gridView1.RestoreLayoutFromXml(tempFileName);
                }
            }
            catch { }            
        }

        private void doResize()
        {
        }
        
        private void dgv_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            this.CellMouseClick(e, (System.Windows.Forms.DataGridView)sender);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();

        }

        /// <summary>
        /// Opens the editor in Insert mode only with Alta permission, and returns 0 in every case.
        /// The list reloads only when isCancel() is false once the modal dialog has closed.
        /// </summary>
        public int frmInsert()
        {
            if (PermisosFactory.getPermisosClientes().Alta())
            {
                frmAgentesV2 frm = new frmAgentesV2();
                frm.setParent(this, CRUD.Insert);
                frm.ShowDialog();
                if (!isCancel())
                {
                    this._listAgentes = AgentesDA.SelectBy(_TipoAgente);
                    this.llenarGrilla(_listAgentes);
                }
            }
            return 0;
        }
        
        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        /// <summary>
        /// The focused row goes into _selectedObject before the dialog opens, where a dialog that
        /// has this form as parent can read it with getSelectedObject. The list is reloaded
        /// whatever the dialog's outcome.
        /// </summary>
        public int frmUpdate()
        {
            if (PermisosFactory.getPermisosClientes().Modificacion())
            {
                this._selectedObject = this.getTagFromSelectedRow();
                if (this._selectedObject != null)
                {
                    frmAgentesV2 frm = new frmAgentesV2();
                    frm.setParent(this, CRUD.Update);
                    frm.ShowDialog();
                    this._listAgentes = AgentesDA.SelectBy(_TipoAgente);
                    this.llenarGrilla(_listAgentes);
                }
            }
            return 0;
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        /// <summary>
        /// Follows the same flow as frmUpdate but needs Baja permission and opens the dialog in
        /// Delete mode. Nothing happens when no Agentes row is focused.
        /// </summary>
        public void frmDelete()
        {
            if (PermisosFactory.getPermisosClientes().Baja())
            {
                this._selectedObject = this.getTagFromSelectedRow();
                if (this._selectedObject != null)
                {
                    frmAgentesV2 frm = new frmAgentesV2();
                    frm.setParent(this, CRUD.Delete);
                    frm.ShowDialog();
                    this._listAgentes = AgentesDA.SelectBy(_TipoAgente);
                    this.llenarGrilla(_listAgentes);
                }
            }
        }

        /// <summary>
        /// Needs Consulta permission. It hands the focused agent to the parent and sets the
        /// parent's cancel flag to false before closing. This lets the parent tell a selection
        /// apart from frmClose, which sets the flag to true. Without a parent the form simply
        /// closes.
        /// </summary>
        public void frmSelect()
        {
            if (PermisosFactory.getPermisosClientes().Consulta())
            {
                this._selectedObject = getTagFromSelectedRow();
                if (this._selectedObject != null)
                {
                    if (_parent != null)
                    {
                        _parent.setSelectedObject(_selectedObject);
                    }
                    if (_parent != null)
                        _parent.cancel(false);
                    this.Close();
                }
            }
        }

        public void frmClose()
        {
            if (_parent != null)
                _parent.cancel(true);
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
              
        /// <summary>
        /// Row index -1 is the header row, so header double-clicks are ignored. Only Edit leads to
        /// an update; Select and every other mode select.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                switch (_paramMode)
                {
                    case CRUD.Edit: frmUpdate();
                        break;
                    case CRUD.Select: frmSelect();
                        break;
                    default: frmSelect();
                        break;
                }
            }
        }                  
        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control. Setting
        /// Handled keeps the key from going on to that control.
        /// </summary>
        private void frmListAgentes_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                case Keys.Return:
                    switch (_paramMode)
                    {
                        case CRUD.Edit: frmUpdate();
                            break;
                        case CRUD.Select: frmSelect();
                            break;
                        default: frmSelect();
                            break;
                    }
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    // A text box with focus, such as the find panel's editor, keeps the key.
                    Control focused = ActiveControl;
                    // Descends through nested containers to the control that really has focus,
                    // since a container's ActiveControl names only its direct child.
                    while (focused is ContainerControl)
                        focused = ((ContainerControl)focused).ActiveControl;
                    if (focused is TextBoxBase)
                        break;
                    frmDelete();
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    frmInsert();
                    e.Handled = true;
                    break;
                case Keys.F6:
                    frmUpdate();
                    e.Handled = true;
                    break;
                default: 
                    break;

            }
        }

        #endregion

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            llenarGrilla(_listAgentes);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            llenarGrilla(_listAgentes);
        }

        private void bbiAgregar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmInsert();
        }

        private void bbiEliminar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmDelete();
        }

        private void bbiEditar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmUpdate();
        }

        private void bbiSeleccionar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmSelect();
        }

        /// <summary>
        /// Refrescar discards the cached list and fetches it again for the same agent type.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this._listAgentes = AgentesDA.SelectBy(_TipoAgente);
            this.llenarGrilla(_listAgentes);
        }


        /// <summary>
        /// Previews the grid in landscape through printingSystem1. Header and footer each take
        /// three strings, for the left, center and right slots. Bracketed texts such as [Date
        /// Printed] and [Page # of Pages #] are placeholders that the printing system fills in. The
        /// footer's user name is read from Factory.getUsuarios() when the preview is built.
        /// </summary>
        private void bbiPrintPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string _nombreReporte = "Clientes";
            DevExpress.XtraPrinting.PrintableComponentLink pcl = new DevExpress.XtraPrinting.PrintableComponentLink(this.printingSystem1);
            pcl.Component = gridControl1;
            pcl.Landscape = true;
            DevExpress.XtraPrinting.PageHeaderFooter phf = pcl.PageHeaderFooter as DevExpress.XtraPrinting.PageHeaderFooter;
            phf.Header.Content.Clear();
            phf.Header.Content.AddRange(new String[] { "", _nombreReporte, "[Date Printed]" });// text for Header center, you can change center for Left or Right, this text will be displayed on the top of the page.
            phf.Header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Far;

            phf.Footer.Content.AddRange(new String[] { "Por: [" + Factory.getUsuarios().UsuarioNombre + "]", " ", "Página [Page # of Pages #]   " });
            // this will be displayed on the bottom of the page
            phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Far;

            pcl.ShowPreviewDialog();

        }

        private void bbiExportar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string _nombreReporte = "Clientes";
            if (_nombreReporte == "")
            {
                _nombreReporte = "tmp";
            }
            //Obtencion del nombre de archivo
            string strTempPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            DirectoryInfo info = new DirectoryInfo(strTempPath);
            // The file name suffix is the Personal folder's last-write time in ticks plus one. For
            // example, ticks 638000000000000000 give Exp_Clientes_638000000000000001.XLS inside
            // that folder.
            long tiempo = info.LastWriteTime.Ticks + 1;
            string _nombreFinalArchivo = string.Format("Exp_" + _nombreReporte + "_{0}.XLS", tiempo);
            _nombreFinalArchivo = Path.Combine(strTempPath, _nombreFinalArchivo);
            //Exportacion
            DevExpress.XtraPrinting.XlsExportOptions xlsexport = new DevExpress.XtraPrinting.XlsExportOptions();
            xlsexport.ShowGridLines = true;
            // The sheet keeps grid lines. After writing, Explorer's /select switch opens the
            // containing folder with the new file highlighted.
            gridControl1.ExportToXls(_nombreFinalArchivo, xlsexport);
            // Abriendo Archivo
            Shell.execute("Explorer.exe", "/select ," + _nombreFinalArchivo);
        }

        /// <summary>
        /// Uses the same mode routing as Enter and the cell double-click. This handler fires for a
        /// double-click anywhere on the grid, and frmSelect or frmUpdate then act on whatever row
        /// is focused.
        /// </summary>
        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            switch (_paramMode)
                {
                    case CRUD.Edit: frmUpdate();
                        break;
                    case CRUD.Select: frmSelect();
                        break;
                    default: frmSelect();
                        break;
                }

        }

        /// <summary>
        /// This is the only path that saves the layout. Closing with Escape or through frmSelect
        /// leaves the stored layout unchanged.
        /// </summary>
        private void bbiCerrarDetalles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            saveLayout();
            frmClose();
        }

        #region Diseñador

        /// <summary>
        /// Disposes the designer container and, with it, the components registered in it, such as
        /// imageCollection2 and printingSystem1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built UI. The Agregar, Modificar and Eliminar buttons are created hidden,
        /// rpgABM starts invisible until Load shows it, and KeyPreview lets frmListAgentes_KeyDown
        /// see keys first. The grid fills the middle cell of a 3x3 table whose 20-pixel outer rows
        /// and columns form a margin, with lblShort's shortcut hint beneath it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListAgentesV2));
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.lblShort = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiAgregar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEditar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEliminar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExportar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCerrarDetalles = new DevExpress.XtraBars.BarButtonItem();
            this.bbiHome = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSaveExit = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCancel = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSaveG = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEliminarActual = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSeleccionar = new DevExpress.XtraBars.BarButtonItem();
            this.rpgABM = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgABMAdministracion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgABMImprimir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgABMDetalles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(709, 491);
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
            this.btnModificar.Location = new System.Drawing.Point(588, 560);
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
            this.btnAgregar.Location = new System.Drawing.Point(709, 521);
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
            this.lblShort.Location = new System.Drawing.Point(23, 462);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(466, 13);
            this.lblShort.TabIndex = 118;
            this.lblShort.Text = "[ESC] Salir - [ENTER] Seleccionar - [DEL] Borrar - [INS] Agregar - [F6] Modificar ";
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(695, 564);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(93, 20);
            this.btnBuscar.TabIndex = 2;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.bbiAgregar,
            this.bbiEditar,
            this.bbiEliminar,
            this.barButtonItem1,
            this.bbiPrintPreview,
            this.bbiExportar,
            this.bbiCerrarDetalles,
            this.bbiHome,
            this.bbiSave,
            this.bbiSaveExit,
            this.bbiCancel,
            this.bbiSaveG,
            this.bbiEliminarActual,
            this.bbiSeleccionar});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 18;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpgABM});
            this.ribbonControl1.SelectedPage = this.rpgABM;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(800, 118);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // bbiAgregar
            // 
            this.bbiAgregar.Caption = "Agregar [INS]";
            this.bbiAgregar.Id = 1;
            this.bbiAgregar.LargeImageIndex = 0;
            this.bbiAgregar.Name = "bbiAgregar";
            this.bbiAgregar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgregar_ItemClick);
            // 
            // bbiEditar
            // 
            this.bbiEditar.Caption = "Editar [F6]";
            this.bbiEditar.Id = 2;
            this.bbiEditar.LargeImageIndex = 1;
            this.bbiEditar.Name = "bbiEditar";
            this.bbiEditar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEditar_ItemClick);
            // 
            // bbiEliminar
            // 
            this.bbiEliminar.Caption = "Eliminar [DEL]";
            this.bbiEliminar.Id = 3;
            this.bbiEliminar.LargeImageIndex = 2;
            this.bbiEliminar.Name = "bbiEliminar";
            this.bbiEliminar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEliminar_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Refrescar";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.LargeImageIndex = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // bbiPrintPreview
            // 
            this.bbiPrintPreview.Caption = "Vista Previa";
            this.bbiPrintPreview.Id = 7;
            this.bbiPrintPreview.LargeImageIndex = 9;
            this.bbiPrintPreview.Name = "bbiPrintPreview";
            this.bbiPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrintPreview_ItemClick);
            // 
            // bbiExportar
            // 
            this.bbiExportar.Caption = "Exportar";
            this.bbiExportar.Id = 8;
            this.bbiExportar.LargeImageIndex = 6;
            this.bbiExportar.Name = "bbiExportar";
            this.bbiExportar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExportar_ItemClick);
            // 
            // bbiCerrarDetalles
            // 
            this.bbiCerrarDetalles.Caption = "Cerrar Vista de Detalles";
            this.bbiCerrarDetalles.Id = 9;
            this.bbiCerrarDetalles.LargeImageIndex = 10;
            this.bbiCerrarDetalles.Name = "bbiCerrarDetalles";
            this.bbiCerrarDetalles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCerrarDetalles_ItemClick);
            // 
            // bbiHome
            // 
            this.bbiHome.Caption = "Lista";
            this.bbiHome.Id = 10;
            this.bbiHome.LargeImageIndex = 11;
            this.bbiHome.Name = "bbiHome";
            // 
            // bbiSave
            // 
            this.bbiSave.Caption = "Guardar";
            this.bbiSave.Id = 11;
            this.bbiSave.ImageIndex = 13;
            this.bbiSave.Name = "bbiSave";
            // 
            // bbiSaveExit
            // 
            this.bbiSaveExit.Caption = "Guardar y Salir";
            this.bbiSaveExit.Id = 12;
            this.bbiSaveExit.ImageIndex = 12;
            this.bbiSaveExit.Name = "bbiSaveExit";
            // 
            // bbiCancel
            // 
            this.bbiCancel.Caption = "Cerrar";
            this.bbiCancel.Id = 13;
            this.bbiCancel.LargeImageIndex = 14;
            this.bbiCancel.Name = "bbiCancel";
            // 
            // bbiSaveG
            // 
            this.bbiSaveG.Caption = "Guardar";
            this.bbiSaveG.Id = 14;
            this.bbiSaveG.LargeImageIndex = 13;
            this.bbiSaveG.Name = "bbiSaveG";
            // 
            // bbiEliminarActual
            // 
            this.bbiEliminarActual.Caption = "Eliminar";
            this.bbiEliminarActual.Id = 16;
            this.bbiEliminarActual.ImageIndex = 2;
            this.bbiEliminarActual.Name = "bbiEliminarActual";
            // 
            // bbiSeleccionar
            // 
            this.bbiSeleccionar.Caption = "Seleccionar [ENTER]";
            this.bbiSeleccionar.Id = 17;
            this.bbiSeleccionar.LargeImageIndex = 15;
            this.bbiSeleccionar.Name = "bbiSeleccionar";
            this.bbiSeleccionar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSeleccionar_ItemClick);
            // 
            // rpgABM
            // 
            this.rpgABM.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgABMAdministracion,
            this.rpgABMImprimir,
            this.rpgABMDetalles});
            this.rpgABM.Name = "rpgABM";
            this.rpgABM.Text = "Clientes";
            this.rpgABM.Visible = false;
            // 
            // rpgABMAdministracion
            // 
            this.rpgABMAdministracion.ItemLinks.Add(this.bbiSeleccionar);
            this.rpgABMAdministracion.ItemLinks.Add(this.bbiAgregar, true);
            this.rpgABMAdministracion.ItemLinks.Add(this.bbiEditar);
            this.rpgABMAdministracion.ItemLinks.Add(this.bbiEliminar);
            this.rpgABMAdministracion.ItemLinks.Add(this.barButtonItem1, true);
            this.rpgABMAdministracion.Name = "rpgABMAdministracion";
            this.rpgABMAdministracion.Text = "Administrar Registros";
            // 
            // rpgABMImprimir
            // 
            this.rpgABMImprimir.ItemLinks.Add(this.bbiPrintPreview);
            this.rpgABMImprimir.ItemLinks.Add(this.bbiExportar);
            this.rpgABMImprimir.Name = "rpgABMImprimir";
            this.rpgABMImprimir.Text = "Imprimir y Exportar";
            // 
            // rpgABMDetalles
            // 
            this.rpgABMDetalles.ItemLinks.Add(this.bbiCerrarDetalles);
            this.rpgABMDetalles.Name = "rpgABMDetalles";
            this.rpgABMDetalles.Text = "Detalles";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(23, 23);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(754, 436);
            this.gridControl1.TabIndex = 166;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblShort, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 118);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 482);
            this.tableLayoutPanel1.TabIndex = 168;
            // 
            // frmListAgentesV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnModificar);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.label25);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmListAgentesV2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Listado de Clientes";
            this.Load += new System.EventHandler(this.frmListAgentes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListAgentes_KeyDown);
            this.Resize += new System.EventHandler(this.frmListAgentes_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
       
    }
}
