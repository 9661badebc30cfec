/*
 * Hosts the main window: opening a world stores its path in Working, swaps the folder watcher and
 * reloads both pack listings from the world's behavior_packs and resource_packs subfolders. A
 * one-second timer polls Working.IsDirty and reloads the listings when the flag is set and a world
 * is open. Picks in the behavior listing go by file type: non-JSON files open in a text editor,
 * and JSON files open in VS Code or the built-in editor, as the View menu sets. Picks in the
 * resource listing open an image viewer. Deletes and renames in either listing close or retarget
 * the matching editor tab.
 */
using BehaviorManager.controls;
using BehaviorManager.events;
using BehaviorManager.globals;
using BehaviorManager.helpers;
using BehaviorManager.utils;
using BehaviorManager.Workers;
using System;
using System.IO;
using System.Windows.Forms;

namespace BehaviorManager.forms
{
    /// <summary>
    /// The main window: the pack listings on tabs at the left, the JSON editor in the middle and
    /// the definition lists at the right, joined through the World, Save and View menus.
    /// </summary>
    public class BehaviorManager : Form
    {
        /// <summary>
        /// Font family of the generated forms.
        /// </summary>
        public const string FONT_FAMILY = "Segoe UI";

        private const string TITLE = "Behavior Manager";

        /// <summary>
        /// Watches the active world folder. It is null until the first OpenWorld, and each later
        /// OpenWorld replaces it.
        /// </summary>
        private FileSystemWatcher worldWatcher;

        private System.ComponentModel.IContainer components;
        private MenuStrip mainMenu;
        private ToolStripMenuItem worldMenu;
        private ToolStripMenuItem openWorldMenuItem;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem treeViewMenuItem;
        private ToolStripMenuItem vsCodeMenuItem;
        /// <summary>
        /// Enabled from start-up with a 1000 ms interval, so a reload follows a change by up to
        /// about a second.
        /// </summary>
        private Timer dirtyTimer;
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

        /// <summary>
        /// Makes the folder the active world, watches it instead of the previous one and lists
        /// its packs.
        /// </summary>
        public void OpenWorld(string path)
        {
            Working.ActiveWorldPath = path;
            // The previous watcher goes to RemoveWatch before the new folder is watched. On the
            // first open the field is still null.
            FileSystemWatcherHelper.RemoveWatch(worldWatcher);
            worldWatcher = FileSystemWatcherHelper.AddWatch(path);
            ReloadPacks();
        }

        private void ReloadPacks()
        {
            // The flag is cleared before the listings load, so the next tick reloads again only if
            // it is set once more.
            Working.IsDirty = false;
            behaviorPackListing.LoadBehaviorDirectories(Path.Combine(Working.ActiveWorldPath, "behavior_packs"));
            resourcePackListing.LoadResourceDirectories(Path.Combine(Working.ActiveWorldPath, "resource_packs"));
        }

        /// <summary>
        /// The watcher raises Working.IsDirty on another thread, so the flag is read on the UI
        /// thread here.
        /// </summary>
        private void DirtyTimer_Tick(object sender, EventArgs e)
        {
            // The path check stops a dirty flag from reloading listings before any world has been
            // opened.
            if (Working.IsDirty && !string.IsNullOrWhiteSpace(Working.ActiveWorldPath))
            {
                ReloadPacks();
            }
        }

        private void BehaviorManager_Shown(object sender, EventArgs e)
        {
            AssetManager.CheckAssets();
        }

        private void OpenWorldMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The dialog starts in the game's save folder, where world folders normally live.
            dialog.SelectedPath = AddonUtils.GetMCPESaveFolder();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenWorld(dialog.SelectedPath);
            }
        }

        private void SaveMenuItem_Click(object sender, EventArgs e)
        {
            jsonEditor.SaveFiles();
        }

        private void JsonViewMenuItem_Click(object sender, EventArgs e)
        {
            // Both View items share this handler, and any sender other than vsCodeMenuItem selects
            // the tree view. Both check marks are then set from the stored value, so exactly one
            // item stays ticked.
            Working.JsonView = sender == vsCodeMenuItem ? JSONViewType.VSCode : JSONViewType.Treeview;
            treeViewMenuItem.Checked = Working.JsonView == JSONViewType.Treeview;
            vsCodeMenuItem.Checked = Working.JsonView == JSONViewType.VSCode;
        }

        private void BehaviorPackListing_AssetSelected(object sender, EventArgs e)
        {
            string path = ((WorldSelectedEventArgs)e).Path;
            // The extension is compared in lower case, so "ENTITY.JSON" counts as JSON. A file
            // with no extension goes to the text editor.
            if (Path.GetExtension(path).ToLower() != ".json")
            {
                ProcessCaller.CallTextEditor(path);
            }
            else if (Working.JsonView == JSONViewType.VSCode)
            {
                ProcessCaller.CallVSCodeEditor(path);
            }
            else
            {
                jsonEditor.OpenFile(path);
            }
        }

        private void ResourcePackListing_AssetSelected(object sender, EventArgs e)
        {
            // The viewer is modal and is disposed once it closes.
            using (ImageViewer viewer = new ImageViewer(((WorldSelectedEventArgs)e).Path))
            {
                viewer.ShowDialog(this);
            }
        }

        /// <summary>
        /// Both listings share this handler: a deleted file's open tab is closed.
        /// </summary>
        private void Listing_AssetDeleted(object sender, EventArgs e)
        {
            jsonEditor.CloseTab(((WorldSelectedEventArgs)e).Path);
        }

        private void Listing_FileRenamed(object sender, EventArgs e)
        {
            FileRenamedEventArgs args = (FileRenamedEventArgs)e;
            // The tab that was keyed by the old path moves to the new one, so later saves use the
            // renamed file.
            jsonEditor.UpdateTab(args.OldPath, args.NewPath);
        }

        private void JsonEditor_FileSelected(object sender, EventArgs e)
        {
            // The title becomes the app name, then " - ", then the path of the selected tab.
            Text = TITLE + " - " + ((FileSelectedEventArgs)e).Path;
        }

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
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.worldMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openWorldMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vsCodeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dirtyTimer = new System.Windows.Forms.Timer(this.components);
            this.packTabs = new System.Windows.Forms.TabControl();
            this.behaviorPacksTab = new System.Windows.Forms.TabPage();
            this.resourcePacksTab = new System.Windows.Forms.TabPage();
            this.behaviorPackListing = new global::BehaviorManager.controls.BehaviorPackListing();
            this.resourcePackListing = new global::BehaviorManager.controls.ResourcePackListing();
            this.jsonEditor = new global::BehaviorManager.controls.JSONEditor();
            this.behaviorLists = new global::BehaviorManager.controls.BehaviorLists();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.worldMenu, this.viewMenu });
            this.worldMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.openWorldMenuItem, this.saveMenuItem });
            this.worldMenu.Text = "World";
            this.openWorldMenuItem.Text = "Open...";
            this.openWorldMenuItem.Click += new System.EventHandler(this.OpenWorldMenuItem_Click);
            this.saveMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.saveMenuItem.Text = "Save";
            this.saveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.treeViewMenuItem, this.vsCodeMenuItem });
            this.viewMenu.Text = "JSON View";
            this.treeViewMenuItem.Checked = true;
            this.treeViewMenuItem.Text = "Tree View";
            this.treeViewMenuItem.Click += new System.EventHandler(this.JsonViewMenuItem_Click);
            this.vsCodeMenuItem.Text = "VS Code";
            this.vsCodeMenuItem.Click += new System.EventHandler(this.JsonViewMenuItem_Click);
            // 
            // dirtyTimer
            // 
            this.dirtyTimer.Enabled = true;
            this.dirtyTimer.Interval = 1000;
            this.dirtyTimer.Tick += new System.EventHandler(this.DirtyTimer_Tick);
            // 
            // pack listings
            // 
            this.behaviorPackListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.behaviorPackListing.AssetSelected += new System.EventHandler(this.BehaviorPackListing_AssetSelected);
            this.behaviorPackListing.AssetDeleted += new System.EventHandler(this.Listing_AssetDeleted);
            this.behaviorPackListing.FileRenamed += new System.EventHandler(this.Listing_FileRenamed);
            this.resourcePackListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourcePackListing.AssetSelected += new System.EventHandler(this.ResourcePackListing_AssetSelected);
            this.resourcePackListing.AssetDeleted += new System.EventHandler(this.Listing_AssetDeleted);
            this.resourcePackListing.FileRenamed += new System.EventHandler(this.Listing_FileRenamed);
            this.behaviorPacksTab.Controls.Add(this.behaviorPackListing);
            this.behaviorPacksTab.Text = "Behavior Packs";
            this.resourcePacksTab.Controls.Add(this.resourcePackListing);
            this.resourcePacksTab.Text = "Resource Packs";
            this.packTabs.Controls.Add(this.behaviorPacksTab);
            this.packTabs.Controls.Add(this.resourcePacksTab);
            this.packTabs.Dock = System.Windows.Forms.DockStyle.Left;
            this.packTabs.Width = 320;
            // 
            // behaviorLists and jsonEditor
            // 
            this.behaviorLists.Dock = System.Windows.Forms.DockStyle.Right;
            this.jsonEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jsonEditor.FileSelected += new System.EventHandler(this.JsonEditor_FileSelected);
            // 
            // BehaviorManager
            // 
            this.ClientSize = new System.Drawing.Size(1240, 850);
            this.Controls.Add(this.jsonEditor);
            this.Controls.Add(this.behaviorLists);
            this.Controls.Add(this.packTabs);
            this.Controls.Add(this.mainMenu);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "BehaviorManager";
            this.Text = TITLE;
            this.Shown += new System.EventHandler(this.BehaviorManager_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
