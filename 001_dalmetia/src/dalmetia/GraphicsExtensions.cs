/*
 * Extension that switches a GDI+ Graphics object to antialiased, high-quality settings for shapes,
 * scaled images, compositing and text in one call.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using ixnotia.Tool;
using dalmetia.Managers;

namespace dalmetia
{
    public static class GraphicsExtensions
    {
        #region Val0-0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGDIHigh2(this Graphics setup)
        {
            // The settings hold only for later drawing on this same Graphics instance. A new
            // Graphics, such as the one handed to each Paint event, starts again from its
            // defaults, so the call has to be repeated per instance.
            setup.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // HighQualityBicubic matters only for images drawn at a changed size, and it costs
            // more time than the default mode.
            setup.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            setup.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // AntiAlias gives grayscale-smoothed glyphs rather than ClearType's subpixel
            // rendering.
            setup.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        }
        #endregion
        #region Static Query

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RunConfiguration()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareConfiguration()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RevertConfiguration()
        {
        }
        #endregion
    }
}
