/*
 * Checks whether a form's own class declares a method with a given name, and calls such methods
 * through reflection. Both callers run IsDefinedMethod first and return early when it reports
 * false, so nothing is invoked on a form that lacks the method. The lookups use DeclaredOnly, so
 * methods inherited from XtraForm or from a base form class are never found. AutoInit_ gets one
 * string argument. Any other method gets the pieces of a split string.
 */
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;

/// ============================================================
/// DevExpress XtraForm Control Extensions - HasMethod Matcher
/// ============================================================

namespace dalmetia
{
    public static class FormExtensions_HasMethod
    {
        /// <summary>
        /// 判断指定的窗体是否包含指定的方法
        /// </summary>
        /// <param name="setup">目标窗体</param>
        /// <param name="map">方法原有方法名</param>
        /// <returns>是否包含方法</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDefinedMethod(this XtraForm setup, string map)
        {
            // Compares the plain method name only, so any overload with that name counts, whatever
            // its parameters are.
            var solutions = setup.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Any(t => t.Name == map);
            return solutions;
        }

        /// <summary>
        /// 执行窗体实现的 AutoInit_ 方法（字符串格式）
        /// </summary>
        /// <param name="ident">目标窗体</param>
        /// <param name="cust">参数</param>
        /// <returns>是否运行正常</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExeAutoInitIfDefined(this XtraForm ident, string cust = "")
        {
            var resMark = false;
            if (ident.IsDefinedMethod("AutoInit_"))
            {
                // The lookup repeats the binding flags used by IsDefinedMethod. The single-element
                // array means AutoInit_ must take one string-compatible parameter. An exception
                // thrown inside the method comes back wrapped by Invoke and escapes. In that case
                // true is never returned.
                var info = ident.GetType().GetMethod("AutoInit_", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly); info.Invoke(ident, new object[] { cust }); resMark = true;
            }
            return resMark;
        }

        /// <summary>
        /// 执行任意方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ExeMethodIfDefined<T>(this XtraForm first, string result, string util)
        {
            if (!first.IsDefinedMethod(result)) return default;
            // The first method with the matching name is taken. Each piece of util split on
            // Exts.Arr_Expecting becomes one string argument, so the piece count must match that
            // method's parameter count. The return value is cast straight to T.
            MethodInfo info = first.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).First(m => m.Name == result); var asset = info.Invoke(first, util.Split(Exts.Arr_Expecting)); return (T)asset;
        }
    }
}
