namespace RennoVo
{
    /// <summary>
    /// The dialog that manages a server's operators and groups, opened by the wizard's user
    /// management route.
    /// </summary>
    public class UserManagement : BaseForm
    {
        private readonly Server m_Server;
        private readonly User m_User;

        public UserManagement(Server _server, User _user)
        {
            m_Server = _server;
            m_User = _user;
            Text = _server.Id;
        }
    }
}
