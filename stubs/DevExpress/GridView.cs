// Stand-in for DevExpress.XtraGrid.Views (BaseView, GridView, hit info, unbound data):
// small working replacement, not the vendor's library.
// The view fills its GridControl's DataGridView: one grid column per GridColumn (columns are made
// from the data source's properties when the view has none) and one grid row per data-source row.
// A row handle is the row's place in the grid as shown (after the user sorts). Rows give back the
// real data-source objects (DataRowView for a DataTable, the list item for a list). The grid only
// shows data: edits go through the application's own forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Auto,
        Always
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public bool IsGetData { get; }
        public object Value { get; set; }
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ExportToXls(string filePath)
        {
            GridExport.ToWorkbook(filePath, GetExportTable(), false, true);
        }

        public void ExportToXlsx(string filePath)
        {
            GridExport.ToWorkbook(filePath, GetExportTable(), true, true);
        }

        public void ExportToText(string filePath)
        {
            GridExport.ToText(filePath, GetExportTable());
        }

        public void ExportToHtml(string filePath)
        {
            GridExport.ToHtml(filePath, GetExportTable());
        }

        /// <summary>
        /// RTF, PDF and MHT exports throw NotSupportedException here, while DevExpress writes those
        /// formats.
        /// </summary>
        public void ExportToRtf(string filePath)
        {
            throw new NotSupportedException("The DevExpress stand-in does not export to RTF.");
        }

        public void ExportToPdf(string filePath)
        {
            throw new NotSupportedException("The DevExpress stand-in does not export to PDF.");
        }

        public void ExportToMht(string filePath)
        {
            throw new NotSupportedException("The DevExpress stand-in does not export to MHT.");
        }

        internal void ExportToXls(string filePath, XlsExportOptions options)
        {
            GridExport.ToWorkbook(filePath, GetExportTable(), false, options == null || options.ShowGridLines);
        }

        internal abstract ExportTable GetExportTable();
        internal abstract void DataSourceChanged();
        internal abstract void OnMouseDown(DXMouseEventArgs e);
        internal abstract void OnFocusedRowChanged();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        RowCell
    }

    public class GridHitInfo
    {
        internal GridHitInfo(GridHitTest hitTest, GridColumn column)
        {
            HitTest = hitTest;
            Column = column;
        }

        public GridHitTest HitTest { get; }
        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Of these, only ColumnAutoWidth is read. ShowAutoFilterRow and ShowGroupPanel show nothing
    /// here, while in DevExpress they show a filter row and a group panel.
    /// </summary>
    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    /// <summary>
    /// None of these is read: rows can't be added, deleted or edited, and nothing is grouped,
    /// whatever they say. In DevExpress they control those actions.
    /// </summary>
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
    }

    public class GridOptionsPrint
    {
        public bool PrintSelectedRowsOnly { get; set; }
    }

    public class GridView : BaseView
    {
        private IList _list;
        private PropertyDescriptorCollection _properties;
        private int _focusedRowHandle = -1;
        private bool _populating;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event MouseEventHandler MouseDown;
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public BorderStyles BorderStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }

        // The visible columns in the order shown.
        internal List<GridColumn> VisibleColumns { get; } = new List<GridColumn>();

        private DataGridView Grid
        {
            get { return GridControl != null ? GridControl.Grid : null; }
        }

        public int RowCount
        {
            get { return Grid != null ? Grid.Rows.Count : 0; }
        }

        /// <summary>
        /// With no rows this gives -1, while DevExpress gives GridControl.InvalidRowHandle. Setting
        /// it on an empty grid does nothing.
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                if (Grid != null && Grid.CurrentCell != null)
                    return Grid.CurrentCell.RowIndex;
                return _focusedRowHandle < RowCount ? _focusedRowHandle : RowCount - 1;
            }
            set
            {
                if (RowCount == 0)
                    return;
                _focusedRowHandle = Math.Max(0, Math.Min(value, RowCount - 1));
                foreach (DataGridViewCell cell in Grid.Rows[_focusedRowHandle].Cells)
                {
                    if (cell.Visible)
                    {
                        Grid.CurrentCell = cell;
                        break;
                    }
                }
            }
        }

        public object GetFocusedRow()
        {
            RowData data = GetRowData(FocusedRowHandle);
            return data != null ? data.Item : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            RowData data = GetRowData(rowHandle);
            return data != null && column != null ? GetValue(data, column) : null;
        }

        // The handle of the row showing data-source row dataSourceIndex, or -1.
        public int GetRowHandle(int dataSourceIndex)
        {
            for (int i = 0; i < RowCount; i++)
                if (GetRowData(i).Index == dataSourceIndex)
                    return i;
            return -1;
        }

        public void SelectRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < RowCount)
                Grid.Rows[rowHandle].Selected = true;
        }

        public void ClearSelection()
        {
            if (Grid != null)
                Grid.ClearSelection();
        }

        // Reads one row's values again from its data-source row.
        public void RefreshRow(int rowHandle)
        {
            RowData data = GetRowData(rowHandle);
            if (data == null)
                return;
            foreach (DataGridViewCell cell in Grid.Rows[rowHandle].Cells)
                cell.Value = GetValue(data, (GridColumn)Grid.Columns[cell.ColumnIndex].Tag);
        }

        public void BestFitColumns()
        {
            if (Grid != null && !OptionsView.ColumnAutoWidth)
                Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Only data cells are recognized: a click on a header or anywhere else gives
        /// GridHitTest.None. DevExpress also reports column headers, row indicators and other
        /// parts.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            if (Grid == null)
                return new GridHitInfo(GridHitTest.None, null);
            DataGridView.HitTestInfo hit = Grid.HitTest(point.X, point.Y);
            if (hit.Type != DataGridViewHitTestType.Cell)
                return new GridHitInfo(GridHitTest.None, null);
            return new GridHitInfo(GridHitTest.RowCell, (GridColumn)Grid.Columns[hit.ColumnIndex].Tag);
        }

        public BaseExportLink CreateExportLink(IExportProvider provider)
        {
            return new GridViewExportLink(this, provider);
        }

        // Writes each column's field name, caption, visibility, place and width.
        public void SaveLayoutToXml(string xmlFile)
        {
            XElement root = new XElement("GridLayout");
            foreach (GridColumn column in Columns)
            {
                DataGridViewColumn shown = FindGridColumn(column);
                root.Add(new XElement("Column",
                    new XAttribute("FieldName", column.FieldName ?? ""),
                    new XAttribute("Caption", column.Caption ?? ""),
                    new XAttribute("Visible", column.Visible),
                    new XAttribute("VisibleIndex", column.VisibleIndex),
                    new XAttribute("Width", shown != null ? shown.Width : column.Width)));
            }
            new XDocument(root).Save(xmlFile);
        }

        // Applies a layout written by SaveLayoutToXml; a column it names that the view lacks is added.
        public void RestoreLayoutFromXml(string xmlFile)
        {
            XElement root = XDocument.Load(xmlFile).Root;
            SortedList<int, GridColumn> shown = new SortedList<int, GridColumn>();
            foreach (XElement element in root.Elements("Column"))
            {
                string fieldName = (string)element.Attribute("FieldName");
                GridColumn column = Columns.ColumnByFieldName(fieldName);
                if (column == null)
                {
                    column = new GridColumn();
                    column.FieldName = fieldName;
                    Columns.Add(column);
                }
                column.Caption = (string)element.Attribute("Caption");
                column.Width = (int)element.Attribute("Width");
                column.Visible = false;
                int visibleIndex = (int)element.Attribute("VisibleIndex");
                if ((bool)element.Attribute("Visible") && visibleIndex >= 0 && !shown.ContainsKey(visibleIndex))
                    shown.Add(visibleIndex, column);
            }
            foreach (KeyValuePair<int, GridColumn> pair in shown)
                pair.Value.VisibleIndex = pair.Key;
        }

        internal override void OnMouseDown(DXMouseEventArgs e)
        {
            if (MouseDown != null)
                MouseDown(this, e);
        }

        /// <summary>
        /// Raised on every current-cell change of the hosted grid, including moves within one row,
        /// and always with empty arguments. DevExpress raises it when the focused row changes and
        /// passes the previous and new handles.
        /// </summary>
        internal override void OnFocusedRowChanged()
        {
            if (FocusedRowChanged != null)
                FocusedRowChanged(this, new FocusedRowChangedEventArgs());
        }

        internal override void DataSourceChanged()
        {
            object dataSource = GridControl != null ? GridControl.DataSource : null;
            _list = dataSource != null ? ListBindingHelper.GetList(dataSource) as IList : null;
            _properties = _list != null ? ListBindingHelper.GetListItemProperties(_list) : null;
            if (Columns.Count == 0 && _properties != null)
            {
                _populating = true;
                foreach (PropertyDescriptor property in _properties)
                {
                    if (!property.IsBrowsable)
                        continue;
                    GridColumn column = new GridColumn();
                    column.FieldName = property.Name;
                    column.Visible = true;
                    Columns.Add(column);
                }
                _populating = false;
            }
            RefreshData();
        }

        internal override ExportTable GetExportTable()
        {
            ExportTable table = new ExportTable();
            foreach (GridColumn column in VisibleColumns)
                table.Captions.Add(column.Caption);
            bool selectedOnly = OptionsPrint.PrintSelectedRowsOnly && Grid != null && Grid.SelectedRows.Count > 0;
            for (int i = 0; i < RowCount; i++)
            {
                if (selectedOnly && !Grid.Rows[i].Selected)
                    continue;
                object[] values = new object[VisibleColumns.Count];
                for (int c = 0; c < values.Length; c++)
                    values[c] = GetValue(GetRowData(i), VisibleColumns[c]);
                table.Rows.Add(values);
            }
            return table;
        }

        // Shows the column at visibleIndex among the visible ones, or hides it when -1.
        internal void SetVisibleIndex(GridColumn column, int visibleIndex)
        {
            VisibleColumns.Remove(column);
            if (visibleIndex >= 0)
                VisibleColumns.Insert(Math.Min(visibleIndex, VisibleColumns.Count), column);
            ApplyColumnLayout();
        }

        // Builds the grid's columns and rows again from the columns and the data source.
        internal void RefreshData()
        {
            DataGridView grid = Grid;
            if (grid == null || _populating)
                return;
            int focused = FocusedRowHandle;
            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (GridColumn column in Columns)
            {
                DataGridViewColumn shown = IsBoolean(column) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                shown.Name = column.FieldName;
                shown.Tag = column;
                shown.SortMode = DataGridViewColumnSortMode.Automatic;
                grid.Columns.Add(shown);
            }
            if (_list != null && grid.Columns.Count > 0)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    // Values are copied into the cells once, so later changes to the data source
                    // show only after RefreshDataSource or RefreshRow. DevExpress follows a bound
                    // list's change notifications.
                    RowData data = new RowData(_list[i], i);
                    object[] values = new object[Columns.Count];
                    for (int c = 0; c < values.Length; c++)
                        values[c] = GetValue(data, Columns[c]);
                    int rowIndex = grid.Rows.Add(values);
                    grid.Rows[rowIndex].Tag = data;
                }
            }
            ApplyColumnLayout();
            FocusedRowHandle = Math.Max(focused, 0);
        }

        // Puts captions, widths, visibility and order of the columns on the grid.
        internal void ApplyColumnLayout()
        {
            DataGridView grid = Grid;
            if (grid == null)
                return;
            int displayIndex = 0;
            foreach (GridColumn column in VisibleColumns)
            {
                DataGridViewColumn shown = FindGridColumn(column);
                if (shown == null)
                    continue;
                shown.HeaderText = column.Caption;
                shown.Width = column.Width;
                shown.Visible = true;
                shown.DisplayIndex = displayIndex++;
            }
            foreach (GridColumn column in Columns)
            {
                DataGridViewColumn shown = FindGridColumn(column);
                if (shown != null && !VisibleColumns.Contains(column))
                    shown.Visible = false;
            }
        }

        private DataGridViewColumn FindGridColumn(GridColumn column)
        {
            if (Grid == null)
                return null;
            foreach (DataGridViewColumn shown in Grid.Columns)
                if (shown.Tag == column)
                    return shown;
            return null;
        }

        private RowData GetRowData(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount)
                return null;
            return Grid.Rows[rowHandle].Tag as RowData;
        }

        private bool IsBoolean(GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound)
                return column.UnboundType == UnboundColumnType.Boolean;
            PropertyDescriptor property = FindProperty(column);
            return property != null && property.PropertyType == typeof(bool);
        }

        private PropertyDescriptor FindProperty(GridColumn column)
        {
            return _properties != null && column.FieldName != null ? _properties.Find(column.FieldName, false) : null;
        }

        private object GetValue(RowData data, GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                // The event is raised only to get values, so IsGetData is always true, and it
                // fires each time a row is built, refreshed or exported. DevExpress also raises it
                // to set values the user edits.
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, data.Index, true);
                if (CustomUnboundColumnData != null)
                    CustomUnboundColumnData(this, e);
                return e.Value;
            }
            PropertyDescriptor property = FindProperty(column);
            return property != null ? property.GetValue(data.Item) : null;
        }

        // What a grid row holds: the data-source row and its index in the data source.
        private class RowData
        {
            public RowData(object item, int index)
            {
                Item = item;
                Index = index;
            }

            public object Item { get; }
            public int Index { get; }
        }
    }
}
