/*
 * Hosts one tab per opened JSON file, each holding a tree view built from that file, and points
 * the toolbar buttons, context menu, drag and drop and filter box at the tree of the selected tab,
 * kept in _tv. OpenFile reuses the tab keyed by the file's path or builds one through NewTab and
 * AddTreeView, which also wire every tree event handler. Each tree's Tag holds its EditPage, and
 * edits set that page's IsDirty through OnDataChanged or the tree's own DataChanged event.
 * SaveFiles gathers the dirty pages, lets the user choose which to write, and SaveFile turns each
 * tree back into JSON; closing a tab with unsaved changes asks first. _tv must always be the
 * selected tab's tree, so OpenFile, AddTreeView and Tab_SelectedIndexChanged all reassign it.
 */
using BehaviorManager.delegates;
using BehaviorManager.events;
using BehaviorManager.forms;
using BehaviorManager.globals;
using BehaviorManager.helpers;
using BehaviorManager.model;
using BehaviorManager.Properties;
using BehaviorManager.utils;
using BehaviorManager.Workers;
using KRBTabControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Clipboard = System.Windows.Forms.Clipboard;
using TabControl = KRBTabControl.KRBTabControl;
using TabPage = System.Windows.Forms.TabPage;

namespace BehaviorManager.controls
{
    public partial class JSONEditor : UserControl
    {
        #region Member Variables

        private Dictionary<string, EditPage> _fileDict;

        /// <summary>
        /// Set on every mouse down to whether the press was a double click; the BeforeExpand and
        /// BeforeCollapse handlers read it to cancel the expand or collapse a double click would
        /// cause.
        /// </summary>
        private bool _isCancellingCollapse;

        /// <summary>
        /// True only while OpenFile runs, so the Before handlers cancel nothing during loading,
        /// whatever a leftover double-click flag says.
        /// </summary>
        private bool _isSelectingAndOpening;

        /// <summary>
        /// Tree of the selected tab; null when no tab is selected, which turns ToolbarAdd,
        /// ApplyFilter and OnDataChanged into no-ops. Most handlers use it rather than their
        /// sender.
        /// </summary>
        private LanvarioTreeView _tv;

        /// <summary>
        /// Raised when a file tab gets selected.
        /// </summary>
        public event EventHandler FileSelected;

        /// <summary>
        /// Raises the FileSelected event
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnFileSelected(JSONEditor sender, FileSelectedEventArgs e)
        {
            // The sender argument is not used; this control is always passed, and handlers must
            // cast the EventArgs to FileSelectedEventArgs to read the path.
            EventHandler handler = FileSelected;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// The node being dragged from
        /// </summary>
        private TreeNode _lastNodeDragOver;

        #endregion

        #region Constructor

        public JSONEditor()
        {
            InitializeComponent();
            _fileDict = new Dictionary<string, EditPage>();
            // Set after InitializeComponent so the renderer covers the toolbar items the designer
            // code already created.
            toolsMenu.Renderer = new TSSR();
        }

        #endregion

        #region GetControl and SetNode

        /// <summary>
        /// Given to each tree as its GetControl callback to build the inline editor for a node. It
        /// measures with _tv, not the node's own tree, so it relies on the edited node belonging to
        /// the selected tab. The Graphics is disposed as soon as EditControl returns, so nothing
        /// EditControl keeps may depend on it.
        /// </summary>
        private void GetControl(TreeNode node, TreeViewEditConfig treeViewEditConfig)
        {
            Graphics g = _tv.CreateGraphics();
            EditControl.GetControl(node, treeViewEditConfig, _tv.Font, g);
            g.Dispose();
        }

        /// <summary>
        /// Given to each tree as its SetNode callback; EditControl writes the values from the
        /// inline editor controls back into the node text.
        /// </summary>
        private void SetNode(TreeNode node, Control[] controls)
        {
            EditControl.SetNodeText(node, controls);
        }

        #endregion

        #region Button Clicks

        private void Boolean1_Click(object sender, EventArgs e)
        {
            // Each toolbar button passes its data type with a default name and value from the
            // resources; the object and array buttons pass an empty value because containers are
            // built without a scalar value.
            ToolbarAdd(DataType.Boolean, Resources.S47928300, Resources.SFALSE);
        }

        private void Float_Click(object sender, EventArgs e)
        {
            ToolbarAdd(DataType.Decimal, Resources.Sw47024, Resources.SFP_0);
        }

        private void Integer_Click(object sender, EventArgs e)
        {
            ToolbarAdd(DataType.Integer, Resources.S14460, Resources.S0);
        }

        private void String_Click(object sender, EventArgs e)
        {
            ToolbarAdd(DataType.String, Resources.S87944, Resources.S87950);
        }

        private void Object_Click(object sender, EventArgs e)
        {
            ToolbarAdd(DataType.JSONObject, Resources.S34744, "");
        }

        private void Array_Click(object sender, EventArgs e)
        {
            ToolbarAdd(DataType.List, Resources.S60218, "");
        }

        #endregion

        #region ToolbarAdd

        /// <summary>
        /// Adds a child under the selected node and opens it for editing at once. UpdateToolbar
        /// only enables the buttons for object and list nodes, but this method checks no more than
        /// that the selected node carries a JsonNode.
        /// </summary>
        private void ToolbarAdd(DataType dt, string name, string val)
        {
            if (_tv == null) return;

            JsonNodeTreeBuilder jsonNodeTreeBuilder = new JsonNodeTreeBuilder();

            TreeNode sn = _tv.SelectedNode;
            if (sn == null || sn.Tag == null || (!(sn.Tag is JsonNode)))
                return;
            var sjn = (sn.Tag as JsonNode);

            TreeNode tn = null;
            JsonNode jn = null;

            // Containers go through AddNodes and scalars through AddNode; both get the parent's
            // data type so the builder can shape the child for an object or a list parent.
            if (dt == DataType.List || dt == DataType.JSONObject)
            {
                jn = new JsonNode(dt, name);
                tn = jsonNodeTreeBuilder.AddNodes(jn, sjn.DataType);
            }
            else
            {
                jn = new JsonNode(dt, name, val, "");
                tn = jsonNodeTreeBuilder.AddNode(jn, sjn.DataType);
            }

            sn.Nodes.Add(tn);
            // The new node is selected before EditNode so the inline editor opens on it and the
            // toolbar follows it through AfterSelect.
            _tv.SelectedNode = tn;
            AddonUtils.SetNodeIcon(tn, jn.DataType);
            _tv.EditNode(tn);
            // Marks the selected tab's page dirty so SaveFiles and the close prompt see the
            // change.
            OnDataChanged();
        }

        #endregion

        #region SaveFiles

        /// <summary>
        /// Collects the paths of every dirty page and shows the SaveList dialog only when at least
        /// one exists; of the paths the dialog returns, only those that still have a tab get saved.
        /// </summary>
        public void SaveFiles()
        {
            List<String> filesToSave = new List<string>();
            for (int i = 0; i < tabControl1.Controls.Count; i++)
            {
                // Relies on the tree being the first control of each page, as AddTreeView adds it.
                var ctv = (tabControl1.Controls[i].Controls[0] as LanvarioTreeView);
                EditPage dest = ctv.Tag as EditPage;
                if (dest.IsDirty)
                {
                    filesToSave.Add(dest.Path);
                }
            }

            if (filesToSave.Count > 0)
            {
                SaveList df = new SaveList(filesToSave.ToArray());
                DialogResult dr = df.ShowDialog(this);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    string[] files = df.SaveFiles;
                    foreach (var file in files)
                    {
                        // Tabs are keyed by full path because NewTab sets each page's Name to the
                        // path, so a returned path finds its page directly.
                        TabPage page = tabControl1.TabPages[file];
                        if (page != null)
                        {
                            LanvarioTreeView ctv = (page.Controls[0] as LanvarioTreeView);
                            SaveFile(ctv);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes an edit still open in place, so its value reaches the tree, then writes the tree
        /// back to its file only when dirty, clears the page flag and raises the shared
        /// Working.IsDirty flag so other parts of the program see a file changed on disk.
        /// </summary>
        private void SaveFile(LanvarioTreeView ctv)
        {
            ctv.HideControl();
            EditPage ep = ctv.Tag as EditPage;
            if (ep.IsDirty)
            {
                // An empty tree gives an empty string, which is then written as an empty file.
                string json = GetJSON(ctv);
                File.WriteAllText(ep.Path, json);
                ep.IsDirty = false;
                Working.IsDirty = true;
            }
        }

        /// <summary>
        /// Only the first top-level node is turned into JSON; a tree with no nodes gives "".
        /// </summary>
        public string GetJSON(LanvarioTreeView ctv)
        {
            string json = "";
            if (ctv.Nodes.Count > 0)
            {
                JsonDocBuilder jsonDocBuilder = new JsonDocBuilder();
                json = jsonDocBuilder.BuildJSONDocument(ctv.Nodes[0]);
            }

            return json;
        }
        #endregion

        #region Context Menu

        private void UxTreeMenu_Opening(object sender, CancelEventArgs e)
        {
            // make menu only avilable when a node is right clicked on
            Point tvPt = _tv.PointToClient(Cursor.Position);
            TreeNode tn = _tv.GetNodeAt(tvPt.X, tvPt.Y);
            if (tn == null)
            {
                // Cancelling keeps the menu closed when the right click lands on empty space below
                // the nodes.
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Delete the currently selected node in the current TreeView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Nodedelete1_Click(object sender, EventArgs e)
        {
            // deletes selected node if it is not the root
            if (_tv.SelectedNode != null && _tv.SelectedNode.Parent != null)
            {
                // The edit open and close handlers are detached from the current tree during the
                // removal and attached again after it, so the tree's inline editor still disables
                // and re-enables the menu items.
                _tv.EditOpen -= TreeView_EditOpened;
                _tv.EditClose -= TreeView_EditClosed;

                // The node's own Remove takes it out wherever it sits; on Mono the tree's
                // Nodes.Remove only removes a top-level node.
                _tv.SelectedNode.Remove();
                _tv.EditOpen += TreeView_EditOpened;
                _tv.EditClose += TreeView_EditClosed;
                // Raised only when a node was actually removed; deleting the root is refused
                // above.
                OnDataChanged();
            }
        }

        /// <summary>
        /// Cut the JSON from the current node in the Treeview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Nodecut1_Click(object sender, EventArgs e)
        {
            // Like delete, cut takes no root node out
            if (_tv.SelectedNode != null && _tv.SelectedNode.Parent != null)
            {
                // copies node JSON to the the clipboard
                CopySelectedNode();
                // The copy runs first because both steps read the selected node.
                RemoveSelectedNode();
                OnDataChanged();
            }
        }

        /// <summary>
        /// Copy the JSON from the current node in the Treeview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Nodecopy1_Click(object sender, EventArgs e)
        {
            // Unlike cut and delete, copy also works on the root node.
            CopySelectedNode();
        }

        /// <summary>
        /// Paste the JSON from the clipboard in the current node in the Treeview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Nodepaste1_Click(object sender, EventArgs e)
        {
            PasteToSelectedNode();
        }

        /// <summary>
        /// Unlike the delete handler, this removal leaves the edit open and close handlers
        /// attached.
        /// </summary>
        private void RemoveSelectedNode()
        {
            _tv.SelectedNode.Remove();
        }

        private void CopySelectedNode()
        {
            // Stays empty when nothing is selected, and a blank result leaves the clipboard as it
            // was.
            string json = "";
            // gets current node JSON and saves to a string
            if (_tv.SelectedNode != null)
            {
                JsonDocBuilder jsonDocBuilder = new JsonDocBuilder();
                // BuildJSONPortion serialises the selected node together with its whole subtree.
                json = jsonDocBuilder.BuildJSONPortion(_tv.SelectedNode);
            }
            // saves the string to the clipboard
            if (!string.IsNullOrWhiteSpace(json))
            {
                Clipboard.SetText(json);
            }
        }

        private void PasteToSelectedNode()
        {
            // gets the selected TreeView and adds the JSON text to the current node
            if (_tv.SelectedNode != null && Clipboard.ContainsText(TextDataFormat.Text))
            {
                // The pasted text is loaded as children of the selected node, whatever its data
                // type, with GetBehaviorDefinition as the builder's definition lookup. The page is
                // marked dirty whenever text was on the clipboard.
                JsonDocTreeBuilder builder = new JsonDocTreeBuilder(AddonUtils.GetBehaviorDefinition);
                string text = Clipboard.GetText(TextDataFormat.Text);
                builder.LoadJsonPartial(text, _tv.SelectedNode);
                OnDataChanged();
            }
        }
        #endregion

        #region Filter
        private void txtFilter_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release, so each keystroke reapplies the filter to the selected
            // tree.
            ApplyFilter();
        }

        private void ApplyFilter()
        {
            if (_tv != null)
            {
                // Every node is first passed to AddonUtils.IsReserved; the returned array is not
                // used here.
                FindReserved(_tv.Nodes);

                // A blank filter stops after the reserved pass, so no node is coloured red.
                if (!string.IsNullOrWhiteSpace(txtFilter.Text))
                {
                    TreeNode[] found = FindFiltered(_tv.Nodes, txtFilter.Text);
                    if (found.Length > 0)
                        HighlightNodes(found);
                }
            }
        }

        private void HighlightNodes(TreeNode[] nodes)
        {
            foreach (TreeNode node in nodes)
            {
                // Only ForeColor changes; matches are not expanded, selected or scrolled into
                // view.
                node.ForeColor = Color.Red;
            }
        }

        private TreeNode[] FindReserved(TreeNodeCollection n)
        {
            List<TreeNode> ret = new List<TreeNode>();
            foreach (TreeNode node in n)
            {
                AddonUtils.IsReserved(node.Text, node);
                if (node.Nodes != null)
                {
                    ret.AddRange(FindReserved(node.Nodes));
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Case-insensitive substring match over the whole tree, depth first with each parent
        /// listed before its children; for example the filter "sp" matches both "speed" and
        /// "MaxSpeed".
        /// </summary>
        private TreeNode[] FindFiltered(TreeNodeCollection n, string filter)
        {
            List<TreeNode> ret = new List<TreeNode>();
            foreach (TreeNode node in n)
            {
                if (node.Text.ToLower().Contains(filter.ToLower()))
                {
                    ret.Add(node);
                }

                if (node.Nodes != null)
                {
                    ret.AddRange(FindFiltered(node.Nodes, filter));
                }
            }
            return ret.ToArray();
        }
        #endregion

        #region Drag N Drop
        /// <summary>
        /// Handler needed to allow drop to happen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragDrop_DragEnter(object sender, DragEventArgs e)
        {
            // allow drop if text is being dragged
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Adds the definition named by the dropped text to the target object or list node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragDrop_DragDrop(object sender, DragEventArgs e)
        {
            // Clears the hover highlight first, the same way leaving the control does.
            LanvarioTreeView_DragLeave(sender, e);
            // Check that there is a tree node present
            // and convert it to an object
            Point p = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode node = ((TreeView)sender).GetNodeAt(p);
            // Drops on empty space or on a node without a JsonNode tag add nothing.
            if (node == null || !(node.Tag is JsonNode)) return;

            DataType targetDataType = ((JsonNode)node.Tag).DataType;

            // Only object and list nodes take a dropped definition; drops on scalar nodes are
            // ignored.
            if (targetDataType == DataType.JSONObject || targetDataType == DataType.List)
            {
                if (e.Data.GetDataPresent(DataFormats.StringFormat))
                {
                    string definitionName = (string)e.Data.GetData(DataFormats.StringFormat);
                    // The dropped text is read as a definition name; an unknown name returns null
                    // and nothing is added.
                    JsonNode jn = AddonUtils.GetBehaviorDefinition(definitionName);
                    if (jn != null)
                    {
                        JsonNodeTreeBuilder builder = new JsonNodeTreeBuilder();
                        TreeNode tn = builder.AddNodes(jn, targetDataType);
                        node.Nodes.Add(tn);
                        // The target is expanded so the added subtree is visible, and the page is
                        // marked dirty.
                        node.Expand();
                        OnDataChanged();
                    }
                }
            }
        }

        private void DragDrop_DragOver(object sender, DragEventArgs e)
        {
            // Called on each drag-over event, before the hit test at the pointer.
            NativeMethods.Scroll(_tv);

            // recieves the node being dragged into node and sets it objects back color to say its a valid drop zone (that is object or list)
            Point tvPt = _tv.PointToClient(new Point(e.X, e.Y));
            TreeNode tn = _tv.GetNodeAt(tvPt.X, tvPt.Y);

            // Over empty space the old highlight is cleared and the effect keeps whatever
            // DragEnter chose.
            if (tn == null)
            {
                if (_lastNodeDragOver != null)
                {
                    _lastNodeDragOver.BackColor = Color.White;
                }

                _lastNodeDragOver = null;
                return;
            }

            // The drop effect follows the same rule as the drop itself: Copy only over object and
            // list nodes.
            DataType targetDataType = ((JsonNode)tn.Tag).DataType;
            if (targetDataType == DataType.JSONObject || targetDataType == DataType.List)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            // Whitening both neighbours clears the trail when the pointer moves one row; going
            // from row 3 to row 4 clears row 3 as row 4's PrevVisibleNode.
            if (tn.PrevVisibleNode != null)
            {
                tn.PrevVisibleNode.BackColor = Color.White;
            }
            if (tn.NextVisibleNode != null)
            {
                tn.NextVisibleNode.BackColor = Color.White;
            }

            tn.BackColor = Color.Aquamarine;
            _lastNodeDragOver = tn;
        }

        /// <summary>
        /// Restores the last highlighted node and forgets it; the drop handler calls this as well.
        /// </summary>
        private void LanvarioTreeView_DragLeave(object sender, EventArgs e)
        {
            // if the drag has left the control restore the color
            if (_lastNodeDragOver != null)
            {
                _lastNodeDragOver.BackColor = Color.White;
            }

            _lastNodeDragOver = null;
        }
        #endregion

        #region Treeview Utils
        private void LanvarioTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode sn = _tv.SelectedNode;
            // Closes any inline editor before the description and toolbar follow the new node.
            _tv.HideControl();

            if (sn != null && sn.Tag is JsonNode)
            {
                DataType dataType = (sn.Tag as JsonNode).DataType;
                // Every node tagged with a JsonNode shows its Description; only untagged nodes
                // clear the label.
                if (dataType == DataType.JSONObject || dataType == DataType.List)
                {
                    lblDescription.Text = ((JsonNode)sn.Tag).Description;
                }
                else if (sn.Tag is JsonNode)
                {
                    lblDescription.Text = ((JsonNode)sn.Tag).Description;
                }
                else
                {
                    lblDescription.Text = "";
                }
            }
            else
            {
                lblDescription.Text = "";
            }

            UpdateToolbar(sn);
        }

        /// <summary>
        /// With no selection the buttons keep their last state. Otherwise all six buttons are
        /// enabled for object or list nodes and disabled for anything else.
        /// </summary>
        private void UpdateToolbar(TreeNode sn)
        {
            if (sn == null) return;

            bool add = false;
            bool paste = false;
            bool arr = false;

            if (sn != null)
            {
                JsonNode tag = sn.Tag as JsonNode;
                if (tag != null)
                {
                    if (tag.DataType == DataType.JSONObject || tag.DataType == DataType.List)
                    {
                        paste = true;
                        arr = true;
                        add = true;
                    }
                }
            }

            arrayButton.Enabled = paste;
            objectButton.Enabled = arr;

            boolButton.Enabled = add;
            decimalButton.Enabled = add;
            integerButton.Enabled = add;
            stringButton.Enabled = add;
        }
        #endregion

        #region Datafile Opening / Saving
        public void OpenFile(string path)
        {
            // Held true for the whole call so the collapse and expand guards let everything
            // through while a tree loads and expands.
            _isSelectingAndOpening = true;
            if (path != null)
            {
                // The tab's key is the full path, so opening an already open file just selects its
                // tab.
                TabPage tp1 = tabControl1.TabPages[path];
                if (tp1 == null)
                {
                    tp1 = NewTab(path);
                }

                if (tp1 != null)
                {
                    tabControl1.SelectedTab = tp1;
                    // Set here as well as in the selection handler, because selecting the tab that
                    // is already selected raises no change.
                    _tv = tp1.Controls[0] as LanvarioTreeView;
                }
            }

            // Reapplies the current filter so the opened or reselected tree shows its matches at
            // once.
            if (!string.IsNullOrWhiteSpace(txtFilter.Text))
            {
                ApplyFilter();
            }
            _isSelectingAndOpening = false;
        }

        private TabPage NewTab(string path)
        {
            // adds the current file to the tab control
            string name = System.IO.Path.GetFileNameWithoutExtension(path);

            // The EditPage stored on the tree's Tag is what links the tree to its path and dirty
            // flag in every handler.
            EditPage dest = new EditPage(path);

            TabPageEx page = new TabPageEx();
            // Name holds the full path and is the key used by OpenFile, SaveFiles, CloseTab and
            // UpdateTab; Text holds the bare name, so "defs/mount.json" shows as "mount".
            page.Name = path;

            page.Text = name;
            // The index points into iconList, the tab control's image list.
            page.ImageIndex = AddonUtils.GetEditorIcon(path);

            LanvarioTreeView tv = AddTreeView(page, path);

            tv.Tag = dest;
            tv.EditOpen += TreeView_EditOpened;
            tv.EditClose += TreeView_EditClosed;

            // Added last: on Mono the first page added raises SelectedIndexChanged at once, and
            // its handler reads the page's tree view and EditPage.
            tabControl1.TabPages.Add(page);

            return page;
        }

        /// <summary>
        /// Turns the JSON file into a treeview
        /// </summary>
        /// <param name="tabPage"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private LanvarioTreeView AddTreeView(TabPage tabPage, string path)
        {
            // turns the current file into a treeview in the tab
            LanvarioTreeView tv = new LanvarioTreeView();
            // The tree calls back into this control to build its inline editor and to write the
            // edited values back.
            tv.GetControl = GetControl;
            tv.SetNode = SetNode;
            tabPage.Controls.Add(tv);
            tv.Dock = DockStyle.Fill;
            // _tv points at the new tree before loading, so handlers raised while it is built act
            // on it.
            _tv = tv;

            tv.DragEnter += DragDrop_DragEnter;
            tv.DragDrop += DragDrop_DragDrop;
            tv.DragOver += DragDrop_DragOver;
            tv.DragLeave += LanvarioTreeView_DragLeave;
            tv.AfterSelect += LanvarioTreeView_AfterSelect;
            tv.BeforeCollapse += Tv_BeforeCollapse;
            tv.BeforeExpand += Tv_BeforeExpand;
            tv.MouseDown += TreeView_MouseDown;
            tv.AfterCollapse += Tv_AfterCollapse;
            tv.AfterExpand += Tv_AfterExpand;
            tv.Leave += LanvarioTreeView1_Leave;
            tv.KeyDown += TreeView_KeyDown;
            tv.BorderStyle = BorderStyle.None;
            tv.AllowDrop = true;
            // The tree's own change event marks its page dirty.
            tv.DataChanged += DataChanged;
            // Node icons come from imageList1, while iconList is used for the tab icons.
            tv.ImageList = imageList1;
            tv.ContextMenuStrip = uxTreeMenu;

            JsonDocTreeBuilder builder = new JsonDocTreeBuilder(AddonUtils.GetBehaviorDefinition);
            // Fills the tree from the file, resolving named definitions through
            // GetBehaviorDefinition.
            builder.Json2Tree(path, tv);

            if (tv.Nodes.Count > 0)
            {
                // The root is renamed to the file name, then selecting it raises AfterSelect,
                // which fills the description and sets the toolbar before the whole tree expands.
                tv.Nodes[0].Text = System.IO.Path.GetFileNameWithoutExtension(path);
                tv.SelectedNode = tv.Nodes[0];
                tv.Nodes[0].ExpandAll();
            }
            return tv;
        }

        private void DataChanged(object sender, EventArgs e)
        {
            // Uses the sender, not _tv, so the tree that changed marks its own page even when it
            // is not the selected one.
            LanvarioTreeView tv = sender as LanvarioTreeView;
            if (tv != null)
            {
                EditPage ep = tv.Tag as EditPage;
                if (ep != null)
                {
                    ep.IsDirty = true;
                }
            }
        }

        private void Tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage tp = tabControl1.SelectedTab;
            if (tp != null)
            {
                // Keeps _tv on the newly selected tab's tree before the filter runs and the path
                // is published.
                _tv = tp.Controls[0] as LanvarioTreeView;
                ApplyFilter();
                var ep = _tv.Tag as EditPage;

                //file has been selected, so raise the file selected event
                OnFileSelected(this, new FileSelectedEventArgs(ep.Path));
            }
            else
            {
                lblDescription.Text = "";
                // With no tab left, _tv becomes null.
                _tv = null;
            }
        }

        /// <summary>
        /// Marks the selected tab's page dirty; callers run it after changing _tv's tree.
        /// </summary>
        private void OnDataChanged()
        {
            if (_tv != null)
            {
                var ep = (_tv.Tag as EditPage);
                ep.IsDirty = true;
            }
        }

        /// <summary>
        /// Wired in the designer to the tab control's TabPageClosing event. It checks the page of
        /// _tv, the selected tab's tree, and not one taken from the event args. Only Yes saves, and
        /// since e.Cancel is never set the tab closes whichever answer is given.
        /// </summary>
        private void tabControl1_SelectedIndexChanging(object sender, KRBTabControl.KRBTabControl.SelectedIndexChangingEventArgs e)
        {
            if (_tv != null)
            {
                // gets current tree view to check if is opened
                EditPage ep = _tv.Tag as EditPage;
                if (ep.IsDirty)
                {
                    string fileName = Path.GetFileName(ep.Path);
                    DialogResult dr = System.Windows.Forms.MessageBox.Show(this,
                        "The file '" + fileName + "' has unsaved changes.\r\n\r\nDo you want to save it now?",
                        "File Changes Not Saved", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        SaveFile(_tv);
                    }
                }
            }
        }

        /// <summary>
        /// Closes the tab of the given file
        /// </summary>
        /// <param name="origFile"></param>
        internal void CloseTab(string origFile)
        {
            // Looked up by full path; a path with no open tab is ignored.
            TabPage tab = tabControl1.TabPages[origFile];
            if (tab != null)
            {
                tabControl1.TabPages.Remove(tab);
            }
        }

        /// <summary>
        /// Points the tab of a file to its new path and name
        /// </summary>
        /// <param name="origFile"></param>
        /// <param name="newFile"></param>
        internal void UpdateTab(string origFile, string newFile)
        {
            TabPage tab = tabControl1.TabPages[origFile];
            if (tab != null)
            {
                // The key, the caption and the EditPage path all change, so later lookups, saves
                // and FileSelected events use the new path.
                string name = Path.GetFileNameWithoutExtension(newFile);
                tab.Name = newFile;
                tab.Text = name;
                ((tab.Controls[0] as LanvarioTreeView).Tag as EditPage).Path = newFile;
            }
        }

        #endregion

        #region Events handling

        /// <summary>
        /// While these menu items are disabled their Ctrl+X, Ctrl+C, Ctrl+V and Delete shortcuts do
        /// not act on tree nodes, so those keys reach the open editor.
        /// </summary>
        private void TreeView_EditOpened(object sender, EventArgs e)
        {
            copy1.Enabled = false;
            cut1.Enabled = false;
            delete1.Enabled = false;
            paste1.Enabled = false;
        }

        /// <summary>
        /// Once the editor closes, the four node commands and their shortcuts work again.
        /// </summary>
        private void TreeView_EditClosed(object sender, EventArgs e)
        {
            copy1.Enabled = true;
            cut1.Enabled = true;
            delete1.Enabled = true;
            paste1.Enabled = true;
        }

        private void LanvarioTreeView1_Leave(object sender, EventArgs e)
        {
            // Losing focus closes the selected tree's inline editor.
            _tv.HideControl();
        }

        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // A single click gives Clicks of 1 and clears the flag; the second press of a double
            // click gives 2 and sets it, so the toggle the double click would cause is cancelled.
            _isCancellingCollapse = (e.Clicks > 1);
        }

        private void Tv_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (_isSelectingAndOpening) return;
            // Only collapses reported as TreeViewAction.Collapse are cancelled; other actions pass
            // through.
            if (_isCancellingCollapse && e.Action == TreeViewAction.Collapse)
            {
                e.Cancel = true;
            }
        }

        private void Tv_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (_isSelectingAndOpening) return;
            // Same rule for expanding: only TreeViewAction.Expand is cancelled after a double
            // click.
            if (_isCancellingCollapse && e.Action == TreeViewAction.Expand)
            {
                e.Cancel = true;
            }
        }

        private void Tv_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Expanding moves the rows below the node, so any open inline editor is closed.
            _tv.HideControl();
        }

        private void Tv_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Collapsing moves rows the same way, so the editor is closed here too.
            _tv.HideControl();
        }

        private void TreeView_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion
    }
}
