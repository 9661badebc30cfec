/*
 * Fills six list boxes, one per tab, with the names held in the matching BehaviorDefinitions
 * dictionaries when the control loads, and shows the chosen name's description in the bottom
 * label. A selection change, a mouse press after its drag and a tab switch all end in a per-list
 * handler. That handler either writes the description and records the name in selectedBehavior, or
 * clears both through ClearSelctedChanged. The "more" link reads selectedBehavior to open a help
 * page in the browser. A double click opens BehaviorDataEntry as a modal dialog on the entry's
 * definition.
 */
using System;
using System.Windows.Forms;
using BehaviorManager.forms;
using BehaviorManager.globals;
using BehaviorManager.model;
using BehaviorManager.utils;
using BehaviorManager.Workers;

namespace BehaviorManager.controls
{
    public partial class BehaviorLists : UserControl
    {
        /// <summary>
        /// Name of the entry whose description is on show, shared by all six lists; the last
        /// handler to run wins, and null means nothing is selected, which makes the "more" link do
        /// nothing.
        /// </summary>
        private string selectedBehavior;

        public BehaviorLists()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the control's Load event, so the lists are filled once, before the control is
        /// first shown.
        /// </summary>
        private void BehaviorsLoaded(object sender, EventArgs e)
        {
            PopulateBehaviors();
        }

        private void PopulateBehaviors()
        {
            // Each list gets its dictionary's keys in the order Keys enumerates them, since the
            // list boxes are not set to sort; the handlers later look descriptions up by the item
            // text, so that text must stay equal to the key.
            foreach (string key in BehaviorDefinitions.behaviorAttributes.Keys)
            {
                AttributesListBox.Items.Add(key);
            }

            foreach (string key in BehaviorDefinitions.behaviorProperties.Keys)
            {
                PropertiesListBox.Items.Add(key);
            }

            foreach (string key in BehaviorDefinitions.behaviorComponents.Keys)
            {
                ComponentsListBox.Items.Add(key);
            }

            foreach (string key in BehaviorDefinitions.behaviorAIGoals.Keys)
            {
                GoalsListBox.Items.Add(key);
            }

            foreach (string key in BehaviorDefinitions.behaviorFilters.Keys)
            {
                FiltersListBox.Items.Add(key);
            }

            foreach (string key in BehaviorDefinitions.behaviorTriggers.Keys)
            {
                TriggersListBox.Items.Add(key);
            }
        }

        /// <summary>
        /// Starts a copy drag of the item's text on every single press. DoDragDrop blocks until the
        /// drag ends, so the description refresh below only runs afterwards.
        /// </summary>
        private void ListMouseDown(object sender, MouseEventArgs e)
        {
            ListBox lb = (ListBox) sender;
            string selected = lb.Text;
            // The second press of a double click starts no drag, which would swallow the mouse up
            // that raises MouseDoubleClick.
            if (e.Clicks > 1)
            {
                return;
            }
            DoDragDrop(selected, DragDropEffects.Copy);

            // The sender matches at most one list, so only that list's handler runs after the
            // drag, re-reading its selection and updating the label and selectedBehavior.
            if (lb == AttributesListBox)
            {
                AttributesSelectedIndexChanged(sender, e);
            }

            if (lb == PropertiesListBox)
            {
                PropertiesListBoxSelectedIndexChanged(sender, e);
            }

            if (lb == ComponentsListBox)
            {
                ComponentsSelectedIndexChanged(sender, e);
            }

            if (lb == GoalsListBox)
            {
                GoalsSelectedIndexChanged(sender, e);
            }

            if (lb == FiltersListBox)
            {
                FiltersSelectedIndexChanged(sender, e);
            }

            if (lb == TriggersListBox)
            {
                TriggersSelectedIndexChanged(sender, e);
            }

        }

        /// <summary>
        /// Opens the data-entry form on the definition of the double-clicked entry.
        /// </summary>
        private void ListDoubleClick(object sender, MouseEventArgs e)
        {
            // The lookup goes by the item's display text alone, without knowing which tab it came
            // from; when it yields null the double click does nothing.
            JsonNode definition = AddonUtils.GetBehaviorDefinition(((ListBox)sender).Text);
            if (definition != null)
            {
                new BehaviorDataEntry(definition).ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows the chosen attribute's description and records its name; the five handlers below
        /// follow the same pattern for their own list and dictionary.
        /// </summary>
        private void AttributesSelectedIndexChanged(object sender, EventArgs e)
        {
            if (AttributesListBox.SelectedItem != null)
            {
                // A null selection or a name missing from the dictionary falls through to the
                // clear below, so a stale description does not stay on screen.
                if (BehaviorDefinitions.behaviorAttributes.ContainsKey((string)AttributesListBox.SelectedItem))
                {
                    label1.Text = BehaviorDefinitions.behaviorAttributes[(string) AttributesListBox.SelectedItem].Description;
                    selectedBehavior = (string) AttributesListBox.SelectedItem;
                    return;
                }
            }
            ClearSelctedChanged();
        }

        private void PropertiesListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (PropertiesListBox.SelectedItem != null)
            {
                if (BehaviorDefinitions.behaviorProperties.ContainsKey((string)PropertiesListBox.SelectedItem))
                {
                    label1.Text = BehaviorDefinitions.behaviorProperties[(string)PropertiesListBox.SelectedItem].Description;
                    selectedBehavior = (string)PropertiesListBox.SelectedItem;
                    return;
                }
            }
            ClearSelctedChanged();
        }

        private void ComponentsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComponentsListBox.SelectedItem != null)
            {
                if (BehaviorDefinitions.behaviorComponents.ContainsKey((string)ComponentsListBox.SelectedItem))
                {
                    label1.Text = BehaviorDefinitions.behaviorComponents[(string)ComponentsListBox.SelectedItem].Description;
                    selectedBehavior = (string)ComponentsListBox.SelectedItem;
                    return;
                }
            }
            ClearSelctedChanged();
        }

        private void GoalsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (GoalsListBox.SelectedItem != null)
            {
                if (BehaviorDefinitions.behaviorAIGoals.ContainsKey((string)GoalsListBox.SelectedItem))
                {
                    label1.Text = BehaviorDefinitions.behaviorAIGoals[(string)GoalsListBox.SelectedItem].Description;
                    selectedBehavior = (string)GoalsListBox.SelectedItem;
                    return;
                }
            }
            ClearSelctedChanged();
        }

        private void FiltersSelectedIndexChanged(object sender, EventArgs e)
        {
            if (FiltersListBox.SelectedItem != null)
            {
                if (BehaviorDefinitions.behaviorFilters.ContainsKey((string)FiltersListBox.SelectedItem))
                {
                    label1.Text = BehaviorDefinitions.behaviorFilters[(string)FiltersListBox.SelectedItem].Description;
                    selectedBehavior = (string)FiltersListBox.SelectedItem;
                    return;
                }
            }
            ClearSelctedChanged();
        }

        private void TriggersSelectedIndexChanged(object sender, EventArgs e)
        {
            if (TriggersListBox.SelectedItem != null)
            {
                if (BehaviorDefinitions.behaviorTriggers.ContainsKey((string)TriggersListBox.SelectedItem))
                {
                    label1.Text = BehaviorDefinitions.behaviorTriggers[(string)TriggersListBox.SelectedItem].Description;
                    selectedBehavior = (string)TriggersListBox.SelectedItem;
                    return;
                }
            }
            ClearSelctedChanged();
        }

        private void ReadMoreLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A null or blank selectedBehavior, meaning nothing is chosen or it was just cleared,
            // leaves the link with no effect.
            if (!string.IsNullOrWhiteSpace(selectedBehavior))
            {
                // The behavior name becomes the fragment of a fixed help address, so a selected
                // name N opens the page at its #N anchor.
                CallBrowser("http://www.belrotec.net/BM#" + selectedBehavior);
            }
        }

        private void CallBrowser(string url)
        {
            // This CallBrowser is a separate class from the method of the same name, and a new
            // instance is made on each click.
            CallBrowser browserCall = new CallBrowser();
            browserCall.Call(url);
        }


        /// <summary>
        /// Resets both pieces of shared state together, so the label and the "more" link always
        /// refer to the same entry.
        /// </summary>
        private void ClearSelctedChanged()
        {
            selectedBehavior = null;
            label1.Text = "";
        }

        /// <summary>
        /// SelectedIndex follows the order in which the pages were added to the tab control,
        /// Attributes at 0 through Triggers at 5, not their TabIndex values. For example,
        /// Attributes has TabIndex 5 but is index 0. Re-running the visible list's handler makes
        /// the label and selectedBehavior match that list's own selection, or clears them when it
        /// has none.
        /// </summary>
        private void TabSelectedIndexChanged(object sender, EventArgs e)
        {
            if (BehaviorTypesTabControl.SelectedIndex == 0)
            {
                AttributesSelectedIndexChanged(sender,e);
            }
            if (BehaviorTypesTabControl.SelectedIndex == 1)
            {
                PropertiesListBoxSelectedIndexChanged(sender,e);
            }
            if (BehaviorTypesTabControl.SelectedIndex == 2)
            {
                ComponentsSelectedIndexChanged(sender,e);
            }
            if (BehaviorTypesTabControl.SelectedIndex == 3)
            {
                GoalsSelectedIndexChanged(sender,e);
            }
            if (BehaviorTypesTabControl.SelectedIndex == 4)
            {
                FiltersSelectedIndexChanged(sender,e);
            }
            if (BehaviorTypesTabControl.SelectedIndex == 5)
            {
                TriggersSelectedIndexChanged(sender,e);
            }
        }
    }
}
