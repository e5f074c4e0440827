using System;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// A mail account of a site, by its id; also the dialog that edits it (ServerConfiguration's
    /// lists of incoming and outgoing servers).
    /// </summary>
    public abstract class EmailServer : Form
    {
        private readonly TextBox m_Email = new TextBox();
        private readonly TextBox m_Host = new TextBox();
        private readonly NumericUpDown m_Port = new NumericUpDown();
        private readonly TextBox m_User = new TextBox();
        private readonly TextBox m_Password = new TextBox();

        protected EmailServer(int _port)
        {
            Id = Guid.NewGuid().ToString("N").Substring(0, 12);
            Port = _port;
        }

        protected EmailServer(ListBox _list, int _port) : this(_port)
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

        protected EmailServer(ListBox _list, int _port, EmailServer _server) : this(_list, _port)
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

        /// <summary>
        /// The text the list of servers shows.
        /// </summary>
        public string Description
        {
            get { return Email + " (" + Host + ":" + Port + ")"; }
        }

        /// <summary>
        /// A labelled field of the dialog.
        /// </summary>
        private static void AddField(TableLayoutPanel _table, string _label, Control _field)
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
