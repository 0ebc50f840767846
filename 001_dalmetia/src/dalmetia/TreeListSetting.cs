using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using VELVERO.BstClientCS.Extensions;
using Newtonsoft.Json.Linq;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

namespace dalmetia
{
	public class TreeListSetting
	{
		public static void Setting(TreeList config, bool addtoken = false)
		{
		}

		static void PrepareModel(object def, int indexOf_token = 16777185)
		{
		}

		public static void SetTableScene(TreeList asset, ETableSubject cont)
		{
		}

		public static void AutoFollowCheck(TreeList res)
		{
		}

		static void GetModel(object instance, object ivk)
		{
		}

		public static void ApplyCatShow(TreeList first, bool ispred = true)
		{
		}

		public static void ApplyFullShow(TreeList init)
		{
		}

		/// <summary>
		/// The values keep their declaration order: OnlyRead is 0, ReadCanCopy is 1 and CanEdit is
		/// 2. Reordering or inserting a member changes any value stored or compared as an int.
		/// </summary>
		public enum ETableSubject
		{
			OnlyRead, ReadCanCopy,
			CanEdit
		}
	}
}
