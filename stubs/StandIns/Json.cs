// Part of the stand-ins: the JSON reading that the social SDK's and the store package's JSON helpers
// share, on System.Text.Json. Objects become Dictionary<string, object>, arrays List<object>; bools stay
// bool, strings string, whole numbers long and others double.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    internal static class JsonTree
    {
        internal static object Parse(string json) { return Convert(JsonDocument.Parse(json).RootElement); }

        static object Convert(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object: return element.EnumerateObject().ToDictionary(p => p.Name, p => Convert(p.Value));
                case JsonValueKind.Array: return element.EnumerateArray().Select(Convert).ToList();
                case JsonValueKind.String: return element.GetString();
                case JsonValueKind.Number: long whole; return element.TryGetInt64(out whole) ? (object)whole : element.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}
