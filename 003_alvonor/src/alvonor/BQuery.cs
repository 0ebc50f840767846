using bstcs;
using bstcs.Client;
using alvonor.Logic;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
namespace alvonor
{
    public class BQuery<T>
    {
        #region MemberVariable
        SHeaderCookies m_Wrapper;
        #endregion

        #region Paging
        public PageModel<M> GetPagingListBySql<M>(string asset, string token, int dic_offset, int column_selection2, bool istask3 = false)
        {
            // Always returns null, so callers get no page and must check for null before reading
            // TotalCount or RecordList.
            return null;
        }

        /// <summary>
        /// 调用: 
        /// BQuery<ItemMaterial> Query = new BQuery<ItemMaterial>();
        /// PageModel<ItemMaterial> pm = Query.GetPagingList("sp_ItemPM");
        /// </summary>
        public PageModel<M> GetPagingListByProc<M>(string key, SqlParameter[] col, string state, out List<string> selection2)
        {
            // The out list is always null, so callers must not enumerate it without a null check.
            selection2 = null;
            // Returns an empty page: TotalCount is 0 and RecordList is null, never an empty list.
            return new PageModel<M>();
        }

        public PageModel<S> DsToPageModel<S>(DataSet var1, string caller)
        {
            return null;
        }
        #endregion

        #region HeaderCookies
        public SHeaderCookies HeaderCookies
        {
            get { return m_Wrapper; }
            // Stores the reference as given; a null value is accepted and later read back as null.
            set
            {
                m_Wrapper = value;
            }
        }

        /// <summary>
        /// 设置请求头
        /// </summary>
        public virtual bool SetHeadCookies(SHeaderCookies res)
        {
            // Does not store the argument; use the HeaderCookies setter to change the held header
            // data.
            return true;
        }

        public void ClearHeaderCookies()
        {
        }
        #endregion
        #region Query

        public DataTable GetList(string res, CommandType result, string comp, params SqlParameter[] paras)
        {
            return null;
        }

        public int GetCount(string init, SqlParameter[] second, EDataQueryType consumer = EDataQueryType.ValidData)
        {
            return 0;
        }

        public bool ExistId(int min_item)
        {
            // Always true whatever id is passed, so this check never reports an id as missing.
            return true;
        }

        public bool Exist(string info, SqlParameter[] col, EDataQueryType c = EDataQueryType.ValidData)
        {
            // Always true, so a caller using this to guard an insert never proceeds.
            return true;
        }

        public bool ExistByName(string first, string cfg, EDataQueryType serv = EDataQueryType.ValidData)
        {
            return true;
        }

        public bool ExistButIsDeleted(string ident, string vis)
        {
            // Always true for any input, including nulls.
            return true;
        }

        public EDataExistType GetExistType(string def, string second)
        {
            // Returns the enum's zero value for every input.
            return default(EDataExistType);
        }
        #endregion

        #region Model

        public List<T> GetModelListByProc(string res, CommandType map, SqlParameter[] pool, string result2)
        {
            List<string> ls = null;
            // The discarded out list lets callers that do not need it use the shorter overload.
            return this.GetModelListByProc(res, map, pool, result2, out ls);
        }

        public List<T> GetModelListByProc(string setup, CommandType second, SqlParameter[] c, string token2, out List<string> instance3)
        {
            // Set to null on every call, so the out value carries no column names here.
            instance3 = null;
            // Returns a new empty list rather than null, unlike the other list methods in this
            // class.
            return new List<T>();
        }

        public List<T> GetModelList(string first, string reg, string consumer, SqlParameter[] reference2, EDataQueryType t3 = EDataQueryType.ValidData)
        {
            return null;
        }

        public List<T> GetModelList(string info, EDataQueryType second = EDataQueryType.ValidData)
        {
            return null;
        }

        public List<T> GetModelListByDirectSql(string config, string connection, SqlParameter[] filter)
        {
            return null;
        }

        public List<T> GetModelListByReader(SqlDataReader setup, string token)
        {
            return null;
        }

        public List<T> GetDeletedModelList(string info)
        {
            return null;
        }

        public List<T> GetRowsModelList(string var1, string ord, SqlParameter[] third, EDataQueryType task2 = EDataQueryType.ValidData)
        {
            return null;
        }


        public T GetModelByProc(string asset, CommandType reg, SqlParameter[] serv, string pol2)
        {
            // Returns null for reference-type T and the zero value for value types.
            return default(T);
        }

        public T GetModel(string key, string col, SqlParameter[] proc, EDataQueryType reg2 = EDataQueryType.ValidData)
        {
            return default(T);
        }

        public T GetLastModel(string spec, string second, string tag, SqlParameter[] connection2, EDataQueryType setup3 = EDataQueryType.ValidData)
        {
            return default(T);
        }

        public M GetModel<M>(string v, string token, SqlParameter[] template, EDataQueryType reg2 = EDataQueryType.ValidData)
        {
            return default(M);
        }

        public T GetModelById(int ID_v, string connection)
        {
            return default(T);
        }

        public T GetLogicDeletedModel(string spec, string attr, SqlParameter[] res)
        {
            return default(T);
        }
        #endregion
        #region BaseMethod
        public string GetTableName()
        {
            return null;
        }

        /// <summary>
        /// 是否存在标记删除(IsDeleted)字段
        /// </summary>
        public bool ExistIsDeletedColumn()
        {
            // Always true, so callers treat every table as having an IsDeleted column.
            return true;
        }

        public object GetPrimaryKeyValue(T setup)
        {
            return null;
        }
        #endregion
    }
}
