// Stands in for DevExpress.XtraEditors.Repository and .Controls (not served here): editor settings bags and their item types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PaintStyles { Default, Light, Style3D }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, DropDown, Plus, Minus, Redo, Undo, Delete, OK, Search, Clear }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum CheckBoxStyle { Default, Custom, SvgCheckBox1, SvgToggle1, SvgStar1, SvgXPStyle }

    public class EditorButton
    {
        internal Action Changed;
        string caption = ""; int width = -1;
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get => caption; set { caption = value; Changed?.Invoke(); } }
        public int Width { get => width; set { width = value; Changed?.Invoke(); } }
    }

    /// <summary>A list that tells its owner of every change.</summary>
    public class NotifyList<T> : Collection<T>
    {
        internal Action Changed;
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Items.Add(i); Changed?.Invoke(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class EditorButtonCollection : NotifyList<EditorButton> { }
    public class ComboBoxItemCollection : NotifyList<object>
    {
        public void AddRange(object[] items) => base.AddRange(items);
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class RadioGroupItem
    {
        internal Action Changed;
        bool enabled = true;
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; }
        public string Description { get; }
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(); } }
    }
    public class RadioGroupItemCollection : NotifyList<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) => base.AddRange(items);
    }

    public class CheckedListBoxItem
    {
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public enum StringId { None, OK, Cancel, CaptionError, InvalidValueText, CheckChecked, CheckUnchecked }

    public class Localizer : DevExpress.Utils.Localization.XtraLocalizer<StringId> { }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        internal Action Changed;
        MaskType type; string mask = "";
        public MaskType MaskType { get => type; set { type = value; Changed?.Invoke(); } }
        public string EditMask { get => mask; set { mask = value; Changed?.Invoke(); } }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool UseMaskAsDisplayFormat { get; set; }

        /// <summary>True when text is acceptable under the mask.</summary>
        internal bool Accepts(string text)
        {
            if (string.IsNullOrEmpty(text)) return IgnoreMaskBlank || MaskType == MaskType.None;
            switch (MaskType)
            {
                // Numeric masks here only check that the text parses as a decimal in the current
                // culture, and EditMask is not consulted, so a mask such as "n2" sets no limit on
                // digits or decimals; DevExpress applies the numeric mask pattern itself.
                case MaskType.Numeric: return decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out _);
                case MaskType.RegEx:
                // A Regular mask is treated here as a full .NET regular expression, exactly like
                // RegEx, and must match the whole text; DevExpress gives Regular masks their own
                // simplified syntax, so a pattern written for it may be read differently here.
                case MaskType.Regular: return string.IsNullOrEmpty(EditMask) || System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + EditMask + ")$");
                case MaskType.DateTime:
                case MaskType.DateTimeAdvancingCaret:
                    return string.IsNullOrEmpty(EditMask) ? DateTime.TryParse(text, out _) : DateTime.TryParseExact(text, EditMask, null, System.Globalization.DateTimeStyles.None, out _);
                default: return true;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ConnectionType { Standard, XP }

    /// <summary>Settings of an editor. When an editor owns it, each change is put on that editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal Action Apply;
        bool readOnly, autoHeight = true, allowFocused = true;
        protected void Changed() => Apply?.Invoke();
        public RepositoryItem()
        {
            Appearance.Changed = Changed;
            AppearanceFocused.Changed = Changed;
        }
        public string Name { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public bool AutoHeight { get => autoHeight; set { autoHeight = value; Changed(); } }
        public bool AllowFocused { get => allowFocused; set { allowFocused = value; Changed(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public BorderStyles BorderStyle { get => border; set { border = value; Changed(); } }
        BorderStyles border = BorderStyles.Default;
        public object Tag { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal bool RaiseEditValueChanging(object sender, object oldValue, object newValue)
        {
            var e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging?.Invoke(sender, e);
            return !e.Cancel;
        }
        /// <summary>
        /// BeginInit does nothing in this stub, so each setting made between BeginInit and EndInit
        /// is put on the owning editor at once, and EndInit then applies everything once more;
        /// DevExpress holds such updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { Changed(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        string prompt = ""; int maxLength; char pwd; CharacterCasing casing; TextEditStyles style;
        public RepositoryItemTextEdit() { Mask = new MaskProperties { Changed = Changed }; }
        public string NullValuePrompt { get => prompt; set { prompt = value ?? ""; Changed(); } }
        public int MaxLength { get => maxLength; set { maxLength = value; Changed(); } }
        public char PasswordChar { get => pwd; set { pwd = value; Changed(); } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; Changed(); } }
        public TextEditStyles TextEditStyle { get => style; set { style = value; Changed(); } }
        public PaintStyles PaintStyle { get; set; }
        public MaskProperties Mask { get; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton()); Buttons.Changed = Changed; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, EditorButton b) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(b));
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(int index) { Index = index; }
        public int Index { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed = Changed; Buttons[0].Kind = ButtonPredefines.Combo; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        ListBoxDrawItemEventHandler drawItem;
        /// <summary>Subscribing makes an owning ComboBoxEdit draw its items through this event.</summary>
        public event ListBoxDrawItemEventHandler DrawItem { add { drawItem += value; Changed(); } remove { drawItem -= value; Changed(); } }
        internal bool HasDrawItem => drawItem != null;
        internal void RaiseDrawItem(object sender, ListBoxDrawItemEventArgs e) => drawItem?.Invoke(sender, e);
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit() { Buttons[0].Kind = ButtonPredefines.Combo; }
        public DefaultBoolean AllowNullInput { get; set; }
        RepositoryItemTimeEdit cal;
        public RepositoryItemTimeEdit CalendarTimeProperties => cal ??= new RepositoryItemTimeEdit();
    }

    /// <summary>
    /// Here a time editor's settings are a date editor's settings, including the combo button and
    /// its own CalendarTimeProperties; in DevExpress, RepositoryItemTimeEdit is a spin editor's
    /// settings and is not a kind of RepositoryItemDateEdit.
    /// </summary>
    public class RepositoryItemTimeEdit : RepositoryItemDateEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public RepositoryItemCheckEdit() { CheckBoxOptions.Changed = Changed; }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public event EventHandler CheckedChanged;
        internal void RaiseCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);

        internal CheckState StateOf(object v) =>
            Equals(v, ValueChecked) ? CheckState.Checked : v != null && Equals(v, ValueGrayed) ? CheckState.Indeterminate : CheckState.Unchecked;
        internal object ValueOf(CheckState s) => s == CheckState.Checked ? ValueChecked : s == CheckState.Indeterminate ? ValueGrayed : ValueUnchecked;
    }

    public class CheckBoxOptions
    {
        internal Action Changed;
        CheckBoxStyle style;
        public CheckBoxStyle Style { get => style; set { style = value; Changed?.Invoke(); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode mode;
        public PictureSizeMode SizeMode { get => mode; set { mode = value; Changed(); } }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed = Changed; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int min, max = 100, step = 10; bool percent, title;
        public int Minimum { get => min; set { min = value; Changed(); } }
        public int Maximum { get => max; set { max = value; Changed(); } }
        public int Step { get => step; set { step = value; Changed(); } }
        public bool PercentView { get => percent; set { percent = value; Changed(); } }
        public bool ShowTitle { get => title; set { title = value; Changed(); } }
        public event CustomDisplayTextEventHandler CustomDisplayText;
        internal string DisplayText(object sender, int pos)
        {
            string t = percent ? (max > min ? (pos - min) * 100 / (max - min) : 0) + "%" : pos.ToString();
            var e = new CustomDisplayTextEventArgs(pos, t);
            CustomDisplayText?.Invoke(sender, e);
            return e.DisplayText;
        }
    }

    /// <summary>Editors kept by a grid or tree for its columns.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem> { }
}
