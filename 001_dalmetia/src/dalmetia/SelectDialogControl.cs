/*
 * Builds one CheckEdit per JSON property and later reads back the names of the checked ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    /// <summary>
    /// 选项选择面板 (SelectDialog 内容区): JSON 的每个属性一个勾选框, 值为 true 时勾选
    /// </summary>
    public class SelectDialogControl : System.Windows.Forms.UserControl
    {
        public SelectDialogControl()
        {
            AutoSize = true;
        }

        public void LoadOptions(JObject options)
        {
            Controls.Clear();
            if (options == null) return;
            // Boxes stack 26 pixels apart from y = 4, so the third option sits at y = 56. Only a
            // Boolean true checks a box; a value of any other type leaves it unchecked.
            int y = 4;
            foreach (var p in options.Properties())
            {
                Controls.Add(new CheckEdit { Text = p.Name, Checked = p.Value.Type == JTokenType.Boolean && (bool)p.Value, Location = new System.Drawing.Point(8, y), AutoSize = true });
                y += 26;
            }
        }

        /// <summary>
        /// Returns the checked names in control order, which matches the order of the loaded
        /// properties.
        /// </summary>
        public List<string> GetSelected() => Controls.OfType<CheckEdit>().Where(c => c.Checked).Select(c => c.Text).ToList();
    }
}
