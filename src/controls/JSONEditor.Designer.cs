namespace BehaviorManager.controls
{
    partial class JSONEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolsMenu;
        private System.Windows.Forms.ToolStripButton boolButton;
        private System.Windows.Forms.ToolStripButton decimalButton;
        private System.Windows.Forms.ToolStripButton integerButton;
        private System.Windows.Forms.ToolStripButton stringButton;
        private System.Windows.Forms.ToolStripButton objectButton;
        private System.Windows.Forms.ToolStripButton arrayButton;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JSONEditor));
            this.toolsMenu = new System.Windows.Forms.ToolStrip();
            this.boolButton = new System.Windows.Forms.ToolStripButton();
            this.decimalButton = new System.Windows.Forms.ToolStripButton();
            this.integerButton = new System.Windows.Forms.ToolStripButton();
            this.stringButton = new System.Windows.Forms.ToolStripButton();
            this.objectButton = new System.Windows.Forms.ToolStripButton();
            this.arrayButton = new System.Windows.Forms.ToolStripButton();
            this.txtFilter = new System.Windows.Forms.ToolStripTextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.uxTreeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cut1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copy1 = new System.Windows.Forms.ToolStripMenuItem();
            this.paste1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.delete1 = new System.Windows.Forms.ToolStripMenuItem();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new KRBTabControl.KRBTabControl();
            this.toolsMenu.SuspendLayout();
            this.uxTreeMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolsMenu
            // 
            this.toolsMenu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.toolsMenu.AutoSize = false;
            this.toolsMenu.BackColor = System.Drawing.SystemColors.Control;
            this.toolsMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.toolsMenu.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolsMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.boolButton,
            this.decimalButton,
            this.integerButton,
            this.stringButton,
            this.objectButton,
            this.arrayButton,
            this.txtFilter});
            this.toolsMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolsMenu.Location = new System.Drawing.Point(0, 0);
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Size = new System.Drawing.Size(901, 25);
            this.toolsMenu.TabIndex = 0;
            this.toolsMenu.Text = "toolsMenu";
            // 
            // boolButton
            // 
            this.boolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.boolButton.Enabled = false;
            this.boolButton.Image = global::BehaviorManager.Properties.Resources.Boolean;
            this.boolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.boolButton.Name = "boolButton";
            this.boolButton.Size = new System.Drawing.Size(23, 22);
            this.boolButton.Text = "Boolean";
            this.boolButton.Click += new System.EventHandler(this.Boolean1_Click);
            // 
            // decimalButton
            // 
            this.decimalButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.decimalButton.Enabled = false;
            this.decimalButton.Image = global::BehaviorManager.Properties.Resources.Float;
            this.decimalButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.decimalButton.Name = "decimalButton";
            this.decimalButton.Size = new System.Drawing.Size(23, 22);
            this.decimalButton.Text = "Float";
            this.decimalButton.Click += new System.EventHandler(this.Float_Click);
            // 
            // integerButton
            // 
            this.integerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.integerButton.Enabled = false;
            this.integerButton.Image = global::BehaviorManager.Properties.Resources.Integer;
            this.integerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.integerButton.Name = "integerButton";
            this.integerButton.Size = new System.Drawing.Size(23, 22);
            this.integerButton.Text = "Integer";
            this.integerButton.Click += new System.EventHandler(this.Integer_Click);
            // 
            // stringButton
            // 
            this.stringButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stringButton.Enabled = false;
            this.stringButton.Image = global::BehaviorManager.Properties.Resources.String;
            this.stringButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stringButton.Name = "stringButton";
            this.stringButton.Size = new System.Drawing.Size(23, 22);
            this.stringButton.Text = "String";
            this.stringButton.Click += new System.EventHandler(this.String_Click);
            // 
            // objectButton
            // 
            this.objectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.objectButton.Enabled = false;
            this.objectButton.Image = global::BehaviorManager.Properties.Resources.Object;
            this.objectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.objectButton.Name = "objectButton";
            this.objectButton.Size = new System.Drawing.Size(23, 22);
            this.objectButton.Text = "Object";
            this.objectButton.Click += new System.EventHandler(this.Object_Click);
            // 
            // arrayButton
            // 
            this.arrayButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.arrayButton.Enabled = false;
            this.arrayButton.Image = global::BehaviorManager.Properties.Resources.Array;
            this.arrayButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.arrayButton.Name = "arrayButton";
            this.arrayButton.Size = new System.Drawing.Size(23, 22);
            this.arrayButton.Text = "Array";
            this.arrayButton.Click += new System.EventHandler(this.Array_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.txtFilter.TextBox.MinimumSize = new System.Drawing.Size(150, 0);
            this.txtFilter.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(150, 25);
            this.txtFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyUp);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.BackColor = System.Drawing.Color.AntiqueWhite;
            this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDescription.Location = new System.Drawing.Point(0, 563);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new System.Windows.Forms.Padding(4);
            this.lblDescription.Size = new System.Drawing.Size(901, 51);
            this.lblDescription.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "invalid");
            this.imageList1.Images.SetKeyName(1, "0x3985c20");
            this.imageList1.Images.SetKeyName(2, "0xc5b2c20");
            this.imageList1.Images.SetKeyName(3, "command");
            this.imageList1.Images.SetKeyName(4, "list");
            this.imageList1.Images.SetKeyName(5, "0x4126420");
            // 
            // uxTreeMenu
            // 
            this.uxTreeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cut1,
            this.copy1,
            this.paste1,
            this.toolStripSeparator4,
            this.delete1});
            this.uxTreeMenu.Name = "uxTreeMenu";
            this.uxTreeMenu.Size = new System.Drawing.Size(145, 98);
            this.uxTreeMenu.Opening += new System.ComponentModel.CancelEventHandler(this.UxTreeMenu_Opening);
            // 
            // cut1
            // 
            this.cut1.Image = ((System.Drawing.Image)(resources.GetObject("cut1.Image")));
            this.cut1.Name = "cut1";
            this.cut1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cut1.Size = new System.Drawing.Size(144, 22);
            this.cut1.Text = "Cut";
            this.cut1.Click += new System.EventHandler(this.Nodecut1_Click);
            // 
            // copy1
            // 
            this.copy1.Image = ((System.Drawing.Image)(resources.GetObject("copy1.Image")));
            this.copy1.Name = "copy1";
            this.copy1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copy1.Size = new System.Drawing.Size(144, 22);
            this.copy1.Text = "Copy";
            this.copy1.Click += new System.EventHandler(this.Nodecopy1_Click);
            // 
            // paste1
            // 
            this.paste1.Image = ((System.Drawing.Image)(resources.GetObject("paste1.Image")));
            this.paste1.Name = "paste1";
            this.paste1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.paste1.Size = new System.Drawing.Size(144, 22);
            this.paste1.Text = "Paste";
            this.paste1.Click += new System.EventHandler(this.Nodepaste1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(141, 6);
            // 
            // delete1
            // 
            this.delete1.Image = ((System.Drawing.Image)(resources.GetObject("delete1.Image")));
            this.delete1.Name = "delete1";
            this.delete1.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.delete1.Size = new System.Drawing.Size(144, 22);
            this.delete1.Text = "Delete";
            this.delete1.Click += new System.EventHandler(this.Nodedelete1_Click);
            // 
            // iconList
            // 
            this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconList.ImageStream")));
            this.iconList.TransparentColor = System.Drawing.Color.Transparent;
            this.iconList.Images.SetKeyName(0, "json");
            this.iconList.Images.SetKeyName(1, "mount_normal");
            this.iconList.Images.SetKeyName(2, "mount_fat");
            this.iconList.Images.SetKeyName(3, "mount_mission");
            this.iconList.Images.SetKeyName(4, "jetpack");
            this.iconList.Images.SetKeyName(5, "mt_vh_phone");
            this.iconList.Images.SetKeyName(6, "mt_vh_phone_fat");
            this.iconList.Images.SetKeyName(7, "mt_generic_trike");
            this.iconList.Images.SetKeyName(8, "mt_rabbit");
            this.iconList.Images.SetKeyName(9, "mt_fkr5");
            this.iconList.Images.SetKeyName(10, "mt_kimura_train_engine");
            this.iconList.Images.SetKeyName(11, "mt_olisi");
            this.iconList.Images.SetKeyName(12, "mt_aethersprite_3_and_10");
            this.iconList.Images.SetKeyName(13, "mt_permissions_phone");
            this.iconList.Images.SetKeyName(14, "mt_death_keep_basement_drake");
            // 
            // tabControl1
            // 
            this.tabControl1.AllowDrop = true;
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.tabControl1.BackgroundHatcher.HatchType = System.Drawing.Drawing2D.HatchStyle.DashedVertical;
            this.tabControl1.ImageList = this.iconList;
            this.tabControl1.IsCaptionVisible = false;
            this.tabControl1.IsDocumentTabStyle = true;
            this.tabControl1.IsDrawEdgeBorder = true;
            this.tabControl1.IsDrawTabSeparator = true;
            this.tabControl1.IsUserInteraction = false;
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 26);
            this.tabControl1.Location = new System.Drawing.Point(0, 26);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(901, 536);
            this.tabControl1.TabGradient.ColorEnd = System.Drawing.Color.White;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.TabStyles = KRBTabControl.KRBTabControl.TabStyle.VS2010;
            this.tabControl1.UpDownStyle = KRBTabControl.KRBTabControl.UpDown32Style.OfficeOlive;
            this.tabControl1.TabPageClosing += new System.EventHandler<KRBTabControl.KRBTabControl.SelectedIndexChangingEventArgs>(this.tabControl1_SelectedIndexChanging);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.Tab_SelectedIndexChanged);
            // 
            // JSONEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.toolsMenu);
            this.Name = "JSONEditor";
            this.Size = new System.Drawing.Size(901, 614);
            this.toolsMenu.ResumeLayout(false);
            this.toolsMenu.PerformLayout();
            this.uxTreeMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip uxTreeMenu;
        private System.Windows.Forms.ToolStripMenuItem cut1;
        private System.Windows.Forms.ToolStripMenuItem copy1;
        private System.Windows.Forms.ToolStripMenuItem paste1;
        private System.Windows.Forms.ToolStripMenuItem delete1;
        private System.Windows.Forms.ImageList iconList;
        private KRBTabControl.KRBTabControl tabControl1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripTextBox txtFilter;
    }
}
