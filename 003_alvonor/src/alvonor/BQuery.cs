/*
 * Generic SQL Server data access for entity type T: it builds SQL text from the table name and
 * primary-key name read from T's attributes through CreateSql, and runs it through SqlHelper on
 * the connection string held in the SHeaderCookies instance. HeaderCookies must be set before any
 * query runs, because Conn is null until then. Most queries pass through Valid, which adds a
 * logical-delete filter on an IsValidate column and first asks the database whether that column
 * exists. Rows come back as T or as another mapped type through the ToList and ToObject
 * extensions. The paging methods read two result sets into a PageModel.
 */
using bstcs;
using bstcs.Client;
using alvonor.Logic;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
namespace alvonor
{
    public class BQuery<T>
    {
        #region MemberVariable
        /// <summary>
        /// Holds the request header and cookie data; Conn reads its ConnectStr, so every query
        /// depends on this field.
        /// </summary>
        SHeaderCookies m_Wrapper;
        #endregion

        #region Paging
        public PageModel<M> GetPagingListBySql<M>(string asset, string token, int dic_offset, int column_selection2, bool istask3 = false)
        {
            // A zero page number becomes 1 and a zero page size becomes 10.
            column_selection2 = column_selection2 == 0 ? 1 : column_selection2;
            dic_offset = dic_offset == 0 ? 10 : dic_offset;
            // token is appended right after the validity filter with no separator, so it must
            // begin with its own " AND ..." clause.
            string where = " WHERE 1=1 " + Valid(EDataQueryType.ValidData) + token;
            // Sends two statements in one batch: the page rows, numbered by ROW_NUMBER over Key,
            // and a count that DsToPageModel reads from Tables[1]. Page 3 with size 10 gives
            // BETWEEN 21 AND 30.
            DataSet ds = SqlHelper.GetDataSet(Conn, "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY " + Key + ") AS RowNumber FROM " + asset + where
                + ") t WHERE RowNumber BETWEEN " + ((column_selection2 - 1) * dic_offset + 1) + " AND " + column_selection2 * dic_offset
                + "; SELECT COUNT(*) AS DataCount FROM " + asset + where, CommandType.Text);
            return DsToPageModel<M>(ds, "DataCount", dic_offset);
        }

        /// <summary>
        /// 调用: 
        /// BQuery<ItemMaterial> Query = new BQuery<ItemMaterial>();
        /// PageModel<ItemMaterial> pm = Query.GetPagingList("sp_ItemPM");
        /// </summary>
        public PageModel<M> GetPagingListByProc<M>(string key, SqlParameter[] col, string state, out List<string> selection2)
        {
            // The procedure must return the page rows first and a second result set that holds a
            // column named state.
            DataSet ds = SqlHelper.GetDataSet(Conn, key, CommandType.StoredProcedure, col);
            // Hands back the column names of the first result set in order.
            selection2 = ds.Tables[0].Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToList();
            return DsToPageModel<M>(ds, state);
        }

        public PageModel<S> DsToPageModel<S>(DataSet var1, string caller)
        {
            // Page size is fixed at 10 here, so PageCount is worked out as if each page held 10
            // rows.
            return DsToPageModel<S>(var1, caller, 10);
        }
        #endregion

        #region HeaderCookies
        public SHeaderCookies HeaderCookies
        {
            get { return m_Wrapper; }
            set
            {
                // The setter goes through the virtual SetHeadCookies, so an override in a derived
                // class also applies to property assignment.
                SetHeadCookies(value);
            }
        }

        /// <summary>
        /// 设置请求头
        /// </summary>
        public virtual bool SetHeadCookies(SHeaderCookies res)
        {
            m_Wrapper = res;
            return true;
        }

        public void ClearHeaderCookies()
        {
            // After this, Conn is null and queries have no connection string.
            m_Wrapper = null;
        }
        #endregion
        #region Query

        public DataTable GetList(string res, CommandType result, string comp, params SqlParameter[] paras)
        {
            DataTable dt = SqlHelper.GetDataTable(Conn, res, result, paras);
            // A null comp leaves the table name empty.
            dt.TableName = comp ?? "";
            return dt;
        }

        public int GetCount(string init, SqlParameter[] second, EDataQueryType consumer = EDataQueryType.ValidData)
        {
            // An empty or whitespace condition becomes "1=1", and the validity filter follows it.
            // ExistId, for example, produces "SELECT COUNT(*) FROM table WHERE key = @id" with no
            // IsValidate clause.
            return SqlHelper.ExecuteScalar(Conn, "SELECT COUNT(*) FROM " + GetTableName() + " WHERE " + (string.IsNullOrWhiteSpace(init) ? "1=1" : init) + Valid(consumer), CommandType.Text, second).ToInt();
        }

        public bool ExistId(int min_item)
        {
            // AllData makes rows marked deleted count as existing too.
            return GetCount(Key + " = @id", new[] { new SqlParameter("@id", min_item) }, EDataQueryType.AllData) > 0;
        }

        public bool Exist(string info, SqlParameter[] col, EDataQueryType c = EDataQueryType.ValidData)
        {
            return GetCount(info, col, c) > 0;
        }

        public bool ExistByName(string first, string cfg, EDataQueryType serv = EDataQueryType.ValidData)
        {
            // first has to reference @name, because that is the only parameter supplied.
            return GetCount(first, new[] { new SqlParameter("@name", cfg) }, serv) > 0;
        }

        public bool ExistButIsDeleted(string ident, string vis)
        {
            return GetCount(ident + " = @value", new[] { new SqlParameter("@value", vis) }, EDataQueryType.LogicDeletedData) > 0;
        }

        public EDataExistType GetExistType(string def, string second)
        {
            // An AllData count of zero means no row has this value, marked deleted or not.
            if (GetCount(def + " = @value", new[] { new SqlParameter("@value", second) }, EDataQueryType.AllData) == 0)
                return EDataExistType.DataIsNoExisted;
            // If the table has no IsValidate column, the LogicDeletedData count gets no filter, so
            // any existing row is reported as DataIsDeleted.
            return ExistButIsDeleted(def, second) ? EDataExistType.DataIsDeleted : EDataExistType.DataIsUseful;
        }
        #endregion

        #region Model

        public List<T> GetModelListByProc(string res, CommandType map, SqlParameter[] pool, string result2)
        {
            List<string> ls = null;
            // The column-name list is thrown away.
            return this.GetModelListByProc(res, map, pool, result2, out ls);
        }

        public List<T> GetModelListByProc(string setup, CommandType second, SqlParameter[] c, string token2, out List<string> instance3)
        {
            // Only the first result set is mapped; instance3 is filled by
            // GetEntityListByDataReader.
            DataSet ds = SqlHelper.GetDataSet(Conn, setup, second, c);
            using (var rd = ds.Tables[0].CreateDataReader())
                return DataUtilities.EntityBase.GetEntityListByDataReader<T>(rd, typeof(T), out instance3);
        }

        public List<T> GetModelList(string first, string reg, string consumer, SqlParameter[] reference2, EDataQueryType t3 = EDataQueryType.ValidData)
        {
            // The SQL is reg + " " + consumer + " " + first + validity filter. From the overload
            // below that gives "SELECT * FROM table WHERE 1=1 " + info, so info must begin with
            // AND.
            return SqlHelper.GetDataTable(Conn, reg + " " + consumer + " " + first + Valid(t3), CommandType.Text, reference2).ToList<T>();
        }

        public List<T> GetModelList(string info, EDataQueryType second = EDataQueryType.ValidData)
        {
            return GetModelList(info, "SELECT * FROM " + GetTableName(), "WHERE 1=1", null, second);
        }

        public List<T> GetModelListByDirectSql(string config, string connection, SqlParameter[] filter)
        {
            // No validity filter is added here.
            return SqlHelper.GetDataTable(Conn, connection + " " + config, CommandType.Text, filter).ToList<T>();
        }

        public List<T> GetModelListByReader(SqlDataReader setup, string token)
        {
            return setup.ToList<T>();
        }

        public List<T> GetDeletedModelList(string info)
        {
            // "5, 7" becomes IN (@id0, @id1), with the trimmed strings "5" and "7" as the values,
            // and only rows marked deleted are returned.
            SqlParameter[] ids = info.Split(',').Select((id, i) => new SqlParameter("@id" + i, id.Trim())).ToArray();
            return SqlHelper.GetDataTable(Conn, "SELECT * FROM " + GetTableName() + " WHERE " + Key + " IN (" + string.Join(", ", ids.Select(p => p.ParameterName)) + ")" + Valid(EDataQueryType.LogicDeletedData), CommandType.Text, ids).ToList<T>();
        }

        public List<T> GetRowsModelList(string var1, string ord, SqlParameter[] third, EDataQueryType task2 = EDataQueryType.ValidData)
        {
            // With consumer empty, ord has to carry the whole SELECT and its WHERE, and var1
            // follows it directly.
            return GetModelList(var1, ord, "", third, task2);
        }


        public T GetModelByProc(string asset, CommandType reg, SqlParameter[] serv, string pol2)
        {
            return SqlHelper.GetDataTable(Conn, asset, reg, serv).ToObject<T>();
        }

        public T GetModel(string key, string col, SqlParameter[] proc, EDataQueryType reg2 = EDataQueryType.ValidData)
        {
            return GetModel<T>(key, col, proc, reg2);
        }

        public T GetLastModel(string spec, string second, string tag, SqlParameter[] connection2, EDataQueryType setup3 = EDataQueryType.ValidData)
        {
            // The ORDER BY comes after the validity filter, so the row with the largest tag value
            // comes first.
            return GetModel<T>(spec, second, connection2, setup3, " ORDER BY " + tag + " DESC");
        }

        public M GetModel<M>(string v, string token, SqlParameter[] template, EDataQueryType reg2 = EDataQueryType.ValidData)
        {
            return GetModel<M>(v, token, template, reg2, "");
        }

        public T GetModelById(int ID_v, string connection)
        {
            // connection is a column list, and empty means "*". No validity filter is added, so
            // rows marked deleted can be returned.
            return SqlHelper.GetDataTable(Conn, "SELECT " + (string.IsNullOrEmpty(connection) ? "*" : connection) + " FROM " + GetTableName() + " WHERE " + Key + " = @id", CommandType.Text, new SqlParameter("@id", ID_v)).ToObject<T>();
        }

        public T GetLogicDeletedModel(string spec, string attr, SqlParameter[] res)
        {
            return GetModel(spec, attr, res, EDataQueryType.LogicDeletedData);
        }
        #endregion
        #region BaseMethod
        public string GetTableName()
        {
            string table, schema;
            // Only the table part is kept and the schema is dropped.
            CreateSql.ParseTableName(CreateSql._GetAttributesFromClass<T>().DataTableName, null, out table, out schema);
            return table;
        }

        /// <summary>
        /// 是否存在标记删除(IsValidate)字段
        /// </summary>
        public bool ExistIsDeletedColumn()
        {
            // COL_LENGTH returns a smallint when the column exists and NULL when it does not.
            // Valid runs this check on every call, which costs an extra round trip per query.
            return SqlHelper.ExecuteScalar(Conn, "SELECT COL_LENGTH(@t, 'IsValidate')", CommandType.Text, new SqlParameter("@t", GetTableName())) is short;
        }

        public object GetPrimaryKeyValue(T setup)
        {
            // Key must match a public property name of T, otherwise GetProperty returns null.
            return typeof(T).GetProperty(Key).GetValue(setup, null);
        }
        #endregion
    
        /// <summary>连接串取自 HeaderCookies.ConnectStr</summary>
        protected string Conn => m_Wrapper?.ConnectStr;

        protected string Key
        {
            // The attribute's PKey is used when it is set, and DefstrOfPKeyName otherwise.
            get { var f = CreateSql._GetAttributesFromClass<T>(); return f.PKey ?? f.DefstrOfPKeyName; }
        }

        /// <summary>按查询类型附加 IsValidate 条件（表无此列则不加）</summary>
        string Valid(EDataQueryType type)
        {
            // AllData, or a table with no IsValidate column, adds no condition. Otherwise
            // LogicDeletedData selects rows where IsValidate <> 1, and every other type selects
            // IsValidate = 1.
            if (type == EDataQueryType.AllData || !ExistIsDeletedColumn()) return "";
            return type == EDataQueryType.LogicDeletedData ? " AND IsValidate <> 1" : " AND IsValidate = 1";
        }

        M GetModel<M>(string where, string select, SqlParameter[] prms, EDataQueryType type, string order)
        {
            // The SQL is select + " " + where + validity filter + order, so where has to carry its
            // own WHERE keyword.
            return SqlHelper.GetDataTable(Conn, select + " " + where + Valid(type) + order, CommandType.Text, prms).ToObject<M>();
        }

        PageModel<S> DsToPageModel<S>(DataSet ds, string countColumn, int pageSize)
        {
            int count = ds.Tables[1].Rows[0][countColumn].ToInt();
            // PageCount rounds up: 25 rows at size 10 gives (25+9)/10 = 3, and 0 rows gives 0.
            return new PageModel<S> { PageList = ds.Tables[0].ToList<S>(), DataCount = count, PageSize = pageSize, PageCount = (count + pageSize - 1) / pageSize };
        }
    }
}
