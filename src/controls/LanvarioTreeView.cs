/*
 * A TreeView that edits a node in place using controls supplied by the caller. A double-click
 * calls EditNode, which asks the GetControl delegate to fill a config with controls and an x
 * offset. EditNode then lays the controls out side by side on the node's row and hooks their
 * change events so that edits raise DataChanged. Scrolling, the mouse wheel, clicking a different
 * node, some window messages or starting another edit all call HideControl. HideControl unhooks
 * the handlers, passes the controls back through SetNode with the edited node, removes them and
 * raises EditClose.
 */
using System;
using System.Windows.Forms;
using BehaviorManager.delegates;
using BehaviorManager.helpers;
using System.Collections.Generic;
using BehaviorManager.model;

namespace BehaviorManager.controls
{
    public class LanvarioTreeView : TreeView
    {
        public event EventHandler DataChanged;
        public event EventHandler EditOpen;
        public event EventHandler EditClose;
        public GetTreeviewEditControl GetControl { get; set; }
        public SetTreeviewEditNode SetNode { get; set; }

        /// <summary>
        /// The node whose edit controls are open, set by EditNode and reset to null by HideControl.
        /// </summary>
        private TreeNode nodeEdit;
        private System.ComponentModel.IContainer components;

        public LanvarioTreeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overrides the WndProc method to handle the WM_VSCROLL and WM_SIZE messages
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // Closes the edit after the base handling, because the controls were placed at the
            // node's bounds when opened and would no longer line up with it.
            if (m.Msg == NativeMethods.WM_VSCROLL || m.Msg == 5)
            {
                HideControl();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // Clicking the node already being edited keeps its controls open, while clicking any
            // other node closes the current edit first.
            if (nodeEdit != e.Node)
            {
                HideControl();
            }
            SelectedNode = e.Node;
            base.OnNodeMouseClick(e);
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            EditNode(e.Node);
            base.OnNodeMouseDoubleClick(e);
        }

        public void EditNode(TreeNode node)
        {
            // Closes any open edit, so its controls reach SetNode before nodeEdit is replaced.
            HideControl();
            if (GetControl != null)
            {
                TreeViewEditConfig config = new TreeViewEditConfig();
                nodeEdit = node;
                // The offset starts at the node's left edge, and GetControl may change it before
                // the controls are laid out from it.
                config.Offset = nodeEdit.Bounds.X;
                GetControl(node, config);
                if (config.EditControls != null)
                {
                    int offset = config.Offset;
                    foreach (Control control in config.EditControls)
                    {
                        if (control is TextBox)
                        {
                            (control as TextBox).KeyUp += TextBox_KeyUp;
                        }
                        else if (control is CheckBox)
                        {
                            (control as CheckBox).CheckedChanged += Node_ControlChanged;
                        }
                        else if (control is ComboBox)
                        {
                            (control as ComboBox).TextChanged += Node_ControlChanged;
                        }
                        else if (control is NumericUpDown)
                        {
                            (control as NumericUpDown).ValueChanged += Node_ControlChanged;
                        }

                        // Each shown control starts where the previous one ended. For example,
                        // with node X 40 and widths 100 and 60, the controls sit at x 40 and 140,
                        // two pixels above the node's top.
                        if (config.ShowEdit && control != null)
                        {
                            Controls.Add(control);
                            control.SetBounds(offset, nodeEdit.Bounds.Y - 2, control.Width, control.Height);
                            offset += control.Width;
                            if (control is ComboBox)
                            {
                                var combo = control as ComboBox;
                                combo.DroppedDown = true;
                            }
                            control.Show();
                            control.Focus();
                            // Blanks the node's text so it does not show beside the controls.
                            // Nothing here restores it, so SetNode receives the node with empty
                            // text.
                            node.Text = "";
                            // Raised inside the loop, so EditOpen fires once for each control
                            // shown, not once per edit.
                            OnEditOpen();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resizes the text box to its text, measured width plus 10 with a minimum of 50, so a text
        /// 73.4 wide gives 83. When it is the first of exactly two controls, the second is moved to
        /// start 2 pixels after it.
        /// </summary>
        private void TextBox_KeyUp(object sender, EventArgs e)
        {
            TextBox textbox = sender as TextBox;
            System.Drawing.Graphics g = CreateGraphics();
            System.Drawing.SizeF size = g.MeasureString(textbox.Text, Font);
            g.Dispose();
            size.Width += 10;
            if (size.Width < 50)
                size.Width = 50;
            textbox.Width = (int)size.Width;
            if (Controls.Count == 2 && textbox == Controls[0])
            {
                Controls[1].Left = (textbox.Left + textbox.Width) + 2;
            }
            textbox.ScrollToCaret();
            OnDataChanged(new System.EventArgs());
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            HideControl();
            base.OnMouseWheel(e);
        }

        public void HideControl()
        {
            // The controls are copied to a list before Controls.Clear, so SetNode still gets them.
            List<Control> control = new List<Control>();
            // With no controls open, neither SetNode nor EditClose is called.
            if (this.Controls.Count > 0)
            {
                foreach (Control item in this.Controls)
                {
                    control.Add(item);
                    item.Hide();
                    if (item is TextBox)
                    {
                        (item as TextBox).KeyUp -= TextBox_KeyUp;
                    }
                    else if (item is CheckBox)
                    {
                        (item as CheckBox).CheckedChanged -= Node_ControlChanged;
                    }
                    else if (item is ComboBox)
                    {
                        (item as ComboBox).TextChanged -= Node_ControlChanged;
                    }
                    else if (item is NumericUpDown)
                    {
                        (item as NumericUpDown).ValueChanged -= Node_ControlChanged;
                    }
                }
                if (SetNode != null)
                {
                    SetNode(nodeEdit, control.ToArray());
                }
                // Clear only removes the controls from this tree, so the instances handed to
                // SetNode remain usable.
                Controls.Clear();
                nodeEdit = null;

                OnEditClose();
            }
        }

        /// <summary>
        /// Any change in a check box, combo box or numeric control is reported as a DataChanged
        /// event.
        /// </summary>
        private void Node_ControlChanged(object sender, EventArgs e)
        {
            OnDataChanged(new System.EventArgs());
        }

        protected virtual void OnDataChanged(System.EventArgs args)
        {
            DataChanged?.Invoke(this, args);
        }

        protected virtual void OnEditOpen()
        {
            // EditOpen and EditClose are raised with null event arguments.
            EditOpen?.Invoke(this, null);
        }

        protected virtual void OnEditClose()
        {
            EditClose?.Invoke(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
