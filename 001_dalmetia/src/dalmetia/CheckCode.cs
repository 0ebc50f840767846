/*
 * Shows a code image in a PictureEdit and keeps CodeString in step with it. RefreshCode asks
 * BrivonorPublicConst for a new image of CharCount characters under the startup path, then reads
 * the string back from the same path. A new code is made when the control is built, whenever
 * CharCount is assigned, and in OnCodeClick, which also turns the picture's background red.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Skins;
using System.ComponentModel;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace dalmetia
{
    /// <summary>
    /// 验证码控件
    /// </summary>
    public partial class CheckCode : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Set back to null by Dispose, whichever instance is the one being disposed.
        /// </summary>
        internal static CheckCode s_Current;

        #region 私有变量
        /// <summary>
        /// 显示验证码中的字符个数
        /// </summary>
        private int m_CharCount = 4;
        /// <summary>
        /// 验证码图片保存路径
        /// </summary>
        private string m_ImagePath = Application.StartupPath;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 显示验证码
        /// </summary>
        private PictureEdit pictureEdit1;

        /// <summary>
        /// 显示验证码中的字符个数
        /// </summary>
        public int CharCount
        {
            get { return m_CharCount; }
            // Every assignment regenerates the image and string, even if the count is unchanged.
            set { m_CharCount = value; RefreshCode(); }
        }
        #endregion

        /// <summary>
        /// 验证码图片画布
        /// </summary>
        public CheckCode()
        {
            InitializeComponent();
            // The first code is produced only after InitializeComponent has set up pictureEdit1.
            LoadCode();
        }


        #region 系统方法


        /// <summary>
        /// 生成验证码（生成的验证码可能是字母或数字）
        /// </summary>
        /// <returns></returns>
        public string CodeString
        {
            // Holds the text last read by RefreshCode or OnCodeReload; the public setter lets
            // callers overwrite it without changing the image.
            get;
            set;
        }

        #endregion

        #region lamda表达式
        void OnCodeClick(object sender, EventArgs e)
        {
            // WriteClient returns true unconditionally, so every click leaves the background red.
            if (CheckCode.WriteClient())
                pictureEdit1.BackColor = Color.Red;
            RefreshCode();
        }

        void RefreshCode()
        {
            // The image is generated before the string is read, so both come from the same path in
            // the same step.
            pictureEdit1.Image = BrivonorPublicConst.UpdateClient(this.CharCount, m_ImagePath);
            this.CodeString = BrivonorPublicConst.PropertiesClient(m_ImagePath);
        }



        void OnCodeReload(object sender, EventArgs e)
        {
            // Rereads the string without drawing a new image.
            this.CodeString = BrivonorPublicConst.PropertiesClient(m_ImagePath);
        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            pictureEdit1.MouseClick -= OnCodeClick;
            CheckCode.s_Current = null;
            GC.SuppressFinalize(this);
            base.Dispose(disposing);

        }

        void LoadCode()
        {
            RefreshCode();
        }

        static CheckCode()
        {
            Visitors.StateCustomerVisitor.RateTag();
            Visitors.StateCustomerVisitor.StartTag();
            SortClient();
            PatchClient();
        }

        #region 初始化验证码控件
        /// <summary>
        /// These helpers have empty bodies or return a fixed true or null.
        /// </summary>
        internal static bool WriteClient()
        {
            return true;
        }

        internal static CheckCode CollectClient()
        {
            return null;
        }

        internal static void SortClient()
        {
        }

        internal static void ResolveClient()
        {
        }

        internal static object ManageClient(int res_low)
        {
            return null;
        }

        internal static void PatchClient()
        {
        }
        #endregion
    }
}
