using System;
using System.Collections.Generic;
using System.Xml;

namespace RennoVo
{
    /// <summary>
    /// A visitor's rating as the server sends it: when it was given, for which operator, group,
    /// chat or ticket, who gave it, and the value of each criterion.
    /// </summary>
    public class Feedback
    {
        public string m_Id = string.Empty;
        public Timestamp m_Created;
        public string m_OperatorId = string.Empty;
        public string m_GroupId = string.Empty;
        public string m_ChatId = string.Empty;
        public string m_TicketId = string.Empty;
        public User m_User;
        public Dictionary<string, FeedbackCriteria> m_CriteriaList = new Dictionary<string, FeedbackCriteria>();

        /// <summary>
        /// Reads a rating node: its Base64 attributes (i id, cr creation time, oid operator, gid
        /// group, cid chat, tid ticket, uid, n name, e e-mail, c company, p phone) and one child
        /// per criterion (attribute i the criterion's id, the text the value). The creation time is
        /// moved by the server's time difference.
        /// </summary>
        public Feedback(XmlNode _node, int _timeDifference)
        {
            m_Id = Read(_node, "i");
            int created;
            int.TryParse(Read(_node, "cr"), out created);
            m_Created = new Timestamp(created, _timeDifference, TimeDifferenceOperation.Subtract);
            m_OperatorId = Read(_node, "oid");
            m_GroupId = Read(_node, "gid");
            m_ChatId = Read(_node, "cid");
            m_TicketId = Read(_node, "tid");
            m_User = new User(Read(_node, "uid"), UserType.External);
            m_User.Fullname = Read(_node, "n");
            m_User.Email = Read(_node, "e");
            m_User.Company = Read(_node, "c");
            m_User.Phone = Read(_node, "p");
            foreach (XmlNode child in _node.ChildNodes)
            {
                if (child.Attributes == null || child.Attributes["i"] == null)
                    continue;
                FeedbackCriteria criteria = new FeedbackCriteria();
                criteria.m_Id = Base64.Decode(child.Attributes["i"].InnerText);
                criteria.m_Value = Base64.Decode(child.InnerText);
                m_CriteriaList[criteria.m_Id] = criteria;
            }
        }

        private static string Read(XmlNode _node, string _attribute)
        {
            return _node.Attributes != null && _node.Attributes[_attribute] != null ? Base64.Decode(_node.Attributes[_attribute].InnerText) : string.Empty;
        }
    }

    /// <summary>
    /// A list the client asks the server for when it is needed (on demand): it remembers the
    /// time of the data it holds, which the next request sends so that only newer data comes.
    /// </summary>
    public class DemandControl
    {
        private string m_DataUpdateTime = string.Empty;

        public string DataUpdateTime
        {
            get { return m_DataUpdateTime; }
            set { m_DataUpdateTime = value ?? string.Empty; }
        }
    }
}
