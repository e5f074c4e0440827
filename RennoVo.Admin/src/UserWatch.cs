namespace RennoVo
{
    /// <summary>
    /// Shown before an update while operators are online: how many, until the administrator
    /// goes on (OK) or stops the update (Cancel).
    /// </summary>
    public class UserWatch : BaseForm
    {
        private readonly System.Windows.Forms.Label m_Online = new System.Windows.Forms.Label();
        private readonly Server m_Server;

        public UserWatch(int _online, string _username, string _password, Server _server)
        {
            m_Server = _server;
            m_Online.Text = _online.ToString();
            m_Online.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(m_Online);
        }
    }
}
