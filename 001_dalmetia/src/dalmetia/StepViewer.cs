/*
 * Draws a horizontal step-progress bar with one dot per StepEntity, sorted by StepOrder and joined
 * by lines. Each step's name and description are centered below its dot. CurrentStep is a
 * zero-based index into that sorted order: dots before it, and the lines leaving them, use the
 * done color; the dot at it uses the executing color; the rest use the default color. NextStep and
 * PreStep keep the index between 0 and Count. Setting the source or the index invalidates the
 * control, so OnPaint redraws from the current state.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Linq;

namespace dalmetia
{
    public class StepEntity
    {
        public int StepOrder { get; set; }
        public string StepName { get; set; }
        public string StepDesc { get; set; }
        /// <summary>
        /// 步骤构造函数
        /// </summary>
        /// <param name="order"></param>
        /// <param name="name"></param>
        /// <param name="desc"></param>
        public StepEntity(int order, string name, string desc)
        {
            StepOrder = order;
            StepName = name;
            StepDesc = desc;
        }
    }

    /// <summary>
    /// 步骤进度控件
    /// </summary>
    public class StepViewer : XtraUserControl
    {

        #region fields
        //步骤列表
        private List<StepEntity> _listSource = new List<StepEntity>();

        //当前执行步骤
        private int _currentStep     = 0;

        //默认步骤的点的颜色
        private Color _defaultStepColor = System.Drawing.ColorTranslator.FromHtml("#908f8f");

        //已经完成步骤的点的颜色
        private Color _doneStepColor = System.Drawing.ColorTranslator.FromHtml("#5fb771");

        //正在执行步骤的点的颜色
        private Color _executingStepColor = System.Drawing.ColorTranslator.FromHtml("#f7c488");

        //所有标题的颜色
        private Color _titleColor = System.Drawing.ColorTranslator.FromHtml("#908f8f");

        private IContainer components = null;

        #endregion

        public StepViewer()
        {
            InitializeComponent();
            // Double buffering avoids flicker on repaint. ResizeRedraw repaints on every resize
            // because dot spacing depends on Width.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        #region properties

        //步骤数据源
        public List<StepEntity> ListDataSource
        {
            get { return _listSource; }
            set
            {
                // Stores the list reference itself, so in-place edits to the list appear only
                // after the next repaint.
                _listSource = value;
                this.Invalidate();
            }
        }

        //当前步骤
        public int CurrentStep
        {
            get { return _currentStep; }
            set
            {
                // No range check here. A negative value paints every dot in the default color, and
                // a value at or past Count paints all of them as done.
                _currentStep = value;
                this.Invalidate();
            }
        }

        #endregion

        #region 公有方法
        //下一步骤
        public int NextStep()
        {
            int count = _listSource == null ? 0 : _listSource.Count;
            // Allows stepping up to Count, one past the last step, where every dot paints as done
            // and none as executing.
            if (_currentStep < count)
            {
                _currentStep++;
            }
            this.Invalidate();
            return _currentStep;
        }

        //上一步骤
        public int PreStep()
        {
            // Stops at 0, so calling this on the first step returns 0 unchanged.
            if (_currentStep > 0)
            {
                _currentStep--;
            }
            this.Invalidate();
            return _currentStep;
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_listSource == null || _listSource.Count == 0)
            {
                return;
            }

            // Sorting a copy leaves ListDataSource's own order untouched. The index i below refers
            // to this sorted order, and CurrentStep is compared against it.
            List<StepEntity> steps = _listSource.OrderBy(s => s.StepOrder).ToList();
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            const int dotSize = 16;
            const int margin = 20;
            int count = steps.Count;
            float top = 10;
            float left = margin;
            // Example: Width 500 with 5 steps gives (500-16-40)/4 = 111. Dots then sit at x = 20,
            // 131, 242, 353 and 464, and the last dot ends at 480, leaving a 20-pixel margin. A
            // single step gets spacing 0 and sits at the left margin.
            float spacing = count > 1 ? (float)(this.Width - dotSize - margin * 2) / (count - 1) : 0;

            //连接线
            using (Pen linePen = new Pen(_defaultStepColor, 2))
            using (Pen doneLinePen = new Pen(_doneStepColor, 2))
            {
                for (int i = 0; i < count - 1; i++)
                {
                    // Line i runs from the right edge of dot i to the left edge of dot i+1, at the
                    // dots' vertical center.
                    float x0 = left + i * spacing + dotSize;
                    float x1 = left + (i + 1) * spacing;
                    float y = top + dotSize / 2f;
                    g.DrawLine(i < _currentStep ? doneLinePen : linePen, x0, y, x1, y);
                }
            }

            //步骤的点与标题
            using (Brush titleBrush = new SolidBrush(_titleColor))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
            {
                for (int i = 0; i < count; i++)
                {
                    Color dotColor = _defaultStepColor;
                    if (i < _currentStep)
                    {
                        dotColor = _doneStepColor;
                    }
                    else if (i == _currentStep)
                    {
                        dotColor = _executingStepColor;
                    }

                    float x = left + i * spacing;
                    using (Brush dotBrush = new SolidBrush(dotColor))
                    {
                        g.FillEllipse(dotBrush, x, top, dotSize, dotSize);
                    }

                    // With center alignment, the x of the drawing point is the text's horizontal
                    // center, here the center of the dot.
                    float centerX = x + dotSize / 2f;
                    float textTop = top + dotSize + 4;
                    if (!string.IsNullOrEmpty(steps[i].StepName))
                    {
                        g.DrawString(steps[i].StepName, this.Font, titleBrush, centerX, textTop, format);
                        // The description drops one font height plus 2 pixels below the name. When
                        // the name is empty, the description takes the name's place.
                        textTop += this.Font.Height + 2;
                    }
                    if (!string.IsNullOrEmpty(steps[i].StepDesc))
                    {
                        g.DrawString(steps[i].StepDesc, this.Font, titleBrush, centerX, textTop, format);
                    }
                }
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
            // StepViewer
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StepViewer";
            this.Size = new System.Drawing.Size(500, 70);
            this.ResumeLayout(false);
        }
    }
}
