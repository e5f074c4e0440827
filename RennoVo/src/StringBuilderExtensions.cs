using System;
using System.Text;

namespace RennoVo
{
    public static class StringBuilderExtensions
    {
        /// <summary>
        /// Builds a PHP file from the given lines: each line on its own, framed by the PHP open
        /// and close tags. Null lines are left out.
        /// </summary>
        public static string CreatePhpSafe(params string[] _lines)
        {
            StringBuilder builder = new StringBuilder("<?php" + Environment.NewLine);
            foreach (string line in _lines)
            {
                if (line != null)
                    builder.Append(line + Environment.NewLine);
            }
            builder.Append("?>");
            return builder.ToString();
        }
    }
}
