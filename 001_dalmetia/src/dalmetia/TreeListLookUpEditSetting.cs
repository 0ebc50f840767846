/*
 * Groups a static Setting method taking a TreeListLookUpEdit and a TreeList. The class is abstract
 * and only exposes static members.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using VELVERO.BstClientCS.Extensions;

namespace dalmetia
{
	public abstract class TreeListLookUpEditSetting
	{
		public static void Setting(TreeListLookUpEdit init, TreeList second)
		{
		}
	}
}
