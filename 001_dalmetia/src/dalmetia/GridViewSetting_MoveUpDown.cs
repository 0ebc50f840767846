/*
 * Lets users reorder rows of a grid bound to a List<T>, through Ctrl+Up/Down or the public move
 * methods. Every path ends in the private Move, which swaps the focused item with its neighbour in
 * the list and refocuses it.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace dalmetia
{
	public static class GridViewSetting_MoveUpDown
	{
		/// <summary>
		/// Ctrl+上/下 移动焦点行
		/// </summary>
		public static void SettingMoveUpDown<T>(this GridView ident)
		{
			ident.KeyDown += (s, e) =>
			{
				// Handled is true only when a swap happened, so at the first or last row the key
				// reaches the grid as usual.
				if (e.Control && e.KeyCode == Keys.Up) e.Handled = ident.MoveUpByUpArrow<T>();
				else if (e.Control && e.KeyCode == Keys.Down) e.Handled = ident.MoveDownByArrow<T>();
			};
		}

		public static bool MoveUp<T>(this GridView setup)
		{
			return Move<T>(setup, -1);
		}

		public static bool MoveDown<T>(this GridView v)
		{
			return Move<T>(v, 1);
		}

		public static bool MoveUpByUpArrow<T>(this GridView i)
		{
			return i.MoveUp<T>();
		}

		public static bool MoveDownByArrow<T>(this GridView value)
		{
			return value.MoveDown<T>();
		}

		// 焦点行与相邻行在数据源 List<T> 中互换, 焦点随行移动; 到头/尾返回 false
		static bool Move<T>(GridView view, int step)
		{
			int row = view.FocusedRowHandle, to = row + step;
			if (!(view.GridControl.DataSource is System.Collections.Generic.List<T> list) || row < 0 || to < 0 || to >= view.RowCount) return false;
			// Positions come from IndexOf rather than row handles, so the view's sort order does
			// not matter. With duplicate items, the first equal match is swapped.
			int a = list.IndexOf((T)view.GetRow(row)), b = list.IndexOf((T)view.GetRow(to));
			T item = list[a];
			list[a] = list[b];
			list[b] = item;
			view.RefreshData();
			view.FocusedRowHandle = to;
			return true;
		}
	}
}
