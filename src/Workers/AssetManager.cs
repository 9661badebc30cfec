/*
 * Makes sure the behavior and resource pack folders hold their downloaded asset files. For each
 * folder, if the folder or its marker zip is absent, it downloads the zip from the AssetsAddress
 * app setting plus the zip name, saves it in that folder and unpacks every entry beside it. The
 * downloaded zip stays in the folder as the marker that skips the download next time. On any
 * failure the zip is deleted and the user gets a message box.
 */
using BehaviorManager.globals;
using BehaviorManager.utils;
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Net;

namespace BehaviorManager.Workers
{
    public class AssetManager
    {
        /// <summary>
        /// Each of the two calls catches its own failures, so a failed behavior download still lets
        /// the resource check run.
        /// </summary>
        public static void CheckAssets()
        {
            String addonBehaviorPath = AddonUtils.AddonPath(AddonType.BEHAVIOR_ADDON);
            CheckAssets(addonBehaviorPath, "BehaviorAssets.zip");

            String addonRessourcePath = AddonUtils.AddonPath(AddonType.RESOURCE_ADDON);
            CheckAssets(addonRessourcePath, "RessourceAssets.zip");
        }

        public static void CheckAssets(String assetPath, String zipName)
        {
            if (AssetsMissing(assetPath, zipName))
            {
                // The zip is both the download target and the marker that AssetsMissing looks for.
                String zipPath = System.IO.Path.Combine(assetPath, zipName);
                try
                {
                    Directory.CreateDirectory(assetPath);

                    WebClient wc = new WebClient();
                    // The setting value and the zip name are joined with no separator added, so a
                    // setting ending in a slash yields that address followed by
                    // BehaviorAssets.zip.
                    wc.DownloadFile(ConfigurationManager.AppSettings["AssetsAddress"] + zipName, zipPath);
                    wc.Dispose();

                    // Each entry is written over a file of the same name, so files of a former
                    // try are replaced and other files in the folder stay. A failed extract
                    // throws into the catch below.
                    String assetRoot = System.IO.Path.GetFullPath(assetPath) + System.IO.Path.DirectorySeparatorChar;
                    using (ZipArchive archive = ZipFile.OpenRead(zipPath))
                    {
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            // GetFullPath resolves ".." segments: with the folder C:\A\BP, an
                            // entry "../x.json" becomes C:\A\x.json and fails the prefix check.
                            // The trailing separator in assetRoot keeps a sibling such as C:\A\BP2
                            // from passing.
                            String target = System.IO.Path.GetFullPath(System.IO.Path.Combine(assetPath, entry.FullName));
                            // As in ZipFile.ExtractToDirectory, an entry that would land outside
                            // the folder fails the extract.
                            if (!target.StartsWith(assetRoot))
                            {
                                throw new IOException(entry.FullName);
                            }
                            // This creates the parent folders for nested entries, and the folder
                            // itself for a directory entry.
                            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
                            // Directory entries have an empty Name, so they get no file.
                            if (entry.Name.Length > 0)
                            {
                                entry.ExtractToFile(target, true);
                            }
                        }
                    }
                }
                catch (Exception e)
                {                   
                    // Without its marker the next start fetches the assets again.
                    File.Delete(zipPath);
                    MessageBox.Show("Failed to download AddOn Assets. Check your Internet Connection." + Environment.NewLine
                        + "Without this packs your AddOn won't work as expected inside Minecraft BE.", "AddOn Assets");
                }
            }
        }

        private static bool AssetsMissing(String path, String zipName)
        {
            Boolean isMissing = false;

            if (!Directory.Exists(path))
            {
                isMissing = true;
            }
            else
            {
                if (!File.Exists(System.IO.Path.Combine(path , zipName)))
                {
                    // A folder without the marker zip gets a fresh download; files the user
                    // placed there are kept.
                    isMissing = true;
                }
            }

            return isMissing;
        }
        
        /// <summary>
        /// Deletes the subfolders and then the files, but keeps the folder itself. Each failed
        /// delete is ignored, so the rest are still tried.
        /// </summary>
        private static void CleanFolder(String path)
        {
            System.IO.DirectoryInfo di = new DirectoryInfo(path);

            if (di != null)
            {
                DirectoryInfo[] directories = di.GetDirectories();
                foreach (DirectoryInfo directory in directories)
                {
                    try
                    {
                        directory.Delete(true);
                    }
                    catch(Exception e)
                    {
                       // do nothing
                    }
                }

                FileInfo[] files = di.GetFiles();
                foreach (FileInfo file in files)
                {
                    try
                    {
                        file.Delete();
                    }
                    catch (Exception e)
                    {
                        // do nothing
                    }
                }
            }
        }
    }
}
