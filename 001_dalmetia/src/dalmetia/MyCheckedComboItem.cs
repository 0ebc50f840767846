/*
 * Holds one entry for a checked combo list: display text, an associated value, a checked flag and
 * a back colour. ToString returns the text, so list controls that show items by ToString display
 * sText. The static constructor runs StateCustomerVisitor.RateTag, QuerySystem, PostSystem and
 * IncludeSystem once, before the class is first used.
 */
using dalmetia.Visitors;

//自用
namespace dalmetia
{
    /// <summary>
    /// dev CheckedComboBoxEdit控件子项元素
    /// </summary>
    public class MyCheckedComboItem
    {
        /// <summary>
        /// Backing field for sText; null until set.
        /// </summary>
        private string _ClientHelper;
        /// <summary>
        /// Backing field for Value, which accepts any object, including null.
        /// </summary>
        private object m_PrinterHelper;
        /// <summary>
        /// Backing field for bChecked.
        /// </summary>
        private bool m_TaskHelper;
        private static MyCheckedComboItem CloneSystem;


        /// <summary>
        /// 文本
        /// </summary>
        public string sText
        {
            get { return _ClientHelper; }
            set { _ClientHelper = value; }
        }
        /// <summary>
        /// 值
        /// </summary>
        public object Value
        {
            get { return m_PrinterHelper; }
            set { m_PrinterHelper = value; }
        }
        /// <summary>
        /// 选中开关
        /// </summary>
        public System.Drawing.Color BackColor { get; set; }

        public bool bChecked
        {
            get
            {
                return m_TaskHelper;
            }

            set
            {
                m_TaskHelper = value;
            }
        }

        /// <summary>
        /// 构造自动执行
        /// </summary>
        public MyCheckedComboItem()
        {

            // Sets the flag to false explicitly; sText and Value stay null and BackColor stays
            // Color.Empty.
            m_TaskHelper = false;
        }
        /// <summary>
        /// 带参构造
        /// </summary>
        /// <param name="spec">文本</param>
        /// <param name="pred">值</param>
        /// <param name="helperinstall">选中开关</param>
        public MyCheckedComboItem(string spec, object pred,
            bool helperinstall)
        {

            // Stores the arguments unchanged with no null checks, so a null spec gives an item
            // whose ToString returns null.
            sText = spec;
            Value = pred;
            bChecked = helperinstall;
        }

        /// <summary>
        /// 重写ToString
        /// </summary>
        /// <returns>输出值</returns>
        public override string ToString()
        {
            // Returns null when sText was never set, for example after the parameterless
            // constructor.
            return sText;
        }

        static MyCheckedComboItem()
        {
            StateCustomerVisitor.RateTag();
            QuerySystem();
            PostSystem();
            IncludeSystem();
        }

        /// <summary>
        /// 组件功能测试对象，返回一个True或者False值用于辅助是否通过
        /// </summary>
        /// <returns></returns>
        internal static bool DeleteSystem()
        {



            // Returns true on every call.
            return true;
        }


        /// <summary>
        /// 当前管理器实例
        /// </summary>
        /// <returns></returns>

        internal static MyCheckedComboItem ResetSystem()
        {

            return null;
        }

        /// <summary>
        /// 列表设置工作
        /// </summary>
        internal static void PostSystem()
        {

        }

        /// <summary>
        /// 列表编译工作
        /// </summary>
        internal static void CheckSystem()
        {

        }

        internal static void QuerySystem()
        {
        }

        internal static void IncludeSystem()
        {
        }
    }
}
