namespace RennoVo
{
    /// <summary>
    /// What the server allows an operator beyond the chat, message, rating and resource rules:
    /// switching on automatic chat acceptance and sending chat invitations. Both are allowed until
    /// the server withholds them.
    /// </summary>
    public class UserPermissions
    {
        private bool m_AutoAcceptChats = true;
        private bool m_SendInvitations = true;

        public bool AutoAcceptChats
        {
            get { return m_AutoAcceptChats; }
            set { m_AutoAcceptChats = value; }
        }

        public bool SendInvitations
        {
            get { return m_SendInvitations; }
            set { m_SendInvitations = value; }
        }
    }
}
