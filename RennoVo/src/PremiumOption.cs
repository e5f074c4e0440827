/*
 * Describes one optional server feature, read from an XML option node as an active flag and a
 * numeric type. The constructor parses the "active" attribute as a boolean and casts the integer
 * in the "type" attribute to PremiumOptionType. The two static methods give a fixed number and a
 * fixed string for Automation and Calendar, and fall back to 0 or an empty string for every other
 * type. ToString gives a display name for each type.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace RennoVo
{
	public partial class PremiumOption
    {
        public PremiumOption( XmlNode _option, string _serverId )
        {
            // Both attributes must be present: a missing one makes GetNamedItem return null so the
            // InnerText access throws, and text that is not a boolean or an integer throws from
            // bool.Parse or int.Parse.
            Active = bool.Parse(_option.Attributes.GetNamedItem("active").InnerText);
            // The cast does not check the number, so an integer with no matching enum member still
            // becomes the Type value, and ToString then falls back to the class name.
            Type = (PremiumOptionType)int.Parse(_option.Attributes.GetNamedItem("type").InnerText);
        }

        public bool Active
        {
            get { return m_Active; }
            set { m_Active = value; }
        }

        public static int GetPremiumOptionId(PremiumOptionType _type)
        {
            switch (_type)
            {
                case PremiumOptionType.Automation:
                    return 12;
                case PremiumOptionType.Calendar:
                    return 33;
                case PremiumOptionType.Geolocation:
                    break;
                case PremiumOptionType.Multiserver:
                    break;
                case PremiumOptionType.PENDING:
                    break;
                case PremiumOptionType.Reporting:
                    break;
                case PremiumOptionType.Translation:
                    break;
                default:
                    break;
            }
            // Every type except Automation and Calendar breaks out of the switch and ends up here.
            return 0;
        }

        public static string GetPremiumHash(string _serverId, PremiumOptionType _type)
        {
            switch (_type)
            {
                case PremiumOptionType.Automation:
                    return "<PREMIUM_HASH_AUTOMATION>";
                case PremiumOptionType.Calendar:
                    return "<PREMIUM_HASH_CALENDAR>";
                case PremiumOptionType.Geolocation:
                    break;
                case PremiumOptionType.Multiserver:
                    break;
                case PremiumOptionType.PENDING:
                    break;
                case PremiumOptionType.Reporting:
                    break;
                case PremiumOptionType.Translation:
                    break;
                default:
                    break;
            }
            return "";
        }

        private PremiumOptionType m_Type;
        public PremiumOptionType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        private bool m_Active;

        public override string ToString()
        {
            if (m_Type == PremiumOptionType.Automation)
                return "Automation";
            if (m_Type == PremiumOptionType.Calendar)
                return "Calendar";
            if (m_Type == PremiumOptionType.Geolocation)
                return "Geolocation";
            // Multiserver is shown as "Cluster", the only display name that differs from its enum
            // member.
            if (m_Type == PremiumOptionType.Multiserver)
                return "Cluster";
            if (m_Type == PremiumOptionType.PENDING)
                return "PENDING";
            if (m_Type == PremiumOptionType.Reporting)
                return "Reporting";
            if (m_Type == PremiumOptionType.Translation)
                return "Translation";
            return base.ToString();
        }
    }
}
