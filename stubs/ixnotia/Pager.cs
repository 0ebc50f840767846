// Stand-in for the maker's library ixnotia (not served here): the paging types Pager uses.
using System;
using System.Data;

namespace ixnotia
{
    /// <summary>
    /// 分页信息: 当前页(0起), 每页条数, 总条数, 当前页数据
    /// </summary>
    public class PagerInfo
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int RecordCount { get; set; }
        public DataTable listData { get; set; }
    }

    public class PageChangedEventArgs : EventArgs
    {
        public PageChangedEventArgs(int pageIndex) { PageIndex = pageIndex; }
        public int PageIndex { get; }
    }

    public delegate void PageChangedEventHandler(object sender, PageChangedEventArgs e);
    public delegate void ExportCurrentEventHandler(object sender, EventArgs e);
    public delegate void ExportAllEventHandler(object sender, EventArgs e);
}

namespace ixnotia.Tool
{
    internal static class PagerToolMarker { }
}
