using System.Windows.Forms;

namespace dalmetia
{
	public class TableLayoutPanelSetting
	{
		/// <summary>
		/// The defaults for cont_Position and fieldstop are compiled into each call site, so
		/// callers must be rebuilt before a changed default reaches them.
		/// </summary>
		public static void Setting(TableLayoutPanel reference, int cont_Position = 2, bool fieldstop = false)
		{
		}
	}
}
