/*
 * Serializable holder for per-session values, each public property backed by a private field.
 */
using System;

namespace alvonor
{
    [Serializable]
    public class SHeaderCookies
    {
        public string ConnectStr
        {
            get { return this.m_Bridge; }
            set { this.m_Bridge = value; }
        }
        

        private string m_Bridge;
        private int m_Base;
        private string descriptor;
        private bool _Task;
        private string m_Strategy;
        private string m_Broadcaster;

        public string sSuperName
        {
            get { return this.m_Strategy; }
            set { this.m_Strategy = value; }
        }
        public int nCzyId
        {
            get { return this.m_Base; }
            set { this.m_Base = value; }
        }
        public string sOS
        {
            get { return this.descriptor; }
            set { this.descriptor = value; }
        }
        public bool bRemoteHelp
        {
            get { return this._Task; }
            set { this._Task = value; }
        }
        public string sToken
        {
            get { return this.m_Broadcaster; }
            set { this.m_Broadcaster = value; }
        }

        /// <summary>排序列 / 方向</summary>
        public string priName { get; set; }
        public string seqName { get; set; }

        /// <summary>
        /// Resets sSuperName to null and the other strings to "", nCzyId to 0 and bRemoteHelp to
        /// false. priName and seqName keep their values.
        /// </summary>
        public void ClearCookies()
        {
            this.sSuperName = null;
            this.nCzyId = 0;
            this.sOS = "";
            this.ConnectStr = "";
            this.bRemoteHelp = false;
            this.sToken = "";
        }
    }
}
