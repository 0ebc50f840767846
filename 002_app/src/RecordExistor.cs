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

        public HashSet<string> RecordIdSet { get; set; }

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
        /// The key is the SkuId text followed by the model's hash code. A null SkuId contributes
        /// nothing. Lookups do not take the lock.
        /// </summary>
        public bool ExistRecord_链接(JdLinkModel instance)
        {
            var key = instance.SkuId?.ToString() + (instance as JdLinkModel).GetHashCode();
            return _SetRecordId.Contains(key);
        }

        public bool ExistRecord_SKU(JdSkuModel spec)
        {
            var key = spec.InSkuId + spec.SkuId;
            return _SetRecordId.Contains(key);
        }
    }
}
