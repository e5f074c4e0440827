/*
 * Carries the data of one chat handover: the user being forwarded, the receiving user, an added
 * note and the conversation text.
 */
namespace RennoVo
{
    public class UserForward
    {
        public string SenderSystemId { get; set; }
        public string TargetGroupdId { get; set; }
        public User ForwardedUser { get; set; }
        public User Receiver { get; set; }
        public string AdditionText { get; set; }
        public string Conversation { get; set; }

        public UserForward()
        {
        }

        /// <summary>
        /// Leaves SenderSystemId and TargetGroupdId null.
        /// </summary>
        public UserForward(User _ForwardedUser, User _Receiver, string _AdditionText, string _Conversation)
        {
            ForwardedUser = _ForwardedUser;
            Receiver = _Receiver;
            AdditionText = _AdditionText;
            Conversation = _Conversation;
        }
    }
}
