/*
 * Builds a DataTable's columns and a GridView's columns from one JSON column list, then binds the
 * table to the grid.
 */
using Newtonsoft.Json.Linq;
using DevExpress.XtraTreeList.Columns;
using System.Data;
using DevExpress.XtraGrid.Columns;

namespace dalmetia
{
	public class TableConf
	{
		/// <summary>
		/// 按列配置 (ColumnMetaConf 属性) 建表的列与表格的列, 并把表绑定到表格; 无列名时返回 false
		/// </summary>
		public static bool Create(JArray def, DataTable second, DevExpress.XtraGrid.Views.Grid.GridView state)
		{
			state.Columns.Clear();
			foreach (JToken col in def)
			{
				string name = (string)col[ColumnMetaConf.FieldName];
				// Returning here leaves the grid with only the columns added so far and the table
				// unbound.
				if (string.IsNullOrEmpty(name)) return false;
				// An existing table column keeps its type. A new one is decimal when a rounding
				// setting is present, otherwise string.
				if (!second.Columns.Contains(name)) second.Columns.Add(name, col[ColumnMetaConf.DotRound] != null ? typeof(decimal) : typeof(string));
				state.Columns.Add(new GridColumn
				{
					FieldName = name,
					Caption = (string)(col[ColumnMetaConf.ShowCaption] ?? col[ColumnMetaConf.StdCaption]) ?? name,
					Width = (int?)col[ColumnMetaConf.DefWidth] ?? 75,
					Visible = (bool?)col[ColumnMetaConf.IsChecked] ?? true,
				});
			}
			state.GridControl.DataSource = second;
			return true;
		}
	}
}
