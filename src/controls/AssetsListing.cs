/*
 * Shows the folders under the add-on path for one AddonType as a checkable tree and copies the
 * checked files into another folder, keeping their relative paths. On Load, ReloadAssets clears
 * the tree and rebuilds it from AddonUtils.AddonPath. File nodes carry their FileInfo in Tag,
 * while folder nodes have no tag. Checking a node pushes its state down to every descendant, and
 * CopyAssets walks the whole tree to copy each checked file node.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using BehaviorManager.utils;
using BehaviorManager.globals;
using System.IO;
using System.Windows.Forms;
namespace BehaviorManager.controls {
	public class AssetsListing : UserControl {
		private AddonType currentAddonType;

		/// <summary>
		/// True while AfterCheck pushes a state down the tree. Setting Checked on children raises
		/// AfterCheck again, and those nested calls return at once.
		/// </summary>
		private bool isUpdatingChecks;

		private IContainer components;

		private TreeView assetsTreeView;

		public AssetsListing(AddonType addonType) {
			eHMe7Xnai9Vfn0vCyE.Pbx5QSvNWdRBekhpSf.J6iBARPzL0GsT();
			currentAddonType = addonType;
			InitializeComponent();
		}

		private void AssetsListing_Load(object sender, EventArgs args) {
			ReloadAssets();
		}

		private void ReloadAssets() {
			string addonPath = AddonUtils.AddonPath(currentAddonType);
			assetsTreeView.Nodes.Clear();
			LoadBehaviorDirectories(addonPath);
		}

		/// <summary>
		/// Only subfolders of path become top-level nodes, so files lying directly in path are not
		/// listed. A missing path leaves the tree empty.
		/// </summary>
		public void LoadBehaviorDirectories(string path) {
			DirectoryInfo rootDirectory = new DirectoryInfo(path);
			if (rootDirectory.Exists) {
				foreach (DirectoryInfo directory in rootDirectory.GetDirectories()) {
					TreeNode directoryNode = CreateDirectoryNode(directory);
					assetsTreeView.Nodes.Add(directoryNode);
				}
			}
		}

		/// <summary>
		/// Recursive: subfolder nodes are added first, then one node per file. The FileInfo in Tag
		/// is how CopyCheckedFiles tells files from folders.
		/// </summary>
		private TreeNode CreateDirectoryNode(DirectoryInfo directory) {
			TreeNode directoryNode = new TreeNode(directory.Name);
			foreach (DirectoryInfo subDirectory in directory.GetDirectories()) {
				directoryNode.Nodes.Add(CreateDirectoryNode(subDirectory));
			}
			TreeNode fileNode;
			foreach (FileInfo file in directory.GetFiles()) {
				fileNode = new TreeNode(file.Name);
				fileNode.Tag = file;
				directoryNode.Nodes.Add(fileNode);
			}
			return directoryNode;
		}

		private void AssetsTreeView_AfterCheck(object sender, TreeViewEventArgs args) {
			if (isUpdatingChecks) {
				return;
			}
			isUpdatingChecks = true;
			TreeNode node = args.Node;
			if (node != null) {
				assetsTreeView.SelectedNode = node;
				bool isChecked = node.Checked;
				SetChildrenChecked(isChecked, node.Nodes);
			}
			isUpdatingChecks = false;
		}

		/// <summary>
		/// Recursive and depth-first. Each Checked change here raises AfterCheck, which the
		/// isUpdatingChecks guard turns into a no-op.
		/// </summary>
		private void SetChildrenChecked(bool isChecked, TreeNodeCollection nodes) {
			if (nodes == null) {
				return;
			}
			foreach (TreeNode node in nodes) {
				node.Checked = isChecked;
				if (node.Nodes != null && node.Nodes.Count > 0) {
					SetChildrenChecked(isChecked, node.Nodes);
				}
			}
		}

		public void CopyAssets(string bpPath, bool overwriteExistingFiles) {
			CopyCheckedFiles(assetsTreeView.Nodes, overwriteExistingFiles, bpPath);
		}

		private void CopyCheckedFiles(TreeNodeCollection nodes, bool overwrite, string targetPath) {
			// The relative path is what remains once the add-on root text is removed from the
			// file's full name, without its leading separator, so that Path.Combine keeps it
			// inside the target. GetFullPath writes the root with the separators FullName uses.
			string addonPath = Path.GetFullPath(AddonUtils.AddonPath(currentAddonType));
			FileInfo sourceFile;
			string relativePath;
			string destinationPath;
			foreach (TreeNode node in nodes) {
				if (node.Tag is FileInfo && node.Checked) {
					sourceFile = (node.Tag as FileInfo);
					// For example, root C:\addons\bp and file C:\addons\bp\items\a.json give
					// items\a.json, so the file lands at targetPath\items\a.json.
					relativePath = sourceFile.FullName.Replace(addonPath, "").TrimStart(Path.DirectorySeparatorChar);
					destinationPath = Path.Combine(targetPath, relativePath);
					// Creates any missing folders on the destination path before the copy.
					Directory.CreateDirectory(Path.GetDirectoryName(destinationPath));
					try {
						// An existing file is kept unless overwrite is set; a failed copy is
						// reported and the rest continue.
						if (!File.Exists(destinationPath) || overwrite) {
							File.Copy(sourceFile.FullName, destinationPath, true);
						}
					} catch (Exception ex) {
						MessageBox.Show(ex.Message, "Copy Assets");
					}
				}
				// Runs for every node, checked or not, so a checked file under an unchecked folder
				// is still copied.
				CopyCheckedFiles(node.Nodes, overwrite, targetPath);
			}
		}

		private void AssetsTreeView_MouseDown(object sender, MouseEventArgs args) {
			// A right-click selects the node under the pointer; other buttons are left to the
			// TreeView.
			if (args.Button == MouseButtons.Right && assetsTreeView.HitTest(args.Location).Node != null) {
				assetsTreeView.SelectedNode = assetsTreeView.HitTest(args.Location).Node;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out one checkbox tree that fills the control, and wires the AfterCheck, MouseDown
		/// and Load handlers.
		/// </summary>
		private void InitializeComponent() {
			assetsTreeView = new TreeView();
			base.SuspendLayout();
			assetsTreeView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			assetsTreeView.CheckBoxes = true;
			assetsTreeView.Font = new System.Drawing.Font(Oj0vJ9bc7fiW8PA2V4.s2KwZAVpqiYcDD3Qi3.D2WewgpTjG(0), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			assetsTreeView.Location = new System.Drawing.Point(0, 0);
			assetsTreeView.Name = Oj0vJ9bc7fiW8PA2V4.s2KwZAVpqiYcDD3Qi3.D2WewgpTjG(44);
			assetsTreeView.Size = new System.Drawing.Size(722, 547);
			assetsTreeView.TabIndex = 1;
			assetsTreeView.AfterCheck += AssetsTreeView_AfterCheck;
			assetsTreeView.MouseDown += AssetsTreeView_MouseDown;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(assetsTreeView);
			base.Name = Oj0vJ9bc7fiW8PA2V4.s2KwZAVpqiYcDD3Qi3.D2WewgpTjG(68);
			base.Size = new System.Drawing.Size(722, 547);
			base.Load += AssetsListing_Load;
			base.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AssetsListing() {
		    kNYb9vfec2VaNA9VRs.dn2IB4B3MlOEIyww1I.kLjw4iIsCLsZtxc4lksN0j();
		}
	}
}
