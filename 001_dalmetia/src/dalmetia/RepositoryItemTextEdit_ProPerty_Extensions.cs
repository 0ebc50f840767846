/*
 * Keeps extra key/value settings on a text-edit repository item in a JObject held by its Tag.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Newtonsoft.Json.Linq;
using VELVERO.BstClientCS.Extensions;

namespace dalmetia
{
	public static class RepositoryItemTextEdit_ProPerty_Extensions
	{
		// 附加属性记在 Tag 的 JObject 中
		public static bool SetProperty(this RepositoryItemTextEdit config, object cfg, object comp)
		{
			config.Tag = config.Tag.AsJObject().ResetProperty(cfg.ToString(), comp == null ? JValue.CreateNull() : JToken.FromObject(comp));
			return true;
		}

		/// <summary> serv: 属性不存在时的返回值 </summary>
		public static object GetProperty(this RepositoryItemTextEdit init, object pred, object serv = null)
		{
			JToken tok = init.Tag.AsJObject()[pred.ToString()];
			// A stored null is a JValue, so it returns null rather than serv. Other scalars come
			// back unwrapped, and objects or arrays come back as JTokens.
			return tok == null ? serv : tok is JValue v ? v.Value : tok;
		}
	}
}
