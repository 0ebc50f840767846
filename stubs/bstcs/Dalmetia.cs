// Stand-in for the maker's library bstcs (not served here): what 001_dalmetia calls.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace bstcs
{
    public static class TryWriteLine
    {
        public static void Write2(string tag, string msg)
        {
            System.Diagnostics.Trace.WriteLine("[" + tag + "] " + msg);
        }
    }

    public static class UIMsg
    {
        public static void ShowWarning(string msg)
        {
            MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    public static class bconf
    {
        /// <summary>
        /// Sets the form's size from the line "key=width,height" of config.ini beside the program.
        /// </summary>
        public static void GetSettingSize(Form form, string key)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            if (!File.Exists(path))
                return;
            foreach (var line in File.ReadAllLines(path))
            {
                var kv = line.Split(new[] { '=' }, 2);
                if (kv.Length < 2 || kv[0].Trim() != key)
                    continue;
                var wh = kv[1].Split(',');
                int w, h;
                if (wh.Length == 2 && int.TryParse(wh[0], out w) && int.TryParse(wh[1], out h))
                    form.Size = new Size(w, h);
            }
        }

        /// <summary>
        /// Writes the form's size as the line "key=width,height" of config.ini, replacing that key's line.
        /// </summary>
        public static void SaveSettingSize(Form form, string key)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            var lines = new System.Collections.Generic.List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
            lines.RemoveAll(l => l.Split('=')[0].Trim() == key);
            lines.Add(key + "=" + form.Width + "," + form.Height);
            File.WriteAllLines(path, lines);
        }
    }
}
