// Stand-in for the maker's library AppCross (not served here).
namespace AppCross
{
    /// <summary>
    /// Options handed to the message-box helpers; the callers pass none.
    /// </summary>
    public class MsgDialogSetting
    {
    }
}
