/*
 * DevExpress user control that pairs a date editor and a time editor to edit one DateTime. Setting
 * BestDateTime splits the value between the two editors, and reading it recombines the date
 * editor's day with the time editor's time of day. ToString formats that combined value.
 */
using dalmetia.Managers;
using dalmetia.Visitors;

using DevExpress.XtraEditors;

using System;
using System.ComponentModel;

namespace dalmetia
{
    public class BstDateTime : XtraUserControl
    {
        private IContainer components = null;
        private DateEdit dateEditSel;
        private TimeEdit timeEditSel;
        private static BstDateTime instance;
        static BstDateTime()
        {
            StateCustomerVisitor.RateTag();
            EnableDecorator();
            ConnectDecorator();
            MoveDecorator();

        }

        public BstDateTime()
        {
            InitializeComponent();
        }
        private void dateEditSel_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Declared with new rather than override, so a call through an object or base-class
        /// reference still runs the inherited ToString, not this format.
        /// </summary>
        public new string ToString()
        {
            return BestDateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public DateTime BestDateTime
        {
            set
            {
                // The time editor gets the whole value but only its time of day is read back; the
                // date editor keeps just the midnight date.
                timeEditSel.EditValue = value;
                dateEditSel.DateTime = value.Date;
            }
            get
            {
                // Truncates the date editor to midnight and writes that back, so any time it holds
                // does not add to the result. Example: date 2011-12-05 09:23 with time 14:30
                // returns 2011-12-05 14:30:00.
                dateEditSel.DateTime = dateEditSel.DateTime.Date;
                TimeSpan ts = timeEditSel.Time.TimeOfDay;
                return dateEditSel.DateTime + ts;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dateEditSel = new DevExpress.XtraEditors.DateEdit();
            this.timeEditSel = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditSel.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditSel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditSel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEditSel
            // 
            this.dateEditSel.EditValue = new System.DateTime(2011, 12, 5, 9, 23, 0, 0);
            this.dateEditSel.Location = new System.Drawing.Point(18, 9);
            this.dateEditSel.Name = "dateEditSel";
            this.dateEditSel.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.Gold;
            this.dateEditSel.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.dateEditSel.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEditSel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dateEditSel.Properties.AutoHeight = false;
            this.dateEditSel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) { Caption = "按日期" }});
            this.dateEditSel.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditSel.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dateEditSel.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditSel.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dateEditSel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dateEditSel.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateEditSel.Properties.Mask.ShowPlaceHolders = false;
            this.dateEditSel.Properties.Mask.PlaceHolder = '-';
            this.dateEditSel.Properties.Mask.IgnoreMaskBlank = false;
            this.dateEditSel.Properties.Mask.UseMaskAsDisplayFormat = false;
            this.dateEditSel.Size = new System.Drawing.Size(241, 23);
            this.dateEditSel.TabIndex = 4;
            this.dateEditSel.EditValueChanged += new System.EventHandler(this.dateEditSel_EditValueChanged);
            // 
            // timeEditSel
            // 
            this.timeEditSel.Location = new System.Drawing.Point(268, 9);
            this.timeEditSel.Name = "timeEditSel";
            this.timeEditSel.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.Goldenrod;
            this.timeEditSel.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.timeEditSel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.timeEditSel.Properties.AutoHeight = false;
            this.timeEditSel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) { Caption = "按时间" }});
            this.timeEditSel.Size = new System.Drawing.Size(142, 23);
            this.timeEditSel.TabIndex = 5;
            // 
            // BstDateTime
            // 
            this.Controls.Add(this.timeEditSel);
            this.Controls.Add(this.dateEditSel);
            this.Name = "BstDateTime";
            this.Size = new System.Drawing.Size(422, 37);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditSel.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditSel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditSel.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        internal static void QueryDecorator()
        {
        }

        internal static bool PostDecorator()
        {
            return true;
        }

        internal static BstDateTime CheckDecorator()
        {
            return null;
        }

        internal static object IncludeDecorator(int res_low)
        {
            return null;
        }

        internal static object RestartDecorator(object a)
        {
            return null;
        }

        internal static void EnableDecorator()
        {
        }
        internal static void ConnectDecorator()
        {
        }

        internal static void MoveDecorator()
        {
        }
    }
}
