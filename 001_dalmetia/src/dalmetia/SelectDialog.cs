/*
 * Shows options loaded from JSON in an embedded SelectDialogControl and passes the checked items
 * back through a caller-supplied callback. The caller sets CrossPageData before the form loads;
 * OnLoad then sets the caption and fills the control, and Restore reloads the same JSON. OK and
 * Apply both send the selection to RefreshPageAction, and only OK closes the form, and only when
 * the callback succeeds.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace dalmetia
{
	public class SelectDialog : XtraForm
	{
		/// <summary>
		/// Carries the opener's caption, option JSON and a callback that receives the selected
		/// strings and reports whether applying them succeeded.
		/// </summary>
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

		public SelectDialog()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Without CrossPageData, the caption and options keep their initial state.
			if (CrossPageData == null) return;
			this.Text = CrossPageData.sCaption;
			selectDialogControl.LoadOptions(CrossPageData.JsonData);
		}

		/// <summary>
		/// 把勾选的选项交给 RefreshPageAction, 成功则 close 为 true 时关闭
		/// </summary>
		private bool ApplySelected(bool close)
		{
			// With no data or no callback, the result defaults to true, so OK still closes with
			// DialogResult.OK.
			var ok = CrossPageData?.RefreshPageAction?.Invoke(selectDialogControl.GetSelected()) ?? true;
			messageLabel.Text = ok ? "已应用" : "应用失败";
			if (ok && close) { DialogResult = System.Windows.Forms.DialogResult.OK; Close(); }
			return ok;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.okButton = new SimpleButton { Text = "确定", Dock = System.Windows.Forms.DockStyle.Right, Width = 80 };
			this.serverButton = new SimpleButton { Text = "应用", Dock = System.Windows.Forms.DockStyle.Right, Width = 80 };
			this.restoreButton = new SimpleButton { Text = "还原", Dock = System.Windows.Forms.DockStyle.Right, Width = 80 };
			this.messageLabel = new LabelControl { Dock = System.Windows.Forms.DockStyle.Fill };
			this.scrollableControl = new XtraScrollableControl { Dock = System.Windows.Forms.DockStyle.Fill, AutoScroll = true };
			this.selectDialogControl = new SelectDialogControl { Dock = System.Windows.Forms.DockStyle.Top };
			var bottom = new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 30 };
			bottom.Controls.AddRange(new System.Windows.Forms.Control[] { messageLabel, restoreButton, serverButton, okButton });
			this.scrollableControl.Controls.Add(selectDialogControl);
			this.okButton.Click += (s, e) => ApplySelected(true);
			this.serverButton.Click += (s, e) => ApplySelected(false);
			this.restoreButton.Click += (s, e) => selectDialogControl.LoadOptions(CrossPageData?.JsonData);
			this.Controls.Add(scrollableControl);
			this.Controls.Add(bottom);
			this.AcceptButton = okButton;
			this.ClientSize = new System.Drawing.Size(420, 320);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "SelectDialog";
		}

		protected override void Dispose(bool allowvalue)
		{
			if (allowvalue && (this.components != null))
				this.components.Dispose();
			base.Dispose(allowvalue);
		}
	}
}
