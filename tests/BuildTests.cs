/*
 * Checks three build paths against real controls and files: the tree builder reading an entity
 * file with the behavior definitions, the save list dialog handing back the ticked names, and the
 * pack dialog writing a manifest and icon into the active world. Each test makes its input in a
 * fresh folder, acts through a public member or a button click, and asserts on the resulting tree
 * nodes, property or files on disk.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BehaviorManager.forms;
using BehaviorManager.globals;
using BehaviorManager.model;
using BehaviorManager.utils;
using BehaviorManager.Workers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BehaviorManager.Tests
{
    public class BuildTests
    {
        [Fact]
        public void ReservedKeyLoadsWithItsDefinitionsTypeAndColour()
        {
            string path = TestFiles.Write(TestFiles.Folder(), "cow.json",
                "{ \"minecraft:entity\": { \"components\": { \"minecraft:movement\": { \"value\": 1 }, \"custom\": { \"count\": 1 } } } }");
            var tv = new TreeView();

            new JsonDocTreeBuilder(AddonUtils.GetBehaviorDefinition).Json2Tree(path, tv);

            // Three levels down: the tree's top node, then minecraft:entity, then components,
            // whose children keep the document's order.
            TreeNode components = tv.Nodes[0].Nodes[0].Nodes[0];
            TreeNode movement = components.Nodes[0];
            Assert.Equal("minecraft:movement", movement.Text);
            // A key found in the definitions is drawn dark cyan and carries that entry's
            // description in its JsonNode tag.
            Assert.Equal(Color.DarkCyan, movement.ForeColor);
            Assert.Equal(BehaviorDefinitions.behaviorAttributes["minecraft:movement"].Description, ((JsonNode)movement.Tag).Description);
            // The definition types the JSON integer as a decimal; an unknown key keeps the JSON type.
            Assert.Equal(DataType.Decimal, ((JsonNode)movement.Nodes[0].Tag).DataType);
            // custom is in no definition table, so its count child stays an integer and the node
            // itself stays black.
            Assert.Equal(DataType.Integer, ((JsonNode)components.Nodes[1].Nodes[0].Tag).DataType);
            Assert.Equal(Color.Black, components.Nodes[1].ForeColor);
        }

        [Fact]
        public void SaveListHandsBackOnlyTheTickedFiles()
        {
            var dialog = new SaveList(new[] { "a.json", "b.json", "c.json" });

            // The list is the dialog's only CheckedListBox and starts with every item ticked;
            // unticking item 1, b.json, leaves a.json and c.json.
            dialog.Controls.OfType<CheckedListBox>().Single().SetItemChecked(1, false);

            Assert.Equal(new[] { "a.json", "c.json" }, dialog.SaveFiles);
        }

        [Fact]
        public void CreateBehaviorPackWritesTheManifestFromTheTemplate()
        {
            // The dialog writes under Working.ActiveWorldPath, so a fresh world folder keeps each
            // run's pack apart.
            Working.ActiveWorldPath = TestFiles.Folder("world");
            var dialog = new CreateBehaviorPack();
            // Showing the form creates its controls, so the lookups by name work and PerformClick
            // can click the button.
            dialog.Show();
            dialog.Controls["nameTextBox"].Text = "Zombies";
            dialog.Controls["descriptionTextBox"].Text = "More zombies";

            ((Button)dialog.Controls["createButton"]).PerformClick();

            string pack = Path.Combine(Working.ActiveWorldPath, "behavior_packs", "Zombies");
            JObject manifest = JObject.Parse(File.ReadAllText(Path.Combine(pack, "manifest.json")));
            JObject header = (JObject)manifest["header"];
            Assert.Equal("Zombies", (string)header["name"]);
            // The template's first module is expected to be of type data, as a behavior pack's
            // module is.
            Assert.Equal("data", (string)manifest["modules"][0]["type"]);
            Assert.Equal("More zombies", (string)header["description"]);
            Assert.True(File.Exists(Path.Combine(pack, "pack_icon.png")));
            // Besides writing the files, the click sets the dialog's result to OK.
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
    }
}
