using System.IO;

namespace BehaviorManager.globals
{
    public class GlobalVars
    {
        /// <summary>
        /// The temporary folder, with its trailing separator, where the icon dialog starts.
        /// </summary>
        public static readonly string TEMP_FILE_PATH = Path.GetTempPath();
    }
}
