/*
 * Adds TreeList columns from a JSON column list, first turning off automatic column population so
 * that binding data adds none of its own. An optional callback adjusts each new column with its
 * index, and another runs once all columns are added.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Newtonsoft.Json.Linq;
using System;
using VELVERO.BstClientCS.Base;
using VELVERO.BstClientCS.Extensions;

namespace dalmetia
{
	public static class TreeListExtensions_CreateByJson
	{
		/// <summary>
		/// 按列配置 (ColumnMetaConf 属性) 建列; x2 对每列及其序号调用, tag 在建完后调用; 无列名时返回 false
		/// </summary>
		public static bool CreateByJson(this TreeList item, JArray ord,
		Action tag = null,
		Action<TreeListColumn, int> x2 = null)
		{
			item.OptionsBehavior.AutoPopulateColumns = false;
			for (int i = 0; i < ord.Count; i++)
			{
				JToken col = ord[i];
				// An entry without a field name stops the loop. Earlier columns stay added, and
				// neither callback runs for the remaining entries or at the end.
				if (string.IsNullOrEmpty((string)col[ColumnMetaConf.FieldName])) return false;
				// Unlike the grid version, the caption does not fall back to the field name, so it
				// may be null. Width defaults to 75, and the column is neither fixed nor editable
				// unless configured.
				var column = new TreeListColumn
				{
					FieldName = (string)col[ColumnMetaConf.FieldName],
					Caption = (string)(col[ColumnMetaConf.ShowCaption] ?? col[ColumnMetaConf.StdCaption]),
					Width = (int?)col[ColumnMetaConf.DefWidth] ?? 75,
				};
				column.OptionsColumn.FixedWidth = (bool?)col[ColumnMetaConf.IsFixedCol] ?? false;
				column.OptionsColumn.AllowEdit = (bool?)col[ColumnMetaConf.IsEditCol] ?? false;
				item.Columns.Add(column);
				column.Visible = (bool?)col[ColumnMetaConf.IsChecked] ?? true;
				x2?.Invoke(column, i);
			}
			tag?.Invoke();
			return true;
		}

		static bool CalculateModel(this object res, object b,
		Action temp = null,
		Action<TreeListColumn, int> first2 = null)
		{
			return true;
		}

		static void ResolveModel(object res)
		{
		}
	}
}
