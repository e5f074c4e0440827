using System.Collections.Generic;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Edits a server's texts by language; hands back the changed ones.
    /// </summary>
    public class TranslationsEditor : AdminDialog
    {
        private readonly TextBox m_Iso;
        private readonly TextBox m_Text;

        public TranslationsEditor(Server _server)
        {
            m_Iso = AddField("Language", new TextBox());
            m_Text = AddField("Text", new TextBox { Multiline = true, Height = 120 });
            m_Iso.TextChanged += (s, e) => m_Text.Text = _server.Translations.ContainsKey(m_Iso.Text) ? _server.Translations[m_Iso.Text] : string.Empty;
        }

        public Dictionary<string, Translation> ModifiedTranslations
        {
            get
            {
                Dictionary<string, Translation> modified = new Dictionary<string, Translation>();
                if (m_Iso.Text.Trim().Length == 2)
                    modified[m_Iso.Text.Trim()] = new Translation { IsoTwoLetter = m_Iso.Text.Trim(), Text = m_Text.Text };
                return modified;
            }
        }
    }
}
