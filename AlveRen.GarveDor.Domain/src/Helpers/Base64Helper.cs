/*
 * Reads files into Base64 text and decodes Base64 strings to UTF-8 text, checking the input shape
 * first so that missing files or malformed input give an empty string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Domain.Helpers
{
    public static class Base64Helper
    {
        public static string GetFileContentAsBase64String(string filePath)
        {
            // A missing file or any exception while reading leaves this empty string as the
            // result.
            var result = "";

            try
            {
                if (File.Exists(filePath))
                {
                    result = Convert.ToBase64String(File.ReadAllBytes(filePath));
                }
            }
            catch { }

            return result;
        }

        public static string Decode(string s)
        {
            string result = "";
            // Input that fails the length and character check returns "" without reaching
            // Convert.FromBase64String.
            if (!string.IsNullOrEmpty(s) && IsBase64Encoded(s))
            {
                result = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(s));
            }
            return result;
        }

        /// <summary>
        /// Requires a non-empty string whose length is a multiple of 4, made of letters, digits, +
        /// and /, optionally ending in = padding.
        /// </summary>
        public static bool IsBase64Encoded(this string s)
        {
            return    
                !string.IsNullOrEmpty(s) &&
                s.Length % 4 == 0 &&
                Regex.IsMatch(s, @"^[a-zA-Z0-9\+/]*={0,3}$", RegexOptions.None);
        }

    }
}
