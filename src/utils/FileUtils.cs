using System;
using System.IO;
using System.Windows.Forms;

namespace BehaviorManager.utils
{
    public class FileUtils
    {
        /// <summary>
        /// Opens an OpenFileDialog and Return Selected Path
        /// </summary>
        /// <param name="extName"></param>
        /// <param name="dialoginfo"></param>
        /// <param name="initialDir"></param>
        /// <param name="fileName"></param>
        /// <returns>
        /// The OpenFileDialog path
        /// </returns>
        internal static string OpenBrowser(string extName, string dialoginfo, string initialDir, string fileName = "")
        {
            OpenFileDialog dialog = new OpenFileDialog();
            string filePath = null;
            initialDir = CleanInitialDir(initialDir);
            dialog.DefaultExt = extName;
            dialog.Filter = dialoginfo;
            dialog.InitialDirectory = initialDir;
            dialog.FileName = fileName;
            DialogResult result = dialog.ShowDialog();

            // Process open file dialog box results
            if (result == DialogResult.OK)
            {
                filePath = dialog.FileName;
            }
            dialog.Dispose();

            return filePath;
        }

        /// <summary>
        /// Opens an OpenFileDialog with the given filter and returns the selected path, or null
        /// </summary>
        internal static string BrowseForFile(string title, string filter, string initialDir, string fileName)
        {
            return OpenBrowser("", filter, initialDir, fileName ?? "");
        }

        /// <summary>
        /// Opens an OpenFileDialog filtered to the files of the media type and returns the
        /// selected path, or null
        /// </summary>
        internal static string BrowseForMedia(MediaType mediaType, string initialDir, string fileName, string title)
        {
            return BrowseForFile(title, ImageUtils.ImagesFilter, initialDir, fileName);
        }

        /// <summary>
        /// Removes the Filename of the path
        /// </summary>
        /// <param name="initialDir"></param>
        /// <returns>
        /// Thepath without the filename
        /// </returns>
        private static String CleanInitialDir(String initialDir)
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(initialDir))
                {
                    initialDir = System.IO.Path.GetDirectoryName(initialDir);
                }
            }
            catch (Exception ex)
            {

            }

            return initialDir;
        }
    }
}
