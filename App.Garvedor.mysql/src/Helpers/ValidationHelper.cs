/*
 * Stateless checks of user input formats. Most are regular expressions exposed as constants, each
 * with an Is... method; the decimal, integer and phone checks return false for null or empty input
 * before matching. The rest rely on framework parsers: MailAddress for e-mail, byte parsing for
 * IPv4 parts and Uri.CheckHostName for host names.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace App.Garvedor.mysql.Helpers;

public static class ValidationHelper
{
    /// <summary>
    /// Letters, digits, '+' and '/' followed by up to three '='; IsBase64Encoded adds the length
    /// check.
    /// </summary>
    public const string RegExBase64 = @"^[a-zA-Z0-9\+/]*={0,3}$";

    /// <summary>
    /// Ten digits grouped 3-3-4, with optional brackets around the first group and an optional '-',
    /// '.' or space between groups, e.g. "123.456.7890" or "(123) 456-7890".
    /// </summary>
    public const string RegExPhoneNumber = @"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$";
    /// <summary>
    /// Each DecimalN_2 pattern allows 1 to N integer digits, then optionally a comma or dot
    /// followed by one or two digits; for 3_2, "123,45" and "7" match while "1234" and "1." do not.
    /// </summary>
    public const string RegExDecimal2_2 = @"^[0-9]{1,2}([\,\.]{1}[0-9]{1,2})?$";
    public const string RegExDecimal3_2 = @"^[0-9]{1,3}([\,\.]{1}[0-9]{1,2})?$";
    public const string RegExDecimal4_2 = @"^[0-9]{1,4}([\,\.]{1}[0-9]{1,2})?$";
    public const string RegExDecimal5_2 = @"^[0-9]{1,5}([\,\.]{1}[0-9]{1,2})?$";
    public const string RegExDecimal6_2 = @"^[0-9]{1,6}([\,\.]{1}[0-9]{1,2})?$";
    public const string RegExDecimal7_2 = @"^[0-9]{1,7}([\,\.]{1}[0-9]{1,2})?$";
    public const string RegExUint10 = @"^[0-9]{1,10}$";
    /// <summary>
    /// Exactly four digits, whereas Uint10 allows one to ten.
    /// </summary>
    public const string RegExUint4 = @"^[0-9]{4}$";

    public static bool IsBase64Encoded(string s)
    {
        // The length must be a multiple of four, so "abc" fails even though its characters match.
        return s.Length % 4 == 0 && Regex.IsMatch(s, RegExBase64);
    }

    public static bool IsDecimal2_2(string number)
    {
        return !string.IsNullOrEmpty(number) && Regex.IsMatch(number, RegExDecimal2_2);
    }

    public static bool IsDecimal3_2(string number)
    {
        return !string.IsNullOrEmpty(number) && Regex.IsMatch(number, RegExDecimal3_2);
    }

    public static bool IsDecimal4_2(string number)
    {
        return !string.IsNullOrEmpty(number) && Regex.IsMatch(number, RegExDecimal4_2);
    }

    public static bool IsDecimal5_2(string number)
    {
        return !string.IsNullOrEmpty(number) && Regex.IsMatch(number, RegExDecimal5_2);
    }

    public static bool IsDecimal6_2(string number)
    {
        return !string.IsNullOrEmpty(number) && Regex.IsMatch(number, RegExDecimal6_2);
    }

    public static bool IsDecimal7_2(string number)
    {
        return !string.IsNullOrEmpty(number) && Regex.IsMatch(number, RegExDecimal7_2);
    }

    public static bool IsUint10(string number)
    {
        return !string.IsNullOrEmpty(number) && Regex.IsMatch(number, RegExUint10);
    }

    public static bool IsUint4(string number)
    {
        return !string.IsNullOrEmpty(number) && Regex.IsMatch(number, RegExUint4);
    }

    public static bool IsPhoneNumber(string number)
    {
        return !string.IsNullOrEmpty(number) && Regex.IsMatch(number, RegExPhoneNumber);
    }

    public static bool IsEmailAddress(this string email)
    {
        var valid = true;
        try
        {
            // Any input the MailAddress constructor rejects, null included, throws and makes the
            // result false; the instance itself is discarded.
            var emailAddr = new MailAddress(email);
        }
        catch
        {
            valid = false;
        }

        return valid;
    }

    public static bool IsIPv4(string? ipString)
    {
        if (string.IsNullOrWhiteSpace(ipString))
            return false;

        string[]? splitValues = ipString.Split('.');
        if (splitValues.Length != 4)
            return false;

        byte tempForParsing;
        return splitValues.All(r => byte.TryParse(r, out tempForParsing));
    }

    public static bool IsCharPrintableAscii(char ch)
    {
        // Accepts code points 32 (space) through 122 ('z') inclusive; control characters and
        // anything above 'z', such as '{' or '~', count as unprintable.
        return !(ch < (char)32 || ch > 'z');
    }

    public static bool IsStringPrintableAscii(string str)
    {
        // An empty string has no character to reject and so counts as printable.
        for (int idx = 0, len = str.Length - 1; idx <= len; idx++)
            if (!IsCharPrintableAscii(str[idx]))
                return false;

        return true;
    }

    public static bool IsDomainName(string name)
    {
        // Any name CheckHostName can classify passes, IPv4 and IPv6 addresses included; only
        // Unknown is rejected.
        return Uri.CheckHostName(name) != UriHostNameType.Unknown;
    }
}
