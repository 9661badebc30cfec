using System;
using System.IO.Compression;
using System.Windows.Forms;

namespace BehaviorManager.Workers
{
    /// <summary>
    /// Packs folders into .mcpack files, which are zip archives, and unpacks them again.
    /// </summary>
    public class ArchiveWorker
    {

        private static readonly String ZIP_NAME = "addon.json";

        public void CreateMCPack(string path)
        {
            // Create and configure save file dialog box
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            String resultMsg = "Successfully created MCPack";
            String fileName = System.IO.Path.GetFileName(path);
            dialog.Filter = "MCPack Files (*.mcpack)|*.mcpack";
            dialog.FileName = fileName;
            // Process save file dialog box results
            if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName.Length > 0)
            {
                string exportPath = dialog.FileName;


                // CreateFromDirectory throws when the target exists, so an overwrite confirmed in
                // the dialog needs the old file gone first; File.Delete does nothing if the file
                // is missing.
                System.IO.File.Delete(exportPath);

                Boolean isSuccess = BuildZip(path, exportPath);

                if (!isSuccess)
                {
                    resultMsg = "Failed to create MCPack";
                }

                System.Windows.Forms.MessageBox.Show(resultMsg, "Build Addon");
            }
        }

        /// <summary>
        /// Selects Zip archive and extracts to extractPath
        /// </summary>
        /// <param name="extractPath"></param>
        public Boolean ExtractMCPack(string extractPath)
        {
            String resultMsg = "Successfully imported MCPack";
            Boolean isSuccess = true;

            // Create and configure open file dialog box:
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
            fileDialog.Filter = "MCPack Files (*.mcpack)|*.mcpack";
            // Process open file dialog box results:
            if ( fileDialog.ShowDialog() == DialogResult.OK && fileDialog.FileName.Length > 0)
            {
                String fileName = System.IO.Path.GetFileNameWithoutExtension(fileDialog.FileName);

                // Each import goes into its own folder named after the pack plus "!", e.g.
                // Mobs.mcpack is extracted to Mobs!.
                String exPath = System.IO.Path.Combine(extractPath, fileName + "!");

                String zipPath = fileDialog.FileName;

                // ExtractToDirectory throws if a file it would write already exists, so importing
                // the same pack twice reports failure.
                Boolean extractSuccess = ExtractZip(exPath, zipPath);

                if (!extractSuccess)
                {
                    isSuccess = false;
                    resultMsg = "Failed to import MCPack";
                }

                System.Windows.Forms.MessageBox.Show(resultMsg, "MCPack Import");

            }

            // This also returns true when the dialog is cancelled.
            return isSuccess;
        }

        /// <summary>
        /// Creates a Zip Archive of the path
        /// </summary>
        /// <param name="startPath"></param>
        /// <param name="zipPath"></param>
        /// <returns>
        /// whether the process was successful or not
        /// </returns>
        public static Boolean BuildZip(String startPath, String zipPath)
        {
            Boolean isSuccess = true;

            try
            {
                // With includeBaseDirectory set to false, the folder's contents sit at the archive
                // root rather than inside a folder named after it.
                ZipFile.CreateFromDirectory(startPath, zipPath, CompressionLevel.Fastest, false);
            }
            catch (Exception ex)
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Extracts a Zip archive to the extractorPath
        /// </summary>
        /// <param name="extractPath"></param>
        /// <param name="zipPath"></param>
        /// <returns></returns>
        public static Boolean ExtractZip(String extractPath, String zipPath)
        {
            Boolean isSuccess = true;

            try
            {
                System.IO.Compression.ZipFile.ExtractToDirectory(zipPath, extractPath);
            }
            catch (Exception ex)
            {
                isSuccess = false;
            }

            return isSuccess;
        }

    }
}
