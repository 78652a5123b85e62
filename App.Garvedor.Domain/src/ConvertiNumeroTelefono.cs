/*
 * Turns free-form phone text into digits using the telephone keypad letter groups, keeping spaces
 * and digits and dropping every other character.
 */
using System;
using System.Linq;
using System.Text;

namespace App.Garvedor.Domain
{
public static class ConvertiNumeroTelefono
    {
        /// <summary>
        /// Null or blank input returns an empty string; otherwise the text is uppercased, so case
        /// does not matter. Example: "1-800-flowers" gives "18003569377", the dashes dropped and
        /// FLOWERS read as 3569377.
        /// </summary>
        public static string ToNumber(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
                return "";
            
            raw = raw.ToUpperInvariant();

            var newNumber = new StringBuilder();
            foreach (var c in raw)
            {
                if (" 0123456789".Contains(c))
                    newNumber.Append(c);
                else
                {
                    var result = TranslateToNumber(c);
                    if (result != null)
                        newNumber.Append(result);
                }
            }
            return newNumber.ToString();
        }

        private static bool Contains(this string keyString, char c)
        {
            return keyString.IndexOf(c) >= 0;
        }

        /// <summary>
        /// Returns null for anything outside A to Z, such as '+', '-' or accented letters, which
        /// tells ToNumber to skip that character.
        /// </summary>
        private static int? TranslateToNumber(char c)
        {
            if ("ABC".Contains(c))
                return 2;
            if ("DEF".Contains(c))
                return 3;
            if ("GHI".Contains(c))
                return 4;
            if ("JKL".Contains(c))
                return 5;
            if ("MNO".Contains(c))
                return 6;
            if ("PQRS".Contains(c))
                return 7;
            if ("TUV".Contains(c))
                return 8;
            if ("WXYZ".Contains(c))
                return 9;

            return null;
        }
    }
}
