/*
 * Builds the static definition data that the editors look up: three option lists and six
 * dictionaries, keyed by the exact names the entity files use. Each entry is a JsonNode tree. Its
 * children carry a data type, a key, a value text such as "10", and a description, and some also
 * carry an option list for fixed choices. Filter and Trigger build the common shape of filter
 * tests and event triggers, so each dictionary entry supplies only what differs.
 */
using BehaviorManager.model;
using System.Collections.Generic;

namespace BehaviorManager.globals
{
    /// <summary>
    /// Fills the option lists and the definition tables, keyed by the names the entity files use.
    /// </summary>
    public partial class BehaviorDefinitions
    {
        /// <summary>
        /// A static constructor runs once, before the class is first used. The order of its steps
        /// matters: the option lists are assigned before the nodes that take them, including the
        /// Filter and Trigger calls. Moving a list below its users would attach null to those
        /// nodes.
        /// </summary>
        static BehaviorDefinitions()
        {
            // These are the subjects a filter test can look at. The same list object is attached
            // to every subject node that Filter builds, so a change to it shows in all filters.
            filterOptions = new List<JsonNodeOption>()
            {
                new JsonNodeOption("self", "The entity that runs the test"),
                new JsonNodeOption("other", "The other entity of the interaction"),
                new JsonNodeOption("target", "The entity's current target"),
                new JsonNodeOption("player", "The player of the interaction"),
                new JsonNodeOption("parent", "The entity's parent"),
                new JsonNodeOption("baby", "The entity's child")
            };

            // These are the entities an event can run on. The same list object is shared by the
            // target field of every trigger.
            triggerOptions = new List<JsonNodeOption>()
            {
                new JsonNodeOption("self", "The event runs on the entity itself"),
                new JsonNodeOption("other", "The event runs on the other entity"),
                new JsonNodeOption("target", "The event runs on the entity's target")
            };

            // These are the damage causes offered for the damage_sensor cause field. Each option
            // has a name only and no description.
            componentOptions = new List<JsonNodeOption>()
            {
                new JsonNodeOption("all"),
                new JsonNodeOption("entity_attack"),
                new JsonNodeOption("projectile"),
                new JsonNodeOption("fall"),
                new JsonNodeOption("fire"),
                new JsonNodeOption("lava"),
                new JsonNodeOption("drowning")
            };

            // Attributes with numeric stats. In every entry the dictionary key matches the node's
            // own key, so a lookup by the name found in a file gives a node named the same way.
            behaviorAttributes = new Dictionary<string, JsonNode>()
            {
                ["minecraft:health"] = new JsonNode(DataType.JSONObject, "minecraft:health", "How much health the entity starts with and can reach.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Integer, "value", "10", "Health at spawn."),
                    new JsonNode(DataType.Integer, "max", "10", "Highest health the entity can heal to.")
                }),
                ["minecraft:movement"] = new JsonNode(DataType.JSONObject, "minecraft:movement", "Base walking speed of the entity.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Decimal, "value", "0.25", "Blocks moved per tick.")
                }),
                ["minecraft:attack"] = new JsonNode(DataType.JSONObject, "minecraft:attack", "Melee damage that the entity deals.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Integer, "damage", "2", "Damage of one hit."),
                    new JsonNode(DataType.String, "effect_name", "", "Status effect that a hit applies."),
                    new JsonNode(DataType.Decimal, "effect_duration", "0", "Seconds the effect lasts.")
                }),
                ["minecraft:jump.static"] = new JsonNode(DataType.JSONObject, "minecraft:jump.static", "A jump of fixed strength.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Decimal, "jump_power", "0.42", "Upward speed of a jump.")
                })
            };

            // Properties. Most have child fields, but minecraft:can_fly is built without a child
            // list, because the component carries no fields.
            behaviorProperties = new Dictionary<string, JsonNode>()
            {
                ["minecraft:collision_box"] = new JsonNode(DataType.JSONObject, "minecraft:collision_box", "Size of the box the entity collides with.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Decimal, "width", "1", "Width and depth in blocks."),
                    new JsonNode(DataType.Decimal, "height", "1", "Height in blocks.")
                }),
                ["minecraft:scale"] = new JsonNode(DataType.JSONObject, "minecraft:scale", "Draws and sizes the entity larger or smaller.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Decimal, "value", "1", "Factor applied to the model.")
                }),
                ["minecraft:type_family"] = new JsonNode(DataType.JSONObject, "minecraft:type_family", "Families the entity belongs to, for filters and spawning.", new List<JsonNode>()
                {
                    new JsonNode(DataType.List, "family", "Family names.")
                }),
                ["minecraft:can_fly"] = new JsonNode(DataType.JSONObject, "minecraft:can_fly", "Marks the entity as able to fly.")
            };

            // Components. damage_sensor nests an object, triggers, one level down. Its cause field
            // is the only node here bound to componentOptions, and its value "all" matches the
            // first option.
            behaviorComponents = new Dictionary<string, JsonNode>()
            {
                ["minecraft:breathable"] = new JsonNode(DataType.JSONObject, "minecraft:breathable", "How the entity breathes and how long it can hold its breath.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Integer, "total_supply", "15", "Seconds of air."),
                    new JsonNode(DataType.Integer, "suffocate_time", "-20", "Time between suffocation damage."),
                    new JsonNode(DataType.Boolean, "breathes_air", "true", "Breathes in air."),
                    new JsonNode(DataType.Boolean, "breathes_water", "false", "Breathes in water.")
                }),
                ["minecraft:damage_sensor"] = new JsonNode(DataType.JSONObject, "minecraft:damage_sensor", "Decides which damage the entity takes.", new List<JsonNode>()
                {
                    new JsonNode(DataType.JSONObject, "triggers", "Damage rule.", new List<JsonNode>()
                    {
                        new JsonNode(DataType.String, "cause", "all", "Kind of damage the rule is for.", componentOptions),
                        new JsonNode(DataType.Boolean, "deals_damage", "true", "Whether that damage hurts the entity.")
                    })
                }),
                ["minecraft:loot"] = new JsonNode(DataType.JSONObject, "minecraft:loot", "Items dropped when the entity dies.", new List<JsonNode>()
                {
                    new JsonNode(DataType.String, "table", "loot_tables/empty.json", "Path of the loot table.")
                }),
                ["minecraft:navigation.walk"] = new JsonNode(DataType.JSONObject, "minecraft:navigation.walk", "Finds paths for a walking entity.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Boolean, "avoid_water", "false", "Keeps paths out of water."),
                    new JsonNode(DataType.Boolean, "can_open_doors", "false", "Paths may lead through doors.")
                })
            };

            // AI goals. Each one has a priority child, with values from 0 for float, through 1 for
            // panic and 6 for random_stroll, to 7 for look_at_player.
            behaviorAIGoals = new Dictionary<string, JsonNode>()
            {
                ["minecraft:behavior.float"] = new JsonNode(DataType.JSONObject, "minecraft:behavior.float", "Keeps the entity swimming at the surface of water.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Integer, "priority", "0", "Lower numbers run first.")
                }),
                ["minecraft:behavior.random_stroll"] = new JsonNode(DataType.JSONObject, "minecraft:behavior.random_stroll", "Walks to random places nearby.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Integer, "priority", "6", "Lower numbers run first."),
                    new JsonNode(DataType.Decimal, "speed_multiplier", "1", "Speed while strolling."),
                    new JsonNode(DataType.Integer, "xz_dist", "10", "Horizontal reach of a stroll.")
                }),
                ["minecraft:behavior.look_at_player"] = new JsonNode(DataType.JSONObject, "minecraft:behavior.look_at_player", "Turns the head towards a nearby player.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Integer, "priority", "7", "Lower numbers run first."),
                    new JsonNode(DataType.Decimal, "look_distance", "6", "Farthest player it looks at.")
                }),
                ["minecraft:behavior.panic"] = new JsonNode(DataType.JSONObject, "minecraft:behavior.panic", "Runs away after being hurt.", new List<JsonNode>()
                {
                    new JsonNode(DataType.Integer, "priority", "1", "Lower numbers run first."),
                    new JsonNode(DataType.Decimal, "speed_multiplier", "1.25", "Speed while fleeing.")
                })
            };

            // Every filter is built by Filter, and its dictionary key is passed in as the test
            // name. For example, is_family becomes an object named is_family whose test field
            // holds "is_family", whose subject is "self", whose operator is "equals", and whose
            // value is "player".
            behaviorFilters = new Dictionary<string, JsonNode>()
            {
                ["is_family"] = Filter("is_family", "Tests whether the subject belongs to a family.", new JsonNode(DataType.String, "value", "player", "Family name.")),
                ["has_component"] = Filter("has_component", "Tests whether the subject has a component.", new JsonNode(DataType.String, "value", "minecraft:is_baby", "Component name.")),
                ["is_daytime"] = Filter("is_daytime", "Tests whether it is day.", new JsonNode(DataType.Boolean, "value", "true", "Day wanted.")),
                ["distance_to_nearest_player"] = Filter("distance_to_nearest_player", "Compares the distance to the nearest player.", new JsonNode(DataType.Decimal, "value", "5", "Distance in blocks."))
            };

            // Every trigger is built by Trigger, so each gets the same three fields: a blank
            // event, target "self" with the shared choices, and an empty filters object. Only the
            // name and the description differ.
            behaviorTriggers = new Dictionary<string, JsonNode>()
            {
                ["minecraft:on_death"] = Trigger("minecraft:on_death", "Runs an event when the entity dies."),
                ["minecraft:on_hurt"] = Trigger("minecraft:on_hurt", "Runs an event when the entity takes damage."),
                ["minecraft:on_target_acquired"] = Trigger("minecraft:on_target_acquired", "Runs an event when the entity picks a target."),
                ["minecraft:on_start_landing"] = Trigger("minecraft:on_start_landing", "Runs an event when a flying entity begins to land.")
            };
        }

        /// <summary>
        /// Returns an object named after the test, with four children in a fixed order: test, whose
        /// value is the test name again; subject, which defaults to self and takes its choices from
        /// filterOptions; operator, which defaults to equals and has no option list; and last the
        /// caller's value node. Each shown call names that node "value".
        /// </summary>
        private static JsonNode Filter(string test, string description, JsonNode value)
        {
            return new JsonNode(DataType.JSONObject, test, description, new List<JsonNode>()
            {
                new JsonNode(DataType.String, "test", test, "Name of the test."),
                new JsonNode(DataType.String, "subject", "self", "Entity the test looks at.", filterOptions),
                new JsonNode(DataType.String, "operator", "equals", "Comparison of the test's result with the value."),
                value
            });
        }

        /// <summary>
        /// Returns an object with three children: event, left blank for the user to fill in;
        /// target, which defaults to self and takes its choices from triggerOptions; and filters,
        /// an object with no children.
        /// </summary>
        private static JsonNode Trigger(string name, string description)
        {
            return new JsonNode(DataType.JSONObject, name, description, new List<JsonNode>()
            {
                new JsonNode(DataType.String, "event", "", "Event to run."),
                new JsonNode(DataType.String, "target", "self", "Entity the event runs on.", triggerOptions),
                new JsonNode(DataType.JSONObject, "filters", "Conditions for running the event.")
            });
        }
    }
}
