namespace BehaviorManager.forms
{
    partial class ChangeBehaviorIcon
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The icon read from the file is let go with the dialog, so the file is unlocked.
            if (disposing && _icon != null)
            {
                _icon.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.loadIcon = new System.Windows.Forms.Button();
            this.ok = new System.Windows.Forms.Button();
            this.iconPicture = new MCCToolChest.controls.PictureBoxWithInterpolationMode();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // loadIcon
            // 
            this.loadIcon.Location = new System.Drawing.Point(12, 146);
            this.loadIcon.Name = "loadIcon";
            this.loadIcon.Size = new System.Drawing.Size(128, 23);
            this.loadIcon.TabIndex = 18;
            this.loadIcon.Text = "Change Icon";
            this.loadIcon.UseVisualStyleBackColor = true;
            this.loadIcon.Click += new System.EventHandler(this.LoadIcon_Click);
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.Location = new System.Drawing.Point(84, 175);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(56, 23);
            this.ok.TabIndex = 19;
            this.ok.Text = "OK";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // iconPicture
            // 
            this.iconPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.iconPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iconPicture.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
            this.iconPicture.Location = new System.Drawing.Point(12, 12);
            this.iconPicture.Name = "iconPicture";
            this.iconPicture.Size = new System.Drawing.Size(128, 128);
            this.iconPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.iconPicture.TabIndex = 17;
            this.iconPicture.TabStop = false;
            // 
            // ChangeBehaviorIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(155, 204);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.loadIcon);
            this.Controls.Add(this.iconPicture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeBehaviorIcon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Icon";
            this.Load += new System.EventHandler(this.ImportEntry_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChangeBehaviorIcon_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button loadIcon;
        private MCCToolChest.controls.PictureBoxWithInterpolationMode iconPicture;
        private System.Windows.Forms.Button ok;
    }
}
