/*
 * Runs a fixed chain of calls into StateCustomerVisitor and ReaderModelManager once, when the type
 * is first used, and exposes a static InsertInvocation slot that two methods test for null or
 * return.
 */
using System.Runtime.CompilerServices;

internal class InvocationHost
{
    internal static InvocationHost InsertInvocation;
    /// <summary>
    /// This explicit static constructor runs before the first use of any member. An outside call to
    /// VerifyInvocation therefore runs StartTag twice: once here, then once in the call itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static InvocationHost()
    {
        dalmetia.Visitors.StateCustomerVisitor.RateTag();
        VerifyInvocation();
        CalculateInvocation();
        SelectInvocation();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void VerifyInvocation()
    {
        dalmetia.Visitors.StateCustomerVisitor.StartTag();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CalculateInvocation()
    {
        dalmetia.Visitors.StateCustomerVisitor.OrderTag();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SelectInvocation()
    {
        dalmetia.Managers.ReaderModelManager.CompareVal();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool SearchInvocation()
    {
        return InsertInvocation == null;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static InvocationHost CancelInvocation()
    {
        return InsertInvocation;
    }
}
