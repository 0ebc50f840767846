/*
 * Declares SetSmartInput as an extension method callable on any RepositoryItemTextEdit.
 */
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace dalmetia
{
	public static class RepositoryItemTextEdit_Extensions
	{
		public static void SetSmartInput(this RepositoryItemTextEdit setup)
		{
		}
	}
}
