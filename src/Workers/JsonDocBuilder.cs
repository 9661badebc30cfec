/*
 * Turns a WinForms tree whose nodes carry JsonNode tags back into indented JSON text. Both public
 * builders write through a JsonTextWriter into a StringBuilder and pass the node collection to
 * FormatNode, which recurses through object and list nodes and hands each leaf to
 * CreateJsonPropertyValue for typing. The stringWriter field is replaced on every build.
 */
namespace BehaviorManager.Workers
{
    using BehaviorManager.model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using BehaviorManager.utils;
    using Newtonsoft.Json;

    /// <summary>
    /// 行为树Json文档生成类.
    /// </summary>
    public class JsonDocBuilder
    {
        /// <summary>
        /// 行为树json文档.
        /// </summary>
        private StringWriter stringWriter;

        /// <summary>
        /// 构建行为树json文档.
        /// </summary>
        /// <param name="treenode">The treenode.</param>
        /// <returns>返回行为树Json文档.</returns>
        public string BuildJSONDocument(TreeNode treenode)
        {
            #region

            // The text is read from strJSON only after the using block has closed the writer, so
            // all of the writer's buffered output has reached it.
            StringBuilder strJSON = new StringBuilder();
            this.stringWriter = new StringWriter(strJSON);

            using (JsonWriter jsonWriter = new JsonTextWriter(stringWriter))
            {
                jsonWriter.Formatting = Formatting.Indented;
                jsonWriter.WriteStartObject();
                // The root node is not written itself: its children become the properties of the
                // outer object, so each of them needs a name.
                this.FormatNode(treenode.Nodes, DataType.JSONObject, jsonWriter);
                jsonWriter.WriteEndObject();
            }

            return strJSON.ToString();

            #endregion
        }

         /// <summary>
        /// 构建行为树json文
        /// </summary>
        /// <param name="treenode">The treenode.</param>
        /// <returns>返回行为树Json文档.</returns>
        public string BuildJSONPortion(TreeNode treenode)
        {
            #region

            StringBuilder strJSON = new StringBuilder();
            this.stringWriter = new StringWriter(strJSON);

            // A clone of the node is put under a throwaway root so that the node itself, with its
            // name, is written; no enclosing object is opened around it.
            TreeNode root = new TreeNode();
            root.Nodes.Add((TreeNode)treenode.Clone());

            using (JsonWriter jsonWriter = new JsonTextWriter(stringWriter))
            {
                jsonWriter.Formatting = Formatting.Indented;
                this.FormatNode(root.Nodes, DataType.JSONObject, jsonWriter);
            }

            return strJSON.ToString();

            #endregion
        }

        /// <summary>
        /// 格式化节点.
        /// </summary>
        /// <param name="treenodes">The treenodes.</param>
        /// <param name="parentDatatype">The parentdatatype</param>
        /// <param name="jsonWriter">The json writer.</param>
        /// <returns>返回行为树Json文档.</returns>
        private string FormatNode(TreeNodeCollection treenodes, DataType parentDatatype, JsonWriter jsonWriter)
        {
            #region

            // Nodes whose Tag is not a JsonNode are skipped, together with all their children.
            foreach (TreeNode node in treenodes)
            {
                if (node.Tag is JsonNode
                        &&
                    (
                        (node.Tag as JsonNode).DataType == DataType.JSONObject ||
                        (node.Tag as JsonNode).DataType == DataType.List
                    )
                )
                {
                    JsonNode jsonNode = node.Tag as JsonNode;

                    // Property names are written only inside objects; list items are written bare.
                    if (parentDatatype == DataType.JSONObject)
                    {
                        jsonWriter.WritePropertyName(jsonNode.Name);
                    }

                    if (jsonNode.DataType == DataType.JSONObject)
                    {
                        jsonWriter.WriteStartObject();
                    }
                    else
                    {
                        jsonWriter.WriteStartArray();
                    }

                    // The container's own type becomes the parent type of its children, which
                    // decides whether they are named.
                    this.FormatNode(node.Nodes, jsonNode.DataType, jsonWriter);
                    if (jsonNode.DataType == DataType.JSONObject)
                    {
                        jsonWriter.WriteEndObject();
                    }
                    else
                    {
                        jsonWriter.WriteEndArray();
                    }
                }
                else
                {
                    if (node.Tag is JsonNode)
                    {
                        JsonNode jsonNode = node.Tag as JsonNode;
                        if (parentDatatype == DataType.JSONObject)
                        {
                            jsonWriter.WritePropertyName(jsonNode.Name);
                        }

                        CreateJsonPropertyValue(jsonNode, parentDatatype, jsonWriter);                        
                    }
                }
            }

            // Output goes to the writer; the return value is always null.
            return null;

            #endregion
        }
    
        /// <summary>
        /// Writes one leaf value, with a JSON type picked first by the node's own type and, for
        /// Range or Vector parents, by the parent; text that does not parse falls back to 0 or
        /// false instead of failing.
        /// </summary>
        private void CreateJsonPropertyValue(JsonNode jsonNode, DataType parentDatatype, JsonWriter jsonWriter)
        {
            // String is checked first, so a string node stays a string even inside a Range or
            // Vector.
            if (jsonNode.DataType == DataType.String)
            {
                jsonWriter.WriteValue(jsonNode.Value);
            }
            else if (parentDatatype == DataType.Range || parentDatatype == DataType.Vector)
            {
                long value = 0;
                // Children of a Range or Vector are written as whole numbers: "12" gives 12, while
                // "1.5" or "abc" fails to parse and gives 0.
                Int64.TryParse(jsonNode.Value, out value);
                jsonWriter.WriteValue(value);
            }
            else if (jsonNode.DataType == DataType.Integer || jsonNode.DataType == DataType.PositiveInteger)
            {
                long intvalue = 0;
                Int64.TryParse(jsonNode.Value, out intvalue);
                jsonWriter.WriteValue(intvalue);
            }
            else if (jsonNode.DataType == DataType.Decimal)
            {
                decimal decimalvalue = 0;
                decimal.TryParse(jsonNode.Value, out decimalvalue);
                jsonWriter.WriteValue(decimalvalue);
            }
            else if (jsonNode.DataType == DataType.Boolean)
            {
                bool boolValue = false;
                // Parsing ignores case, so the "True" text a loaded boolean gets is written back
                // as true; any other text gives false.
                Boolean.TryParse(jsonNode.Value, out boolValue);
                jsonWriter.WriteValue(boolValue);
            }
            else
            {
                // Any other type is written as its raw text.
                jsonWriter.WriteValue(jsonNode.Value);
            }
        }

      
    }
}
