/*
 * Parses one JSON value from text into a type tag plus a stored value, and writes it back as JSON
 * text. Parse picks the kind from the trimmed text's first and last characters. It hands objects
 * to JsonObject and arrays to ParseArray, which splits the items and parses each as its own
 * JsonProperty, so arrays nest by recursion. ToString casts the stored value according to Type, so
 * every Parse branch sets both together.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Json
{
    /// <summary>
    /// One JSON value: a string, number, bool, null, object or array.
    /// </summary>
    public class JsonProperty
    {
        /// <summary>
        /// Holds a string, a boxed double, a boxed bool, a JsonObject, a List&lt;JsonProperty&gt;
        /// or null, matching Type.
        /// </summary>
        private object _value = null;

        public JsonPropertyType Type { get; private set; }

        /// <summary>
        /// Reads one value. Quotes may be double or single; a number is read with the invariant culture.
        /// </summary>
        public void Parse(ref string text)
        {
            string value = text.Trim();
            // A string needs at least two characters with the same quote at both ends. Text such
            // as "a' falls through to the number branch, where double.Parse throws. The inner text
            // is kept as is, with no escape handling.
            if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
            {
                Type = JsonPropertyType.String;
                _value = value.Substring(1, value.Length - 2);
            }
            else if (value == "true" || value == "false")
            {
                Type = JsonPropertyType.Bool;
                _value = value == "true";
            }
            else if (value == "null")
            {
                Type = JsonPropertyType.Null;
                _value = null;
            }
            else if (value.StartsWith("{"))
            {
                Type = JsonPropertyType.Object;
                _value = new JsonObject(value);
            }
            else if (value.StartsWith("["))
            {
                Type = JsonPropertyType.Array;
                // Drops the first and last characters of the trimmed text, so "[1,2]" passes
                // "1,2".
                _value = ParseArray(value.Substring(1, value.Length - 2));
            }
            else
            {
                // Float style with the invariant culture reads "1.5" or "-2e3" whatever the
                // machine's locale. An unquoted word lands here and throws FormatException.
                Type = JsonPropertyType.Number;
                _value = double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Splits the items at commas outside nested brackets and quotes.
        /// </summary>
        static List<JsonProperty> ParseArray(string items)
        {
            List<JsonProperty> list = new List<JsonProperty>();
            // Blank brackets give an empty list; without this, "[]" would parse one blank item as
            // a number and throw.
            if (items.Trim().Length == 0)
            {
                return list;
            }
            List<string> parts = new List<string>();
            // Counts brackets and braces together, so only their nesting level matters, not which
            // kind is open.
            int depth = 0;
            // Holds the opening quote character, or '\0' outside a string. Inside a string,
            // brackets and commas are ignored until the same quote closes it.
            char quote = '\0';
            int start = 0;
            for (int i = 0; i < items.Length; i++)
            {
                char charItem = items[i];
                if (quote != '\0')
                {
                    if (charItem == quote)
                        quote = '\0';
                }
                else if (charItem == '"' || charItem == '\'')
                {
                    quote = charItem;
                }
                else if (charItem == '[' || charItem == '{')
                {
                    depth++;
                }
                else if (charItem == ']' || charItem == '}')
                {
                    depth--;
                }
                else if (charItem == ',' && depth == 0)
                {
                    // Only a comma at depth 0 outside quotes splits. For "'a,b',[1,2]" the first
                    // comma is quoted and the one in [1,2] is at depth 1, giving the two parts
                    // "'a,b'" and "[1,2]".
                    parts.Add(items.Substring(start, i - start));
                    start = i + 1;
                }
            }
            // The text after the last comma is always the final item, so a trailing comma yields a
            // blank item that fails as a number.
            parts.Add(items.Substring(start));
            foreach (string part in parts)
            {
                string item = part;
                JsonProperty property = new JsonProperty();
                // Parse trims each part, so spaces around commas are harmless.
                property.Parse(ref item);
                list.Add(property);
            }
            return list;
        }
        /// <summary>
        /// The value as T, null where it is not a T; numbers and bools come through object.
        /// </summary>
        public T GetValue<T>() where T : class
        {
            // The as cast returns null on a type mismatch rather than throwing. A number or bool
            // must be asked for as object, since T must be a reference type.
            return _value as T;
        }
        /// <summary>
        /// The value as JSON text, numbers written with format.
        /// </summary>
        public string ToString(string format)
        {
            switch (Type)
            {
                case JsonPropertyType.String:
                    // Always writes double quotes, with no escaping, so 'a,b' read with single
                    // quotes comes out as "a,b".
                    return "\"" + _value + "\"";
                case JsonPropertyType.Number:
                    // With format "0.00", 2 is written as "2.00".
                    return ((double)_value).ToString(format, CultureInfo.InvariantCulture);
                case JsonPropertyType.Bool:
                    return (bool)_value ? "true" : "false";
                case JsonPropertyType.Object:
                    return ((JsonObject)_value).ToString(format);
                case JsonPropertyType.Array:
                    List<string> items = ((List<JsonProperty>)_value).ConvertAll(item => item.ToString(format));
                    // Items share the same format and are joined by commas with no spaces.
                    return "[" + string.Join(",", items) + "]";
                default:
                    return "null";
            }
        }
    }
}
