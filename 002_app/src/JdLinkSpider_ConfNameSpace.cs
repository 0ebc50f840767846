/*
 * Key names shared by the keyword dialog's saved file, the object passed to its callback and the
 * URL builder. Changing a value leaves files saved under the old name unread for that setting.
 */
namespace app
{
    public class JdLinkSpider_ConfNameSpace
    {
        public const string sKeyword = "sKeyword";
        public const string sDropKeyword = "sDropKeyword";
        public const string sMinPrice = "sMinPrice";
        public const string sMaxPrice = "sMaxPrice";
        public const string sSortIndex = "sSortIndex";
        public const string sSortType = "sSortType";
        public const string sTotalNum = "sTotalNum";
        public const string sEveryNum = "sEveryNum";
        public const string checked_options = "checked_options";
    }
}
