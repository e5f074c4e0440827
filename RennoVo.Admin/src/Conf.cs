namespace RennoVo
{
    /// <summary>
    /// The names of the values that a premium option's activation posts to the licence server.
    /// </summary>
    public static class Conf
    {
        public enum PostMethods { GET, POST }

        public const string PostExtension = "serverid";
        public const string PostServerUri = "curl";
        public const string PostVersion = "version";
        public const string PostOptionId = "option";
        public const string PostOption = "type";
        public const string PostDownload = "download";
        public const string PostOverwrite = "overwrite";
        public const string PostSerialKey = "key";
        public const string PostActivatePremiumTrial = "trial";
        public const string PostActivatePremiumFailOver1 = "ip";
        public const string PostActivatePremiumFailOver2 = "mac";
        public const string PostActivatePremiumFailOver3 = "time";
    }
}
