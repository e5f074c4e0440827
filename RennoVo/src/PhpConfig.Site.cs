using System;
using System.Collections.Generic;
using System.Xml;

namespace RennoVo
{
    public partial class PhpConfig
    {
        private bool m_AnonymizedFeedback;
        private bool m_MaskIP;
        private Dictionary<string, FeedbackCriteria> m_FeedbackCriteria = new Dictionary<string, FeedbackCriteria>();
        private Dictionary<int, Input> m_Inputs = new Dictionary<int, Input>();

        /// <summary>
        /// Ratings are shown without the visitor's data, operator, group and time.
        /// </summary>
        public bool AnonymizedFeedback
        {
            get { return m_AnonymizedFeedback; }
            set { m_AnonymizedFeedback = value; }
        }

        /// <summary>
        /// Visitors' IP addresses are shown masked.
        /// </summary>
        public bool MaskIP
        {
            get { return m_MaskIP; }
            set { m_MaskIP = value; }
        }

        /// <summary>
        /// The rating criteria of the site by their id.
        /// </summary>
        public Dictionary<string, FeedbackCriteria> FeedbackCriteria
        {
            get { return m_FeedbackCriteria; }
        }

        /// <summary>
        /// Takes the site's rating criteria as the server names them in its site node (criteria
        /// nodes: id, type Rating or Text, title).
        /// </summary>
        public void ImportFeedbackCriteria(XmlNode _site)
        {
            m_FeedbackCriteria.Clear();
            foreach (XmlNode node in _site.SelectNodes("criteria"))
            {
                FeedbackCriteria criteria = new FeedbackCriteria();
                criteria.m_Id = criteria.CriteriaName = node.Attributes["id"].Value;
                criteria.Type = (FeedbackType)Enum.Parse(typeof(FeedbackType), node.Attributes["type"].Value);
                criteria.CriteriaTitle = node.Attributes["title"].Value;
                m_FeedbackCriteria[criteria.m_Id] = criteria;
            }
        }

        /// <summary>
        /// The input fields of the site's chat and message forms by their index.
        /// </summary>
        public Dictionary<int, Input> Inputs
        {
            get { return m_Inputs; }
            set { m_Inputs = value; }
        }

        /// <summary>
        /// The names of the custom input fields by their index (the custom ones of Inputs).
        /// </summary>
        public Dictionary<int, string> CustomFields
        {
            get
            {
                Dictionary<int, string> fields = new Dictionary<int, string>();
                foreach (KeyValuePair<int, Input> input in m_Inputs)
                    if (input.Value.Custom)
                        fields[input.Key] = input.Value.Name;
                return fields;
            }
        }
    }
}
