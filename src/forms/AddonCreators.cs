/*
 * Two dialogs for add-on images and packs. One shows a single image file and can replace it with a
 * picked image, written back to the same path as PNG. The other collects a resource pack name,
 * description, icon and asset files, then creates the pack under the active world. Each keeps its
 * current image in a field: Load fills it, the browse handler replaces it, and the confirm handler
 * uses it before setting DialogResult to OK and closing. They share global state through Working:
 * the viewer sets IsDirty after saving, and the pack creator reads ActiveWorldPath.
 */
using BehaviorManager.controls;
using BehaviorManager.globals;
using BehaviorManager.helpers;
using BehaviorManager.utils;
using BehaviorManager.Workers;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BehaviorManager.forms
{
    /// <summary>
    /// Shows the image at one file path and lets the user swap in another picture. The file on disk
    /// changes only when Done is pressed after a successful browse.
    /// </summary>
    public class ImageViewer : Form
    {
        /// <summary>
        /// Given to the constructor and used twice: Load reads the image from it, and Done
        /// overwrites the file at it.
        /// </summary>
        private string pathToImage;
        private Image actingImage;
        /// <summary>
        /// Becomes true only after a browse loads an image, so pressing Done after merely viewing
        /// writes nothing.
        /// </summary>
        private bool _canSave;
        private IContainer components;
        private Button _BrowseButton;
        private MCCToolChest.controls.PictureBoxWithInterpolationMode ctrlPictureBox;
        private Button ctrlSaveButton;
        private Label ctrlDebugLabel;

        public ImageViewer(string path)
        {
            InitializeComponent();
            this.pathToImage = path;
        }

        private void ImageViewer_Load(object sender, EventArgs e)
        {
            Icon = Properties.Resources.SAVE_LOGO_ICON;
            // Load runs after InitializeComponent, so the picture box and label exist when the
            // image is assigned.
            LoadTheImage();
        }

        private void LoadTheImage()
        {
            try
            {
                // Image.FromFile keeps the file open for as long as the image lives. If reading
                // fails, the exception is swallowed, actingImage stays null and the label stays
                // empty, so Done then only closes.
                this.actingImage = Image.FromFile(this.pathToImage);
                ctrlPictureBox.Image = this.actingImage;
                UpdateData();
            }
            catch (Exception) { }
        }

        public Image BPIcon
        {
            get => this.actingImage;
            set => this.actingImage = value;
        }

        private void _BrowseButton_Click(object sender, EventArgs e)
        {
            string fileFilter = ImageUtils.ImagesFilter;
            string image_path = FileUtils.BrowseForFile("Browse for image", fileFilter, null, null);
            if (!string.IsNullOrWhiteSpace(image_path))
            {
                BehaviorImageUtils imageUtils = new BehaviorImageUtils();
                Bitmap image = imageUtils.LoadImage(image_path);
                if (image != null)
                {
                    // Disposing the file-backed image here releases its hold on pathToImage, which
                    // lets the later delete and save on Done reach that file.
                    if (this.actingImage != null) { this.actingImage.Dispose(); }
                    this.actingImage = image;
                    ctrlPictureBox.Image = image;
                    this._canSave = true;
                    UpdateData();
                }
            }
        }

        private void ctrlSaveButton_Click(object sender, EventArgs e)
        {
            if (this._canSave && this.actingImage != null)
            {
                // This runs only when _canSave is true, which means a browse has already replaced
                // and disposed the image read from this path.
                File.Delete(this.pathToImage);
                this.actingImage.Save(this.pathToImage, System.Drawing.Imaging.ImageFormat.Png);
                // Marks the shared working state as changed so the rest of the program knows an
                // asset on disk was rewritten.
                Working.IsDirty = true;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ImageViewer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void UpdateData()
        {
            // Cleared first so that a null image leaves the label empty rather than showing the
            // previous size.
            this.ctrlDebugLabel.Text = "";
            if (this.actingImage != null)
            {
                // For a picture 64 pixels wide and 32 high this reads "Image Dimensions: (64x32)".
                this.ctrlDebugLabel.Text = string.Format("Image Dimensions: ({0}x{1})", this.actingImage.Width, this.actingImage.Height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The image read from the file is let go with the viewer, so the file is unlocked.
            if (disposing && this.actingImage != null)
            {
                this.actingImage.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._BrowseButton = new System.Windows.Forms.Button();
            this.ctrlSaveButton = new System.Windows.Forms.Button();
            this.ctrlPictureBox = new MCCToolChest.controls.PictureBoxWithInterpolationMode();
            this.ctrlDebugLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _BrowseButton
            // 
            this._BrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._BrowseButton.Location = new System.Drawing.Point(280, 457);
            this._BrowseButton.Name = "button1";
            this._BrowseButton.Size = new System.Drawing.Size(128, 23);
            this._BrowseButton.TabIndex = 18;
            this._BrowseButton.Text = "Save As PNG";
            this._BrowseButton.UseVisualStyleBackColor = true;
            this._BrowseButton.Click += new System.EventHandler(this._BrowseButton_Click);
            // 
            // ctrlSaveButton
            // 
            this.ctrlSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlSaveButton.Location = new System.Drawing.Point(415, 457);
            this.ctrlSaveButton.Name = "button2";
            this.ctrlSaveButton.Size = new System.Drawing.Size(56, 23);
            this.ctrlSaveButton.TabIndex = 19;
            this.ctrlSaveButton.Text = "Done";
            this.ctrlSaveButton.UseVisualStyleBackColor = true;
            this.ctrlSaveButton.Click += new System.EventHandler(this.ctrlSaveButton_Click);
            // 
            // ctrlPictureBox
            // 
            this.ctrlPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPictureBox.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
            this.ctrlPictureBox.Location = new System.Drawing.Point(12, 12);
            this.ctrlPictureBox.Name = "pictureBox1";
            this.ctrlPictureBox.Size = new System.Drawing.Size(462, 426);
            this.ctrlPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ctrlPictureBox.TabIndex = 17;
            this.ctrlPictureBox.TabStop = false;
            // 
            // ctrlDebugLabel
            // 
            this.ctrlDebugLabel.AutoSize = true;
            this.ctrlDebugLabel.Location = new System.Drawing.Point(13, 457);
            this.ctrlDebugLabel.Name = "ctrlImageDebugLabel";
            this.ctrlDebugLabel.Size = new System.Drawing.Size(0, 13);
            this.ctrlDebugLabel.TabIndex = 20;
            // 
            // ImageViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 486);
            this.Controls.Add(this.ctrlDebugLabel);
            this.Controls.Add(this.ctrlSaveButton);
            this.Controls.Add(this._BrowseButton);
            this.Controls.Add(this.ctrlPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Browse for Image";
            this.Load += new System.EventHandler(this.ImageViewer_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImageViewer_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    /// <summary>
    /// Collects the settings for a new resource pack. On Create it builds the pack folder and then
    /// copies the listed assets into it.
    /// </summary>
    public class CreateResourcePack : Form
    {
        private string resourceName;
        private string resourceDescription;
        private Image actingImage;
        private IContainer components;
        private PictureBox ctrlPictureBox;
        public string ResourceName
        {
            get => this.resourceName;
            set => this.resourceName = value;
        }
        public string Description
        {
            get => this.resourceDescription;
            set => this.resourceDescription = value;
        }
        public Image BPIcon
        {
            get => this.actingImage;
            set => this.actingImage = value;
        }

        private Label ctrlLabel1;
        private TextBox ctrlResourceNameTextBox;
        private TextBox ctrlDescriptionTextbox;
        private Label ctrlDescriptionLabel;
        private Button ctrlCreateButton;
        private Button ctrlBrowseImageButton;
        private Label label1;
        private AssetsListing AssetsControl;
        public CreateResourcePack()
        {
            InitializeComponent();
        }

        private void CreateResourcePack_Load(object sender, EventArgs e)
        {
            // The built-in pack icon is the default, so BPIcon holds an image even when the user
            // never browses.
            this.actingImage = Properties.Resources.packIconRes;
            this.ctrlPictureBox.Image = Properties.Resources.packIconRes;
            Icon = Properties.Resources.SAVE_LOGO_ICON;
        }

        private void BrowseImageButton_Click(object sender, EventArgs e)
        {
            // Load in the resource pack image here
            string imageFilter = ImageUtils.ImagesFilter;
            string image_path = FileUtils.BrowseForFile("Browse for image", imageFilter, null, null);
            if (!string.IsNullOrWhiteSpace(image_path))
            {
                BehaviorImageUtils imageUtils = new BehaviorImageUtils();
                Bitmap image = imageUtils.LoadImage(image_path);
                if (image != null)
                {
                    // The picked bitmap becomes the icon that Create passes to
                    // AddonHelpers.CreateResourcePackage.
                    this.actingImage = image;
                    ctrlPictureBox.Image = image;
                }
            }
        }

        private void CreateButton_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name stops here with a message, and the form stays open
            // so the user can fix it.
            if (string.IsNullOrWhiteSpace(ctrlResourceNameTextBox.Text))
            {
                global::System.Windows.Forms.MessageBox.Show("Resource Pack Name cannot be empty, add a name to Create the Resource Pack", "Resource Pack Name");
                return;
            }
            // The properties are filled only on a successful Create, so callers should read
            // ResourceName and Description after an OK result.
            this.resourceName = ctrlResourceNameTextBox.Text;
            this.resourceDescription = ctrlDescriptionTextbox.Text;            
            // Packs are created under the active world's resource_packs folder, which the listing
            // shows; the asset copy below expects the pack folder to be named exactly after the
            // pack name.
            string fullPath = Path.Combine(Working.ActiveWorldPath, "resource_packs");
            // Creat Resource Pack
            AddonHelpers.CreateResourcePackage(resourceName, resourceDescription, BPIcon, fullPath);
            // Copy assets to the resource pack too.
            string packPath = Path.Combine(fullPath, this.resourceName);
            // This must follow CreateResourcePackage, because the pack folder it copies into is
            // made by that call. For a world folder "world" and the name "Alpha", assets go to
            // world/resource_packs/Alpha.
            this.AssetsControl.CopyAssets(packPath, true);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Both text boxes are wired to this handler as well, so Escape closes the dialog from
        /// either field without setting DialogResult to OK.
        /// </summary>
        private void ResourcePackNameControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlPictureBox = new System.Windows.Forms.PictureBox();
            this.ctrlLabel1 = new System.Windows.Forms.Label();
            this.ctrlResourceNameTextBox = new System.Windows.Forms.TextBox();
            this.ctrlDescriptionTextbox = new System.Windows.Forms.TextBox();
            this.ctrlDescriptionLabel = new System.Windows.Forms.Label();
            this.ctrlCreateButton = new System.Windows.Forms.Button();
            this.ctrlBrowseImageButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.AssetsControl = new global::BehaviorManager.controls.AssetsListing(global::BehaviorManager.globals.AddonType.RESOURCE_ADDON);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlPictureBox
            // 
            this.ctrlPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPictureBox.Location = new System.Drawing.Point(12, 12);
            this.ctrlPictureBox.Name = "pictureBox1";
            this.ctrlPictureBox.Size = new System.Drawing.Size(128, 128);
            this.ctrlPictureBox.TabIndex = 0;
            this.ctrlPictureBox.TabStop = false;
            // 
            // ctrlLabel1
            // 
            this.ctrlLabel1.AutoSize = true;
            this.ctrlLabel1.Location = new System.Drawing.Point(158, 14);
            this.ctrlLabel1.Name = "label1";
            this.ctrlLabel1.Size = new System.Drawing.Size(35, 13);
            this.ctrlLabel1.TabIndex = 0;
            this.ctrlLabel1.Text = "Pack Name:";
            // 
            // ctrlResourceNameTextBox
            // 
            this.ctrlResourceNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlResourceNameTextBox.Location = new System.Drawing.Point(161, 31);
            this.ctrlResourceNameTextBox.Name = "textBox1";
            this.ctrlResourceNameTextBox.Size = new System.Drawing.Size(356, 20);
            this.ctrlResourceNameTextBox.TabIndex = 1;
            this.ctrlResourceNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ResourcePackNameControl_KeyDown);
            // 
            // ctrlDescriptionTextbox
            // 
            this.ctrlDescriptionTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlDescriptionTextbox.Location = new System.Drawing.Point(161, 77);
            this.ctrlDescriptionTextbox.Multiline = true;
            this.ctrlDescriptionTextbox.Name = "textBox2";
            this.ctrlDescriptionTextbox.Size = new System.Drawing.Size(356, 92);
            this.ctrlDescriptionTextbox.TabIndex = 3;
            this.ctrlDescriptionTextbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ResourcePackNameControl_KeyDown);
            // 
            // ctrlDescriptionLabel
            // 
            this.ctrlDescriptionLabel.AutoSize = true;
            this.ctrlDescriptionLabel.Location = new System.Drawing.Point(158, 60);
            this.ctrlDescriptionLabel.Name = "label2";
            this.ctrlDescriptionLabel.Size = new System.Drawing.Size(60, 13);
            this.ctrlDescriptionLabel.TabIndex = 2;
            this.ctrlDescriptionLabel.Text = "Description:";
            // 
            // ctrlCreateButton
            // 
            this.ctrlCreateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCreateButton.Location = new System.Drawing.Point(372, 561);
            this.ctrlCreateButton.Name = "button2";
            this.ctrlCreateButton.Size = new System.Drawing.Size(145, 23);
            this.ctrlCreateButton.TabIndex = 7;
            this.ctrlCreateButton.Text = "Create Resource Pack";
            this.ctrlCreateButton.UseVisualStyleBackColor = true;
            this.ctrlCreateButton.Click += new System.EventHandler(this.CreateButton_Click);
            // 
            // ctrlBrowseImageButton
            // 
            this.ctrlBrowseImageButton.Location = new System.Drawing.Point(12, 146);
            this.ctrlBrowseImageButton.Name = "button1";
            this.ctrlBrowseImageButton.Size = new System.Drawing.Size(128, 23);
            this.ctrlBrowseImageButton.TabIndex = 4;
            this.ctrlBrowseImageButton.Text = "Browse for Image";
            this.ctrlBrowseImageButton.UseVisualStyleBackColor = true;
            this.ctrlBrowseImageButton.Click += new System.EventHandler(this.BrowseImageButton_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Gray;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(13, 193);
            this.label1.Name = "label3";
            this.label1.Padding = new System.Windows.Forms.Padding(4);
            this.label1.Size = new System.Drawing.Size(504, 65);
            this.label1.TabIndex = 5;
            this.label1.Text = "Add the Element packs you\'d like to use here. \r\nYou can drag and drop or use the" +
    " buttons below to add Element files";
            // 
            // AssetsControl
            // 
            this.AssetsControl.Location = new System.Drawing.Point(13, 257);
            this.AssetsControl.Name = "AssetsControl";
            this.AssetsControl.Size = new System.Drawing.Size(505, 298);
            this.AssetsControl.TabIndex = 8;
            // 
            // CreateResourcePack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 594);
            this.Controls.Add(this.AssetsControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctrlBrowseImageButton);
            this.Controls.Add(this.ctrlCreateButton);
            this.Controls.Add(this.ctrlDescriptionTextbox);
            this.Controls.Add(this.ctrlDescriptionLabel);
            this.Controls.Add(this.ctrlResourceNameTextBox);
            this.Controls.Add(this.ctrlLabel1);
            this.Controls.Add(this.ctrlPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateResourcePack";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Resource Pack";
            this.Load += new System.EventHandler(this.CreateResourcePack_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ResourcePackNameControl_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
