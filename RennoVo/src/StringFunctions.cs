using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace RennoVo
{
    /// <summary>
    /// This class provides several string conversions.
    /// </summary>
    public static class StringFunctions
    {
        /// <summary>
        /// True for a web address: text starting with http://, https:// or www. (no spaces).
        /// <summary>
        /// The strength of a password, 0 to 5: a point for 8 characters or more, for lower case,
        /// upper case, digits and other characters.
        /// </summary>
        public static int CheckStrength(string _password)
        {
            int strength = _password.Length >= 8 ? 1 : 0;
            foreach (string pattern in new string[] { "[a-z]", "[A-Z]", "[0-9]", "[^a-zA-Z0-9]" })
                if (Regex.IsMatch(_password, pattern))
                    strength++;
            return strength;
        }

        /// </summary>
        public static bool IsLink(string _text)
        {
            if (string.IsNullOrEmpty(_text) || _text.Trim().IndexOf(' ') >= 0)
                return false;
            string text = _text.Trim().ToLowerInvariant();
            return text.StartsWith("http://") || text.StartsWith("https://") || text.StartsWith("www.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RegexValidate(string _pattern, string _input)
        {
            // The pattern is not anchored, so any partial match passes, and a match of zero length
            // counts as false.
            Regex regex = new Regex(_pattern);
            return regex.Match(_input).Length > 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReplacementsIncomming(string post)
        {
            post = post.Replace("+XxNA_NEWLINExx+", "\n");
            post = post.Replace("+XxNA_RETURNxx+", "\r");
            post = post.Replace("+XxNA_TABSTOP_x+", "\t");
            return post;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string HTMLStripTags(string _str)
        {
            // Any failure, including null input, returns the input unchanged.
            try
            {
                return Regex.Replace(_str, "<(?!/?(?:div|br|p)\\b)[^>]*>", "").Replace("</div>", "\n");
            }
            catch (Exception) { }
            return _str;
        }

        /// <summary>
        /// The text of an HTML fragment without its tags; with _lineBreaks the ends of lines,
        /// paragraphs and blocks (br, p, div) become line breaks.
        /// </summary>
        public static string HTMLStripTags(string _str, bool _lineBreaks)
        {
            return HTMLStripTags(_str, _lineBreaks, false);
        }

        /// <summary>
        /// As HTMLStripTags(string, bool); with _decode the entities are decoded as well.
        /// </summary>
        public static string HTMLStripTags(string _str, bool _lineBreaks, bool _decode)
        {
            if (_str == null)
                return null;
            string text = _lineBreaks ? Regex.Replace(_str, "<br\\s*/?>|</p>|</div>", "\n", RegexOptions.IgnoreCase) : _str;
            text = Regex.Replace(text, "<[^>]*>", "");
            return _decode ? HTMLDecode(text) : text;
        }

        /// <summary>
        /// Decodes the HTML entities of a text.
        /// </summary>
        public static string HTMLDecode(string _str)
        {
            return System.Web.HttpUtility.HtmlDecode(_str);
        }

        /// <summary>
        /// Formats a xml string.
        /// </summary>
        /// <param name="_html">String to format.</param>
        /// <returns>Html string without xml characters.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string HTMLFormat(string _html)
        {
            // Null gives "". The two replacements do not interfere, since neither inserted entity
            // contains '<' or '>'.
            if (_html != null)
                return _html.Replace(">", "&gt;").Replace("<", "&lt;");
            return "";
        }

        /// <summary>
        /// Generates a password that meets all password rules defined in user input forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPassword(int _length)
        {
            // Base64 of ceil(1.5 × length) bytes yields at least twice length characters, so the
            // cut below always has enough characters and never reaches the trailing '=' padding
            // for length 2 or more. For example, length 8 gives 12 bytes, 16 characters, and the
            // first 8 are kept.
            byte[] letters = new byte[(int)Math.Ceiling(_length * 1.5)];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                rng.GetBytes(letters);

            string randomText = StringFunctions.Substring(Convert.ToBase64String(letters), 0, _length);

            // For length 8 this is 2: two upper-case characters, two lower-case, two unchanged,
            // then the remaining 2 unchanged.
            int specialCharacters = (int)Math.Ceiling(_length / 4.0);

            StringBuilder password = new StringBuilder();
            password.Append(StringFunctions.Substring(randomText, 0, specialCharacters).ToUpper());
            password.Append(StringFunctions.Substring(randomText, specialCharacters, specialCharacters).ToLower());
            password.Append(StringFunctions.Substring(randomText, specialCharacters * 2, specialCharacters));
            password.Append(StringFunctions.Substring(randomText, specialCharacters * 3, randomText.Length - (specialCharacters * 3)));

            return password.ToString();
        }
        /// <summary>
        /// Encodes a string as Base64 of its UTF-8 bytes.
        /// </summary>
        /// <param name="_input">String to encode.</param>
        /// <returns>Returns an encoded string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UTF8Encode(string _input)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(_input));
        }


        /// <summary>
        /// Decodes a Base64 string into UTF-8 text.
        /// </summary>
        /// <param name="_input">String to decode.</param>
        /// <returns>Returns a decoded string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UTF8Decode(string _input)
        {
            // Input that is not valid Base64 throws FormatException.
            byte[] b = Convert.FromBase64String(_input);
            return Encoding.UTF8.GetString(b, 0, b.Length);
        }

        /// <summary>
        /// Returns a substring without throwing any exceptions.
        /// </summary>
        /// <param name="_input">String value to extract substring from.</param>
        /// <param name="_start">Start of substring.</param>
        /// <param name="_length">Length of substring.</param>
        /// <returns>Substring</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Substring(string _input, int _start, int _length)
        {
            try
            {
                if (_input == null)
                    return "";
                // A start past the end, or a negative start or length, lands in the catch and
                // returns "".
                if (_input.Length >= _start + _length)
                    return _input.Substring(_start, _length);
                return _input.Substring(_start);
            }
            catch (Exception) { return ""; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string PHPSerialize(List<string> _items)
        {
            string items = "";
            // For the list ["ab"] this builds a:1:{s:2:"ab";}.
            foreach (string item in _items)
                items += "s:" + Encoding.UTF8.GetByteCount(item) + ":\"" + item + "\";";
            return "a:" + _items.Count + ":{" + items + "}";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> PHPUnserialize(string _serialized)
        {
            List<string> returnList = new List<string>();
            string[] p = _serialized.Split(':');
            Int32 count = Convert.ToInt32(p[1]);
            if (count > 0)
            {
                for (int i = 4; i < p.Length; i += 2)
                {
                    returnList.Add(p[i].Substring(1, p[i].LastIndexOf("\";") - 1));
                    if (i == Convert.ToInt32(value: p[1]) * 2 + 2)
                        break;
                }
            }
            return returnList;
        }
    }
}
