using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Asks for the serial of a premium option, or for its trial.
    /// </summary>
    public class PremiumActivate : AdminDialog
    {
        private readonly TextBox m_Serial;
        private readonly CheckBox m_Trial;

        public PremiumActivate()
        {
            m_Serial = AddField("Serial", new TextBox());
            m_Trial = AddField("Trial", new CheckBox());
        }

        public string Serial
        {
            get { return m_Serial.Text.Trim(); }
        }

        public bool IsTrial
        {
            get { return m_Trial.Checked; }
        }
    }
}
