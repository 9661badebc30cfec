/*
 * Represents one named choice that a JsonNode can offer, with an optional description and value.
 */
namespace BehaviorManager.model
{
    public class JsonNodeOption
    {
        #region Constructors

        public JsonNodeOption()
        {

        }

        public JsonNodeOption( string name)
        {
            _name = name;
        }

        public JsonNodeOption( string name, string description)
        {
            _name = name;
            _description = description;
        }

        /// <summary>
        /// When the second argument is a string, C# overload resolution chooses the (string,
        /// string) constructor and sets the description instead. This constructor receives any
        /// other object and stores it as the value.
        /// </summary>
        public JsonNodeOption( string name, object value)
        {
            _name = name;
            _value = value;
        }

        /// <summary>
        /// Sets all three fields at once.
        /// </summary>
        public JsonNodeOption( string name, string description, object value)
        {
            _name = name;
            _description = description;
            _value = value;
        }
        #endregion

        #region Accessors

        public string Name { get { return _name; } set { _name = value; } }

        public string Description { get { return _description; } set {  _description = value; } }
        #endregion

        #region PRIVATE MODEL DATA

        private string _name;
        private string _description;
        private object _value;

        #endregion
    }
}
