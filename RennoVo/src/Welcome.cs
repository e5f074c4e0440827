/*
 * Holds one language's three operator texts, a welcome, a chat request and a guide text, plus a
 * flag marking an entry as the default, and static helpers that work on a SortedDictionary of such
 * entries. The German and English constants give default wording for those three texts. Values sit
 * in object fields and are cast back in the property getters.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RennoVo
{
    public class Welcome
    {
        /// <summary>
        /// German default texts; words in percent signs such as %name% and %url% are placeholders
        /// and must stay unchanged.
        /// </summary>
        private const string m_DefaultGuide_DE = "Ein Betreuer dieser Webseite (%name%) möchte Sie auf einen anderen Bereich weiterleiten:\r\n\r\n%url%";
        private const string m_DefaultRequest_DE = "Guten Tag, meine Name ist %name%. Benötigen Sie Hilfe? Gerne berate ich Sie in einem Live-Chat.";
        private const string m_DefaultWelcome_DE = "Guten Tag %external_name%, mein Name ist %name% wie kann ich Ihnen helfen?";
        
        /// <summary>
        /// English counterparts of the German texts; the guide text puts the URL after a blank
        /// line.
        /// </summary>
        private const string m_DefaultGuide_EN = "Website Operator %name% would like to redirect you to this URL:\r\n\r\n%url%";
        private const string m_DefaultRequest_EN = "Hello, my name is %name%. Do you need help? Start Live-Chat now to get assistance.";
        private const string m_DefaultWelcome_EN = "Hello %external_name%, my name is %name%, how may I help you?";
        
        /// <summary>
        /// Read back as string or Language by the getters, so only those types or null belong here.
        /// </summary>
        private object m_WelcomeText;
        private object m_RequestText;
        private object m_GuideText;
        private object m_Language;
        private bool m_Default;

        public Welcome(Language _language, string _welcome, string _request, string _guide)
        {
        }
        public Welcome(Language _language, string _welcome, string _request, string _guide, bool _default)
        {
        }
        public Welcome()
        {
        }
        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// Lets DataAnnotations validation reject an entry that has no language.
        /// </summary>
        [Required]
        public Language Language
        {
            get { return ((Language)m_Language); }
            set { m_Language = value; }
        }
        public string GuideText
        {
            get { return ((string)m_GuideText); }
            set { m_GuideText = value; }
        }
        public string WelcomeText
        {
            get { return ((string)m_WelcomeText); }
            set { m_WelcomeText = value; }
        }
        public string RequestText
        {
            get { return ((string)m_RequestText); }
            set { m_RequestText = value; }
        }
        public bool Default
        {
            get { return m_Default; }
            set { m_Default = value; }
        }

        public static void Export(SortedDictionary<object, Welcome> _entries, string _xmlFile)
        {
        }
        public static void AppendDefaultEntry(SortedDictionary<object, Welcome> _collection, LanguageList _languages)
        {
        }
        public static void SetDefault(SortedDictionary<object, Welcome> _welcomeTable, Welcome _default)
        {
        }
        /// <summary>
        /// Takes the whole table rather than a single entry, since the default flag is kept on each
        /// entry.
        /// </summary>
        public static Welcome GetDefault(SortedDictionary<object, Welcome> _welcomeTable)
        {
            return null;
        }
        public static SortedDictionary<object, Welcome> Import(string _xmlFile, LanguageList _languages)
        {
            return null;
        }
    }
}
