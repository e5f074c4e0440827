using System.Collections.Generic;

namespace RennoVo
{
    public partial class UserGroup
    {
        private string m_Name;

        /// <summary>
        /// A new group as the administration's wizard makes it: its name, and its description in
        /// each of the languages.
        /// </summary>
        public UserGroup(UserGroupType _type, string _id, string _name, Timestamp _date, string _description,
            bool _extern, bool _standard, bool _active, LanguageList _languages)
        {
            m_Type = _type;
            m_Id = _id;
            m_Name = _name;
            m_Created = _date;
            Dictionary<Language, string> descriptions = new Dictionary<Language, string>();
            foreach (Language language in _languages.Values)
                descriptions[language] = _description;
            m_Descriptions = descriptions;
            m_Extern = _extern;
            m_Standard = _standard;
            m_Discarded = !_active;
        }

        public string Name
        {
            get { return m_Name ?? string.Empty; }
            set { m_Name = value; }
        }
    }
}
