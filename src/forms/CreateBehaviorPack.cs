/*
 * Creates a new behavior pack. The user gives a name, a description and an optional icon. Create
 * builds the pack under the active world's behavior_packs folder and then copies the assets ticked
 * in the AssetsListing into the new pack's folder. The icon starts as the bundled pack icon and
 * changes only when a browsed image loads.
 */
using BehaviorManager.controls;
using BehaviorManager.globals;
using BehaviorManager.helpers;
using BehaviorManager.utils;
using BehaviorManager.Workers;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BehaviorManager.forms
{
    /// <summary>
    /// The behaviour twin of CreateResourcePack: creates a pack with a name, description and icon
    /// in the active world's behavior_packs folder and copies the ticked behaviour assets into it.
    /// </summary>
    public class CreateBehaviorPack : Form
    {
        /// <summary>
        /// This image becomes the pack icon. It is set on Load and replaced only by an image that
        /// loaded.
        /// </summary>
        private Image actingImage;
        private PictureBox ctrlPictureBox;
        private Label ctrlNameLabel;
        private TextBox ctrlBehaviorNameTextBox;
        private Label ctrlDescriptionLabel;
        private TextBox ctrlDescriptionTextbox;
        private Button ctrlBrowseImageButton;
        private Button ctrlCreateButton;
        private AssetsListing AssetsControl;

        public CreateBehaviorPack()
        {
            InitializeComponent();
        }

        private void CreateBehaviorPack_Load(object sender, EventArgs e)
        {
            this.actingImage = Properties.Resources.packIconRes;
            this.ctrlPictureBox.Image = this.actingImage;
            Icon = Properties.Resources.SAVE_LOGO_ICON;
        }

        private void BrowseImageButton_Click(object sender, EventArgs e)
        {
            string image_path = FileUtils.BrowseForFile("Browse for image", ImageUtils.ImagesFilter, null, null);
            // A cancelled or empty browse keeps the current image, and so does a null from
            // LoadImage.
            if (!string.IsNullOrWhiteSpace(image_path))
            {
                Bitmap image = new BehaviorImageUtils().LoadImage(image_path);
                if (image != null)
                {
                    this.actingImage = image;
                    ctrlPictureBox.Image = image;
                }
            }
        }

        private void CreateButton_Click(object sender, EventArgs e)
        {
            string name = ctrlBehaviorNameTextBox.Text;
            // A blank or whitespace-only name is refused before anything is written, and the form
            // stays open.
            if (string.IsNullOrWhiteSpace(name))
            {
                MessageBox.Show("Behavior Pack Name cannot be empty, add a name to Create the Behavior Pack", "Behavior Pack Name");
                return;
            }
            string fullPath = Path.Combine(Working.ActiveWorldPath, "behavior_packs");
            AddonHelpers.CreateBehaviorPackage(name, ctrlDescriptionTextbox.Text, this.actingImage, fullPath);
            // Assets go into behavior_packs joined with the name, the same folder name that
            // CreateBehaviorPackage was just given.
            this.AssetsControl.CopyAssets(Path.Combine(fullPath, name), true);
            // Setting DialogResult to OK tells the caller that a pack was made.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.ctrlPictureBox = new System.Windows.Forms.PictureBox();
            this.ctrlNameLabel = new System.Windows.Forms.Label();
            this.ctrlBehaviorNameTextBox = new System.Windows.Forms.TextBox();
            this.ctrlDescriptionLabel = new System.Windows.Forms.Label();
            this.ctrlDescriptionTextbox = new System.Windows.Forms.TextBox();
            this.ctrlBrowseImageButton = new System.Windows.Forms.Button();
            this.ctrlCreateButton = new System.Windows.Forms.Button();
            this.AssetsControl = new global::BehaviorManager.controls.AssetsListing(global::BehaviorManager.globals.AddonType.BEHAVIOR_ADDON);
            this.SuspendLayout();
            this.ctrlPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPictureBox.Location = new System.Drawing.Point(12, 12);
            this.ctrlPictureBox.Size = new System.Drawing.Size(128, 128);
            this.ctrlPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlNameLabel.AutoSize = true;
            this.ctrlNameLabel.Location = new System.Drawing.Point(158, 14);
            this.ctrlNameLabel.Text = "Pack Name:";
            this.ctrlBehaviorNameTextBox.Location = new System.Drawing.Point(161, 31);
            this.ctrlBehaviorNameTextBox.Name = "nameTextBox";
            this.ctrlBehaviorNameTextBox.Size = new System.Drawing.Size(356, 20);
            this.ctrlBehaviorNameTextBox.TabIndex = 1;
            this.ctrlDescriptionLabel.AutoSize = true;
            this.ctrlDescriptionLabel.Location = new System.Drawing.Point(158, 60);
            this.ctrlDescriptionLabel.Text = "Description:";
            this.ctrlDescriptionTextbox.Location = new System.Drawing.Point(161, 77);
            this.ctrlDescriptionTextbox.Multiline = true;
            this.ctrlDescriptionTextbox.Name = "descriptionTextBox";
            this.ctrlDescriptionTextbox.Size = new System.Drawing.Size(356, 92);
            this.ctrlDescriptionTextbox.TabIndex = 2;
            this.ctrlBrowseImageButton.Location = new System.Drawing.Point(12, 146);
            this.ctrlBrowseImageButton.Size = new System.Drawing.Size(128, 23);
            this.ctrlBrowseImageButton.TabIndex = 3;
            this.ctrlBrowseImageButton.Text = "Browse for Image";
            this.ctrlBrowseImageButton.Click += new System.EventHandler(this.BrowseImageButton_Click);
            this.AssetsControl.Location = new System.Drawing.Point(13, 180);
            this.AssetsControl.Name = "AssetsControl";
            this.AssetsControl.Size = new System.Drawing.Size(505, 375);
            this.AssetsControl.TabIndex = 4;
            this.ctrlCreateButton.Location = new System.Drawing.Point(372, 561);
            this.ctrlCreateButton.Name = "createButton";
            this.ctrlCreateButton.Size = new System.Drawing.Size(145, 23);
            this.ctrlCreateButton.TabIndex = 5;
            this.ctrlCreateButton.Text = "Create Behavior Pack";
            this.ctrlCreateButton.Click += new System.EventHandler(this.CreateButton_Click);
            this.ClientSize = new System.Drawing.Size(529, 594);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.ctrlPictureBox, this.ctrlNameLabel, this.ctrlBehaviorNameTextBox, this.ctrlDescriptionLabel, this.ctrlDescriptionTextbox, this.ctrlBrowseImageButton, this.AssetsControl, this.ctrlCreateButton });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateBehaviorPack";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Behavior Pack";
            this.Load += new System.EventHandler(this.CreateBehaviorPack_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
