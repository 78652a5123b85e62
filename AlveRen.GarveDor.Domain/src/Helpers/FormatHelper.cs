/*
 * Turns dates, times, numbers, byte arrays and address parts into display strings. The date and
 * time methods share one rule: null or DateTime.MinValue yields the caller's default text, so
 * values left at new DateTime(), which ParseHelper's date parsers return on failure, print as
 * empty. When no format is passed, the number methods build a NumberFormatInfo with a comma
 * decimal separator and no group separator. Most address methods trim every part, treat null as
 * empty and join only the parts present, in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;

namespace AlveRen.GarveDor.Domain.Helpers
{
    public static class FormatHelper
    {
        #region ### FORMATTAZIONE DATE E ALTRI TIPI BASE

        /// <summary>
        /// Each byte becomes two uppercase hex digits, so { 0x0A, 0xFF } gives "0AFF"; null or
        /// empty input gives "". Concatenation builds a new string for every byte.
        /// </summary>
        public static string FormatBytesToHexString(byte[] input)
        {
            string result = string.Empty;

            if (input != null)
            {
                foreach (byte @byte in input)
                {
                    result += string.Format("{0:X2}", @byte);
                }
            }

            return result;
        }

        /// <summary>
        /// Extension on DateTime? whose default pattern is day/month/four-digit year; the / in a
        /// custom pattern is replaced by the current culture's date separator, and
        /// DateTime.MinValue counts as unset.
        /// </summary>
        public static string FormatDate(this DateTime? date, string format = null, string defaultValue = "")
        {
            if (!date.HasValue)
                return defaultValue;

            if (date.Value <= DateTime.MinValue)
                return defaultValue;

            return date.Value.ToString(string.IsNullOrEmpty(format) ? "dd/MM/yyyy" : format);
        }

        /// <summary>
        /// Same rules as FormatDate, adding 24-hour hours and minutes to the default pattern.
        /// </summary>
        public static string FormatDateTime(DateTime? date, string format = null, string defaultValue = "")
        {
            if (!date.HasValue)
                return defaultValue;

            if (date.Value <= DateTime.MinValue)
                return defaultValue;

            return date.Value.ToString(string.IsNullOrEmpty(format) ? "dd/MM/yyyy HH:mm" : format);
        }

        /// <summary>
        /// Same rules, printing only 24-hour hours and minutes, so a value at 14:30 gives "14:30".
        /// </summary>
        public static string FormatTime(DateTime? date, string format = null, string defaultValue = "")
        {
            if (!date.HasValue)
                return defaultValue;

            if (date.Value <= DateTime.MinValue)
                return defaultValue;

            return date.Value.ToString(string.IsNullOrEmpty(format) ? "HH:mm" : format);
        }

        /// <summary>
        /// TimeSpan custom formats reject an unescaped colon, hence the backslash; hh is only the
        /// hours component, so days are dropped and a span of 1 day 2 hours prints as "02:00".
        /// </summary>
        public static string FormatTime(TimeSpan? timeSpan, string format = null, string defaultValue = "")
        {
            if (!timeSpan.HasValue)
                return defaultValue;

            return timeSpan.Value.ToString(string.IsNullOrEmpty(format) ? "hh\\:mm" : format);
        }

        /// <summary>
        /// With the default format, N with two decimals gives 1234.5 as "1234,50" and -3 as
        /// "-3,00"; a null number gives "" even when nfi is supplied.
        /// </summary>
        public static string FormatMoneyAmount(double? number, NumberFormatInfo nfi = null)
        {
            if (nfi == null)
            {
                nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = ",";
                nfi.NumberDecimalDigits = 2;
                nfi.NumberGroupSeparator = "";
            }

            if (!number.HasValue) return "";

            return string.Format(nfi, "{0:N}", number);
        }

        /// <summary>
        /// Extension that always uses the comma, two-decimal, ungrouped format; a null number
        /// formats as "" because string.Format writes nothing for a null argument.
        /// </summary>
        public static string FormatDouble(this double? number)
        {
            return string.Format(
                new NumberFormatInfo()
                {
                    NumberDecimalSeparator = ",",
                    NumberDecimalDigits = 2,
                    NumberGroupSeparator = ""
                },
                "{0:N}",
                number
            );
        }

        /// <summary>
        /// The caller's nfi decides every separator and the digit count; a null nfi falls back to
        /// the current culture.
        /// </summary>
        public static string FormatDouble(double? number, NumberFormatInfo nfi)
        {
            return string.Format(
                nfi,
                "{0:N}",
                number
            );
        }

        /// <summary>
        /// Fourteen decimals by default, so 45.5 prints as "45,50000000000000"; null gives ""
        /// before any format is built.
        /// </summary>
        public static string FormatGeoCoordinate(decimal? number, NumberFormatInfo nfi = null)
        {
            if (!number.HasValue) return "";
            if (nfi == null)
            {
                nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = ",";
                nfi.NumberDecimalDigits = 14;
                nfi.NumberGroupSeparator = "";
            }

            return string.Format(nfi, "{0:N}", number);
        }

        /// <summary>
        /// Formats a non-nullable double the same way as FormatMoneyAmount, so 2 gives "2,00";
        /// there is no null case.
        /// </summary>
        public static string FormatQuantity(double moneyAmount, NumberFormatInfo nfi = null)
        {
            if (nfi == null)
            {
                nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = ",";
                nfi.NumberDecimalDigits = 2;
                nfi.NumberGroupSeparator = "";
            }

            return string.Format(nfi, "{0:N}", moneyAmount);
        }

        #endregion

        #region ### FORMATTAZIONE INDIRIZZO COMPLETO

        /// <summary>
        /// Builds city, zip, state and street in that order: city "C", zip "Z", state "S", street
        /// "V" and number "N" give "C - Z (S) - V, N".
        /// </summary>
        public static string FormatAddress(string streetNumber = "", string streetName = "", string city = "", string state = "", string zip = "")
        {
            string address = string.Empty;

            streetNumber = streetNumber == null ? string.Empty : streetNumber.Trim();
            streetName = streetName == null ? string.Empty : streetName.Trim();
            city = city == null ? string.Empty : city.Trim();
            state = state == null ? string.Empty : state.Trim();
            zip = zip == null ? string.Empty : zip.Trim();

            if (!string.IsNullOrWhiteSpace(city))
            {
                address += city;
            }
            if (!string.IsNullOrWhiteSpace(zip))
            {
                // Each separator is written only when text already precedes it, so a zip alone
                // gives "Z" with no leading dash.
                if (!string.IsNullOrWhiteSpace(address))
                {
                    address += " - ";
                }
                address += zip;
            }
            if (!string.IsNullOrWhiteSpace(state))
            {
                if (!string.IsNullOrWhiteSpace(address))
                {
                    address += " ";
                }
                address += "(" + state + ")";
            }

            if (!string.IsNullOrWhiteSpace(streetName))
            {
                if (!string.IsNullOrWhiteSpace(address))
                {
                    address += " - ";
                }
                address += streetName;
                // The street number is added only after a street name, so a number with no street
                // is dropped.
                if (!string.IsNullOrWhiteSpace(streetNumber))
                {
                    address += ", " + streetNumber;
                }
            }

            return address;
        }

        /// <summary>
        /// Order is number, street, city, state, zip, country, joined with ", ": number "N" and
        /// street "V" alone give "N, V", and all-empty input gives "".
        /// </summary>
        public static string FormatMapsAddress(string streetNumber = "", string streetName = "", string city = "", string state = "", string zip = "", string country = "")
        {
            List<string> addressPart = new List<string>();

            streetNumber = streetNumber == null ? string.Empty : streetNumber.Trim();
            streetName = streetName == null ? string.Empty : streetName.Trim();
            city = city == null ? string.Empty : city.Trim();
            state = state == null ? string.Empty : state.Trim();
            zip = zip == null ? string.Empty : zip.Trim();
            country = country == null ? string.Empty : country.Trim();

            if (!string.IsNullOrWhiteSpace(streetNumber))
            {
                addressPart.Add(streetNumber);
            }
            if (!string.IsNullOrWhiteSpace(streetName))
            {
                addressPart.Add(streetName);
            }
            if (!string.IsNullOrWhiteSpace(city))
            {
                addressPart.Add(city);
            }
            if (!string.IsNullOrWhiteSpace(state))
            {
                addressPart.Add(state);
            }
            if (!string.IsNullOrWhiteSpace(zip))
            {
                addressPart.Add(zip);
            }
            if (!string.IsNullOrWhiteSpace(country))
            {
                addressPart.Add(country);
            }

            return string.Join(", ", addressPart);
        }

        #endregion

        #region ### FORMATTAZIONE INDIRIZZO "ALL'ITALIANA"

        /// <summary>
        /// An empty via returns "" even when a numeroCivico is given; otherwise the number follows
        /// after ", ".
        /// </summary>
        public static string FormatViaNumeroCivico(string via, string numeroCivico)
        {
            via = via?.Trim() ?? "";
            numeroCivico = numeroCivico?.Trim() ?? "";

            if (string.IsNullOrEmpty(via))
                return "";

            return via + (!string.IsNullOrEmpty(numeroCivico) ? ", " + numeroCivico : "");
        }

        /// <summary>
        /// Unlike the other address methods, this always writes the separators, so all-empty input
        /// gives " -  ()", while comune "C", cap "Z" and provincia "S" give "C - Z (S)".
        /// </summary>
        public static string FormatComuneCapProvincia(string cap, string comune, string provincia)
        {
            cap = cap?.Trim() ?? "";
            comune = comune?.Trim() ?? "";
            provincia = provincia?.Trim() ?? "";

            return comune + " - " + cap + " (" + provincia + ")";
        }

        #endregion
    }
}
