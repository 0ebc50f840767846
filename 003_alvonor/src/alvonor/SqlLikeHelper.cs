/*
 * Builds SQL LIKE fragments by splicing a keyword straight into the SQL text after escaping it,
 * rather than binding it as a parameter.
 */
using System;
using System.Data.SqlClient;
using bstmsg;
using alvonorTool;

namespace alvonor
{
    public partial class SqlLikeHelper
    {
        /// <summary>
        /// For example, "50%_a" becomes "50[%][_]a" and "O'Neil" becomes "O''Neil". Each wildcard
        /// is bracketed before quotes are doubled.
        /// </summary>
        public static string GetSafedKeywrod(string param)
        {
            // 通配符 [ % _（及 \）括起成字面量，] 在括号外本就是字面量；' 双写
            return System.Text.RegularExpressions.Regex.Replace(param, @"[\\\[%_]", "[$0]").Replace("'", "''");
        }

        /// <summary>
        /// Turns the prefix match into a contains match. For instance "ab" on "t.Name" first gives
        /// " t.Name like N'ab%'" and then " t.Name like N'%ab%'". The no-keyword form " like '%'"
        /// has no N, so the replace leaves it unchanged.
        /// </summary>
        public static string GetLikeParamedSql(string instance, string result, bool removedic = true)
        {
            return GetRightLikeParamedSql((removedic ? instance.Trim(LikeClearChars) : instance), result).Replace(" like N'", " like N'%");
        }

        public static string GetRightLikeParamedSql(string init, string cont, bool writerole = true)
        {
            // An empty keyword with an empty column gives an always-true " 1=1 ". With a column,
            // it gives "like '%'", which matches any non-null value.
            if ((init.Length == 0)) {
                if ((cont.Length == 0)) {
                    return " 1=1 ";
                }
                else {
                    return " " + cont + " like '%'";
                }
            }
            // A keyword without a column yields an empty fragment, which the caller must handle.
            if ((cont.Length == 0)) {
                return "";
            }
            string keyword = GetSafedKeywrod(init);
            string collate = "";
            // Collation is added only for a column name with exactly one dot, such as "t.Name",
            // and not for "Name" or "db.t.Name".
            if (writerole && cont.Split('.').Length == 2) {
                collate = " collate Chinese_PRC_CS_AS_WS ";
            }
            return " " + cont + " like N'" + keyword + "%'" + collate;
        }

    }
}
