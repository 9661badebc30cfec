/*
 * Runs the main window end to end on a small world with one behavior pack holding cow.json and one
 * resource pack holding a texture. The tests open the world and check both listings and the change
 * watcher, then raise the listing's events by name so that the editor opens a tab, follows a
 * rename, saves there and closes the tab on delete. The last test checks that
 * AssetManager.CheckAssets fetches the asset zips and unpacks them into the asset folders.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BehaviorManager.controls;
using BehaviorManager.events;
using BehaviorManager.globals;
using BehaviorManager.model;
using BehaviorManager.utils;
using BehaviorManager.Workers;
using Xunit;
using MainWindow = BehaviorManager.forms.BehaviorManager;

namespace BehaviorManager.Tests
{
    public class MainWindowTests
    {
        private static string MakeWorld()
        {
            string world = TestFiles.Folder("world");
            TestFiles.Write(world, "behavior_packs/Mobs/entities/cow.json", "{ \"minecraft:entity\": { \"components\": { \"minecraft:health\": { \"value\": 10 } } } }");
            TestFiles.Write(world, "resource_packs/Looks/textures/cow.png", "");
            return world;
        }

        [Fact]
        public void OpeningAWorldListsItsPacks()
        {
            string world = MakeWorld();
            var window = new MainWindow();

            // OpenWorld sets Working.ActiveWorldPath and fills both listings from the world's pack
            // folders.
            window.OpenWorld(world);

            TreeView behaviorPacks = TestFiles.Find<BehaviorPackListing>(window).Controls.OfType<TreeView>().Single();
            Assert.Equal(world, Working.ActiveWorldPath);
            Assert.Equal("Mobs", behaviorPacks.Nodes[0].Text);
            Assert.Equal("Looks", TestFiles.Find<ResourcePackListing>(window).Controls.OfType<TreeView>().Single().Nodes[0].Text);

            // The watcher marks a change in the world, and the timer lists the packs again.
            Directory.CreateDirectory(Path.Combine(world, "behavior_packs", "More"));
            // The new folder under behavior_packs must set Working.IsDirty within five seconds;
            // the tick handler then lists two packs, Mobs and More.
            Assert.True(SpinWait.SpinUntil(() => Working.IsDirty, 5000));
            TestFiles.Call(window, "DirtyTimer_Tick", null, EventArgs.Empty);
            Assert.Equal(2, behaviorPacks.Nodes.Count);
            // Listing the packs again is no change of its own.
            Thread.Sleep(1000);
            // The tick leaves the flag cleared, and a second later the reload itself has not set
            // it again.
            Assert.False(Working.IsDirty);
        }

        [Fact]
        public void ASelectedJsonAssetOpensInATabThatFollowsItsRenameAndSavesThere()
        {
            string world = MakeWorld();
            string path = Path.Combine(world, "behavior_packs", "Mobs", "entities", "cow.json");
            var window = new MainWindow();
            window.OpenWorld(world);
            var listing = TestFiles.Find<BehaviorPackListing>(window);
            var editor = TestFiles.Find<JSONEditor>(window);

            // Selecting the asset opens one tab whose Name is the file's full path.
            TestFiles.Call(listing, "OnAssetSelected", listing, new WorldSelectedEventArgs(path));

            TabControl tabs = TestFiles.Find<TabControl>(editor);
            Assert.Equal(path, tabs.TabPages.Cast<TabPage>().Single().Name);

            string renamed = Path.Combine(Path.GetDirectoryName(path), "calf.json");
            // The file is moved on disk first, then FileRenamed carries both paths, so the tab is
            // then found under the new one.
            File.Move(path, renamed);
            TestFiles.Call(listing, "OnFileRenamed", listing, new FileRenamedEventArgs(path, renamed));
            var tree = (LanvarioTreeView)tabs.TabPages[renamed].Controls[0];
            ((EditPage)tree.Tag).IsDirty = true;
            // The dirty page makes SaveFile write, and it writes to calf.json; the old path is not
            // created again.
            TestFiles.Call(editor, "SaveFile", tree);

            Assert.False(File.Exists(path));
            Assert.Contains("minecraft:health", File.ReadAllText(renamed));

            // Deleting the asset closes its tab.
            TestFiles.Call(listing, "OnAssetDeleted", listing, new WorldSelectedEventArgs(renamed));
            Assert.Empty(tabs.TabPages);
        }

        [Fact]
        public void CheckAssetsFetchesAndUnpacksTheMissingAssetPacks()
        {
            // The test App.config points AssetsAddress at this folder.
            string source = "/tmp/bm-tests/assets";
            Directory.CreateDirectory(source);
            // Both zips get the same content, entities/zombie.json; any older zip is deleted
            // first, as CreateFromDirectory fails on an existing file.
            foreach (string zip in new[] { "BehaviorAssets.zip", "RessourceAssets.zip" })
            {
                string content = TestFiles.Folder("content");
                TestFiles.Write(content, "entities/zombie.json", "{}");
                File.Delete(Path.Combine(source, zip));
                ZipFile.CreateFromDirectory(content, Path.Combine(source, zip));
            }
            // The asset packs go to the games folder that worlds are opened from, also where
            // Documents is elsewhere.
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // With XDG_CONFIG_HOME pointed at a fresh Roaming folder the asset folder must still
            // lie under the game save folder; the variable is then restored.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(TestFiles.Folder("appdata"), "Roaming"));
            string behaviorAssets = AddonUtils.AddonPath(AddonType.BEHAVIOR_ADDON);
            Assert.StartsWith(AddonUtils.GetMCPESaveFolder(), behaviorAssets);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            behaviorAssets = AddonUtils.AddonPath(AddonType.BEHAVIOR_ADDON);
            // The behavior asset folder is deleted so its zip has to be fetched again.
            Directory.Delete(behaviorAssets, true);
            // A file of the user's in an asset folder without its zip is kept.
            string own = TestFiles.Write(behaviorAssets, "mine/cow.json", "{}");

            // CheckAssets puts each zip in its asset folder and unpacks it there: the zip and
            // entities/zombie.json appear, and the user's file stays.
            AssetManager.CheckAssets();

            Assert.True(File.Exists(own));
            Assert.True(File.Exists(Path.Combine(behaviorAssets, "BehaviorAssets.zip")));
            Assert.True(File.Exists(Path.Combine(behaviorAssets, "entities", "zombie.json")));
            Assert.True(File.Exists(Path.Combine(AddonUtils.AddonPath(AddonType.RESOURCE_ADDON), "entities", "zombie.json")));
        }
    }
}
