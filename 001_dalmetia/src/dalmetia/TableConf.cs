using Newtonsoft.Json.Linq;
using DevExpress.XtraTreeList.Columns;
using System.Data;
using DevExpress.XtraGrid.Columns;

namespace dalmetia
{
	public class TableConf
	{
		public static bool Create(JArray def, DataTable second, DevExpress.XtraGrid.Views.Grid.GridView state)
		{
			return true;
		}
	}
}
