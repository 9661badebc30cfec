/*
 * Builds a WinForms tree from JSON text, tagging each node with a JsonNode that carries its name,
 * value text and type. Loading parses the text into a JObject and walks it recursively, with
 * AddJsonObject, AddJsonArray and LoadJsonProperty calling each other token by token. Types and
 * descriptions come from definitions: the optional delegate looks up an object's key, and a hit
 * becomes cachedDefinition, which is searched for the keys nested in that object until the object
 * is done. Each definition found there is cloned before use.
 */
namespace BehaviorManager.Workers
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using BehaviorManager.delegates;
    using BehaviorManager.globals;
    using BehaviorManager.model;
    using System.IO;
    using BehaviorManager.utils;
    using System.Collections.Generic;

    /// <summary>
    /// 行为json树生成类
    /// </summary>
    public class JsonDocTreeBuilder
    {
        /// <summary>
        /// 取得配置节点
        /// </summary>
        private GetDefinitionNode getDefinitionNode;

        /// <summary>
        /// Set by a definition lookup of an object key and used to resolve the keys of that
        /// object's subtree; the previous one is put back once the object's children are loaded.
        /// </summary>
        private JsonNode cachedDefinition;

        /// <summary>
        /// 初始化一个<see cref="JsonDocTreeBuilder"/> class类.
        /// </summary>
        public JsonDocTreeBuilder()
        {
        }

        /// <summary>
        /// 初始化一个<see cref="JsonDocTreeBuilder"/> class类.
        /// </summary>
        /// <param name="getDefNode">The get def node.</param>
        public JsonDocTreeBuilder(GetDefinitionNode getDefNode)
        {
            // Without this delegate no object key is ever looked up, so types come only from the
            // JSON tokens.
            this.getDefinitionNode = getDefNode;
        }

        #region 加载行为树json到treeview

        /// <summary>
        /// 加载json到树
        /// </summary>
        /// <param name="path">Path</param>
        /// <param name="tv">Tv</param>
        public void Json2Tree(string path, TreeView tv)
        {
            // The file is read before the view is cleared, so a file that cannot be read leaves
            // the old tree in place.
            string json = File.ReadAllText(path);
            tv.Nodes.Clear();
            this.Json2TreeInternal(tv, json);
            tv.ExpandAll();
        }

        public void AddNewBehaviorFile(TreeView tv)
        {
            tv.Nodes.Clear();
            // A new document is the fixed Constants.newBehavior text, loaded the same way as a
            // file.
            this.Json2TreeInternal(tv, Constants.newBehavior);
            tv.ExpandAll();
        }        
        #region private methods

        /// <summary>
        /// 加载json到树
        /// </summary>
        /// <param name="tv">Tv</param>
        /// <param name="sjson">The sjson</param>
        private void Json2TreeInternal(TreeView tv, string sjson)
        {
            // Blank text adds nothing, so the view stays empty after the caller has cleared it.
            if (string.IsNullOrWhiteSpace(sjson))
            {
                return;
            }

            // Throws on malformed JSON after the view has already been cleared. Date-like strings
            // stay strings, so they are saved as they were read.
            JObject jObject = JsonConvert.DeserializeObject<JObject>(sjson, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            // The top object gets the root name as its key; since it goes straight into the view,
            // it has no parent and keeps empty text.
            AddJsonObject(jObject, Constants.RootNodeName, tv.Nodes);
            tv.ExpandAll();
        }

        /// <summary>
        /// Pastes JSON text under an existing node; every failure, including null text or invalid
        /// JSON, ends in the same message box.
        /// </summary>
        public void LoadJsonPartial(string json, TreeNode treenode)
        {
            try
            {
                bool isArrayNode = false;
                // Text not starting with a brace is read as a list of properties: "a": 1, "b": [2]
                // becomes {"a": 1, "b": [2]}. A bare value such as 5 becomes {5}, which fails to
                // parse.
                if (!json.TrimStart().StartsWith("{"))
                {
                    json = "{" + json + "}";
                    isArrayNode = true;
                }

                JObject jObject = JsonConvert.DeserializeObject<JObject>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
                if (isArrayNode)
                {
                    // Wrapped properties are added straight under the target node, with no object
                    // node of their own.
                    LoadJsonObject(jObject, Constants.RootNodeName, treenode.Nodes);
                }
                else
                {
                    // A whole object is added as one new object node under the target, keyed by
                    // the root name.
                    AddJsonObject(jObject, Constants.RootNodeName, treenode.Nodes);
                }

                treenode.ExpandAll();
            }
            catch (Exception)
            {
                MessageBox.Show("The clipboard holds no JSON that can be pasted here.", "Paste");
            }
        }

        /// <summary>
        /// 添加json对象
        /// </summary>
        /// <param name="jObject">The obj.</param>
        /// <param name="key">The key.</param>
        /// <param name="tnc">The TreeNodeCollection.</param>
        private void AddJsonObject(JObject jObject, string key, TreeNodeCollection tnc)
        {
            #region

            // The node is added before its text is set so that Parent is known; only children of
            // an object node show their key, while array items and the top node stay blank.
            TreeNode treeNode = new TreeNode();
            tnc.Add(treeNode);

            if (treeNode.Parent != null && treeNode.Parent.Tag is JsonNode
                    && (treeNode.Parent.Tag as JsonNode).DataType == DataType.JSONObject)
            {
                treeNode.Text = key;
            }

            AddonUtils.IsReserved(key, treeNode);
            // The cached definition is saved here and put back after the children are loaded,
            // because CreateJsonNodeDefinition may replace it; later siblings then resolve against
            // the enclosing object's definition again.
            JsonNode previousDefinition = cachedDefinition;
            treeNode.Tag = CreateJsonNodeDefinition(treeNode, key);

            //循环生成子树节点
            Action<string, JToken> action = (key1, obj) =>
            {
                //递归调用，把每个节点都增加到树中
                LoadJsonProperty(obj, key1, treeNode.Nodes);
            };
            // Properties are loaded in document order, each through LoadJsonProperty, which
            // recurses into nested objects and arrays.
            jObject.Properties().ToList().ForEach(p => action(p.Name, p.Value));
            cachedDefinition = previousDefinition;

            #endregion
        }

        /// <summary>
        /// 添加json对象
        /// </summary>
        /// <param name="jObject">The obj.</param>
        /// <param name="key">The key.</param>
        /// <param name="tnc">The TreeNodeCollection.</param>
        private void LoadJsonObject(JObject jObject, string key, TreeNodeCollection tnc)
        {
            //循环生成子树节点
            Action<string, JToken> action = (key1, obj) =>
            {
                //递归调用，把每个节点都增加到树中
                LoadJsonProperty(obj, key1, tnc);
            };
            // Unlike AddJsonObject, no node is made for the object itself and the cached
            // definition is left unchanged.
            jObject.Properties().ToList().ForEach(p => action(p.Name, p.Value));
        }

        /// <summary>
        /// 添加json数组
        /// </summary>
        /// <param name="arr">The arr.</param>
        /// <param name="key">The key.</param>
        /// <param name="tnc">The TreeNodeCollection.</param>
        private void AddJsonArray(JArray arr, string key, TreeNodeCollection tnc)
        {
            #region

            TreeNode treeNode = new TreeNode(key);
            tnc.Add(treeNode);
            AddonUtils.IsReserved(key, treeNode);
            // Image index 1 marks a list; LoadJsonProperty uses 2 to 5 for the value kinds.
            treeNode.ImageIndex = 1;
            treeNode.SelectedImageIndex = 1;
            JsonNode jn = GetJsonNode(key);
            if (jn == null)
            {
                jn = new JsonNode();
                jn.Name = key;
            }
            // Whatever type the definition names, an array is always tagged as a List.
            jn.DataType = DataType.List;

            treeNode.Tag = jn;
            for (int i = 0; i < arr.Count; i++)
            {
                // Items get a null key, so their definition lookup matches only definition entries
                // whose Name is null.
                LoadJsonProperty(arr[i], null, treeNode.Nodes);
            }

            #endregion
        }

        /// <summary>
        /// 添加json属性
        /// </summary>
        /// <param name="token">Token</param>
        /// <param name="key">Key</param>
        /// <param name="tnc">The TNC</param>
        private void LoadJsonProperty(JToken token, string key, TreeNodeCollection tnc)
        {
            // A value with no parent is ignored; the parent is an array for items and a property
            // otherwise.
            if (token is JValue && token.Parent != null)
            {
                //加到treeview里
                TreeNode treeNode = new TreeNode();

                // A JSON null gives empty text; other values use ToString, so true becomes "True".
                string val = ((JValue)token).Value != null ? ((JValue)token).Value.ToString() : string.Empty;
                if (token.Parent.Type == JTokenType.Array)
                {
                    treeNode.Text = val;
                }
                else
                {
                    treeNode.Text = string.Format("{0}: {1}", key, val);
                }

                // Float, Boolean, Integer and String each set a type and an icon; any other value
                // kind, such as null, is typed String and keeps the node's default icon.
                DataType dt = DataType.String;
                if (token.Type == JTokenType.Float)
                {
                    treeNode.ImageIndex = 3;
                    dt = DataType.Decimal;
                }
                else if (token.Type == JTokenType.Boolean)
                {
                    treeNode.ImageIndex = 4;
                    dt = DataType.Boolean;
                }
                else if (token.Type == JTokenType.Integer)
                {
                    treeNode.ImageIndex = 2;
                    dt = DataType.Integer;
                }
                else if (token.Type == JTokenType.String)
                {
                    treeNode.ImageIndex = 5;
                    dt = DataType.String;
                }

                treeNode.SelectedImageIndex = treeNode.ImageIndex;
                JsonNode n = new JsonNode()
                {
                    Name = key,
                    Value = val,
                    DataType = dt
                };

                JsonNode dn = GetJsonNode(key);
                // A definition overrides the type read from the token, while the icon chosen above
                // stays as it is.
                if (dn != null)
                {
                    n.DefaultValue = dn.DefaultValue;
                    n.DataType = dn.DataType;
                    n.Description = dn.Description;
                }

                treeNode.Tag = n;

                tnc.Add(treeNode);
            }
            else if (token is JArray)
            {
                AddJsonArray((JArray)token, key, tnc);
            }
            else if (token is JObject)
            {
                this.AddJsonObject((JObject)token, key, tnc);
            }
        }

        /// <summary>
        /// Makes the tag for an object node. A delegate hit sets cachedDefinition for the object's
        /// subtree and supplies the description; otherwise the key is searched in the current
        /// cached definition, for the description only.
        /// </summary>
        private JsonNode CreateJsonNodeDefinition(TreeNode treeNode, string key)
        {
            JsonNode dn = null;
            JsonNode n = new JsonNode()
            {                
                Name = key
            };
            n.DataType = DataType.JSONObject;

            if (this.getDefinitionNode != null)
            {
                dn = this.getDefinitionNode(key);                
            }

            if (dn != null)
            {
                // A successful lookup types the nested keys of this object only.
                cachedDefinition = dn;
                n.Description = dn.Description;
            }
            else
            {
                JsonNode child = GetJsonNode(key);

                if (child != null)
                {
                    n.Description = child.Description;
                }
            }

            return n;
        }

        /// <summary>
        /// Returns a clone of the first match for the key in the current cached definition, or null
        /// when there is no cached definition or no match.
        /// </summary>
        private JsonNode GetJsonNode(string key)
        {
            JsonNode dn = null;
            if (cachedDefinition != null && cachedDefinition.Nodes != null)
            {
                dn = this.GetJsonNode(cachedDefinition.Nodes, key);

                if (dn != null)
                {
                    dn = dn.Clone();
                }
            }

            return dn;
        }

        /// <summary>
        /// Searches depth first in list order, comparing names exactly: for [A with child x, x],
        /// key x returns A's child, not the later sibling.
        /// </summary>
        private JsonNode GetJsonNode(List<JsonNode> list, string key)
        {
            JsonNode n = null;
            foreach (var node in list)
            {
                if (node.Name == key)
                {
                    n = node;
                    break;
                }
                else
                {
                    if (node.Nodes != null)
                    {
                        n = this.GetJsonNode(node.Nodes, key);

                        if (n != null)
                        {
                            break;
                        }
                    }
                }
            }

            return n;
        }
        #endregion
        #endregion
    }
}
