/*
 * Makes a set of StatusImageControls act like radio buttons. Clicking any member unchecks all
 * members, calls the supplied callback, then checks the clicked one. A static dictionary keeps
 * each control's current group handler, so regrouping a control replaces its old handler instead
 * of adding a second one.
 */
using System;

namespace dalmetia
{
    /// <summary>
    /// StatusImageControl按钮组
    /// </summary>
    public class StatusImageControlGroup
    {
        // 每个控件当前的组处理器, 再次分组时先移除旧的
        static readonly System.Collections.Generic.Dictionary<StatusImageControl, EventHandler> s_Handlers = new System.Collections.Generic.Dictionary<StatusImageControl, EventHandler>();

        /// <summary>
        /// StatusImageControl按钮组
        /// </summary>
        /// <param name="ctlList">StatusImageControl列表</param>
        public static void SetSameGroup(Action<object, EventArgs> param, params StatusImageControl[] ctlList)
        {
            System.Int32 index;
            Action<object, System.EventArgs> arguments;
            EventHandler iterator;
            for (index = 0; (ctlList.Length > index); index = (index + 1))
            {
                arguments = param;
                iterator = (sender, e) =>
                {
                    for (int i = 0; i < ctlList.Length; i++)
                    {
                        // All members are cleared before the callback and the sender is checked
                        // only after it, so the callback runs while every member is unchecked.
                        ctlList[i].Checked = (false);
                    }
                    arguments((sender as StatusImageControl), e);
                    (sender as StatusImageControl).Checked = (true);
                };
                if (s_Handlers.TryGetValue(ctlList[index], out var old))
                    ctlList[index].BtnClick -= old;
                s_Handlers[ctlList[index]] = iterator;
                ctlList[index].BtnClick += iterator;
            }
        }
    }
}
