using System;
using System.Linq;
using System.Threading.Tasks;
using bstcs;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public class ProjectTry
    {
        #region TrySafeCall  回调函数
        /// <summary>
        /// 回调函数 
        /// </summary>
        /// <param name="act">回调函数</param>
        /// <param name="actShow">弹出提示框</param>
        /// <param name="bQuiet">是否显示提示框</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async Task<bool> TrySafeCallAsync(Func<Task> act, Action<string> actShow = null, bool bQuiet = false)
        {
#if DEBUG //bDebug
            if (System.Diagnostics.Debugger.IsAttached)
            {
                await act();
                return true;
            }
#endif
            try
            {
                await act();
                return true;
            }
            catch (Exception oEx)
            {
                bstcs.TryWriteLine.Write2("TrySafeCallAsync", "执行错误：" + oEx.ToString());
                if (!bQuiet)
                {
                    string strErr = string.Format(@"执行时碰到问题，请联系开发[{0}]", oEx.ToString().Substring(0, Math.Min(140, oEx.ToString().Length)));
                    if (actShow != null)
                        actShow(strErr);
                    else
                        UIMsg.ShowWarning(strErr);
                }
                return false;
            }
        }
        #endregion

        #region TrySafeCall
        /// <summary>
        /// 封装TRY避免导致VS崩溃死机
        /// </summary>
        /// <param name="value">要执行的方法</param>
        /// <param name="actShow">“带有string参数的Action类型方法名称为actShow”</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TrySafeCall(Action value, Action<string> actShow = null, bool bQuiet = false)
        {
#if DEBUG //bDebug
            if (System.Diagnostics.Debugger.IsAttached)
            {
                value();
                return true;
            }
#endif
            try
            {
                value();
                return true;
            }
            catch (Exception ex)
            {
                bstcs.TryWriteLine.Write2("TrySafeCall", "执行错误：" + ex.ToString());
                if (!bQuiet)
                {
                    string strErr = string.Format(@"执行时碰到问题，请联系开发[{0}]", ex.ToString().Substring(0, Math.Min(140, ex.ToString().Length)));
                    if (actShow != null)
                    {
                        actShow(strErr);
                    }
                    else
                    {
                        // 显示错误信息
                        UIMsg.ShowWarning(strErr);
                    }
                }
                return false;
            }
        }
        #endregion

        #region TrySafeCall
        /// <summary>
        /// 封装TRY避免导致VS崩溃死机.支持返回值.
        /// </summary>
        /// <typeparam name="T">返回值类型</typeparam>
        /// <param name="task">方法,可以带返回值</param>
        /// <param name="actshow">显示警告信息等</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T TrySafeCall<T>(Func<T> task, Action<string> actshow = null, bool bQuiet = false)
        {
#if DEBUG //bDebug
            if (System.Diagnostics.Debugger.IsAttached)
            {
                return task();
            }
#endif
            try
            {
                return task();
            }
            catch (Exception oEx)
            {
                bstcs.TryWriteLine.Write2("TrySafeCall[only try]", "执行错误：" + oEx.ToString());
                if (!bQuiet)
                {
                    string strErr = string.Format(@"执行时碰到问题，请联系开发[{0}]", oEx.ToString().Substring(0, Math.Min(140, oEx.ToString().Length)));
                    if (actshow != null)
                        actshow(strErr);
                    else
                        UIMsg.ShowWarning(strErr);
                }
                return default(T);
            }
        }
        #endregion

        #region TrySafeCallAsync<T>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async Task<T> TrySafeCallAsync<T>(Func<Task<T>> act, Action<string> actShow = null, bool bQuiet = false)
        {
#if DEBUG //bDebug
            if (System.Diagnostics.Debugger.IsAttached)
            {
                return await act();
            }
#endif
            try
            {
                return await act();
            }
            catch (Exception oEx)
            {
                bstcs.TryWriteLine.Write2("TrySafeCallAsync2", "执行错误：" + oEx.ToString());
                if (!bQuiet)
                {
                    string strErr = string.Format(@"执行时碰到问题，请联系开发[{0}]", oEx.ToString().Substring(0, Math.Min(140, oEx.ToString().Length)));
                    if (actShow != null)
                        actShow(strErr);
                    else
                        UIMsg.ShowWarning(strErr);
                }
                return default(T);
            }
        }
        #endregion

        #region TrySafeCall_tryN
        /// <summary>
        /// 封装TRY避免导致VS崩溃死机
        /// </summary>
        /// <param name="act">方法</param>
        /// <param name="actShow">显示警告信息等</param>
        /// <param name="nMaxTryCount">最大重试次数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TrySafeCall_tryN(
            int nSleepS,
            Action act,
            Action<string> actShow = null,
            int nMaxTryCount = 3
            )
        {
#if DEBUG //bDebug
            if (System.Diagnostics.Debugger.IsAttached)
            {
                act();
                return true;
            }
#endif
            bool bCanTry = true;
            int nTryedCount = 0;
            while (bCanTry)
            {
                nTryedCount++;
                try
                {
                    act();
                    return true;
                }
                catch (Exception e)
                {
                    if (nTryedCount >= nMaxTryCount)
                    {
                        bCanTry = false;
                        bstcs.TryWriteLine.Write2("TrySafeCall_tryN", "执行错误：" + e.ToString());
                        actShow?.Invoke(string.Format(@"执行时碰到问题，请联系开发[{0}]", e.ToString().Substring(0, Math.Min(140, e.ToString().Length))));
                        return false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(nSleepS * 1000);
                    }
                }
            }
            return false;
        }
        #endregion

        #region TrySafeCallAsync_tryN
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async Task<bool> TrySafeCallAsync_tryN(
            int nSleepS,
            Func<Task> act,
            Action<string> actShow = null,
            int nMaxTryCount = 3
            )
        {
#if DEBUG //bDebug
            if (System.Diagnostics.Debugger.IsAttached)
            {
                await act();
                return true;
            }
#endif
            bool bCanTry = true;
            int nTryedCount = 0;
            while (bCanTry)
            {
                nTryedCount++;
                try
                {
                    await act();
                    return true;
                }
                catch (Exception e)
                {
                    if (nTryedCount >= nMaxTryCount)
                    {
                        bCanTry = false;
                        bstcs.TryWriteLine.Write2("TrySafeCallAsync_tryN", "执行错误：" + e.ToString());
                        actShow?.Invoke(string.Format(@"执行时碰到问题，请联系开发[{0}]", e.ToString().Substring(0, Math.Min(140, e.ToString().Length))));
                        return false;
                    }
                    else
                    {
                        await Task.Delay(nSleepS * 1000);
                    }

                }
            }
            return false;
        }
        #endregion

        #region TrySafeCall_tryN
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T TrySafeCall_tryN<T>(
            int nSleepS,
            Func<T> task,
            Action<string> actShow = null,
            int nMaxTryCount = 3
            )
        {
#if DEBUG //bDebug
            if (System.Diagnostics.Debugger.IsAttached)
            {
                return task();
            }
#endif
            bool bCanTry = true;
            int nTryedCount = 0;
            while (bCanTry)
            {
                nTryedCount++;
                try
                {

                    return task();
                }
                catch (Exception e)
                {
                    if (nTryedCount >= nMaxTryCount)
                    {
                        bCanTry = false;
                        bstcs.TryWriteLine.Write2("TrySafeCall_tryN<T>", "执行错误：" + e.ToString());
                        actShow?.Invoke(string.Format(@"执行时碰到问题，请联系开发[{0}]", e.ToString().Substring(0, Math.Min(140, e.ToString().Length))));
                        return default(T);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(nSleepS * 1000);
                    }
                }
            }
            return default(T);
        }
        #endregion

        #region TrySafeCallAsync_tryN
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async Task<T> TrySafeCallAsync_tryN<T>(
            int nSleepS,
            Func<Task<T>> task,
            Action<string> actShow = null,
            int nMaxTryCount = 3
            )
        {
#if DEBUG //bDebug
            if (System.Diagnostics.Debugger.IsAttached)
            {
                return await task();
            }
#endif
            bool bCanTry = true;
            int nTryedCount = 0;
            while (bCanTry)
            {
                nTryedCount++;
                try
                {
                    return await task();
                }
                catch (Exception e)
                {
                    if (nTryedCount >= nMaxTryCount)
                    {
                        bCanTry = false;
                        bstcs.TryWriteLine.Write2("TrySafeCallAsync_tryN<T>", "执行错误：" + e.ToString());
                        actShow?.Invoke(string.Format(@"执行时碰到问题，请联系开发[{0}]", e.ToString().Substring(0, Math.Min(140, e.ToString().Length))));
                        return default(T);
                    }
                    else
                    {
                        await Task.Delay(nSleepS * 1000);
                    }
                }
            }
            return default(T);
        }
        #endregion
    }
}
