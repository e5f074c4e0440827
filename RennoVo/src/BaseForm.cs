using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The base of the programs' windows: the program icon, and the texts of menus taken from
    /// the language resources.
    /// </summary>
    public class BaseForm : Form
    {
        private static string m_ServerLanguageISO = string.Empty;

        /// <summary>
        /// The help topic of the window; F1 opens its page of the product's help.
        /// </summary>
        protected string m_HowToFind = string.Empty;

        /// <summary>
        /// Help topics of the knowledge base's settings dialog.
        /// </summary>
        protected const string HELP_KNOWLEDGEBASE_PROPERTIES = "knowledgebase-properties";
        protected const string HELP_SETTINGS_PROFILE_KB = "settings-profile-knowledgebase";

        public BaseForm()
        {
            this.Icon = RennoVo.Properties.Resources.IconRennoVo;
        }

        public string HowToFind
        {
            get { return m_HowToFind; }
            set { m_HowToFind = value ?? string.Empty; }
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (!string.IsNullOrEmpty(m_HowToFind))
            {
                try
                {
                    Process.Start(Configuration.Faq + Uri.EscapeDataString(m_HowToFind));
                    hevent.Handled = true;
                }
                catch (Exception)
                {
                }
            }
            base.OnHelpRequested(hevent);
        }

        /// <summary>
        /// The default language of the server the program works with (two-letter ISO code).
        /// Menu texts are looked up in it first.
        /// </summary>
        public static string ServerLanguageISO
        {
            get { return m_ServerLanguageISO; }
            set { m_ServerLanguageISO = value ?? string.Empty; }
        }

        /// <summary>
        /// Gives each item of the strip, and of its drop-downs, the text the language resources
        /// hold under the item's name; an item without an entry keeps its text.
        /// </summary>
        public static void ApplyCommunityTranslation(ToolStrip _strip)
        {
            if (_strip != null)
                ApplyCommunityTranslation(_strip.Items);
        }

        private static void ApplyCommunityTranslation(ToolStripItemCollection _items)
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            try
            {
                if (!string.IsNullOrEmpty(m_ServerLanguageISO))
                    culture = new CultureInfo(m_ServerLanguageISO);
            }
            catch (CultureNotFoundException)
            {
            }
            foreach (ToolStripItem item in _items)
            {
                if (!string.IsNullOrEmpty(item.Name))
                {
                    string text = GlobalResources.Language.GetString(item.Name, culture);
                    if (!string.IsNullOrEmpty(text) && item.Text != text)
                        item.Text = text;
                }
                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null && dropDownItem.HasDropDownItems)
                    ApplyCommunityTranslation(dropDownItem.DropDownItems);
            }
        }
    }
}
