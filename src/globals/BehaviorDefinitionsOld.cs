/*
 * Holds static template data for behavior definitions: public string-keyed dictionaries of
 * JsonNode for attributes, properties, components, AI goals, filters and triggers, plus private
 * preset lists of JsonNodeOption and JsonNode. The presets are built by static field initializers,
 * which run in declaration order, so later fields such as goalOptions, jumpCondition and
 * commonParams read values set by earlier ones. The public dictionaries have no initializer and
 * stay null until other code assigns them.
 */
using BehaviorManager.model;
using System.Collections.Generic;
using System.Linq;

namespace BehaviorManager.globals
{
    public class BehaviorDefinitionsOld
    {
        public static Dictionary<string, JsonNode> behaviorAttributes;
        public static Dictionary<string, JsonNode> behaviorProperties;
        public static Dictionary<string, JsonNode> behaviorComponents;
        public static Dictionary<string, JsonNode> behaviorAIGoals;

        static List<JsonNodeOption> filterProps = new List<JsonNodeOption>()
        {
            new JsonNodeOption("operator", "equals"),
            new JsonNodeOption("subject", "self", null)
        };


        static List<JsonNodeOption> filterExamples = new List<JsonNodeOption>()
        {
            new JsonNodeOption("filters", new List<string>() {})
        };

        /// <summary>
        /// Must stay declared above goalOptions, which unions it in; moved below, it would still be
        /// null when goalOptions is built and Union would throw ArgumentNullException.
        /// </summary>
        static List<JsonNodeOption> cmpFilters = new List<JsonNodeOption>()
        {
            new JsonNodeOption("subject", "self"),
            new JsonNodeOption("domain", "ledge")
        };

        static List<JsonNodeOption> propExamples = new List<JsonNodeOption>()
        {
            new JsonNodeOption("time", (float)0),
            new JsonNodeOption("total_time", (float)0),
            new JsonNodeOption("egg_time", (float)0),
            new JsonNodeOption("owner", "")
        };

        static List<JsonNodeOption> attrOptions = new List<JsonNodeOption>()
        {
            new JsonNodeOption("min", (float)0),
            new JsonNodeOption("max", (float)0),
            new JsonNodeOption("current", (float)0)

        };

        static List<JsonNodeOption> goalOptions = new List<JsonNodeOption>()
        {
            new JsonNodeOption("priority", 0),
            new JsonNodeOption("filters", new List<JsonNodeOption>() { new JsonNodeOption("operator", "equals"), new JsonNodeOption("subject", "self", null) }.Union(cmpFilters).ToList()),
        };


        static List<JsonNodeOption> cmpOptions = new List<JsonNodeOption>()
        {
            new JsonNodeOption("on_add", new List<JsonNode>()
            {
                new JsonNode("run_command", new List<JsonNodeOption>(), true, null, new List<string>() {})
            }),

            new JsonNodeOption("on_remove", new List<JsonNode>()
            {
                new JsonNode("run_command", new List<JsonNodeOption>(), true, null, new List<string>() {})
            })
        };

        static List<JsonNodeOption> jumpOptions = new List<JsonNodeOption>()
        {
            new JsonNodeOption("jump", new List<JsonNode>()
            {
                new JsonNode("sequence", new List<JsonNodeOption>(), false, null, new List<string>() {}),
            }),
        };

        /// <summary>
        /// Has no initializer, so it is null until assigned.
        /// </summary>
        static List<JsonNodeOption> extraOptions;


        /// <summary>
        /// Reads jumpOptions, so it must come after that field.
        /// </summary>
        static JsonNode jumpCondition = new JsonNode("condition", jumpOptions, false, null, new List<string>() {});

        static JsonNode cmpCondition = new JsonNode("condition", cmpOptions, false, null, new List<string>() {});

        /// <summary>
        /// Yields an int? of 0: the one-element array passes the HasValue filter and First returns
        /// it.
        /// </summary>
        static JsonNode jumpPriority = new JsonNode("priority", (from value in new int?[] { 0 }
                                                                where value.HasValue
                                                                select value).First());

        /// <summary>
        /// Built from jumpCondition and jumpPriority; declaring it above them would store two null
        /// entries.
        /// </summary>
        static List<JsonNode> commonParams = new List<JsonNode>() { jumpCondition, jumpPriority };

        static List<JsonNode> filterCond = new List<JsonNode>() {
            new JsonNode("filters", new List<JsonNodeOption>(), false, null, new List<string>() {})
        };

        /// <summary>
        /// Null until assigned, like extraOptions.
        /// </summary>
        static List<JsonNode> extraParams;

        public static Dictionary<string, JsonNode> behaviorFilters;
        /// <summary>
        /// Holds the not, any and all nodes, each built with the same arguments apart from its
        /// name.
        /// </summary>
        static List<JsonNode> examples = new List<JsonNode>() {
            new JsonNode("not", new List<JsonNodeOption>(), true, null, new List<string>() {}),
            new JsonNode("any", new List<JsonNodeOption>(), true, null, new List<string>() {}),
            new JsonNode("all", new List<JsonNodeOption>(), true, null, new List<string>() {}),
        };

        /// <summary>
        /// Null until assigned, like the other public dictionaries.
        /// </summary>
        public static Dictionary<string, JsonNode> behaviorTriggers;
    }
}
