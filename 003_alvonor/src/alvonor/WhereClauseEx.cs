/*
 * Replaces the {IsValidate1} and {IsValidate2} markers in SQL text with an IsValidate IN (1)
 * filter, starting it with WHERE or AND as needed.
 */
using System;

namespace alvonor
{
    public class WhereClauseEx
    {
        /// <summary>
        /// Text with no marker is returned unchanged. If the text contains "where " or "WHERE ",
        /// attr picks the joiner: NoWhere gives WHERE, and anything else gives AND. Otherwise WHERE
        /// is used. Mixed case such as "Where " is not detected.
        /// </summary>
        public static string GetWhereClause<T>(string key, EDataQueryType attr)
        {
            string text = key;
            bool flag = text.Contains("{IsValidate1}") || text.Contains("{IsValidate2}");
            string result;
            if (!flag)
            {
                result = text;
            }
            else
            {
                bool flag2 = text.Contains("where ") || text.Contains("WHERE ");
                if (flag2)
                {
                    text = text.Replace("{IsValidate1}", WhereClauseEx.GetWhereKeyword(attr) + "IsValidate IN (1) ")
                        .Replace("{IsValidate2}", WhereClauseEx.GetWhereKeyword(attr) + "IsValidate IN (1) ");
                }
                else
                {
                    text = text.Replace("{IsValidate1}", "WHERE " + "IsValidate IN (1) ")
                        .Replace("{IsValidate2}", "WHERE " + "IsValidate IN (1) ");
                }
                result = text;
            }
            return result;
        }

        private static string GetWhereKeyword(EDataQueryType queryType)
        {
            return (queryType == EDataQueryType.NoWhere) ? "WHERE " : " AND ";
        }
    }
}
