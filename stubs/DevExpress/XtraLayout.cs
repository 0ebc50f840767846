// Stands in for DevExpress.XtraLayout (not served here): a LayoutControl that places its items' controls,
// one item per row with its caption on the left, or by row and column in table mode.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum InsertType { Left, Right, Top, Bottom }
    public enum LayoutMode { Regular, Flow, Table }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public interface ILayoutControl
    {
        LayoutControl Owner { get; }
        void Remove(BaseLayoutItem item);
    }

    public class OptionsTableLayoutItem
    {
        internal Action Changed;
        int col, row;
        public int ColumnIndex { get => col; set { col = value; Changed?.Invoke(); } }
        public int RowIndex { get => row; set { row = value; Changed?.Invoke(); } }
        public bool IsFocusable { get; set; } = true;
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = ""; bool textVisible = true, enabled = true;
        LayoutVisibility visibility;
        internal Size wanted;
        internal Rectangle bounds, caption;
        internal LayoutControl rootOwner;

        protected BaseLayoutItem()
        {
            AppearanceItemCaption.Changed = Changed;
            OptionsTableLayout.Changed = Changed;
        }

        internal void Changed() => Owner?.Owner.Relayout();

        public string Name { get; set; }
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Changed(); } }
        public int TextToControlDistance { get; set; } = 5;
        public virtual bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public virtual LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        /// <summary>
        /// This value is only stored, and no hover highlight is ever drawn. DevExpress highlights
        /// the item under the mouse while it is true.
        /// </summary>
        public bool AllowHotTrack { get; set; }
        public object Tag { get; set; }
        public LayoutControlGroup Parent { get; internal set; }
        public ILayoutControl Owner => Parent != null ? Parent.Owner : rootOwner;
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public OptionsTableLayoutItem OptionsTableLayout { get; } = new OptionsTableLayoutItem();
        Size min, max;
        public Size MinSize { get => min; set { min = value; Changed(); } }
        public Size MaxSize { get => max; set { max = value; Changed(); } }
        /// <summary>
        /// MinSize and MaxSize take effect in this stub whatever this is set to. DevExpress applies
        /// them only when it is Custom.
        /// </summary>
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Point Location { get => bounds.Location; set => bounds.Location = value; }
        public Size Size { get => bounds.Size; set { wanted = value; bounds.Size = value; Changed(); } }
        public int Width { get => bounds.Width; set { wanted.Width = value; bounds.Width = value; Changed(); } }
        public int Height { get => bounds.Height; set { wanted.Height = value; bounds.Height = value; Changed(); } }
        internal bool Shown => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;
        internal bool ShowsCaption => textVisible && text.Length > 0;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Item hosting one control.</summary>
    public class LayoutItem : BaseLayoutItem
    {
        Control control;
        public Control Control
        {
            get => control;
            set { control = value; Owner?.Owner.Adopt(this); Changed(); }
        }
        public override bool Enabled { get => base.Enabled; set { base.Enabled = value; if (control != null) control.Enabled = value; } }
        public override LayoutVisibility Visibility
        {
            get => base.Visibility;
            set { base.Visibility = value; if (control != null) control.Visible = Shown; }
        }
    }

    public class LayoutControlItem : LayoutItem
    {
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl owner, Control control) { owner.Root.AddItem(this); Control = control; }
        public OptionsTableLayoutItem OptionsTableLayoutItem => OptionsTableLayout;
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { wanted.Height = 10; }
    }

    public class SimpleSeparator : BaseLayoutItem
    {
        public SimpleSeparator() { wanted.Height = 2; }
    }

    public class ColumnDefinition
    {
        public SizeType SizeType { get; set; } = SizeType.Percent;
        public double Width { get; set; } = 100;
    }

    public class RowDefinition
    {
        public SizeType SizeType { get; set; } = SizeType.AutoSize;
        public double Height { get; set; } = 100;
    }

    public class OptionsTableLayoutGroup
    {
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        internal LayoutControlGroup group;
        public new void AddRange(IEnumerable<BaseLayoutItem> items) { foreach (var i in items) group.AddItem(i); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        LayoutMode mode;
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection { group = this }; }
        public LayoutGroupItemCollection Items { get; }
        public LayoutMode LayoutMode { get => mode; set { mode = value; Changed(); } }
        public OptionsTableLayoutGroup OptionsTableLayout { get; } = new OptionsTableLayoutGroup();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;

        public LayoutControlItem AddItem() => (LayoutControlItem)AddItem(new LayoutControlItem());
        public LayoutControlGroup AddGroup() => (LayoutControlGroup)AddItem(new LayoutControlGroup());
        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text ?? "" };
            AddItem(item);
            item.Control = control;
            return item;
        }
        public BaseLayoutItem AddItem(BaseLayoutItem item) => AddItem(item, null, InsertType.Bottom);

        /// <summary>Puts item before (Left/Top) or after (Right/Bottom) baseItem; at the end when baseItem is not here.</summary>
        public BaseLayoutItem AddItem(BaseLayoutItem item, BaseLayoutItem baseItem, InsertType insertType)
        {
            item.Parent?.Items.Remove(item);
            // Left and Right only change the order here, so the item still gets its own row above
            // or below baseItem. DevExpress places it beside baseItem.
            int at = baseItem == null ? -1 : Items.IndexOf(baseItem);
            if (at < 0) Items.Add(item);
            else Items.Insert(insertType == InsertType.Left || insertType == InsertType.Top ? at : at + 1, item);
            item.Parent = this;
            if (item is LayoutItem li && li.Control != null && item.Shown) li.Control.Visible = true;
            Owner?.Owner.Adopt(item);
            Changed();
            return item;
        }

        public void Remove(BaseLayoutItem item)
        {
            if (!Items.Remove(item)) return;
            item.Parent = null;
            if (item is LayoutItem li && li.Control != null) li.Control.Visible = false;
            Changed();
        }

        public void Clear()
        {
            foreach (var i in Items.ToList()) Remove(i);
        }

        internal IEnumerable<BaseLayoutItem> AllItems() =>
            Items.SelectMany(i => i is LayoutControlGroup g ? new[] { i }.Concat(g.AllItems()) : new[] { i });
    }

    /// <summary>Places the controls of its items: one row per item, caption column on the left; table groups by cell.</summary>
    public class LayoutControl : Panel, ISupportInitialize, ILayoutControl
    {
        const int Pad = 8, Gap = 4;
        LayoutControlGroup root;
        int updates;
        bool arranging;

        public LayoutControl()
        {
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        LayoutControl ILayoutControl.Owner => this;

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) root.rootOwner = null;
                root = value;
                root.rootOwner = this;
                foreach (var i in root.AllItems()) Adopt(i);
                Relayout();
            }
        }

        /// <summary>Every item and group, Root included.</summary>
        public List<BaseLayoutItem> Items => new[] { (BaseLayoutItem)root }.Concat(root.AllItems()).ToList();

        public LayoutControlItem AddItem() => root.AddItem();
        public LayoutControlItem AddItem(string text, Control control) => root.AddItem(text, control);
        public LayoutControlItem AddItem(string text, Control control, BaseLayoutItem baseItem, InsertType insertType)
        {
            var item = new LayoutControlItem { Text = text ?? "" };
            (baseItem?.Parent ?? root).AddItem(item, baseItem, insertType);
            item.Control = control;
            return item;
        }
        public BaseLayoutItem AddItem(BaseLayoutItem item) => root.AddItem(item);

        public void Remove(BaseLayoutItem item) => item.Parent?.Remove(item);

        /// <summary>Removes every item and the controls they hold.</summary>
        public void Clear()
        {
            BeginUpdate();
            foreach (var i in root.AllItems().OfType<LayoutItem>().Where(i => i.Control != null).ToList()) Controls.Remove(i.Control);
            root.Clear();
            EndUpdate();
        }

        public void BeginUpdate() { updates++; SuspendLayout(); }
        public void EndUpdate() { if (updates > 0) updates--; ResumeLayout(false); Relayout(); }
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        internal void Adopt(BaseLayoutItem item)
        {
            if (item is LayoutControlGroup g) { foreach (var i in g.Items) Adopt(i); return; }
            if (item is LayoutItem li && li.Control != null && li.Control.Parent != this) Controls.Add(li.Control);
        }

        internal void Relayout()
        {
            if (updates > 0) return;
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (arranging || updates > 0 || root == null) return;
            arranging = true;
            try
            {
                // Width without a vertical scroll bar; narrowed by one when the items need more height.
                int w = Width - (BorderStyle == BorderStyle.None ? 0 : 4);
                var p = AutoScrollPosition;
                int h = Arrange(root, new Rectangle(Pad + p.X, Pad + p.Y, w - 2 * Pad, ClientSize.Height - 2 * Pad));
                if (h + 2 * Pad > ClientSize.Height)
                    h = Arrange(root, new Rectangle(Pad + p.X, Pad + p.Y, w - 2 * Pad - SystemInformation.VerticalScrollBarWidth, ClientSize.Height - 2 * Pad));
                AutoScrollMinSize = new Size(0, h + 2 * Pad);
            }
            finally { arranging = false; }
        }

        int CaptionWidth(BaseLayoutItem i) => i.ShowsCaption && !(i is LayoutControlGroup) ? TextRenderer.MeasureText(i.Text, Font).Width : 0;

        int NaturalHeight(BaseLayoutItem i)
        {
            int h = i is LayoutItem li && li.Control != null ? li.Control.Height : i.wanted.Height > 0 ? i.wanted.Height : 20;
            if (i.wanted.Height > 0 && i is LayoutItem) h = i.wanted.Height;
            if (i.MinSize.Height > 0) h = Math.Max(h, i.MinSize.Height);
            if (i.MaxSize.Height > 0) h = Math.Min(h, i.MaxSize.Height);
            return h;
        }

        /// <summary>Lays out a group inside r; returns the height used.</summary>
        int Arrange(LayoutControlGroup g, Rectangle r)
        {
            var items = g.Items.Where(i => i.Shown).ToList();
            foreach (var i in g.Items.Where(i => !i.Shown)) i.bounds = Rectangle.Empty;
            // Only Table mode is handled apart. Flow falls through to the one-item-per-row
            // stacking below, while in DevExpress a Flow group places its items side by side and
            // wraps them.
            if (g.LayoutMode == LayoutMode.Table) return ArrangeTable(g, items, r);
            int capW = items.Select(CaptionWidth).DefaultIfEmpty(0).Max(), y = r.Y;
            // Every shown item gets a full-width row of its own under the previous one, whatever
            // its Location, and its Size only limits the control's extent within that row.
            // DevExpress can put several items side by side in one row.
            foreach (var i in items)
            {
                int h;
                if (i is LayoutControlGroup sub)
                {
                    int head = sub.ShowsCaption ? 20 : 0, ind = sub.GroupBordersVisible ? Pad : 0;
                    h = head + Arrange(sub, new Rectangle(r.X + ind, y + head + ind, r.Width - 2 * ind, r.Height)) + 2 * ind;
                }
                else
                {
                    h = NaturalHeight(i);
                    Place(i, new Rectangle(r.X, y, r.Width, h), capW);
                }
                i.bounds = new Rectangle(r.X, y, r.Width, h);
                y += h + Gap;
            }
            return Math.Max(0, y - Gap - r.Y);
        }

        /// <summary>Puts the item's control right of its caption (caption column capW wide), limited by Min/MaxSize.</summary>
        void Place(BaseLayoutItem i, Rectangle cell, int capW)
        {
            int cw = i.ShowsCaption ? Math.Max(capW, CaptionWidth(i)) : 0;
            int x = cell.X + (cw > 0 ? cw + i.TextToControlDistance : 0);
            int w = cell.Right - x;
            if (i.wanted.Width > 0) w = Math.Min(w, i.wanted.Width - (x - cell.X));
            if (i.MaxSize.Width > 0) w = Math.Min(w, i.MaxSize.Width - (x - cell.X));
            if (i.MinSize.Width > 0) w = Math.Max(w, i.MinSize.Width - (x - cell.X));
            i.caption = new Rectangle(cell.X, cell.Y, cw, cell.Height);
            if (i is LayoutItem li && li.Control != null) li.Control.SetBounds(x, cell.Y, Math.Max(1, w), cell.Height);
        }

        static int[] Sizes(IList<(SizeType type, double size)> defs, int total, Func<int, int> auto)
        {
            var s = new int[defs.Count];
            double pct = 0; int used = 0;
            for (int k = 0; k < defs.Count; k++)
            {
                if (defs[k].type == SizeType.Absolute) used += s[k] = (int)defs[k].size;
                else if (defs[k].type == SizeType.AutoSize) used += s[k] = auto(k);
                else pct += defs[k].size;
            }
            for (int k = 0; k < defs.Count; k++)
                if (defs[k].type == SizeType.Percent) s[k] = pct > 0 ? (int)(Math.Max(0, total - used) * defs[k].size / pct) : 0;
            return s;
        }

        int ArrangeTable(LayoutControlGroup g, List<BaseLayoutItem> items, Rectangle r)
        {
            var o = g.OptionsTableLayout;
            int nc = Math.Max(o.ColumnDefinitions.Count, items.Select(i => i.OptionsTableLayout.ColumnIndex + 1).DefaultIfEmpty(1).Max());
            int nr = Math.Max(o.RowDefinitions.Count, items.Select(i => i.OptionsTableLayout.RowIndex + 1).DefaultIfEmpty(1).Max());
            var cols = Sizes(Enumerable.Range(0, nc).Select(k => k < o.ColumnDefinitions.Count ? (o.ColumnDefinitions[k].SizeType, o.ColumnDefinitions[k].Width) : (SizeType.Percent, 100.0)).ToList(), r.Width, k => 0);
            var rows = Sizes(Enumerable.Range(0, nr).Select(k => k < o.RowDefinitions.Count ? (o.RowDefinitions[k].SizeType, o.RowDefinitions[k].Height) : (SizeType.AutoSize, 0.0)).ToList(), r.Height,
                k => items.Where(i => i.OptionsTableLayout.RowIndex == k && !(i is LayoutControlGroup)).Select(NaturalHeight).DefaultIfEmpty(20).Max());
            foreach (var i in items)
            {
                var t = i.OptionsTableLayout;
                int c = Math.Min(t.ColumnIndex, nc - 1), rw = Math.Min(t.RowIndex, nr - 1);
                var cell = new Rectangle(r.X + cols.Take(c).Sum(), r.Y + rows.Take(rw).Sum(),
                    cols[c], rows[rw]);
                if (i is LayoutControlGroup sub) Arrange(sub, cell);
                else Place(i, new Rectangle(cell.X + 2, cell.Y, cell.Width - 4, cell.Height), 0);
                i.bounds = cell;
            }
            return rows.Sum();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null) Paint(root, e.Graphics);
        }

        void Paint(LayoutControlGroup g, Graphics gr)
        {
            if (g != root && g.GroupBordersVisible)
                ControlPaint.DrawBorder(gr, g.bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (g != root && g.ShowsCaption)
                TextRenderer.DrawText(gr, g.Text, new Font(Font, FontStyle.Bold), new Point(g.bounds.X + 4, g.bounds.Y + 3), ForeColor);
            foreach (var i in g.Items.Where(i => i.Shown))
            {
                var a = i.AppearanceItemCaption;
                if (i is LayoutControlGroup sub) { Paint(sub, gr); continue; }
                if (!a.BackColor.IsEmpty)
                    using (var b = new SolidBrush(a.BackColor)) gr.FillRectangle(b, i is EmptySpaceItem ? i.bounds : i.caption);
                // Only Far alignment right-aligns a caption here, and Center draws it
                // left-aligned. DevExpress centres the caption for Center.
                if (i is SimpleSeparator)
                    gr.DrawLine(SystemPens.ControlDark, i.bounds.Left, i.bounds.Top + i.bounds.Height / 2, i.bounds.Right, i.bounds.Top + i.bounds.Height / 2);
                else if (i.ShowsCaption && i.caption.Width > 0)
                    TextRenderer.DrawText(gr, i.Text, a.Font ?? Font, i.caption, a.ForeColor.IsEmpty ? ForeColor : a.ForeColor,
                        TextFormatFlags.VerticalCenter | (a.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left));
            }
        }
    }
}
