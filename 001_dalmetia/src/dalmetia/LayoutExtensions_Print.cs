/*
 * Writes the sizes of layout groups and items to the console as an indented tree, either for the
 * whole layout control or for the group that holds one item. Both methods define a recursive
 * lambda. It prints a group's shape tag and its width and height next to their maximums, then
 * prints each child, going into nested groups one level deeper.
 */
using System;
using DevExpress.XtraLayout;

namespace dalmetia
{
    public static class LayoutExtensions_Print
    {
        #region PrintInfos
        /// <summary>
        /// 打印旋转所有布局项尺寸信息
        /// </summary>
        /// <param name="layoutControl"></param>
        public static void PrintInfos(this LayoutControl layoutControl)
        {
            #region 打印尺寸信息
            // The delegate variable is set to null before the lambda is assigned, so the lambda
            // body can call itself through that variable.
            Action<LayoutControlGroup, int> calculate = null;
            calculate = (group, nLevel) =>
            {
                int nSpace = 3;
                if (group.Parent != null)
                {
                    // A root group gets 3 spaces and a nested group gets nLevel*3. So level 1 also
                    // gets 3 spaces, and level 2 gets 6.
                    nSpace = nLevel * 3;
                }
                string strSpace = "";
                for (int i = 0; i < nSpace; i++)
                {
                    strSpace += " ";
                }
                Console.Write("[");
                // For example, a group 200 wide and 100 high prints [Horizontal], and equal sides
                // print [Square].
                if (group.Width == group.Height)
                {
                    Console.Write("Square");
                }
                else if (group.Width > group.Height)
                {
                    Console.Write("Horizontal");
                }
                else if (group.Width < group.Height)
                {
                    Console.Write("Vertical");
                }
                Console.Write("]");
                Console.Write(strSpace + "Group-Width:" + group.Width + "[" + group.MaxSize.Width + "]");
                Console.WriteLine(" Group-Height:" + group.Height + "[" + group.MaxSize.Height + "]");

                foreach (var item in group.Items)
                {
                    if (item is LayoutControlGroup)
                    {
                        // Each nested group is printed at nLevel + 1.
                        calculate(item as LayoutControlGroup, nLevel + 1);
                    }
                    else
                    {
                        Console.Write("" + strSpace);

                        BaseLayoutItem temp = item;
                        // Each leaf item prints as Name-Width[MaxWidth] Height[MaxHeight]. For
                        // example, an item of 120 by 20 with a 300 by 20 maximum prints
                        // textItem-120[300] 20[20].
                        Console.WriteLine(temp.Name + "-" + item.Width + "[" + temp.MaxSize.Width + "]" + " " + item.Height + "[" + temp.MaxSize.Height + "]");
                    }
                }
            };

            //调用递归打印
            calculate(layoutControl.Root, 0);
            #endregion
        }
        #endregion

        #region PrintInfos
        /// <summary>
        /// 打印布局项尺寸信息
        /// </summary>
        /// <param name="layoutControl"></param>
        public static void PrintInfos(this LayoutItem layoutControl)
        {
            #region 打印尺寸信息
            Action<LayoutControlGroup, int> calculate = null;
            // This is the same printer as the layout-wide version, but it starts from this item's
            // parent group.
            calculate = (group, nLevel) =>
            {
                int nSpace = 3;
                if (group.Parent != null)
                {
                    // Printing starts at level 0, so a start group that has its own parent gets no
                    // indent while its children at level 1 get 3 spaces; only a root start group
                    // gets 3.
                    nSpace = nLevel * 3;
                }
                string strSpace = "";
                for (int i = 0; i < nSpace; i++)
                {
                    strSpace += " ";
                }
                Console.Write("[");
                if (group.Width == group.Height)
                {
                    Console.Write("Square");
                }
                else if (group.Width > group.Height)
                {
                    Console.Write("Horizontal");
                }
                else if (group.Width < group.Height)
                {
                    Console.Write("Vertical");
                }
                Console.Write("]");
                Console.Write(strSpace + "Group-Width:" + group.Width + "[" + group.MaxSize.Width + "]");
                Console.WriteLine(" Group-Height:" + group.Height + "[" + group.MaxSize.Height + "]");

                foreach (var item in group.Items)
                {
                    if (item is LayoutControlGroup)
                    {
                        calculate(item as LayoutControlGroup, nLevel + 1);
                    }
                    else
                    {
                        Console.Write("" + strSpace);

                        BaseLayoutItem temp = item;
                        Console.WriteLine(temp.Name + "-" + item.Width + "[" + temp.MaxSize.Width + "]" + " " + item.Height + "[" + temp.MaxSize.Height + "]");
                    }
                }
            };

            //调用递归打印
            if (layoutControl.Parent != null)
            {
                // An item with no parent prints nothing.
                calculate(layoutControl.Parent, 0);
            }
            #endregion
        }
        #endregion
    }
}
