// Stands in for DevExpress.Utils, LookAndFeel, Skins, Data and the localizer bases (not served here): plain holders over System.Windows.Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, NoWrap, Wrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }

        /// <summary>
        /// FormatType is never checked here: a non-empty FormatString applies to any IFormattable
        /// value, while DevExpress applies it only when FormatType is not None.
        /// </summary>
        internal string Apply(object v)
        {
            if (v == null) return "";
            if (!string.IsNullOrEmpty(FormatString) && v is IFormattable f) return f.ToString(FormatString, Format);
            return Convert.ToString(v, Format);
        }
    }

    public class TextOptions
    {
        internal Action Changed;
        HorzAlignment h; VertAlignment v; WordWrap w;
        public HorzAlignment HAlignment { get => h; set { h = value; Changed?.Invoke(); } }
        public VertAlignment VAlignment { get => v; set { v = value; Changed?.Invoke(); } }
        public WordWrap WordWrap { get => w; set { w = value; Changed?.Invoke(); } }

        internal ContentAlignment Alignment
        {
            get
            {
                int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
                int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
                return (ContentAlignment)(1 << (row * 4 + col));
            }
        }
        internal HorizontalAlignment Horizontal => h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colours, font and text options of a control; each change is handed to the owner.</summary>
    public class AppearanceObject
    {
        internal Action Changed;
        Color back = Color.Empty, fore = Color.Empty, border = Color.Empty; Font font; int delta;
        public AppearanceObject() { TextOptions.Changed = () => Changed?.Invoke(); }
        public Color BackColor { get => back; set { back = value; Options.UseBackColor = true; Changed?.Invoke(); } }
        public Color ForeColor { get => fore; set { fore = value; Options.UseForeColor = true; Changed?.Invoke(); } }
        public Color BorderColor { get => border; set { border = value; Options.UseBorderColor = true; Changed?.Invoke(); } }
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Changed?.Invoke(); } }
        public int FontSizeDelta { get => delta; set { delta = value; Changed?.Invoke(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>Puts the kept settings on a control.</summary>
        internal void ApplyTo(Control c)
        {
            if (c == null) return;
            if (!back.IsEmpty) c.BackColor = back;
            if (!fore.IsEmpty) c.ForeColor = fore;
            var f = font ?? Control.DefaultFont;
            if (font != null || delta != 0) c.Font = delta == 0 ? f : new Font(f.FontFamily, Math.Max(1f, f.Size + delta), f.Style);
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipType ToolTipType { get; set; }
        public string Title { get; set; }
        public string ToolTip { get; set; }
    }

    /// <summary>Shows hints through a WinForms ToolTip at the mouse position.</summary>
    public class ToolTipController : System.ComponentModel.Component
    {
        readonly ToolTip tip = new ToolTip();
        /// <summary>
        /// ToolTipType is ignored, nothing shows unless one of the program's forms is active, and
        /// the hint closes after 3000 ms.
        /// </summary>
        public void ShowHint(ToolTipControllerShowEventArgs e)
        {
            var owner = Form.ActiveForm;
            if (owner == null) return;
            tip.ToolTipTitle = e.Title ?? "";
            tip.Show(e.ToolTip ?? "", owner, owner.PointToClient(Cursor.Position), 3000);
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.Utils.Localization
{
    /// <summary>Base of the localizers: keeps the active instance per string-id type.</summary>
    public class XtraLocalizer<T> where T : struct
    {
        static XtraLocalizer<T> active;
        public static XtraLocalizer<T> Active { get => active ??= new XtraLocalizer<T>(); set => active = value; }
        public virtual string Language => "English";
        /// <summary>
        /// Gives the id's enum name, such as Caption, while DevExpress's own localizers give their
        /// built-in English text, so the wait form here shows Caption and Description unless
        /// another localizer is set.
        /// </summary>
        public virtual string GetLocalizedString(T id) => id.ToString();
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Keeps the chosen skin/style; drawing stays plain WinForms.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public void SetSkinStyle(string skinName) { SkinName = skinName; Style = LookAndFeelStyle.Skin; UseDefaultLookAndFeel = false; }
        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel)
        {
            Style = style; UseWindowsXPTheme = useWindowsXPTheme; UseDefaultLookAndFeel = useDefaultLookAndFeel;
        }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>
        /// Does nothing in this stub; forms keep the plain WinForms frame.
        /// </summary>
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Registers nothing here, so SkinName only keeps the chosen name.
        /// </summary>
        public static void Register() { }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

// Imported by callers that use nothing from them; a namespace needs one type to exist.
namespace DevExpress.Data.Mask { public enum MaskDirection { Forward, Backward } }
namespace DevExpress.Data.Filtering { public abstract class CriteriaOperator { } }
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
}

namespace DevExpress.XtraWaitForm
{
    public enum WaitFormStringId { Caption, Description }
    public class WaitFormLocalizer : DevExpress.Utils.Localization.XtraLocalizer<WaitFormStringId> { }

    /// <summary>Small borderless form showing a caption and a description.</summary>
    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.BottomCenter };
        readonly Label description = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.TopCenter };
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle; ControlBox = false; ShowInTaskbar = false; TopMost = true;
            StartPosition = FormStartPosition.CenterScreen; ClientSize = new Size(240, 64);
            Controls.Add(description); Controls.Add(caption);
            caption.Text = WaitFormLocalizer.Active.GetLocalizedString(WaitFormStringId.Caption);
            description.Text = WaitFormLocalizer.Active.GetLocalizedString(WaitFormStringId.Description);
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows one wait form at a time, without blocking the caller.</summary>
    public static class SplashScreenManager
    {
        static Form shown;
        /// <summary>
        /// The form is shown on the calling thread, not on a thread of its own as in DevExpress, so
        /// Refresh paints it once and it does not repaint while the caller stays busy.
        /// </summary>
        public static void ShowWaitForm()
        {
            CloseForm();
            shown = new DevExpress.XtraWaitForm.WaitForm();
            shown.Show();
            shown.Refresh();
        }
        public static void CloseForm() { if (shown != null && !shown.IsDisposed) shown.Close(); shown = null; }
    }
}

namespace DevExpress.XtraBars.Localization
{
    public enum BarString { None, CustomizeButton, ResetBar }
    public class BarLocalizer : DevExpress.Utils.Localization.XtraLocalizer<BarString> { }
}

namespace DevExpress.XtraLayout.Localization
{
    public enum LayoutStringId { DefaultItemText, DefaultEmptyText, CustomizationFormTitle }
    public class XtraLayoutLocalizer : DevExpress.Utils.Localization.XtraLocalizer<LayoutStringId> { }
}

namespace DevExpress.XtraNavBar
{
    /// <summary>Navigation bar: a plain panel holding its groups' controls.</summary>
    public class NavBarControl : Panel { }
}
