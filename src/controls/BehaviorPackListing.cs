/*
 * A Windows Forms user control that lists each subfolder of a behavior_packs folder as a top-level
 * tree node, with that folder's contents beneath it, and lets the user add, delete, rename, export
 * and import packs. LoadBehaviorDirectories rebuilds the whole tree from disk, and every node
 * built there carries its DirectoryInfo or FileInfo in Tag, which the handlers read to find the
 * path they act on. Double-clicking a file raises AssetSelected, opens the icon dialog or hands a
 * .png to an image editor, depending on its name and extension. Handlers that change files on disk
 * set Working.IsDirty, and those that add packs or items reload the tree from the behavior_packs
 * folder under Working.ActiveWorldPath. Renaming runs from BeforeLabelEdit to AfterLabelEdit,
 * which disable and then re-enable the Delete menu item around the edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BehaviorManager.events;
using BehaviorManager.forms;
using BehaviorManager.globals;
using BehaviorManager.utils;
using BehaviorManager.Workers;

namespace BehaviorManager.controls
{
    public class BehaviorPackListing : UserControl
    {
        #region Fields

        /// <summary>
        /// Lowercase extensions, each with a leading dot. A double-click on a file with one of
        /// these raises AssetSelected, and the context menu offers Rename only for these. Because
        /// .png is not in the list, images fall through to the icon dialog or the image editor
        /// instead.
        /// </summary>
        private List<string> _WorldFormats;

        private IContainer components;
        private Label createBehaviorPackToolButton;
        private Label titleLabel;
        private TreeView behaviorPackTreeView;
        private ImageList treeViewImageList;
        private ContextMenuStrip behaviorPackTreeViewContextMenu;
        private Label importPackToolButton;
        private ToolStripMenuItem addBehaviorPackItemTS;
        private ToolStripMenuItem deleteBehaviorPackItemTS;
        private ToolStripMenuItem createMCPackTS;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem editPackIconTS;
        private ToolStripMenuItem renameTreeViewItemTS;

        #endregion

        #region Constructor

        public BehaviorPackListing()
        {
            InitializeComponent();

            _WorldFormats = new List<string>() { ".json", ".js", ".txt", ".mcworld", ".mcpack", ".mctemplate", ".mcgen" };
        }

        #endregion

        #region Events

        /// <summary>
        /// All three are declared as plain EventHandler but carry WorldSelectedEventArgs
        /// (AssetSelected, AssetDeleted) or FileRenamedEventArgs (FileRenamed), so subscribers must
        /// cast e to read the path.
        /// </summary>
        public event EventHandler AssetSelected;
        public event EventHandler AssetDeleted;
        public event EventHandler FileRenamed;

        #endregion

        #region Public Methods

        /// <summary>
        /// The tree is cleared first, so a path that does not exist leaves an empty tree rather
        /// than stale nodes. Only subfolders of path become pack nodes; files lying directly in
        /// path are not shown.
        /// </summary>
        public void LoadBehaviorDirectories(string path)
        {
            this.behaviorPackTreeView.Nodes.Clear();
            DirectoryInfo mainDirectory = new DirectoryInfo(path);

            if (mainDirectory.Exists)
            {
                TreeNode packNode;

                DirectoryInfo[] dirs = mainDirectory.GetDirectories();
                foreach (DirectoryInfo dir in dirs)
                {
                    packNode = BuildDirectoryTree(dir);
                    // Index 3 is folder.png in the image list. Only top-level pack nodes get it
                    // here; nested folders built by BuildDirectoryTree keep the tree's default
                    // index 0.
                    packNode.SelectedImageIndex = 3;
                    packNode.ImageIndex = 3;
                    this.behaviorPackTreeView.Nodes.Add(packNode);
                    packNode.Expand();
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Recurses without a depth limit, adding subfolder nodes before file nodes under each
        /// folder. An exception from GetDirectories or GetFiles, such as on an unreadable folder,
        /// is not caught and leaves the tree partly filled.
        /// </summary>
        private TreeNode BuildDirectoryTree(DirectoryInfo dirInfo)
        {
            TreeNode directoryNode = new TreeNode(dirInfo.Name);
            directoryNode.Tag = dirInfo;

            foreach (DirectoryInfo dir in dirInfo.GetDirectories())
            {
                directoryNode.Nodes.Add(BuildDirectoryTree(dir));
            }

            foreach (FileInfo file in dirInfo.GetFiles())
            {
                TreeNode n = new TreeNode(file.Name);
                n.Tag = file;
                n.ImageIndex = GetImageIndexForFile(file.Name);
                n.SelectedImageIndex = n.ImageIndex;
                directoryNode.Nodes.Add(n);
            }

            return directoryNode;
        }

        /// <summary>
        /// Maps an extension to an image list index, comparing in lowercase. For example,
        /// "Entity.JSON" gives ".json" and so 1 (json.png), while a name with no extension gives ""
        /// and falls to 6 (unknown.png). Indexes 0 and 3 are never returned from here.
        /// </summary>
        private int GetImageIndexForFile(string fileName)
        {
            int returnValue = 0;
            string extension = System.IO.Path.GetExtension(fileName).ToLower();
            switch (extension)
            {
                case ".json":
                    returnValue = 1;
                    break;
                case ".png":
                    returnValue = 2;
                    break;
                case ".js":
                    returnValue = 4;
                    break;
                case ".txt":
                    returnValue = 5;
                    break;
                default:
                    returnValue = 6;
                    break;
            }

            return returnValue;
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// Selecting a node does nothing by itself; files are acted on by double-click and the
        /// context menu.
        /// </summary>
        private void behaviorPackTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Acts only on file nodes; double-clicking a folder does nothing here. The checks run in
        /// order: world formats first, then the exact name pack_icon.png, then any other .png.
        /// Files matching none of these are ignored.
        /// </summary>
        private void behaviorPackTreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNode selectedNode = this.behaviorPackTreeView.SelectedNode;

            if (selectedNode != null && selectedNode.Tag != null && selectedNode.Tag is FileInfo)
            {
                // The full path is lowercased once and reused for both the extension test and the
                // file name test, so "Pack_Icon.PNG" still opens the icon dialog. filePath keeps
                // the original case for the dialog, the editor and the event.
                string ext = ((FileInfo)selectedNode.Tag).FullName.ToLower();
                string extension = System.IO.Path.GetExtension(ext);
                string filePath = ((FileInfo)selectedNode.Tag).FullName;

                if (_WorldFormats.Contains(extension))
                {
                    OnAssetSelected(this, new WorldSelectedEventArgs(filePath));
                    return;
                }
                if (System.IO.Path.GetFileName(ext) == "pack_icon.png")
                {
                    ChangeBehaviorIcon dialog = new ChangeBehaviorIcon(filePath);
                    dialog.ShowDialog(this);
                    dialog.Dispose();
                    return;
                }
                if (extension == ".png")
                {
                    ProcessCaller.CallImageEditor(filePath);
                }
            }
        }

        /// <summary>
        /// These raisers always pass this as the sender, whatever the sender argument holds. The
        /// handler is copied to a local before the null check so that an unsubscribe between the
        /// check and the call cannot leave a null delegate.
        /// </summary>
        protected virtual void OnAssetSelected(object sender, WorldSelectedEventArgs e)
        {
            EventHandler handler = AssetSelected;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnAssetDeleted(object sender, WorldSelectedEventArgs e)
        {
            EventHandler handler = AssetDeleted;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnFileRenamed(object sender, FileRenamedEventArgs e)
        {
            EventHandler handler = FileRenamed;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// A right-click moves the selection to the node under the pointer. The context menu
        /// handlers act on SelectedNode, so without this step they would act on whichever node was
        /// selected before the right-click.
        /// </summary>
        private void behaviorPackTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (this.behaviorPackTreeView.HitTest(e.Location).Node != null)
                {
                    this.behaviorPackTreeView.SelectedNode = this.behaviorPackTreeView.HitTest(e.Location).Node;
                }
            }
        }

        /// <summary>
        /// Finds the node under the cursor and cancels the menu when the cursor is over empty
        /// space. Delete is hidden for pack_icon.png and world_icon.jpg, Change Icon is shown only
        /// for pack_icon.png, and these name checks are exact and case-sensitive. Rename is shown
        /// only for files whose extension is in _WorldFormats; folders keep an empty extension, so
        /// they never get it.
        /// </summary>
        private void behaviorPackTreeViewContextMenu_Opening(object sender, CancelEventArgs e)
        {
            Point pt = this.behaviorPackTreeView.PointToClient(Cursor.Position);
            TreeNode node = behaviorPackTreeView.GetNodeAt(pt.X, pt.Y);

            if (node == null)
            {
                e.Cancel = true;
                return;
            }
            this.deleteBehaviorPackItemTS.Visible = (node.Text != "pack_icon.png" && node.Text != "world_icon.jpg");
            this.editPackIconTS.Visible = (node.Text == "pack_icon.png");

            string extension = "";

            if (node.Tag != null && node.Tag is FileInfo)
            {
                extension = System.IO.Path.GetExtension(((FileInfo)node.Tag).FullName.ToLower());
            }
            this.renameTreeViewItemTS.Visible = _WorldFormats.Contains(extension);
        }

        private void createBehaviorPackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateBehaviorPackTS();
        }

        /// <summary>
        /// Needs an active world; the behavior_packs folder under it is what gets reloaded after
        /// the dialog returns OK. The result is read before Dispose, so disposing the dialog does
        /// not affect the check.
        /// </summary>
        private void CreateBehaviorPackTS()
        {
            if (string.IsNullOrWhiteSpace(Working.ActiveWorldPath))
            {
                MessageBox.Show("Select a World with a valid behavior_packs folder first.", "No World Selected");
                return;
            }

            CreateBehaviorPack dialog = new CreateBehaviorPack();
            DialogResult result = dialog.ShowDialog(this);
            dialog.Dispose();
            if (result == DialogResult.OK)
            {
                this.LoadBehaviorDirectories(Path.Combine(Working.ActiveWorldPath, "behavior_packs"));
                Working.IsDirty = true;
            }
        }

        /// <summary>
        /// Skips nodes that are being label-edited. pack_icon.png and world_icon.jpg return
        /// silently here only when their Archive attribute is set; otherwise they reach the
        /// confirmation prompt like any other entry.
        /// </summary>
        private void deleteBehaviorPackItemTS_Click(object sender, EventArgs e)
        {

            TreeNode node = this.behaviorPackTreeView.SelectedNode;
            if (node != null && node.Tag != null && !node.IsEditing && node.Tag is FileSystemInfo)
            {
                FileSystemInfo filesystemInfo = node.Tag as FileSystemInfo;
                System.IO.FileAttributes Attribs = filesystemInfo.Attributes;
                string niceFileName = System.IO.Path.GetFileName(filesystemInfo.FullName);
                if (Attribs.HasFlag(System.IO.FileAttributes.Archive))
                {
                    if (niceFileName == "pack_icon.png" || niceFileName == "world_icon.jpg")
                    {
                        return;
                    }
                }

                DialogResult result = MessageBox.Show("Delete " +
                    niceFileName + "?", "Delete " + niceFileName, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    if (Attribs.HasFlag(System.IO.FileAttributes.Directory))
                    {
                        // The recursive delete removes everything under the folder, and no
                        // AssetDeleted is raised for the files inside it.
                        System.IO.Directory.Delete(filesystemInfo.FullName, true);
                    }
                    else
                    {
                        // AssetDeleted is raised before the delete is attempted, so subscribers
                        // are told even when File.Delete then fails and the node stays.
                        OnAssetDeleted(this, new WorldSelectedEventArgs(filesystemInfo.FullName));
                        try
                        {
                            System.IO.File.Delete(filesystemInfo.FullName);
                        }
                        catch (Exception ex)
                        {
                            // A file that can't be deleted keeps its node.
                            MessageBox.Show(ex.Message, "Delete " + niceFileName);
                            return;
                        }
                    }
                    // The node's own Remove takes it out wherever it sits; on Mono the tree's
                    // Nodes.Remove only removes a top-level node.
                    node.Remove();
                    Working.IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The Add dialog is given the path of the selected node's top-level pack, not of the
        /// selected folder. Working.IsDirty is set whether or not the dialog returned OK.
        /// </summary>
        private void addBehaviorPackItemTS_Click(object sender, EventArgs e)
        {
            if (behaviorPackTreeView.SelectedNode != null &&
                behaviorPackTreeView.SelectedNode.Tag is FileSystemInfo)
            {
                TreeNode rootSelected = GetRootNode(this.behaviorPackTreeView.SelectedNode);

                if (rootSelected != null)
                {
                    FileSystemInfo selectedFSO = rootSelected.Tag as FileSystemInfo;
                    if (selectedFSO != null)
                    {
                        AddBehaviorItem dialog = new AddBehaviorItem(selectedFSO.FullName);
                        DialogResult result = dialog.ShowDialog(this);
                        dialog.Dispose();
                        if (result == DialogResult.OK)
                        {
                            string behaviorPackRoot = System.IO.Path.Combine(Working.ActiveWorldPath, "behavior_packs");
                            this.LoadBehaviorDirectories(behaviorPackRoot);
                        }
                        Working.IsDirty = true;
                    }
                }
            }
        }

        private void createMCPackTS_Click(object sender, EventArgs e)
        {
            CreateMCPackTS();
        }

        /// <summary>
        /// Only starts the edit; BeforeLabelEdit decides whether the node may actually be renamed.
        /// </summary>
        private void renameTreeViewItemTS_Click(object sender, EventArgs e)
        {
            TreeNode node = this.behaviorPackTreeView.SelectedNode;
            if (node != null && node.Tag != null && !node.IsEditing)
            {
                node.BeginEdit();
            }
        }

        /// <summary>
        /// Exports the whole pack that contains the selected node, passing the top-level pack
        /// folder's path to ArchiveWorker.CreateMCPack. The tree is left unchanged.
        /// </summary>
        private void CreateMCPackTS()
        {
            if (behaviorPackTreeView.SelectedNode != null &&
                behaviorPackTreeView.SelectedNode.Tag is FileSystemInfo)
            {
                TreeNode rootSelected = GetRootNode(this.behaviorPackTreeView.SelectedNode);

                if (rootSelected != null)
                {
                    FileSystemInfo selectedFSO = rootSelected.Tag as FileSystemInfo;
                    if (selectedFSO != null)
                    {
                        ArchiveWorker packWorker = new ArchiveWorker();
                        packWorker.CreateMCPack(selectedFSO.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// Walks up through Parent to the top-level node. For example, a.json under entities under
        /// MyPack returns MyPack, and a top-level node returns itself. The input must not be null.
        /// </summary>
        private TreeNode GetRootNode(TreeNode node)
        {
            while (node.Parent != null)
            {
                node = node.Parent;
            }

            return node;
        }

        private void importPackToolButton_Click(object sender, EventArgs e)
        {
            ImportBehaviorPackTS();
        }

        /// <summary>
        /// Returns without any message when no world is active.
        /// </summary>
        private void ImportBehaviorPackTS()
        {
            if (string.IsNullOrWhiteSpace(Working.ActiveWorldPath))
            {
                return;
            }

            ArchiveWorker archiveWorker = new ArchiveWorker();
            // The pack is extracted into the world's behavior_packs folder, and the tree is
            // reloaded from it only when the extraction reports success.
            string behaviorPackRoot = Path.Combine(Working.ActiveWorldPath, "behavior_packs");
            bool didExtract = archiveWorker.ExtractMCPack(behaviorPackRoot);
            if (didExtract)
            {
                LoadBehaviorDirectories(behaviorPackRoot);
                Working.IsDirty = true;
            }
        }

        /// <summary>
        /// Requires the selected node's text to be exactly pack_icon.png. The icon dialog works on
        /// that file's path, and the tree is not reloaded afterwards.
        /// </summary>
        private void editPackIconTS_Click(object sender, EventArgs e)
        {
            if (behaviorPackTreeView.SelectedNode != null &&
                behaviorPackTreeView.SelectedNode.Tag is FileSystemInfo &&
                behaviorPackTreeView.SelectedNode.Text == "pack_icon.png")
            {
                FileSystemInfo selectedFSO = behaviorPackTreeView.SelectedNode.Tag as FileSystemInfo;

                ChangeBehaviorIcon dialog = new ChangeBehaviorIcon(selectedFSO.FullName);
                dialog.ShowDialog(this);
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Folders and nodes without a FileSystemInfo tag cancel the edit. When an edit is allowed,
        /// the Delete item is disabled, along with its Delete shortcut key, until AfterLabelEdit
        /// turns it back on, so that key cannot delete the entry while its label is being typed.
        /// </summary>
        private void behaviorPackTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (behaviorPackTreeView.SelectedNode != null &&
                behaviorPackTreeView.SelectedNode.Tag is FileSystemInfo)
            {
                FileSystemInfo fsi = behaviorPackTreeView.SelectedNode.Tag as FileSystemInfo;
                if (fsi.Attributes.HasFlag(FileAttributes.Directory))
                {
                    e.CancelEdit = true;
                }
            }
            else
            {
                e.CancelEdit = true;
            }

            if (!e.CancelEdit)
            {
                this.deleteBehaviorPackItemTS.Enabled = false;
            }
        }

        /// <summary>
        /// e.Label is null when the user leaves the label unchanged or presses Escape, and nothing
        /// is moved then. Only File.Exists is checked before moving, so a label that matches a
        /// folder or an invalid name is handled by the catch block. On success the Tag is replaced
        /// with a FileInfo for the new path, so later actions on the node use the new name.
        /// </summary>
        private void behaviorPackTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                string label = e.Label;

                FileSystemInfo fsi = e.Node.Tag as FileSystemInfo;

                if (fsi != null)
                {
                    string source = fsi.FullName;
                    // The new path is built by removing the old name from the end of the full path
                    // and appending the edited label, so "C:\w\bp\a.json" with label "b.json"
                    // becomes "C:\w\bp\b.json".
                    string destination = source.Substring(0, source.Length - fsi.Name.Length) + label;

                    try
                    {
                        if (!File.Exists(destination))
                        {
                            File.Move(source, destination);
                            FileSystemInfo f = new FileInfo(destination);
                            e.Node.Tag = f;

                            OnFileRenamed(this, new FileRenamedEventArgs(source, f.FullName));
                        }
                        else
                        {
                            e.CancelEdit = true;
                        }
                    }
                    catch (Exception)
                    {
                        // A name the file system refuses, the name of a folder or a locked file
                        // cancels the edit too, and the file stays where it was.
                        e.CancelEdit = true;
                    }
                }
            }
            // Runs on every path, including a cancelled or failed edit, and undoes the disabling
            // done in BeforeLabelEdit.
            this.deleteBehaviorPackItemTS.Enabled = true;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the components container, which owns the context menu and the image list
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the image list keys fixes the indexes that GetImageIndexForFile and
        /// LoadBehaviorDirectories use, so reordering them changes which icon each node shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BehaviorPackListing));
            this.titleLabel = new System.Windows.Forms.Label();
            this.behaviorPackTreeView = new System.Windows.Forms.TreeView();
            this.behaviorPackTreeViewContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addBehaviorPackItemTS = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteBehaviorPackItemTS = new System.Windows.Forms.ToolStripMenuItem();
            this.renameTreeViewItemTS = new System.Windows.Forms.ToolStripMenuItem();
            this.editPackIconTS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.createMCPackTS = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.importPackToolButton = new System.Windows.Forms.Label();
            this.createBehaviorPackToolButton = new System.Windows.Forms.Label();
            this.behaviorPackTreeViewContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.titleLabel.BackColor = System.Drawing.Color.Gray;
            this.titleLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titleLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(0, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new System.Windows.Forms.Padding(4, 6, 0, 0);
            this.titleLabel.Size = new System.Drawing.Size(473, 35);
            this.titleLabel.TabIndex = 7;
            this.titleLabel.Text = "Behavior Packs";
            // 
            // behaviorPackTreeView
            // 
            this.behaviorPackTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.behaviorPackTreeView.BackColor = System.Drawing.Color.Gainsboro;
            this.behaviorPackTreeView.ContextMenuStrip = this.behaviorPackTreeViewContextMenu;
            this.behaviorPackTreeView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.behaviorPackTreeView.HideSelection = false;
            this.behaviorPackTreeView.ImageIndex = 0;
            this.behaviorPackTreeView.ImageList = this.treeViewImageList;
            this.behaviorPackTreeView.LabelEdit = true;
            this.behaviorPackTreeView.Location = new System.Drawing.Point(0, 34);
            this.behaviorPackTreeView.Name = "behaviorPackTreeView";
            this.behaviorPackTreeView.SelectedImageIndex = 0;
            this.behaviorPackTreeView.Size = new System.Drawing.Size(473, 593);
            this.behaviorPackTreeView.TabIndex = 6;
            this.behaviorPackTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.behaviorPackTreeView_BeforeLabelEdit);
            this.behaviorPackTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.behaviorPackTreeView_AfterLabelEdit);
            this.behaviorPackTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.behaviorPackTreeView_AfterSelect);
            this.behaviorPackTreeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.behaviorPackTreeView_MouseDoubleClick);
            this.behaviorPackTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.behaviorPackTreeView_MouseDown);
            // 
            // behaviorPackTreeViewContextMenu
            // 
            this.behaviorPackTreeViewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBehaviorPackItemTS,
            this.deleteBehaviorPackItemTS,
            this.renameTreeViewItemTS,
            this.editPackIconTS,
            this.toolStripSeparator1,
            this.createMCPackTS});
            this.behaviorPackTreeViewContextMenu.Name = "behaviorPackTreeViewContextMenu";
            this.behaviorPackTreeViewContextMenu.Size = new System.Drawing.Size(142, 120);
            this.behaviorPackTreeViewContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.behaviorPackTreeViewContextMenu_Opening);
            // 
            // addBehaviorPackItemTS
            // 
            this.addBehaviorPackItemTS.Image = ((System.Drawing.Image)(resources.GetObject("addBehaviorPackItemTS.Image")));
            this.addBehaviorPackItemTS.Name = "addBehaviorPackItemTS";
            this.addBehaviorPackItemTS.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.addBehaviorPackItemTS.Size = new System.Drawing.Size(141, 22);
            this.addBehaviorPackItemTS.Text = "Add";
            this.addBehaviorPackItemTS.Click += new System.EventHandler(this.addBehaviorPackItemTS_Click);
            // 
            // deleteBehaviorPackItemTS
            // 
            this.deleteBehaviorPackItemTS.Image = ((System.Drawing.Image)(resources.GetObject("deleteBehaviorPackItemTS.Image")));
            this.deleteBehaviorPackItemTS.Name = "deleteBehaviorPackItemTS";
            this.deleteBehaviorPackItemTS.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteBehaviorPackItemTS.Size = new System.Drawing.Size(141, 22);
            this.deleteBehaviorPackItemTS.Text = "Delete";
            this.deleteBehaviorPackItemTS.Click += new System.EventHandler(this.deleteBehaviorPackItemTS_Click);
            // 
            // renameTreeViewItemTS
            // 
            this.renameTreeViewItemTS.Name = "renameTreeViewItemTS";
            this.renameTreeViewItemTS.Size = new System.Drawing.Size(141, 22);
            this.renameTreeViewItemTS.Text = "Rename";
            this.renameTreeViewItemTS.Click += new System.EventHandler(this.renameTreeViewItemTS_Click);
            // 
            // editPackIconTS
            // 
            this.editPackIconTS.Image = ((System.Drawing.Image)(resources.GetObject("editPackIconTS.Image")));
            this.editPackIconTS.Name = "editPackIconTS";
            this.editPackIconTS.Size = new System.Drawing.Size(141, 22);
            this.editPackIconTS.Text = "Change Icon";
            this.editPackIconTS.Click += new System.EventHandler(this.editPackIconTS_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(138, 6);
            // 
            // createMCPackTS
            // 
            this.createMCPackTS.Image = global::BehaviorManager.Properties.Resources.package;
            this.createMCPackTS.Name = "createMCPackTS";
            this.createMCPackTS.Size = new System.Drawing.Size(141, 22);
            this.createMCPackTS.Text = "Export";
            this.createMCPackTS.Click += new System.EventHandler(this.createMCPackTS_Click);
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewImageList.ImageStream")));
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewImageList.Images.SetKeyName(0, "file.png");
            this.treeViewImageList.Images.SetKeyName(1, "json.png");
            this.treeViewImageList.Images.SetKeyName(2, "image.png");
            this.treeViewImageList.Images.SetKeyName(3, "folder.png");
            this.treeViewImageList.Images.SetKeyName(4, "script.png");
            this.treeViewImageList.Images.SetKeyName(5, "text.png");
            this.treeViewImageList.Images.SetKeyName(6, "unknown.png");
            // 
            // importPackToolButton
            // 
            this.importPackToolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.importPackToolButton.BackColor = System.Drawing.Color.Transparent;
            this.importPackToolButton.Image = ((System.Drawing.Image)(resources.GetObject("importPackToolButton.Image")));
            this.importPackToolButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.importPackToolButton.Location = new System.Drawing.Point(442, 6);
            this.importPackToolButton.Name = "importPackToolButton";
            this.importPackToolButton.Size = new System.Drawing.Size(22, 22);
            this.importPackToolButton.TabIndex = 9;
            this.importPackToolButton.Click += new System.EventHandler(this.importPackToolButton_Click);
            // 
            // createBehaviorPackToolButton
            // 
            this.createBehaviorPackToolButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.createBehaviorPackToolButton.BackColor = System.Drawing.Color.Transparent;
            this.createBehaviorPackToolButton.Image = ((System.Drawing.Image)(resources.GetObject("createBehaviorPackToolButton.Image")));
            this.createBehaviorPackToolButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.createBehaviorPackToolButton.Location = new System.Drawing.Point(414, 7);
            this.createBehaviorPackToolButton.Name = "createBehaviorPackToolButton";
            this.createBehaviorPackToolButton.Size = new System.Drawing.Size(22, 22);
            this.createBehaviorPackToolButton.TabIndex = 8;
            this.createBehaviorPackToolButton.Click += new System.EventHandler(this.createBehaviorPackToolStripMenuItem_Click);
            // 
            // BehaviorPackListing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.behaviorPackTreeView);
            this.Controls.Add(this.importPackToolButton);
            this.Controls.Add(this.createBehaviorPackToolButton);
            this.Controls.Add(this.titleLabel);
            this.Name = "BehaviorPackListing";
            this.Size = new System.Drawing.Size(473, 627);
            this.behaviorPackTreeViewContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
