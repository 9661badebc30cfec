/*
 * Builds an editing form for a JsonNode. On load, the header shows the node's name and
 * description, and CreateItems lays out one labelled input per child node inside the scrolling
 * panel. The control for each child is chosen from its DataType and Options. List and object
 * children that have nodes of their own get an indented sub-panel, filled by the same method
 * recursively, with a button that toggles it. Each item stacks a label, an input and a small
 * description, advancing a running vertical offset so nothing overlaps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BehaviorManager.model;
using BehaviorManager.Properties;

namespace BehaviorManager.forms
{
    public partial class BehaviorDataEntry : Form
    {
        private readonly JsonNode _behaviorItem;
        /// <summary>
        /// The 7-point font is used for each item's description label, and the 10-point one for the
        /// expand/collapse buttons.
        /// </summary>
        private readonly System.Drawing.Font _infoFont;
        private readonly System.Drawing.Font _iconFont;

        public BehaviorDataEntry(JsonNode behaviorItem)
        {
            _infoFont = new System.Drawing.Font(BehaviorManager.FONT_FAMILY, 7, System.Drawing.FontStyle.Regular);
            _iconFont = new System.Drawing.Font(BehaviorManager.FONT_FAMILY, 10, System.Drawing.FontStyle.Regular);

            InitializeComponent();

            _behaviorItem = behaviorItem;
        }

        //  Init
        private void CreateGUI()
        {
            title.Text = _behaviorItem.Name;
            description.Text = _behaviorItem.Description;
            EditPanel();
        }

        private void EditPanel()
        {
            // Cleared first so that building again does not stack a second set of controls over
            // the first.
            editPanel.Controls.Clear();
            CreateItems(_behaviorItem.Nodes, editPanel);
        }

        /// <summary>
        /// Adds controls for items to topPanel starting at vertical offset top, and returns the
        /// offset just below the last description. An empty list returns top unchanged. Child
        /// panels are filled from offset 0 in their own coordinates, so their content scrolls
        /// inside the fixed-height sub-panel.
        /// </summary>
        private int CreateItems(List<JsonNode> items, Panel topPanel, int top = 0)
        {
            int row = top;

            foreach (JsonNode parmData in items)
            {
                Label controlLabel = new Label();
                controlLabel.Text = parmData.Name;
                controlLabel.Top = row;
                controlLabel.AutoSize = true;
                topPanel.Controls.Add(controlLabel);
                // Every input is placed at row, just under its label, with a 2-pixel gap.
                row += controlLabel.Height + 2;

                if (parmData.DataType == DataType.List ||
                    parmData.DataType == DataType.JSONObject)
                {
                    // Only containers with children get a sub-panel; an empty or null Nodes list
                    // falls through to a multi-line text box.
                    if (parmData.Nodes != null &&
                        parmData.Nodes.Count > 0)
                    {
                        Button expandCollapseButton = new Button();
                        // Sits on the label's row at x 300, to the right of the label.
                        expandCollapseButton.Top = controlLabel.Top + 2;
                        expandCollapseButton.Width = 22;
                        expandCollapseButton.Height = 22;
                        expandCollapseButton.Text = "";
                        expandCollapseButton.Left = 300;
                        expandCollapseButton.Font = _iconFont;
                        expandCollapseButton.BackgroundImage = Resources.expand;
                        expandCollapseButton.BackgroundImageLayout = ImageLayout.Center;
                        expandCollapseButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                        topPanel.Controls.Add(expandCollapseButton);

                        Panel childPanel = new Panel();
                        childPanel.Width = 320;
                        childPanel.Height = 200;
                        childPanel.Top = row;
                        // The sub-panel reserves a fixed 200 pixels whatever its contents: with
                        // row at 30 it is placed at 30 and the next item starts at 232.
                        row = childPanel.Height + row + 2;
                        childPanel.Left = 20;
                        childPanel.Padding = new Padding(10, 0, 0, 0);
                        childPanel.AutoScroll = true;
                        topPanel.Controls.Add(childPanel);
                        // Nested items start at offset 0 inside the sub-panel; the parent's row
                        // has already advanced by the fixed 200 pixels.
                        CreateItems(parmData.Nodes, childPanel);
                        // Each click hides the children's panel or shows it again.
                        expandCollapseButton.Click += (o, i) => { childPanel.Visible = !childPanel.Visible; };
                    }
                    else
                    {
                        TextBox behaviorItemControl = new TextBox();
                        behaviorItemControl.Top = row;
                        behaviorItemControl.Multiline = true;
                        behaviorItemControl.Height = 80;
                        behaviorItemControl.Width = 300;
                        row = behaviorItemControl.Height + row + 2;
                        topPanel.Controls.Add(behaviorItemControl);
                        // The node is kept in Tag, linking the box back to the item it edits.
                        behaviorItemControl.Tag = parmData;
                        behaviorItemControl.Text = parmData.DefaultValue;
                    }
                }
                else if (parmData.DataType == DataType.Decimal)
                {
                    NumericUpDown doubleItemControl = new NumericUpDown();
                    doubleItemControl.Top = row;
                    doubleItemControl.Height = 26;
                    doubleItemControl.Width = 80;
                    row = doubleItemControl.Height + row + 2;

                    // Decimals are limited to 0..1000, shown with one decimal place and stepped by
                    // 0.1.
                    doubleItemControl.Minimum = 0;
                    doubleItemControl.Maximum = 1000;
                    doubleItemControl.DecimalPlaces = 1;
                    doubleItemControl.Increment = 0.1m;

                    topPanel.Controls.Add(doubleItemControl);
                    doubleItemControl.Text = parmData.DefaultValue;
                }
                else if (parmData.DataType == DataType.Integer ||
                         parmData.DataType == DataType.PositiveInteger)
                {
                    NumericUpDown intItemControl = new NumericUpDown();
                    intItemControl.Top = row;
                    intItemControl.Height = 26;
                    intItemControl.Width = 80;
                    row = intItemControl.Height + row + 2;

                    // PositiveInteger starts at 0 while Integer allows negatives; both stop at
                    // 9999999.
                    intItemControl.Minimum = parmData.DataType == DataType.PositiveInteger ? 0 : -9999999;
                    intItemControl.Maximum = 9999999;
                    intItemControl.DecimalPlaces = 0;
                    intItemControl.Increment = 1;

                    topPanel.Controls.Add(intItemControl);
                    intItemControl.Text = parmData.DefaultValue;
                }
                else if (parmData.DataType == DataType.Boolean)
                {
                    CheckBox boolItemControl = new CheckBox();
                    boolItemControl.Top = row;
                    row = boolItemControl.Height + row + 2;
                    topPanel.Controls.Add(boolItemControl);

                    bool value = false;
                    // TryParse leaves value false when DefaultValue is null or not "true"/"false"
                    // (case ignored), so the box starts unchecked.
                    bool.TryParse(parmData.DefaultValue, out value);
                    boolItemControl.Checked = value;
                }
                else if (parmData.Options != null && parmData.Options.Count > 0)
                {
                    // Reached only when DataType matched none of the branches above, so Options on
                    // a Decimal, Integer or Boolean node are not offered as a list.
                    ComboBox selectListControl = new ComboBox();
                    selectListControl.Top = row;
                    selectListControl.Height = 26;
                    selectListControl.Width = 300;
                    row = selectListControl.Height + row + 2;

                    selectListControl.DropDownStyle = ComboBoxStyle.DropDownList;
                    topPanel.Controls.Add(selectListControl);

                    foreach (JsonNodeOption option in parmData.Options)
                    {
                        selectListControl.Items.Add(option.Name);
                    }

                    // Setting Text selects the option whose name equals DefaultValue; with
                    // DropDownList, a value not in the list leaves nothing selected.
                    selectListControl.Text = parmData.DefaultValue;
                }
                else
                {
                    // Fallback for any other node: a single-line text box preset to DefaultValue
                    // and tagged with the node.
                    TextBox attributeItemControl = new TextBox();
                    attributeItemControl.Top = row;
                    attributeItemControl.Height = 26;
                    attributeItemControl.Width = 300;
                    row = attributeItemControl.Height + row + 2;
                    topPanel.Controls.Add(attributeItemControl);
                    attributeItemControl.Tag = parmData;
                    attributeItemControl.Text = parmData.DefaultValue;
                }

                Label description = new Label();
                description.Text = parmData.Description;
                description.Top = row;
                description.AutoSize = false;
                description.Height = 32;
                description.Width = 300;
                // Descriptions get a fixed 32-pixel slot plus a 10-pixel gap, so with row at 50
                // the next item's label starts at 92.
                row = description.Height + row + 10;
                topPanel.Controls.Add(description);
                description.Font = _infoFont;
            }

            return row;
        }

        private void BehaviorJsonSchemaOptionsEntry_Load(object sender, EventArgs e)
        {
            // The controls are built on Load, after the constructor has stored the node and the
            // designer controls exist.
            CreateGUI();
        }
    }
}
