namespace RennoVo
{
    /// <summary>
    /// An input field of a site's chat and message forms: its name, whether it is shown, and
    /// whether it is one of the site's own (custom) fields.
    /// </summary>
    public class Input
    {
        private string m_Name = string.Empty;
        private bool m_Active;
        private bool m_Custom;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value ?? string.Empty; }
        }

        public bool Active
        {
            get { return m_Active; }
            set { m_Active = value; }
        }

        public bool Custom
        {
            get { return m_Custom; }
            set { m_Custom = value; }
        }
    }
}
