using System;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// A mailbox a site reads its incoming mails (tickets) from, by its id; also the dialog that
    /// edits it (ServerConfiguration's list of incoming servers).
    /// </summary>
    public class EmailIncomingServer : Form
    {
        private readonly TextBox m_Email = new TextBox();
        private readonly TextBox m_Host = new TextBox();
        private readonly NumericUpDown m_Port = new NumericUpDown();
        private readonly TextBox m_User = new TextBox();
        private readonly TextBox m_Password = new TextBox();

        public EmailIncomingServer(ListBox _list)
        {
            Id = Guid.NewGuid().ToString("N").Substring(0, 12);
            Port = 110;
            m_Port.Maximum = 65535;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            EmailOutgoingServer.AddField(table, "Email", m_Email);
            EmailOutgoingServer.AddField(table, "Host", m_Host);
            EmailOutgoingServer.AddField(table, "Port", m_Port);
            EmailOutgoingServer.AddField(table, "User", m_User);
            EmailOutgoingServer.AddField(table, "Password", m_Password);
            m_Password.UseSystemPasswordChar = true;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.Click += (s, e) => { Email = m_Email.Text.Trim(); Host = m_Host.Text.Trim(); Port = (int)m_Port.Value; User = m_User.Text; Password = m_Password.Text; };
            table.Controls.Add(ok);
            Controls.Add(table);
            AcceptButton = ok;
            m_Port.Value = Port;
        }

        public EmailIncomingServer(ListBox _list, EmailIncomingServer _server) : this(_list)
        {
            Id = _server.Id;
            m_Email.Text = _server.Email;
            m_Host.Text = _server.Host;
            m_Port.Value = _server.Port;
            m_User.Text = _server.User;
            m_Password.Text = _server.Password;
        }

        public string Id { get; set; }
        public string Email { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }

        public override string ToString()
        {
            return Email + " (" + Host + ":" + Port + ")";
        }
    }
}
