using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The data the client holds from the server while logged on: users, visitors, groups, chat
    /// rooms and chat views, what waits to be posted, and the hashcodes of what it has.
    /// </summary>
    public static class DataBox
    {
        private static UserList m_RegisteredUsers = new UserList();
        private static VisitorList m_RegisteredVisitors = new VisitorList();
        private static UserGroupList m_RegisteredGroups = new UserGroupList();
        private static ChatControlList m_RegisteredChatControls = new ChatControlList();
        private static ChatRoomList m_VisitorChatRooms = new ChatRoomList();
        private static Dictionary<string, Form> m_OpenForms = new Dictionary<string, Form>();
        private static ServerHashcodes m_Hashcodes = new ServerHashcodes();
        private static bool m_ShoutPollNeeded;

        /// <summary>
        /// What waits to be posted with the next poll.
        /// </summary>
        public static PostDataHolder PostData = new PostDataHolder(true);

        /// <summary>
        /// The time of the newest visitor's chat post received, in milliseconds as the server
        /// sends it; the polls send it back (p_ext_p) apart from the offline messages' time.
        /// </summary>
        public static long PostsEndTime;

        /// <summary>
        /// The number of items the server sends in one load of a list (archive, tickets); a
        /// batch of this size means more are waiting.
        /// </summary>
        public const int DataItemLoads = 50;

        public static UserList RegisteredUsers
        {
            get { return m_RegisteredUsers; }
        }

        public static VisitorList RegisteredVisitors
        {
            get { return m_RegisteredVisitors; }
        }

        public static UserGroupList RegisteredGroups
        {
            get { return m_RegisteredGroups; }
        }

        public static ChatControlList RegisteredChatControls
        {
            get { return m_RegisteredChatControls; }
        }

        public static ChatRoomList VisitorChatRooms
        {
            get { return m_VisitorChatRooms; }
        }

        /// <summary>
        /// The open sub-windows (visitor details and the like) by their key.
        /// </summary>
        public static Dictionary<string, Form> OpenForms
        {
            get { return m_OpenForms; }
        }

        public static ServerHashcodes Hashcodes
        {
            get { return m_Hashcodes; }
            set { m_Hashcodes = value; }
        }

        /// <summary>
        /// When set, the next poll goes out after one second instead of after the poll
        /// frequency.
        /// </summary>
        public static bool ShoutPollNeeded
        {
            get { return m_ShoutPollNeeded; }
            set { m_ShoutPollNeeded = value; }
        }

        /// <summary>
        /// The time of the newest message received, as the polls send it back to the server.
        /// </summary>
        public static string LastReception
        {
            get { return ServerHashcodes.MessagesEndTime; }
        }

        public static void SetMessageReception(long _time)
        {
            ServerHashcodes.MessagesEndTime = _time.ToString();
        }

        /// <summary>
        /// Flags that the client has something for the server, which then goes out with a shout
        /// poll.
        /// </summary>
        public static void SetActivity(bool _pending)
        {
            SetActivity(_pending, false, true);
        }

        /// <summary>
        /// Flags that the client has something for the server. _resetHashcodes makes the server
        /// send all its data again; _shoutPoll sends the next poll after one second.
        /// </summary>
        public static void SetActivity(bool _pending, bool _resetHashcodes, bool _shoutPoll)
        {
            if (_resetHashcodes)
                m_Hashcodes = new ServerHashcodes();
            if (_pending && _shoutPoll)
                m_ShoutPollNeeded = true;
        }

        /// <summary>
        /// Drops the visitors' data: their chat rooms, the external users and, with _visitors,
        /// the visitor list.
        /// </summary>
        public static void ClearExternalData(bool _visitors)
        {
            m_VisitorChatRooms.Clear();
            List<string> external = new List<string>();
            foreach (User user in m_RegisteredUsers.Values)
                if (user.Type == UserType.External)
                    external.Add(user.SystemId);
            foreach (string id in external)
                m_RegisteredUsers.Remove(id);
            if (_visitors)
                m_RegisteredVisitors.Clear();
            m_Hashcodes.ExternUsers = string.Empty;
        }

        /// <summary>
        /// Drops the operators' data: the internal users and the groups.
        /// </summary>
        public static void ClearInternalData()
        {
            List<string> internals = new List<string>();
            foreach (User user in m_RegisteredUsers.Values)
                if (user.Type == UserType.Internal)
                    internals.Add(user.SystemId);
            foreach (string id in internals)
                m_RegisteredUsers.Remove(id);
            m_RegisteredGroups.Clear();
            m_Hashcodes.InternUsers = m_Hashcodes.InternGroups = string.Empty;
        }
    }

    /// <summary>
    /// The chat views by the system id of the user or group they chat with.
    /// </summary>
    public class ChatControlList : Dictionary<string, DynamicCenterControl>
    {
        /// <summary>
        /// True when a chat view for the id exists and is shown.
        /// </summary>
        public bool IsVisibleControl(string _systemId)
        {
            DynamicCenterControl control;
            return _systemId != null && this.TryGetValue(_systemId, out control) && control.Visible;
        }
    }

    /// <summary>
    /// The chat rooms of the visitors, by the visitor's system id.
    /// </summary>
    public class ChatRoomList : Dictionary<string, ChatRoom>
    {
        /// <summary>
        /// The number of chats waiting in the queue for an operator.
        /// </summary>
        public int GetQueuedAmount()
        {
            int amount = 0;
            foreach (ChatRoom room in this.Values)
                if (room.Queued)
                    amount++;
            return amount;
        }
    }

    /// <summary>
    /// A visitor's chat: its members (system id and name) and whether it waits in the queue.
    /// </summary>
    public class ChatRoom
    {
        private Dictionary<string, string> m_Members = new Dictionary<string, string>();
        private bool m_Queued;

        public bool Queued
        {
            get { return m_Queued; }
            set { m_Queued = value; }
        }

        public Dictionary<string, string> Members
        {
            get { return m_Members; }
        }

        public bool ContainsMember(string _systemId)
        {
            return m_Members.ContainsKey(_systemId);
        }

        /// <summary>
        /// The names of the members other than the given one, separated by commas.
        /// </summary>
        public string GetMemberNames(string _exceptSystemId)
        {
            List<string> names = new List<string>();
            foreach (KeyValuePair<string, string> member in m_Members)
                if (member.Key != _exceptSystemId)
                    names.Add(member.Value);
            return string.Join(", ", names.ToArray());
        }
    }
}
