// Stand-in for DevExpress.XtraGrid.Columns (grid columns) and DevExpress.Data.UnboundColumnType:
// small working replacement, not the vendor's library.
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Boolean
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        /// <summary>
        /// Stored only; the hosted grid is read-only whatever this says. In DevExpress, false stops
        /// the user editing the column's cells.
        /// </summary>
        public bool AllowEdit { get; set; } = true;
    }

    // A column shows the data-source property named FieldName, or, when UnboundType is set, the
    // values the view's CustomUnboundColumnData gives. VisibleIndex is the position among the
    // visible columns, -1 when hidden; a new column is hidden until Visible or VisibleIndex is set.
    public class GridColumn
    {
        private string _caption;
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width = 75;

        internal GridView View { get; set; }

        public string FieldName { get; set; }
        /// <summary>
        /// Stored only: ApplyColumnLayout never applies it, so the user can widen the column past
        /// it. In DevExpress it caps the column's width.
        /// </summary>
        public int MaxWidth { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? FieldName : _caption; }
            set { _caption = value; Changed(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; Changed(); }
        }

        public bool Visible
        {
            get { return View != null ? View.VisibleColumns.Contains(this) : _visible; }
            set
            {
                if (View == null)
                {
                    _visible = value;
                    if (!value)
                        _visibleIndex = -1;
                }
                else if (value != Visible)
                {
                    View.SetVisibleIndex(this, value ? View.VisibleColumns.Count : -1);
                }
            }
        }

        public int VisibleIndex
        {
            get { return View != null ? View.VisibleColumns.IndexOf(this) : _visibleIndex; }
            set
            {
                if (View == null)
                {
                    _visibleIndex = value;
                    _visible = value >= 0;
                }
                else
                {
                    View.SetVisibleIndex(this, value);
                }
            }
        }

        // Where the column asks to be shown when it joins a view.
        internal int PendingVisibleIndex
        {
            get { return _visible ? (_visibleIndex < 0 ? int.MaxValue : _visibleIndex) : -1; }
        }

        private void Changed()
        {
            if (View != null)
                View.ApplyColumnLayout();
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _list = new List<GridColumn>();
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public GridColumn this[int index]
        {
            get { return _list[index]; }
        }

        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn column in _list)
                if (column.FieldName == fieldName)
                    return column;
            return null;
        }

        public GridColumn Add(GridColumn column)
        {
            Insert(_list.Count, column);
            return column;
        }

        public void Insert(int index, GridColumn column)
        {
            int visibleIndex = column.PendingVisibleIndex;
            _list.Insert(index, column);
            column.View = _view;
            if (visibleIndex >= 0)
                _view.VisibleColumns.Insert(System.Math.Min(visibleIndex, _view.VisibleColumns.Count), column);
            _view.RefreshData();
        }

        public void Clear()
        {
            foreach (GridColumn column in _list)
                column.View = null;
            _list.Clear();
            _view.VisibleColumns.Clear();
            _view.RefreshData();
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
