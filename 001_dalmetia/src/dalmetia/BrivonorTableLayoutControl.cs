/*
 * Builds a two-column form layout on a ScrollTableLayoutPanel, adding one row per call. The left
 * column sizes itself to the captions and the right column takes the remaining width. Every public
 * Add method goes through AddRow. That method either puts a caption and a control side by side or
 * lets a single control span both columns. ClearControls empties the panel so it can be refilled.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace dalmetia
{
    public partial class BrivonorTableLayoutControl : XtraUserControl
    {
        private bool _Identifier;
        private IContainer _Utils;
        private ScrollTableLayoutPanel resolver;

        public BrivonorTableLayoutControl()
        {
            InitializeComponent();
            // Column 0 is auto-sized for captions; column 1 takes 100% of the remaining width.
            resolver.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            resolver.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        }

        public ScrollTableLayoutPanel xTableLayoutPanel { get { return resolver; } }

        /// <summary>
        /// 是否为调试模式
        /// </summary>
        public bool IsDebug
        {
            get { return _Identifier; }
            // 调试模式显示单元格边框
            set { _Identifier = value; resolver.CellBorderStyle = value ? TableLayoutPanelCellBorderStyle.Single : TableLayoutPanelCellBorderStyle.None; }
        }

        #region native

        /// <summary>
        /// Event handler that releases _Utils through DestroyMap.
        /// </summary>
        private void SearchMap(object info, EventArgs caller)
        {
            this.DestroyMap();
        }
        #endregion

        #region native

        // 新加一行: 标题在左列, 控件在右列; 无标题时控件跨两列
        private void AddRow(Control caption, Control content)
        {
            // The post-increment returns the old count as the new row index: on an empty panel the
            // row is 0 and RowCount becomes 1.
            int row = resolver.RowCount++;
            // Every row is auto-sized, so its height follows the tallest control in it.
            resolver.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            if (caption != null) resolver.Controls.Add(caption, 0, row);
            resolver.Controls.Add(content, caption == null ? 0 : 1, row);
            if (caption == null) resolver.SetColumnSpan(content, 2);
        }

        public void AddContent(string param, Control pol)
        {
            pol.Dock = DockStyle.Fill;
            // The caption is anchored top-right so it sits against the content column, and its 6
            // px top margin moves it down beside the editor.
            AddRow(new Label { Text = param, AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Right, Margin = new Padding(3, 6, 3, 3) }, pol);
        }

        public void AddHLine()
        {
            // A 1 px silver label spanning both columns serves as a horizontal divider.
            AddRow(null, new Label { Height = 1, BackColor = System.Drawing.Color.Silver, Dock = DockStyle.Fill });
        }

        public void AddSpanControl(Control def)
        {
            def.Dock = DockStyle.Fill;
            AddRow(null, def);
        }

        public void AddCategory(string v, int visitoroffset = 0)
        {
            // visitoroffset is added to the left margin to indent the bold category heading.
            var lbl = new Label { Text = v, AutoSize = true, Margin = new Padding(3 + visitoroffset, 8, 3, 3) };
            lbl.Font = new System.Drawing.Font(lbl.Font, System.Drawing.FontStyle.Bold);
            AddRow(null, lbl);
        }

        public void ClearControls()
        {
            // Layout is suspended so clearing the controls and rows triggers a single relayout on
            // resume.
            resolver.SuspendLayout();
            resolver.Controls.Clear();
            resolver.RowStyles.Clear();
            // RowCount is reset so the next AddRow starts again at row 0.
            resolver.RowCount = 0;
            resolver.ResumeLayout();
        }
        #endregion

        #region native

        private Boolean PublishMap()
        {
            // Always returns true.
            return true;
        }

        #endregion

        #region native

        protected override void Dispose(Boolean removedef)
        {
            if (removedef)
                this.DestroyMap();
            base.Dispose(removedef);
        }

        private void DestroyMap()
        {
            // _Utils is set to null after disposal, so later calls from Dispose or SearchMap find
            // nothing left to dispose.
            _Utils?.Dispose();
            _Utils = null;
        }
        #endregion
    }
}
