using BehaviorManager.globals;

namespace BehaviorManager.forms
{
    /// <summary>
    /// The behaviour twin of AddResourceItem: copies the ticked behaviour assets into the pack.
    /// </summary>
    public class AddBehaviorItem : AddResourceItem
    {
        public AddBehaviorItem(string bpPath) : base(bpPath, AddonType.BEHAVIOR_ADDON)
        {
            Text = "Add Behavior Item";
        }
    }
}
