using app;
namespace dalmetia
{
    public enum EGridViewRunAs
    {
        /// <summary>
        /// Value 0, so an unset EGridViewRunAs reads as RunAsReader.
        /// </summary>
        RunAsReader,

        RunAsEditor
    }
}
