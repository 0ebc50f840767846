/*
 * Attaches handlers to WinForms form events so callers can register Enter-key, activation and
 * first-shown actions. It can also show a live client-size label and set or save the form size
 * through bconf. Apart from setting KeyPreview, each method only subscribes, and the work happens
 * when the form raises the event. The Load-based methods must be called before Load fires.
 */
using bstcs;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// Form_Extension 主にForm状態を対応付けるもの
    /// 独自フォーム継承の場合(NewFrm)メインフォームから使用する場合は初期化忘れないようにしましょう。
    /// </summary>
    public static class FormExtensions
    {
        /// <summary>
        /// Enterが押された時のアクション
        /// </summary>
        /// <param name="form"></param>
        /// <param name="action"></param>
        public static void SettingEnterAction(this Form form, Action action)
        {
            // KeyPreview lets the form see Enter before the focused control handles it.
            form.KeyPreview = true;
            form.KeyDown += (sender, e) =>
            {
                // KeyData must equal Enter exactly, so Shift+Enter or Ctrl+Enter does not run
                // the action.
                if (e.KeyData == Keys.Enter)
                {
                    action();
                }
            };
        }

        /// <summary>
        /// アクティブ時のアクションを指定します。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="action"></param>
        public static void ActivatedAction(this Form form, Action action)
        {
            // Runs on every activation, not only the first.
            form.Activated += (sender, e) =>
            {
                action();
            };
        }

        /// <summary>
        /// 最初のフォーカスを指定します。
        /// </summary>
        /// <param name="form"></param>
        /// <param name="action"></param>
        public static void FirstShownAction(this Form form, Action action)
        {
            form.Shown += (sender, e) =>
            {
                // BeginInvoke queues the action, so it runs after the Shown handler has returned.
                form.BeginInvoke(action);
            };
        }

        /// <summary>
        /// フォーム軸サイズ
        /// </summary>
        /// <param name="form"></param>
        /// <param name="length_reg"></param>
        /// <param name="end_control"></param>
        public static void SetFormSize(this Form form, int length_reg = 50, int end_control = 50)
        {
            form.Load += (sender, e) =>
            {
                form.AutoScaleMode = AutoScaleMode.Dpi;
                // Only the last assignment stays in effect, which leaves Font scaling.
                form.AutoScaleMode = AutoScaleMode.Font;

                //　画面左下にサイズを表示するカスタムコントロールを追加
                var CtlLblSize = new LabelControl();
                // The label sits at x 10, end_control pixels above the client bottom. With a
                // 600-high client and the default 50, it goes to y 550.
                CtlLblSize.Location = new System.Drawing.Point(10, form.ClientSize.Height - end_control);
                form.Controls.Add(CtlLblSize);

                //　カスタムコントロールに文字を表示
                CtlLblSize.Text = form.ClientSize.Width.ToString() + "," + form.ClientSize.Height.ToString();

                // This is subscribed inside Load, so the label tracks resizes only from Load
                // onward.
                form.ClientSizeChanged += (sender2, e2) =>
                {
                    CtlLblSize.Text = form.ClientSize.Width.ToString() + "," + form.ClientSize.Height.ToString();
                    CtlLblSize.Location = new System.Drawing.Point(10, form.ClientSize.Height - end_control);
                };
            };
        }

        /// <summary>
        /// Form推奨サイズをセットする。
        /// </summary>
        /// <param name="form"></param>

        public static void SetRecommendSize(this Form form, string cont, double comp = 0.8, double col2 = 0.88)
        {
            form.Load += (sender, e) =>
            {
                // 既定は作業領域の comp x col2
                Rectangle area = Screen.FromControl(form).WorkingArea;
                // The default is a fraction of the working area of the screen showing the form. A
                // 1920x1040 area with the defaults gives 1536x915, since the int cast truncates
                // 915.2. bconf.GetSettingSize runs after this default is set.
                form.Size = new Size((int)(area.Width * comp), (int)(area.Height * col2));
                //フォームの推奨サイズをユーザー設定から取得（config.ini）
                bconf.GetSettingSize(form, cont);
            };
        }

        /// <summary>
        /// 推奨サイズを保存する。
        /// </summary>
        /// <param name="form"></param>
        public static void SaveRecommendSize(this Form form, string cont)
        {
            // Saves on Closed, so the size recorded is the one the form had when it closed.
            form.Closed += (sender, e) =>
            {
                //フォームの推奨サイズをユーザー設定に保存（config.ini）
                bconf.SaveSettingSize(form, cont);
            };
        }

    }
}
