/*
 * Pairs an internal user with the name of an external chat participant, and offers a search over a
 * dictionary of such conversations. ConversationPartnerExists reads only the dictionary's values,
 * so the keys, whatever objects they are, play no part in the result.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RennoVo
{
    public class ExternConversation
    {
        private User m_InternalChatPartner;
        private string m_ExternalUsername;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExternConversation(User _internUser, string _userName)
        {
            // Both values go through the property setters, which only store them.
            this.InternalChatPartner = _internUser;
            this.ExternalUsername = _userName;
        }
        
        public string ExternalUsername
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ExternalUsername;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ExternalUsername = value;
            }
        }
        
        public User InternalChatPartner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_InternalChatPartner;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_InternalChatPartner = value;
            }
        }

        /// <summary>
        /// Returns true at the first conversation whose internal partner matches the given user
        /// under the == comparison. A null dictionary or no match returns false, and null entries
        /// are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConversationPartnerExists(Dictionary<object, ExternConversation> _conversations, User _user)
        {
            if (_conversations == null)
            {
                return false;
            }
            foreach (ExternConversation conversation in _conversations.Values)
            {
                if (conversation != null && conversation.InternalChatPartner == _user)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
