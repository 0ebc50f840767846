// Stand-in for DevExpress (part 1 types that part 2 needs until part 1 has them; delete each once main has it).
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }
    }

    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
        public Font Font { get; set; } = System.Windows.Forms.Control.DefaultFont;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem
    {
        public string Name { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
