/*
 * Container user control that, when IsShowBorder is on, paints a border and optional fill on top
 * of the base painting. Corners are rounded when IsRadius is set and RadiusSize is positive. All
 * appearance state sits in private fields that OnPaint reads. The setters for radius, border
 * colour and border width invalidate, while IsRadius, IsShowBorder and FillColor only store their
 * value and take effect on the next repaint. WndProc forces an immediate repaint for two window
 * message ids before default handling. The Designer attribute lets child controls be placed on it
 * in the forms designer.
 */
using dalmetia.Managers;
using dalmetia.Visitors;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// ParentControlDesigner makes the designer treat this control as a parent that accepts dropped
    /// child controls.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class BstControlBase : UserControl, IContainerControl
    {
        private bool Radius;
        private int radius;
        private bool Border;
        private Color borderColor;
        private int borderWidth;
        private Color fillColor;
        private IContainer components;
        private static BstControlBase instance;

        public BstControlBase()
        {
            InitializeComponent();
        }

        //----------------------------------------------
        //覆盖基类方法
        //----------------------------------------------
        /// <summary>
        /// 重绘事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With no border nothing extra is drawn, and FillColor is ignored too, because fill
            // only happens inside this branch.
            if (!Border) return;
            // Shrinking by one pixel keeps the right and bottom pen edges inside the client area:
            // a 100x50 control gives the rectangle (0,0,99,49).
            var rect = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // path stays null for square corners, which using accepts, and the null then selects
            // the FillRectangle and DrawRectangle branches.
            using (var path = Radius && radius > 0 ? GetOutlineBounds(rect, radius) : null)
            {
                // Fill is skipped when it would match the background, be transparent or be unset,
                // so the default Color.Empty draws only the outline.
                if (fillColor != BackColor && fillColor != Color.Transparent && !fillColor.IsEmpty)
                    using (var brush = new SolidBrush(fillColor))
                        if (path != null) e.Graphics.FillPath(brush, path); else e.Graphics.FillRectangle(brush, rect);
                // Width is clamped to at least 1, so a BorderWidth of 0 or below still draws a
                // one-pixel border.
                using (var pen = new Pen(borderColor, System.Math.Max(borderWidth, 1)))
                    if (path != null) e.Graphics.DrawPath(pen, path); else e.Graphics.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// 获取设置一个值，改值指示控件是否显示圆角
        /// </summary>
        [Description("是否圆角"), Category("自定义")]
        public virtual bool IsRadius
        {
            get { return Radius; }
            // Only stores the flag without invalidating, so the change appears on the next
            // repaint.
            set { Radius = value; }
        }
        

        /// <summary>
        ///  获取设置控件圆角的角度。大于0的值
        /// </summary>
        [Description("圆角角度"), Category("自定义")]
        public virtual int RadiusSize
        {
            get { return radius; }
            set
            {
                radius = value;
                // Invalidate(true) also invalidates child controls, so they repaint over the new
                // corner shape.
                Invalidate(true);
            }
        }

        /// <summary>
        /// 获取设置控件四周是否带有边框
        /// </summary>
        [Description("是否显示边框"), Category("自定义")]
        public virtual bool IsShowBorder
        {
            get { return Border; }
            // Like IsRadius, this does not request a repaint itself.
            set { Border = value; }
        }

        /// <summary>
        /// 获取设置控件使用边框时，边框的颜色
        /// </summary>
        [Description("边框颜色"), Category("自定义")]
        public virtual Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取设置控件显示边框时，边框的像素大小
        /// </summary>
        [Description("边框宽度"), Category("自定义")]
        public virtual int BorderWidth
        {
            get { return borderWidth; }
            set
            {
                borderWidth = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取设置控件显示边框时，边框内部的填充颜色，将此属性设置为背景色则不进行填充活为Color.empty
        /// </summary>
        [Description("当使用边框时填充颜色，当值为背景色或透明色或空值则不填充")]
        [Category("自定义")]
        public virtual Color FillColor
        {
            get { return fillColor; }
            set
            {
                // Not followed by Invalidate; the new colour is used on the next paint.
                fillColor = value;
            }
        }

        /// <summary>
        /// Invalidate queues the repaint and Update paints it synchronously, so the border is
        /// redrawn before the message continues.
        /// </summary>
        private void RedrawControl()
        {
            Invalidate();
            Update();
        }

        /// <summary>
        /// curveSize is the side of each arc's bounding square, so the visible corner radius is
        /// half of it. For (0,0,99,49) with 20, the arcs sit at (0,0), (79,0), (79,29) and (0,29).
        /// They sweep 180, 270, 0 and 90 degrees clockwise around the corners; AddArc joins
        /// consecutive arcs with straight edges, and CloseFigure adds the left edge.
        /// </summary>
        private GraphicsPath GetOutlineBounds(Rectangle ctlBounds, int curveSize)
        {
            GraphicsPath grPath = new GraphicsPath();
            grPath.AddArc(ctlBounds.X, ctlBounds.Y, curveSize, curveSize, 180, 90);
            grPath.AddArc(ctlBounds.X + ctlBounds.Width - curveSize, ctlBounds.Y, curveSize, curveSize, 270, 90);
            grPath.AddArc(ctlBounds.X + ctlBounds.Width - curveSize, ctlBounds.Y + ctlBounds.Height - curveSize, curveSize, curveSize, 0, 90);
            grPath.AddArc(ctlBounds.X, ctlBounds.Y + ctlBounds.Height - curveSize, curveSize, curveSize, 90, 90);
            grPath.CloseFigure();
            return grPath;
        }

        protected override void WndProc(ref Message key)
        {
            // For message ids 0x7 and 0x8 the control is redrawn at once, and base.WndProc still
            // handles the message afterwards.
            if (key.Msg == 0x7)
            {
                RedrawControl();
            }

            if (key.Msg == 0x8)
            {
                RedrawControl();
            }

            base.WndProc(ref key);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Null-conditional call because components is only set if designer code creates
                // it.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Runs once before first use of the type, calling these four methods in this order.
        /// </summary>
        static BstControlBase()
        {
            StateCustomerVisitor.RateTag();
            StateCustomerVisitor.StartTag();
            RemoveDecorator();
            ReaderModelManager.CompareVal();
        }

        internal static bool StopDecorator()
        {
            return true;
        }

        internal static BstControlBase CountDecorator()
        {
            return null;
        }

        internal static void RemoveDecorator()
        {
        }
        internal static void CloneDecorator()
        {
        }

        internal static object DeleteDecorator(int res_low)
        {
            return null;
        }
    }
}
