/*
 * Tests the pack listings and pack dialogs against folders on disk: copying ticked assets into a
 * pack, creating a resource pack, exporting and importing .mcpack archives, deleting a nested file
 * and renaming through the tree's label edit. Most tests point Working.ActiveWorldPath at a fresh
 * world folder, host the listing on a shown form, select nodes in its tree and call its private
 * handlers by name. They then check the files, the tree's nodes and the events the listing raises.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BehaviorManager.controls;
using BehaviorManager.events;
using BehaviorManager.forms;
using BehaviorManager.globals;
using BehaviorManager.utils;
using Xunit;

namespace BehaviorManager.Tests
{
    public class ListingTests
    {
        private static TreeView Tree(Control listing)
        {
            // Each listing holds its TreeView among its child controls.
            return TestFiles.Find<TreeView>(listing);
        }

        [Fact]
        public void CopyAssetsLandsInsideThePackAndKeepsExistingFilesUnlessTold()
        {
            // The resource asset folder is the copy's source; its pig texture holds new, while the
            // pack's copy holds old.
            string assets = AddonUtils.AddonPath(AddonType.RESOURCE_ADDON);
            TestFiles.Write(assets, "textures/entity/pig.png", "new");
            string pack = TestFiles.Folder("pack");
            string target = TestFiles.Write(pack, "textures/entity/pig.png", "old");
            var form = new Form();
            var listing = new AssetsListing(AddonType.RESOURCE_ADDON);
            form.Controls.Add(listing);
            form.Show();
            // Ticking only the textures top node picks the assets to copy.
            Tree(listing).Nodes.Cast<TreeNode>().Single(n => n.Text == "textures").Checked = true;

            // Without overwriting, the pack's existing file keeps old; with the flag set it is
            // replaced by new.
            listing.CopyAssets(pack, false);
            Assert.Equal("old", File.ReadAllText(target));

            listing.CopyAssets(pack, true);
            Assert.Equal("new", File.ReadAllText(target));
            form.Close();
        }

        [Fact]
        public void CreateResourcePackMakesThePackInTheWorldsResourcePacks()
        {
            Working.ActiveWorldPath = TestFiles.Folder("world");
            var dialog = new CreateResourcePack();
            dialog.Show();
            // textBox1 holds the pack name and button2 creates the pack; the shown form lets
            // PerformClick click it.
            dialog.Controls["textBox1"].Text = "Skins";

            ((Button)dialog.Controls["button2"]).PerformClick();

            // The pack goes under the active world's resource_packs, in a folder named after it.
            Assert.True(File.Exists(Path.Combine(Working.ActiveWorldPath, "resource_packs", "Skins", "manifest.json")));
        }

        [Fact]
        public void AnExportedResourcePackImportsIntoResourcePacksAndIsListed()
        {
            string world = Working.ActiveWorldPath = TestFiles.Folder("world");
            // A world with one resource pack, Skins, holding one texture.
            TestFiles.Write(world, "resource_packs/Skins/textures/cow.png", "cow");
            string mcpack = Path.Combine(TestFiles.Folder(), "Skins.mcpack");
            var form = new Form();
            var listing = new ResourcePackListing();
            form.Controls.Add(listing);
            form.Show();
            listing.LoadResourceDirectories(Path.Combine(world, "resource_packs"));
            // The top nodes are the packs, so this selects cow.png under textures in Skins; the
            // export then archives that whole pack.
            Tree(listing).SelectedNode = Tree(listing).Nodes[0].Nodes[0].Nodes[0];

            // Every file dialog in the block answers with the mcpack path, for both the export and
            // the import.
            using (TestFiles.AnswerDialogs(mcpack))
            {
                TestFiles.Call(listing, "archiveMenuItem_Click", null, EventArgs.Empty);
                // The pack folder is deleted between export and import, so the imported files can
                // only come from the archive.
                Directory.Delete(Path.Combine(world, "resource_packs", "Skins"), true);
                TestFiles.Call(listing, "importPackButton_Click", null, EventArgs.Empty);
            }

            // The import lands in a folder named Skins!, and the listing is reloaded to show it as
            // the only pack.
            Assert.Equal("cow", File.ReadAllText(Path.Combine(world, "resource_packs", "Skins!", "textures", "cow.png")));
            Assert.Equal("Skins!", Tree(listing).Nodes.Cast<TreeNode>().Single().Text);
            form.Close();
        }

        [Fact]
        public void AnImportedBehaviorPackLandsInBehaviorPacksAndIsListed()
        {
            string world = Working.ActiveWorldPath = TestFiles.Folder("world");
            string content = TestFiles.Folder("Mobs");
            TestFiles.Write(content, "manifest.json", "{}");
            string mcpack = Path.Combine(TestFiles.Folder(), "Mobs.mcpack");
            // The archive holds manifest.json at its root.
            System.IO.Compression.ZipFile.CreateFromDirectory(content, mcpack);
            var form = new Form();
            var listing = new BehaviorPackListing();
            form.Controls.Add(listing);
            form.Show();

            using (TestFiles.AnswerDialogs(mcpack))
            {
                TestFiles.Call(listing, "importPackToolButton_Click", null, EventArgs.Empty);
            }

            // Mobs.mcpack becomes behavior_packs/Mobs! in the world, listed as the only pack.
            Assert.True(File.Exists(Path.Combine(world, "behavior_packs", "Mobs!", "manifest.json")));
            Assert.Equal("Mobs!", Tree(listing).Nodes.Cast<TreeNode>().Single().Text);
            form.Close();
        }

        [Fact]
        public void DeletingANestedFileRemovesItsNodeAndTellsTheEditor()
        {
            string world = Working.ActiveWorldPath = TestFiles.Folder("world");
            string file = TestFiles.Write(world, "behavior_packs/Mobs/entities/cow.json", "{}");
            var form = new Form();
            var listing = new BehaviorPackListing();
            form.Controls.Add(listing);
            form.Show();
            listing.LoadBehaviorDirectories(Path.Combine(world, "behavior_packs"));
            // entities is the first child of the Mobs pack node; cow.json under it is selected.
            TreeNode entities = Tree(listing).Nodes[0].Nodes[0];
            Tree(listing).SelectedNode = entities.Nodes[0];
            string deleted = null;
            // AssetDeleted passes the deleted file's path in WorldSelectedEventArgs.
            listing.AssetDeleted += (s, e) => deleted = ((WorldSelectedEventArgs)e).Path;

            using (TestFiles.AnswerDialogs(null))
            {
                TestFiles.Call(listing, "deleteBehaviorPackItemTS_Click", null, EventArgs.Empty);
            }

            Assert.False(File.Exists(file));
            Assert.Equal(file, deleted);
            // Only the file's node goes; the entities node stays, now empty.
            Assert.Empty(entities.Nodes);
            form.Close();
        }

        [Fact]
        public void RenamingAFileMovesItAndTellsTheEditorBothPaths()
        {
            string world = TestFiles.Folder("world");
            // The file Mob has no extension; the label edit renames it to calf.json in the same
            // folder.
            string file = TestFiles.Write(world, "behavior_packs/Mobs/Mob", "{}");
            var listing = new BehaviorPackListing();
            listing.LoadBehaviorDirectories(Path.Combine(world, "behavior_packs"));
            // No form hosts the listing yet, so the label edit is raised directly with the new
            // text.
            TreeNode node = Tree(listing).Nodes[0].Nodes[0];
            FileRenamedEventArgs renamed = null;
            listing.FileRenamed += (s, e) => renamed = (FileRenamedEventArgs)e;

            TestFiles.Call(listing, "behaviorPackTreeView_AfterLabelEdit", null, new NodeLabelEditEventArgs(node, "calf.json"));

            string calf = Path.Combine(world, "behavior_packs", "Mobs", "calf.json");
            Assert.True(File.Exists(calf));
            Assert.Equal(file, renamed.OldPath);
            Assert.Equal(calf, renamed.NewPath);

            // A name the move refuses, here a folder's, cancels the edit and keeps the file.
            Directory.CreateDirectory(Path.Combine(world, "behavior_packs", "Mobs", "entities"));
            // The folders entities and textures make each new name the path of an existing folder,
            // and File.Move refuses to move a file onto it.
            string png = TestFiles.Write(world, "resource_packs/Skins/cow.png", "cow");
            Directory.CreateDirectory(Path.Combine(world, "resource_packs", "Skins", "textures"));
            var form = new Form();
            var resources = new ResourcePackListing();
            // Both listings now go on a shown form, so their trees exist before BeginEdit starts
            // an edit.
            form.Controls.Add(listing);
            form.Controls.Add(resources);
            form.Show();
            resources.LoadResourceDirectories(Path.Combine(world, "resource_packs"));
            TreeNode cow = Tree(resources).Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "cow.png");
            // One loop checks both listings; casting resources to Control gives the two tuples a
            // common element type.
            foreach (var (control, handler, edited, folder) in new[] { (listing, "behaviorPackTreeView_AfterLabelEdit", node, "entities"), ((Control)resources, "resourceTree_AfterLabelEdit", cow, "textures") })
            {
                edited.BeginEdit();
                var edit = new NodeLabelEditEventArgs(edited, folder);
                TestFiles.Call(control, handler, null, edit);
                // The refused move cancels the label edit.
                Assert.True(edit.CancelEdit);
            }
            // Both files stay where they were.
            Assert.True(File.Exists(calf));
            Assert.True(File.Exists(png));
            form.Close();
        }
    }
}
