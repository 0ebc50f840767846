/*
 * A serializable container for one page of results. PageList and DataCount are aliases over the
 * same storage as RecordList and TotalCount, and only those two are data members, so PageCount and
 * PageSize are left out of data-contract serialization. PageSize starts at 10. Calls to Print are
 * compiled only when DEBUG or TRACE is defined, and the method does nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace alvonor
{
    /// <summary>
    /// 页码mode
    /// </summary>
    [Serializable]
    [DataContract]
    public class PageModel<T>
    {
        private int _TotalCount;
        private List<T> _RecordList;

        [DataMember]
        public int TotalCount
        {
            get { return _TotalCount; }
            set { _TotalCount = value; }
        }
        [DataMember]
        public List<T> RecordList
        {
            get { return _RecordList; }
            set { _RecordList = value; }
        }

        public List<T> PageList
        {
            get { return RecordList; }
            set { RecordList = value; }
        }
        public int DataCount
        {
            get { return TotalCount; }
            set { TotalCount = value; }
        }
        public int PageCount { get; set; }
        public int PageSize { get; set; } = 10;

        [System.Diagnostics.Conditional("DEBUG")]
        [System.Diagnostics.Conditional("TRACE")]
        public void Print()
        {
        }
    }
}
