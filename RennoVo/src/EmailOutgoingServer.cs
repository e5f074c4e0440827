using System.Collections.Generic;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// A mail server a site sends its mails (tickets, transcripts) through; also the dialog that
    /// edits it.
    /// </summary>
    public class EmailOutgoingServer : EmailServer
    {
        public EmailOutgoingServer() : base(25)
        {
        }

        public EmailOutgoingServer(ListBox _list) : base(_list, 25)
        {
        }

        public EmailOutgoingServer(ListBox _list, EmailOutgoingServer _server) : base(_list, 25, _server)
        {
            Default = _server.Default;
        }

        public bool Default { get; set; }

        /// <summary>
        /// Marks the first server of the list as the default one when none is.
        /// </summary>
        public static void SetDefault(List<EmailOutgoingServer> _servers)
        {
            if (_servers.Count > 0 && !_servers.Exists(s => s.Default))
                _servers[0].Default = true;
        }
    }
}
