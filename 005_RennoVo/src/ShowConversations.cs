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
            this.Controls.Add(this.m_Chats);
            if (GlobalClass.MainWindow != null)
                this.m_Chats.DataSource = GlobalClass.MainWindow.BottomControl.Archive.GetArchivedChats(_filter);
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
