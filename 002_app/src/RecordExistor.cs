using dalmetia;
using DataCollect.Models;
using System.Collections.Generic;

namespace app
{
    /// <summary>
    /// Process-wide singleton created under _SyncWorks.
    /// </summary>
    public class RecordExistor
    {
        HashSet<string> _SetRecordId = new HashSet<string>();

        public HashSet<string> RecordIdSet { get => _SetRecordId; set => _SetRecordId = value; }

        static RecordExistor _Instance = null;
        static object _SyncWorks = new object();

        public void ClearSession()
        {
            lock (_SyncWorks)
            {
                _SetRecordId.Clear();
            }
        }
        protected RecordExistor()
        { }

        public static RecordExistor GetRef()
        {
            lock (_SyncWorks)
            {
                if (_Instance == null)
                {
                    _Instance = new RecordExistor();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// The key is the SkuId text. The first check of a key records it and answers false;
        /// later checks of the same key answer true until ClearSession.
        /// </summary>
        public bool ExistRecord_链接(JdLinkModel instance)
        {
            var key = instance.SkuId?.ToString();
            lock (_SyncWorks) return !_SetRecordId.Add(key);
        }

        public bool ExistRecord_SKU(JdSkuModel spec)
        {
            var key = spec.InSkuId + spec.SkuId;
            lock (_SyncWorks) return !_SetRecordId.Add(key);
        }
    }
}
