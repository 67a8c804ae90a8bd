namespace Json
{
    /// <summary>
    /// Fills a new JsonObject through its indexer.
    /// </summary>
    public delegate void SetProperties(JsonObject jsonObject);
}
