/*
 * Describes one entry in a tree of JSON definitions: a data type, a name, a default value, a
 * description, optional choice options, child nodes and a current Value. Each constructor fills a
 * different subset of these fields, and any field that is not passed stays null or at its default.
 * Clone produces a copy that owns its own child subtree, so the copy can be edited without
 * changing the source tree.
 */
using System.Collections.Generic;

namespace BehaviorManager.model
{
    public class JsonNode
    {
        #region PRIVATE MODEL DATA

        private DataType _dataType;
        private string _name;
        private string _defaultValue;
        private string _description;
        /// <summary>
        /// Choices offered for this node. Clone shares this list with the copy instead of copying
        /// it.
        /// </summary>
        private List< JsonNodeOption> _options;
        /// <summary>
        /// Child nodes. The field is null unless a constructor or the setter supplies a list.
        /// </summary>
        private List< JsonNode> _nodes;
        /// <summary>
        /// Current value, kept separately from DefaultValue. Within this class, only the Value
        /// property and Clone read or write it.
        /// </summary>
        private string _value;

        #endregion

        #region PUBLIIC METHODS

        public JsonNode()
        {

        }

        public JsonNode( DataType dataType, string name)
        {
            _dataType = dataType;
            _name = name;
        }

        public JsonNode(DataType dataType, string name, string description)
        {
            _dataType = dataType;
            _name = name;
            _description = description;
        }

        public JsonNode(DataType dataType, string name, string description, List<JsonNode> nodes)
        {
            _dataType = dataType;
            _name = name;
            _description = description;
            _nodes = nodes;
        }
        public JsonNode(DataType dataType, string name, List<JsonNode> nodes)
        {
            _dataType = dataType;
            _name = name;
            _nodes = nodes;
        }

        /// <summary>
        /// Options defaults to null. The call binds here rather than to the overload with
        /// List&lt;JsonNode&gt; only when the fifth argument is omitted or is a
        /// List&lt;JsonNodeOption&gt;.
        /// </summary>
        public JsonNode(DataType dataType, string name, string defaultValue, string description, List< JsonNodeOption> options = null)
        {
            _dataType = dataType;
            _name = name;
            _defaultValue = defaultValue;
            _description = description;
            _options = options;
        }

        public JsonNode(DataType dataType, string name, string defaultValue, string description, List<JsonNode> nodes)
        {
            _dataType = dataType;
            _name = name;
            _defaultValue = defaultValue;
            _description = description;
            _nodes = nodes;
        }

        /// <summary>
        /// Sets no data type, so DataType keeps the enum's default value. The default is stored as
        /// its ToString text, so for example 5 becomes "5", and a null default stays null.
        /// </summary>
        public JsonNode(string name, object defaultValue)
        {
            _name = name;
            _defaultValue = defaultValue?.ToString();
        }

        /// <summary>
        /// isList selects DataType.List; otherwise the node becomes DataType.JSONObject.
        /// </summary>
        public JsonNode(string name, List<JsonNodeOption> options, bool isList, string description, List<string> values)
        {
            _dataType = isList ? DataType.List : DataType.JSONObject;
            _name = name;
            _description = description;
            _options = options;
        }
        #endregion

        #region ACCESSORS

        public DataType DataType { get { return _dataType; } set { _dataType = value; } }

        public string Name { get { return _name; } set { _name = value; } }

        public string DefaultValue { get { return _defaultValue; } set { _defaultValue = value; } }

        public string Description { get { return _description; } set { _description = value; } }

        public List< JsonNodeOption> Options { get { return _options; } set {  _options = value; } }

        public List< JsonNode> Nodes { get { return _nodes; } set { _nodes = value; } }

        public string Value { get  { return _value; } set => _value = value; }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Copies the scalar fields directly and rebuilds the child list by cloning each child
        /// recursively. A change to the copy's children therefore leaves the original tree
        /// untouched, while both nodes still point to the same Options list.
        /// </summary>
        public JsonNode Clone()
        {
            JsonNode result = new JsonNode();
            result.DataType = _dataType;
            result.Name = _name;
            result.DefaultValue = _defaultValue;
            result.Description = _description;
            result.Value = _value;
            result._options = _options;

            // A node with no children gives a copy whose Nodes is still null rather than an empty
            // list.
            if( _nodes != null )
            {
                result.Nodes = new List<JsonNode>();
                foreach( var node in _nodes )
                {
                    result.Nodes.Add( node.Clone());
                }
            }

            return result;
        }
        #endregion
    }
}
