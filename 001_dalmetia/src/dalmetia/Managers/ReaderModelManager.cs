namespace dalmetia.Managers
{
    // Hidden-string hook called from static constructors: left empty.
    public static class ReaderModelManager
    {
        public static void CompareVal() { }
    }
}
