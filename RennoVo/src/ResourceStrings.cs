namespace ResourceStrings
{
    /// <summary>
    /// Lookup into a string table that is not part of the tree. It holds no text and decodes
    /// nothing: every lookup answers the number's own decimal text.
    /// </summary>
    public static class StringLookup
    {
        public static string Get(int _id)
        {
            return _id.ToString();
        }
    }
}
