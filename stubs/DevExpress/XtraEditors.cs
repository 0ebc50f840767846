// Stands in for DevExpress.XtraEditors forms, buttons, labels and panels (not served here): built on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class PanelControl : Panel
    {
        public PanelControl() { Appearance.Changed = () => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            set => base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }

    public class GroupControl : GroupBox { }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance.Changed = () => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>A button whose right part (or whole face when no Click handler matters) opens DropDownControl.</summary>
    public class DropDownButton : SimpleButton
    {
        const int Arrow = 16;
        public object DropDownControl { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - Arrow, y = Height / 2 - 2;
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x + 4, y), new Point(x + 12, y), new Point(x + 8, y + 4) });
            e.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 4);
        }

        protected override void OnClick(EventArgs e)
        {
            if (PointToClient(Cursor.Position).X >= Width - Arrow && DropDownControl != null) { ShowDropDown(); return; }
            base.OnClick(e);
        }

        void ShowDropDown()
        {
            var at = PointToScreen(new Point(0, Height));
            if (DropDownControl is XtraBars.PopupMenu m) m.ShowPopup(at);
            else if (DropDownControl is XtraBars.PopupControlContainer p) p.ShowPopup(at);
        }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        LabelAutoSizeMode mode;
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed = ApplyAppearance;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public LabelAutoSizeMode AutoSizeMode { get => mode; set { mode = value; ApplyAppearance(); } }

        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            TextAlign = Appearance.TextOptions.Alignment;
            AutoSize = mode != LabelAutoSizeMode.None && Appearance.TextOptions.WordWrap != WordWrap.Wrap;
        }

        /// <summary>Size the text needs on one line.</summary>
        public Size CalcBestSize() => GetPreferredSize(Size.Empty);
    }

    public class HyperlinkLabelControl : LinkLabel
    {
        public HyperlinkLabelControl() { AutoSize = true; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Repository.ConnectionType ConnectionType { get; set; }
        public bool AllowFocused { get => TabStop; set => TabStop = value; }
    }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>Panel of a SplitContainerControl; fills its WinForms splitter panel.</summary>
    public class SplitGroupPanel : Panel
    {
        internal Action<int> MinSizeSet;
        int min;
        public SplitGroupPanel() { Dock = DockStyle.Fill; }
        public int MinSize { get => min; set { min = value; MinSizeSet?.Invoke(value); } }
    }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        SplitPanelVisibility vis;
        int wanted = -1;
        public SplitContainerControl()
        {
            base.FixedPanel = FixedPanel.Panel1;
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
            Panel1.MinSizeSet = v => Panel1MinSize = v;
            Panel2.MinSizeSet = v => Panel2MinSize = v;
        }
        public new SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public new SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        public SplitPanelVisibility PanelVisibility
        {
            get => vis;
            set { vis = value; Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        /// <summary>Width (height) of Panel1; kept and applied again once the control is large enough.</summary>
        public int SplitterPosition
        {
            get => SplitterDistance;
            set { wanted = value; ApplyPosition(); }
        }

        void ApplyPosition()
        {
            int max = (Orientation == Orientation.Vertical ? Width : Height) - Panel2MinSize - SplitterWidth;
            int v = Math.Max(Panel1MinSize, Math.Min(wanted, max));
            if (wanted >= 0 && v >= Panel1MinSize && v <= max && v != SplitterDistance) SplitterDistance = v;
            if (v == wanted) wanted = -1;
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (wanted >= 0) ApplyPosition(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(Form form) { Form = form; }
        public Form Form { get; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }
}
