/*
 * Builds SQL text for the model type T, runs it through MySqlHelper and DbHelperMySql, and maps
 * the first result table to T, a caller-chosen type M, a list or a PageModel. Most methods take a
 * WHERE fragment that is appended after a fixed SELECT head. They widen that fragment with
 * optional filters on iSys_IsDeleted and iSys_IsActived and with a condition from
 * GetCanonicalConsumer, each gated by a check the class calls. Table and key names come from
 * ReflectionModelAttr applied to typeof(T), and m_Event holds the HeaderCookies value.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;

namespace alvonor
{
    public partial class MySql_BQuery<T>
    {
        /// <summary>
        /// Backing store for HeaderCookies; it is written through SetHeadCookies and reset to null
        /// by ClearHeaderCookies.
        /// </summary>
        private SHeaderCookies m_Event;

        /// <summary>
        /// Returns one page of rows from the table or view named by param, plus the total count.
        /// selection is appended to both queries after WHERE 1=1, so it must start with a connector
        /// such as AND or be empty; def4 supplies its parameters.
        /// </summary>
        public PageModel<M> GetPagingListBySql<M>(string param, string selection, string dic, int max_caller2, int setup3_Position, MySqlParameter[] def4 = null, bool injectcounter5 = false)
        {
            PageModel<M> result = new PageModel<M>();
            // Page 0 becomes page 1 and size 0 becomes 10; any other value, negatives included,
            // passes through unchanged.
            setup3_Position = ((setup3_Position == 0) ? 1 : setup3_Position);
            max_caller2 = ((max_caller2 == 0) ? 10 : max_caller2);
            string m_caller5_1 = "sBSTdataTotalNum";
            string m_caller5_2 = "sBSTdataList";
            // The flag only switches the count column alias and the derived-table alias; the count
            // is read by position, so either pair of names gives the same result.
            if (injectcounter5)
            {
                m_caller5_1 = "iBSTdataTotalNum";
                m_caller5_2 = "iBSTdataList";
            }
            string sortFlag1 = "";
            // When the dictionary yields sort info, ROW_NUMBER is ordered by priName and seqName;
            // otherwise the OVER clause is empty and the numbering follows no stated order.
            SHeaderCookies hc = OwnerSortFlagInDictionary(dic);
            if (hc != null)
            {
                sortFlag1 = " ORDER BY " + hc.priName + " " + hc.seqName + " ";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Concat(new object[5]
            {
            "SELECT COUNT(*) AS ",
            m_caller5_1,
            " FROM ",
            param,
            " WHERE 1=1 "
            }));
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append("SELECT " + m_caller5_2 + ".*  FROM  ( ");
            strSql2.Append(" SELECT * , ROW_NUMBER() over(" + sortFlag1 + " ) as RowNumber FROM " + param + " WHERE 1=1");
            // The deleted filter goes into both queries before selection, so the count covers the
            // same rows as the pages.
            if (IsNeedAddLogicDeleteFeature())
            {
                strSql2.Append(" AND iSys_IsDeleted=0 ");
                strSql.Append(" AND iSys_IsDeleted=0 ");
            }
            if (!string.IsNullOrEmpty(selection))
            {
                strSql2.Append(selection);
                strSql.Append(selection);
            }
            strSql2.Append(" ) " + m_caller5_2);
            // Rows (page-1)*size+1 through page*size are kept; for page 3 and size 10 that is rows
            // 21 to 30.
            strSql2.Append(" WHERE RowNumber between " + ((setup3_Position - 1) * max_caller2 + 1) + " and " + setup3_Position * max_caller2 + " ");
            // The paged query comes first in the batch, so Tables[0] holds the page rows and
            // Tables[1] the single count row.
            DataSet performance1_Smart = DbHelperMySql.Query(strSql2.ToString() + ";" + strSql.ToString(), def4);
            result.PageList = performance1_Smart.Tables[0].ToList<M>();
            // The page count rounds up: 25 rows at size 10 give 25 % 10 = 5, so 25 / 10 + 1 = 3,
            // while 20 rows give exactly 2.
            result.PageCount = (performance1_Smart.Tables[1].Rows[0][0].ToInt() % max_caller2 == 0) ? (performance1_Smart.Tables[1].Rows[0][0].ToInt() / max_caller2) : (performance1_Smart.Tables[1].Rows[0][0].ToInt() / max_caller2 + 1);
            result.DataCount = performance1_Smart.Tables[1].Rows[0][0].ToInt();
            result.PageSize = max_caller2;
            return result;
        }

        /// <summary>
        /// Runs stored procedure reference with token, builds the page model from its first two
        /// tables and returns column names from GetDictionaryFields through cfg2. c names the count
        /// column in the second table.
        /// </summary>
        public PageModel<M> GetPagingListByProc<M>(string reference, MySqlParameter[] token, string c, out List<string> cfg2)
        {
            DataSet param3_B = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.StoredProcedure, reference, token);
            PageModel<M> result = DsToPageModel<M>(param3_B, c);
            List<string> dictionaryFields = DbHelperMySql.GetDictionaryFields(param3_B);
            cfg2 = dictionaryFields;
            return result;
        }
        /// <summary>
        /// Reads the total from column counter in the first row of Tables[1]. PageSize is not
        /// assigned here, so the page count divides by whatever PageSize a new PageModel starts
        /// with.
        /// </summary>
        public PageModel<S> DsToPageModel<S>(DataSet res, string counter)
        {
            PageModel<S> pageModel = new PageModel<S>();
            pageModel.PageList = res.Tables[0].ToList<S>();
            pageModel.PageCount = ((res.Tables[1].Rows[0][counter].ToInt() % pageModel.PageSize != 0) ? (res.Tables[1].Rows[0][counter].ToInt() / pageModel.PageSize + 1) : (res.Tables[1].Rows[0][counter].ToInt() / pageModel.PageSize));
            pageModel.DataCount = res.Tables[1].Rows[0][counter].ToInt();
            return pageModel;
        }
        public string GetTableName()
        {
            return ReflectionModelAttr.GetTableName(typeof(T));
        }
        /// <summary>
        /// True when ReflectionModelAttr reports an iSys_IsDeleted column on T's table, checked
        /// with the "dboMySQL" argument.
        /// </summary>
        public bool ExistIsDeletedColumn()
        {
            return ReflectionModelAttr.IsExistColunmInDB(GetTableName(), "iSys_IsDeleted", "dboMySQL");
        }
        /// <summary>
        /// Finds the key of var1 in two steps. A BSTPrimaryKey attribute wins, and its OtherKey
        /// names the property, which must not be empty. Otherwise the first property named id in
        /// any letter case is used; if there is none, it throws.
        /// </summary>
        public object GetPrimaryKeyValue(T var1)
        {
            BSTPrimaryKey specifiedObjectAttribute = ReflectionModelAttr.GetSpecifiedObjectAttribute<BSTPrimaryKey>(var1);
            if (specifiedObjectAttribute != null)
            {
                string otherKey = specifiedObjectAttribute.OtherKey;
                if (string.IsNullOrEmpty(otherKey))
                {
                    throw new Exception("The primary key attribute does not name a key property.");
                }
                return typeof(T).GetProperty(otherKey).GetValue(var1, null);
            }
            PropertyInfo[] properties = typeof(T).GetProperties();
            PropertyInfo[] array = properties;
            foreach (PropertyInfo property in array)
            {
                if (property.Name.ToLower() == "id")
                {
                    return typeof(T).GetProperty(property.Name).GetValue(var1, null);
                }
            }
            throw new Exception("No primary key property was found.");
        }

        /// <summary>
        /// Appends iSys_IsDeleted=1 when the column exists and passes LogicDeletedData, which keeps
        /// GetModel from also adding iSys_IsDeleted=0, a pair that would match nothing.
        /// </summary>
        public T GetLogicDeletedModel(string info, string pol, MySqlParameter[] filter)
        {
            if (ExistIsDeletedColumn())
            {
                info += " AND iSys_IsDeleted=1 ";
            }
            return GetModel(info, pol, filter, EDataQueryType.LogicDeletedData);
        }

        /// <summary>
        /// Runs item as text or as a stored procedure, as b says; a result with no tables gives
        /// default(T), otherwise the first table is mapped by ToObject.
        /// </summary>
        public T GetModelByProc(string item, CommandType b, MySqlParameter[] dir, string ivk2)
        {
            DataSet selector4_Deg = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, b, item, dir);
            if (selector4_Deg.Tables.Count <= 0)
            {
                return default(T);
            }
            return selector4_Deg.Tables[0].ToObject<T>();
        }

        /// <summary>
        /// The query text is map, a space, then spec, so map holds the SELECT head and spec the
        /// conditions. The deleted filter is skipped only for LogicDeletedData; the active filter
        /// applies only for OnlyActived when the table has iSys_IsActived.
        /// </summary>
        public T GetModel(string spec, string map, MySqlParameter[] template, EDataQueryType init2 = EDataQueryType.ValidData)
        {
            if (init2 != EDataQueryType.LogicDeletedData && IsNeedAddLogicDeleteFeature())
            {
                spec += " AND iSys_IsDeleted=0";
            }
            bool flag = IsExistColunmInDB("iSys_IsActived");
            if (init2 == EDataQueryType.OnlyActived && flag)
            {
                spec += " AND iSys_IsActived=1";
            }
            if (IsConsiderVerificationCode())
            {
                MySqlParameter canonicalConsumer = GetCanonicalConsumer();
                // The consumer condition is written into the text as ParameterName=Value rather
                // than being added to template.
                spec = spec + " AND " + canonicalConsumer.ParameterName + "=" + canonicalConsumer.Value;
            }
            DataSet memberKey_Inj = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.Text, map + " " + spec, template);
            if (memberKey_Inj.Tables.Count <= 0)
            {
                return default(T);
            }
            return memberKey_Inj.Tables[0].ToObject<T>();
        }
        /// <summary>
        /// Forwards to GetModel with i as the conditions, selection as the select text, setup2 as
        /// the parameters and the same query type.
        /// </summary>
        public T GetFirstModel(string i, string selection, string comp, MySqlParameter[] setup2, EDataQueryType instance3 = EDataQueryType.ValidData)
        {
            return GetModel(i, selection, setup2, instance3);
        }

        /// <summary>
        /// Unlike GetModel, this adds iSys_IsDeleted=0 whenever the feature check passes, whatever
        /// instance2 is, and it adds no consumer condition.
        /// </summary>
        public M GetModel<M>(string res, string cfg, MySqlParameter[] proc, EDataQueryType instance2 = EDataQueryType.ValidData)
        {
            if (IsNeedAddLogicDeleteFeature())
            {
                res += " AND iSys_IsDeleted=0";
            }
            bool flag = IsExistColunmInDB("iSys_IsActived");
            if (instance2 == EDataQueryType.OnlyActived && flag)
            {
                res += " AND iSys_IsActived=1";
            }
            DataSet e22_Log = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.Text, cfg + " " + res, proc);
            if (e22_Log.Tables.Count <= 0)
            {
                return default(M);
            }
            return e22_Log.Tables[0].ToObject<M>();
        }

        public M GetModelByDirectSql<M>(string var1, string attr, MySqlParameter[] third)
        {
            // Adds the deleted filter without the feature check, so the queried table must have an
            // iSys_IsDeleted column or MySQL rejects the query.
            var1 += " AND iSys_IsDeleted=0";
            DataSet d23_State = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.Text, attr + " " + var1, third);
            if (d23_State.Tables.Count <= 0)
            {
                return default(M);
            }
            return d23_State.Tables[0].ToObject<M>();
        }

        public T GetModelById(int task, string result)
        {
            string str = GetTableName() + ".*";
            if (!string.IsNullOrEmpty(result))
            {
                str = result;
            }
            string value = "SELECT " + str + "  FROM " + GetTableName() + " WHERE " + ReflectionModelAttr.GetPriName(typeof(T)) + " =@id";
            DataSet t24_Total = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.Text, value, new MySqlParameter[1]
            {
            new MySqlParameter("id", task)
            });
            if (t24_Total.Tables.Count <= 0)
            {
                return default(T);
            }
            return t24_Total.Tables[0].ToObject<T>();
        }

        /// <summary>
        /// Builds the same query as the non-generic GetModelById, keyed on T's table and key, but
        /// maps the row to M.
        /// </summary>
        public M GetModelById<M>(int asset, string caller)
        {
            string str = GetTableName() + ".*";
            if (!string.IsNullOrEmpty(caller))
            {
                str = caller;
            }
            string value = "SELECT " + str + "  FROM " + GetTableName() + " WHERE " + ReflectionModelAttr.GetPriName(typeof(T)) + " =@id";
            DataSet a25_B = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.Text, value, new MySqlParameter[1]
            {
            new MySqlParameter("id", asset)
            });
            if (a25_B.Tables.Count <= 0)
            {
                return default(M);
            }
            return a25_B.Tables[0].ToObject<M>();
        }

        /// <summary>
        /// Returns an empty list rather than null when the command yields no table.
        /// </summary>
        public List<T> GetModelListByProc(string init, CommandType pred, MySqlParameter[] proc, string value2)
        {
            DataSet r26_R = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, pred, init, proc);
            if (r26_R.Tables.Count <= 0)
            {
                return new List<T>();
            }
            return r26_R.Tables[0].ToList<T>();
        }

        /// <summary>
        /// The query text is counter, dir and key joined by spaces, for example SELECT * FROM
        /// table, WHERE 1=1, then key, so key must begin with AND or be empty. Filters are appended
        /// in the order consumer, deleted, active.
        /// </summary>
        public List<T> GetModelList(string key, string counter, string dir, MySqlParameter[] x2, EDataQueryType var13 = EDataQueryType.ValidData)
        {
            bool flag = IsExistColunmInDB("iSys_IsActived");
            if (IsConsiderVerificationCode())
            {
                MySqlParameter canonicalConsumer = GetCanonicalConsumer();
                key = key + " AND " + canonicalConsumer.ParameterName + "=" + canonicalConsumer.Value;
            }
            if (IsNeedAddLogicDeleteFeature())
            {
                key += " AND iSys_IsDeleted=0";
            }
            if (var13 == EDataQueryType.OnlyActived && flag)
            {
                key += " AND iSys_IsActived=1";
            }
            DataSet j14_Vis = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.Text, counter + " " + dir + " " + key, x2);
            if (j14_Vis.Tables.Count <= 0)
            {
                return new List<T>();
            }
            return j14_Vis.Tables[0].ToList<T>();
        }
        /// <summary>
        /// Selects every column of T's table, with config as the extra conditions.
        /// </summary>
        public List<T> GetModelList(string config, EDataQueryType reg = EDataQueryType.ValidData)
        {
            return GetModelList(config, "SELECT * FROM " + GetTableName(), "WHERE 1=1", null, reg);
        }

        /// <summary>
        /// Adds the consumer and deleted filters but never an active filter.
        /// </summary>
        public List<T> GetModelListByDirectSql(string def, string selection, MySqlParameter[] filter)
        {
            if (IsConsiderVerificationCode())
            {
                MySqlParameter canonicalConsumer = GetCanonicalConsumer();
                def = def + " AND " + canonicalConsumer.ParameterName + "=" + canonicalConsumer.Value;
            }
            if (IsNeedAddLogicDeleteFeature())
            {
                def += " AND iSys_IsDeleted=0";
            }
            DataSet item = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.Text, selection + " " + def, filter);
            if (item.Tables.Count <= 0)
            {
                return new List<T>();
            }
            return item.Tables[0].ToList<T>();
        }
        public List<M> GetModelListByDirectSql<M>(string reference, string cont, MySqlParameter[] pool)
        {
            if (IsConsiderVerificationCode())
            {
                MySqlParameter canonicalConsumer = GetCanonicalConsumer();
                reference = reference + " AND " + canonicalConsumer.ParameterName + "=" + canonicalConsumer.Value;
            }
            if (IsNeedAddLogicDeleteFeature())
            {
                reference += " AND iSys_IsDeleted=0";
            }
            DataSet a29_Deg = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.Text, cont + " " + reference, pool);
            if (a29_Deg.Tables.Count <= 0)
            {
                return new List<M>();
            }
            return a29_Deg.Tables[0].ToList<M>();
        }
        public List<T> GetModelListByReader(MySqlDataReader task, string pred)
        {
            return task.ToList<T>();
        }

        /// <summary>
        /// key is a comma-separated id list placed inside IN ( ); for example "3,7" yields id in
        /// (3,7 ). Only rows with iSys_IsDeleted=1 come back, limited to active ones when the table
        /// has iSys_IsActived.
        /// </summary>
        public List<T> GetDeletedModelList(string key)
        {
            bool flag = IsExistColunmInDB("iSys_IsActived");
            string where = "";
            if (IsConsiderVerificationCode())
            {
                MySqlParameter canonicalConsumer = GetCanonicalConsumer();
                where = where + " AND " + canonicalConsumer.ParameterName + "=" + canonicalConsumer.Value;
            }
            if (flag)
            {
                where += " AND iSys_IsActived=1 ";
            }
            DataSet result = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.Text, "  SELECT *  FROM " + GetTableName() + " WHERE  iSys_IsDeleted=1 and  id in (" + key + " ) " + where, null);
            return result.ToList<T>();
        }

        /// <summary>
        /// Applies the same filters as GetModelList, but connection is the whole SELECT head and
        /// key is appended after one space.
        /// </summary>
        public List<T> GetRowsModelList(string key, string connection, MySqlParameter[] tag, EDataQueryType config2 = EDataQueryType.ValidData)
        {
            bool flag = IsExistColunmInDB("iSys_IsActived");
            if (config2 == EDataQueryType.OnlyActived && flag)
            {
                key += " AND iSys_IsActived=1";
            }
            if (IsConsiderVerificationCode())
            {
                MySqlParameter canonicalConsumer = GetCanonicalConsumer();
                key = key + " AND " + canonicalConsumer.ParameterName + "=" + canonicalConsumer.Value;
            }
            if (IsNeedAddLogicDeleteFeature())
            {
                key += " AND iSys_IsDeleted=0";
            }
            DataSet j35_Attr = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, CommandType.Text, connection + " " + key, tag);
            if (j35_Attr.Tables.Count <= 0)
            {
                return new List<T>();
            }
            return j35_Attr.Tables[0].ToList<T>();
        }
        /// <summary>
        /// Assignments go through the virtual SetHeadCookies, so a derived class can change what is
        /// stored, while ClearHeaderCookies writes the field directly.
        /// </summary>
        public SHeaderCookies HeaderCookies
        {
            get
            {
                return m_Event;
            }
            set
            {
                SetHeadCookies(value);
            }
        }
        public virtual bool SetHeadCookies(SHeaderCookies value)
        {
            m_Event = value;
            return true;
        }
        public void ClearHeaderCookies()
        {
            m_Event = null;
        }

        /// <summary>
        /// Returns a new empty DataTable when the command yields no tables; otherwise it returns
        /// the first table, renamed to consumer, or to an empty string when consumer is null.
        /// </summary>
        public DataTable GetList(string last, CommandType ivk, string consumer, params MySqlParameter[] paras)
        {
            DataTable result = new DataTable();
            DataSet ds = MySqlHelper.ExecuteDataset(DbHelperMySql.connectionString, ivk, last, paras);
            if (ds.Tables.Count > 0)
            {
                result = ds.Tables[0];
                result.TableName = consumer ?? "";
            }
            return result;
        }
        /// <summary>
        /// Passes T's key column and table name to DbHelperMySql.GetMaxID.
        /// </summary>
        public int GetLastId()
        {
            return DbHelperMySql.GetMaxID(ReflectionModelAttr.GetPriName(typeof(T)), ReflectionModelAttr.GetTableName(typeof(T)));
        }

        /// <summary>
        /// config is the WHERE fragment handed to DbHelperMySql.GetCount; LogicDeletedData
        /// suppresses the deleted filter so that deleted rows can be counted.
        /// </summary>
        public int GetCount(string config, MySqlParameter[] ivk, EDataQueryType helper = EDataQueryType.ValidData)
        {
            if (helper == EDataQueryType.OnlyActived && IsExistColunmInDB("iSys_IsActived"))
            {
                config += " AND iSys_IsActived=1";
            }
            if (IsConsiderVerificationCode())
            {
                MySqlParameter canonicalConsumer = GetCanonicalConsumer();
                config = config + " AND " + canonicalConsumer.ParameterName + "=" + canonicalConsumer.Value;
            }
            if (helper != EDataQueryType.LogicDeletedData && IsNeedAddLogicDeleteFeature())
            {
                config += " AND iSys_IsDeleted=0";
            }
            return DbHelperMySql.GetCount(ReflectionModelAttr.GetTableName(typeof(T)), config, ivk);
        }
        /// <summary>
        /// Checks by T's primary key column with no deleted or active filter.
        /// </summary>
        public bool ExistId(int reference_end)
        {
            return DbHelperMySql.Exists(ReflectionModelAttr.GetPriName(typeof(T)), ReflectionModelAttr.GetTableName(typeof(T)), reference_end, null);
        }

        /// <summary>
        /// i is a condition over T's table; the active, consumer and deleted filters are appended
        /// before DbHelperMySql.Exists runs it with cust.
        /// </summary>
        public bool Exist(string i, MySqlParameter[] cust, EDataQueryType field = EDataQueryType.ValidData)
        {
            if (field == EDataQueryType.OnlyActived && IsExistColunmInDB("iSys_IsActived"))
            {
                i += " AND iSys_IsActived=1";
            }
            if (IsConsiderVerificationCode())
            {
                MySqlParameter canonicalConsumer = GetCanonicalConsumer();
                i = i + " AND " + canonicalConsumer.ParameterName + "=" + canonicalConsumer.Value;
            }
            if (IsNeedAddLogicDeleteFeature())
            {
                i += " AND iSys_IsDeleted=0";
            }
            return DbHelperMySql.Exists(ReflectionModelAttr.GetTableName(typeof(T)), i, cust);
        }
        public bool ExistByName(string ident, string connection, EDataQueryType template = EDataQueryType.ValidData)
        {
            if (template == EDataQueryType.OnlyActived && IsExistColunmInDB("iSys_IsActived"))
            {
                ident += " AND iSys_IsActived=1";
            }
            if (IsConsiderVerificationCode())
            {
                MySqlParameter canonicalConsumer = GetCanonicalConsumer();
                ident = ident + " AND " + canonicalConsumer.ParameterName + "=" + canonicalConsumer.Value;
            }
            if (IsNeedAddLogicDeleteFeature())
            {
                ident += " AND iSys_IsDeleted=0";
            }
            return DbHelperMySql.Exists(ReflectionModelAttr.GetTableName(typeof(T)), ident, new MySqlParameter[1]
            {
            new MySqlParameter("name", connection)
            });
        }

        /// <summary>
        /// Counts rows whose column spec equals token and that are marked deleted. LogicDeletedData
        /// keeps GetCount from adding iSys_IsDeleted=0, which would force the count to zero.
        /// </summary>
        public bool ExistButIsDeleted(string spec, string token)
        {
            if (spec == "id")
            {
                return GetCount(spec + "=@value AND iSys_IsDeleted=1 ", new MySqlParameter[1]
                {
                new MySqlParameter("value", token)
                }, EDataQueryType.LogicDeletedData) > 0;
            }
            return GetCount(spec + "=@value AND iSys_IsDeleted=1", new MySqlParameter[1]
            {
            new MySqlParameter("value", token)
            }, EDataQueryType.LogicDeletedData) > 0;
        }

        /// <summary>
        /// Checks a deleted match first, and only when the column exists, then a live match through
        /// Exist, which excludes deleted rows when the feature check passes. A value found only
        /// among deleted rows gives DataIsDeleted, and a value found nowhere gives DataIsNoExisted.
        /// </summary>
        public EDataExistType GetExistType(string config, string cont)
        {
            if (ExistIsDeletedColumn() && ExistButIsDeleted(config, cont))
            {
                return EDataExistType.DataIsDeleted;
            }
            if (!Exist(config + "=@value", new MySqlParameter[1]
            {
            new MySqlParameter("value", cont)
            }))
            {
                return EDataExistType.DataIsNoExisted;
            }
            return EDataExistType.DataIsUseful;
        }
    }
}
