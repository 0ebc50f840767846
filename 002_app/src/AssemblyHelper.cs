/*
 * Loads images embedded as manifest resources in the running assembly.
 */
using System.IO;
using System.Reflection;

namespace app
{
    public class AssemblyHelper
    {
        static string _Str = Assembly.GetExecutingAssembly().GetName().Name;
        static Assembly _ds = Assembly.GetExecutingAssembly();

        /// <summary>
        /// The resource name is the assembly name, a dot, then item; a missing resource yields
        /// null.
        /// </summary>
        public static System.Drawing.Image GetImage(string item) =>  _ds.GetManifestResourceStream(_Str + "." + item) is Stream m ? System.Drawing.Image.FromStream(m) : null;
    }
}
