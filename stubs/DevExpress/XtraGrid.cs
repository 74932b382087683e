// Stand-in for the DevExpress grid: a GridControl is a DataGridView bound to a DataTable, its GridView the view over it.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    /// <summary>
    /// DevExpress passes SelectionChangedEventArgs that carry the selection action and the affected
    /// row. The arguments raised here are always empty.
    /// </summary>
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MainView = new GridView(this);
        }

        public GridView MainView { get; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridColumn _column;

        public OptionsColumn(GridColumn column)
        {
            _column = column;
        }

        public bool AllowEdit { get; set; } = true;

        public bool ReadOnly
        {
            get { return _column.ReadOnly; }
            set { _column.ReadOnly = value; }
        }
    }

    public class GridColumn : DataGridViewTextBoxColumn
    {
        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
        }

        public OptionsColumn OptionsColumn { get; }

        public string FieldName
        {
            get { return DataPropertyName; }
            set { DataPropertyName = Name = value; }
        }

        public string Caption
        {
            get { return HeaderText; }
            set { HeaderText = value; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class OptionsBehavior
    {
        private readonly GridControl _grid;

        public OptionsBehavior(GridControl grid)
        {
            _grid = grid;
        }

        public bool Editable
        {
            get { return !_grid.ReadOnly; }
            set { _grid.ReadOnly = !value; }
        }
    }

    public class GridView
    {
        private readonly GridControl _grid;

        public GridView(GridControl grid)
        {
            _grid = grid;
            OptionsBehavior = new OptionsBehavior(grid);
            grid.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new Data.SelectionChangedEventArgs());
            grid.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.RowPrePaint += (s, e) => SetRowStyle(grid.Rows[e.RowIndex]);
        }

        public event Data.SelectionChangedEventHandler SelectionChanged;
        public event EventHandler DoubleClick;
        public event CancelEventHandler ShowingEditor;
        public event RowStyleEventHandler RowStyle;

        public OptionsBehavior OptionsBehavior { get; }
        public DataGridViewColumnCollection Columns => _grid.Columns;

        public int FocusedRowHandle
        {
            // When there is no current cell, this stub reports -1. DevExpress reports
            // GridControl.InvalidRowHandle for a view with no focused row.
            get { return _grid.CurrentCell == null ? -1 : _grid.CurrentCell.RowIndex; }
            set { _grid.CurrentCell = value >= 0 && value < _grid.Rows.Count && _grid.ColumnCount > 0 ? _grid.Rows[value].Cells[0] : null; }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= _grid.Rows.Count) return null;
            var view = _grid.Rows[rowHandle].DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }

        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var column = _grid.Columns[e.ColumnIndex] as GridColumn;
            var args = new CancelEventArgs(column != null && !column.OptionsColumn.AllowEdit);
            if (!args.Cancel) ShowingEditor?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void SetRowStyle(DataGridViewRow row)
        {
            var args = new RowStyleEventArgs(row.Index);
            RowStyle?.Invoke(this, args);
            if (row.DefaultCellStyle.BackColor != args.Appearance.BackColor) row.DefaultCellStyle.BackColor = args.Appearance.BackColor;
            if (row.DefaultCellStyle.ForeColor != args.Appearance.ForeColor) row.DefaultCellStyle.ForeColor = args.Appearance.ForeColor;
        }
    }
}
