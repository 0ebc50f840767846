/*
 * Confirm is 1 and close is 0, so default(EDialogButtonResult) means close.
 */
using app;
namespace dalmetia
{
    public enum EDialogButtonResult
    {
        eConfirmButtonSelect = 1,
        eCloseButtonSelect = 0,
    }
}
