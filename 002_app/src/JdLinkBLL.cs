using DataCollect.Models;
using System;
using System.Data;
using alvonor;

namespace app
{
	public class JdLinkBLL : SQLite_BaseBLL<JdLinkModel>
	{
		public bool Add(JdLinkModel model)
		{
			JdLinkBLL that = this;
			object[,] list;
			// Each row pairs a SQL parameter name with the model value bound to it.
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
			// This deletes every row in t_goods, whatever its del_flag.
			return that.ExcuteNonQuery("DELETE FROM t_goods", null);
		}

		public bool LoadProductIds()
		{
			JdLinkBLL that = this;
			var dt = that.ExcuteQuery("SELECT product_id, create_time, price_market, price_sale, stock_count FROM t_goods WHERE del_flag = 0 ORDER BY Number ASC", null);
			// Returns true when at least one row with del_flag 0 exists. The rows themselves are
			// discarded.
			if (0 < dt.Rows.Count)
				return true;
			else
				return false;
		}

		public int GetRecordCount()
		{
			JdLinkBLL that = this;
			return that.SelectCount(null, null);
		}

		public DataTable GetRecordDataTable(string strWhere, int nMaxRows, int nPageSize)
		{
			JdLinkBLL that = this;
			return that.Select(null, nMaxRows, nPageSize, EDataQueryType.Normal);
		}
	}
}
