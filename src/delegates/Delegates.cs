using System.Windows.Forms;
using BehaviorManager.model;

namespace BehaviorManager.delegates
{
    /// <summary>
    /// Looks up the definition of a JSON key, such as AddonUtils.GetBehaviorDefinition.
    /// </summary>
    public delegate JsonNode GetDefinitionNode(string key);

    /// <summary>
    /// Builds the inline editors for a tree node into the config.
    /// </summary>
    public delegate void GetTreeviewEditControl(TreeNode node, TreeViewEditConfig config);

    /// <summary>
    /// Writes the values of the inline editors back to the tree node.
    /// </summary>
    public delegate void SetTreeviewEditNode(TreeNode node, Control[] controls);
}
