using System;

namespace BehaviorManager.events
{
    /// <summary>
    /// Carries the full path of the file that a pack listing selected or deleted.
    /// </summary>
    public class WorldSelectedEventArgs : EventArgs
    {
        public WorldSelectedEventArgs(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    /// <summary>
    /// Carries the full path of the file whose editor tab got selected.
    /// </summary>
    public class FileSelectedEventArgs : EventArgs
    {
        public FileSelectedEventArgs(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    /// <summary>
    /// Carries the full paths of a file before and after a rename.
    /// </summary>
    public class FileRenamedEventArgs : EventArgs
    {
        public FileRenamedEventArgs(string oldPath, string newPath)
        {
            OldPath = oldPath;
            NewPath = newPath;
        }

        public string OldPath { get; }

        public string NewPath { get; }
    }
}
