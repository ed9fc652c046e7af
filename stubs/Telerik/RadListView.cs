// Stands in for Telerik UI for WinForms: RadListView in details view, on a WinForms ListView.
// Each ListViewDataItem's sub-items fill the columns, and its group is a ListView group.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// ThemeName is only stored in this stub; in Telerik it selects the theme the control is
    /// painted with.
    /// </summary>
    public enum ListViewType { ListView, DetailsView }

    public class DetailListViewCellElement : LightVisualElement { }

    public class ListViewCellElementCreatingEventArgs : EventArgs
    {
        internal ListViewCellElementCreatingEventArgs(DetailListViewCellElement cellElement) { CellElement = cellElement; }
        public DetailListViewCellElement CellElement { get; }
    }

    public delegate void ListViewCellElementCreatingEventHandler(object sender, ListViewCellElementCreatingEventArgs e);

    public class ListViewCellFormattingEventArgs : EventArgs
    {
        internal ListViewCellFormattingEventArgs(DetailListViewCellElement cellElement) { CellElement = cellElement; }
        public DetailListViewCellElement CellElement { get; }
    }

    public delegate void ListViewCellFormattingEventHandler(object sender, ListViewCellFormattingEventArgs e);

    public class ListViewDetailColumn
    {
        internal readonly ColumnHeader Header = new ColumnHeader();

        public ListViewDetailColumn(string name, string headerText)
        {
            Header.Name = name;
            Header.Text = headerText;
        }

        public string HeaderText { get { return Header.Text; } set { Header.Text = value; } }
        public int Width { get { return Header.Width; } set { Header.Width = value; } }
    }

    public class ListViewDetailColumnCollection
    {
        private readonly List<ListViewDetailColumn> columns = new List<ListViewDetailColumn>();
        private readonly ListView.ColumnHeaderCollection headers;
        internal ListViewDetailColumnCollection(ListView.ColumnHeaderCollection headers) { this.headers = headers; }

        public ListViewDetailColumn this[int index] { get { return columns[index]; } }

        public void AddRange(ListViewDetailColumn[] items)
        {
            foreach (ListViewDetailColumn column in items)
            {
                columns.Add(column);
                headers.Add(column.Header);
            }
        }
    }

    public class ListViewDataItemGroup
    {
        internal readonly ListViewGroup Group = new ListViewGroup();
        public ListViewDataItemGroup(string text) { Group.Header = text; }
        public string Text { get { return Group.Header; } set { Group.Header = value; } }
    }

    public class ListViewDataItem
    {
        /// <summary>One value per column, in column order.</summary>
        public List<object> SubItems { get; } = new List<object>();
        public ListViewDataItemGroup Group { get; set; }
    }

    public class ListViewDataItemCollection
    {
        private readonly RadListView owner;
        internal ListViewDataItemCollection(RadListView owner) { this.owner = owner; }

        public void Add(ListViewDataItem item) { owner.AddItem(item); }
        public void Clear() { owner.BaseItems.Clear(); }
    }

    public class ListViewDataItemGroupCollection
    {
        private readonly ListViewGroupCollection groups;
        internal ListViewDataItemGroupCollection(ListViewGroupCollection groups) { this.groups = groups; }

        public void Add(ListViewDataItemGroup group) { groups.Add(group.Group); }
    }

    public class RadListView : ListView, ISupportInitialize
    {
        private Size itemSize;
        private int sortColumn = -1;

        public RadListView()
        {
            View = View.Details;
            FullRowSelect = true;
            Columns = new ListViewDetailColumnCollection(base.Columns);
            Items = new ListViewDataItemCollection(this);
            Groups = new ListViewDataItemGroupCollection(base.Groups);
        }

        public string ThemeName { get; set; }
        public new ListViewDetailColumnCollection Columns { get; }
        public new ListViewDataItemCollection Items { get; }
        public new ListViewDataItemGroupCollection Groups { get; }
        internal ListViewItemCollection BaseItems { get { return base.Items; } }
        public ListViewType ViewType { get { return View == View.Details ? ListViewType.DetailsView : ListViewType.ListView; } set { View = value == ListViewType.DetailsView ? View.Details : View.List; } }
        public bool ShowGridLines { get { return GridLines; } set { GridLines = value; } }
        public bool ShowColumnHeaders { get { return HeaderStyle != ColumnHeaderStyle.None; } set { HeaderStyle = value ? ColumnHeaderStyle.Clickable : ColumnHeaderStyle.None; } }
        public bool AllowEdit { get { return LabelEdit; } set { LabelEdit = value; } }
        public bool AllowRemove { get; set; }
        public bool EnableCustomGrouping { get; set; }
        public bool EnableSorting { get; set; }
        /// <summary>A click on a column header sorts the rows by that column.</summary>
        public bool EnableColumnSort { get; set; }
        public Size GroupItemSize { get; set; }
        public int ItemSpacing { get; set; }

        /// <summary>The height sets the row height (through a blank image list of that height).</summary>
        public Size ItemSize
        {
            get { return itemSize; }
            set
            {
                itemSize = value;
                // Here the row height follows ItemSize only up to 256 pixels, because an ImageList
                // image cannot be larger than 256; Telerik applies the item size directly.
                if (value.Height > 0) SmallImageList = new ImageList { ImageSize = new Size(1, Math.Min(value.Height, 256)) };
            }
        }

        public event ListViewCellElementCreatingEventHandler CellCreating;
        public event ListViewCellFormattingEventHandler CellFormatting;

        internal void AddItem(ListViewDataItem item)
        {
            ListViewItem row = new ListViewItem { UseItemStyleForSubItems = false, Group = item.Group?.Group };
            for (int i = 0; i < base.Columns.Count; i++)
            {
                string text = i < item.SubItems.Count ? Convert.ToString(item.SubItems[i], CultureInfo.CurrentCulture) : "";
                ListViewItem.ListViewSubItem sub = i == 0 ? row.SubItems[0] : row.SubItems.Add("");
                sub.Text = text;
                DetailListViewCellElement cell = new DetailListViewCellElement();
                // Each cell gets a new element, and both events fire only once, when the item is
                // added. Only Font and ForeColor are carried over to the row. Telerik reuses cell
                // elements and raises CellFormatting again whenever visible cells are refreshed.
                CellCreating?.Invoke(this, new ListViewCellElementCreatingEventArgs(cell));
                CellFormatting?.Invoke(this, new ListViewCellFormattingEventArgs(cell));
                if (cell.Font != null) sub.Font = cell.Font;
                if (!cell.ForeColor.IsEmpty) sub.ForeColor = cell.ForeColor;
            }
            base.Items.Add(row);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (!EnableSorting || !EnableColumnSort) return;
            sortColumn = e.Column;
            ListViewItemSorter = Comparer<ListViewItem>.Create((a, b) => string.Compare(a.SubItems[sortColumn].Text, b.SubItems[sortColumn].Text, StringComparison.CurrentCultureIgnoreCase));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
