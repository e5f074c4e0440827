/*
 * Hosts the chat grid in a user control and routes cell double-clicks and the Join Chat and Close
 * Chat menu items to the join and leave routines.
 */
using System;
using System.Windows.Forms;

namespace RennoVo.Forms
{
    public partial class ChatList : UserControl
    {
        public ChatList()
        {
            InitializeComponent();
            dgvChatList.ContextMenuStrip = cmsChatList;
            // Double-clicking a cell joins the same way as the Join Chat menu item.
            dgvChatList.CellDoubleClick += delegate { JoinSelectedChats(); };
            tsmiJoin.Click += delegate { JoinSelectedChats(); };
            tsmiCloseChat.Click += delegate { LeaveSelectedChats(); };
        }

        /// <summary>
        /// Only the "5 (highest)" priority item is wired to this handler.
        /// </summary>
        private void highToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
