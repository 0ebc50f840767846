/*
 * Attaches extra per-menu data to DevExpress PopupMenu instances: a key/value dictionary and a
 * cached popup position. Both live in ConditionalWeakTable instances keyed by the menu. As a
 * result the data does not keep a menu alive, and it goes away with the menu once the menu is
 * collected. The tables are static and shared by every caller. Null menus or keys are rejected up
 * front with false, a default or no action rather than an exception.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using DevExpress.XtraBars;
using System.Runtime.CompilerServices;
namespace dalmetia
{
    public static class PopupMenuExtensions_Property
    {
        private static string _userDataTitle;
        /// <summary>
        /// Holds one dictionary per menu, created lazily by SetProperty; keys use normal dictionary
        /// equality, so setting an existing key overwrites its value.
        /// </summary>
        private static readonly ConditionalWeakTable<PopupMenu, Dictionary<object, object>> _properties
            = new ConditionalWeakTable<PopupMenu, Dictionary<object, object>>();
        /// <summary>
        /// ConditionalWeakTable needs reference-type values, so the Point is held in a StrongBox
        /// that can be updated in place.
        /// </summary>
        private static readonly ConditionalWeakTable<PopupMenu, StrongBox<Point>> _positions
            = new ConditionalWeakTable<PopupMenu, StrongBox<Point>>();

        public static bool SetProperty(this PopupMenu spec, object pol, object helper)
        {
            if (spec == null || pol == null)
                return false;
            // Stores even a null helper; GetProperty then returns null for that key, and
            // ExistProperty is the way to tell it apart from a missing key.
            _properties.GetOrCreateValue(spec)[pol] = helper;
            return true;
        }

        public static object GetProperty(this PopupMenu def, object attr, object template = null)
        {
            Dictionary<object, object> props;
            object value;
            if (def != null && attr != null
                && _properties.TryGetValue(def, out props)
                && props.TryGetValue(attr, out value))
            {
                return value;
            }
            // A missing menu, key or entry all yield template, which defaults to null.
            return template;
        }

        public static bool ExistProperty(this PopupMenu ident, object ivk)
        {
            Dictionary<object, object> props;
            return ident != null && ivk != null
                && _properties.TryGetValue(ident, out props)
                && props.ContainsKey(ivk);
        }

        public static bool RemoveProperty(this PopupMenu task, object selection)
        {
            Dictionary<object, object> props;
            if (task == null || selection == null || !_properties.TryGetValue(task, out props))
                return false;
            // Returns false when the key was not present.
            return props.Remove(selection);
        }

        public static void PrintUserData(this PopupMenu init)
        {
            Dictionary<object, object> props;
            if (init == null || !_properties.TryGetValue(init, out props))
                return;
            // Debug.WriteLine calls are compiled only into DEBUG builds, so this prints nothing in
            // release builds; each pair appears as key=value using the ToString of both sides.
            Debug.WriteLine(_userDataTitle);
            foreach (var pair in props)
            {
                Debug.WriteLine(pair.Key + "=" + pair.Value);
            }
        }

        public static bool SetPopPositionCache(this PopupMenu item, Point pred)
        {
            if (item == null)
                return false;
            _positions.GetOrCreateValue(item).Value = pred;
            return true;
        }

        public static Point GetPopPositionCache(this PopupMenu res)
        {
            StrongBox<Point> box;
            if (res != null && _positions.TryGetValue(res, out box))
                return box.Value;
            // Point.Empty is (0,0), so a cached position of (0,0) cannot be told apart from one
            // that was never set.
            return Point.Empty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object PopInitializer(int res_low) { return null; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ForgotInitializer(){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ViewInitializer(object a, object b, object c){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ConcatInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void NewInitializer(){ }
    }
}
