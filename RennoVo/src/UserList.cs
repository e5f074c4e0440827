/*
 * Keeps users in a dictionary keyed by id and syncs its internal users with an XML list of
 * operator nodes whose attribute values are Base64 encoded. Import creates or updates one internal
 * user per operator node, then drops internal users the list no longer holds, and leaves users of
 * other types untouched. The XmlNode constructor runs Import at once, and the lookups and counts
 * then read the same dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace RennoVo
{
    [Serializable]
    public class UserList : Dictionary<string, User>
    {
        #region CtorDefault

        public UserList()
        {

        }

        #endregion

        #region CtorImport

        public UserList(UserList _import)
        {

        }

        #endregion

        private int m_UsersOnline;

        public int UsersOnline { get { return 0; } set { } }

        public string CreatePHP()
        {
            return "";
        }

        /// <summary>
        /// Takes the operators of the server's operators area (its operator nodes, values Base64
        /// encoded): each becomes or updates an internal user under its id; internal users the
        /// area no longer lists are dropped.
        /// </summary>
        public void Import(System.Xml.XmlNode _userNode, bool _doUpdateConversion)
        {
            List<string> listed = new List<string>();
            foreach (XmlNode node in _userNode.SelectNodes("operator"))
            {
                // Each operator node needs an id attribute; without one the indexer yields null
                // and reading InnerText throws.
                string id = Base64.Decode(node.Attributes["id"].InnerText);
                listed.Add(id);
                User user;
                // An existing entry is reused, so a known operator keeps its object and only its
                // fields are rewritten.
                if (!this.TryGetValue(id, out user))
                    this[id] = user = new User(id, UserType.Internal);
                user.Username = id;
                user.Fullname = ReadAttribute(node, "fullname");
                user.Email = ReadAttribute(node, "email");
                user.Description = ReadAttribute(node, "description");
                // Splits on commas and drops empty pieces, so "a,,b" gives two groups and a
                // missing groups attribute gives an empty list.
                user.Groups = new List<string>(ReadAttribute(node, "groups").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                int number;
                // Status and level change only when the decoded text parses as an integer, so "2"
                // becomes (UserStatus)2, while text that does not parse leaves an existing user's
                // earlier value.
                if (int.TryParse(ReadAttribute(node, "status"), out number))
                    user.UserStatusServer = (UserStatus)number;
                if (int.TryParse(ReadAttribute(node, "level"), out number))
                    user.Level = (UserLevel)number;
            }
            // Ids are gathered first and removed afterwards because removing from a Dictionary
            // while enumerating its Values throws InvalidOperationException.
            List<string> gone = new List<string>();
            foreach (User user in this.Values)
                if (user.Type == UserType.Internal && !listed.Contains(user.SystemId))
                    gone.Add(user.SystemId);
            foreach (string id in gone)
                this.Remove(id);
        }

        private static string ReadAttribute(XmlNode _node, string _name)
        {
            // A missing attribute and a null decode result both come back as an empty string, so
            // callers never get null.
            return _node.Attributes[_name] != null ? Base64.Decode(_node.Attributes[_name].InnerText) ?? "" : "";
        }

        public User GetByUserId(string _userId)
        {
            return null;
        }

        public static UserLevel UserLevelByIndex(object _index)
        {
            return default(UserLevel);
        }

        public double GetExternUserAmount()
        {
            return 0;
        }

        public double GetInternalUserAmount()
        {
            return 0;
        }

        public double GetInternalOnlineUserAmount()
        {
            // Counts internal users whose server status is anything but Offline.
            double amount = 0;
            foreach (User user in this.Values)
                if (user.Type == UserType.Internal && user.UserStatusServer != UserStatus.Offline)
                    amount++;
            return amount;
        }

        public double GetExternalOpenUserAmount()
        {
            return 0;
        }

        public int GetExternalActiveUserAmount()
        {
            return 0;
        }

        public double GetGlobalExternalOnlineChatAmount()
        {
            return 0;
        }

        public string GetInternalUserNameBySessId(string _systemId)
        {
            return "";
        }

        public string GetInternalUserNameById(string _id)
        {
            return "";
        }

        public User GetInternalUserById(string _id)
        {
            User user;
            // A key that exists but belongs to a non-internal user also yields null.
            return TryGetValue(_id, out user) && user.Type == UserType.Internal ? user : null;
        }

        public UserList(XmlNode _groupNode, bool _doUpdateConversion)
        {
            Import(_groupNode, _doUpdateConversion);
        }
    }
}
