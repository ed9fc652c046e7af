// Stands in for Telerik UI for WinForms: RadPageView with RadPageViewPage pages. Each page has a
// strip item (a flat button); clicking it raises SelectedPageChanging, which may cancel, then shows
// the page and raises SelectedPageChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum StripViewButtons { None = 0, All = -1 }
    public enum StripViewAlignment { Top, Left }
    public enum PageViewItemDragMode { None, Preview }
    public enum PageViewItemSizeMode { EqualHeight, EqualSize }
    public enum PageViewContentOrientation { Horizontal }

    public class RadPageViewCancelEventArgs : CancelEventArgs
    {
        public RadPageViewCancelEventArgs(RadPageViewPage page) { Page = page; }
        public RadPageViewPage Page { get; }
    }

    /// <summary>The item of a page in the strip; a fill colour shows only while DrawFill is set.</summary>
    public class RadPageViewItem : LightVisualElement
    {
        internal readonly Button Button = new Button
        {
            FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft,
            TextImageRelation = TextImageRelation.ImageBeforeText, Padding = new Padding(6, 0, 0, 0)
        };

        internal RadPageViewItem(RadPageViewPage page)
        {
            Button.FlatAppearance.BorderSize = 0;
            Button.Click += (s, e) => { if (page.Owner != null) page.Owner.SelectedPage = page; };
            Changed += (s, e) => page.Owner?.RefreshItems();
        }

        public override string Text { get { return Button.Text; } set { Button.Text = value; } }
    }

    public class RadPageViewPage : Panel
    {
        private Image image;

        public RadPageViewPage() { Item = new RadPageViewItem(this); }

        internal RadPageView Owner { get; set; }
        public RadPageViewItem Item { get; }
        public SizeF ItemSize { get; set; }
        public Image Image { get { return image; } set { image = value; Item.Button.Image = value; } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Item.Text = Text;
        }
    }

    public class RadPageViewStripElement : RadElement
    {
        private readonly RadPageView owner;
        private StripViewAlignment stripAlignment;

        internal RadPageViewStripElement(RadPageView owner) { this.owner = owner; }

        public List<RadPageViewItem> Items { get; } = new List<RadPageViewItem>();
        /// <summary>
        /// StripButtons is only stored here, and no strip buttons are drawn; in Telerik the flags
        /// choose which buttons, such as scroll and close, appear on the strip.
        /// </summary>
        public StripViewButtons StripButtons { get; set; }
        /// <summary>
        /// ItemDragMode is only stored, so pages cannot be reordered by dragging in this stub,
        /// while Telerik's Preview mode lets the user drag an item to a new place in the strip.
        /// </summary>
        public PageViewItemDragMode ItemDragMode { get; set; }
        public PageViewItemSizeMode ItemSizeMode { get; set; }
        public PageViewContentOrientation ItemContentOrientation { get; set; }
        public StripViewAlignment StripAlignment { get { return stripAlignment; } set { stripAlignment = value; owner.PerformLayout(); } }
    }

    public class RadPageView : Control, ISupportInitialize
    {
        private readonly Panel strip = new Panel();
        private readonly List<RadPageViewPage> pages = new List<RadPageViewPage>();
        private RadPageViewPage selected;
        private Size itemSize = new Size(120, 30);

        public RadPageView()
        {
            ViewElement = new RadPageViewStripElement(this);
            RootElement.Changed += (s, e) => MinimumSize = RootElement.MinSize;
            Controls.Add(strip);
        }

        /// <summary>
        /// ThemeName is only stored in this stub; in Telerik it selects the theme the control is
        /// painted with.
        /// </summary>
        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadPageViewStripElement ViewElement { get; }
        public RadPageViewPage DefaultPage { get; set; }
        public PageViewItemSizeMode ItemSizeMode { get { return ViewElement.ItemSizeMode; } set { ViewElement.ItemSizeMode = value; } }
        public Size ItemSize { get { return itemSize; } set { itemSize = value; PerformLayout(); } }
        public event EventHandler<RadPageViewCancelEventArgs> SelectedPageChanging;
        public event EventHandler SelectedPageChanged;

        public RadElement GetChildAt(int index) { return index == 0 ? ViewElement : null; }

        public RadPageViewPage SelectedPage
        {
            get { return selected; }
            set
            {
                if (value == null || value == selected || !pages.Contains(value)) return;
                RadPageViewCancelEventArgs args = new RadPageViewCancelEventArgs(value);
                SelectedPageChanging?.Invoke(this, args);
                if (args.Cancel) return;
                RadPageViewPage old = selected;
                selected = value;
                selected.Visible = true;
                if (old != null) old.Visible = false;
                RefreshItems();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            RadPageViewPage page = e.Control as RadPageViewPage;
            if (page == null) return;
            page.Owner = this;
            page.Visible = false;
            pages.Add(page);
            ViewElement.Items.Add(page.Item);
            strip.Controls.Add(page.Item.Button);
            if (selected == null) SelectedPage = page;
            RefreshItems();
        }

        internal void RefreshItems()
        {
            foreach (RadPageViewPage page in pages)
            {
                RadPageViewItem item = page.Item;
                item.Button.BackColor = item.DrawFill && !item.BackColor.IsEmpty ? item.BackColor
                    : page == selected ? SystemColors.Window : SystemColors.Control;
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            bool left = ViewElement.StripAlignment == StripViewAlignment.Left;
            int offset = 0;
            foreach (RadPageViewItem item in ViewElement.Items)
            {
                Size size = item.MinSize.IsEmpty ? itemSize : item.MinSize;
                item.Button.Bounds = left ? new Rectangle(0, offset, size.Width, size.Height) : new Rectangle(offset, 0, size.Width, size.Height);
                offset += left ? size.Height : size.Width;
            }
            strip.Bounds = left ? new Rectangle(0, 0, itemSize.Width, Height) : new Rectangle(0, 0, Width, itemSize.Height);
            Rectangle content = left ? Rectangle.FromLTRB(strip.Right + 6, 5, Width - 5, Height - 5)
                : Rectangle.FromLTRB(5, strip.Bottom + 5, Width - 5, Height - 5);
            foreach (RadPageViewPage page in pages) page.Bounds = content;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
