/*
 * Builds the editing controls for a JSON tree node and writes their values back to the node.
 * GetControl looks at the node's JsonNode tag and its parent's tag. It puts an optional name
 * TextBox first, followed by a value control chosen by data type, into editConfig.EditControls.
 * SetNodeText expects that same order. With one control it reads a value only. With two it reads
 * the name and then the value, and it updates both the JsonNode and the tree node's text.
 */
using BehaviorManager.model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BehaviorManager.Workers
{
    public class EditControl
    {
        public EditControl()
        {
        }

        /// <summary>
        /// Root nodes and nodes without JsonNode tags get no editor. On the early-return paths
        /// EditControls is left as it was, and ShowEdit is only ever cleared here, never set.
        /// </summary>
        public static void GetControl(TreeNode treenode, TreeViewEditConfig editConfig, Font font, System.Drawing.Graphics g)
        {
            List<Control> arrcontrol = new List<Control>();
            if (treenode == null || treenode.Parent == null || !(treenode.Tag is JsonNode) || !(treenode.Parent.Tag is JsonNode))
            {
                editConfig.ShowEdit = false;
                return;
            }

            JsonNode parentNode = treenode.Parent.Tag as JsonNode;
            JsonNode node = treenode.Tag as JsonNode;
            // Objects and lists have no editable value, so only their name can be edited, and only
            // when the parent is an object that gives them a key.
            if (node.DataType == DataType.JSONObject || node.DataType == DataType.List)
            {
                if (parentNode.DataType == DataType.JSONObject)
                {
                    TextBox tb = new TextBox();
                    tb.Text = node.Name;
                    SizeF size = g.MeasureString(node.Name, font);
                    size.Width += 10;
                    // The box is widened twice: a name measuring 40 becomes 50 and then 60 wide.
                    // Anything at or under 30 after the first step opens at 30.
                    int width = (int)(size.Width > 30 ? size.Width + 10 : 30);
                    tb.Width = width;
                    arrcontrol.Add(tb);
                }
                else
                {
                    editConfig.ShowEdit = false;
                    return;
                }
            }
            else
            {
                // Only children of an object get a name box; list items have no key, so their
                // editors hold just the value.
                if (parentNode.DataType == DataType.JSONObject)
                {
                    TextBox tb = new TextBox();
                    tb.Text = node.Name;
                    SizeF size = g.MeasureString(node.Name, font);
                    size.Width += 10;
                    int width = (int)(size.Width > 30 ? size.Width : 30);
                    tb.Width = width;
                    arrcontrol.Add(tb);
                }
                if (node.DataType == DataType.Integer)
                {
                    decimal value = 0;
                    int valueint = 0;
                    // If parsing fails, value stays 0. The cast below drops any fraction, so "3.7"
                    // becomes 3; a value outside the editor's limits opens at the nearer limit.
                    decimal.TryParse(node.Value, out value);
                    valueint = (int)Math.Max(-9999999, Math.Min(9999999, value));
                    NumericUpDown ud = new NumericUpDown();
                    ud.Minimum = -9999999;
                    ud.Maximum = 9999999;
                    // Assigning a value outside Minimum..Maximum makes NumericUpDown throw, so the
                    // limits must be set before Value and the value kept within them.
                    ud.Value = valueint;
                    ud.Width = 70;
                    arrcontrol.Add(ud);
                }
                else if (node.DataType == DataType.PositiveInteger)
                {
                    decimal value = 0;
                    int valueint = 0;
                    decimal.TryParse(node.Value, out value);
                    valueint = (int)Math.Max(0, Math.Min(9999999, value));
                    NumericUpDown ud = new NumericUpDown();
                    ud.Minimum = 0;
                    ud.Maximum = 9999999;
                    ud.Value = valueint;
                    ud.Width = 70;
                    arrcontrol.Add(ud);
                }
                else if (node.DataType == DataType.Decimal)
                {
                    decimal value = 0;
                    decimal.TryParse(node.Value, out value);
                    NumericUpDown ud = new NumericUpDown();
                    ud.Minimum = -9999999;
                    ud.Maximum = 9999999;
                    // Clamping against the control's own limits keeps the assignment from
                    // throwing; "12345678.9" would open at 9999999.
                    ud.Value = Math.Max(ud.Minimum, Math.Min(ud.Maximum, value));
                    ud.DecimalPlaces = 1;
                    // With one decimal place and a step of 0.1, the arrows move 2.3 to 2.4.
                    ud.Increment = new decimal(.1);
                    ud.Width = 70;
                    arrcontrol.Add(ud);
                }
                else if (node.DataType == DataType.Boolean)
                {
                    CheckBox tb = new CheckBox();
                    // The comparison ignores case, so "True" (what GetEditcontrolString writes
                    // back) and "true" both check the box.
                    tb.Checked = (node.Value != null && node.Value.ToLower() == "true");
                    arrcontrol.Add(tb);
                }
                else if (node.DataType == DataType.String && node.Options != null && node.Options.Count > 0)
                {
                    ComboBox cb = new ComboBox();
                    foreach (var opt in node.Options)
                    {
                        cb.Items.Add(opt.Name);
                    }
                    // DropDown style lets the user type a value not in the option list, and the
                    // current value is shown even if it matches no option.
                    cb.DropDownStyle = ComboBoxStyle.DropDown;
                    cb.Text = node.Value;
                    cb.Width = 300;
                    arrcontrol.Add(cb);
                }
                else
                {
                    SizeF size = g.MeasureString(node.Value, font);
                    size.Width += 10;
                    // Free-text values get at least 100 pixels so short or empty strings stay
                    // editable.
                    int width = (int)(size.Width > 100 ? size.Width : 100);
                    TextBox tb = new TextBox();
                    tb.Text = node.Value;
                    tb.Width = width;
                    arrcontrol.Add(tb);
                }
            }
            editConfig.EditControls = arrcontrol.ToArray();
        }
        public static void SetNodeText(TreeNode treenode, Control[] controls)
        {
            if (treenode == null || treenode.Parent == null || treenode.Parent.Tag == null || !(treenode.Parent.Tag is JsonNode))
            {
                return;
            }

            // The order of controls here must match GetControl: for an object or list, controls[0]
            // is the name box.
            JsonNode node = treenode.Tag as JsonNode;
            string treenodetext = null;
            DataType parentdatatype = (treenode.Parent.Tag as JsonNode).DataType;
            if (node != null && (node.DataType == DataType.JSONObject || node.DataType == DataType.List))
            {
                string name = GetEditcontrolString(controls[0], node.DataType);
                node.Name = name;
                treenodetext = name;
            }
            else if (node != null)
            {
                string txtName = null;
                string txtValue = null;
                // One control means the parent was a list. In that case Name is set to null below,
                // so list items lose any name they held.
                if (controls.Length == 1)
                {
                    txtValue = GetEditcontrolString(controls[0], node.DataType);
                }
                else if (controls.Length > 1)
                {
                    txtName = GetEditcontrolString(controls[0], node.DataType);
                    txtValue = GetEditcontrolString(controls[1], node.DataType);
                }
                node.Name = txtName;
                node.Value = txtValue;
                if (parentdatatype == DataType.JSONObject)
                {
                    // Object members are shown as a quoted pair; name "speed" and value "5" give
                    // "speed": "5".
                    treenodetext = string.Format("\"{0}\": \"{1}\"", node.Name, node.Value);
                }
                else
                {
                    treenodetext = node.Value;
                }
            }

            treenode.Text = treenodetext;

        }

        private static string GetEditcontrolString(Control control, DataType datatype)
        {
            string txtValue = null;
            if (control is TextBox)
            {
                txtValue = (control as TextBox).Text;
            }
            else if (control is ComboBox)
            {
                txtValue = (control as ComboBox).Text;
            }
            else if (control is CheckBox)
            {
                // bool.ToString yields "True" or "False", which GetControl reads back
                // case-insensitively.
                txtValue = (control as CheckBox).Checked.ToString();
            }
            else if (control is NumericUpDown)
            {
                decimal value = (control as NumericUpDown).Value;
                if (datatype == DataType.Decimal)
                {
                    txtValue = value.ToString();
                }
                else
                {
                    // Integer editors are read back without a fraction, so 42 becomes "42" rather
                    // than "42.0".
                    txtValue = ((int)value).ToString();
                }
            }
            return txtValue;
        }
        
    }
}
