using System;

namespace RennoVo
{
    public partial class DynamicCenterControl
    {
        /// <summary>
        /// Clicking the chat's button opens the chat: its messages count as read and its browser
        /// is brought to the front.
        /// </summary>
        private void DynamicCenterControl_Click(object sender, EventArgs e)
        {
            m_ReceivedMessages = 0;
            if (m_ChatBrowser != null)
            {
                m_ChatBrowser.Visible = true;
                m_ChatBrowser.BringToFront();
            }
        }
    }
}
