/*
 * Drives the BehaviorLists control, which shows the behavior definition tables in tabs, on a shown
 * form. The tests check that each tab's list holds its table's keys, that the description label
 * follows the selection across tab changes, that the read-more link reaches the browser only with
 * an entry selected, and that a double click opens BehaviorDataEntry on the chosen entry. The
 * constructor hosts the control and finds its tab control and plain label; Dispose closes the
 * form, and xUnit makes a new instance for each test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BehaviorManager.controls;
using BehaviorManager.forms;
using BehaviorManager.globals;
using BehaviorManager.utils;
using Xunit;

namespace BehaviorManager.Tests
{
    public class DefinitionListTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly BehaviorLists lists = new BehaviorLists();
        private readonly TabControl tabs;
        private readonly Label description;

        public DefinitionListTests()
        {
            form.Controls.Add(lists);
            // Showing the form creates the handles that selection and tab-change events need.
            form.Show();
            tabs = TestFiles.Find<TabControl>(lists);
            // LinkLabel derives from Label, so the read-more link must be ruled out to leave the
            // one plain description label.
            description = lists.Controls.OfType<Label>().Single(l => !(l is LinkLabel));
        }

        public void Dispose()
        {
            form.Close();
        }

        private ListBox List(int tab)
        {
            // Each tab page holds its ListBox as its first control.
            return (ListBox)tabs.TabPages[tab].Controls[0];
        }

        [Fact]
        public void TheTabsListTheTablesAndShowTheSelectedEntrysDescription()
        {
            // Tab 0 lists the attributes table and tab 5 the triggers table, each in its table's
            // key order.
            Assert.Equal(BehaviorDefinitions.behaviorAttributes.Keys, List(0).Items.Cast<string>());
            Assert.Equal(BehaviorDefinitions.behaviorTriggers.Keys, List(5).Items.Cast<string>());

            List(0).SelectedItem = "minecraft:health";
            Assert.Equal(BehaviorDefinitions.behaviorAttributes["minecraft:health"].Description, description.Text);

            // Tab 2 has no selection, so the label clears; back on tab 0, where minecraft:health
            // is still selected, its description returns.
            tabs.SelectedIndex = 2;
            Assert.Equal("", description.Text);
            tabs.SelectedIndex = 0;
            Assert.Equal(BehaviorDefinitions.behaviorAttributes["minecraft:health"].Description, description.Text);
        }

        [Fact]
        public void MoreCallsTheBrowserOnlyForASelectedEntry()
        {
            // Inside this block the dialogs the handlers open are answered and recorded, so the
            // test can read the last one from LastDialog.
            using (TestFiles.AnswerDialogs(null))
            {
                // With nothing selected the handler opens nothing, and pumping the message queue
                // first lets anything it posted show before the check.
                TestFiles.Call(lists, "ReadMoreLinkClicked", null, null);
                Application.DoEvents();
                Assert.Null(TestFiles.LastDialog);

                // Mono cannot start an address here, so CallBrowser shows its error message.
                List(3).SelectedItem = "minecraft:behavior.float";
                TestFiles.Call(lists, "ReadMoreLinkClicked", null, null);
            }

            // The second click, with an entry selected, ends on the error message box.
            Assert.Equal("MessageBoxForm", TestFiles.LastDialog.GetType().Name);
        }

        [Fact]
        public void DoubleClickingAnEntryOpensTheDataEntryFormOnIt()
        {
            // Tab 2 is the components table, as the entry form's description taken from
            // behaviorComponents shows.
            List(2).SelectedItem = "minecraft:damage_sensor";

            var doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0);
            using (TestFiles.AnswerDialogs(null))
            {
                // A form opened while the mouse is down would keep the mouse up from the list.
                TestFiles.Call(lists, "ListMouseDown", List(2), doubleClick);
                // The mouse-down handler alone, even with a click count of 2, opens no form.
                Assert.Null(TestFiles.LastDialog);
                TestFiles.Call(List(2), "OnMouseDoubleClick", doubleClick);
            }

            // The entry form's first Panel holds the header labels and its last Panel the
            // parameter editors.
            var entry = Assert.IsType<BehaviorDataEntry>(TestFiles.LastDialog);
            Panel header = entry.Controls.OfType<Panel>().First(), parameters = entry.Controls.OfType<Panel>().Last();
            Assert.Contains("minecraft:damage_sensor", header.Controls.OfType<Label>().Select(l => l.Text));
            Assert.Contains(BehaviorDefinitions.behaviorComponents["minecraft:damage_sensor"].Description, header.Controls.OfType<Label>().Select(l => l.Text));
            // The nested triggers object gets its own panel holding its parameters' editors.
            Panel triggers = parameters.Controls.OfType<Panel>().Single();
            // The triggers parameter's one combo box shows all and its one check box starts
            // ticked.
            Assert.Equal(new[] { "all" }, triggers.Controls.OfType<ComboBox>().Select(c => c.Text));
            Assert.True(triggers.Controls.OfType<CheckBox>().Single().Checked);
            // Its button hides the panel and shows it again, adding no editors.
            Button expand = parameters.Controls.OfType<Button>().Single();
            // OnClick is called directly, so the button's Click handlers run without a real mouse
            // click.
            TestFiles.Call(expand, "OnClick", EventArgs.Empty);
            Assert.False(triggers.Visible);
            TestFiles.Call(expand, "OnClick", EventArgs.Empty);
            // After the second click the panel still holds one CheckBox, so showing it again
            // rebuilt nothing.
            Assert.Single(triggers.Controls.OfType<CheckBox>());
        }
    }
}
