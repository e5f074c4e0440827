/*
 * Converts contact data between a Visitcard object, a Hashtable keyed by vCard property names, and
 * vCard 3.0 text. Generate(Visitcard) copies card fields into a table under keys such as
 * "TEL;VOICE" and passes it to Generate(Hashtable), which writes one "KEY:value" line per
 * non-empty entry between BEGIN and END lines. In the other direction, BuildFromFile reads a file
 * into text, BuildFromData splits that text into a key table, and BuildFromTable maps the keys
 * back to card fields by substring matching. An instance wraps one table, and its properties read
 * and write entries in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.IO;

namespace RennoVo
{
    public class VisitcardGenerator
    {
        /// <summary>
        /// Maps a property name to its value; a table passed to the constructor is stored by
        /// reference, so the caller and this instance see each other's changes.
        /// </summary>
        Hashtable m_Elements;

        public VisitcardGenerator() : this(null) { }

        /// <summary>
        /// A null argument gives an empty table, so later lookups never hit a null table.
        /// </summary>
        public VisitcardGenerator(Hashtable _elements)
        {
            if (_elements != null)
            {
                m_Elements = _elements;
            }
            else
            {
                m_Elements = new Hashtable();
            }
        }

        /// <summary>
        /// Returns the live table rather than a copy, so edits made through it change what the
        /// properties read.
        /// </summary>
        public Hashtable VCard
        {
            get
            {
                return m_Elements;
            }
        }

        #region properties

        public string FirstName
        {
            get
            {
                // N holds the family name, then the given name, split on ';'.
                string[] _parts = GetProperty("N").Split(';');
                // For example "Doe;John" gives "John", and a value with no ';' gives "".
                return _parts.Length > 1 ? _parts[1] : "";
            }
        }

        public string Name
        {
            get
            {
                // A missing N gives "" here, because splitting "" yields one empty part.
                return GetProperty("N").Split(';')[0];
            }
        }

        public string TelVoice
        {
            get
            {
                return GetProperty("TEL;VOICE");
            }
            set
            {
                SetProperty("TEL;VOICE", value);
            }
        }

        public string TelFax
        {
            get
            {
                return GetProperty("TEL;FAX");
            }
            set
            {
                SetProperty("TEL;FAX", value);
            }
        }

        public string CellTelVoice
        {
            get
            {
                return GetProperty("TEL;CELL");
            }
            set
            {
                SetProperty("TEL;CELL", value);
            }
        }

        public string Organisation
        {
            get
            {
                return GetProperty("ORG");
            }
            set
            {
                SetProperty("ORG", value);
            }
        }

        public string WorkAddress
        {
            get
            {
                return GetProperty("ADR");
            }
            set
            {
                SetProperty("ADR", value);
            }
        }

        public string Note
        {
            get
            {
                return GetProperty("NOTE");
            }
            set
            {
                SetProperty("NOTE", value);
            }
        }

        public string Gender
        {
            get
            {
                return GetProperty("GENDER");
            }
            set
            {
                SetProperty("GENDER", value);
            }
        }

        public string PreferedInternetEmailAddress
        {
            get
            {
                return GetProperty("EMAIL;INTERNET;PREF");
            }
            set
            {
                SetProperty("EMAIL;INTERNET;PREF", value);
            }
        }

        public string Languages
        {
            get
            {
                return GetProperty("LANGUAGES");
            }
            set
            {
                SetProperty("LANGUAGES", value);
            }
        }
        #endregion

        #region general
        /// <summary>
        /// A null or empty value removes the key instead of storing it, so entries set through here
        /// are always non-empty strings.
        /// </summary>
        private void SetProperty(string strElement, string strValue)
        {
            if (m_Elements.ContainsKey(strElement))
            {
                if (strValue == null || strValue == "")
                    m_Elements.Remove(strElement);
                else
                    m_Elements[strElement] = strValue;
            }
            else
            {
                if (strValue != null && strValue != "")
                    m_Elements.Add(strElement, strValue);
            }
        }

        /// <summary>
        /// A missing key reads as "", so the getters never return null; values go through ToString,
        /// so non-string values added via VCard still read.
        /// </summary>
        private string GetProperty(string strElement)
        {
            if (m_Elements.ContainsKey(strElement))
                return m_Elements[strElement].ToString();
            else
                return "";
        }

        public static string Generate(Visitcard _card)
        {
            Hashtable _elements = new Hashtable();
            _elements.Add("TEL;VOICE", _card.Phone);
            _elements.Add("TEL;FAX", _card.Fax);
            _elements.Add("TEL;CELL", _card.TelMobile);
            _elements.Add("ORG", _card.Company);
            _elements.Add("ADR", _card.Street);
            _elements.Add("NOTE", _card.Comments);
            // Any gender other than Female is written as "male".
            _elements.Add("GENDER", _card.Gender == RennoVo.Gender.Female ? "female" : "male");
            _elements.Add("EMAIL;INTERNET;PREF", _card.Email);
            _elements.Add("LANGUAGES", _card.Languages);
            // Null card fields stay in the table here but are skipped by the overload below.
            return Generate(_elements);
        }
        public static string Generate(Hashtable _elements)
        {
            StringBuilder _builder = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            // Hashtable enumeration order is unspecified, so the property lines may appear in any
            // order between the fixed header and footer.
            foreach (DictionaryEntry entry in _elements)
            {
                if (entry.Value != null && entry.Value.ToString() != "")
                    _builder.Append(entry.Key.ToString() + ":" + entry.Value.ToString() + "\r\n");
            }
            _builder.Append("END:VCARD\r\n");
            return _builder.ToString();
        }
        public static Visitcard BuildFromData(string _data)
        {
            // Splits on '\n' only; the Trim below strips the '\r' left over from CRLF line
            // endings.
            string[] _lines = _data.Split(new char[] { '\n' });
            Hashtable _elements = new Hashtable();
            foreach (string _line in _lines)
            {
                // Only the key comes from this split; the value is cut from the trimmed line after
                // the first ':', so colons inside it survive. For example, "NOTE:a:b" gives the
                // key NOTE and the value "a:b". Lines without ':' are dropped, while BEGIN and
                // VERSION lines are kept but match no field later.
                string[] _keySet = _line.Trim().Split(new char[] { ':' });
                if (_keySet.Length >= 2)
                {
                    // A repeated key overwrites the earlier one, so the last line with that key
                    // wins.
                    _elements[_keySet[0].ToUpper()] = _line.Trim().Substring(_keySet[0].Length + 1);
                }
            }
            return BuildFromTable(_elements);
        }
        public static Visitcard BuildFromFile(string _file)
        {
            StreamReader _reader = new StreamReader(_file);
            string _data = _reader.ReadToEnd();
            _reader.Close();
            // The whole file is read into memory before parsing starts.
            return BuildFromData(_data);
        }

        public static Visitcard BuildFromTable(Hashtable _elements)
        {
            // Any field with no matching key keeps its Visitcard default.
            Visitcard _card = new Visitcard();
            foreach (DictionaryEntry entry in _elements)
            {
                // Keys are tested by substring in this order, and the first match wins, so
                // "TEL;CELL;VOICE" fills Phone and "ADR;WORK" still fills Street. If several keys
                // map to one field, the one enumerated last wins, in unspecified order.
                if (entry.Key.ToString().ToUpper().Contains("TEL") && entry.Key.ToString().ToUpper().Contains("VOICE"))
                    _card.Phone = entry.Value.ToString();

                else if (entry.Key.ToString().ToUpper().Contains("TEL") && entry.Key.ToString().ToUpper().Contains("FAX"))
                    _card.Fax = entry.Value.ToString();

                else if (entry.Key.ToString().ToUpper().Contains("TEL") && entry.Key.ToString().ToUpper().Contains("CELL"))
                    _card.TelMobile = entry.Value.ToString();

                else if (entry.Key.ToString().ToUpper().Contains("ORG"))
                    _card.Company = entry.Value.ToString();

                else if (entry.Key.ToString().ToUpper().Contains("ADR"))
                    _card.Street = entry.Value.ToString();

                else if (entry.Key.ToString().ToUpper().Contains("NOTE"))
                    _card.Comments = entry.Value.ToString();

                else if (entry.Key.ToString().ToUpper().Contains("GENDER"))
                    _card.Gender = entry.Value.ToString() == "female" ? RennoVo.Gender.Female : RennoVo.Gender.Male;

                else if (entry.Key.ToString().ToUpper().Contains("EMAIL") && entry.Key.ToString().ToUpper().Contains("INTERNET"))
                    _card.Email = entry.Value.ToString();

                else if (entry.Key.ToString().ToUpper().Contains("LANGUAGES"))
                    _card.Languages = entry.Value.ToString();
            }
            return _card;
        }

        #endregion
    }
}
