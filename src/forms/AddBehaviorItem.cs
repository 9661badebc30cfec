using System;
using System.Windows.Forms;
using BehaviorManager.controls;
using BehaviorManager.globals;
using BehaviorManager.Properties;

namespace BehaviorManager.forms
{
    /// <summary>
    /// The behaviour twin of AddResourceItem: copies the ticked behaviour assets into the pack.
    /// </summary>
    public class AddBehaviorItem : Form
    {
        private readonly String _bpTemplatePath;
        private Button ok;
        private CheckBox copyAssetsConfigsToProject;
        private AssetsListing assetsListing;

        public AddBehaviorItem(string bpPath)
        {
            InitializeComponent();
            _bpTemplatePath = bpPath;
        }

        private void ImportEntry_Load(object sender, EventArgs e)
        {
            Icon = Resources._const;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            assetsListing.CopyAssets(_bpTemplatePath, copyAssetsConfigsToProject.Checked);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.ok = new System.Windows.Forms.Button();
            this.copyAssetsConfigsToProject = new System.Windows.Forms.CheckBox();
            this.assetsListing = new global::BehaviorManager.controls.AssetsListing(global::BehaviorManager.globals.AddonType.BEHAVIOR_ADDON);
            this.SuspendLayout();
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.Location = new System.Drawing.Point(273, 535);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 2;
            this.ok.Text = "OK";
            this.ok.Click += new System.EventHandler(this.OK_Click);
            this.copyAssetsConfigsToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.copyAssetsConfigsToProject.AutoSize = true;
            this.copyAssetsConfigsToProject.Location = new System.Drawing.Point(126, 538);
            this.copyAssetsConfigsToProject.Name = "copyAssetsConfigsToProject";
            this.copyAssetsConfigsToProject.TabIndex = 1;
            this.copyAssetsConfigsToProject.Text = "Copy configs to project";
            this.assetsListing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.assetsListing.Location = new System.Drawing.Point(13, 13);
            this.assetsListing.Name = "assetsListing";
            this.assetsListing.Size = new System.Drawing.Size(335, 516);
            this.assetsListing.TabIndex = 3;
            this.ClientSize = new System.Drawing.Size(362, 565);
            this.Controls.Add(this.assetsListing);
            this.Controls.Add(this.copyAssetsConfigsToProject);
            this.Controls.Add(this.ok);
            this.Name = "AddBehaviorItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Behavior Item";
            this.Load += new System.EventHandler(this.ImportEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
