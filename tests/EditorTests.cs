/*
 * Exercises JSONEditor on a shown form holding one entity file, which the constructor opens anew
 * for each test, by driving its LanvarioTreeView and calling the private menu, toolbar and drop
 * handlers by name. The cow document mixes an integer, a value of 3000000000 past the editor's
 * numeric range, a decimal, a string list and an empty event object, so the tests can check saving
 * a pending edit, clamping, copy and paste, cut and delete, adding under a list, dropping a
 * definition, filtering, closing a changed tab and the new-file template. Results are read back
 * through GetJSON or from the file on disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BehaviorManager.controls;
using BehaviorManager.model;
using BehaviorManager.utils;
using BehaviorManager.Workers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BehaviorManager.Tests
{
    public class EditorTests : IDisposable
    {
        private const string Cow = "{ \"minecraft:entity\": { \"components\": { \"minecraft:health\": { \"value\": 10, \"max\": 3000000000 }, \"minecraft:knockback_resistance\": { \"value\": 0.5 }, \"minecraft:type_family\": { \"family\": [ \"cow\" ] } }, \"events\": { \"grow\": { \"add\": { } } } } }";

        /// <summary>
        /// A fixed client size gives the docked editor, and so its tree, a known area for node
        /// bounds.
        /// </summary>
        private readonly Form form = new Form { ClientSize = new Size(600, 800) };
        private readonly JSONEditor editor = new JSONEditor { Dock = DockStyle.Fill };
        private readonly string path = TestFiles.Write(TestFiles.Folder(), "cow.json", Cow);
        /// <summary>
        /// Looked up only after OpenFile, as the tree is the one the opened file's tab holds.
        /// </summary>
        private LanvarioTreeView tree;

        public EditorTests()
        {
            form.Controls.Add(editor);
            form.Show();
            editor.OpenFile(path);
            tree = TestFiles.Find<LanvarioTreeView>(editor);
        }

        public void Dispose()
        {
            form.Close();
        }

        private TreeNode Node(string text)
        {
            return Find(tree.Nodes, text);
        }

        /// <summary>
        /// Depth-first in node order: a node is tested before its children and the first match
        /// wins; null when nothing matches.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNode found = node.Text == text ? node : Find(node.Nodes, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private JObject Document()
        {
            // GetJSON serialises the tree's current nodes, so this reads unsaved edits without
            // touching the file.
            return JObject.Parse(editor.GetJSON(tree));
        }

        [Fact]
        public void AValueStillInItsEditBoxIsSavedAndAnUntouchedOneKeepsItsType()
        {
            // EditNode places the editors on the tree; for a number the NumericUpDown is its
            // second child control, and 25 is left in it unconfirmed.
            tree.EditNode(Node("value: 10"));
            ((NumericUpDown)tree.Controls[1]).Value = 25;

            using (TestFiles.AnswerDialogs(null))
            {
                // Saving must take the value still in the edit box: the file then holds 25, while
                // the untouched 0.5 is read back as a decimal.
                editor.SaveFiles();
            }

            JToken components = JObject.Parse(File.ReadAllText(path))["minecraft:entity"]["components"];
            Assert.Equal(25, (int)components["minecraft:health"]["value"]);
            Assert.Equal(0.5, (double)components["minecraft:knockback_resistance"]["value"]);
            // Reading the saved file into a fresh tree shows the value node as "value: 25".
            var reopened = new TreeView();
            new JsonDocTreeBuilder(AddonUtils.GetBehaviorDefinition).Json2Tree(path, reopened);
            Assert.Equal("value: 25", Find(reopened.Nodes, "minecraft:health").Nodes[0].Text);
        }

        [Fact]
        public void AValueBeyondTheEditorsLimitsOpensAtTheNearerLimit()
        {
            // 3000000000 does not fit the editor's range, so the box opens at its upper limit
            // 9999999.
            tree.EditNode(Node("max: 3000000000"));

            Assert.Equal(9999999, ((NumericUpDown)tree.Controls[1]).Value);
        }

        [Fact]
        public void ACopiedNodePastesUnderAnotherAndCutAndDeleteTakeNestedNodesOut()
        {
            tree.SelectedNode = Node("minecraft:health");
            // The handlers are private, so they are called by name with a null sender and the
            // selected node as their target.
            TestFiles.Call(editor, "Nodecopy1_Click", null, EventArgs.Empty);
            tree.SelectedNode = Node("add");
            TestFiles.Call(editor, "Nodepaste1_Click", null, EventArgs.Empty);

            // The copy keeps its children: value 10 now sits under events, grow, add,
            // minecraft:health.
            Assert.Equal(10, (int)Document()["minecraft:entity"]["events"]["grow"]["add"]["minecraft:health"]["value"]);

            // The pasted node is add's first child; cutting it must take its value child out with
            // it.
            tree.SelectedNode = Node("add").Nodes[0];
            TestFiles.Call(editor, "Nodecut1_Click", null, EventArgs.Empty);
            tree.SelectedNode = Node("minecraft:type_family");
            TestFiles.Call(editor, "Nodedelete1_Click", null, EventArgs.Empty);

            Assert.Empty(Node("add").Nodes);
            Assert.Null(Document()["minecraft:entity"]["components"]["minecraft:type_family"]);

            // An edit after a delete still locks the menu, and the root is not cut.
            tree.EditNode(Node("value: 0.5"));
            Assert.False(tree.ContextMenuStrip.Items["cut1"].Enabled);
            // HideControl ends the edit before the root is selected.
            tree.HideControl();
            tree.SelectedNode = tree.Nodes[0];
            // Cutting the root is refused, so the tree keeps its single top node.
            TestFiles.Call(editor, "Nodecut1_Click", null, EventArgs.Empty);
            Assert.Single(tree.Nodes);
        }

        [Fact]
        public void TheToolbarAddsUnderAListAndNotUnderAValue()
        {
            // family is a list, so the string button adds an element to it; the text box is the
            // tree's first child control, and HideControl commits its text.
            tree.SelectedNode = Node("family");
            TestFiles.Call(editor, "String_Click", null, EventArgs.Empty);
            ((TextBox)tree.Controls[0]).Text = "mob";
            tree.HideControl();

            Assert.Equal(new[] { "cow", "mob" }, Document()["minecraft:entity"]["components"]["minecraft:type_family"]["family"].Select(t => (string)t));

            // Under a plain value the string button is disabled.
            tree.SelectedNode = Node("value: 10");
            Assert.False(TestFiles.Find<ToolStrip>(editor).Items["stringButton"].Enabled);
        }

        [Fact]
        public void ADroppedDefinitionAddsItsSubtree()
        {
            TreeNode components = Node("components");
            // DragEventArgs carries screen coordinates, so a point 2 pixels inside the components
            // node's bounds is converted to the screen.
            Point onNode = tree.PointToScreen(new Point(components.Bounds.X + 2, components.Bounds.Y + 2));
            var drop = new DragEventArgs(new DataObject(DataFormats.StringFormat, "minecraft:breathable"), 0, onNode.X, onNode.Y, DragDropEffects.Copy, DragDropEffects.Copy);

            TestFiles.Call(editor, "DragDrop_DragDrop", tree, drop);

            JToken breathable = Document()["minecraft:entity"]["components"]["minecraft:breathable"];
            // The dropped definition's defaults fill the subtree: total_supply 15 and
            // breathes_water false.
            Assert.Equal(15, (int)breathable["total_supply"]);
            Assert.False((bool)breathable["breathes_water"]);
        }

        [Fact]
        public void TheFilterHighlightsTheMatchingNodes()
        {
            // The filter text is in upper case and still matches family, so the match ignores
            // case; components, which does not match, is not turned red.
            TestFiles.Find<ToolStrip>(editor).Items["txtFilter"].Text = "FAMILY";

            TestFiles.Call(editor, "ApplyFilter");

            Assert.Equal(Color.Red, Node("family").ForeColor);
            Assert.NotEqual(Color.Red, Node("components").ForeColor);
        }

        [Fact]
        public void ClosingAChangedTabOffersToSaveItFirst()
        {
            // Removing the value node and marking the page dirty makes the tab count as changed.
            Node("minecraft:health").Nodes[0].Remove();
            ((EditPage)tree.Tag).IsDirty = true;
            var tabs = TestFiles.Find<KRBTabControl.KRBTabControl>(editor);

            using (TestFiles.AnswerDialogs(null))
            {
                // ClosePage selects the tab and raises TabPageClosing; the save offered there goes
                // ahead, so the file loses the value and the page is removed.
                tabs.ClosePage(tabs.TabPages[0]);
            }

            Assert.Empty(tabs.TabPages);
            Assert.Null(JObject.Parse(File.ReadAllText(path))["minecraft:entity"]["components"]["minecraft:health"]["value"]);
        }

        [Fact]
        public void ANewBehaviorFileLoadsTheEntityTemplate()
        {
            var view = new TreeView();

            new JsonDocTreeBuilder(AddonUtils.GetBehaviorDefinition).AddNewBehaviorFile(view);

            // The template's entity object lists format_version 0.1, then component_groups,
            // components and events, in that order.
            Assert.Equal(new[] { "format_version: 0.1", "component_groups", "components", "events" },
                view.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
    }
}
