/*
 * Extensions that treat a DevExpress memo as a list of lines and accept files dropped onto it.
 * Reading splits the text on CRLF or LF and drops blank entries, and writing joins the list with
 * the platform newline. List-style file drops go through a DragFileListHandler created for each
 * binding. Its DragEnter handler allows a copy only when file paths are offered. Its DragDrop
 * handler writes the paths into the memo, runs the caller's check, and runs the caller's action
 * only if that check passes. Single-file binding is handed on to TextEdit_Extensions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ixnotia.Tool;
using dalmetia.Managers;
using dalmetia.Visitors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    public static class MemoEditExtensions
    {
        #region Val0-10
        /// <summary>
        /// 非空行列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetContentList(this MemoEdit last)
        {
            // Listing "\r\n" as a separator keeps a trailing '\r' off lines of Windows text, and
            // RemoveEmptyEntries drops blank lines, so "a\r\n\r\nb\n" gives ["a", "b"].
            // Whitespace-only lines such as " " are kept, a lone '\r' is not treated as a break,
            // and empty text gives an empty list.
            return new List<string>(last.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
        }
        #endregion

        #region Val0-11
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetContentList(this MemoEdit setup, List<string> vis)
        {
            // Replaces the whole text. ["a", "", "b"] becomes three lines, but GetContentList
            // reads them back as ["a", "b"] because blank entries are dropped. An empty list
            // clears the memo.
            setup.Text = string.Join(Environment.NewLine, vis);
        }
        #endregion

        #region Val0-12
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFile(this MemoEdit config, Func<string, bool> vis, Action<string> proc)
        {
            // Both delegates go on unchanged to TextEdit_Extensions, which does the binding for
            // the single-path case.
            TextEdit_Extensions.BindEvent_DragFile(config, vis, proc);
        }
        #endregion

        #region Val0-13
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFileList(this MemoEdit def, Func<List<string>, bool> vis, Action<List<string>> rule)
        {
            // Each call builds its own handler holding this binding's check and action. Calling
            // this twice on the same memo therefore subscribes two handlers, and the drop logic
            // then runs twice.
            var handler = new DragFileListHandler { _RoleSingleton = vis, _PolicySingleton = rule };
            // DragEnter decides whether a drop is allowed at all. WinForms raises DragDrop only
            // when the effect set here is not None.
            def.DragEnter += handler.FlushMapping;
            def.DragDrop += handler.RevertMapping;
        }
        #endregion
        #region Static Query

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollectRef()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortRef()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ManageRef()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReflectRef()
        {
            return true;
        }
        #endregion
        #region Nested Groups
        [Serializable]
        private sealed class LambdaCache
        {
            public readonly static LambdaCache _TokenizerSingleton = new LambdaCache();
            public static Func<string, bool> watcherSingleton;
            public static Func<string, string> templateSingleton;
            private static LambdaCache CloneStatus;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static LambdaCache()
            {
                StateCustomerVisitor.RateTag();
                PostStatus();
                CheckStatus();
                QueryStatus();
                IncludeStatus();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LambdaCache()
            {
            }

            #region Val0-17
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SetMapping(string em)
            {
                return true;
            }
            #endregion

            #region Val0-18
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string ManageMapping(string em)
            {
                return null;
            }
            #endregion
            #region Static Query

            #region Storage initial
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void PostStatus()
            {
            }
            #endregion

            #region SgValinitial
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CheckStatus()
            {
            }
            #endregion

            #region Method initial
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void QueryStatus()
            {
            }
            #endregion

            #region Static QueryInclude
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void IncludeStatus()
            {
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DeleteStatus()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static LambdaCache ResetStatus()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object RestartStatus(int res_low)
            {
                return null;
            }
            #endregion
        }
        private sealed class DragFileHandler
        {
            public Func<string, bool> _RepositorySingleton;
            public Action<string> workerSingleton;
            private static DragFileHandler EnableStatus;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DragFileHandler()
            {
            }

            #region Val0-14
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void EnableMapping(object sender, DragEventArgs e)
            {
            }
            #endregion

            #region Val0-15
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void DeleteMapping(object sender, DragEventArgs e)
            {
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            static DragFileHandler()
            {
                StateCustomerVisitor.RateTag();
                AddStatus();
                RegisterStatus();
                RunStatus();
            }
            #region Static Query

            #region ValaAdd
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RegisterStatus()
            {
            }
            #endregion

            #region DataSet
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitStatus()
            {
            }
            #endregion

            #region Method connect
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ConnectStatus()
            {
                return true;
            }
            #endregion

            #region Static QueryInstance
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragFileHandler MoveStatus()
            {
                return null;
            }
            #endregion

            #region Method run
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AddStatus()
            {
            }
            #endregion

            #region EventRun rdr
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RunStatus()
            {
            }
            #endregion
            #endregion
        }
        private sealed class DragDropContext
        {
            public DragEventArgs m_ParamSingleton;
            public DragFileHandler parameterSingleton;
            internal static DragDropContext MapStatus;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DragDropContext()
            {
            }

            #region Val0-16
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RemoveMapping()
            {
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            static DragDropContext()
            {
                StateCustomerVisitor.RateTag();
                StateCustomerVisitor.StartTag();
                InvokeField();
                PushField();
            }
            #region Static Query

            #region Hash commit
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InvokeField()
            {
            }
            #endregion

            #region VstValget
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CallField()
            {
            }
            #endregion

            #region Method prepare
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool PrepareStatus()
            {
                return true;
            }
            #endregion

            #region Val-EventSingleton set
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragDropContext RevertStatus()
            {
                return null;
            }
            #endregion

            #region Code collect
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void PushField()
            {
            }
            #endregion
            #endregion
        }
        private sealed class DragEnterContext
        {
            public DragEventArgs m_FieldSingleton;
            public DragFileHandler m_FacadeSingleton;
            internal static DragEnterContext ExcludeField;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DragEnterContext()
            {
            }

            #region Val0-20
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void VisitMapping()
            {
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            static DragEnterContext()
            {
                StateCustomerVisitor.RateTag();
                CancelField();
                InsertField();
                VerifyField();
            }

            #region Static Query

            #region Method insert
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InsertField()
            {
            }
            #endregion

            #region Val12
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SearchField()
            {
            }
            #endregion

            #region Val-ConceptInstance register
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool FlushField()
            {
                return true;
            }
            #endregion

            #region Val-ModelInstance get
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragEnterContext VisitField()
            {
                return null;
            }
            #endregion

            #region DataStorage
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CancelField()
            {
            }
            #endregion

            #region Val-TerminalValue release
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void VerifyField()
            {
            }
            #endregion
            #endregion
        }
        private sealed class DragFileListHandler
        {
            /// <summary>
            /// The check run on the full dropped path list. The action below is called only when
            /// this returns true.
            /// </summary>
            public Func<List<string>, bool> _RoleSingleton;
            /// <summary>
            /// The action that receives the accepted path list. Both delegates are set by
            /// BindEvent_DragFileList, and both must be non-null before a drop, because
            /// RevertMapping calls them directly.
            /// </summary>
            public Action<List<string>> _PolicySingleton;
            internal static DragFileListHandler CalculateField;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DragFileListHandler()
            {
            }

            #region Val0-19
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void FlushMapping(object sender, DragEventArgs e)
            {
                // An offer without file paths, such as plain text, leaves Effect at None, so the
                // cursor shows no-drop and DragDrop is not raised.
                if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
            }
            #endregion

            #region Val0-21
            /// <summary>
            /// The cast of the FileDrop data to string[] holds because FlushMapping allowed only
            /// drops that carry file paths. Casting sender to MemoEdit holds because
            /// BindEvent_DragFileList subscribes this handler only to a MemoEdit.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void RevertMapping(object sender, DragEventArgs e)
            {
                // 全部文件路径逐行写入, 验证通过后交给处理
                var files = new List<string>((string[])e.Data.GetData(DataFormats.FileDrop));
                ((MemoEdit)sender).SetContentList(files);
                // The memo text is replaced before the check runs, so a rejected list still shows
                // in the memo. Dropping two files always gives a two-line memo, whether or not the
                // action is then called.
                if (_RoleSingleton(files)) _PolicySingleton(files);
            }
            #endregion
            #region Static Query

            #region VstEnum
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ValidateField()
            {
            }
            #endregion

            #region Val-Action finder
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void TestField()
            {
            }
            #endregion

            #region Method select
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool SelectField()
            {
                return true;
            }
            #endregion

            #region Method customize
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragFileListHandler CustomizeField()
            {
                return null;
            }
            #endregion

            #region Method asset
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AssetField()
            {
            }
            #endregion
            #endregion
        }
        #endregion
    }
}
