/*
 * Declares two enums: the ways JSON can be viewed and the kinds of addon.
 */
namespace BehaviorManager.globals {
    public enum JSONViewType {
        Treeview,
        VSCode
    }

    public enum AddonType {
        BEHAVIOR_ADDON,
        RESOURCE_ADDON
    }
}
