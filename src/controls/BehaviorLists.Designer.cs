using System;

namespace BehaviorManager.controls
{
    partial class BehaviorLists
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl BehaviorTypesTabControl;
        private System.Windows.Forms.TabPage AttributesTab;
        private System.Windows.Forms.ListBox AttributesListBox;
        private System.Windows.Forms.TabPage PropertiesTab;
        private System.Windows.Forms.ListBox PropertiesListBox;
        private System.Windows.Forms.TabPage ComponentsTab;
        private System.Windows.Forms.ListBox ComponentsListBox;
        private System.Windows.Forms.TabPage GoalsTab;
        private System.Windows.Forms.ListBox GoalsListBox;
        private System.Windows.Forms.TabPage FiltersTab;
        private System.Windows.Forms.ListBox FiltersListBox;
        private System.Windows.Forms.TabPage TriggersTab;
        private System.Windows.Forms.ListBox TriggersListBox;
        private System.Windows.Forms.LinkLabel readMoreLabel;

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
            this.label1 = new System.Windows.Forms.Label();
            this.BehaviorTypesTabControl = new System.Windows.Forms.TabControl();
            this.AttributesTab = new System.Windows.Forms.TabPage();
            this.AttributesListBox = new System.Windows.Forms.ListBox();
            this.PropertiesTab = new System.Windows.Forms.TabPage();
            this.PropertiesListBox = new System.Windows.Forms.ListBox();
            this.ComponentsTab = new System.Windows.Forms.TabPage();
            this.ComponentsListBox = new System.Windows.Forms.ListBox();
            this.GoalsTab = new System.Windows.Forms.TabPage();
            this.GoalsListBox = new System.Windows.Forms.ListBox();
            this.FiltersTab = new System.Windows.Forms.TabPage();
            this.FiltersListBox = new System.Windows.Forms.ListBox();
            this.TriggersTab = new System.Windows.Forms.TabPage();
            this.TriggersListBox = new System.Windows.Forms.ListBox();
            this.readMoreLabel = new System.Windows.Forms.LinkLabel();
            this.BehaviorTypesTabControl.SuspendLayout();
            this.AttributesTab.SuspendLayout();
            this.PropertiesTab.SuspendLayout();
            this.ComponentsTab.SuspendLayout();
            this.GoalsTab.SuspendLayout();
            this.FiltersTab.SuspendLayout();
            this.TriggersTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = global::System.Drawing.Color.AntiqueWhite;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new global::System.Drawing.Point(0, 592);
            this.label1.Name = "label1";
            this.label1.Padding = new global::System.Windows.Forms.Padding(4);
            this.label1.Size = new global::System.Drawing.Size(348, 51);
            this.label1.TabIndex = 7;
            // 
            // BehaviorTypesTabControl
            // 
            this.BehaviorTypesTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BehaviorTypesTabControl.Controls.Add(this.AttributesTab);
            this.BehaviorTypesTabControl.Controls.Add(this.PropertiesTab);
            this.BehaviorTypesTabControl.Controls.Add(this.ComponentsTab);
            this.BehaviorTypesTabControl.Controls.Add(this.GoalsTab);
            this.BehaviorTypesTabControl.Controls.Add(this.FiltersTab);
            this.BehaviorTypesTabControl.Controls.Add(this.TriggersTab);
            this.BehaviorTypesTabControl.Location = new global::System.Drawing.Point(0, 0);
            this.BehaviorTypesTabControl.Name = "BehaviorTypesTabControl";
            this.BehaviorTypesTabControl.SelectedIndex = 0;
            this.BehaviorTypesTabControl.Size = new global::System.Drawing.Size(350, 592);
            this.BehaviorTypesTabControl.TabIndex = 6;
            this.BehaviorTypesTabControl.SelectedIndexChanged += new global::System.EventHandler(this.TabSelectedIndexChanged);
            // 
            // AttributesTab
            // 
            this.AttributesTab.Controls.Add(this.AttributesListBox);
            this.AttributesTab.Location = new global::System.Drawing.Point(4, 22);
            this.AttributesTab.Name = "AttributesTab";
            this.AttributesTab.Padding = new global::System.Windows.Forms.Padding(3);
            this.AttributesTab.Size = new global::System.Drawing.Size(342, 566);
            this.AttributesTab.TabIndex = 5;
            this.AttributesTab.Text = "Attributes";
            this.AttributesTab.UseVisualStyleBackColor = true;
            // 
            // AttributesListBox
            // 
            this.AttributesListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AttributesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AttributesListBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AttributesListBox.FormattingEnabled = true;
            this.AttributesListBox.ItemHeight = 15;
            this.AttributesListBox.Location = new global::System.Drawing.Point(3, 3);
            this.AttributesListBox.Name = "AttributesListBox";
            this.AttributesListBox.Size = new global::System.Drawing.Size(336, 560);
            this.AttributesListBox.TabIndex = 1;
            this.AttributesListBox.SelectedIndexChanged += new global::System.EventHandler(this.AttributesSelectedIndexChanged);
            this.AttributesListBox.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.ListMouseDown);
            this.AttributesListBox.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.ListDoubleClick);
            // 
            // PropertiesTab
            // 
            this.PropertiesTab.Controls.Add(this.PropertiesListBox);
            this.PropertiesTab.Location = new global::System.Drawing.Point(4, 22);
            this.PropertiesTab.Name = "PropertiesTab";
            this.PropertiesTab.Padding = new global::System.Windows.Forms.Padding(3);
            this.PropertiesTab.Size = new global::System.Drawing.Size(342, 566);
            this.PropertiesTab.TabIndex = 0;
            this.PropertiesTab.Text = "Properties";
            this.PropertiesTab.UseVisualStyleBackColor = true;
            // 
            // PropertiesListBox
            // 
            this.PropertiesListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PropertiesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertiesListBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PropertiesListBox.FormattingEnabled = true;
            this.PropertiesListBox.ItemHeight = 15;
            this.PropertiesListBox.Location = new global::System.Drawing.Point(3, 3);
            this.PropertiesListBox.Name = "PropertiesListBox";
            this.PropertiesListBox.Size = new global::System.Drawing.Size(336, 560);
            this.PropertiesListBox.TabIndex = 0;
            this.PropertiesListBox.SelectedIndexChanged += new global::System.EventHandler(this.PropertiesListBoxSelectedIndexChanged);
            this.PropertiesListBox.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.ListMouseDown);
            this.PropertiesListBox.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.ListDoubleClick);
            // 
            // ComponentsTab
            // 
            this.ComponentsTab.Controls.Add(this.ComponentsListBox);
            this.ComponentsTab.Location = new global::System.Drawing.Point(4, 22);
            this.ComponentsTab.Name = "ComponentsTab";
            this.ComponentsTab.Padding = new global::System.Windows.Forms.Padding(3);
            this.ComponentsTab.Size = new global::System.Drawing.Size(342, 566);
            this.ComponentsTab.TabIndex = 1;
            this.ComponentsTab.Text = "Components";
            this.ComponentsTab.UseVisualStyleBackColor = true;
            // 
            // ComponentsListBox
            // 
            this.ComponentsListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ComponentsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComponentsListBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComponentsListBox.FormattingEnabled = true;
            this.ComponentsListBox.ItemHeight = 15;
            this.ComponentsListBox.Location = new global::System.Drawing.Point(3, 3);
            this.ComponentsListBox.Name = "ComponentsListBox";
            this.ComponentsListBox.Size = new global::System.Drawing.Size(336, 560);
            this.ComponentsListBox.TabIndex = 1;
            this.ComponentsListBox.SelectedIndexChanged += new global::System.EventHandler(this.ComponentsSelectedIndexChanged);
            this.ComponentsListBox.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.ListMouseDown);
            this.ComponentsListBox.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.ListDoubleClick);
            // 
            // GoalsTab
            // 
            this.GoalsTab.Controls.Add(this.GoalsListBox);
            this.GoalsTab.Location = new global::System.Drawing.Point(4, 22);
            this.GoalsTab.Name = "GoalsTab";
            this.GoalsTab.Size = new global::System.Drawing.Size(342, 565);
            this.GoalsTab.TabIndex = 2;
            this.GoalsTab.Text = "Goals";
            this.GoalsTab.UseVisualStyleBackColor = true;
            // 
            // GoalsListBox
            // 
            this.GoalsListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GoalsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GoalsListBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GoalsListBox.FormattingEnabled = true;
            this.GoalsListBox.ItemHeight = 15;
            this.GoalsListBox.Location = new global::System.Drawing.Point(0, 0);
            this.GoalsListBox.Name = "GoalsListBox";
            this.GoalsListBox.Size = new global::System.Drawing.Size(342, 565);
            this.GoalsListBox.TabIndex = 2;
            this.GoalsListBox.SelectedIndexChanged += new global::System.EventHandler(this.GoalsSelectedIndexChanged);
            this.GoalsListBox.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.ListMouseDown);
            this.GoalsListBox.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.ListDoubleClick);
            // 
            // FiltersTab
            // 
            this.FiltersTab.Controls.Add(this.FiltersListBox);
            this.FiltersTab.Location = new global::System.Drawing.Point(4, 22);
            this.FiltersTab.Name = "FiltersTab";
            this.FiltersTab.Size = new global::System.Drawing.Size(342, 565);
            this.FiltersTab.TabIndex = 3;
            this.FiltersTab.Text = "Filters";
            this.FiltersTab.UseVisualStyleBackColor = true;
            // 
            // FiltersListBox
            // 
            this.FiltersListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FiltersListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FiltersListBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FiltersListBox.FormattingEnabled = true;
            this.FiltersListBox.ItemHeight = 15;
            this.FiltersListBox.Location = new global::System.Drawing.Point(0, 0);
            this.FiltersListBox.Name = "FiltersListBox";
            this.FiltersListBox.Size = new global::System.Drawing.Size(342, 565);
            this.FiltersListBox.TabIndex = 3;
            this.FiltersListBox.SelectedIndexChanged += new global::System.EventHandler(this.FiltersSelectedIndexChanged);
            this.FiltersListBox.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.ListMouseDown);
            this.FiltersListBox.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.ListDoubleClick);
            // 
            // TriggersTab
            // 
            this.TriggersTab.Controls.Add(this.TriggersListBox);
            this.TriggersTab.Location = new global::System.Drawing.Point(4, 22);
            this.TriggersTab.Name = "TriggersTab";
            this.TriggersTab.Size = new global::System.Drawing.Size(342, 565);
            this.TriggersTab.TabIndex = 4;
            this.TriggersTab.Text = "Triggers";
            this.TriggersTab.UseVisualStyleBackColor = true;
            // 
            // TriggersListBox
            // 
            this.TriggersListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TriggersListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TriggersListBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TriggersListBox.FormattingEnabled = true;
            this.TriggersListBox.ItemHeight = 15;
            this.TriggersListBox.Location = new global::System.Drawing.Point(0, 0);
            this.TriggersListBox.Name = "TriggersListBox";
            this.TriggersListBox.Size = new global::System.Drawing.Size(342, 565);
            this.TriggersListBox.TabIndex = 4;
            this.TriggersListBox.SelectedIndexChanged += new global::System.EventHandler(this.TriggersSelectedIndexChanged);
            this.TriggersListBox.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.ListMouseDown);
            this.TriggersListBox.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.ListDoubleClick);
            // 
            // readMoreLabel
            // 
            this.readMoreLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.readMoreLabel.AutoSize = true;
            this.readMoreLabel.BackColor = global::System.Drawing.Color.AntiqueWhite;
            this.readMoreLabel.Location = new global::System.Drawing.Point(315, 626);
            this.readMoreLabel.Name = "readMoreLabel";
            this.readMoreLabel.Size = new global::System.Drawing.Size(32, 13);
            this.readMoreLabel.TabIndex = 8;
            this.readMoreLabel.TabStop = true;
            this.readMoreLabel.Text = "more";
            this.readMoreLabel.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ReadMoreLinkClicked);
            // 
            // BehaviorLists
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.readMoreLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BehaviorTypesTabControl);
            this.Name = "BehaviorLists";
            this.Size = new global::System.Drawing.Size(348, 643);
            this.Load += new global::System.EventHandler(this.BehaviorsLoaded);
            this.BehaviorTypesTabControl.ResumeLayout(false);
            this.AttributesTab.ResumeLayout(false);
            this.PropertiesTab.ResumeLayout(false);
            this.ComponentsTab.ResumeLayout(false);
            this.GoalsTab.ResumeLayout(false);
            this.FiltersTab.ResumeLayout(false);
            this.TriggersTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    #endregion
}
