using System.Collections.Generic;
using System.Data.SqlClient;
using alvonor.Beans;
using alvonor.Database;
using prv2.dal.TYPES;
namespace alvonor
{
    /// <summary>
    /// Generic add, update and delete operations for entity T, built on BQuery&lt;T&gt;. The string
    /// argument names a stored procedure, table or function; the work is done by _Stub.
    /// </summary>
    public class BaseBLL<T> : BQuery<T> where T : class
    {
        private BaseDAL<T> _Stub = new BaseDAL<T>();

        public override bool SetHeadCookies(SHeaderCookies res)
        {
            _Stub.HeaderCookies = res;
            return base.SetHeadCookies(res);
        }
        private static object UpdateWriter;

        #region  添加
        #region 添加一条记录
        #region 添加方式1  Id自动生成或者自动增长  返回bool
        /// <summary>
        /// 添加方式1  Id自动生成或者自动增长    返回bool
        /// </summary>
        /// <param name="item">对象</param>
        /// <param name="result">存储过程/表名/func</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Add(T first, string selection)
        {
            return _Stub.Add(first, selection) > 0;
        }
        #endregion

        #region 添加方式2  Id自动生成或者自动增长  返回影响行数
        /// <summary>
        /// 添加方式2  Id自动生成或者自动增长 返回影响行数
        /// </summary>
        /// <typeparam name="M"></typeparam>
        /// <param name="model"></param>
        /// <param name="result"></param>
        /// <param name="returnType"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Add<M>(M setup, string vis, ERetunType dic = ERetunType.ReturnNormal)
        {
            return _Stub.Add(setup, vis, dic);
        }
        #endregion

        #region 添加方式3  用户自定义Id  返回Id值
        /// <summary>
        /// 添加方式3  用户自定义Id  返回Id值
        /// </summary>
        /// <param name="item"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AddReturnId(T reference, string name)
        {
            return _Stub.Add(reference, name) > 0 ? GetPrimaryKeyValue(reference).ToInt() : 0;
        }
        #endregion
        #endregion
        #region -------------------------------------------------------------------------------
        #region 批量添加
        #region 添加方式1   Id自动生成或者自动增长  返回bool
        /// <summary>
        /// 添加方式1   Id自动生成或者自动增长   返回bool
        /// </summary>
        /// <param name="modelList"></param>
        /// <param name="callName">存储过程</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddList(List<T> task, string map)
        {
            return _Stub.AddList(task, map);
        }

        #endregion
        #endregion
        #region -------------------------------------------------------------------------------
        #endregion

        #endregion
        #endregion

        #region 更新
        #region 更新一条记录
        #region 更新方式1   返回bool
        /// <summary>
        /// 更新方式1   返回bool
        /// </summary>
        /// <param name="item"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Update(T config, string pred)
        {
            return _Stub.Update(config, pred);
        }

        #endregion
        #region 更新方式2  返回bool
        /// <summary>
        /// 更新方式2  返回bool
        /// </summary>
        /// <typeparam name="M"></typeparam>
        /// <param name="model"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Update<M>(M reference, string token)
        {
            return _Stub.Update(reference, token);
        }
        #endregion
        #region 更新方式3  返回bool 附加SqlParameter[]
        /// <summary>
        /// 更新方式3  返回bool 附加SqlParameter[]
        /// </summary>
        /// <param name="item"></param>
        /// <param name="result"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Update(T param, string name, string control, params SqlParameter[] paras)
        {
            return _Stub.Update(param, name, control, paras);
        }
        #endregion
        #region 更新方式4  返回bool 附加SqlParameter[]
        /// <summary>
        /// 更新方式4  返回bool 附加SqlParameter[]
        /// </summary>
        /// <typeparam name="M"></typeparam>
        /// <param name="model"></param>
        /// <param name="result"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Update<M>(M first, string pol, string role, params SqlParameter[] paras)
        {
            return _Stub.Update(first, pol, role, paras);
        }
        #endregion
        #endregion

        #region 批量执行update语句
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> value, string ord)
        {
            return _Stub.UpdateList(value, ord);
        }

        #endregion
        #endregion

        #region 删除
        /// <summary>
        /// 根据主键ID删除 一条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Delete(int lengthlast)
        {
            return _Stub.Delete(lengthlast);
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CustomizeWriter()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReflectWriter()
        {
            return null;
        }
    }
}
