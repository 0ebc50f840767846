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
			return true;
		}
	}
}
