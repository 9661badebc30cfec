using System.IO;

namespace BehaviorManager.model
{
    /// <summary>
    /// Pairs a behaviour pack's display name with its folder on disk.
    /// </summary>
    public class BehaviorPackData
    {
        /// <summary>
        /// Get/Sets the name of the behavior pack
        /// </summary>
        public string Name {  get; set; }

        /// <summary>
        /// Get/Sets the folder where the behavior is located
        /// </summary>
        public DirectoryInfo Folder { get; set; }
    }
}
