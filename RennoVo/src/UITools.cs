using System;
using System.Collections.Generic;
using System.Globalization;

namespace RennoVo.GUI
{
    /// <summary>
    /// Helpers for the plain text files the program keeps beside its settings (the saved server
    /// logons among them): semicolon-separated rows and the date format they use.
    /// </summary>
    public static class UITools
    {
        /// <summary>
        /// Format of the dates written into these files; culture independent so that a file
        /// reads back the same on any machine.
        /// </summary>
        private const string m_DateFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Splits text into rows (one a line, empty lines skipped) and each row into its
        /// semicolon-separated fields. A field in double quotes may hold semicolons; a doubled
        /// quote inside it stands for one quote.
        /// </summary>
        public static List<string[]> ParseCSV(string _csv)
        {
            List<string[]> rows = new List<string[]>();
            if (string.IsNullOrEmpty(_csv))
                return rows;
            foreach (string line in _csv.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                if (line.Length == 0)
                    continue;
                List<string> fields = new List<string>();
                System.Text.StringBuilder field = new System.Text.StringBuilder();
                bool quoted = false;
                for (int i = 0; i < line.Length; i++)
                {
                    char c = line[i];
                    if (quoted)
                    {
                        if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                        {
                            field.Append('"');
                            i++;
                        }
                        else if (c == '"')
                            quoted = false;
                        else
                            field.Append(c);
                    }
                    else if (c == '"' && field.Length == 0)
                        quoted = true;
                    else if (c == ';')
                    {
                        fields.Add(field.ToString());
                        field.Length = 0;
                    }
                    else
                        field.Append(c);
                }
                fields.Add(field.ToString());
                rows.Add(fields.ToArray());
            }
            return rows;
        }

        /// <summary>
        /// Reads a date written by GetString; anything else gives DateTime.MinValue.
        /// </summary>
        public static DateTime GetDateTime(string _value)
        {
            DateTime result;
            if (DateTime.TryParseExact(_value, m_DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;
            return DateTime.MinValue;
        }

        /// <summary>
        /// Writes a date in the files' format.
        /// </summary>
        public static string GetString(DateTime _value)
        {
            return _value.ToString(m_DateFormat, CultureInfo.InvariantCulture);
        }
    }
}
