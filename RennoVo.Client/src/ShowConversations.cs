using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// What archived chats to look for: those of a visitor, of one chat, of a group.
    /// </summary>
    public class ArchivedChat
    {
        private string m_UserId;
        private string m_ChatId;
        private string m_GroupId;

        public ArchivedChat(string _userId, string _chatId, string _groupId)
        {
            m_UserId = _userId ?? string.Empty;
            m_ChatId = _chatId ?? string.Empty;
            m_GroupId = _groupId ?? string.Empty;
        }

        public string UserId
        {
            get { return m_UserId; }
        }

        public string ChatId
        {
            get { return m_ChatId; }
        }

        public string GroupId
        {
            get { return m_GroupId; }
        }
    }

    /// <summary>
    /// Lists the archived chats that match, from the archive's database; a double click opens a
    /// chat's transcript.
    /// </summary>
    public class ShowConversations : BaseForm
    {
        private DataGridView m_Chats;

        public ShowConversations(ArchivedChat _filter, string _title)
        {
            this.Text = string.IsNullOrEmpty(_title) ? GlobalResources.Language.GetString("ARCHIVE") : _title;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(560, 320);
            this.m_Chats = new DataGridView();
            this.m_Chats.Dock = DockStyle.Fill;
            this.m_Chats.ReadOnly = true;
            this.m_Chats.AllowUserToAddRows = false;
            this.m_Chats.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_Chats.CellDoubleClick += new DataGridViewCellEventHandler(this.OnChatDoubleClick);
            this.m_Chats.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.OnChatsBound);
            this.m_Chats.CellFormatting += new DataGridViewCellFormattingEventHandler(this.OnChatFormatting);
            this.Controls.Add(this.m_Chats);
            // A button that closes the list (and Esc), for a screen without a window's title bar.
            Button close = new Button();
            close.Text = "Close";
            close.Dock = DockStyle.Bottom;
            close.DialogResult = DialogResult.Cancel;
            this.Controls.Add(close);
            this.CancelButton = close;
            if (GlobalClass.MainWindow != null)
                this.m_Chats.DataSource = GlobalClass.MainWindow.BottomControl.Archive.GetArchivedChats(_filter);
        }

        /// <summary>
        /// As the archive list: no column of the transcript's HTML (a double click opens it).
        /// </summary>
        private void OnChatsBound(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (this.m_Chats.Columns.Contains("HTML"))
                this.m_Chats.Columns["HTML"].Visible = false;
        }

        /// <summary>
        /// The start and end (Unix times in the store) show as dates, as the archive list's start.
        /// </summary>
        private void OnChatFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string column = this.m_Chats.Columns[e.ColumnIndex].DataPropertyName;
            if ((column == "Started" || column == "Ended") && e.Value != null && e.Value != DBNull.Value)
            {
                e.Value = new Timestamp(Convert.ToInt32(e.Value)).ToString();
                e.FormattingApplied = true;
            }
        }

        private void OnChatDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataRowView row = this.m_Chats.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (row != null && row.Row.Table.Columns.Contains("HTML") && row["HTML"] != DBNull.Value)
                new BrowserWindow(Convert.ToString(row["HTML"]), this.Text, ContentType.Html).Show();
        }
    }
}
