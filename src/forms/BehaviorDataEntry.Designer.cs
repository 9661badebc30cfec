namespace BehaviorManager.forms
{
    partial class BehaviorDataEntry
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
            this.editPanel = new System.Windows.Forms.Panel();
            this.title = new System.Windows.Forms.Label();
            this.description = new System.Windows.Forms.Label();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // editPanel
            // 
            this.editPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editPanel.AutoScroll = true;
            this.editPanel.Location = new System.Drawing.Point(12, 87);
            this.editPanel.Name = "editPanel";
            this.editPanel.Size = new System.Drawing.Size(527, 552);
            this.editPanel.TabIndex = 2;
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Font = new System.Drawing.Font(BehaviorManager.FONT_FAMILY, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title.Location = new System.Drawing.Point(11, 9);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(57, 20);
            this.title.TabIndex = 3;
            this.title.Text = "Title";
            // 
            // description
            // 
            this.description.Location = new System.Drawing.Point(13, 35);
            this.description.Name = "description";
            this.description.Size = new System.Drawing.Size(510, 38);
            this.description.TabIndex = 4;
            this.description.Text = "Description";
            // 
            // headerPanel
            // 
            this.headerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headerPanel.BackColor = System.Drawing.Color.AntiqueWhite;
            this.headerPanel.Controls.Add(this.description);
            this.headerPanel.Controls.Add(this.title);
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(550, 77);
            this.headerPanel.TabIndex = 5;
            // 
            // BehaviorDataEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 647);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.editPanel);
            this.Name = "BehaviorDataEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BehaviorDataEntry";
            this.Load += new System.EventHandler(this.BehaviorJsonSchemaOptionsEntry_Load);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel editPanel;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label description;
        private System.Windows.Forms.Panel headerPanel;
    }
}
