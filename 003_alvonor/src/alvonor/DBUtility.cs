/*
 * Static helpers for reading nullable database values with defaults, removing CreateSql markers
 * from procedure and function text, and optionally hashing content through CalMd5.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.Data.Common;
using bstcs;
using System.Security.Cryptography;
using System.Data.SQLite;
namespace alvonor
{
    public class DBUtility
    {
        /// <summary>
        /// Both DBNull.Value and a plain null count as missing.
        /// </summary>
        public static bool IsDBNull(object first)
        {
            return DBNull.Value.Equals(first) || first == null;
        }

        public static bool IsNotDBNull(object setup)
        {
            return !IsDBNull(setup);
        }

        /// <summary>
        /// Trims both ends, so "  ab " becomes "ab". A missing value returns counter, which
        /// defaults to "".
        /// </summary>
        public static string GetStringField(object instance, string counter = "")
        {
            if (IsNotDBNull(instance))
            {
                return instance.ToString().TrimEnd().TrimStart();
            }
            else
                return counter;
        }

        /// <summary>
        /// Convert.ToInt32 throws on text that is not numeric. A missing value returns the given
        /// default.
        /// </summary>
        public static int GetInt32Field(object asset, int insertVISITORAt = 0)
        {
            if (IsNotDBNull(asset))
            {
                return Convert.ToInt32(asset);
            }
            else
                return insertVISITORAt;
        }

        public static string GetPureProcedureText(string v)
        {
            return v.Replace(CreateSql.RETURNALLSTRTOREPLACE, "");
        }

        public static string GetPureFunctionText(string res)
        {
            // The variable name is a GUID in "N" format, 32 hex digits without hyphens, so it is a
            // valid identifier after the @.
            return res.Replace(CreateSql.RETURNSTR, "SELECT @" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Returns the CalMd5 result only when isvisitor is true; otherwise v is returned
        /// unchanged.
        /// </summary>
        public static string GetContentMd5(string v, bool isvisitor = true)
        {
            if (isvisitor == true)
            {
                string aa = CalMd5.CalculateMD5Hash(v);
                return aa;
            }
            else return v;

        }
    }
}
