/*
 * Dialog that shows the image at a given path and lets the user pick a replacement through a file
 * browser. A replacement is written only when OK is pressed, overwriting the original path as PNG
 * and marking the working state dirty. _icon holds whichever image is on screen, and _updated
 * records whether it came from the browser.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using BehaviorManager.globals;
using BehaviorManager.Properties;
using BehaviorManager.utils;
using BehaviorManager.Workers;

namespace BehaviorManager.forms
{
    public partial class ChangeBehaviorIcon : Form
    {
        private String _iconFile;
        private Image _icon;
        private Boolean _updated;

        public ChangeBehaviorIcon(string path)
        {
            InitializeComponent();
            _iconFile = path;
        }

        private void ImportEntry_Load(object sender, EventArgs e)
        {
            Icon = Resources._const;
            ShowIcon();
        }

        private void ShowIcon()
        {
            try
            {
                // A missing or unreadable file is ignored, leaving the picture empty and _icon
                // null.
                _icon = Image.FromFile(_iconFile);
                iconPicture.Image = _icon;
            }
            catch (Exception)
            {
            }
        }

        public Image BPIcon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        private void LoadIcon_Click(object sender, EventArgs e)
        {
            string tempFolder = GlobalVars.TEMP_FILE_PATH;
            String imageFile = FileUtils.BrowseForMedia(MediaType.PIC, tempFolder, null, null);

            if (!String.IsNullOrWhiteSpace(imageFile))
            {
                BehaviorImageUtils biu = new BehaviorImageUtils();
                var image = biu.LoadImage(imageFile);

                if (image != null)
                {
                    if (_icon != null)
                    {
                        // Disposing the previous image releases the lock Image.FromFile keeps on
                        // the file, so Ok_Click can delete and rewrite it.
                        _icon.Dispose();
                    }
                    _icon = image;
                    iconPicture.Image = image;
                    _updated = true;
                }
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Skipped when nothing was chosen, so pressing OK alone leaves the file untouched.
            if (_updated && _icon != null)
            {
                System.IO.File.Delete(_iconFile);
                _icon.Save(_iconFile, ImageFormat.Png);
                Working.IsDirty = true;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ChangeBehaviorIcon_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without saving and without setting an OK result.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
