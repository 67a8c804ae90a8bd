/*
 * Tests JsonObject and JsonProperty together on one sample level text that holds every kind of
 * value, including a quoted comma and a nested array. The tests cover reading by name, writing
 * back and re-reading, and building through a SetProperties callback. They also cover removing
 * properties and refusing text that is not an object.
 */
using System;
using System.Collections.Generic;
using Json;
using Xunit;

public class JsonObjectTests
{
    /// <summary>
    /// Mixes double and single quotes and has a space after only the first colon, so that quirks in
    /// reading and writing show up in the assertions.
    /// </summary>
    const string Level = "{\"Name\": \"Forest Path\",\"level\":2,\"open\":true,\"boss\":null,\"pos\":{\"x\":1.5},\"stars\":[1,2,3],\"tags\":['a,b',[1,2]]}";

    static JsonProperty Parsed(string text)
    {
        JsonProperty property = new JsonProperty();
        property.Parse(ref text);
        return property;
    }

    [Fact]
    public void ReadsEveryKindOfValueByNameInAnyCase()
    {
        JsonObject level = new JsonObject(Level);
        Assert.Equal("Forest Path", level.Properties<string>("name"));
        // Numbers are stored as double, so they are read through object and compared with 2.0.
        Assert.Equal(2.0, level.Properties<object>("LEVEL"));
        Assert.Equal(true, level.Properties<object>("open"));
        Assert.Equal(JsonPropertyType.Null, level["boss"].Type);
        Assert.Equal(1.5, level.Properties<JsonObject>("pos").Properties<object>("x"));
        Assert.Equal(3, level.Properties<List<JsonProperty>>("stars").Count);
        List<JsonProperty> tags = level.Properties<List<JsonProperty>>("tags");
        Assert.Equal("a,b", tags[0].GetValue<string>());
        Assert.Equal(2, tags[1].GetValue<List<JsonProperty>>().Count);
        // Asking for the wrong type gives null rather than an exception.
        Assert.Null(level.Properties<string>("level"));
        // Names keep their written case and the order in which they appear.
        Assert.Equal(new[] { "Name", "level", "open", "boss", "pos", "stars", "tags" }, level.GetPropertyNames());
        // Commas and brackets inside a quoted string must not split the members or upset the
        // nesting.
        JsonObject note = new JsonObject("{\"note\":\"a, [b}]\",\"open\":true}");
        Assert.Equal("a, [b}]", note.Properties<string>("note"));
        Assert.Equal(true, note.Properties<object>("open"));
    }

    [Fact]
    public void WritesBackTextThatReadsTheSameAndFormatsNumbers()
    {
        JsonObject level = new JsonObject(Level);
        string text = level.ToString();
        // Expects one space after every colon, none after commas, 2 without a decimal point, and
        // 'a,b' rewritten in double quotes.
        Assert.Equal("{\"Name\": \"Forest Path\",\"level\": 2,\"open\": true,\"boss\": null,\"pos\": {\"x\": 1.5},\"stars\": [1,2,3],\"tags\": [\"a,b\",[1,2]]}", text);
        JsonObject again = new JsonObject(text);
        Assert.Equal("Forest Path", again.Properties<string>("name"));
        Assert.Equal(1.5, again.Properties<JsonObject>("pos").Properties<object>("x"));
        // Reparsing the written text and writing it again must give the same text.
        Assert.Equal(text, again.ToString());
        // A format string passed to the object reaches the numbers inside it.
        Assert.Contains("\"level\": 2.00,", level.ToString("0.00"));
    }

    [Fact]
    public void BuildsThroughTheCallbackAndRemovesProperties()
    {
        // The callback fills the new object through its indexer. Parsed accepts the single quotes
        // in 'Forest', but the written text uses double quotes.
        JsonObject built = new JsonObject(jsonObject =>
        {
            jsonObject["name"] = Parsed("'Forest'");
            jsonObject["level"] = Parsed("3");
        });
        Assert.Equal("{\"name\": \"Forest\",\"level\": 3}", built.ToString());
        // Removal ignores case and returns the removed property; removing the same name again
        // returns null.
        Assert.Equal(JsonPropertyType.Number, built.RemoveProperty("LEVEL").Type);
        Assert.Equal("{\"name\": \"Forest\"}", built.ToString());
        Assert.Null(built.RemoveProperty("level"));
        // An object made with no arguments counts as null, and one with properties does not.
        Assert.True(new JsonObject().IsNull());
        Assert.False(built.IsNull());
    }

    [Fact]
    public void RefusesTextThatIsNotAnObject()
    {
        // Leading whitespace before the brace is refused, and so is an array at the top level.
        Assert.Throws<ArgumentException>(() => new JsonObject(" {}"));
        Assert.Throws<ArgumentException>(() => new JsonObject("[1]"));
    }
}
