/*
 * Creates a new pack folder on disk. Each method makes a folder named after the pack under the
 * given path and writes a manifest.json into it from a template in Constants, using two new GUIDs.
 * It also saves a PNG icon when an image is supplied.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BehaviorManager.helpers
{
    public class AddonHelpers
    {
        /// <summary>
        /// Writes into path\name. Directory.CreateDirectory does nothing if the folder already
        /// exists, but WriteAllText replaces any manifest.json that is already there.
        /// </summary>
        public static void CreateBehaviorPackage(string name, string description, System.Drawing.Image image, string path ) 
        {
            var uuid1 = Guid.NewGuid();
            var uuid2 = Guid.NewGuid();

            // Create the folder
            var packPath = System.IO.Path.Combine(path, name);
            System.IO.Directory.CreateDirectory( packPath );

            // The array order matches the template placeholders: name fills {0}, description fills
            // {1} in both places, uuid1 is the header uuid and uuid2 is the module uuid.
            var manifestJsonFileContents = String.Format(globals.Constants.newBahaviorsTemplate, new Object[] { name, description, uuid1, uuid2 });
            System.IO.File.WriteAllText(System.IO.Path.Combine(packPath, "manifest.json"), manifestJsonFileContents);

            // Create the icon file
            if (image != null)
            {
                image.Save(System.IO.Path.Combine(packPath, "pack_icon.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>
        /// Follows the same steps as CreateBehaviorPackage but uses the resources template. When
        /// image is null, no pack_icon.png is written.
        /// </summary>
        public static void CreateResourcePackage(string name, string description, System.Drawing.Image image, string path)
        {
            var uuid1 = Guid.NewGuid();
            var uuid2 = Guid.NewGuid();

            // Create the folder
            var packPath = System.IO.Path.Combine(path, name);
            System.IO.Directory.CreateDirectory(packPath);

            var manifestJsonFileContents = String.Format( globals.Constants.newResourcesTemplate, new Object[] { name, description, uuid1, uuid2 });
            System.IO.File.WriteAllText(System.IO.Path.Combine(packPath, "manifest.json"), manifestJsonFileContents);

            // Create the icon file
            if (image != null)
            {
                image.Save(System.IO.Path.Combine(packPath, "pack_icon.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }
}
