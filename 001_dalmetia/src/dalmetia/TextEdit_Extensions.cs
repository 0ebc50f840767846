/*
 * Adds event bindings to DevExpress text editors. One runs a callback with the current text when
 * Enter is pressed. Another fills the box from a dropped file and passes the result through
 * validate and action. The last turns the input method editor off whenever the box gains focus.
 * Each Bind method only subscribes handlers, so calling one twice attaches two and the callback
 * then runs twice per event.
 */
using System;
using System.Windows.Forms;

namespace dalmetia
{
    public static class TextEdit_Extensions
    {
        /// <summary>
        /// 绑定回车动作
        /// </summary>
        /// <param name="value"></param>
        /// <param name="act">回车后要执行的动作，参数与此函数的第一个值一致</param>
        public static void BindEvent_EnterDoSomething(this DevExpress.XtraEditors.TextEdit value, Action<string> act)
        {
            value.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                // Neither Handled nor SuppressKeyPress is set, so the Enter key still reaches the
                // editor after act has run.
                if (e.KeyCode == Keys.Enter)
                {
                    act(value.Text);
                }
            };
        }
        /// <summary>
        /// 绑定拖文件事件
        /// </summary>
        /// <param name="value"></param>
        /// <param name="validate">参数：drag到的文件路径，返回：是否验证通过</param>
        /// <param name="action">参数：drag到的文件路径</param>
        public static void BindEvent_DragFile(this DevExpress.XtraEditors.TextEdit value, Func<string, bool> validate, Action<string> action)
        {
            value.DragEnter += delegate (object sender, DragEventArgs e)
            {
                bool isFileDrop = e.Data.GetDataPresent(DataFormats.FileDrop);
                if (isFileDrop)
                {
                    e.Effect = DragDropEffects.Copy;
                }
            };
            value.DragDrop += delegate (object sender, DragEventArgs e)
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                // Only the first dropped path is used and the rest are ignored. The path is
                // written to Text and then read back through EditValue, so validate and action see
                // the editor's value, not the raw string.
                value.Text = files[0];
                bool hasValue = value.EditValue != null;
                if (hasValue)
                {
                    bool isValid = validate(value.EditValue.ToString());
                    if (isValid)
                    {
                        action(value.EditValue.ToString());
                    }
                }
            };
        }
        static TextEdit_Extensions()
        {
            dalmetia.Visitors.StateCustomerVisitor.RateTag();
        }
        /// <summary>
        /// 绑定切换到英文按键输入事件。
        /// </summary>
        /// <param name="value"></param>
        public static void BindEvent_SwitchToEnglishInput(this DevExpress.XtraEditors.TextEdit value)
        {
            // 获得焦点时关闭输入法
            value.Enter += (sender, e) => value.ImeMode = ImeMode.Off;
        }
    }
}
