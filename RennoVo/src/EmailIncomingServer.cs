using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// A mailbox a site reads its incoming mails (tickets) from; also the dialog that edits it.
    /// </summary>
    public class EmailIncomingServer : EmailServer
    {
        public EmailIncomingServer() : base(110)
        {
        }

        public EmailIncomingServer(ListBox _list) : base(_list, 110)
        {
        }

        public EmailIncomingServer(ListBox _list, EmailIncomingServer _server) : base(_list, 110, _server)
        {
        }
    }
}
