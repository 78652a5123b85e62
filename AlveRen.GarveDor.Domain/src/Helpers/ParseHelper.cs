/*
 * Checks and parses user-entered strings in Italian layouts under the it-IT culture: dates as
 * day/month/four-digit year, date-times with hours and minutes, times as hh:mm, and numbers with a
 * comma as the decimal point and no thousands separators. The Is methods only test a string, the
 * ParseXOrDefault methods return the parsed value or the caller's fallback, and the Correggi
 * methods normalise mixed date and time text through FormatHelper. Failed parses return false or a
 * fallback rather than throwing.
 */
using System;
using System.Globalization;

namespace AlveRen.GarveDor.Domain.Helpers
{
    public static class ParseHelper
    {
        #region ### CORREGGI FORMATO DI DATE E ORE

        /// <summary>
        /// Rimuove la parte relativa all'ora se presente
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string CorreggiFormatoData(this string value)
        {
            // A value already in day/month/year form is returned unchanged; one that also carries
            // a time to the second is cut to its date by FormatHelper.FormatDate; anything else,
            // null included, gives "".
            if (!string.IsNullOrEmpty(value))
            {
                if (IsDate(value))
                {
                    return value;
                }
                else
                {
                    // Only the pattern with seconds is accepted here, so a date with just hours
                    // and minutes gives "".
                    bool isDateValid = DateTime.TryParseExact(
                                value,
                                "dd/MM/yyyy HH:mm:ss",
                                new CultureInfo("it-IT"),
                                DateTimeStyles.None,
                                out DateTime date
                            );

                    if (isDateValid)
                    {
                        return FormatHelper.FormatDate(date);
                    }
                    else
                    {
                        return "";
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Rimuove la parte relativa alla data se presente
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string CorreggiFormatoOra(this string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // A value already in hh:mm form is kept; a full date-time with seconds, or a time
                // with seconds, is cut to HH:mm, so "14:30:00" gives "14:30"; anything else gives
                // "".
                if (IsTime(value))
                {
                    return value;
                }
                else
                {
                    bool isDateValid = DateTime.TryParseExact(
                                value,
                                new string[] { "dd/MM/yyyy HH:mm:ss", "HH:mm:ss" },
                                new CultureInfo("it-IT"),
                                DateTimeStyles.None,
                                out DateTime date
                            );

                    if (isDateValid)
                    {
                        return FormatHelper.FormatTime(date);
                    }
                    else
                    {
                        return "";
                    }
                }
            }

            return "";
        }

        #endregion

        #region ### VERIFICA FORMATO DI DATE E ORE

        /// <summary>
        /// bool.TryParse accepts "true" and "false" in any letter case, with surrounding whitespace
        /// allowed.
        /// </summary>
        public static bool IsBool(string str)
        {
            return bool.TryParse(str, out bool r);
        }

        /// <summary>
        /// No time part is allowed, so a value with hours fails; IsDateTime below needs hours and
        /// minutes and rejects seconds.
        /// </summary>
        public static bool IsDate(string str)
        {
            return
                DateTime.TryParseExact(
                    str,
                    "dd/MM/yyyy",
                    new CultureInfo("it-IT"),
                    DateTimeStyles.None,
                    out DateTime date
                );
        }

        public static bool IsDateTime(string str)
        {
            return
                DateTime.TryParseExact(
                    str,
                    "dd/MM/yyyy HH:mm",
                    new CultureInfo("it-IT"),
                    DateTimeStyles.None,
                    out DateTime date
                );
        }

        /// <summary>
        /// Under it-IT the comma is the decimal point, and without AllowThousands the dot is
        /// rejected: "1,5" and "-2" pass, while "1.5", "1.000,5" and values with leading or
        /// trailing spaces fail.
        /// </summary>
        public static bool IsDouble(string str)
        {
            return
                double.TryParse(
                    str,
                    NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign,
                    new CultureInfo("it-IT"),
                    out double n
                );
        }

        /// <summary>
        /// Unlike the methods around them, IsInt and IsLong use the current culture and the default
        /// integer style, which allows surrounding whitespace and a leading sign.
        /// </summary>
        public static bool IsInt(string str)
        {
            return
                int.TryParse(
                    str,
                    out int n
                );
        }

        public static bool IsLong(string str)
        {
            return
                long.TryParse(
                    str,
                    out long n
                );
        }

        /// <summary>
        /// Parsed as a TimeSpan, so hours run 0 to 23 and "24:00" fails.
        /// </summary>
        public static bool IsTime(this string str)
        {
            return
                TimeSpan.TryParseExact(
                    str,
                    "hh\\:mm",
                    new CultureInfo("it-IT"),
                    out TimeSpan ts
                );
        }

        #endregion

        #region ### PARSING DATE E ORE

        /// <summary>
        /// Falls back to defalutValue for null, empty or any text other than true or false.
        /// </summary>
        public static bool ParseBoolOrDefault(this string str, bool defalutValue = false)
        {
            if (bool.TryParse(str, out bool r))
            {
                return r;
            }
            else
            {
                return defalutValue;
            }
        }

        /// <summary>
        /// The default new DateTime() is DateTime.MinValue, which FormatHelper's date methods print
        /// as their empty default.
        /// </summary>
        public static DateTime ParseDateOrDefault(this string str, DateTime defalutValue = new DateTime())
        {
            if (
                DateTime.TryParseExact(
                    str,
                    "dd/MM/yyyy",
                    new CultureInfo("it-IT"),
                    DateTimeStyles.None,
                    out DateTime date
                )
            )
            {
                return date;
            }
            else
            {
                return defalutValue;
            }
        }

        /// <summary>
        /// Same check as ParseDateOrDefault, but a failed parse gives null unless another fallback
        /// is passed.
        /// </summary>
        public static DateTime? ParseNullableDateOrDefault(string str, DateTime? defalutValue = null)
        {
            if (
                DateTime.TryParseExact(
                    str,
                    "dd/MM/yyyy",
                    new CultureInfo("it-IT"),
                    DateTimeStyles.None,
                    out DateTime date
                )
            )
            {
                return date;
            }
            else
            {
                return defalutValue;
            }
        }

        /// <summary>
        /// Needs hours and minutes with no seconds, the same layout as
        /// FormatHelper.FormatDateTime's default output.
        /// </summary>
        public static DateTime ParseDateTimeOrDefault(string str, DateTime defalutValue = new DateTime())
        {
            if (
                DateTime.TryParseExact(
                    str,
                    "dd/MM/yyyy HH:mm",
                    new CultureInfo("it-IT"),
                    DateTimeStyles.None,
                    out DateTime date
                )
            )
            {
                return date;
            }
            else
            {
                return defalutValue;
            }
        }

        /// <summary>
        /// Same number rules as IsDouble: "2,50" gives 2.5, while "2.50" falls back to
        /// defalutValue.
        /// </summary>
        public static double ParseDoubleOrDefault(this string str, double defalutValue = 0)
        {
            if (
                double.TryParse(
                    str,
                    NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign,
                    new CultureInfo("it-IT"),
                    out double n
                )
            )
            {
                return n;
            }
            else
            {
                return defalutValue;
            }
        }

        /// <summary>
        /// Nullable variant: a failed parse returns null unless another fallback is passed.
        /// </summary>
        public static double? ParseNullableDoubleOrDefault(this string str, double? defalutValue = null)
        {
            if (
                double.TryParse(
                    str,
                    NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign,
                    new CultureInfo("it-IT"),
                    out double n
                )
            )
            {
                return n;
            }
            else
            {
                return defalutValue;
            }
        }

        /// <summary>
        /// Decimal variant with the same comma rules, keeping exact decimal digits instead of
        /// binary doubles.
        /// </summary>
        public static decimal ParseDecimalOrDefault(string str, decimal defalutValue = 0)
        {
            if (
                decimal.TryParse(
                    str,
                    NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign,
                    new CultureInfo("it-IT"),
                    out decimal n
                )
            )
            {
                return n;
            }
            else
            {
                return defalutValue;
            }
        }

        /// <summary>
        /// Nullable decimal variant; a failed parse returns null unless another fallback is passed.
        /// </summary>
        public static decimal? ParseNullableDecimalOrDefault(string str, decimal? defalutValue = null)
        {
            if (
                decimal.TryParse(
                    str,
                    NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign,
                    new CultureInfo("it-IT"),
                    out decimal n
                )
            )
            {
                return n;
            }
            else
            {
                return defalutValue;
            }
        }

        /// <summary>
        /// Same hh:mm rule as IsTime; a failed parse gives TimeSpan.Zero unless another fallback is
        /// passed.
        /// </summary>
        public static TimeSpan ParseTimeSpanOrDefault(this string str, TimeSpan defalutValue = new TimeSpan())
        {
            if (
                TimeSpan.TryParseExact(
                    str,
                    "hh\\:mm",
                    new CultureInfo("it-IT"),
                    out TimeSpan ts
                )
            )
            {
                return ts;
            }
            else
            {
                return defalutValue;
            }
        }

        #endregion
    }
}
