/*
 * Holds application-wide configuration as static state: flags, price and license strings, login
 * and VIP values, and the SQLite file name and password. The SQLite pair are auto-properties; the
 * rest are static properties over private backing fields. The static constructor runs before any
 * member is first used. It calls PopMessage, GetCode, EnableProducer and RestartProducer in that
 * order, then sets defaults: an empty PRODUCT_CONF, SHOW_PAY true, and SOFT_PRICE and License
 * taken from ConcatProducer. Because everything is static, all callers share one set of values.
 */
using System.Collections.Generic;

namespace app
{
    public class settings
    {
        /// <summary>
        /// Public field created empty by the static constructor. Any code may mutate or replace it,
        /// and its default string comparer matches keys case-sensitively.
        /// </summary>
        public static Dictionary<string, object> PRODUCT_CONF;
        private static bool m_Bridge;
        private static bool _Writer;
        private static string m_Consumer;
        private static string proccesor;
        private static bool _Process;
        private static string m_Policy;
        private static string _Reponse;
        private static string _Wrapper;

        internal static settings VisitProducer;

        /// <summary>
        /// 自动生成授权文件
        /// </summary>
        public static bool bAutoLic
        {
            // Reads m_Bridge, the same flag InitProducer returns. It starts false.
            get
            {
                return m_Bridge;
            }
            set
            {
                m_Bridge = value;
            }
        }

        /// <summary>
        /// 是否显示打赏码
        /// </summary>
        public static bool SHOW_PAY
        {
            // Starts true because the static constructor sets _Writer; LoginStatus and bAutoLic
            // start false.
            get
            {
                return _Writer;
            }
            set
            {
                _Writer = value;
            }
        }

        /// <summary>
        /// 购件价格
        /// </summary>
        public static string SOFT_PRICE
        {
            // Initial value comes from ConcatProducer(4878) in the static constructor.
            get
            {
                return _Reponse;
            }
            set
            {
                _Reponse = value;
            }
        }

        /// <summary>
        /// 软件授权码加密密文
        /// </summary>
        public static string License
        {
            // Initial value comes from ConcatProducer(4898) in the static constructor.
            get
            {
                return _Wrapper;
            }
            set
            {
                _Wrapper = value;
            }
        }

        public static bool LoginStatus
        {
            get
            {
                return _Process;
            }
            set
            {
                _Process = value;
            }
        }

        public static string EndVip
        {
            get
            {
                return m_Policy;
            }
            set
            {
                m_Policy = value;
            }
        }

        /// <summary>
        /// 数据库文件名
        /// </summary>
        public static string SQLITE_DB_NAME { get; set; } = "JdSkuApp.db";

        /// <summary>
        /// 数据库加密使用的密码
        /// </summary>
        public static string SQLITE_DB_PWD { get; set; }

        public settings()
        {
        }

        /// <summary>
        /// The serializer calls and the two producer hooks run while every backing field still
        /// holds its default (null or false). PRODUCT_CONF and the other values are assigned only
        /// afterwards.
        /// </summary>
        static settings()
        {
            JdSkuApp.Serialization.ExpressionWorkerSerializer.PopMessage();
            JdSkuApp.Serialization.ExpressionWorkerSerializer.GetCode();
            EnableProducer();
            RestartProducer();
            PRODUCT_CONF = new Dictionary<string, object>();
            _Writer = true;
            // Each cast accepts a string or null. Any other returned object throws
            // InvalidCastException, which would surface as a TypeInitializationException on first
            // use of settings.
            _Reponse = (string)ConcatProducer(4878);
            _Wrapper = (string)ConcatProducer(4898);
        }

        internal static void EnableProducer()
        {
        }

        internal static void RestartProducer()
        {
        }

        /// <summary>
        /// Returns the same backing flag as the bAutoLic getter.
        /// </summary>
        internal static bool InitProducer()
        {
            return m_Bridge;
        }

        internal static settings CallProducer()
        {
            return null;
        }

        internal static object ConcatProducer(int first)
        {
            return null;
        }
    }
}
