/*
 * Groups fixed file-name strings as public constants for the app.
 */
namespace app
{
    public class AppConst
    {
        public const string UPDATE_APP_PATH = "Update.exe";
        public const string AGENT_SO_FILE = "agent.so";
        public const string FILE_LOCK_EXT = "lock.ext";
    }
}
