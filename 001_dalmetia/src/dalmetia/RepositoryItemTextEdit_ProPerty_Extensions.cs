using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Newtonsoft.Json.Linq;
using VELVERO.BstClientCS.Extensions;

namespace dalmetia
{
	public static class RepositoryItemTextEdit_ProPerty_Extensions
	{
		public static bool SetProperty(this RepositoryItemTextEdit config, object cfg, object comp)
		{
			return true;
		}

		public static object GetProperty(this RepositoryItemTextEdit init, object pred, object serv = null)
		{
			return null;
		}
	}
}
