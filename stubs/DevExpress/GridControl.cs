// Stand-in for DevExpress.XtraGrid.GridControl: small working replacement, not the vendor's library.
// A control hosting a WinForms DataGridView; its MainView (a GridView) fills that grid from
// DataSource and answers for it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        private BaseView _mainView;
        private object _dataSource;

        public GridControl()
        {
            Grid = new DataGridView();
            Grid.Dock = DockStyle.Fill;
            // The grid is read-only and allows no added or deleted rows whatever the view's
            // OptionsBehavior holds. In DevExpress those options decide editing.
            Grid.ReadOnly = true;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.RowHeadersVisible = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.DoubleClick += delegate(object sender, EventArgs e) { OnDoubleClick(e); };
            Grid.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                if (_mainView != null)
                    _mainView.OnMouseDown(new DXMouseEventArgs(e));
            };
            Grid.CurrentCellChanged += delegate(object sender, EventArgs e)
            {
                if (_mainView != null)
                    _mainView.OnFocusedRowChanged();
            };
            Controls.Add(Grid);
        }

        internal DataGridView Grid { get; }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    value.DataSourceChanged();
                }
            }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (_mainView != null)
                    _mainView.DataSourceChanged();
            }
        }

        // Reads the data source again, e.g. after its rows or values changed.
        public void RefreshDataSource()
        {
            if (_mainView != null)
                _mainView.DataSourceChanged();
        }

        public void ExportToXls(string filePath, XlsExportOptions options)
        {
            _mainView.ExportToXls(filePath, options);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
