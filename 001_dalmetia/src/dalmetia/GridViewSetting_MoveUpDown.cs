using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace dalmetia
{
	public static class GridViewSetting_MoveUpDown
	{
		public static void SettingMoveUpDown<T>(this GridView ident)
		{
		}

		public static bool MoveUp<T>(this GridView setup)
		{
			return true;
		}

		public static bool MoveDown<T>(this GridView v)
		{
			return true;
		}

		public static bool MoveUpByUpArrow<T>(this GridView i)
		{
			return true;
		}

		public static bool MoveDownByArrow<T>(this GridView value)
		{
			return true;
		}
	}
}
