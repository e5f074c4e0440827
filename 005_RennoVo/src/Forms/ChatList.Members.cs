using System.Collections.Generic;
using System.Windows.Forms;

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
    }
}
