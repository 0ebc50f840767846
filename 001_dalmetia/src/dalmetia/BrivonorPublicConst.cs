/*
 * Shared styling and captcha helpers for Brivonor controls. GetStyleColor maps a button style to a
 * fill colour, and the height helper sizes bordered editors from the default font. UpdateClient
 * draws a random code into a bitmap and records that code in a dictionary keyed by path.
 * PropertiesClient reads the last code back for the same path, so a check only works after a code
 * has been generated for that path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// Brivonor 控件公共常量: 样式颜色, 默认字体, 控件高度, 验证码
    /// </summary>
    public static class BrivonorPublicConst
    {
        public static readonly Color DefaultColor_Primary = Color.FromArgb(64, 158, 255);

        /// <summary>
        /// Created once and kept for the life of the process; GetControlHeightWithNormalBorder
        /// reads its Height.
        /// </summary>
        public static readonly Font DefaultMainFont = new Font("微软雅黑", 9f);

        public static Color GetStyleColor(BrivonorBtnStyleEnum style)
        {
            // Styles that share a case return the same colour (Primary with UseBackColor, and
            // Default with Pure); any style not listed gives Transparent.
            switch (style)
            {
                case BrivonorBtnStyleEnum.Primary:
                case BrivonorBtnStyleEnum.UseBackColor: return DefaultColor_Primary;
                case BrivonorBtnStyleEnum.Blue: return Color.FromArgb(0, 122, 204);
                case BrivonorBtnStyleEnum.DeepBlue: return Color.FromArgb(0, 64, 128);
                case BrivonorBtnStyleEnum.Default:
                case BrivonorBtnStyleEnum.Pure: return Color.White;
                case BrivonorBtnStyleEnum.Success: return Color.FromArgb(103, 194, 58);
                case BrivonorBtnStyleEnum.Info: return Color.FromArgb(144, 147, 153);
                case BrivonorBtnStyleEnum.Warning: return Color.FromArgb(230, 162, 60);
                case BrivonorBtnStyleEnum.Danger: return Color.FromArgb(245, 108, 108);
                case BrivonorBtnStyleEnum.Gray: return Color.FromArgb(220, 223, 230);
                default: return Color.Transparent;
            }
        }

        /// <summary> 带普通边框的编辑控件高度: 默认字体行高加上下边距 </summary>
        public static int GetControlHeightWithNormalBorder() => DefaultMainFont.Height + 10;

        // 每个验证码目录最后生成的验证码
        static readonly Dictionary<string, string> s_Codes = new Dictionary<string, string>();
        /// <summary>
        /// One shared generator picks the code characters, the noise-line ends and the character
        /// offsets.
        /// </summary>
        static readonly Random s_Rnd = new Random();
        /// <summary>
        /// The 32 characters leave out I, O, 0 and 1.
        /// </summary>
        const string CodeChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        /// <summary> 生成 count 个字符的验证码图片, 验证码记在 path 名下 </summary>
        public static Image UpdateClient(int count, string path)
        {
            // A count of zero or less still gives a one-character code.
            var chars = new char[Math.Max(count, 1)];
            for (int i = 0; i < chars.Length; i++)
                chars[i] = CodeChars[s_Rnd.Next(CodeChars.Length)];
            var code = new string(chars);
            // A null path is stored under the empty key, and a new code for the same path replaces
            // the old one. The lock guards the shared dictionary.
            lock (s_Codes) s_Codes[path ?? ""] = code;

            // Each character gets a 16-pixel cell, plus 8 pixels of margin overall, so a count of
            // 4 gives a 72 by 30 bitmap.
            var bmp = new Bitmap(chars.Length * 16 + 8, 30);
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold))
            {
                g.Clear(Color.White);
                for (int i = 0; i < 6; i++)
                    g.DrawLine(Pens.Silver, s_Rnd.Next(bmp.Width), s_Rnd.Next(bmp.Height), s_Rnd.Next(bmp.Width), s_Rnd.Next(bmp.Height));
                for (int i = 0; i < chars.Length; i++)
                    g.DrawString(chars[i].ToString(), font, Brushes.DarkBlue, 4 + i * 16, s_Rnd.Next(0, 5));
            }
            // The caller owns the returned bitmap and must dispose it.
            return bmp;
        }

        /// <summary> path 名下最后生成的验证码, 未生成时为空串 </summary>
        public static string PropertiesClient(string path)
        {
            // Null maps to the same empty key that UpdateClient uses.
            lock (s_Codes) return s_Codes.TryGetValue(path ?? "", out var code) ? code : string.Empty;
        }
    }
}
