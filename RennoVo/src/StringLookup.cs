namespace StringLookup
{
    /// <summary>
    /// Lookup into a string table that is not part of the tree. It holds no text and decodes
    /// nothing: every lookup answers the number's own decimal text.
    /// </summary>
    public static class Strings
    {
        public static string Get(int _id)
        {
            return _id.ToString();
        }

        public static string fOm04FZhkk6(int _id)
        {
            return _id.ToString();
        }
    }
}
