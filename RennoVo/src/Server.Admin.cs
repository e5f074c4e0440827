using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace RennoVo
{
    /// <summary>
    /// What the administration keeps of a server: the site chosen last, the server's time, its
    /// translations and the addresses of its default images.
    /// </summary>
    public partial class Server
    {
        private Dictionary<string, string> m_Translations = new Dictionary<string, string>();

        /// <summary>
        /// A copy of the profile: the same settings, lists and configurations.
        /// </summary>
        public Server(Server _server)
        {
            foreach (FieldInfo field in typeof(Server).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                field.SetValue(this, field.GetValue(_server));
        }

        public string LastSiteSelected { get; set; }

        public Timestamp LocalTime { get; set; }

        /// <summary>
        /// The server's own translations, by language code: the language file's text.
        /// </summary>
        public Dictionary<string, string> Translations
        {
            get { return m_Translations; }
        }

        /// <summary>
        /// Takes the translations the server sent: each child's "iso" and its Base64 text.
        /// </summary>
        public void AddTranslations(XmlNode _translations)
        {
            if (_translations == null)
                return;
            foreach (XmlNode translation in _translations.ChildNodes)
                if (translation.Attributes != null && translation.Attributes["iso"] != null)
                    m_Translations[Base64.Decode(translation.Attributes["iso"].Value)] = Base64.Decode(translation.InnerText);
        }

        public Uri GetDefaultCarrierLogo()
        {
            return new Uri(GetServerResponseURI(), "logo.png");
        }

        public Uri GetDefaultCarrierHeader()
        {
            return new Uri(GetServerResponseURI(), "header.png");
        }
    }
}
