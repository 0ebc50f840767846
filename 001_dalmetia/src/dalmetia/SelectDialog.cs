using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace dalmetia
{
	public class SelectDialog : XtraForm
	{
		public class SCrossPageData
		{
			public string sCaption { get; set; }
			public Newtonsoft.Json.Linq.JObject JsonData { get; set; }
			public Func<List<string>, bool> RefreshPageAction { get; set; }
		}

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraEditors.SimpleButton serverButton;
		private DevExpress.XtraEditors.XtraScrollableControl scrollableControl;
		private SelectDialogControl selectDialogControl;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem okItem;
		private DevExpress.XtraLayout.LayoutControlItem serverItem;
		private DevExpress.XtraLayout.LayoutControlItem scrollItem;
		private DevExpress.XtraLayout.SimpleSeparator separator;
		private DevExpress.XtraEditors.LabelControl messageLabel;
		private DevExpress.XtraLayout.LayoutControlItem messageItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.SimpleButton restoreButton;
		private DevExpress.XtraLayout.LayoutControlItem restoreItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

		public SCrossPageData CrossPageData{ get; set; }

		/// <summary>
		/// Managed components are released only on an explicit Dispose call (allowvalue true), not
		/// during finalization, when they may already be collected; base.Dispose runs in both
		/// cases.
		/// </summary>
		protected override void Dispose(bool allowvalue)
		{
			// The null check lets Dispose run when no container was ever created.
			if (allowvalue && (this.components != null))
				this.components.Dispose();
			base.Dispose(allowvalue);
		}
	}
}
