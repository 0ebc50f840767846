// Stand-in for DevExpress.XtraRichEdit (not served here): RichEditControl over a RichTextBox.
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple, Draft, PrintLayout }

    public class DraftView
    {
        public bool AllowDisplayLineNumbers { get; set; }
    }

    public class RichEditViewRepository
    {
        public DraftView DraftView { get; } = new DraftView();
    }

    public class RichEditControl : RichTextBox
    {
        public RichEditViewType ActiveViewType { get; set; } = RichEditViewType.PrintLayout;
        public RichEditViewRepository Views { get; } = new RichEditViewRepository();
    }
}

// Namespaces the callers only name in usings.
namespace DevExpress.XtraRichEdit.Import.Doc { internal static class NamespaceOnly { } }
namespace DevExpress.XtraRichEdit.Model.History { internal static class NamespaceOnly { } }
