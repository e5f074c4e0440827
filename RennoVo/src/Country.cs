/*
 * Describes a country by its two-letter code, display name and an image index, and formats itself
 * as the name followed by the code in parentheses.
 */
using System;
using System.Resources;

namespace RennoVo
{
    public class Country
    {
        private string m_FullName;
        private string m_IsoTwoLetter;
        private int m_ImageIndex;

        public Country(string _isotwoletter, string _fullname)
        {
            m_IsoTwoLetter = _isotwoletter;
            m_FullName = _fullname;
            // Derives the index by looking up the lowercased code as a member name of
            // CountryImages, so "DE" becomes the value of member "de"; a code with no matching
            // member makes Enum.Parse throw.
            m_ImageIndex = (int)Enum.Parse(typeof(CountryImages), IsoTwoLetter.ToLower());
        }

        /// <summary>
        /// Takes the index as given, without checking it against CountryImages.
        /// </summary>
        public Country(string _isotwoletter, string _fullname, int _imageIndex)
        {
            m_IsoTwoLetter = _isotwoletter;
            m_FullName = _fullname;
            m_ImageIndex = _imageIndex;
        }

        public int ImageIndex
        {
            get { return m_ImageIndex; }
            set { m_ImageIndex = value; }
        }
        public string IsoTwoLetter
        {
            get { return m_IsoTwoLetter; }
            set { m_IsoTwoLetter = value; }
        }
        public string FullName
        {
            get { return m_FullName; }
            set { m_FullName = value; }
        }

        /// <summary>
        /// For example, name "Germany" with code "DE" gives "Germany (DE)".
        /// </summary>
        public override string ToString()
        {
            return m_FullName + " (" + m_IsoTwoLetter + ")";
        }
    }
}
