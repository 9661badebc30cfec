namespace BehaviorManager.globals
{
    /// <summary>
    /// Process-wide editor state held in static properties, shared by every form and helper.
    /// </summary>
    public class Working
    {
        /// <summary>
        /// Get/Sets a flag whether the activce pack has been changed (is "Dirty")
        /// </summary>
        public static bool IsDirty { get; set; } = false;

        /// <summary>
        /// Get/Sets the current active world path
        /// </summary>
        public static string ActiveWorldPath { get; set; }

        /// <summary>
        /// Get/Sets the current active view type for the JSON viewer
        /// </summary>
        public static JSONViewType JsonView { get; set; } = JSONViewType.Treeview;
    }
}
