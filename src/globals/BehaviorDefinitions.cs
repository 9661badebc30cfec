/*
 * Holds shared, static storage for behavior node definitions: nine private lists of JsonNodeOption
 * and nine public string-keyed dictionaries of JsonNode. The class is partial, and no field is
 * given a value here, so each is null until assigned and must be set before use.
 */
using BehaviorManager.model;
using System.Collections.Generic;

namespace BehaviorManager.globals
{
    /// <summary>Contains all the definitions for every vanilla behavior node.</summary>
    public partial class BehaviorDefinitions
    {
        /// <summary>
        /// These nine option lists are private and static, so only code inside this class can read
        /// or replace them.
        /// </summary>
        private static List<JsonNodeOption> entityDefinitionPropertyOptions;

        private static List<JsonNodeOption> entityDescriptionPropertyOptions;

        private static List<JsonNodeOption> attributeOptions;

        private static List<JsonNodeOption> propertyOptions;

        private static List<JsonNodeOption> componentOptions;

        private static List<JsonNodeOption> aiGoalOptions;

        private static List<JsonNodeOption> filterOptions;

        private static List<JsonNodeOption> triggerOptions;

        private static List<JsonNodeOption> builtInEventOptions;

        /// <summary>
        /// These nine dictionaries are public and static, so any caller can replace them or change
        /// their entries. Every instance shares them.
        /// </summary>
        public static Dictionary<string, JsonNode> behaviorEntityDefinitionProperties;

        public static Dictionary<string, JsonNode> behaviorEntityDescriptionProperties;

        public static Dictionary<string, JsonNode> behaviorAttributes;

        public static Dictionary<string, JsonNode> behaviorProperties;

        public static Dictionary<string, JsonNode> behaviorComponents;

        public static Dictionary<string, JsonNode> behaviorAIGoals;

        public static Dictionary<string, JsonNode> behaviorFilters;

        public static Dictionary<string, JsonNode> behaviorTriggers;

        public static Dictionary<string, JsonNode> behaviorBuilt_in_Events;

        /// <summary>
        /// The constructor sets nothing, so an instance adds no state of its own.
        /// </summary>
        public BehaviorDefinitions()
        {
        }
    }
}
