// Stand-in for DevExpress (not served here): what 001_dalmetia needs that the other parts lack.
namespace DevExpress.XtraEditors
{
    /// <summary>Lookup editor whose popup is a TreeList; here only the edit box.</summary>
    public class TreeListLookUpEdit : ButtonEdit
    {
    }
}
