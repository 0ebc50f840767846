/*
 * Adds an unbound boolean check column captioned 选择 at the leftmost position and resizes each node
 * check box as it is drawn. The check editor is also added to the tree's RepositoryItems, and
 * every call adds another column and another draw handler.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Drawing;

namespace dalmetia
{
    public static class TreeListExtensions_CheckboxSelectorColumn
    {

        /// 为TreeList添加CheckBox列
        public static void SetXPCheckboxSelectorColumn(this TreeList first)
        {
            RepositoryItemCheckEdit m_Stub = new RepositoryItemCheckEdit { Name = "Check" };
            first.Columns.Add(new TreeListColumn
            {
                Caption = "选择",
                FieldName = "The_Select",
                VisibleIndex = 0,
                Visible = true,
                UnboundType = DevExpress.Data.UnboundColumnType.Boolean,
                ColumnEdit = m_Stub,
                OptionsColumn = { FixedWidth = true, ReadOnly = false },
                OptionsFilter = { AllowFilter = false },
                Width = 80,
            });
            first.RepositoryItems.Add(m_Stub);
            LabelControl Labelin = new LabelControl();
            Labelin.Font = new Font("Tahoma", 11);
            first.CustomDrawNodeCheckBox += (M_dc_object, DocudataPoolEx) =>
            {
                // One Tahoma 11 label is reused across draws: its text is set to the check state's
                // name, and the box width becomes the label width plus 8, placed at the event's
                // own top-left corner.
                Labelin.Text = DocudataPoolEx.CheckState.ToString();
                DocudataPoolEx.ObjectInfo.DisplayText = " ";
                Labelin.CalcBestSize();
                DocudataPoolEx.ObjectInfo.Bounds = new Rectangle()
                {
                    Width = Labelin.Size.Width + 8,//字符长度
                    Height = Labelin.Height,
                    X = DocudataPoolEx.Bounds.Location.X,
                    Y = DocudataPoolEx.Bounds.Location.Y
                };
            };
        }
    }
}
