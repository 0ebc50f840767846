/*
 * Three best-fit choices numbered from 1, so default(EBestFitScheme), which is 0, matches no
 * member.
 */
namespace app
{
    public enum EBestFitScheme : int
    {
        eNever = 1,
        eWhenFirstOpen = 2,
        eWhenEveryOpen = 3,
    }
}
