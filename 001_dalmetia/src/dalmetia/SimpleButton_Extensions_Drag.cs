/*
 * Lets a DevExpress button accept dropped files and hands their paths to caller-supplied validate
 * and action delegates. Both methods hook two events: DragEnter, which offers a copy effect only
 * for file-path data, and DragDrop, which reads the paths. BindEvent_DragFile handles the paths
 * one at a time, while BindEvent_DragFileList validates and delivers the whole set at once.
 * Neither method sets AllowDrop, so it must be true on the button for these events to fire, and
 * each call adds new handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace dalmetia
{
    public static class SimpleButton_Extensions_Drag
    {
        /// <summary>
        /// DevExpress.XtraEditors.Control的按钮，支持drag文件
        /// 因测试到的DragEdit能自动获得焦点，每次拖动完后光标会在当前处于选中状态，故没有把它作为DragEdit来扩展。
        /// </summary>
        /// <param name="value">DevExpress.XtraEditors.SimpleButton().button控件</param>
        /// <param name="validate">参数：drag到的文件路径，返回：是否验证通过</param>
        /// <param name="action">参数：drag到的文件路径</param>
        public static void BindEvent_DragFile(this DevExpress.XtraEditors.SimpleButton value, Func<string, bool> validate, Action<string> action)
        {
            value.DragEnter += (sender, e) =>
            {
                // If Effect is left at None, WinForms refuses the drop, so drags that carry no
                // file paths, such as plain text, never raise DragDrop.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            };

            value.DragDrop += (sender, e) =>
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                // Paths are handled in drop order, and the first path that fails validate ends the
                // loop. For example, with a, b and c where b fails, only a reaches action and c is
                // never checked.
                for (int i = 0; i < files.Length; i++)
                {
                    if (validate(files[i]))
                    {
                        action(files[i]);
                    }
                    else
                    {
                        break;
                    }
                }
            };
        }
        /// <summary>
        /// 绑定拖文件事件，返回拖到的文件路径List
        /// </summary>
        /// <param name="value">DevExpress.XtraEditors.SimpleButton().button</param>
        /// <param name="validate">参数：drag到的文件路径List，返回：是否验证通过</param>
        /// <param name="action">参数：drag到的文件路径List</param>
        public static void BindEvent_DragFileList(this DevExpress.XtraEditors.SimpleButton value, Func<List<string>, bool> validate, Action<List<string>> action)
        {
            value.DragEnter += (sender, e) =>
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            };

            value.DragDrop += (sender, e) =>
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                // validate and action each receive their own new List copied from the array. Any
                // change validate makes to its list is therefore not seen by action.
                if (validate(new List<string>(files)))
                {
                    action(new List<string>(files));
                }
            };
        }
    }
}
