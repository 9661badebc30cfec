/*
 * Defines the shared text constants used to build new documents: the key for a root object, a JSON
 * body for a blank entity, and two String.Format templates for pack manifest files. The templates
 * are filled by the pack creation helpers with a name, a description and two GUIDs.
 */
namespace BehaviorManager.globals
{
    public class Constants
    {
        /// <summary>
        /// Key given to the root object of a loaded document or a pasted object.
        /// </summary>
        public const string RootNodeName = "root";

        /// <summary>
        /// A complete JSON object for a new entity, with empty component_groups, components and
        /// events objects ready to be filled in.
        /// </summary>
        public const string newBehavior = " { \"minecraft:entity\": { \"format_version\": 0.1, \"component_groups\": {}, \"components\": {}, \"events\": {} }}";

        /// <summary>
        /// The doubled braces are escapes that String.Format turns into single literal braces. {0}
        /// is the name, {1} is the description and is used in both the header and the module, {2}
        /// is the header uuid and {3} is the module uuid. Lines end with \r\n, so the written file
        /// keeps Windows line endings.
        /// </summary>
        public const string newBahaviorsTemplate = "{{ \r\n" +
                                "    \"format_version\": 1,\r\n" +
                                "    \"header\": {{\r\n" +
                                "        \"name\": \"{0}\",\r\n" +
                                "        \"description\": \"{1}\",\r\n" +
                                "        \"uuid\": \"{2}\",\r\n" +
                                "        \"version\": [0, 0, 1]\r\n" +
                                "    }},\r\n" +
                                "    \"modules\": [\r\n" +
                                "        {{\r\n" +
                                "            \"description\": \"{1}\",\r\n" +
                                "            \"type\": \"data\",\r\n" +
                                "            \"uuid\": \"{3}\",\r\n" +
                                "            \"version\": [0, 0, 1]\r\n" +
                                "        }}\r\n" +
                                "    ]\r\n" +
                                "}}";

        /// <summary>
        /// Takes the same four arguments in the same order as the behavior template. It differs in
        /// two places: the header also carries min_engine_version, and the module type is resources
        /// instead of data.
        /// </summary>
        public const string newResourcesTemplate = "{{ \r\n" +
                                "    \"format_version\": 1,\r\n" +
                                "    \"header\": {{\r\n" +
                                "        \"name\": \"{0}\",\r\n" +
                                "        \"description\": \"{1}\",\r\n" +
                                "        \"uuid\": \"{2}\",\r\n" +
                                "        \"version\": [0, 0, 1],\r\n" +
                                "        \"min_engine_version\": [1, 2, 6]\r\n" +
                                "    }},\r\n" +
                                "    \"modules\": [\r\n" +
                                "        {{\r\n" +
                                "            \"description\": \"{1}\",\r\n" +
                                "            \"type\": \"resources\",\r\n" +
                                "            \"uuid\": \"{3}\",\r\n" +
                                "            \"version\": [0, 0, 1]\r\n" +
                                "        }}\r\n" +
                                "    ]\r\n" +
                                "}}";
    }
}
