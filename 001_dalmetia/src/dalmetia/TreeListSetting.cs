/*
 * Holds static TreeList setup helpers. One maps an ETableSubject value onto one of three run
 * methods. Another turns on check boxes and makes a check change cascade down to descendants and
 * up through ancestors.
 */
using System.Linq;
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
			if (cont == ETableSubject.OnlyRead) asset.RunAsReader();
			else if (cont == ETableSubject.ReadCanCopy) asset.RunAsPsiReader();
			else if (cont == ETableSubject.CanEdit) asset.RunAsEditor();
		}

		// 勾选节点时子节点随之勾选, 父节点按子节点显示勾选/半选
		public static void AutoFollowCheck(TreeList res)
		{
			res.OptionsView.ShowCheckBoxes = true;
			res.NodeCheckChanged += (sender, e) =>
			{
				// Down copies the changed node's state to every descendant, depth first.
				void Down(TreeListNode n) { foreach (var c in n.Nodes) { c.CheckState = n.CheckState; Down(c); } }
				Down(e.Node);
				// Ancestors are recomputed bottom-up, so each one sees its children's updated
				// states. For example, with two children where one is checked, the parent becomes
				// Indeterminate, and that state then makes the grandparent Indeterminate too.
				for (var p = e.Node.ParentNode; p != null; p = p.ParentNode)
					p.CheckState = p.Nodes.All(c => c.Checked) ? CheckState.Checked : p.Nodes.Any(c => c.CheckState != CheckState.Unchecked) ? CheckState.Indeterminate : CheckState.Unchecked;
			};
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

		public enum ETableSubject
		{
			OnlyRead, ReadCanCopy,
			CanEdit
		}
	}
}
