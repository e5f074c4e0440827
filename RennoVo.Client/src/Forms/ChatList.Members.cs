using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using System.Xml;

namespace RennoVo.Forms
{
    public partial class ChatList
    {
        /// <summary>
        /// Keeps the column widths in the settings, in display order.
        /// </summary>
        public void SetConfigValues()
        {
            SortedDictionary<int, DataGridViewColumn> views = new SortedDictionary<int, DataGridViewColumn>();
            foreach (DataGridViewColumn column in dgvChatList.Columns)
                views[column.DisplayIndex] = column;
            List<int> widths = new List<int>();
            foreach (DataGridViewColumn column in views.Values)
                widths.Add(column.Width);
            GlobalClass.Config.ChatListColumnWidths = widths.ToArray();
        }

        /// <summary>
        /// Empties the list.
        /// </summary>
        public void ResetControl()
        {
            dgvChatList.Rows.Clear();
        }

        /// <summary>
        /// Takes the visitors' chats from the server's visitors area: a visitor node with a
        /// chatid has a chat (with its browser chatbrowser, waiting for an operator while
        /// chatwaiting is there, its operators in chatmembers). Each chat is a chat room
        /// of DataBox.VisitorChatRooms and an external user of DataBox.RegisteredUsers under the
        /// system id "userid~browserid", and a row of the list; a new waiting chat is announced.
        /// Chats no longer listed have ended: the visitor is offline and the row goes.
        /// </summary>
        public void LoadChats(XmlNode _visitorsArea)
        {
            List<string> listed = new List<string>();
            foreach (XmlNode node in _visitorsArea.SelectNodes("visitor[@chatid]"))
            {
                string browserId = Read(node, "chatbrowser");
                string systemId = Read(node, "id") + "~" + browserId;
                listed.Add(systemId);
                User visitor;
                if (!DataBox.RegisteredUsers.TryGetValue(systemId, out visitor))
                {
                    visitor = new User(browserId, systemId);
                    visitor.Type = UserType.External;
                    visitor.TimeStart = new Timestamp();
                    DataBox.RegisteredUsers[systemId] = visitor;
                }
                visitor.Fullname = Read(node, "chatname").Length > 0 ? Read(node, "chatname") : Read(node, "id");
                visitor.UserStatusServer = UserStatus.Online;
                ChatRoom room;
                bool known = DataBox.VisitorChatRooms.TryGetValue(systemId, out room);
                if (!known)
                    DataBox.VisitorChatRooms[systemId] = room = new ChatRoom();
                bool wasQueued = known && room.Queued;
                room.Queued = node.Attributes["chatwaiting"] != null;
                room.Members.Clear();
                room.Members[systemId] = visitor.Fullname;
                foreach (string member in Read(node, "chatmembers").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    room.Members[member] = DataBox.RegisteredUsers.ContainsKey(member) ? DataBox.RegisteredUsers[member].Fullname : member;
                ShowRow(visitor, room);
                if (room.Queued && !wasQueued && GlobalClass.Config.MessageCenterNewExternChat)
                    MainForm.RequestMessageCenter(visitor.Fullname, GlobalResources.Language.GetString("NEW_CHAT_REQUEST"), 5, RennoVo.Properties.Resources._32PNG_FORMS, MessageCenterType.NewExternChat, string.Empty);
            }
            List<string> ended = new List<string>();
            foreach (string systemId in DataBox.VisitorChatRooms.Keys)
                if (!listed.Contains(systemId))
                    ended.Add(systemId);
            foreach (string systemId in ended)
            {
                DataBox.VisitorChatRooms.Remove(systemId);
                if (DataBox.RegisteredUsers.ContainsKey(systemId))
                    DataBox.RegisteredUsers[systemId].UserStatusServer = UserStatus.Offline;
                if (DataBox.RegisteredChatControls.ContainsKey(systemId))
                    DataBox.RegisteredChatControls[systemId].AddMessage("<div class=\"system\">" + HttpUtility.HtmlEncode(GlobalResources.Language.GetString("CHAT_LEFT")) + "</div>");
                foreach (DataGridViewRow row in dgvChatList.Rows)
                    if ((string)row.Tag == systemId)
                    {
                        dgvChatList.Rows.Remove(row);
                        break;
                    }
            }
        }

        /// <summary>
        /// Takes the visitors' chat messages of the server's posts area (post nodes: from, the
        /// visitor's system id; time; text) into their chats, and keeps the newest time, which
        /// the next poll sends back.
        /// </summary>
        public void LoadPosts(XmlNode _postsArea)
        {
            foreach (XmlNode node in _postsArea.SelectNodes("post"))
            {
                string from = Read(node, "from");
                if (!DataBox.RegisteredChatControls.ContainsKey(from))
                    continue;
                DynamicCenterControl control = DataBox.RegisteredChatControls[from];
                string name = DataBox.RegisteredUsers.ContainsKey(from) ? DataBox.RegisteredUsers[from].Fullname : from;
                control.AddMessage("<div class=\"visitor\"><b>" + HttpUtility.HtmlEncode(name) + ":</b> " + HttpUtility.HtmlEncode(Read(node, "text")) + "</div>");
                control.ReceivedMessages++;
                DataBox.PostsEndTime = long.Parse(Read(node, "time"));
                if (GlobalClass.Config.MessageCenterNewMessage)
                    MainForm.RequestMessageCenter(name, Read(node, "text"), 5, null, MessageCenterType.NewMessage, string.Empty);
            }
        }

        /// <summary>
        /// Accepts the selected chats: the server is told with the next poll, the operator joins
        /// the chat room and the chat opens in the center.
        /// </summary>
        public void JoinSelectedChats()
        {
            foreach (DataGridViewRow row in dgvChatList.SelectedRows)
            {
                string systemId = (string)row.Tag;
                if (!DataBox.RegisteredUsers.ContainsKey(systemId) || !DataBox.VisitorChatRooms.ContainsKey(systemId))
                    continue;
                User visitor = DataBox.RegisteredUsers[systemId];
                ChatRoom room = DataBox.VisitorChatRooms[systemId];
                DataBox.PostData.AcceptedConversations.Enqueue(visitor);
                DataBox.SetActivity(true);
                room.Queued = false;
                room.Members[GlobalClass.CurrentUser.SystemId] = GlobalClass.CurrentUser.Fullname;
                ShowRow(visitor, room);
                GlobalClass.MainWindow.Center.OpenChat(visitor);
            }
        }

        /// <summary>
        /// Leaves the selected chats.
        /// </summary>
        public void LeaveSelectedChats()
        {
            foreach (DataGridViewRow row in dgvChatList.SelectedRows)
                LeaveChat((string)row.Tag);
        }

        /// <summary>
        /// Leaves the chat: the server is told with the next poll, the chat says so, and its
        /// view closes; the view of a chat that has ended just closes.
        /// </summary>
        public void LeaveChat(string systemId)
        {
            if (!DataBox.RegisteredUsers.ContainsKey(systemId) || !DataBox.VisitorChatRooms.ContainsKey(systemId))
            {
                GlobalClass.MainWindow.Center.CloseChat(systemId);
                return;
            }
            User visitor = DataBox.RegisteredUsers[systemId];
            ChatRoom room = DataBox.VisitorChatRooms[systemId];
            DataBox.PostData.ExternClosures.Enqueue(new ExternClosure(visitor, ClosureType.UserClosedChat));
            DataBox.SetActivity(true);
            ExternUsers.DisplayLeaveChat(visitor, GlobalClass.CurrentUser, room, room.GetMemberNames(GlobalClass.CurrentUser.SystemId));
            GlobalClass.MainWindow.Center.CloseChat(systemId);
            ShowRow(visitor, room);
        }

        /// <summary>
        /// The row of a chat: since when, how long, waiting or not, the visitor, the operators.
        /// </summary>
        private void ShowRow(User _visitor, ChatRoom _room)
        {
            DataGridViewRow row = null;
            foreach (DataGridViewRow candidate in dgvChatList.Rows)
                if ((string)candidate.Tag == _visitor.SystemId)
                    row = candidate;
            if (row == null)
            {
                row = dgvChatList.Rows[dgvChatList.Rows.Add()];
                row.Tag = _visitor.SystemId;
            }
            List<string> operators = new List<string>();
            foreach (KeyValuePair<string, string> member in _room.Members)
                if (member.Key != _visitor.SystemId)
                    operators.Add(member.Value);
            row.Cells[ColumnCreated.Index].Value = _visitor.TimeStart.ToString();
            row.Cells[ColumnDuration.Index].Value = TimeSpan.FromSeconds(Math.Max(0, Timestamp.Now() - _visitor.TimeStart.UnixTimestamp)).ToString();
            row.Cells[ColumnStatusText.Index].Value = GlobalResources.Language.GetString(_room.Queued ? "CHAT_WAITING" : "CHAT_ACTIVE");
            row.Cells[ColumnName.Index].Value = _visitor.Fullname;
            row.Cells[ColumnOperator.Index].Value = string.Join(", ", operators.ToArray());
        }

        private static string Read(XmlNode _node, string _name)
        {
            return _node.Attributes[_name] != null ? Base64.Decode(_node.Attributes[_name].InnerText) ?? "" : "";
        }
    }
}
