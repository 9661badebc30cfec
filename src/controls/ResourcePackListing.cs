/*
 * Shows the resource packs of the active world as a tree of folders and files and lets the user
 * act on them through double-click, a context menu and two header buttons. Every node keeps its
 * DirectoryInfo or FileInfo in Tag, and each handler reads that to find the path on disk.
 * Creating, adding and importing rebuild the whole tree from the world's resource_packs folder and
 * set Working.IsDirty. Double-clicks, deletes and renames are reported to the host through the
 * three events, whose arguments carry full paths.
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
using BehaviorManager.Properties;
using BehaviorManager.utils;
using BehaviorManager.Workers;

namespace BehaviorManager.controls
{
	/// <summary>
	/// Handlers act on resourceTree.SelectedNode, so right-clicks first move the selection there
	/// before the context menu opens.
	/// </summary>
	public class ResourcePackListing : UserControl
	{
		/// <summary>
		/// Raised with WorldSelectedEventArgs holding the full path of a double-clicked image file,
		/// so subscribers must cast the EventArgs they receive.
		/// </summary>
		public event EventHandler AssetSelected;

		/// <summary>
		/// Raised just before File.Delete runs, so it is raised whether or not that delete then
		/// succeeds; deleting a folder never raises it.
		/// </summary>
		public event EventHandler AssetDeleted;

		/// <summary>
		/// Raised with FileRenamedEventArgs holding the old full path first and the new one second.
		/// </summary>
		public event EventHandler FileRenamed;

		public ResourcePackListing()
		{
			this.InitializeComponent();
			// Entries are lowercase with a leading dot because they are matched against
			// Path.GetExtension of lowercased names.
			this.types = new List<string>
			{
				".jpg",
				".png",
				".tga",
				".bmp",
				".gif",
				".jpeg",
				".cur"
			};
		}

		/// <summary>
		/// Each subfolder of path becomes one top-level pack node; files lying directly in path are
		/// not shown, and a missing path leaves the tree empty. Expand opens only the pack node
		/// itself, not its subfolders.
		/// </summary>
		public void LoadResourceDirectories(string path)
		{
			this.resourceTree.Nodes.Clear();
			DirectoryInfo directoryInfo = new DirectoryInfo(path);
			if (directoryInfo.Exists)
			{
				foreach (DirectoryInfo resourceFolder in directoryInfo.GetDirectories())
				{
					TreeNode treeNode = this.getResourceFolders(resourceFolder);
					treeNode.SelectedImageIndex = 3;
					treeNode.ImageIndex = 3;
					this.resourceTree.Nodes.Add(treeNode);
					treeNode.Expand();
				}
			}
		}

		/// <summary>
		/// Recurses once per folder level, adding subfolders before files, so folders list above
		/// files. Nested folder nodes get no image index and use the tree's default, index 0.
		/// </summary>
		private TreeNode getResourceFolders(DirectoryInfo dir)
		{
			TreeNode treeNode = new TreeNode(dir.Name);
			treeNode.Tag = dir;
			foreach (DirectoryInfo directoryInfo in dir.GetDirectories())
			{
				treeNode.Nodes.Add(this.getResourceFolders(directoryInfo));
			}
			foreach (FileInfo fileInfo in dir.GetFiles())
			{
				TreeNode fileNode = new TreeNode(fileInfo.Name);
				fileNode.Tag = fileInfo;
				fileNode.ImageIndex = this.getImageIndex(fileInfo.Name);
				fileNode.SelectedImageIndex = fileNode.ImageIndex;
				treeNode.Nodes.Add(fileNode);
			}
			return treeNode;
		}

		/// <summary>
		/// Matches case-insensitively against indices in fileIcons: "Logo.PNG" gives ".png" and 4,
		/// while ".tga", ".gif", ".cur" or a name with no extension fall to 6. Index 3, the folder
		/// icon, is only set by LoadResourceDirectories.
		/// </summary>
		private int getImageIndex(string name)
		{
			int result = 0;
			string extension = Path.GetExtension(name).ToLower();
			switch (extension)
			{
			case ".jpg":
				result = 1;
				break;
			case ".jpeg":
				result = 2;
				break;
			case ".png":
				result = 4;
				break;
			case ".bmp":
				result = 5;
				break;
			default:
				result = 6;
				break;
			}
			return result;
		}

		private void resourceTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		/// <summary>
		/// Folder nodes are ignored because only a FileInfo tag passes. For example "a.PNG" is in
		/// types and raises AssetSelected, "world_icon.jpeg" opens the icon dialog, and "notes.txt"
		/// does nothing.
		/// </summary>
		private void resourceTree_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			TreeNode selectedNode = this.resourceTree.SelectedNode;
			if (selectedNode != null && selectedNode.Tag != null && selectedNode.Tag is FileInfo)
			{
				string fileName = ((FileInfo)selectedNode.Tag).Name.ToLower();
				string extension = Path.GetExtension(fileName);
				string fullName = ((FileInfo)selectedNode.Tag).FullName;
				// .jpeg files take the two branches below: the world icon its dialog, others the
				// image editor.
				if (this.types.Contains(extension) && extension != ".jpeg")
				{
					this.OnAssetSelected(this, new WorldSelectedEventArgs(fullName));
				}
				else if (fileName == "world_icon.jpeg")
				{
					ChangeBehaviorIcon changeBehaviorIcon = new ChangeBehaviorIcon(fullName);
					changeBehaviorIcon.ShowDialog(this);
					changeBehaviorIcon.Dispose();
				}
				else if (extension == ".jpeg")
				{
					ProcessCaller.CallImageEditor(fullName);
				}
			}
		}

		/// <summary>
		/// Copying the delegate to a local keeps it from turning null between the check and the
		/// call if a handler unsubscribes. The sender parameter is unused; this is passed.
		/// </summary>
		protected virtual void OnAssetSelected(object sender, WorldSelectedEventArgs e)
		{
			EventHandler assetSelected = this.AssetSelected;
			if (assetSelected != null)
			{
				assetSelected(this, e);
			}
		}

		protected virtual void OnAssetDeleted(object sender, WorldSelectedEventArgs e)
		{
			EventHandler assetDeleted = this.AssetDeleted;
			if (assetDeleted != null)
			{
				assetDeleted(this, e);
			}
		}

		protected virtual void OnFileRenamed(object sender, FileRenamedEventArgs e)
		{
			EventHandler fileRenamed = this.FileRenamed;
			if (fileRenamed != null)
			{
				fileRenamed(this, e);
			}
		}

		/// <summary>
		/// Right-clicking doesn't move a TreeView's selection by itself, so this makes the context
		/// menu commands, which read SelectedNode, target the clicked node.
		/// </summary>
		private void resourceTree_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && this.resourceTree.HitTest(e.Location).Node != null)
			{
				this.resourceTree.SelectedNode = this.resourceTree.HitTest(e.Location).Node;
			}
		}

		/// <summary>
		/// Clicking empty space cancels the menu. Delete is hidden by node text, so a folder with
		/// one of the icon names hides it too; Rename shows only for files in types, since folders
		/// leave extension empty.
		/// </summary>
		private void treeContextMenu_Opening(object sender, CancelEventArgs e)
		{
			Point pt = this.resourceTree.PointToClient(Cursor.Position);
			TreeNode nodeAt = this.resourceTree.GetNodeAt(pt.X, pt.Y);
			if (nodeAt == null)
			{
				e.Cancel = true;
				return;
			}
			this.deleteMenuItem.Visible = (nodeAt.Text != "world_icon.jpeg" && nodeAt.Text != "pack_icon.png");
			this.editImageMenuItem.Visible = (nodeAt.Text == "world_icon.jpeg");
			string extension = "";
			if (nodeAt.Tag != null && nodeAt.Tag is FileInfo)
			{
				extension = Path.GetExtension(((FileInfo)nodeAt.Tag).FullName.ToLower());
			}
			this.renameMenuItem.Visible = this.types.Contains(extension);
		}

		private void createPackButton_Click(object sender, EventArgs e)
		{
			this.CreatePack();
		}

		/// <summary>
		/// Without an active world nothing opens. After OK the tree is rebuilt, so only the
		/// top-level nodes come back expanded.
		/// </summary>
		private void CreatePack()
		{
			if (string.IsNullOrWhiteSpace(Working.ActiveWorldPath))
			{
				MessageBox.Show("No active world could be found.", "Error.");
				return;
			}
			CreateResourcePack createResourcePack = new CreateResourcePack();
			DialogResult dialogResult = createResourcePack.ShowDialog(this);
			createResourcePack.Dispose();
			if (dialogResult == DialogResult.OK)
			{
				this.LoadResourceDirectories(Path.Combine(Working.ActiveWorldPath, "resource_packs"));
				Working.IsDirty = true;
			}
		}

		/// <summary>
		/// The IsEditing check keeps a node from being deleted while its label is open for editing.
		/// </summary>
		private void deleteMenuItem_Click(object sender, EventArgs e)
		{
			TreeNode selectedNode = this.resourceTree.SelectedNode;
			if (selectedNode != null && selectedNode.Tag != null && !selectedNode.IsEditing && selectedNode.Tag is FileSystemInfo)
			{
				FileSystemInfo fileSystemInfo = selectedNode.Tag as FileSystemInfo;
				FileAttributes attributes = fileSystemInfo.Attributes;
				string fileName = Path.GetFileName(fileSystemInfo.FullName);
				// Icon files with the Archive attribute set return here without a prompt.
				if (attributes.HasFlag(FileAttributes.Archive) && (fileName == "world_icon.jpeg" || fileName == "pack_icon.png"))
				{
					return;
				}
				DialogResult dialogResult = MessageBox.Show("Delete " + fileName + "?", "Delete " + fileName, MessageBoxButtons.YesNo);
				if (dialogResult == DialogResult.Yes)
				{
					if (attributes.HasFlag(FileAttributes.Directory))
					{
						// This delete is outside the try, so a failure propagates out of the
						// handler and the node stays.
						Directory.Delete(fileSystemInfo.FullName, true);
					}
					else
					{
						this.OnAssetDeleted(this, new WorldSelectedEventArgs(fileSystemInfo.FullName));
						try
						{
							File.Delete(fileSystemInfo.FullName);
						}
						catch (Exception ex)
						{
							// A file that can't be deleted keeps its node.
							MessageBox.Show(ex.Message, "Delete " + fileName);
							return;
						}
					}
					// The node is removed only after the file system delete returns, so a throwing
					// delete leaves the tree unchanged.
					// The node's own Remove takes it out wherever it sits; on Mono the tree's
					// Nodes.Remove only removes a top-level node.
					selectedNode.Remove();
					Working.IsDirty = true;
				}
			}
		}

		private void addMenuItem_Click(object sender, EventArgs e)
		{
			this.AddFileToPack();
		}

		/// <summary>
		/// Any node inside a pack works: the dialog receives the path of that pack's top-level
		/// folder.
		/// </summary>
		private void AddFileToPack()
		{
			if (this.resourceTree.SelectedNode != null && this.resourceTree.SelectedNode.Tag is FileSystemInfo)
			{
				TreeNode treeNode = this.ResolveRootNode(this.resourceTree.SelectedNode);
				if (treeNode != null)
				{
					FileSystemInfo fileSystemInfo = treeNode.Tag as FileSystemInfo;
					if (fileSystemInfo != null)
					{
						AddResourceItem addResourceItem = new AddResourceItem(fileSystemInfo.FullName);
						DialogResult dialogResult = addResourceItem.ShowDialog(this);
						addResourceItem.Dispose();
						if (dialogResult == DialogResult.OK)
						{
							string path = Path.Combine(Working.ActiveWorldPath, "resource_packs");
							this.LoadResourceDirectories(path);
							Working.IsDirty = true;
						}
					}
				}
			}
		}

		private void archiveMenuItem_Click(object sender, EventArgs e)
		{
			this.ArchivePack();
		}

		/// <summary>
		/// BeginEdit only opens the label editor; the file is moved later in
		/// resourceTree_AfterLabelEdit.
		/// </summary>
		private void renameMenuItem_Click(object sender, EventArgs e)
		{
			TreeNode selectedNode = this.resourceTree.SelectedNode;
			if (selectedNode.Tag != null && !selectedNode.IsEditing)
			{
				selectedNode.BeginEdit();
			}
		}

		/// <summary>
		/// Archives the whole pack containing the selected node; the tree isn't reloaded and
		/// IsDirty is left unchanged.
		/// </summary>
		private void ArchivePack()
		{
			if (this.resourceTree.SelectedNode != null && this.resourceTree.SelectedNode.Tag is FileSystemInfo)
			{
				TreeNode treeNode = this.ResolveRootNode(this.resourceTree.SelectedNode);
				if (treeNode != null)
				{
					FileSystemInfo fileSystemInfo = treeNode.Tag as FileSystemInfo;
					if (fileSystemInfo != null)
					{
						ArchiveWorker archiveWorker = new ArchiveWorker();
						archiveWorker.CreateMCPack(fileSystemInfo.FullName);
					}
				}
			}
		}

		/// <summary>
		/// Walks Parent links to the top-level pack node; a top-level node returns itself.
		/// </summary>
		private TreeNode ResolveRootNode(TreeNode nd)
		{
			while (nd.Parent != null)
			{
				nd = nd.Parent;
			}
			return nd;
		}

		private void importPackButton_Click(object sender, EventArgs e)
		{
			// Import returns quietly when no world is active. The pack is extracted into the
			// world's resource_packs folder, and the tree reloads only when extraction reports
			// success.
			if (string.IsNullOrWhiteSpace(Working.ActiveWorldPath))
			{
				return;
			}
			ArchiveWorker archiveWorker = new ArchiveWorker();
			if (archiveWorker.ExtractMCPack(Path.Combine(Working.ActiveWorldPath, "resource_packs")))
			{
				this.LoadResourceDirectories(Path.Combine(Working.ActiveWorldPath, "resource_packs"));
				Working.IsDirty = true;
			}
		}

		/// <summary>
		/// Compares the node text exactly, so a name such as "World_Icon.jpeg" is reached only by
		/// double-click, which lowercases first.
		/// </summary>
		private void editImageMenuItem_Click(object sender, EventArgs e)
		{
			if (this.resourceTree.SelectedNode != null && this.resourceTree.SelectedNode.Tag is FileSystemInfo && this.resourceTree.SelectedNode.Text == "world_icon.jpeg")
			{
				FileSystemInfo fileSystemInfo = this.resourceTree.SelectedNode.Tag as FileSystemInfo;
				ChangeBehaviorIcon changeBehaviorIcon = new ChangeBehaviorIcon(fileSystemInfo.FullName);
				changeBehaviorIcon.ShowDialog(this);
				changeBehaviorIcon.Dispose();
			}
		}

		/// <summary>
		/// Folders and nodes without a FileSystemInfo tag can't be renamed. When editing does
		/// start, Delete is disabled so its Delete shortcut can't fire while the label is being
		/// typed; AfterLabelEdit turns it back on.
		/// </summary>
		private void resourceTree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (this.resourceTree.SelectedNode != null && this.resourceTree.SelectedNode.Tag is FileSystemInfo)
			{
				FileSystemInfo fileSystemInfo = this.resourceTree.SelectedNode.Tag as FileSystemInfo;
				if (fileSystemInfo.Attributes.HasFlag(FileAttributes.Directory))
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
				this.deleteMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// Setting CancelEdit makes the tree keep the old text. Renaming to the same name finds the
		/// file already there and cancels, leaving the file untouched.
		/// </summary>
		private void resourceTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (e.Label != null)
			{
				string label = e.Label;
				FileSystemInfo fileSystemInfo = e.Node.Tag as FileSystemInfo;
				if (fileSystemInfo != null)
				{
					// The new path is the full name with the old name removed from its end, plus
					// the typed label. For example, "C:\w\resource_packs\p\a.png" renamed to "b.png"
					// becomes "C:\w\resource_packs\p\b.png".
					string destination = fileSystemInfo.FullName.Substring(0, fileSystemInfo.FullName.Length - fileSystemInfo.Name.Length) + label;
					try
					{
						if (!File.Exists(destination))
						{
							File.Move(fileSystemInfo.FullName, destination);
							FileSystemInfo renamedFile = new FileInfo(destination);
							// The tag is replaced so later delete, rename or double-click use the
							// new path.
							e.Node.Tag = renamedFile;
							this.OnFileRenamed(this, new FileRenamedEventArgs(fileSystemInfo.FullName, renamedFile.FullName));
						}
						else
						{
							e.CancelEdit = true;
						}
					}
					catch (Exception)
					{
						// An empty or refused name, the name of a folder or a locked file cancels
						// the edit too, and the file stays where it was.
						e.CancelEdit = true;
					}
				}
			}
			// Runs on every path, including a cancelled edit, to undo the disable done in
			// resourceTree_BeforeLabelEdit.
			this.deleteMenuItem.Enabled = true;
		}

		/// <summary>
		/// The container owns the context menu and image list, so they are disposed along with the
		/// control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// LabelEdit on the tree enables inline renaming, and fileIcons' image order must match the
		/// indices returned by getImageIndex and the folder index 3.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ResourcePackListing));
			this.contentSpace = new Label();
			this.resourceTree = new TreeView();
			this.treeContextMenu = new ContextMenuStrip(this.components);
			this.addMenuItem = new ToolStripMenuItem();
			this.deleteMenuItem = new ToolStripMenuItem();
			this.renameMenuItem = new ToolStripMenuItem();
			this.editImageMenuItem = new ToolStripMenuItem();
			this.menuSeparator = new ToolStripSeparator();
			this.archiveMenuItem = new ToolStripMenuItem();
			this.fileIcons = new ImageList(this.components);
			this.importPackButton = new Label();
			this.createPackButton = new Label();
			this.treeContextMenu.SuspendLayout();
			base.SuspendLayout();
			this.contentSpace.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.contentSpace.BackColor = Color.Gray;
			this.contentSpace.BorderStyle = BorderStyle.FixedSingle;
			this.contentSpace.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.contentSpace.ForeColor = Color.White;
			this.contentSpace.Location = new Point(0, 0);
			this.contentSpace.Name = "contentSpace";
			this.contentSpace.Padding = new Padding(4, 6, 0, 0);
			this.contentSpace.Size = new Size(473, 35);
			this.contentSpace.TabIndex = 7;
			this.contentSpace.Text = "Resource Packs";
			this.resourceTree.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.resourceTree.BackColor = Color.Gainsboro;
			this.resourceTree.ContextMenuStrip = this.treeContextMenu;
			this.resourceTree.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.resourceTree.HideSelection = false;
			this.resourceTree.ImageIndex = 0;
			this.resourceTree.ImageList = this.fileIcons;
			this.resourceTree.LabelEdit = true;
			this.resourceTree.Location = new Point(0, 34);
			this.resourceTree.Name = "resourceTree";
			this.resourceTree.SelectedImageIndex = 0;
			this.resourceTree.Size = new Size(473, 593);
			this.resourceTree.TabIndex = 6;
			this.resourceTree.BeforeLabelEdit += this.resourceTree_BeforeLabelEdit;
			this.resourceTree.AfterLabelEdit += this.resourceTree_AfterLabelEdit;
			this.resourceTree.AfterSelect += this.resourceTree_AfterSelect;
			this.resourceTree.MouseDoubleClick += this.resourceTree_MouseDoubleClick;
			this.resourceTree.MouseDown += this.resourceTree_MouseDown;
			this.treeContextMenu.Items.AddRange(new ToolStripItem[]
			{
				this.addMenuItem,
				this.deleteMenuItem,
				this.renameMenuItem,
				this.editImageMenuItem,
				this.menuSeparator,
				this.archiveMenuItem
			});
			this.treeContextMenu.Name = "treeContextMenu";
			this.treeContextMenu.Size = new Size(142, 120);
			this.treeContextMenu.Opening += this.treeContextMenu_Opening;
			this.addMenuItem.Image = (Image)componentResourceManager.GetObject("uDBxMDuyE9.Image");
			this.addMenuItem.Name = "addMenuItem";
			this.addMenuItem.ShortcutKeys = Keys.Insert;
			this.addMenuItem.Size = new Size(141, 22);
			this.addMenuItem.Text = "Add";
			this.addMenuItem.Click += this.addMenuItem_Click;
			this.deleteMenuItem.Image = (Image)componentResourceManager.GetObject("mgQxRFYikl.Image");
			this.deleteMenuItem.Name = "deleteMenuItem";
			this.deleteMenuItem.ShortcutKeys = Keys.Delete;
			this.deleteMenuItem.Size = new Size(141, 22);
			this.deleteMenuItem.Text = "Delete";
			this.deleteMenuItem.Click += this.deleteMenuItem_Click;
			this.renameMenuItem.Name = "renameMenuItem";
			this.renameMenuItem.Size = new Size(141, 22);
			this.renameMenuItem.Text = "Rename";
			this.renameMenuItem.Click += this.renameMenuItem_Click;
			this.editImageMenuItem.Image = (Image)componentResourceManager.GetObject("ixnx889ceQ.Image");
			this.editImageMenuItem.Name = "editImageMenuItem";
			this.editImageMenuItem.Size = new Size(141, 22);
			this.editImageMenuItem.Text = "Edit Image";
			this.editImageMenuItem.Click += this.editImageMenuItem_Click;
			this.menuSeparator.Name = "menuSeparator";
			this.menuSeparator.Size = new Size(138, 6);
			this.archiveMenuItem.Image = (Image)Resources.ResourceManager.GetObject("Archive_icon_12");
			this.archiveMenuItem.Name = "archiveMenuItem";
			this.archiveMenuItem.Size = new Size(141, 22);
			this.archiveMenuItem.Text = "Archive MC Pack";
			this.archiveMenuItem.Click += this.archiveMenuItem_Click;
			this.fileIcons.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("iD2xTCqcCf.ImageStream");
			this.fileIcons.TransparentColor = Color.Transparent;
			this.fileIcons.Images.SetKeyName(0, "if_file_81927.png");
			this.fileIcons.Images.SetKeyName(1, "if_fileimage_6660.png");
			this.fileIcons.Images.SetKeyName(2, "if_fileimage_419272.png");
			this.fileIcons.Images.SetKeyName(3, "if_folder_1341033.png");
			this.fileIcons.Images.SetKeyName(4, "if_file_47029.png");
			this.fileIcons.Images.SetKeyName(5, "if_BMPfile_61055.png");
			this.fileIcons.Images.SetKeyName(6, "find_file.fw.png");
			this.importPackButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.importPackButton.BackColor = Color.Transparent;
			this.importPackButton.Image = (Image)componentResourceManager.GetObject("new_newfile_hover");
			this.importPackButton.ImageAlign = ContentAlignment.MiddleRight;
			this.importPackButton.Location = new Point(442, 6);
			this.importPackButton.Name = "importPackButton";
			this.importPackButton.Size = new Size(22, 22);
			this.importPackButton.TabIndex = 9;
			this.importPackButton.Click += this.importPackButton_Click;
			this.createPackButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.createPackButton.BackColor = Color.Transparent;
			this.createPackButton.Image = (Image)componentResourceManager.GetObject("refresh_folders");
			this.createPackButton.ImageAlign = ContentAlignment.MiddleRight;
			this.createPackButton.Location = new Point(414, 7);
			this.createPackButton.Name = "createPackButton";
			this.createPackButton.Size = new Size(22, 22);
			this.createPackButton.TabIndex = 8;
			this.createPackButton.Click += this.createPackButton_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.resourceTree);
			base.Controls.Add(this.importPackButton);
			base.Controls.Add(this.createPackButton);
			base.Controls.Add(this.contentSpace);
			base.Name = "ResourcePackListing";
			base.Size = new Size(473, 627);
			this.treeContextMenu.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Image extensions used for double-click routing and for showing Rename.
		/// </summary>
		private List<string> types;

		/// <summary>
		/// Holds the context menu and image list created with it, released in Dispose.
		/// </summary>
		private IContainer components;

		private Label contentSpace;

		private Label createPackButton;

		private TreeView resourceTree;

		private ImageList fileIcons;

		private ContextMenuStrip treeContextMenu;

		private Label importPackButton;

		private ToolStripMenuItem addMenuItem;

		private ToolStripMenuItem deleteMenuItem;

		private ToolStripMenuItem archiveMenuItem;

		private ToolStripSeparator menuSeparator;

		private ToolStripMenuItem editImageMenuItem;

		private ToolStripMenuItem renameMenuItem;
	}
}
