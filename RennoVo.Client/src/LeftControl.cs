using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The left panel: the operators and the visitors in chat, one node each under two heads.
    /// A user with something waiting (a message, a ticket notification) blinks.
    /// </summary>
    public class LeftControl : UserControl
    {
        private TreeView m_Users;
        private TreeNode m_Internals;
        private TreeNode m_Externals;

        public LeftControl()
        {
            this.m_Users = new TreeView();
            this.m_Users.Dock = DockStyle.Fill;
            this.m_Users.BorderStyle = BorderStyle.None;
            this.m_Users.HideSelection = false;
            this.m_Internals = this.m_Users.Nodes.Add("internals", GlobalResources.Language.GetString("Operators online"));
            this.m_Externals = this.m_Users.Nodes.Add("externals", GlobalResources.Language.GetString("VISITORS_IN_CHAT"));
            this.Controls.Add(this.m_Users);
        }

        /// <summary>
        /// Brings the nodes in line with the registered users and lets the waiting ones blink:
        /// each table holds the system ids of users with something waiting (0: a ticket
        /// notification, 1: a message).
        /// </summary>
        public void SwitchUserIcons(Hashtable _internals, Hashtable _externals, bool _blinkState)
        {
            this.m_Users.BeginUpdate();
            try
            {
                this.SyncNodes(this.m_Internals, UserType.Internal);
                this.SyncNodes(this.m_Externals, UserType.External);
                this.Blink(this.m_Internals, _internals, _blinkState);
                this.Blink(this.m_Externals, _externals, _blinkState);
            }
            finally
            {
                this.m_Users.EndUpdate();
            }
        }

        private void SyncNodes(TreeNode _head, UserType _type)
        {
            for (int i = _head.Nodes.Count - 1; i >= 0; i--)
            {
                string id = _head.Nodes[i].Name;
                if (!DataBox.RegisteredUsers.ContainsKey(id) || !this.IsShown(DataBox.RegisteredUsers[id], _type))
                    _head.Nodes.RemoveAt(i);
            }
            foreach (User user in DataBox.RegisteredUsers.Values)
            {
                if (!this.IsShown(user, _type))
                    continue;
                string name = string.IsNullOrEmpty(user.Fullname) ? user.SystemId : user.Fullname;
                if (!_head.Nodes.ContainsKey(user.SystemId))
                    _head.Nodes.Add(user.SystemId, name);
                else if (_head.Nodes[user.SystemId].Text != name)
                    _head.Nodes[user.SystemId].Text = name;
            }
            _head.Expand();
        }

        /// <summary>
        /// Under its head a user shows while online: an operator whose status isn't offline, a
        /// visitor while in a chat.
        /// </summary>
        private bool IsShown(User _user, UserType _type)
        {
            if (_user.Type != _type)
                return false;
            return _type == UserType.External ? DataBox.VisitorChatRooms.ContainsKey(_user.SystemId) : _user.UserStatusServer != UserStatus.Offline;
        }

        private void Blink(TreeNode _head, Hashtable _waiting, bool _blinkState)
        {
            foreach (TreeNode node in _head.Nodes)
            {
                bool on = _waiting != null && _waiting.ContainsKey(node.Name) && _blinkState;
                Color color = on ? SystemColors.HighlightText : this.m_Users.ForeColor;
                Color back = on ? SystemColors.Highlight : this.m_Users.BackColor;
                if (node.ForeColor != color)
                    node.ForeColor = color;
                if (node.BackColor != back)
                    node.BackColor = back;
            }
        }
    }
}
