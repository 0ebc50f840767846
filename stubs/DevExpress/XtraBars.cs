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

    /// <summary>A command; each link to it is a menu item that follows its caption, enabled and visible state.</summary>
    public class BarItem : Component
    {
        string caption = ""; bool enabled = true;
        internal readonly List<ToolStripMenuItem> shown = new List<ToolStripMenuItem>();

        public string Name { get; set; }
        public int Id { get; set; }
        public BarManager Manager { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Sync(); } }
        public bool Enabled { get => enabled; set { enabled = value; Sync(); } }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => OnClick(null);
        internal void OnClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));

        void Sync()
        {
            foreach (var m in shown) { m.Text = caption; m.Enabled = enabled; }
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarButtonItem item) : base(item) { }
        public new BarButtonItem Item => (BarButtonItem)base.Item;
    }

    public class BarItemLinkCollection : IEnumerable
    {
        readonly PopupMenu menu;
        readonly List<BarItemLink> links = new List<BarItemLink>();
        internal BarItemLinkCollection(PopupMenu menu) { this.menu = menu; }
        public IEnumerator GetEnumerator() => links.GetEnumerator();

        public BarItemLink Add(BarItem item)
        {
            var link = item is BarButtonItem b ? new BarButtonItemLink(b) : new BarItemLink(item);
            links.Add(link);
            menu.AddEntry(link);
            return link;
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Edge strip of a BarManager; holds no bars here, so it takes no room.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { Size = Size.Empty; }
        public BarManager Manager { get; set; }
    }

    public class PopupMenu : ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu() { ItemLinks = new BarItemLinkCollection(this); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }

        /// <summary>
        /// Each link becomes a plain menu item that carries only the caption and enabled state, so
        /// the menu has no images or group separators.
        /// </summary>
        internal void AddEntry(BarItemLink link)
        {
            var it = link.Item;
            var m = new ToolStripMenuItem(it.Caption) { Enabled = it.Enabled };
            m.Click += (s, e) => it.OnClick(link);
            it.shown.Add(m);
            Items.Add(m);
        }

        public void ShowPopup(Point screenPoint) => Show(screenPoint);
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel of controls shown as a drop-down.</summary>
    public class PopupControlContainer : Panel
    {
        ToolStripDropDown drop;
        public PopupControlContainer() { Visible = false; }
        public BarManager Manager { get; set; }

        /// <summary>
        /// The first call moves the panel out of its parent into a drop-down, and the host keeps
        /// the size the panel has at that call.
        /// </summary>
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
        protected override void Dispose(bool disposing) { if (disposing) drop?.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraBars.Docking
{
    // Imported by callers that use nothing from it; a namespace needs one type to exist.
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
}
