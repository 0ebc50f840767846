/*
 * Data access for the goods table in a SQLite database through SQLite_BaseBLL. The constructor
 * names the table and creates it, and the other methods insert, delete, count and page through its
 * rows. It also keeps a static store of per-area setups, hands configured cookies to a browser
 * request handler, and posts a table to a server as JSON.
 */
using DataCollect.Models;
using System;
using System.Data;
using DataCollect.Helper;
using alvonor;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using bstcef;

namespace app
{
	public class JdLinkBLL : SQLite_BaseBLL<JdLinkModel>
	{
		/// <summary>
		/// Uses the globally configured database.
		/// </summary>
		public JdLinkBLL() : this(DataCollect.CCL.GlobalInfo.DbInstance) { }

		/// <summary>db 为库文件；没有 t_goods 表时建表</summary>
		public JdLinkBLL(string db) : base(db)
		{
			TableName = "t_goods";
			// IF NOT EXISTS means repeated construction leaves an existing table and its rows
			// untouched.
			ExcuteNonQuery("CREATE TABLE IF NOT EXISTS t_goods (Number INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT, product_id TEXT, product_url TEXT, detail_url TEXT, price_market TEXT, price_sale TEXT, stock_count TEXT, shop_name TEXT, create_time TEXT DEFAULT CURRENT_TIMESTAMP, del_flag INTEGER DEFAULT 0)", null);
		}

		/// <summary>各区域的解析设置</summary>
		public static readonly Dictionary<string, JObject> Setups = new Dictionary<string, JObject>();

		public void JdLink_HandleSetup(JObject setup, string areaName, Action<JObject> done)
		{
			// The store is static and keyed by area, so a later setup for the same area replaces
			// the earlier one for every instance. A null area is stored under the empty key, and
			// done receives that same object at once.
			Setups[areaName ?? ""] = setup;
			done?.Invoke(setup);
		}

		/// <summary>把采集设置里的 cookie 交给浏览器的请求处理者</summary>
		public static void Cap_CefSpiderSetting(KeywordCapRequestHandler handler)
		{
			handler.SetCookies("https://*.jd.com", BrushHelper.ParseCookieString(JdLinkSpider.Conf.KeywordCap.CookieStr));
		}

		/// <summary>
		/// 上传：serverUrl 第1个空格前为 URL；行、备注和 uuid 以 JSON POST 过去，返回并记录服务器的回答（失败时记录原因，返回 null）
		/// </summary>
		public string TestOnline(InfoModel info, DataTable dt, string serverUrl, string uuid)
		{
			// Only the text before the first space is used, e.g. "a b" yields "a"; null becomes an
			// empty string.
			string url = (serverUrl ?? "").Trim().Split(' ')[0];
			// Newtonsoft serializes the DataTable as an array of row objects.
			string body = JsonConvert.SerializeObject(new { uuid, remark = info.profile_remark, rows = dt });
			using (var client = new WebClient { Encoding = Encoding.UTF8 })
			{
				client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
				try
				{
					string answer = client.UploadString(url, body);
					LogHelper.AddLog("上传完成：" + answer);
					return answer;
				}
				catch (Exception ex)
				{
					LogHelper.AddRedLog("上传失败：" + ex.Message);
					return null;
				}
			}
		}

		public bool Add(JdLinkModel model)
		{
			JdLinkBLL that = this;
			object[,] list;
			// Parameter names paired with values for the eight data columns; Number, create_time
			// and del_flag are not passed here.
			list = new object[8, 2]
			{
				{ "@title", model.title },
				{ "@product_id", model.product_id },
				{ "@product_url", model.product_url },
				{ "@detail_url", model.detail_url },
				{ "@price_market", model.price_market },
				{ "@price_sale", model.price_sale },
				{ "@stock_count", model.stock_count },
				{ "@shop_name", model.shop_name }
			};
			return that.Add(list);
		}

		public bool RemoveAll()
		{
			JdLinkBLL that = this;
			// Removes every row, including those with del_flag set.
			return that.ExcuteNonQuery("DELETE FROM t_goods", null);
		}

		public bool LoadProductIds()
		{
			JdLinkBLL that = this;
			// Only whether any row with del_flag 0 exists is reported; the selected rows
			// themselves are discarded.
			var dt = that.ExcuteQuery("SELECT product_id, create_time, price_market, price_sale, stock_count FROM t_goods WHERE del_flag = 0 ORDER BY Number ASC", null);
			if (0 < dt.Rows.Count)
				return true;
			else
				return false;
		}

		public int GetRecordCount()
		{
			JdLinkBLL that = this;
			// No condition is passed, so what gets counted is decided by the base class.
			return that.SelectCount(null, null);
		}

		public DataTable GetRecordDataTable(string strWhere, int nMaxRows, int nPageSize)
		{
			JdLinkBLL that = this;
			return that.Select(strWhere, nMaxRows, nPageSize, EDataQueryType.Normal);
		}
	}
}
