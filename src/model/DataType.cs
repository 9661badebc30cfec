/*
 * Declares one enum listing eleven value kinds, from numbers, text and booleans to lists, ranges,
 * vectors and JSON objects.
 */
using System;
using System.Collections.Generic;

namespace BehaviorManager.model {
    public enum DataType {
        Decimal,
        Integer,
        PositiveInteger,
        String,
        Boolean,
        List,
        Range,
        Vector,
        MinecraftFilter,
        JSONObject,
        Trigger
    }
}
