namespace Json
{
    /// <summary>
    /// Null is first, the default: JsonObject takes it to mean a value not parsed yet.
    /// </summary>
    public enum JsonPropertyType
    {
        Null,
        String,
        Number,
        Bool,
        Object,
        Array
    }
}
