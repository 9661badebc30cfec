using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BehaviorManager.Tests
{
    /// <summary>
    /// Scratch folders and files for the tests; HOME is a scratch folder too (see README).
    /// </summary>
    static class TestFiles
    {
        public static string Folder(params string[] parts)
        {
            string path = Path.Combine(Path.GetTempPath(), "bm-tests", Path.GetRandomFileName(), Path.Combine(parts));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string Write(string folder, string relativePath, string text)
        {
            string path = Path.Combine(folder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }
    }
}
