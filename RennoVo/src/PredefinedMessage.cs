/*
 * Holds one set of chat texts for a language (a welcome text, an invitation text and a
 * website-push text) plus flags for default use, automatic welcome, browser identification and
 * hiding the type. Three constructors fill it: one from explicit arguments, one from an XML
 * message node, and one from built-in German or English defaults chosen by the language's
 * two-letter code. Each text assigned through its property setter turns null into an empty string
 * and has its single quotes escaped, so every text set that way is stored in escaped form.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml;

namespace RennoVo
{
	public class PredefinedMessage
	{
        /// <summary>
        /// The seconds a visitor waits in the queue before the waiting message shows, unless the
        /// server sets another.
        /// </summary>
        public const int m_DefaultQueueWaitingMessageTime = 60;

		/// <summary>
		/// Built-in texts used by the language-only constructor; the %name%, %external_name% and
		/// %url% placeholders stay in them as written.
		/// </summary>
		private const string m_DefaultGuide_DE = "Ein Betreuer dieser Webseite (%name%) möchte Sie auf einen anderen Bereich weiterleiten:\r\n\r\n%url%";
		private const string m_DefaultRequest_DE = "Guten Tag, meine Name ist %name%. Benötigen Sie Hilfe? Gerne berate ich Sie in einem Live-Chat.";
		private const string m_DefaultWelcome_DE = "Guten Tag %external_name%, mein Name ist %name% wie kann ich Ihnen helfen?";

		private const string m_DefaultGuide_EN = "Website Operator %name% would like to redirect you to this URL:\r\n\r\n%url%";
		private const string m_DefaultRequest_EN = "Hello, my name is %name%. Do you need help? Start Live-Chat now to get assistance.";
		private const string m_DefaultWelcome_EN = "Hello %external_name%, my name is %name%, how may I help you?";

		private string m_WelcomeText;
		private string m_RequestText;
		private string m_GuideText;
		private Language m_Language;
		private bool m_Default;
		private bool m_AutoWelcome;
		private bool m_BrowserIdetification;
		private bool m_HideType;
		private PredefinedMessageType m_Type;

		public PredefinedMessage(Language _language, string _welcome, string _request, string _guide, PredefinedMessageType _type)
		{
			// Unlike the XML constructor, which defaults both flags to false when their attributes
			// are missing, this one switches automatic welcome and browser identification on.
			Language =_language;
			WelcomeText =_welcome;
			AutoWelcome = true;
			BrowserIdetification = true;
			InvitationText = _request;
			WebsitePushText = _guide;
			m_Type = _type;
		}

		public PredefinedMessage(XmlNode _message, LanguageList _languages, PredefinedMessageType _type)
		{
			m_Type = _type;

			// A missing language node, or one reading "all" in any letter case, leaves Language
			// null, which the [Required] check on Language then reports.
			XmlNode nodeLanguage = _message.SelectSingleNode("language");
			if (nodeLanguage != null && nodeLanguage.InnerText.ToLower() != "all")
				Language = _languages[nodeLanguage.Attributes.GetNamedItem("iso").InnerText];

			// bool.Parse accepts only "true" or "false" in any case and throws FormatException
			// otherwise; nothing here catches it, and the same holds for the two flags below.
			if (_message.Attributes.GetNamedItem("default") != null)
				Default = bool.Parse(_message.Attributes.GetNamedItem("default").InnerText);

			XmlNode nodeWebsitePushText = _message.SelectSingleNode("websitepushtext");
			XmlNode nodeInvitationText = _message.SelectSingleNode("invitationtext");
			XmlNode nodeWelcomeText = _message.SelectSingleNode("welcomingtext");

			AutoWelcome = (_message.Attributes.GetNamedItem("autoints") != null)
						   ? bool.Parse(_message.Attributes.GetNamedItem("autoints").InnerText)
						   : false;

			BrowserIdetification = (_message.Attributes.GetNamedItem("browseridentification") != null)
						   ? bool.Parse(_message.Attributes.GetNamedItem("browseridentification").InnerText)
						   : false;

			// Each %br% becomes a line break before the setter escapes quotes; a missing node
			// leaves that text null rather than empty, because the setter is never called.
			if (nodeWebsitePushText != null)
				WebsitePushText = nodeWebsitePushText.InnerText.Replace( "%br%", "\r\n" );
			if( nodeInvitationText != null )
				InvitationText = nodeInvitationText.InnerText.Replace("%br%", "\r\n");
			if(nodeWelcomeText != null)
				WelcomeText = nodeWelcomeText.InnerText.Replace("%br%", "\r\n");
		}

		public PredefinedMessage(Language _language, LanguageList _languages, PredefinedMessageType _type)
		{
			Language = _language;
			m_Type = _type;
			// Only the exact code "DE" selects German, and every other code, including "de", gets
			// English; Default, AutoWelcome and BrowserIdetification stay false.
			InvitationText = _language.IsoTwoLetter == "DE" ? m_DefaultRequest_DE : m_DefaultRequest_EN;
			WelcomeText = _language.IsoTwoLetter == "DE" ? m_DefaultWelcome_DE : m_DefaultWelcome_EN;
			WebsitePushText = _language.IsoTwoLetter == "DE" ? m_DefaultGuide_DE : m_DefaultGuide_EN;
		}

		public override string ToString()
		{
			// Returns the stored, quote-escaped push text, or null when the XML constructor found
			// no websitepushtext node.
			return WebsitePushText;
		}

		/// <summary>
		/// Brings the texts into the form the given server version keeps them in. The versions
		/// this program works with (5.x) keep them in the same form, so they stay as they are.
		/// </summary>
		public void Upgrade(Version _serverVersion)
		{
		}

		public bool HideType
		{
			get { return m_HideType; }
			set { m_HideType = value; }
		}

		[Required]
		public Language Language
		{
			get { return m_Language; }
			set { m_Language = value; }
		}

		public string WebsitePushText
		{
			get { return m_GuideText; }
			// Escapes each single quote with a backslash, so "it's" is stored as "it\'s";
			// assigning the getter's value back escapes it again, giving "it\\'s". The two setters
			// below work the same way.
			set { m_GuideText = (value == null) ? "" : value.Replace("'", @"\'"); }
		}

		public string WelcomeText
		{
			get { return m_WelcomeText; }
			set { m_WelcomeText = (value == null) ? "" : value.Replace("'", @"\'"); }
		}

		public string InvitationText
		{
			get { return m_RequestText; }
			set { m_RequestText = (value == null) ? "" : value.Replace("'", @"\'"); }
		}

		public bool Default
		{
			get { return m_Default; }
			set { m_Default = value; }
		}

		public bool BrowserIdetification
		{
			get { return m_BrowserIdetification; }
			set { m_BrowserIdetification = value; }
		}

		public bool AutoWelcome
		{
			get { return m_AutoWelcome; }
			set { m_AutoWelcome = value; }
		}
	}
}
