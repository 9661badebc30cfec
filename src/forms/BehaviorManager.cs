using BehaviorManager.controls;
using System.Windows.Forms;

namespace BehaviorManager.forms
{
    /// <summary>
    /// The main window: the pack listings on tabs at the left, the JSON editor in the middle and
    /// the definition lists at the right.
    /// </summary>
    public class BehaviorManager : Form
    {
        /// <summary>
        /// Font family of the generated forms.
        /// </summary>
        public const string FONT_FAMILY = "Segoe UI";

        private TabControl packTabs;
        private TabPage behaviorPacksTab;
        private TabPage resourcePacksTab;
        private BehaviorPackListing behaviorPackListing;
        private ResourcePackListing resourcePackListing;
        private JSONEditor jsonEditor;
        private BehaviorLists behaviorLists;

        public BehaviorManager()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.packTabs = new System.Windows.Forms.TabControl();
            this.behaviorPacksTab = new System.Windows.Forms.TabPage();
            this.resourcePacksTab = new System.Windows.Forms.TabPage();
            this.behaviorPackListing = new global::BehaviorManager.controls.BehaviorPackListing();
            this.resourcePackListing = new global::BehaviorManager.controls.ResourcePackListing();
            this.jsonEditor = new global::BehaviorManager.controls.JSONEditor();
            this.behaviorLists = new global::BehaviorManager.controls.BehaviorLists();
            this.SuspendLayout();
            this.behaviorPackListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourcePackListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.behaviorPacksTab.Controls.Add(this.behaviorPackListing);
            this.behaviorPacksTab.Text = "Behavior Packs";
            this.resourcePacksTab.Controls.Add(this.resourcePackListing);
            this.resourcePacksTab.Text = "Resource Packs";
            this.packTabs.Controls.Add(this.behaviorPacksTab);
            this.packTabs.Controls.Add(this.resourcePacksTab);
            this.packTabs.Dock = System.Windows.Forms.DockStyle.Left;
            this.packTabs.Width = 320;
            this.behaviorLists.Dock = System.Windows.Forms.DockStyle.Right;
            this.jsonEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(1240, 850);
            this.Controls.Add(this.jsonEditor);
            this.Controls.Add(this.behaviorLists);
            this.Controls.Add(this.packTabs);
            this.Name = "BehaviorManager";
            this.Text = "Behavior Manager";
            this.ResumeLayout(false);
        }
    }
}
