/*
 * Helpers for the pack editor tree and pack folders. They build the behavior and resource pack
 * paths under the games folder beside roaming AppData. They color and tag tree nodes whose names
 * match a known definition, and pick image-list indexes for data types and for file paths.
 * IsReserved and GetBehaviorDefinition search the same six definition tables in the same order. A
 * name found in more than one table gets the color and the definition from the first.
 */
using BehaviorManager.globals;
using BehaviorManager.model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BehaviorManager.utils
{
    public  class AddonUtils
    {      

        /**
         * Return Addon Export Path In Pocket Edition Games Folder
         **/
        public static String AddonPath(AddonType addonType)
        {
            string addon = string.Empty;

            // Any type other than BEHAVIOR_ADDON gets the resource pack path.
            if (addonType == AddonType.BEHAVIOR_ADDON)
            {
                addon = "Games/com.mojang/development_behavior_packs/BM_AddOn_BP_1";
            }
            else
            {
                addon = "Games/com.mojang/development_resource_packs/BM_AddOn_RP_1";
            }           

            // The same games folder as GetMCPESaveFolder: the parent of the roaming AppData
            // folder, so the packs live under AppData\Games\com.mojang\.
            addon = Path.Combine(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)), addon);
            // CreateDirectory does nothing if the folder exists, so every caller gets a folder
            // that is there. Because of this, the folder check in AssetsMissing passes for these
            // paths and only the marker zip decides.
            Directory.CreateDirectory(addon);

            return addon;
        }
             
        /// <summary>
        /// Based on the Node's text it determins wether this property name 
        /// is used by native Minecraft files on load.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static Boolean IsReserved(String name, TreeNode node)
        {
            // A blank name or a null node returns false without touching the node.
            if (String.IsNullOrWhiteSpace(name) || node == null)
            {
                return false;
            }

            // Trimming lets a name with surrounding spaces match its table key.
            name = name.Trim();
          
            // Black stands for no match: the return value and the font and Tag updates all test
            // against it.
            Color color = Color.Black;

            if (BehaviorDefinitions.behaviorAttributes.ContainsKey(name))
            {
                color = Color.DarkCyan;
            }
            else if (BehaviorDefinitions.behaviorProperties.ContainsKey(name))
            {
                color = Color.DarkMagenta;
            }
            else if (BehaviorDefinitions.behaviorComponents.ContainsKey(name))
            {
                color = Color.Blue;
            }
            else if (BehaviorDefinitions.behaviorAIGoals.ContainsKey(name))
            {
                color = Color.DarkGreen;
            }
            else if (BehaviorDefinitions.behaviorFilters.ContainsKey(name))
            {
                color = Color.DarkOrange;
            }
            else if (BehaviorDefinitions.behaviorTriggers.ContainsKey(name))
            {
                color = Color.DarkRed;
            }

            // The color is set even when nothing matches, so a renamed node that no longer matches
            // turns black.
            node.ForeColor = color;
            if (color != Color.Black)
            {
                node.NodeFont = new Font("Arial", 9, FontStyle.Bold);

                // The Tag holds the result of GetBehaviorDefinition, which is already passed
                // through Clone.
                node.Tag = GetBehaviorDefinition(name);
            }

            return color != Color.Black;
        }

        /// <summary>
        /// Returns the JsonNode as defined by JsonDefinitions.
        /// Please call Clone() if you want to get a new Object
        /// else like comments will duplicated because it uses C# 
        /// reference
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static JsonNode GetBehaviorDefinition(String name)
        {
            // Only null is rejected here. A whitespace name trims to empty, matches no table and
            // also returns null.
            if(name == null)
            {
                return null;
            }

            name = name.Trim();

            JsonNode behaviorNode = null;

            if (BehaviorDefinitions.behaviorAttributes.ContainsKey(name))
            {
                behaviorNode = BehaviorDefinitions.behaviorAttributes[name];
            }
            else if (BehaviorDefinitions.behaviorProperties.ContainsKey(name))
            {
                behaviorNode = BehaviorDefinitions.behaviorProperties[name];
            }
            else if (BehaviorDefinitions.behaviorComponents.ContainsKey(name))
            {
                behaviorNode = BehaviorDefinitions.behaviorComponents[name];
            }
            else if (BehaviorDefinitions.behaviorAIGoals.ContainsKey(name))
            {
                behaviorNode = BehaviorDefinitions.behaviorAIGoals[name];
            }
            else if (BehaviorDefinitions.behaviorFilters.ContainsKey(name))
            {
                behaviorNode = BehaviorDefinitions.behaviorFilters[name];
            }
            else if (BehaviorDefinitions.behaviorTriggers.ContainsKey(name))
            {
                behaviorNode = BehaviorDefinitions.behaviorTriggers[name];
            }

            if(behaviorNode != null)
            {
                // Callers get the result of Clone rather than the table entry itself.
                behaviorNode = behaviorNode.Clone();
            }

            return behaviorNode;
        }
              
        public static void SetNodeIcon(TreeNode node, DataType dataType)
        {
            // Index 0 is the fallback for any data type not listed. Integer and PositiveInteger
            // share index 2. The indexes refer to the image list of the node's tree view.
            int iconIndex = 0;

            if (dataType == DataType.List)
            {
                iconIndex = 1;
            }
            else if (dataType == DataType.Boolean)
            {
                iconIndex = 4;
            }
            else if (dataType == DataType.JSONObject)
            {
                iconIndex = 3;
            }
            else if (dataType == DataType.Integer || dataType == DataType.PositiveInteger)
            {
                iconIndex = 2;
            }
            else if (dataType == DataType.String)
            {
                iconIndex = 5;
            }

            node.ImageIndex = iconIndex;
            node.SelectedImageIndex = iconIndex;
        }

        public static string GetMCPESaveFolder()
        {
            String getMCPE = "Games/com.mojang";

            String appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Taking the parent of the roaming AppData folder gives the AppData folder itself, so
            // the result is AppData\Games/com.mojang, the same base AddonPath uses.
            appData = System.IO.Path.GetDirectoryName(appData);

            appData = System.IO.Path.Combine(appData,  getMCPE);            

            return appData;
        }

        /// <summary>
        /// Returns the index of the editor icon for the path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int GetEditorIcon(string path)
        {
            // The checks run in order and the first match wins, so a path holding both "blocks"
            // and "entity" gets 5. No match returns 0. The tests are case-sensitive and need an
            // index above 0, so a path that starts with the folder name, such as "entity\x.json",
            // returns 0 while "C:\pack\entity\x.json" returns 6.
            int editorIcon = 0;
            // "animation_controllers" does not contain "animations". The second test sends a path
            // that holds both, such as ...\animations\animation_controllers.json, to icon 2
            // instead.
            if(path.IndexOf("animation_controllers") > 0 && path.IndexOf("animations") < 0)
            {
                editorIcon = 1;
            }
            else if(path.IndexOf("animations") > 0)
            {
                editorIcon = 2;
            }
            else if(path.IndexOf("area_of_effect_clouds") > 0)
            {
                editorIcon = 3;
            }
            else if(path.IndexOf("biomes") > 0)
            {
                editorIcon = 4;
            }
            else if(path.IndexOf("blocks") > 0)
            {
                editorIcon = 5;
            }
            else if (path.IndexOf("entity") > 0)
            {
                editorIcon = 6;
            }
            else if (path.IndexOf("features") > 0)
            {
                editorIcon = 7;
            }
            else if (path.IndexOf("functions") > 0)
            {
                editorIcon = 8;
            }
            else if (path.IndexOf("loot_tables") > 0)
            {
                editorIcon = 9;
            }
            else if (path.IndexOf("particles") > 0)
            {
                editorIcon = 10;
            }
            else if (path.IndexOf("recipes") > 0)
            {
                editorIcon = 11;
            }
            else if (path.IndexOf("render_controllers") > 0)
            {
                editorIcon = 12;
            }
            else if (path.IndexOf("spawn_rules") > 0)
            {
                editorIcon = 13;
            }
            else if (path.IndexOf("trading") > 0)
            {
                editorIcon = 14;
            }

            return editorIcon;
        }
    }
}
