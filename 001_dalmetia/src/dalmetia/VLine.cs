/*
 * Paints one vertical line in ForeColor, one pixel wide, at Offset pixels from the control's left
 * edge. The line runs from Y0 down to Y1 pixels above the bottom. Each property setter invalidates
 * the control, and ResizeRedraw repaints on resize because the line's lower end depends on Height.
 */
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public class VLine : System.Windows.Forms.UserControl
    {
        #region fields

        //左边偏移量
        private int _offset = 0;

        //起始位置
        private int _y0 = 0;

        //终止位置偏移量
        private int _y1 = 0;

        private System.ComponentModel.IContainer components = null;

        #endregion

        public VLine()
        {
            InitializeComponent();
            this.ResizeRedraw = true;
        }

        #region 自定义属性
        /// <summary>
        /// 左边偏移量
        /// </summary>
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("左边偏移量")]
        public int Offset
        {
            get { return _offset; }
            set
            {
                // Values outside 0 to Width place the line outside the control, where painting
                // clips it away.
                _offset = (value);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 横线的起始位置，默认为0
        /// </summary>
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("横线的起始位置，默认为0")]
        public int Y0
        {
            get { return _y0; }
            set
            {
                _y0 = (value);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 横线的终止位置偏移量，默认为0
        /// </summary>
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("横线的终止位置偏移量，默认为0")]
        public int Y1
        {
            get { return _y1; }
            set
            {
                _y1 = (value);
                this.Invalidate();
            }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(this.ForeColor, 1))
            {
                // Example: with Height 100, Y0 10 and Y1 20, the line runs from (Offset, 10) to
                // (Offset, 80). If Y0 is greater than Height minus Y1, the same segment is drawn
                // with its ends swapped.
                e.Graphics.DrawLine(pen, _offset, _y0, _offset, this.Height - _y1);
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
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            //
            // VLine
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VLine";
            this.Size = new System.Drawing.Size(10, 100);
            this.ResumeLayout(false);
        }
    }
}
