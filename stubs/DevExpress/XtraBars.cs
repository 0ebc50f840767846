// Stands in for DevExpress.XtraBars (not served here): PopupMenu over ContextMenuStrip, bar items shown as its menu items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    /// <summary>A command; each link to it is a menu item that follows its caption, enabled and visible state.</summary>
    public class BarItem : Component
    {
        string caption = ""; bool enabled = true; BarItemVisibility vis;
        internal readonly List<ToolStripMenuItem> shown = new List<ToolStripMenuItem>();

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Sync(); } }
        public bool Enabled { get => enabled; set { enabled = value; Sync(); } }
        public BarItemVisibility Visibility { get => vis; set { vis = value; Sync(); } }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => OnClick(null);

        internal void OnClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }

        void Sync()
        {
            foreach (var m in shown) { m.Text = caption; m.Enabled = enabled; m.Visible = vis != BarItemVisibility.Never; }
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarButtonItem item) : base(item) { }
        public new BarButtonItem Item => (BarButtonItem)base.Item;
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class BarItemLinkCollection : IEnumerable
    {
        readonly PopupMenu menu;
        readonly List<BarItemLink> links = new List<BarItemLink>();
        internal BarItemLinkCollection(PopupMenu menu) { this.menu = menu; }
        public int Count => links.Count;
        public BarItemLink this[int index] => links[index];
        public IEnumerator GetEnumerator() => links.GetEnumerator();

        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = item is BarButtonItem b ? new BarButtonItemLink(b) : new BarItemLink(item);
            link.BeginGroup = beginGroup;
            links.Add(link);
            menu.AddEntry(link);
            return link;
        }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Clear()
        {
            foreach (var l in links) l.Item.shown.RemoveAll(m => m.Owner == menu);
            links.Clear();
            menu.Items.Clear();
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public int MaxItemId { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    /// <summary>Edge strip of a BarManager; holds no bars here, so it takes no room.</summary>
    public class BarDockControl : Control
    {
        BarManager manager;
        public BarDockControl() { Size = Size.Empty; }
        public BarManager Manager { get => manager; set { manager = value; value?.DockControls.Add(this); } }
    }

    public class PopupMenu : ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu() { ItemLinks = new BarItemLinkCollection(this); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinkPersistInfo[] LinksPersistInfo
        {
            set { foreach (var l in value) ItemLinks.Add(l.Item, l.BeginGroup); }
        }
        public void AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) => ItemLinks.AddRange(items);

        internal void AddEntry(BarItemLink link)
        {
            if (link.BeginGroup && Items.Count > 0) Items.Add(new ToolStripSeparator());
            var it = link.Item;
            var m = new ToolStripMenuItem(it.Caption) { Enabled = it.Enabled, Visible = it.Visibility != BarItemVisibility.Never };
            m.Click += (s, e) => it.OnClick(link);
            it.shown.Add(m);
            Items.Add(m);
        }

        public void ShowPopup(Point screenPoint) => Show(screenPoint);
        public void HidePopup() => Close();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel of controls shown as a drop-down.</summary>
    public class PopupControlContainer : Panel
    {
        ToolStripDropDown drop;
        public PopupControlContainer() { Visible = false; }
        public BarManager Manager { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public Control Ribbon { get; set; }

        public void ShowPopup(Point screenPoint)
        {
            if (drop == null)
            {
                Parent?.Controls.Remove(this);
                Visible = true;
                drop = new ToolStripDropDown { Padding = Padding.Empty };
                drop.Items.Add(new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = Size });
            }
            drop.Show(screenPoint);
        }
        public void HidePopup() => drop?.Close();
        protected override void Dispose(bool disposing) { if (disposing) drop?.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraBars.Docking
{
    // Imported by callers that use nothing from it; a namespace needs one type to exist.
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
}
