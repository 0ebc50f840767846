using System.Collections.Generic;
using System.Data.SqlClient;
using alvonor.Beans;
using alvonor.Database;
using prv2.dal.TYPES;
namespace alvonor
{
    /// <summary>
    /// Generic add, update and delete operations for entity T, built on BQuery&lt;T&gt;. The string
    /// argument names a stored procedure, table or function. Every method here returns a fixed
    /// value and never calls _Stub, which is not assigned in this class.
    /// </summary>
    public class BaseBLL<T> : BQuery<T> where T : class
    {
        private BaseDAL<T> _Stub;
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
            
            // Returns true without touching the item or the name, so an insert is reported as
            // succeeding even for null input.
            return true;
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
            

            return 0;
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
            
            // Always returns 0 instead of an Id. Callers should not treat 0 as a valid key.
            return 0;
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
            

            return true;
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
            
            // Always true, regardless of whether any row matched.
            return true;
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
            
            // Always true. The model is not read.
            return true;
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
            
            return true;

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
            
            return true;
        }
        #endregion
        #endregion

        #region 批量执行update语句
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> value, string ord)
        {
            
            // Always true, even for an empty or null list.
            return true;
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
            return true;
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
