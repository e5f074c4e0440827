using System.Web;

namespace RennoVo
{
    /// <summary>
    /// What the operator does towards visitors' chats.
    /// </summary>
    public static class ExternUsers
    {
        /// <summary>
        /// Writes into the visitor's chat view that the operator has left the chat, naming the
        /// members who remain.
        /// </summary>
        public static void DisplayLeaveChat(User _visitor, User _operator, ChatRoom _room, string _remainingMembers)
        {
            if (_visitor == null || _operator == null || !DataBox.RegisteredChatControls.ContainsKey(_visitor.SystemId))
                return;
            string text = HttpUtility.HtmlEncode(_operator.Fullname) + " " + HttpUtility.HtmlEncode(GlobalResources.Language.GetString("CHAT_LEFT"));
            if (!string.IsNullOrEmpty(_remainingMembers))
                text += " (" + HttpUtility.HtmlEncode(_remainingMembers) + ")";
            DataBox.RegisteredChatControls[_visitor.SystemId].AddMessage("<div class=\"system\">" + text + "</div>");
            _room.Members.Remove(_operator.SystemId);
        }

        /// <summary>
        /// Asks the visitor, through the chat window open on the visitor's page, to chat with
        /// the operator.
        /// </summary>
        public static void StartOverlayChat(Visitor _visitor)
        {
            if (_visitor == null || GlobalClass.CurrentUser == null)
                return;
            DataBox.PostData.ChatRequests.Enqueue(new ChatRequest(_visitor, GlobalClass.CurrentUser.SystemId));
            DataBox.SetActivity(true);
        }
    }
}
