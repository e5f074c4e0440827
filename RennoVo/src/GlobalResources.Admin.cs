namespace RennoVo
{
    public static partial class GlobalResources
    {
        /// <summary>
        /// The method of the programs' requests to the server.
        /// </summary>
        public const string HttpRequestType = "POST";

        /// <summary>
        /// The two-letter code of the language the program shows.
        /// </summary>
        public static string LocalLanguage
        {
            get { return System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName; }
        }
    }
}
