/*
 * Sets a TableLayoutPanel's column count, two by default, and shows single-line cell borders only
 * when the debug flag is true.
 */
using System.Windows.Forms;

namespace dalmetia
{
	public class TableLayoutPanelSetting
	{
		public static void Setting(TableLayoutPanel reference, int cont_Position = 2, bool fieldstop = false)
		{
			// 列数; fieldstop 为调试模式, 显示单元格边框 (同 BrivonorTableLayoutControl)
			reference.ColumnCount = cont_Position;
			reference.CellBorderStyle = fieldstop ? TableLayoutPanelCellBorderStyle.Single : TableLayoutPanelCellBorderStyle.None;
		}
	}
}
