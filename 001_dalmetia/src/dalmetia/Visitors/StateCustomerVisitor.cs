namespace dalmetia.Visitors
{
    // Hidden-string hook called from static constructors: left empty.
    public static class StateCustomerVisitor
    {
        public static void RateTag() { }
        public static void StartTag() { }
        public static void OrderTag() { }
    }
}
