namespace BehaviorManager.forms
{
    partial class AddResourceItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ok = new System.Windows.Forms.Button();
            this.copyAssetsConfigsToProject = new System.Windows.Forms.CheckBox();
            this.assetsListing = new global::BehaviorManager.controls.AssetsListing(_addonType);
            this.SuspendLayout();
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.Location = new System.Drawing.Point(273, 535);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 2;
            this.ok.Text = "OK";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.OK_Click);
            // 
            // copyAssetsConfigsToProject
            // 
            this.copyAssetsConfigsToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.copyAssetsConfigsToProject.AutoSize = true;
            this.copyAssetsConfigsToProject.Location = new System.Drawing.Point(126, 538);
            this.copyAssetsConfigsToProject.Name = "copyAssetsConfigsToProject";
            this.copyAssetsConfigsToProject.Size = new System.Drawing.Size(134, 17);
            this.copyAssetsConfigsToProject.TabIndex = 1;
            this.copyAssetsConfigsToProject.Text = "Copy configs to project";
            this.copyAssetsConfigsToProject.UseVisualStyleBackColor = true;
            // 
            // assetsListing
            // 
            this.assetsListing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.assetsListing.Location = new System.Drawing.Point(13, 13);
            this.assetsListing.Name = "assetsListing";
            this.assetsListing.Size = new System.Drawing.Size(335, 516);
            this.assetsListing.TabIndex = 3;
            // 
            // AddResourceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 565);
            this.Controls.Add(this.assetsListing);
            this.Controls.Add(this.copyAssetsConfigsToProject);
            this.Controls.Add(this.ok);
            this.Name = "AddResourceItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Resource Item";
            this.Load += new System.EventHandler(this.ImportEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.CheckBox copyAssetsConfigsToProject;
        private global::BehaviorManager.controls.AssetsListing assetsListing;
    }
}
