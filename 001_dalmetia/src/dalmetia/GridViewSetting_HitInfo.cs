/*
 * Decides whether a grid event happened over a data row, using the mouse event's location or, for
 * other events, the cursor position converted to grid coordinates.
 */
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace dalmetia
{
	public static class GridViewSetting_HitInfo
	{
		public static bool IsHitInRowEx(this GridView v, EventArgs ivk)
		{
			// 非鼠标事件取当前鼠标位置
			var pt = ivk is System.Windows.Forms.MouseEventArgs me ? me.Location : v.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition);
			return v.CalcHitInfo(pt).InRow;
		}
	}
}
