/*
 * Shows tracking quotes in a DevExpress grid, with a leading checkbox column whose ticks live in a
 * bool array indexed by data-source row rather than in the bound DataTable. Load fills the export
 * combo, applies the profile's rights and calls llenarGrilla, which picks a query from the user
 * level, the tracking-id mode and the parent form, then rebuilds the table, the columns and the
 * flag array. Toolbar buttons and keys lead to frmInsert, frmUpdate and frmDelete. Each of these
 * checks rights again, stores the focused quote id in _index, opens frmPresupuesto modally with
 * this form as parent, and then reloads the grid. Export turns the ticks into a grid selection,
 * hides the checkbox column, writes the chosen format and offers to open the file. A static _me
 * holds the instance made by newForm, and its presence decides whether the list hides while a
 * detail form is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Factory;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using TalsaNia.Dao;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraExport;
using System.Diagnostics;
using DevExpress.XtraGrid.Export;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.Seguimiento.Presupuesto.Forms
{
    /// <summary>
    /// Formulario de listado de presupuestos
    /// </summary>
    public class frmListPresupuestoNuevo : MyForm, ICRUD
    {
        #region Constructor
        /// <summary>
        /// Inicializa una nueva instancia de <see cref="frmListPresupuestoNuevo"/>.
        /// </summary>
        public frmListPresupuestoNuevo()
        {
            // Each row is {combo caption, save-dialog filter, extension}. The row order sets the
            // combo order, and the extension in column 2 picks the export branch in
            // guardarEnExcel.
            exportData = new[,]{ { "Microsoft Excel (*.xls)", "Microsoft Excel|*.xls", "xls" }, 
															  { "Microsoft Excel 2007 (*.xlsx)", "Microsoft Excel|*.xlsx", "xlsx" }, 
															  { "XML Document (*.xml)", "XML Documents|*.xml", "xml" }, 
															  { "Text Document (*.txt)", "Text Files|*.txt","txt" }};

            // These fields are reset before InitializeComponent runs. The -1 values mean "none":
            // _index at -1 is the same value that getTagFromSelectedRow returns when the grid has
            // no rows.
            components = null;
            _listPresupuesto = null;
            _aduanas = null;
            _SelectByIdSeguimiento = false;
            _cancel = false;
            _index = -1;
            _index2 = -1;
            _value = -1;
            IdSeguimiento = -1;
            // Creates the grid, ribbon and combo and attaches the designer's handlers. Every
            // method below uses these controls, so nothing may touch them before this call.
            InitializeComponent();
        }
        #endregion

        #region Propiedades

        /// <summary>
        /// When true, llenarGrilla loads only the quotes of IdSeguimiento, whatever the user level
        /// or parent form. Both values must be set before Load, because the grid is filled there
        /// and again after each insert, update or delete.
        /// </summary>
        public bool SelectByIdSeguimiento
        {
            get { return _SelectByIdSeguimiento; }
            set { _SelectByIdSeguimiento = value; }
        }

        #endregion
        #region Miembros
        private void frmListPresupuestoNuevo_Load(object sender, EventArgs e)
        {
            // The designer already attaches this same handler, so after this line it is subscribed
            // twice and runs twice per cell.
            gridViewMainForm.CustomUnboundColumnData += gridViewMainForm_CustomUnboundColumnData;

            Usuarios u = Factory.getUsuarios();

            if (u == null)
                u = Factory.getLoginByUsuario("Admin", "Admin");

            // The combo has to be filled before any export can run, since guardarEnExcel stops
            // when SelectedIndex is negative.
            InitExportData();
            setPermisos();
            // Permissions are applied first, so toolbar items the profile lacks are already
            // disabled when the list appears.
            llenarGrilla();
        }

        private void btn_exit_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// The toolbar handlers and the key shortcuts call the same CRUD methods, so both paths get
        /// the same rights checks and the same reload.
        /// </summary>
        private void btn_agregar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmInsert();
        }

        private void btn_modificar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmUpdate();
        }

        private void btn_eliminar_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmDelete();
        }

        /// <summary>
        /// KeyPreview is true in the designer, so the form sees these keys before the focused
        /// control does. Setting Handled keeps the grid from also acting on the key.
        /// </summary>
        private void frmListPresupuestoNuevo_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;
                case Keys.Delete:
                    // In a text box, such as the grid's find box, the key edits the text.
                    if (ActiveControl is TextBoxBase) break;
                    e.Handled = true;
                    frmDelete();
                    break;
                // Enter opens the focused row for editing, the same as the Modificar button.
                case Keys.Return:
                    e.Handled = true;
                    frmUpdate();
                    break;
                case Keys.Insert:
                    e.Handled = true;
                    frmInsert();
                    break;
            }
        }

        /// <summary>
        /// The grid calls this for every cell of every unbound column, both to read values for
        /// display and to write back edited values. Because the column is unbound, the ticks exist
        /// only in presupuestoSeleccionado and never in the DataTable.
        /// </summary>
        void gridViewMainForm_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == nombreColumnaSeleccion) // asegúrense de que sólo se maneja en las celdas de la columna 'Seleccion'.
            {
                // e.ListSourceRowIndex indexes presupuestoSeleccionado, so the array must be rebuilt
                // whenever the data source changes, which llenarGrilla does before binding.
                if (e.IsGetData) // recuperación de los datos de la columna 'Seleccion' en el origen de datos de la grilla.
                    e.Value = presupuestoSeleccionado[e.ListSourceRowIndex];
                else // introducción de los datos en la columna 'Seleccion' hacía el origen de datos de la grilla.
                    presupuestoSeleccionado[e.ListSourceRowIndex] = (bool)e.Value;
            }

        }

        private void btn_excel_ItemClick(object sender, ItemClickEventArgs e)
        {
            guardarEnExcel();
        }

        private void gridViewMainForm_MouseDown(object sender, MouseEventArgs e)
        {
            // CalcHitInfo turns the mouse position into a grid element. Only data cells of the
            // checkbox column match; clicks on the header or on other columns fall through to
            // normal grid handling.
            GridHitInfo hi = gridViewMainForm.CalcHitInfo(e.Location);
            // A click on any cell of the 'Seleccion' column toggles every row at once: if at least
            // one row is ticked all are cleared, otherwise all are ticked. Example: flags {false,
            // true, false} become {false, false, false}; {false, false} become {true, true}.
            if (hi.HitTest == GridHitTest.RowCell && hi.Column.FieldName == nombreColumnaSeleccion)
            {
                bool value = false;
                for (int i = 0; i < presupuestoSeleccionado.Length; i++)
                {
                    if (presupuestoSeleccionado[i])
                    {
                        value = true;
                        break;
                    }
                }
                for (int i = 0; i < presupuestoSeleccionado.Length; ++i)
                {
                    presupuestoSeleccionado[i] = !value;
                }
                // RefreshDataSource makes the grid query CustomUnboundColumnData again, so every
                // checkbox is redrawn, not just the focused row.
                gridControlMainForm.RefreshDataSource();
                gridViewMainForm.RefreshRow(gridViewMainForm.FocusedRowHandle);

                // Marking the mouse event handled stops the grid from also processing the click as
                // a normal cell click.
                DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            }
        }

        /// <summary>
        /// Same as btn_exit: it closes the list and marks the parent as cancelled.
        /// </summary>
        private void btn_salirme_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmClose();
        }
        #endregion

        #region Variables
        /// <summary>
        /// Tracking id passed to SelectBy when SelectByIdSeguimiento is true. It stays -1 unless a
        /// caller sets it.
        /// </summary>
        public int IdSeguimiento;
        /// <summary>
        /// Field name shared by the unbound column, the data handler, the mouse toggle and the
        /// export step that hides the column. Renaming it in one place breaks the others.
        /// </summary>
        private const string nombreColumnaSeleccion = "Seleccion";
        /// <summary>
        /// Instance created by newForm. While it is set, the CRUD methods hide this list during the
        /// modal detail form and show it again afterwards.
        /// </summary>
        private static Form _me = null;
        /// <summary>
        /// Export formats, one row per combo entry, built in the constructor.
        /// </summary>
        private string[,] exportData;
        /// <summary>
        /// Quotes from the last llenarGrilla call. frmUpdate looks up a quote's IdSeguimiento here
        /// by Id, so the list must match what the grid shows.
        /// </summary>
        private List<SeguimientoPresupuesto> _listPresupuesto;
        /// <summary>
        /// Customs office list loaded lazily by getAduana and kept for the life of the form.
        /// </summary>
        private List<Aduanas> _aduanas;
        private bool _SelectByIdSeguimiento;
        /// <summary>
        /// Tick flag per quote, indexed by data-source row. llenarGrilla creates it again on each
        /// reload, which clears every tick.
        /// </summary>
        private bool[] presupuestoSeleccionado;
        #endregion

        #region Variables Miembro

        /// <summary>
        /// Id the parent reported when setFormParent was called.
        /// </summary>
        private int _id;
        /// <summary>
        /// Cancel flag exposed through getCancel and setCancel. frmInsert reads it to decide
        /// whether to reload the grid.
        /// </summary>
        private bool _cancel;
        /// <summary>
        /// Id of the focused quote, written by frmUpdate and frmDelete and returned by getID to the
        /// detail form.
        /// </summary>
        private int _index;
        /// <summary>
        /// Secondary id returned by getID2. The constructor sets it to -1.
        /// </summary>
        private int _index2;
        /// <summary>
        /// Return value stored by setRet and read by getRet.
        /// </summary>
        private int _value;

        #endregion
        #region Métodos
        private void MarcarSeleccion()
        {
            // Clearing first makes the selection match the ticks exactly. A row the user
            // highlighted by hand but did not tick is not exported.
            gridViewMainForm.ClearSelection();
            // Flag position i is treated as the data-source row index, which GetRowHandle turns
            // into the current row handle, so sorting or filtering the grid does not shift which
            // rows get selected.
            for (int i = 0; i < presupuestoSeleccionado.Length; ++i)
            {
                if (presupuestoSeleccionado[i])
                    gridViewMainForm.SelectRow(gridViewMainForm.GetRowHandle(i));
            }
        }

        /// <summary>
        /// Chooses a view export method by comparing the extension string. Each comparison is
        /// separate, so an extension with no match writes no file. From exportData only "xls",
        /// "xlsx" and "txt" reach this method, because "xml" goes through ExportTo.
        /// </summary>
        void ExportToEx(string filename, string ext, DevExpress.XtraGrid.Views.Base.BaseView exportView)
        {
            // The current cursor is saved and the wait cursor shown while the file is written,
            // then the saved cursor is put back.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            IPrintingSystem ps = PrintHelper.GetCurrentPS();
            if (ext == "rtf") exportView.ExportToRtf(filename);
            if (ext == "pdf") exportView.ExportToPdf(filename);
            if (ext == "mht") exportView.ExportToMht(filename);
            if (ext == "htm") exportView.ExportToHtml(filename);
            if (ext == "txt") exportView.ExportToText(filename);
            if (ext == "xls") exportView.ExportToXls(filename);
            if (ext == "xlsx") exportView.ExportToXlsx(filename);
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Writes the grid through an export provider, used here for XML. This method disposes the
        /// provider after the link has written, so each call needs a new provider.
        /// </summary>
        void ExportTo(IExportProvider provider)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Repaints the owning form before the export blocks the UI thread, so a dialog that
            // just closed leaves no stale image behind.
            this.FindForm().Refresh();
            BaseExportLink link = gridViewMainForm.CreateExportLink(provider);
            ((GridViewExportLink)link).ExpandAll = false;
            link.ExportTo(true);
            provider.Dispose();
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// After a Yes answer, starts the exported file with its "Open" verb so the system's
        /// associated program shows it. Any exception from Start produces the error box instead of
        /// leaving the dialog.
        /// </summary>
        private void OpenFile(string fileName)
        {
            if (XtraMessageBox.Show("¿Desea abrir el archivo ahora?", "Exportar a...",
				 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    Process proc = new Process();
                    proc.StartInfo.FileName = fileName;
                    proc.StartInfo.Verb = "Open";
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    proc.Start();
                }
                catch
                {
                    XtraMessageBox.Show(this, "Cannot find an application on your system suitable for openning the file with exported data.", Application.ProductName,
						 MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Called once from Load. Calling it again would add each format a second time, and the
        /// combo index would no longer map to exportData rows.
        /// </summary>
        private void InitExportData()
        {
            // Combo items follow the exportData row order, so the combo's SelectedIndex is the row
            // index into exportData.
            for (int i = 0; i < exportData.GetLength(0); i++)
                cbExport.Properties.Items.Add(exportData.GetValue(i, 0));

            // Index 0 makes the first row, ".xls", the default choice.
            cbExport.SelectedIndex = 0;
        }

        /// <summary>
        /// Método para setear permisos por niveles de usuario
        /// </summary>
        public void setPermisos()
        {
            //Le pasamos un modulo y nos trae el acceso de ese perfil -->y traemos solo el correspondiente a ese form x q asi hicimos la tabla.
            TalsaNia.Dao.AccesosPerfiles tacceso = Factory.getAccesosPerfilesPorModulo(this.getIdModulo());


            // The access record is looked up by this form's module id. When none exists, the else
            // branch shows the same denial as a failed Autorizacion and closes the form.
            if (tacceso != null)
            {
                // Rights are compared as the string "1"; any other value, including null, counts
                // as denied.
                if (tacceso.Autorizacion != "1")
                {
                    MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    // Closing from Load returns at once, but the Consulta branch below does not
                    // return, so the remaining toolbar checks still run on a closing form and Load
                    // goes on to fill the grid.
                    this.Close();
                    return;
                }

                //Consulta habilitada
                if (tacceso.Consulta != "1")
                {
                    MessageBox.Show("No tiene permiso para consultas en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    this.Close();
                }

                // Missing Alta, Baja or Modificacion rights only disable toolbar items. The key
                // shortcuts still reach frmInsert, frmUpdate and frmDelete, which check rights
                // again.
                if (tacceso.Alta != "1")
                {
                    this.DisableItemToolBar(Privenex.Util.Crud.eToolBar.Insert);
                }

                if (tacceso.Baja != "1")
                {
                    this.DisableItemToolBar(Privenex.Util.Crud.eToolBar.Delete);
                }

                if (tacceso.Modificacion != "1")
                {
                    this.DisableItemToolBar(Privenex.Util.Crud.eToolBar.Update);
                }

            }
            else
            {

                MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                this.Close();
            }
        }

        /// <summary>
        /// Exports the grid in the format chosen in cbExport, to a file the user names. A negative
        /// combo index or an empty file name ends the method before anything is changed.
        /// </summary>
        private void guardarEnExcel()
        {
            try
            {
                int i = cbExport.SelectedIndex;
                if (i < 0)
                    return;
                // The caption and filter come from the selected exportData row, so the dialog
                // offers only that format's extension.
                string filename = FormUtil.ShowSaveFileDialog(exportData.GetValue(i, 0).ToString(),
                                                 exportData.GetValue(i, 1).ToString(), "Reporte Presupuesto Seguimiento");
                // An empty name from the save dialog ends the export without writing a file or
                // changing the grid.
                if (filename == string.Empty)
                    return;

                // Only ticked rows are exported when at least one is ticked; with none ticked,
                // PrintSelectedRowsOnly stays false and every row is exported.
                bool value = false;
                for (int j = 0; j < presupuestoSeleccionado.Length; ++j)
                {
                    if (presupuestoSeleccionado[j])
                    {
                        value = true;
                        break;
                    }
                }
                gridViewMainForm.OptionsPrint.PrintSelectedRowsOnly = value;

                // The grid selection is rebuilt from the tick flags because the export works on
                // selected rows, not on the unbound column values.
                MarcarSeleccion();
                var columnaSeleccion = gridViewMainForm.Columns[nombreColumnaSeleccion];
                // The checkbox column is hidden during export so it does not appear in the file,
                // and shown again in each branch afterwards.
                columnaSeleccion.Visible = false;

                // Column 2 of exportData holds the extension; "xml" goes through the
                // provider-based export, every other extension through the view's direct export
                // methods.
                if (exportData.GetValue(i, 2).Equals("xml"))
                {
                    ExportTo(new ExportXmlProvider(filename));
                    columnaSeleccion.Visible = true;
                    OpenFile(filename);
                }
                else
                {
                    ExportToEx(filename, exportData.GetValue(i, 2).ToString(), gridViewMainForm);
                    columnaSeleccion.Visible = true;
                    OpenFile(filename);
                }
            }
            catch (Exception ex)
            {
                // Any exception during export is logged with its stack trace and shown to the
                // user.
                Logger.Error("Error No es posible exportar. Consultar a Sistemas Privenex 2000.\n" + ex.Message + "\n" + ex.StackTrace.ToString());
                MessageBox.Show("No es posible exportar. Consultar a Sistemas Privenex 2000.\n " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// Devuelve el identificador del módulo.
        /// </summary>
        protected override int getIdModulo()
        {
            // This module id keys every rights lookup: setPermisos, frmInsert, frmUpdate and
            // frmDelete.
            return 100;
        }

        /// <summary>
        /// Obtiene el índice del elemento seleccionado.
        /// </summary>
        /// <returns>Id del elemento seleccionado</returns>
        private int getTagFromSelectedRow()
        {
            // With no rows the method skips the cell read and returns -1. Otherwise it reads the
            // id from the focused row handle, so it follows the row the user has focused, not the
            // ticked ones.
            if (gridViewMainForm.RowCount > 0)
            {
                // The hidden "ID" column holds the quote id; it comes back as text because the
                // DataTable columns are untyped strings.
                return Convert.ToInt32(gridViewMainForm.GetRowCellValue(gridViewMainForm.FocusedRowHandle, gridViewMainForm.Columns["ID"]).ToString());
            }

            // -1 is the "nothing selected" value tested by frmUpdate and frmDelete.
            return -1; //no hay filas seleccionadas
        }


        /// <summary>
        /// Looks up the description of a customs office code with an exact, case-sensitive string
        /// comparison against each entry. Example: "001" matches only an entry whose ID is "001"; a
        /// code with no match returns "".
        /// </summary>
        private string getAduana(string aduana)
        {
            // The customs office list is loaded once, on first use, and kept for the life of the
            // form.
            if (_aduanas == null)
            {
                _aduanas = SqlFactoryDA.getAduanasDA().selectAll();
            }

            foreach (Aduanas it in _aduanas)
                if (aduana == it.ID)
                {
                    return it.Descripcion;
                }

            // An unknown office code shows as an empty cell instead of failing.
            return "";
        }

        private void llenarGrilla()
        {

            // Level 1 filtered by parent gets SelectByEstado over every group; other levels are
            // limited to the user's Grupoid. Tracking-id mode and the no-parent case are the same
            // for both levels.
            if (Factory.getUsuarios().NivelId == 1)
            {
                if (_SelectByIdSeguimiento)
                {
                    _listPresupuesto = SeguimientoPresupuestoDA.SelectBy(15, Factory.getUsuarios().Grupoid, IdSeguimiento);
                }
                else
                {
                    if (_formParent != null)
                    {
                        _listPresupuesto = SeguimientoPresupuestoDA.SelectByEstado(_formParent.getID());
                    }
                    else
                    {
                        _listPresupuesto = SeguimientoPresupuestoDA.SelectAll();
                    }
                }
            }
            else
            {
                if (_SelectByIdSeguimiento)
                {
                    _listPresupuesto = SeguimientoPresupuestoDA.SelectBy(15, Factory.getUsuarios().Grupoid, IdSeguimiento);
                }
                else
                {
                    if (_formParent != null)
                    {
                        _listPresupuesto = SeguimientoPresupuestoDA.SelectBy(_formParent.getID(), Factory.getUsuarios().Grupoid);
                    }
                    else
                    {
                        _listPresupuesto = SeguimientoPresupuestoDA.SelectAll();
                    }
                }
            }

            // The flag array is sized from the list before the null check below, so a null result
            // throws here rather than yielding an empty grid; one flag per loaded quote, indexed
            // by list-source row.
            presupuestoSeleccionado = new bool[_listPresupuesto.Count];
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("Despachante");
            dt.Columns.Add("Cliente");
            dt.Columns.Add("Email");
            dt.Columns.Add("Vendedor_Comprador");
            dt.Columns.Add("Origen_Destino");
            dt.Columns.Add("Aduana");
            dt.Columns.Add("Contacto");

            if (_listPresupuesto != null)
            {
                foreach (SeguimientoPresupuesto p in _listPresupuesto)
                {
                    DataRow dr = dt.NewRow();
                    // The id is copied into the row so getTagFromSelectedRow can read it back
                    // later, after the ID column has been hidden.
                    dr["ID"] = p.Id;
                    dr["Despachante"] = p.Despachante;
                    dr["Cliente"] = p.Cliente;
                    dr["Email"] = p.eMail;
                    dr["Vendedor_Comprador"] = p.VendedorComprador;
                    dr["Origen_Destino"] = p.OrigenDestino;
                    // The cell shows the office description, not the code. The first row processed
                    // triggers the one-time load of the office list.
                    dr["Aduana"] = getAduana(p.Aduana);
                    dr["Contacto"] = p.Contacto;
                    dt.Rows.Add(dr);
                }
            }

            //Lo saca de la consulta original
            gridViewMainForm.Columns.Clear();
            // Binding the new DataTable builds one grid column per table column, named like the
            // table columns. The Columns lookups below depend on those names.
            gridControlMainForm.DataSource = dt;

            // The checkbox column has to be added after binding, because binding regenerates the
            // columns.
            AgregarColumnaSeleccion();
            // With the whole view read-only, checkbox cells change only through the MouseDown
            // toggle, which writes the flag array directly.
            gridViewMainForm.OptionsBehavior.Editable = false;
            // ID is hidden from display but stays in the data, and getTagFromSelectedRow reads it.
            gridViewMainForm.Columns["ID"].Visible = false;
            gridViewMainForm.Columns["Vendedor_Comprador"].Caption = "Vendedor/Comprador";
            gridViewMainForm.Columns["Origen_Destino"].Caption = "Origen/Destino";

            // Column widths fit the rows just loaded and are worked out again on every reload.
            gridViewMainForm.BestFitColumns();
        }

        /// <summary>
        /// Adds the checkbox column as an unbound Boolean column whose values come from
        /// CustomUnboundColumnData. It must be called after binding and after
        /// presupuestoSeleccionado has been sized.
        /// </summary>
        private void AgregarColumnaSeleccion()
        {
            GridColumn col = new GridColumn();
            col.FieldName = nombreColumnaSeleccion;
            col.UnboundType = UnboundColumnType.Boolean;
            col.Visible = true;
            col.VisibleIndex = 0;
            // Inserted at position 0 so it shows first; every other column is made read-only so
            // only this column can be edited.
            gridViewMainForm.Columns.Insert(0, col);

            // The loop starts at 1 to skip the checkbox column just inserted at position 0.
            for (int i = 1; i < gridViewMainForm.Columns.Count; ++i)
            {
                gridViewMainForm.Columns[i].OptionsColumn.AllowEdit = false;
            }
        }

        /// <summary>
        /// Opens frmPresupuesto in INSERT mode with this list as its parent. The method returns 0
        /// whether or not the user has the Alta right.
        /// </summary>
        public override int frmInsert()
        {
            // Rights are read again here because key shortcuts reach this method even when the
            // toolbar button is disabled.
            if (Factory.getAccesosPerfilesPorModulo(this.getIdModulo()).Alta == "1")
            {
                frmPresupuesto frmedit = new frmPresupuesto();
                // The detail form receives this list as an ICRUD, through which it can reach getID
                // and setCancel.
                frmedit.setFormParent(this, CRUD.INSERT);
                // When the form was created through newForm, the list hides while the detail form
                // is modal and reappears afterwards.
                if (_me != null)
                {
                    this.Hide();
                    frmedit.ShowDialog();
                    this.Show();
                }
                else
                {
                    frmedit.ShowDialog();
                }

                // The grid is reloaded only if the detail form did not set cancel on this list.
                if (!getCancel())
                {
                    llenarGrilla();
                }
                // The return value is always 0; callers learn the outcome only through the
                // reloaded grid.
                return 0;
            }
            else
            {
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return 0;
            }
        }

        /// <summary>
        /// Edits the focused quote. With no rows it shows a prompt; without the Modificacion right
        /// it shows a denial. In every case it returns 0.
        /// </summary>
        public override int frmUpdate()
        {
            // getID returns _index, so the detail form opened below reads the quote id stored here
            // through setFormParent.
            _index = getTagFromSelectedRow();

            if (_index != -1)
            {
                if (Factory.getAccesosPerfilesPorModulo(this.getIdModulo()).Modificacion == "1")
                {
                    frmPresupuesto frmedit = new frmPresupuesto();

                    // frmPresupuesto saves the budget under the folder it is given (none: Estado 0),
                    // so it is given the budget's own, as the folder list gives its folder.
                    frmedit.IdSeguimiento = _listPresupuesto.Find(p => p.Id == _index).IdSeguimiento;
                    // frmPresupuesto edits in its LOAD mode; its UPDATE mode is the delete screen.
                    frmedit.setFormParent(this, CRUD.LOAD);
                    if (_me != null)
                    {
                        this.Hide();
                        frmedit.ShowDialog();
                        this.Show();
                    }
                    else
                    {
                        frmedit.ShowDialog();
                    }
                    // The grid is reloaded after every edit dialog, whatever the dialog's outcome,
                    // unlike frmInsert, which checks getCancel first.
                    llenarGrilla();
                }
                else
                {
                    MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Seleccione un presupuesto de la lista");
            }

            return 0;
        }


        /// <summary>
        /// Opens the focused quote in frmPresupuesto for deletion when the profile has the Baja
        /// right, then reloads the grid so a deleted quote disappears.
        /// </summary>
        public override void frmDelete()
        {
            _index = getTagFromSelectedRow();
            if (_index != -1)
            {
                if (Factory.getAccesosPerfilesPorModulo(this.getIdModulo()).Baja == "1")
                {
                    frmPresupuesto frmedit = new frmPresupuesto();

                    // frmPresupuesto loads and deletes a quote in its UPDATE mode.
                    frmedit.setFormParent(this, CRUD.UPDATE);
                    if (_me != null)
                    {
                        this.Hide();
                        frmedit.ShowDialog();
                        this.Show();
                    }
                    else
                    {
                        frmedit.ShowDialog();
                    }
                    // The reload also creates the flag array again, so any ticks set before the
                    // delete are lost.
                    llenarGrilla();

                }
                else
                {
                    MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Seleccione un presupuesto de la lista");
            }

        }

        /// <summary>
        /// Closes the list, and when a parent was given through setFormParent, sets its cancel
        /// flag. When the form was opened on its own, _formParent is null and only the close
        /// happens.
        /// </summary>
        public override void frmClose()
        {
            this.Close();
            // Closing also tells the parent that this list was cancelled.
            if (_formParent != null)
            {
                _formParent.setCancel(true);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the image collections and the context menu created in
            // InitializeComponent, so disposing it releases them together with the form.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListPresupuestoNuevo));
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.btn_PRORROGA = new DevExpress.XtraBars.BarButtonItem();
            this.btn_EXPORTAR = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SALIR = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ConsultaDetallada = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SALIDA = new DevExpress.XtraBars.BarButtonItem();
            this.btn_update = new DevExpress.XtraBars.BarButtonItem();
            this.btn_exit = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BusquedaGlobal = new DevExpress.XtraBars.BarButtonItem();
            this.btn_agregar = new DevExpress.XtraBars.BarButtonItem();
            this.btn_InstalarComponentes = new DevExpress.XtraBars.BarButtonItem();
            this.btn_BusquedaDetallada = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ReporteDeDespachos = new DevExpress.XtraBars.BarButtonItem();
            this.btn_descargarDespachos = new DevExpress.XtraBars.BarButtonItem();
            this.btn_modificar = new DevExpress.XtraBars.BarButtonItem();
            this.btn_eliminar = new DevExpress.XtraBars.BarButtonItem();
            this.btn_excel = new DevExpress.XtraBars.BarButtonItem();
            this.btn_salirme = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.lblShort = new System.Windows.Forms.Label();
            this.gridControlMainForm = new DevExpress.XtraGrid.GridControl();
            this.gridViewMainForm = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblExportarComo = new System.Windows.Forms.Label();
            this.cbExport = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMainForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMainForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExport.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "AddToLibrary_32x32.png");
            this.imageCollection1.Images.SetKeyName(1, "Edit_32x32.png");
            this.imageCollection1.Images.SetKeyName(2, "Remove_32x32.png");
            this.imageCollection1.Images.SetKeyName(3, "GenerateData_32x32.png");
            this.imageCollection1.Images.SetKeyName(4, "Back_32x32.png");
            this.imageCollection1.Images.SetKeyName(5, "Forward_32x32.png");
            this.imageCollection1.Images.SetKeyName(6, "Export_32x32.png");
            this.imageCollection1.Images.SetKeyName(7, "Print_32x32.png");
            this.imageCollection1.Images.SetKeyName(8, "Close_32x32.png");
            this.imageCollection1.Images.SetKeyName(9, "Preview_32x32.png");
            this.imageCollection1.Images.SetKeyName(10, "CloseDetails_32x32.png");
            this.imageCollection1.Images.SetKeyName(12, "SaveAndClose_32x32.png");
            this.imageCollection1.Images.SetKeyName(13, "save-as-32x32.png");
            this.imageCollection1.Images.SetKeyName(14, "close-32x32.png");
            this.imageCollection1.Images.SetKeyName(15, "folder.png");
            this.imageCollection1.Images.SetKeyName(16, "CustomerInfoCards_32x32.png");
            this.imageCollection1.Images.SetKeyName(17, "row_preferences.png");
            this.imageCollection1.Images.SetKeyName(18, "dot-chart.png");
            this.imageCollection1.Images.SetKeyName(19, "form_blue.png");
            this.imageCollection1.Images.SetKeyName(20, "cubes.png");
            this.imageCollection1.Images.SetKeyName(21, "search-button.png");
            this.imageCollection1.Images.SetKeyName(22, "save.png");
            this.imageCollection1.Images.SetKeyName(23, "table_view.png");
            this.imageCollection1.Images.SetKeyName(24, "search-button2.png");
            this.imageCollection1.Images.SetKeyName(25, "text_rich_colored.png");
            this.imageCollection1.Images.SetKeyName(26, "column-chart.png");
            this.imageCollection1.Images.SetKeyName(27, "filtro_salvar.png");
            this.imageCollection1.Images.SetKeyName(28, "form_green.png");
            this.imageCollection1.Images.SetKeyName(29, "CS3-Design-Premium_43215.ico");
            this.imageCollection1.Images.SetKeyName(30, "1491254499-triproutetraveldotconnectionrelationship_82935.ico");
            this.imageCollection1.Images.SetKeyName(31, "business_table_order_report_history_2332.ico");
            this.imageCollection1.Images.SetKeyName(32, "trade_report_reports_documents_2351.ico");
            this.imageCollection1.Images.SetKeyName(33, "save_icon-icons.com_53618.ico");
            this.imageCollection1.Images.SetKeyName(34, "businessapplication_distributor_report_document_negocio_2319.ico");
            this.imageCollection1.Images.SetKeyName(35, "report256_24829.ico");
            this.imageCollection1.Images.SetKeyName(36, "diskette_save_saveas_1514 (1).ico");
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Images = this.imageCollection2;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.btn_PRORROGA,
            this.btn_EXPORTAR,
            this.btn_SALIR,
            this.btn_ConsultaDetallada,
            this.btn_SALIDA,
            this.btn_update,
            this.btn_exit,
            this.btn_BusquedaGlobal,
            this.btn_agregar,
            this.btn_InstalarComponentes,
            this.btn_BusquedaDetallada,
            this.btn_ReporteDeDespachos,
            this.btn_descargarDespachos,
            this.btn_modificar,
            this.btn_eliminar,
            this.btn_excel,
            this.btn_salirme});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 36;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.SelectedPage = this.ribbonPage1;
            this.ribbonControl1.Size = new System.Drawing.Size(926, 118);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            this.imageCollection2.Images.SetKeyName(0, "AddToLibrary_32x32.png");
            this.imageCollection2.Images.SetKeyName(1, "Edit_32x32.png");
            this.imageCollection2.Images.SetKeyName(2, "Remove_32x32.png");
            this.imageCollection2.Images.SetKeyName(3, "GenerateData_32x32.png");
            this.imageCollection2.Images.SetKeyName(4, "Back_32x32.png");
            this.imageCollection2.Images.SetKeyName(5, "Forward_32x32.png");
            this.imageCollection2.Images.SetKeyName(6, "Export_32x32.png");
            this.imageCollection2.Images.SetKeyName(7, "Print_32x32.png");
            this.imageCollection2.Images.SetKeyName(8, "Close_32x32.png");
            this.imageCollection2.Images.SetKeyName(9, "Preview_32x32.png");
            this.imageCollection2.Images.SetKeyName(10, "CloseDetails_32x32.png");
            this.imageCollection2.Images.SetKeyName(12, "SaveAndClose_32x32.png");
            this.imageCollection2.Images.SetKeyName(13, "save-as-32x32.png");
            this.imageCollection2.Images.SetKeyName(14, "close-32x32.png");
            this.imageCollection2.Images.SetKeyName(15, "folder.png");
            this.imageCollection2.Images.SetKeyName(16, "CustomerInfoCards_32x32.png");
            this.imageCollection2.Images.SetKeyName(17, "row_preferences.png");
            this.imageCollection2.Images.SetKeyName(18, "dot-chart.png");
            this.imageCollection2.Images.SetKeyName(19, "form_blue.png");
            this.imageCollection2.Images.SetKeyName(20, "cubes.png");
            this.imageCollection2.Images.SetKeyName(21, "search-button.png");
            this.imageCollection2.Images.SetKeyName(22, "save.png");
            this.imageCollection2.Images.SetKeyName(23, "table_view.png");
            this.imageCollection2.Images.SetKeyName(24, "search-button2.png");
            this.imageCollection2.Images.SetKeyName(25, "text_rich_colored.png");
            this.imageCollection2.Images.SetKeyName(26, "column-chart.png");
            this.imageCollection2.Images.SetKeyName(27, "filtro_salvar.png");
            this.imageCollection2.Images.SetKeyName(28, "form_green.png");
            this.imageCollection2.Images.SetKeyName(29, "CS3-Design-Premium_43215.ico");
            this.imageCollection2.Images.SetKeyName(30, "1491254499-triproutetraveldotconnectionrelationship_82935.ico");
            this.imageCollection2.Images.SetKeyName(31, "business_table_order_report_history_2332.ico");
            this.imageCollection2.Images.SetKeyName(32, "trade_report_reports_documents_2351.ico");
            this.imageCollection2.Images.SetKeyName(33, "save_icon-icons.com_53618.ico");
            this.imageCollection2.Images.SetKeyName(34, "businessapplication_distributor_report_document_negocio_2319.ico");
            this.imageCollection2.Images.SetKeyName(35, "report256_24829.ico");
            this.imageCollection2.Images.SetKeyName(36, "diskette_save_saveas_1514 (1).ico");
            this.imageCollection2.Images.SetKeyName(37, "email_download_15031.ico");
            // 
            // btn_PRORROGA
            // 
            this.btn_PRORROGA.Caption = "PRORROGAS";
            this.btn_PRORROGA.Id = 4;
            this.btn_PRORROGA.ImageIndex = 28;
            this.btn_PRORROGA.Name = "btn_PRORROGA";
            this.btn_PRORROGA.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_EXPORTAR
            // 
            this.btn_EXPORTAR.Caption = "Generar Excel";
            this.btn_EXPORTAR.Id = 8;
            this.btn_EXPORTAR.ImageIndex = 26;
            this.btn_EXPORTAR.Name = "btn_EXPORTAR";
            this.btn_EXPORTAR.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_SALIR
            // 
            this.btn_SALIR.Caption = "SALIR";
            this.btn_SALIR.Id = 9;
            this.btn_SALIR.ImageIndex = 2;
            this.btn_SALIR.Name = "btn_SALIR";
            this.btn_SALIR.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_ConsultaDetallada
            // 
            this.btn_ConsultaDetallada.Caption = "Consulta Detallada";
            this.btn_ConsultaDetallada.Id = 10;
            this.btn_ConsultaDetallada.ImageIndex = 15;
            this.btn_ConsultaDetallada.Name = "btn_ConsultaDetallada";
            this.btn_ConsultaDetallada.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_SALIDA
            // 
            this.btn_SALIDA.Caption = "Salir";
            this.btn_SALIDA.Id = 11;
            this.btn_SALIDA.ImageIndex = 14;
            this.btn_SALIDA.Name = "btn_SALIDA";
            this.btn_SALIDA.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_update
            // 
            this.btn_update.Caption = "Actualizar";
            this.btn_update.Id = 14;
            this.btn_update.ImageIndex = 3;
            this.btn_update.Name = "btn_update";
            this.btn_update.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_exit
            // 
            this.btn_exit.Caption = "SALIR";
            this.btn_exit.Id = 15;
            this.btn_exit.ImageIndex = 8;
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_exit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_exit_ItemClick);
            // 
            // btn_BusquedaGlobal
            // 
            this.btn_BusquedaGlobal.Caption = "Buscar Despacho";
            this.btn_BusquedaGlobal.Id = 16;
            this.btn_BusquedaGlobal.ImageIndex = 9;
            this.btn_BusquedaGlobal.Name = "btn_BusquedaGlobal";
            this.btn_BusquedaGlobal.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_agregar
            // 
            this.btn_agregar.Caption = "Agregar";
            this.btn_agregar.Id = 17;
            this.btn_agregar.ImageIndex = 0;
            this.btn_agregar.Name = "btn_agregar";
            this.btn_agregar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_agregar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_agregar_ItemClick);
            // 
            // btn_InstalarComponentes
            // 
            this.btn_InstalarComponentes.Caption = "Instalar Componentes";
            this.btn_InstalarComponentes.Id = 19;
            this.btn_InstalarComponentes.ImageIndex = 20;
            this.btn_InstalarComponentes.Name = "btn_InstalarComponentes";
            this.btn_InstalarComponentes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_BusquedaDetallada
            // 
            this.btn_BusquedaDetallada.Caption = "Busqueda Detallada";
            this.btn_BusquedaDetallada.Id = 20;
            this.btn_BusquedaDetallada.ImageIndex = 15;
            this.btn_BusquedaDetallada.Name = "btn_BusquedaDetallada";
            this.btn_BusquedaDetallada.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_ReporteDeDespachos
            // 
            this.btn_ReporteDeDespachos.Caption = "Reporte de Despachos";
            this.btn_ReporteDeDespachos.Id = 24;
            this.btn_ReporteDeDespachos.ImageIndex = 31;
            this.btn_ReporteDeDespachos.Name = "btn_ReporteDeDespachos";
            this.btn_ReporteDeDespachos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_descargarDespachos
            // 
            this.btn_descargarDespachos.Caption = "Descargar Despachos";
            this.btn_descargarDespachos.Id = 29;
            this.btn_descargarDespachos.ImageIndex = 37;
            this.btn_descargarDespachos.Name = "btn_descargarDespachos";
            this.btn_descargarDespachos.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // btn_modificar
            // 
            this.btn_modificar.Caption = "Modificar";
            this.btn_modificar.Id = 31;
            this.btn_modificar.ImageIndex = 1;
            this.btn_modificar.Name = "btn_modificar";
            this.btn_modificar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_modificar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_modificar_ItemClick);
            // 
            // btn_eliminar
            // 
            this.btn_eliminar.Caption = "Eliminar";
            this.btn_eliminar.Id = 32;
            this.btn_eliminar.ImageIndex = 2;
            this.btn_eliminar.Name = "btn_eliminar";
            this.btn_eliminar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_eliminar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_eliminar_ItemClick);
            // 
            // btn_excel
            // 
            this.btn_excel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btn_excel.Caption = "Generar Excel Completo";
            this.btn_excel.Id = 33;
            this.btn_excel.ImageIndex = 17;
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_excel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_excel_ItemClick);
            // 
            // btn_salirme
            // 
            this.btn_salirme.Caption = "Salir";
            this.btn_salirme.Id = 35;
            this.btn_salirme.ImageIndex = 14;
            this.btn_salirme.Name = "btn_salirme";
            this.btn_salirme.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btn_salirme.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_salirme_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4,
            this.ribbonPageGroup1,
            this.ribbonPageGroup6});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Menu Principal";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.AllowTextClipping = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.btn_agregar);
            this.ribbonPageGroup4.ItemLinks.Add(this.btn_modificar);
            this.ribbonPageGroup4.ItemLinks.Add(this.btn_eliminar);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Configuración";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.btn_excel);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Exportar Grilla";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.btn_salirme);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Acceso";
            // 
            // lblShort
            // 
            this.lblShort.Location = new System.Drawing.Point(0, 488);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(926, 13);
            this.lblShort.TabIndex = 121;
            this.lblShort.Text = "[ESC] Salir - [ENTER] Seleccionar - [DEL] Borrar - [INS] Agregar ";
            this.lblShort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridControlMainForm
            // 
            this.gridControlMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlMainForm.Location = new System.Drawing.Point(0, 119);
            this.gridControlMainForm.MainView = this.gridViewMainForm;
            this.gridControlMainForm.Name = "gridControlMainForm";
            this.gridControlMainForm.Size = new System.Drawing.Size(926, 389);
            this.gridControlMainForm.TabIndex = 123;
            this.gridControlMainForm.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMainForm});
            // 
            // gridViewMainForm
            // 
            this.gridViewMainForm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridViewMainForm.GridControl = this.gridControlMainForm;
            this.gridViewMainForm.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridViewMainForm.Name = "gridViewMainForm";
            this.gridViewMainForm.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMainForm.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewMainForm.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewMainForm.OptionsFind.AlwaysVisible = true;
            this.gridViewMainForm.OptionsSelection.MultiSelect = true;
            this.gridViewMainForm.OptionsView.ShowGroupPanel = false;
            this.gridViewMainForm.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewMainForm_CustomUnboundColumnData);
            this.gridViewMainForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewMainForm_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // lblExportarComo
            // 
            this.lblExportarComo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblExportarComo.Location = new System.Drawing.Point(781, 29);
            this.lblExportarComo.Name = "lblExportarComo";
            this.lblExportarComo.Size = new System.Drawing.Size(80, 16);
            this.lblExportarComo.TabIndex = 126;
            this.lblExportarComo.Text = "Exportar como:";
            // 
            // cbExport
            // 
            this.cbExport.Location = new System.Drawing.Point(784, 46);
            this.cbExport.Name = "cbExport";
            this.cbExport.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbExport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbExport.Properties.DropDownRows = 10;
            this.cbExport.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbExport.Size = new System.Drawing.Size(137, 20);
            this.cbExport.TabIndex = 127;
            // 
            // frmListPresupuestoNuevo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 506);
            this.Controls.Add(this.lblExportarComo);
            this.Controls.Add(this.cbExport);
            this.Controls.Add(this.gridControlMainForm);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.ribbonControl1);
            this.KeyPreview = true;
            this.Name = "frmListPresupuestoNuevo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ver Presupuesto";
            this.Load += new System.EventHandler(this.frmListPresupuestoNuevo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListPresupuestoNuevo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMainForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMainForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExport.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for the components that InitializeComponent creates with it as owner; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraBars.BarButtonItem btn_PRORROGA;
        private DevExpress.XtraBars.BarButtonItem btn_EXPORTAR;
        private DevExpress.XtraBars.BarButtonItem btn_SALIR;
        private DevExpress.XtraBars.BarButtonItem btn_ConsultaDetallada;
        private DevExpress.XtraBars.BarButtonItem btn_SALIDA;
        private DevExpress.XtraBars.BarButtonItem btn_update;
        private DevExpress.XtraBars.BarButtonItem btn_exit;
        private DevExpress.XtraBars.BarButtonItem btn_BusquedaGlobal;
        private DevExpress.XtraBars.BarButtonItem btn_agregar;
        private DevExpress.XtraBars.BarButtonItem btn_InstalarComponentes;
        private DevExpress.XtraBars.BarButtonItem btn_BusquedaDetallada;
        private DevExpress.XtraBars.BarButtonItem btn_ReporteDeDespachos;
        private DevExpress.XtraBars.BarButtonItem btn_descargarDespachos;
        private DevExpress.XtraBars.BarButtonItem btn_modificar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem btn_eliminar;
        private System.Windows.Forms.Label lblShort;
        private DevExpress.XtraGrid.GridControl gridControlMainForm;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMainForm;
        private DevExpress.XtraBars.BarButtonItem btn_excel;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label lblExportarComo;
        private DevExpress.XtraEditors.ComboBoxEdit cbExport;
        private DevExpress.XtraBars.BarButtonItem btn_salirme;
        #endregion

        /// <summary>
        /// Singleton
        /// </summary>
        /// <returns></returns>
        public static Form newForm()
        {
            // Only one instance is kept: any earlier one is closed and replaced by a fresh form.
            if (_me == null)
            {
                _me = new frmListPresupuestoNuevo();
            }
            else
            {
                // The earlier instance is closed before being replaced, so two lists made by
                // newForm never stay open together.
                _me.Close();
                _me = new frmListPresupuestoNuevo();
            }

            // The form is returned unshown; the caller decides whether to show it modally or not.
            return _me;
        }

        /// <summary>
        /// Indica el index en por ejemplo: ITEMSELECTED EN EL COMBO
        /// </summary>
        /// <param name="ret">valor de retorno</param>
        public void setRet(int ret)
        {
            // Stores a value for the caller to read back with getRet. Nothing in this form reads
            // it.
            _value = ret;
        }

        /// <summary>
        /// Obtiene el valor de retorno
        /// </summary>
        /// <returns>devuelve un int</returns>
        public int getRet()
        {
            return _value;
        }

        /// <summary>
        /// Setea el valor del idex
        /// </summary>
        public void setIndex(int value)
        {
            // Sets the id that getID returns. frmUpdate and frmDelete overwrite it with the
            // focused row's id before they open a detail form.
            _index = value;
        }

        /// <summary>
        /// Setea un parent de este formulario
        /// </summary>
        /// <param name="f"> Interfaz ICRUD</param>
        /// <param name="modo">View / Update / Insert</param>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            // The parent stored here selects the query in llenarGrilla for non-tracking mode, and
            // frmClose marks it as cancelled.
            _formParent = f;			//MAIN
            _modo = modo;						//Setea si tiene que abrir el form en modo Edit o View
            // getID is called on the parent right away, so the parent must already hold its
            // selected id.
            _id = f.getID();			//Obtengo el Id Enviado
        }

        /// <summary>
        /// Consulta si se cancelo el fomulario
        /// </summary>
        /// <returns>bool</returns>
        public bool getCancel()
        {
            // frmInsert reloads the grid only while this returns false.
            return _cancel;
        }

        /// <summary>
        /// Setea si se cancelo el formulario
        /// </summary>
        public void setCancel(bool cancel)
        {
            // Sets the flag that frmInsert checks after its dialog closes.
            _cancel = cancel;
        }

        /// <summary>
        /// Devuelve un id seleccionado, tree/list o algo parecido
        /// </summary>
        public int getID()
        {
            // Returns _index, the id of the quote that frmUpdate or frmDelete last took from the
            // focused row. It is -1 before any row has been taken.
            return _index;
        }

        /// <summary>
        /// Devuelve un id seleccionado, tree/list o algo parecido 2
        /// </summary>
        public int getID2()
        {
            // Returns _index2, which is -1 unless something sets it.
            return _index2;
        }
        #endregion		
    }
}
