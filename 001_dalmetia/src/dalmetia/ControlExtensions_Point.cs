/*
 * Converts a control's position into screen coordinates so that its bounds can be tested against a
 * screen point, such as a cursor position: the location is mapped through the parent, wrapped into
 * a rectangle with the control's size, and then hit-tested.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    public static class ControlExtensions_Point
    {

        public static Point GetLocationOfScreen(this Control res )
        {
            // Location is relative to the parent's client area, so the parent maps it to the
            // screen; a control with no parent, such as a top-level form, already has its Location
            // in screen coordinates.
            return res.Parent == null ? res.Location : (res.Parent.PointToScreen(res.Location));
        }
        public static Rectangle GetRectOfScreen( this Control v)
        {
            return new Rectangle(v.GetLocationOfScreen(), v.Size);
        }
        public static bool IsInControlInner(this Control def, Point caller)
        {
            // The point must be in screen coordinates; Rectangle.Contains excludes the right and
            // bottom edges, so for a control at (100,50) sized 20x10, (119,59) is inside and
            // (120,59) is not.
            return def.GetRectOfScreen().Contains(caller);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool InvokeInitializer(){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PushInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ExcludeInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void FlushInitializer(){ }
    }
}
