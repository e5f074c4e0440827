namespace Native.Loader
{
    /// <summary>
    /// Lookup into an encrypted string table that is not part of the tree. It holds no text and
    /// decrypts nothing: every lookup answers the number's own decimal text.
    /// </summary>
    public static class NativeLoader
    {
        public static string ReadEncryptedString(int _id)
        {
            return _id.ToString();
        }
    }
}
