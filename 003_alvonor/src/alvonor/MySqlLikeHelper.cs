/*
 * Escapes user keywords for MySQL LIKE and builds contains or starts-with LIKE expressions around
 * them.
 */
using System;

namespace alvonor
{
    public class MySqlLikeHelper
    {
        public static string GetSafedKeywrod(string res)
        {
            // Percent signs are escaped before ".*?" turns into %, so the new wildcard stays live.
            // For example, "a_b.*?" becomes "a\_b%".
            return res.Replace("(", "\\(").Replace(")", "\\)").Replace("{", "\\{").Replace("}", "\\}").Replace("%", "\\%").Replace("_", "\\_").Replace(".*?", "%");
        }
        public static string GetLikeParamedSql(string init, string map, bool isthird = true)
        {
            // When isthird is false, the column text is returned with no condition added.
            if (isthird == true)
                return init + " like CONCAT(CONCAT('%'," + MySqlLikeHelper.GetSafedKeywrod(map) + "),'%')";
            else
                return init;
        }
        public static string GetRightLikeParamedSql(string param, string selection, bool countproc = true)
        {
            if (countproc == true)
                return param + " like CONCAT(CONCAT(" + MySqlLikeHelper.GetSafedKeywrod(selection) + ",'%'))";
            else
                return param;
        }
    }
}
