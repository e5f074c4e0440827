namespace RennoVo
{
    /// <summary>
    /// Base of the settings of both programs (ClientConfiguration, AdminConfiguration): what they
    /// share, such as the address of the product's help pages.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Callers append a page, an article number or an anchor.
        /// </summary>
        private const string m_Faq = "http://www.rennovo.example/faq/";

        public Configuration()
        {
        }

        public static string Faq
        {
            get { return m_Faq; }
        }
    }
}
