/*
 * Builds WinForms tree nodes from JsonNode definitions, filling them with default values. AddNode
 * and AddNodesInternal recurse through a definition's children. Each tree node's Tag is the
 * JsonNode itself, not a copy, and AddNode writes into it.
 */
namespace BehaviorManager.Workers
{
    using BehaviorManager.model;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BehaviorManager.utils;

    /// <summary>
    /// Class JsonNode Tree Builder
    /// </summary>
    public class JsonNodeTreeBuilder
    {
        /// <summary>
        /// Add the nodes.
        /// </summary>
        /// <param name="jsonNode">The json node.</param>
        /// <param name="parentDatatype">The parent datatype.</param>
        /// <returns>A jsonnode.</returns>
        public TreeNode AddNodes(JsonNode jsonNode, DataType parentDatatype)
        {
            TreeNode treeNode = new TreeNode();

            // Only a child of an object shows its name; this top node's Value and type are not
            // changed here.
            if (parentDatatype == DataType.JSONObject)
            {
                treeNode.Text = jsonNode.Name;
            }

            treeNode.Tag = jsonNode;
            this.AddNodesInternal(treeNode, jsonNode.Nodes, jsonNode.DataType);
            treeNode.ExpandAll();
            return treeNode;
        }

        /// <summary>
        /// Add the nodes.
        /// </summary>
        /// <param name="rootNode">The root node.</param>
        /// <param name="nodes">The nodes.</param>
        /// <param name="parentDatatype">The parent datatype.</param>
        private void AddNodesInternal(TreeNode rootNode, List<JsonNode> nodes, DataType parentDatatype)
        {
            if (nodes == null)
            {
                return;
            }

            foreach (JsonNode jsonNode in nodes)
            {
                // Each child is built with the container's type as its parent type, which decides
                // whether it shows its name.
                TreeNode treeNode = this.AddNode(jsonNode, parentDatatype);
                rootNode.Nodes.Add(treeNode);
            }
        }
        
        /// <summary>
        /// 把jsonnode转换为treenode.
        /// </summary>
        /// <param name="bp">Bp.</param>
        /// <param name="parentDatatype">The parent datatype.</param>
        /// <returns>A TreeNode.</returns>
        public TreeNode AddNode(JsonNode bp, DataType parentDatatype)
        {
            // 加到treeview里
            TreeNode treeNode = new TreeNode();
            // The passed node becomes the tag itself and is changed: its Value becomes its
            // DefaultValue, and a Range or Vector type becomes List further down.
            treeNode.Tag = bp;
            bp.Value = bp.DefaultValue;

            if (bp.DataType == DataType.List || bp.DataType == DataType.JSONObject)
            {
                if (parentDatatype == DataType.JSONObject)
                {
                    treeNode.Text = bp.Name;
                }

                if (bp.Nodes != null && bp.Nodes.Count > 0)
                {
                    this.AddNodesInternal(treeNode, bp.Nodes, bp.DataType);
                }
                else
                {
                    // An empty object or list gets one placeholder child with empty text, type
                    // String and Value "0".
                    this.AddValueTypeNode(treeNode, 1, null, DataType.String, string.Empty);
                }
            }
            else if (bp.DataType == DataType.Range || bp.DataType == DataType.Vector)
            {
                if (parentDatatype == DataType.JSONObject)
                {
                    treeNode.Text = bp.Name;
                }
                string[] dd = null;
                if (!string.IsNullOrWhiteSpace(bp.DefaultValue))
                {
                    // Brackets become spaces and commas split the parts: "[1, 2]" gives " 1" and "
                    // 2", with the spaces kept.
                    dd = bp.DefaultValue.Replace('[', ' ').Replace(']', ' ').Split(',');
                }

                // A Range always gets two Decimal children and a Vector three, whatever the
                // default holds; missing parts stay "0" with empty text, and extra parts are
                // dropped.
                if (bp.DataType == DataType.Range)
                {
                    this.AddValueTypeNode(treeNode, 2, dd, DataType.Decimal, bp.Description);
                }
                else
                {
                    this.AddValueTypeNode(treeNode, 3, dd, DataType.Decimal, bp.Description);
                }
                // From here on the node counts as a List, which also decides its icon.
                bp.DataType = DataType.List;

            }
            else
            {
                string text;
                // Under an object a leaf shows "name: default"; elsewhere it shows only its value,
                // which is the default just copied in.
                if (parentDatatype == DataType.JSONObject)
                {
                    text = string.Format("{0}: {1}", bp.Name, bp.DefaultValue);
                }
                else
                {
                    text = bp.Value;
                }
                treeNode.Text = text;
            }

            //设置节点图标
            AddonUtils.SetNodeIcon(treeNode, bp.DataType);

            return treeNode;
        }

        /// <summary>
        /// Adds the value type node.
        /// </summary>
        /// <param name="treeNode">The tree node.</param>
        /// <param name="count">The count.</param>
        /// <param name="dd">The dd.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="description">The description.</param>
        private void AddValueTypeNode(TreeNode treeNode, int count, string[] dd, DataType dataType, string description)
        {
            for (int i = 0; i < count; i++)
            {
                TreeNode node = new TreeNode();
                JsonNode child = new JsonNode();
                child.DataType = dataType;
                // "0" is the value left when no part is given for this index.
                child.Value = "0";
                child.Description = description;
                node.Tag = child;

                if (dd != null && dd.Length > i)
                {
                    child.Value = dd[i];
                    node.Text = dd[i];
                }

                AddonUtils.SetNodeIcon(node, child.DataType);
                treeNode.Nodes.Add(node);
            }
        }
    }
}
