// Stands in for Telerik UI for WinForms: RadGridView, showing its rows in a DataGridView. Rows,
// columns and cells wrap the DataGridView's own; a value put into a cell is converted to its
// column's type (text column -> string, date column -> DateTime, check box column -> bool).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    public enum NotifyCollectionChangedAction { Add, Remove, Reset }
}

namespace Telerik.WinControls.UI
{
    public class GridViewCollectionChangedEventArgs : EventArgs
    {
        public GridViewCollectionChangedEventArgs(NotifyCollectionChangedAction action) { Action = action; }
        public NotifyCollectionChangedAction Action { get; }
    }

    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

    public class GridViewCreateRowEventArgs : EventArgs
    {
        public GridViewCreateRowEventArgs(GridViewRowInfo rowInfo) { RowInfo = rowInfo; }
        public GridViewRowInfo RowInfo { get; }
    }

    public delegate void GridViewCreateRowEventHandler(object sender, GridViewCreateRowEventArgs e);

    public class GridCellElement : LightVisualElement
    {
        internal GridCellElement(GridViewRowInfo rowInfo, GridViewDataColumn columnInfo, int rowIndex)
        {
            RowInfo = rowInfo;
            ColumnInfo = columnInfo;
            RowIndex = rowIndex;
        }

        public GridViewRowInfo RowInfo { get; }
        public GridViewDataColumn ColumnInfo { get; }
        public int RowIndex { get; }
    }

    public class GridDataCellElement : GridCellElement
    {
        internal GridDataCellElement(GridViewRowInfo rowInfo, GridViewDataColumn columnInfo, int rowIndex) : base(rowInfo, columnInfo, rowIndex) { }
    }

    public class GridRowHeaderCellElement : GridCellElement
    {
        internal GridRowHeaderCellElement(GridViewRowInfo rowInfo, int rowIndex) : base(rowInfo, null, rowIndex) { }
    }

    public class CellFormattingEventArgs : EventArgs
    {
        internal CellFormattingEventArgs(GridCellElement cellElement) { CellElement = cellElement; }
        public GridCellElement CellElement { get; }
        public GridViewRowInfo Row { get { return CellElement.RowInfo; } }
        public GridViewDataColumn Column { get { return CellElement.ColumnInfo; } }
    }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class GridViewDataColumn
    {
        internal readonly DataGridViewColumn Column;

        internal GridViewDataColumn(DataGridViewColumn column) { Column = column; }

        public string Name { get { return Column.Name; } set { Column.Name = value; } }
        public string HeaderText { get { return Column.HeaderText; } set { Column.HeaderText = value; } }
        public int Width { get { return Column.Width; } set { Column.Width = value; } }
        public bool ReadOnly { get { return Column.ReadOnly; } set { Column.ReadOnly = value; } }
        public bool IsVisible { get { return Column.Visible; } set { Column.Visible = value; } }
        public bool IsPinned { get { return Column.Frozen; } set { Column.Frozen = value; } }
        /// <summary>A composite format ("{0:d}") the shown value is put through.</summary>
        public string FormatString { get; set; }

        public bool WrapText
        {
            get { return Column.DefaultCellStyle.WrapMode == DataGridViewTriState.True; }
            set { Column.DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.False; }
        }

        internal virtual object ConvertValue(object value)
        {
            return value == null || value is DBNull ? null : Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() : base(new DataGridViewTextBoxColumn { ValueType = typeof(string) }) { }

        /// <summary>
        /// Stored but never read in this stub, so the cell editor stays single-line; in Telerik,
        /// setting Multiline lets the column's text editor take several lines of text.
        /// </summary>
        public bool Multiline { get; set; }
        public int MaxLength { get { return ((DataGridViewTextBoxColumn)Column).MaxInputLength; } set { ((DataGridViewTextBoxColumn)Column).MaxInputLength = value; } }
    }

    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() : base(new DataGridViewTextBoxColumn { ValueType = typeof(DateTime) }) { }

        internal override object ConvertValue(object value)
        {
            if (value == null || value is DBNull) return null;
            string text = value as string;
            return text != null ? DateTime.Parse(text, CultureInfo.CurrentCulture) : Convert.ToDateTime(value, CultureInfo.CurrentCulture);
        }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() : base(new DataGridViewCheckBoxColumn { ValueType = typeof(bool) }) { }

        /// <summary>
        /// Stored but never read in this stub, so no check box appears in the column header; in
        /// Telerik, setting it shows a header check box that checks or unchecks the column's cells
        /// in every row.
        /// </summary>
        public bool EnableHeaderCheckBox { get; set; }

        internal override object ConvertValue(object value)
        {
            if (value == null || value is DBNull) return null;
            string text = value as string;
            if (text != null) return text.Trim() == "1" || string.Equals(text.Trim(), "true", StringComparison.OrdinalIgnoreCase);
            return Convert.ToBoolean(value, CultureInfo.CurrentCulture);
        }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly DataGridView grid;
        internal GridViewColumnCollection(DataGridView grid) { this.grid = grid; }

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            base.InsertItem(index, item);
            grid.Columns.Insert(index, item.Column);
        }
    }

    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo row;
        private readonly int index;
        internal GridViewCellInfo(GridViewRowInfo row, int index) { this.row = row; this.index = index; }

        public object Value
        {
            get { return row.Row.Cells[index].Value; }
            set
            {
                row.Owner.SettingValue = true;
                try { row.Row.Cells[index].Value = row.Owner.Columns[index].ConvertValue(value); }
                finally { row.Owner.SettingValue = false; }
            }
        }
    }

    public class GridViewCellInfoCollection
    {
        private readonly GridViewRowInfo row;
        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }

        public GridViewCellInfo this[int index] { get { return new GridViewCellInfo(row, index); } }
    }

    public class GridViewRowInfo
    {
        internal GridViewRowInfo(RadGridView owner, DataGridViewRow row)
        {
            Owner = owner;
            Row = row;
            Cells = new GridViewCellInfoCollection(this);
        }

        internal RadGridView Owner { get; }
        internal DataGridViewRow Row { get; }
        public GridViewCellInfoCollection Cells { get; }
        public bool IsSelected { get { return Row.Selected; } set { Row.Selected = value; } }
        public int MinHeight { get { return Row.MinimumHeight; } set { Row.MinimumHeight = value; } }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(RadGridView owner, DataGridViewRow row) : base(owner, row) { }
    }

    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly RadGridView owner;
        internal GridViewRowCollection(RadGridView owner) { this.owner = owner; }

        private DataGridView Grid { get { return owner.Grid; } }
        public int Count { get { return Grid.Rows.Count - (Grid.AllowUserToAddRows ? 1 : 0); } }
        public GridViewRowInfo this[int index] { get { return Info(Grid.Rows[index]); } }

        internal GridViewRowInfo Info(DataGridViewRow row)
        {
            if (row.Tag == null) row.Tag = new GridViewDataRowInfo(owner, row);
            return (GridViewRowInfo)row.Tag;
        }

        /// <summary>Adds a row; each value is converted to the type of its column.</summary>
        public GridViewRowInfo Add(params object[] values)
        {
            object[] cells = new object[Math.Min(values.Length, owner.Columns.Count)];
            for (int i = 0; i < cells.Length; i++) cells[i] = owner.Columns[i].ConvertValue(values[i]);
            owner.SettingValue = true;
            int index;
            try { index = Grid.Rows.Add(cells); }
            finally { owner.SettingValue = false; }
            GridViewRowInfo info = Info(Grid.Rows[index]);
            owner.OnRowCreated(info);
            owner.OnRowsChanged(NotifyCollectionChangedAction.Add);
            return info;
        }

        public int IndexOf(GridViewRowInfo row) { return row == null || row.Row.DataGridView != Grid ? -1 : row.Row.Index; }

        public void Remove(GridViewRowInfo row) { RemoveKeepingSelection(row.Row); }

        public void RemoveAt(int index) { RemoveKeepingSelection(Grid.Rows[index]); }

        /// <summary>
        /// Telerik's grid leaves the other rows selected when one is removed; the DataGridView, when
        /// its current row goes, selects the new current row alone, so the selection is put back.
        /// </summary>
        private void RemoveKeepingSelection(DataGridViewRow row)
        {
            HashSet<DataGridViewRow> selected = new HashSet<DataGridViewRow>(Grid.SelectedRows.Cast<DataGridViewRow>());
            Grid.Rows.Remove(row);
            foreach (DataGridViewRow other in Grid.Rows) other.Selected = selected.Contains(other);
            owner.OnRowsChanged(NotifyCollectionChangedAction.Remove);
        }

        public void Clear()
        {
            Grid.Rows.Clear();
            owner.OnRowsChanged(NotifyCollectionChangedAction.Reset);
        }

        public IEnumerator<GridViewRowInfo> GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class GridViewSelectedRowsCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly List<GridViewRowInfo> rows;
        internal GridViewSelectedRowsCollection(List<GridViewRowInfo> rows) { this.rows = rows; }

        public int Count { get { return rows.Count; } }
        public GridViewRowInfo this[int index] { get { return rows[index]; } }
        public void CopyTo(GridViewRowInfo[] array, int index) { rows.CopyTo(array, index); }
        public IEnumerator<GridViewRowInfo> GetEnumerator() { return rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class TableViewDefinition { }

    public class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView owner;
        internal GridViewTemplate(RadGridView owner) { this.owner = owner; }

        public GridViewColumnCollection Columns { get { return owner.Columns; } }
        public bool AllowAddNewRow { get { return owner.Grid.AllowUserToAddRows; } set { owner.Grid.AllowUserToAddRows = value; } }
        public bool MultiSelect { get { return owner.Grid.MultiSelect; } set { owner.Grid.MultiSelect = value; } }
        public bool ShowRowHeaderColumn { get { return owner.Grid.RowHeadersVisible; } set { owner.Grid.RowHeadersVisible = value; } }
        /// <summary>
        /// Stored but never read in this stub, so a right-click on a cell opens no menu; in
        /// Telerik, this setting decides whether the grid's default cell context menu is shown.
        /// </summary>
        public bool AllowCellContextMenu { get; set; }
        /// <summary>
        /// Stored but never read in this stub, so a column header has no context menu; in Telerik,
        /// this setting decides whether the default column header menu is shown.
        /// </summary>
        public bool AllowColumnHeaderContextMenu { get; set; }
        /// <summary>
        /// Stored but never read in this stub, which has no grouping; in Telerik, this setting lets
        /// the user drag a column header onto the group panel to group rows by that column.
        /// </summary>
        public bool AllowDragToGroup { get; set; }
        /// <summary>
        /// Stored but never read in this stub, so a row header has no context menu; in Telerik,
        /// this setting decides whether the default row header menu is shown.
        /// </summary>
        public bool AllowRowHeaderContextMenu { get; set; }
        /// <summary>
        /// Stored but never read in this stub, which never groups rows; in Telerik, this setting
        /// decides whether a column that rows are grouped by stays visible.
        /// </summary>
        public bool ShowGroupedColumns { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class GridTableElement : LightVisualElement
    {
        private readonly DataGridView grid;
        internal GridTableElement(DataGridView grid) { this.grid = grid; }

        public int RowHeight
        {
            get { return grid.RowTemplate.Height; }
            set
            {
                grid.RowTemplate.Height = grid.RowTemplate.MinimumHeight = value;
                foreach (DataGridViewRow row in grid.Rows) row.MinimumHeight = row.Height = value;
            }
        }

        public int TableHeaderHeight
        {
            get { return grid.ColumnHeadersHeight; }
            set { grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; grid.ColumnHeadersHeight = value; }
        }

        public int RowHeaderColumnWidth { get { return grid.RowHeadersWidth; } set { grid.RowHeadersWidth = value; } }
        /// <summary>The DataGridView draws its own current-row glyph.</summary>
        public Image CurrentRowHeaderImage { get; set; }

        public void ScrollToRow(GridViewRowInfo row)
        {
            if (row != null && row.Row.DataGridView == grid && row.Row.Index >= 0 && grid.IsHandleCreated)
                grid.FirstDisplayedScrollingRowIndex = row.Row.Index;
        }
    }

    public class GridViewTableHeaderRowInfo
    {
        private readonly DataGridView grid;
        internal GridViewTableHeaderRowInfo(DataGridView grid) { this.grid = grid; }

        public int MinHeight
        {
            get { return grid.ColumnHeadersHeight; }
            set { if (grid.ColumnHeadersHeight < value) grid.ColumnHeadersHeight = value; }
        }
    }

    public class GridViewInfo
    {
        internal GridViewInfo(DataGridView grid) { TableHeaderRow = new GridViewTableHeaderRowInfo(grid); }
        public GridViewTableHeaderRowInfo TableHeaderRow { get; }
    }

    public class RadGridView : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            AllowUserToResizeRows = false, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.FixedSingle
        };

        public RadGridView()
        {
            Columns = new GridViewColumnCollection(Grid);
            Rows = new GridViewRowCollection(this);
            MasterTemplate = new GridViewTemplate(this);
            TableElement = new GridTableElement(Grid);
            MasterView = new GridViewInfo(Grid);
            Controls.Add(Grid);
            Grid.CellFormatting += Grid_CellFormatting;
            Grid.RowPrePaint += Grid_RowPrePaint;
            Grid.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, e);
            Grid.UserDeletedRow += (s, e) => OnRowsChanged(NotifyCollectionChangedAction.Remove);
            // A user's edit is committed at once (a check box at its click) and reported as ValueChanged;
            // values the program puts in are not.
            Grid.CurrentCellDirtyStateChanged += (s, e) => { if (Grid.IsCurrentCellDirty) Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            Grid.CellValueChanged += (s, e) => { if (!SettingValue && e.RowIndex >= 0) ValueChanged?.Invoke(this, EventArgs.Empty); };
        }

        internal bool SettingValue;
        /// <summary>
        /// Stored but never read in this stub, so the grid keeps the WinForms look; in Telerik,
        /// setting ThemeName applies the theme of that name to the control.
        /// </summary>
        public string ThemeName { get; set; }
        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        public GridViewTemplate MasterTemplate { get; }
        public GridTableElement TableElement { get; }
        public GridViewInfo MasterView { get; }
        public int RowCount { get { return Rows.Count; } }
        /// <summary>
        /// Stored but never read in this stub, so no group panel is ever drawn; in Telerik, this
        /// setting shows or hides the panel above the rows where columns are dropped to group rows.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        /// <summary>
        /// Stored but never read in this stub, so an empty grid shows no text; in Telerik, this
        /// setting decides whether an empty grid shows its "no data" message.
        /// </summary>
        public bool ShowNoDataText { get; set; }
        public bool AllowDeleteRow { get { return Grid.AllowUserToDeleteRows; } set { Grid.AllowUserToDeleteRows = value; } }
        public bool AllowColumnReorder { get { return Grid.AllowUserToOrderColumns; } set { Grid.AllowUserToOrderColumns = value; } }

        public bool AutoSizeRows
        {
            get { return Grid.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; }
            set { Grid.AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; }
        }

        public GridViewRowInfo CurrentRow
        {
            get { return Grid.CurrentRow == null || Grid.CurrentRow.IsNewRow ? null : Rows.Info(Grid.CurrentRow); }
            set { Grid.CurrentCell = value == null ? null : value.Row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible); }
        }

        public GridViewSelectedRowsCollection SelectedRows
        {
            get
            {
                return new GridViewSelectedRowsCollection(Grid.SelectedRows.Cast<DataGridViewRow>()
                    .Where(r => !r.IsNewRow).OrderBy(r => r.Index).Select(Rows.Info).ToList());
            }
        }

        public event CellFormattingEventHandler CellFormatting;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;
        public event GridViewCollectionChangedEventHandler RowsChanged;
        public event GridViewCreateRowEventHandler CreateRow;

        public void SelectAll() { Grid.SelectAll(); }
        public void ClearSelection() { Grid.ClearSelection(); }
        /// <summary>
        /// In this stub, only the DataGridView's layout is suspended, so each change made between
        /// the calls still repaints at once and still raises its events; in Telerik, BeginUpdate
        /// holds back the grid's refresh until EndUpdate.
        /// </summary>
        public void BeginUpdate() { Grid.SuspendLayout(); }
        public void EndUpdate() { Grid.ResumeLayout(); }

        internal void OnRowCreated(GridViewRowInfo row) { CreateRow?.Invoke(this, new GridViewCreateRowEventArgs(row)); }
        internal void OnRowsChanged(NotifyCollectionChangedAction action) { RowsChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(action)); }

        /// <summary>The cells take the grid's font, also where the DataGridView keeps its own cell style font.</summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Grid.DefaultCellStyle.Font = Grid.ColumnHeadersDefaultCellStyle.Font = Grid.RowHeadersDefaultCellStyle.Font = Font;
        }

        /// <summary>Controls put on the grid (hint labels) lie above the rows.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != Grid) e.Control.BringToFront();
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || Grid.Rows[e.RowIndex].IsNewRow) return;
            GridViewDataColumn column = Columns[e.ColumnIndex];
            if (!string.IsNullOrEmpty(column.FormatString) && e.Value != null)
            {
                e.Value = string.Format(CultureInfo.CurrentCulture, column.FormatString, e.Value);
                e.FormattingApplied = true;
            }
            if (CellFormatting == null && ViewCellFormatting == null) return;
            string text = column is GridViewCheckBoxColumn ? null : Convert.ToString(e.Value, CultureInfo.CurrentCulture);
            GridDataCellElement cell = new GridDataCellElement(Rows.Info(Grid.Rows[e.RowIndex]), column, e.RowIndex) { Text = text };
            CellFormatting?.Invoke(this, new CellFormattingEventArgs(cell));
            ViewCellFormatting?.Invoke(this, new CellFormattingEventArgs(cell));
            if (!cell.ForeColor.IsEmpty) e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = cell.ForeColor;
            if (cell.DrawFill && !cell.BackColor.IsEmpty) e.CellStyle.BackColor = cell.BackColor;
            if (cell.Font != null) e.CellStyle.Font = cell.Font;
            if (text != null && cell.Text != text)
            {
                e.Value = cell.Text;
                e.FormattingApplied = true;
            }
        }

        /// <summary>Row headers get their text from ViewCellFormatting, as the data cells do.</summary>
        private void Grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (ViewCellFormatting == null || !Grid.RowHeadersVisible) return;
            DataGridViewRow row = Grid.Rows[e.RowIndex];
            if (row.IsNewRow) return;
            GridRowHeaderCellElement cell = new GridRowHeaderCellElement(Rows.Info(row), e.RowIndex);
            ViewCellFormatting(this, new CellFormattingEventArgs(cell));
            if (!Equals(row.HeaderCell.Value, cell.Text)) row.HeaderCell.Value = cell.Text;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
