using System.IO;
using System.Windows.Forms;

namespace BehaviorManager.helpers
{
    /// <summary>
    /// Turns file system activity under a pack folder into the global dirty flag.
    /// </summary>
    public class FileSystemWatcherHelper
    {
        /// <summary>
        /// Create a file system watcher or the given path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static FileSystemWatcher AddWatch(string path)
        {
            // The caller owns the returned watcher and should pass it to RemoveWatch when done.
            FileSystemWatcher watcher = new FileSystemWatcher();
            watcher.Path = path;

            /* Watch for changes in LastWrite times, and the renaming of files or directories.
               Not LastAccess: listing the pack folders again reads them, which would raise
               another change at once and relist them without end. */
            watcher.NotifyFilter = NotifyFilters.LastWrite
               | NotifyFilters.FileName | NotifyFilters.DirectoryName;

            // Watch all files.
            watcher.Filter = "*.*";

            // Add event handlers.
            watcher.Changed += new FileSystemEventHandler(OnChanged);
            // Create, delete and rename all go to the same handler, since any of them means the
            // pack contents changed.
            watcher.Created += new FileSystemEventHandler(OnChanged);
            watcher.Deleted += new FileSystemEventHandler(OnChanged);
            // RenamedEventArgs derives from FileSystemEventArgs, so OnChanged fits the
            // RenamedEventHandler signature.
            watcher.Renamed += new RenamedEventHandler(OnChanged);

            // Begin watching.
            watcher.EnableRaisingEvents = true;
            // Set after EnableRaisingEvents, so events in subfolders are only reported once this
            // line has run.
            watcher.IncludeSubdirectories = true;

            return watcher;
        }

        /// <summary>
        /// Catch the file system events, notify the manager that something hs happened
        /// letting us know to re-catalog the files
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private static void OnChanged(object source, FileSystemEventArgs e)
        {
            // Raised on a thread-pool thread rather than the UI thread; it only sets a bool.
            globals.Working.IsDirty = true;
        }


        /// <summary>
        /// Remove all the watchers events
        /// </summary>
        /// <param name="watcher"></param>
        public static void RemoveWatch(FileSystemWatcher watcher)
        {
            if (watcher == null)
            {
                return;
            }

            // Removing a new delegate to the same static method unsubscribes, because delegates to
            // one static method compare equal.
            watcher.Changed -= new FileSystemEventHandler(OnChanged);
            watcher.Created -= new FileSystemEventHandler(OnChanged);
            watcher.Deleted -= new FileSystemEventHandler(OnChanged);
            watcher.Renamed -= new RenamedEventHandler(OnChanged);
            // The watcher is stopped and disposed; clearing the local parameter leaves the caller's
            // reference unchanged.
            watcher.Dispose();
            watcher = null;
        }
    }
}
