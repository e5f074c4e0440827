namespace RennoVo
{
    /// <summary>
    /// Names in the server database: the configuration table holds one key and value pair a row.
    /// </summary>
    public static class DBDataDefaults
    {
        public const string TableConfiguration = "config";
        public const string KeyName = "key";
        public const string KeyValue = "value";
    }
}
