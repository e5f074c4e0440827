using System;
using System.Collections.Generic;
using System.Xml;

namespace RennoVo
{
    /// <summary>
    /// Keyed by string; entries are User values, so the key is the only uniqueness rule this class
    /// enforces.
    /// </summary>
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

        /// <summary>
        /// The getter always yields 0 and the setter discards its value, so m_UsersOnline is never
        /// read or written through this property.
        /// </summary>
        public int UsersOnline { get { return 0; } set { } }

        public string CreatePHP()
        {
            return "";
        }

        public void Import(System.Xml.XmlNode _userNode, bool _doUpdateConversion)
        {

        }

        /// <summary>
        /// Always returns null, so callers must handle a null result for every id.
        /// </summary>
        public User GetByUserId(string _userId)
        {
            return null;
        }

        /// <summary>
        /// Takes an object index and always yields the default UserLevel, whatever is passed.
        /// </summary>
        public static UserLevel UserLevelByIndex(object _index)
        {
            return default(UserLevel);
        }

        /// <summary>
        /// The amount getters return double, except the active count, which returns int; all of
        /// them currently yield 0.
        /// </summary>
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
            return 0;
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

        /// <summary>
        /// Both name lookups return an empty string rather than null, so callers cannot tell an
        /// unknown id from a blank name.
        /// </summary>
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
            return null;
        }

        public UserList(XmlNode _groupNode, bool _doUpdateConversion)
        {

        }
    }
}
