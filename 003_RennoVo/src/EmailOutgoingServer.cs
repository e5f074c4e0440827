using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// A mail server a site sends its mails (tickets, transcripts) through, by its id; also the
    /// dialog that edits it (ServerConfiguration's list of outgoing servers).
    /// </summary>
    public class EmailOutgoingServer : Form
    {
        private readonly TextBox m_Email = new TextBox();
        private readonly TextBox m_Host = new TextBox();
        private readonly NumericUpDown m_Port = new NumericUpDown();
        private readonly TextBox m_User = new TextBox();
        private readonly TextBox m_Password = new TextBox();

        public EmailOutgoingServer()
        {
            Id = Guid.NewGuid().ToString("N").Substring(0, 12);
            Port = 25;
        }

        public EmailOutgoingServer(ListBox _list) : this()
        {
            m_Port.Maximum = 65535;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            AddField(table, "Email", m_Email);
            AddField(table, "Host", m_Host);
            AddField(table, "Port", m_Port);
            AddField(table, "User", m_User);
            AddField(table, "Password", m_Password);
            m_Password.UseSystemPasswordChar = true;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.Click += (s, e) => { Email = m_Email.Text.Trim(); Host = m_Host.Text.Trim(); Port = (int)m_Port.Value; User = m_User.Text; Password = m_Password.Text; };
            table.Controls.Add(ok);
            Controls.Add(table);
            AcceptButton = ok;
            m_Port.Value = Port;
        }

        public EmailOutgoingServer(ListBox _list, EmailOutgoingServer _server) : this(_list)
        {
            Id = _server.Id;
            m_Email.Text = _server.Email;
            m_Host.Text = _server.Host;
            m_Port.Value = _server.Port;
            m_User.Text = _server.User;
            m_Password.Text = _server.Password;
            Default = _server.Default;
        }

        public string Id { get; set; }
        public string Email { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public bool Default { get; set; }

        /// <summary>
        /// The text the list of outgoing servers shows.
        /// </summary>
        public string Description
        {
            get { return Email + " (" + Host + ":" + Port + ")"; }
        }

        /// <summary>
        /// Marks the first server of the list as the default one when none is.
        /// </summary>
        public static void SetDefault(List<EmailOutgoingServer> _servers)
        {
            if (_servers.Count > 0 && !_servers.Exists(s => s.Default))
                _servers[0].Default = true;
        }

        /// <summary>
        /// A labelled field of the dialog.
        /// </summary>
        internal static void AddField(TableLayoutPanel _table, string _label, Control _field)
        {
            _table.Controls.Add(new Label { Text = _label, AutoSize = true });
            _field.Width = 220;
            _table.Controls.Add(_field);
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
