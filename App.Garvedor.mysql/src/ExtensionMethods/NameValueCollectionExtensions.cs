/*
 * Turns a NameValueCollection into one query-string style text of URL-encoded key=value pairs
 * joined with &.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace App.Garvedor.mysql.ExtensionMethods
{
    public static class NameValueCollectionExtensions
    {
        /// <summary>   Encodes each key and value as UniCode Transformation Format (UTF-8).  </summary>
        /// <param name="nvc">  The nvc. </param>
        /// <returns>   URL encoded collection as one string.</returns>
        public static string UrlEncode(this NameValueCollection nvc)
        {
            List<string> encodedNameValuePairs = new();

            // The indexer returns a key's values joined with commas, and splitting them again
            // gives one pair per value: key tag with values a and b gives tag=a&tag=b. A single
            // value that itself contains a comma is split as well.
            foreach (string? key in nvc.AllKeys)
            {
                // For a non-null string, Split always returns at least one element, so the else
                // branch runs only for a null value, which encodes to an empty string and gives
                // key=.
                var all = nvc[key]?.Split(",", StringSplitOptions.None).ToList();
                if (all != null && all.Count > 0)
                {
                    foreach (var part in all)
                    {
                        encodedNameValuePairs.Add(string.Format("{0}={1}",
                                  System.Net.WebUtility.UrlEncode(key),
                                  System.Net.WebUtility.UrlEncode(part.ToString())));
                    }
                }
                else
                {
                    encodedNameValuePairs.Add(string.Format("{0}={1}",
                                  System.Net.WebUtility.UrlEncode(key),
                                  System.Net.WebUtility.UrlEncode(nvc[key])));
                }
            }
            // An empty collection gives an empty string.
            return string.Join("&", encodedNameValuePairs);
        }
    }
}
