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
		public static bool CreateByJson(this TreeList item, JArray ord,
		Action tag = null,
		Action<TreeListColumn, int> x2 = null)
		{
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
