/*
 * Turns text into booleans, integers, floating-point and decimal numbers, DateTime and TimeSpan
 * values, returning a caller-chosen fallback instead of throwing when the text does not parse.
 * Every method is a one-line wrapper around the matching .NET TryParse or TryParseExact call: on
 * success it returns the parsed value, otherwise it returns defalutValue, which is the type's
 * default unless the caller passes one. Overloads come in string and ReadOnlySpan<char> pairs, so
 * a slice of a larger buffer can be parsed without first allocating a substring. Nullable variants
 * let the fallback be null, so a failed parse can be told apart from a real zero. The methods keep
 * no state of their own and need no call order.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace AlveRen.Parsing;

/// <summary>
/// Static, so every member is called directly, and a few string overloads carry the this modifier,
/// which also lets them be called as extension methods, e.g. "42".ParseInt32() returns 42.
/// </summary>
public static class Parser {
    /// <summary>
    /// bool.TryParse accepts "True" or "False" in any letter case with surrounding whitespace, so "
    /// TRUE " gives true, while "1", "yes" or null give defalutValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool ParseBool(string s, bool defalutValue = default) {
        // On failure TryParse sets ret to false, but the conditional discards it and returns
        // defalutValue, so ParseBool("x", true) returns true rather than false.
        return bool.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Same rules as the string form; an empty span fails and yields defalutValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool ParseBool(ReadOnlySpan<char> s, bool defalutValue = default) {
        return bool.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Uses NumberStyles.Integer with the current culture: whitespace and a sign are allowed, but
    /// the value must fit 0..255, so "255" gives 255 while "256" or "-1" give defalutValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte ParseByte(this string s, byte defalutValue = default) {
        // A null string makes byte.TryParse return false rather than throw, so null input also
        // lands on defalutValue.
        return byte.TryParse(s, out var ret) ? ret : defalutValue;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte ParseByte(ReadOnlySpan<char> s, byte defalutValue = default) {
        return byte.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// The caller controls the accepted grammar here; with NumberStyles.HexNumber and
    /// CultureInfo.InvariantCulture, "ff" gives 255. An invalid style combination throws
    /// ArgumentException, so the fallback only covers malformed text, not bad arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte ParseByte(string s, NumberStyles style, IFormatProvider provider, byte defalutValue = default) {
        return byte.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span twin of the styled byte parse; same range check and style validation.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte ParseByte(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, byte defalutValue = default) {
        return byte.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Reads the text with the current culture's date patterns, so the same string can give
    /// different results on machines with different regional settings; with no fallback a failure
    /// returns DateTime.MinValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime ParseDateTime(string s, DateTime defalutValue = default) {
        // DateTime.TryParse is lenient: a time-only string is accepted and takes today's date, so
        // a result other than MinValue does not prove the text held a date.
        return DateTime.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the culture-dependent date parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime ParseDateTime(ReadOnlySpan<char> s, DateTime defalutValue = default) {
        return DateTime.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Pass CultureInfo.InvariantCulture for input that must read the same everywhere; styles such
    /// as AdjustToUniversal change the returned Kind and value, and conflicting styles like
    /// AssumeLocal with AssumeUniversal throw ArgumentException instead of falling back.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime ParseDateTime(string s, IFormatProvider provider, DateTimeStyles styles, DateTime defalutValue = default) {
        return DateTime.TryParse(s, provider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the provider-and-styles date parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime ParseDateTime(ReadOnlySpan<char> s, IFormatProvider provider, DateTimeStyles styles, DateTime defalutValue = default) {
        return DateTime.TryParse(s, provider, styles, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Only text that matches format succeeds; trailing characters or a different separator make it
    /// fail and return defalutValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime ParseDateTime(string s,[NotNullWhen(true)]string? format, IFormatProvider provider, DateTimeStyles styles, DateTime defalutValue = default) {
        // The culture's general patterns are ignored, but provider still supplies month names,
        // AM/PM designators and the separator meant by "/" in format.
        return DateTime.TryParseExact(s, format, provider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the single-format exact parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime ParseDateTime(ReadOnlySpan<char> s,[NotNullWhen(true)]string? format, IFormatProvider provider, DateTimeStyles styles, DateTime defalutValue = default) {
        return DateTime.TryParseExact(s, format, provider, styles, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Each entry of formats is tried in turn and the first that matches decides the value, so
    /// order only matters when two patterns can both match; no match gives defalutValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime ParseDateTime(string s, [NotNullWhen(true)]string?[] formats, IFormatProvider provider, DateTimeStyles styles, DateTime defalutValue = default) {
        return DateTime.TryParseExact(s, formats, provider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the multi-format exact parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime ParseDateTime(ReadOnlySpan<char> s, [NotNullWhen(true)]string?[] formats, IFormatProvider provider, DateTimeStyles styles, DateTime defalutValue = default) {
        return DateTime.TryParseExact(s, formats, provider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// With no style given, decimal.TryParse uses NumberStyles.Number and the current culture:
    /// thousands separators are allowed but exponents are not, so "1e3" fails and returns
    /// defalutValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal ParseDecimal(string s, decimal defalutValue = default) {
        // Text beyond roughly ±7.9e28 overflows decimal, so TryParse fails and the fallback is
        // returned rather than a clamped value.
        return decimal.TryParse(s, out var ret) ? ret : defalutValue;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal ParseDecimal(ReadOnlySpan<char> s, decimal defalutValue = default) {
        return decimal.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// NumberStyles.Currency with a culture that uses "$" and "," reads "$1,234.50" as 1234.50; the
    /// symbols come from provider, not from the current culture.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal ParseDecimal(string s, NumberStyles style, IFormatProvider provider, decimal defalutValue = default) {
        return decimal.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled decimal parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal ParseDecimal(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, decimal defalutValue = default) {
        return decimal.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Defaults to NumberStyles.Float | AllowThousands with the current culture, so "1.5e3" gives
    /// 1500 and the culture's NaN and infinity symbols are accepted too.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double ParseDouble(string s, double defalutValue = default) {
        // A parsed value equal to defalutValue looks the same as a failure; passing double.NaN as
        // the fallback and checking double.IsNaN works when the input never spells out NaN itself.
        return double.TryParse(s, out var ret) ? ret : defalutValue;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double ParseDouble(ReadOnlySpan<char> s, double defalutValue = default) {
        return double.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// With CultureInfo.InvariantCulture, "3.14" gives 3.14 whatever the machine's regional
    /// settings, because "." is then the decimal separator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double ParseDouble(string s, NumberStyles style, IFormatProvider provider, double defalutValue = default) {
        return double.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled double parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double ParseDouble(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, double defalutValue = default) {
        return double.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Range is -32768..32767; "40000" overflows and yields defalutValue, not 32767.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short ParseInt16(string s, short defalutValue = default) {
        // Null input makes short.TryParse return false, so it also maps to the fallback.
        return short.TryParse(s, out var ret) ? ret : defalutValue;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short ParseInt16(ReadOnlySpan<char> s, short defalutValue = default) {
        return short.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// The default Integer style rejects "1,000"; include NumberStyles.AllowThousands in style for
    /// it to parse as 1000.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short ParseInt16(string s, NumberStyles style, IFormatProvider provider, short defalutValue = default) {
        return short.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled Int16 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short ParseInt16(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, short defalutValue = default) {
        return short.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// As an extension, text.ParseInt32(-1) gives -1 for bad input such as "12x" or "2147483648",
    /// which is one past int.MaxValue and overflows.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int ParseInt32(this string s, int defalutValue = default) {
        // The default Integer style allows surrounding whitespace, so " 7 " gives 7.
        return int.TryParse(s, out var ret) ? ret : defalutValue;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int ParseInt32(ReadOnlySpan<char> s, int defalutValue = default) {
        return int.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// With NumberStyles.HexNumber, "FFFFFFFF" gives -1, because hex text for signed types is read
    /// as a two's-complement bit pattern.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int ParseInt32(string s, NumberStyles style, IFormatProvider provider, int defalutValue = default) {
        return int.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled Int32 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int ParseInt32(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, int defalutValue = default) {
        return int.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Range is long.MinValue..long.MaxValue; any digit string longer than 19 digits overflows and
    /// returns defalutValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long ParseInt64(string s, long defalutValue = default) {
        // Span and string forms share the same rules; only the input type differs.
        return long.TryParse(s, out var ret) ? ret : defalutValue;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long ParseInt64(ReadOnlySpan<char> s, long defalutValue = default) {
        return long.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// NumberStyles.AllowParentheses lets accounting-style "(5)" parse to -5; without it the
    /// parentheses make the parse fail.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long ParseInt64(string s, NumberStyles style, IFormatProvider provider, long defalutValue = default) {
        return long.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled Int64 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long ParseInt64(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, long defalutValue = default) {
        return long.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// With the default null fallback the result is three-way: true, false, or null for text that
    /// is neither, e.g. "maybe" gives null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool? ParseNullableBool(string s, bool? defalutValue = default) {
        // ret is a plain bool; the conditional lifts it to bool? so both branches share the return
        // type.
        return bool.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the three-way bool parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool? ParseNullableBool(ReadOnlySpan<char> s, bool? defalutValue = default) {
        return bool.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Extension form; "200" gives 200, while "300" overflows byte and gives null unless another
    /// fallback is passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte? ParseNullableByte(this string s, byte? defalutValue = default) {
        // A parsed 0 stays 0, so callers can tell a real zero from a failure, which the
        // non-nullable ParseByte cannot.
        return byte.TryParse(s, out var ret) ? ret : defalutValue;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte? ParseNullableByte(ReadOnlySpan<char> s, byte? defalutValue = default) {
        return byte.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled nullable byte parse; style validation can still throw, as in the non-nullable form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte? ParseNullableByte(string s, NumberStyles style, IFormatProvider provider, byte? defalutValue = default) {
        return byte.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable byte parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte? ParseNullableByte(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, byte? defalutValue = default) {
        return byte.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Extension form; failure gives null instead of DateTime.MinValue, so a real MinValue input is
    /// not mistaken for a failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime? ParseNullableDateTime(this string s, DateTime? defalutValue = default) {
        // Uses the current culture's date patterns, as the non-nullable overloads do.
        return DateTime.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable culture-dependent date parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime? ParseNullableDateTime(ReadOnlySpan<char> s, DateTime? defalutValue = default) {
        return DateTime.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Provider and styles behave as in ParseDateTime; only the failure value differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime? ParseNullableDateTime(string s, IFormatProvider provider, DateTimeStyles styles, DateTime? defalutValue = default) {
        return DateTime.TryParse(s, provider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable provider-and-styles date parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime? ParseNullableDateTime(ReadOnlySpan<char> s, IFormatProvider provider, DateTimeStyles styles, DateTime? defalutValue = default) {
        return DateTime.TryParse(s, provider, styles, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// provider defaults to null, which DateTime parsing treats as the current culture, and styles
    /// to None; with format "HH:mm", "09:30" gives today's date at 09:30.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime? ParseNullableDateTime(this string s, [NotNullWhen(true)] string? format, IFormatProvider? provider = null, DateTimeStyles styles = DateTimeStyles.None, DateTime? defalutValue = default) {
        // TryParseExact fills the missing date parts with the current date unless styles contains
        // NoCurrentDateDefault.
        return DateTime.TryParseExact(s, format, provider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable single-format exact parse; provider and styles have no defaults
    /// here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime? ParseNullableDateTime(ReadOnlySpan<char> s, [NotNullWhen(true)] string? format, IFormatProvider provider, DateTimeStyles styles, DateTime? defalutValue = default) {
        return DateTime.TryParseExact(s, format, provider, styles, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// First matching entry of formats wins; no match gives null by default.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime? ParseNullableDateTime(string s, [NotNullWhen(true)] string?[] formats, IFormatProvider provider, DateTimeStyles styles, DateTime? defalutValue = default) {
        return DateTime.TryParseExact(s, formats, provider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable multi-format exact parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DateTime? ParseNullableDateTime(ReadOnlySpan<char> s, [NotNullWhen(true)] string?[] formats, IFormatProvider provider, DateTimeStyles styles, DateTime? defalutValue = default) {
        return DateTime.TryParseExact(s, formats, provider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Failure gives null; "12.5" under a culture with "." as decimal separator gives 12.5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal? ParseNullableDecimal(string s, decimal? defalutValue = default) {
        return decimal.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable decimal parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal? ParseNullableDecimal(ReadOnlySpan<char> s, decimal? defalutValue = default) {
        return decimal.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Nullable decimal with caller-chosen style and provider; invalid style combinations throw.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal? ParseNullableDecimal(string s, NumberStyles style, IFormatProvider provider, decimal? defalutValue = default) {
        return decimal.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable decimal parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static decimal? ParseNullableDecimal(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, decimal? defalutValue = default) {
        return decimal.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// A parse of "0" returns 0 rather than null, so a zero reading stays distinguishable from a
    /// bad one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double? ParseNullableDouble(string s, double? defalutValue = default) {
        return double.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable double parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double? ParseNullableDouble(ReadOnlySpan<char> s, double? defalutValue = default) {
        return double.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled nullable double; provider decides the decimal and group separators.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double? ParseNullableDouble(string s, NumberStyles style, IFormatProvider provider, double? defalutValue = default) {
        return double.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable double parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double? ParseNullableDouble(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, double? defalutValue = default) {
        return double.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// "-32768" gives -32768, while "-32769" overflows and gives null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short? ParseNullableInt16(string s, short? defalutValue = default) {
        return short.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable Int16 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short? ParseNullableInt16(ReadOnlySpan<char> s, short? defalutValue = default) {
        return short.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled nullable Int16; hex styles read text as a two's-complement bit pattern, so "FFFF"
    /// gives -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short? ParseNullableInt16(string s, NumberStyles style, IFormatProvider provider, short? defalutValue = default) {
        return short.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable Int16 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short? ParseNullableInt16(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, short? defalutValue = default) {
        return short.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// "0" gives 0 and "x" gives null, so optional integer fields need no separate validity check.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int? ParseNullableInt32(string s, int? defalutValue = default) {
        return int.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable Int32 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int? ParseNullableInt32(ReadOnlySpan<char> s, int? defalutValue = default) {
        return int.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled nullable Int32; invalid style combinations throw rather than return null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int? ParseNullableInt32(string s, NumberStyles style, IFormatProvider provider, int? defalutValue = default) {
        return int.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable Int32 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int? ParseNullableInt32(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, int? defalutValue = default) {
        return int.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Overflow beyond the 64-bit range gives null, not a wrapped value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long? ParseNullableInt64(string s, long? defalutValue = default) {
        return long.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable Int64 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long? ParseNullableInt64(ReadOnlySpan<char> s, long? defalutValue = default) {
        return long.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled nullable Int64 with caller-chosen grammar and culture.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long? ParseNullableInt64(string s, NumberStyles style, IFormatProvider provider, long? defalutValue = default) {
        return long.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable Int64 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long? ParseNullableInt64(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, long? defalutValue = default) {
        return long.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Range is -128..127; "-129" or "128" give null by default.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte? ParseNullableSByte(string s, sbyte? defalutValue = default) {
        return sbyte.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable sbyte parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte? ParseNullableSByte(ReadOnlySpan<char> s, sbyte? defalutValue = default) {
        return sbyte.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled nullable sbyte; with HexNumber, "80" gives -128.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte? ParseNullableSByte(string s, NumberStyles style, IFormatProvider provider, sbyte? defalutValue = default) {
        return sbyte.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable sbyte parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte? ParseNullableSByte(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, sbyte? defalutValue = default) {
        return sbyte.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// float holds about seven significant digits, so "16777217" parses successfully but rounds to
    /// 16777216.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float? ParseNullableSingle(string s, float? defalutValue = default) {
        return float.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable float parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float? ParseNullableSingle(ReadOnlySpan<char> s, float? defalutValue = default) {
        return float.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled nullable float; provider decides which character is the decimal point.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float? ParseNullableSingle(string s, NumberStyles style, IFormatProvider provider, float? defalutValue = default) {
        return float.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable float parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float? ParseNullableSingle(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, float? defalutValue = default) {
        return float.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// TimeSpan.TryParse accepts "1:30" as one hour thirty minutes, "2.03:00:00" as two days three
    /// hours, and a bare "5" as five days.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan(string s, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable TimeSpan parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan(ReadOnlySpan<char> s, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// formatProvider supplies culture-specific separators, such as the one before fractional
    /// seconds.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan(string s, IFormatProvider formatProvider, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParse(s, formatProvider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable TimeSpan parse with a format provider.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan(ReadOnlySpan<char> s, IFormatProvider formatProvider, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParse(s, formatProvider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// TimeSpanStyles.None is passed, so no sign is assumed; custom formats need escaped
    /// separators, e.g. @"hh\:mm" reads "01:30" as ninety minutes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan(string s, [NotNullWhen(true)] string? format, IFormatProvider formatProvider, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParseExact(s, format, formatProvider, TimeSpanStyles.None, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// The format is a span here, so both text and pattern can come from slices without allocating.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan(ReadOnlySpan<char> s, ReadOnlySpan<char> format, IFormatProvider formatProvider, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParseExact(s, format, formatProvider, TimeSpanStyles.None, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Each entry of formats is tried until one matches; none matching gives null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan(string s, [NotNullWhen(true)] string?[] formats, IFormatProvider formatProvider, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParseExact(s, formats, formatProvider, TimeSpanStyles.None, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span text with a string array of formats, again with TimeSpanStyles.None.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan(ReadOnlySpan<char> s, string[] formats, IFormatProvider formatProvider, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParseExact(s, formats, formatProvider, TimeSpanStyles.None, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// TimeSpanStyles.AssumeNegative negates a match of a format with no sign, so @"hh\:mm" turns
    /// "01:30" into minus ninety minutes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan([NotNullWhen(true)] string? s, [NotNullWhen(true)] string? format, IFormatProvider formatProvider, TimeSpanStyles styles, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParseExact(s, format, formatProvider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span text and span format with caller-chosen styles.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan(ReadOnlySpan<char> s, ReadOnlySpan<char> format, IFormatProvider formatProvider, TimeSpanStyles styles, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParseExact(s, format, formatProvider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Multi-format nullable parse with caller-chosen styles.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan([NotNullWhen(true)] string? s, [NotNullWhen(true)] string?[] formats, IFormatProvider formatProvider, TimeSpanStyles styles, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParseExact(s, formats, formatProvider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the multi-format nullable parse with styles.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan? ParseNullableTimeSpan(ReadOnlySpan<char> s, [NotNullWhen(true)] string?[] formats, IFormatProvider formatProvider, TimeSpanStyles styles, TimeSpan? defalutValue = default) {
        return TimeSpan.TryParseExact(s, formats, formatProvider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Range is 0..65535; "-1" or "65536" give null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort? ParseNullableUint16(string s, ushort? defalutValue = default) {
        return ushort.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable UInt16 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort? ParseNullableUint16(ReadOnlySpan<char> s, ushort? defalutValue = default) {
        return ushort.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled nullable UInt16; with HexNumber, "FFFF" gives 65535.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort? ParseNullableUint16(string s, NumberStyles style, IFormatProvider provider, ushort? defalutValue = default) {
        return ushort.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable UInt16 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort? ParseNullableUint16(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, ushort? defalutValue = default) {
        return ushort.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// "4294967295" is the largest accepted value; one more overflows and gives null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint? ParseNullableUint32(string s, uint? defalutValue = default) {
        return uint.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable UInt32 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint? ParseNullableUint32(ReadOnlySpan<char> s, uint? defalutValue = default) {
        return uint.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled nullable UInt32; hex "FFFFFFFF" gives 4294967295.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint? ParseNullableUint32(string s, NumberStyles style, IFormatProvider provider, uint? defalutValue = default) {
        return uint.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable UInt32 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint? ParseNullableUint32(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, uint? defalutValue = default) {
        return uint.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Unsigned, so any negative number other than zero fails and gives null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong? ParseNullableUint64(string s, ulong? defalutValue = default) {
        return ulong.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the nullable UInt64 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong? ParseNullableUint64(ReadOnlySpan<char> s, ulong? defalutValue = default) {
        return ulong.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled nullable UInt64 with caller-chosen grammar and culture.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong? ParseNullableUint64(string s, NumberStyles style, IFormatProvider provider, ulong? defalutValue = default) {
        return ulong.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled nullable UInt64 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong? ParseNullableUint64(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, ulong? defalutValue = default) {
        return ulong.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Failure gives 0 unless a fallback is passed, which is indistinguishable from parsing "0";
    /// ParseNullableUint16 avoids that.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort ParseUint16(string s, ushort defalutValue = default) {
        return ushort.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the UInt16 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort ParseUint16(ReadOnlySpan<char> s, ushort defalutValue = default) {
        return ushort.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled UInt16 parse; an invalid style combination throws ArgumentException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort ParseUint16(string s, NumberStyles style, IFormatProvider provider, ushort defalutValue = default) {
        return ushort.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled UInt16 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort ParseUint16(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, ushort defalutValue = default) {
        return ushort.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// "-5" fails under the default Integer style because the type is unsigned, so defalutValue is
    /// returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint ParseUint32(string s, uint defalutValue = default) {
        return uint.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the UInt32 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint ParseUint32(ReadOnlySpan<char> s, uint defalutValue = default) {
        return uint.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled UInt32 parse, e.g. HexNumber with the invariant culture reads "1F" as 31.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint ParseUint32(string s, NumberStyles style, IFormatProvider provider, uint defalutValue = default) {
        return uint.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled UInt32 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint ParseUint32(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, uint defalutValue = default) {
        return uint.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Largest accepted value is ulong.MaxValue; anything above overflows to defalutValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong ParseUint64(string s, ulong defalutValue = default) {
        return ulong.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the UInt64 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong ParseUint64(ReadOnlySpan<char> s, ulong defalutValue = default) {
        return ulong.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled UInt64 parse with caller-chosen grammar and culture.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong ParseUint64(string s, NumberStyles style, IFormatProvider provider, ulong defalutValue = default) {
        return ulong.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled UInt64 parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong ParseUint64(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, ulong defalutValue = default) {
        return ulong.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Range is -128..127; "200" overflows and returns defalutValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte ParseSByte(string s, sbyte defalutValue = default) {
        return sbyte.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form; an empty or whitespace-only span fails and yields defalutValue.
    /// </summary>
    public static sbyte ParseSByte(ReadOnlySpan<char> s, sbyte defalutValue = default) {
        return sbyte.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled sbyte parse; hex input is read as a two's-complement bit pattern, so "FF" gives -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte ParseSByte(string s, NumberStyles style, IFormatProvider provider, sbyte defalutValue = default) {
        return sbyte.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled sbyte parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte ParseSByte(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, sbyte defalutValue = default) {
        return sbyte.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Defaults to the Float | AllowThousands style and the current culture, as the double parse
    /// does.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float ParseSingle(string s, float defalutValue = default) {
        return float.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the float parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float ParseSingle(ReadOnlySpan<char> s, float defalutValue = default) {
        return float.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Styled float parse; with the invariant culture, "2.5" gives 2.5 on any machine.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float ParseSingle(string s, NumberStyles style, IFormatProvider provider, float defalutValue = default) {
        return float.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the styled float parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float ParseSingle(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider, float defalutValue = default) {
        return float.TryParse(s, style, provider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// With no fallback a failure returns TimeSpan.Zero, which also matches a genuine "0".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan(string s, TimeSpan defalutValue = default) {
        return TimeSpan.TryParse(s, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the culture-dependent TimeSpan parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan(ReadOnlySpan<char> s, TimeSpan defalutValue = default) {
        return TimeSpan.TryParse(s, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// formatProvider settles culture-specific separators, e.g. the one before fractional seconds.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan(string s, IFormatProvider formatProvider, TimeSpan defalutValue = default) {
        return TimeSpan.TryParse(s, formatProvider, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the TimeSpan parse with a format provider.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan(ReadOnlySpan<char> s, IFormatProvider formatProvider, TimeSpan defalutValue = default) {
        return TimeSpan.TryParse(s, formatProvider, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Exact parse with TimeSpanStyles.None; "c" accepts the invariant "[-][d.]hh:mm:ss[.fffffff]"
    /// layout.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan(string s, [NotNullWhen(true)] string? format, IFormatProvider formatProvider, TimeSpan defalutValue = default) {
        return TimeSpan.TryParseExact(s, format, formatProvider, TimeSpanStyles.None, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span text and span format; same None style.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan(ReadOnlySpan<char> s, ReadOnlySpan<char> format, IFormatProvider formatProvider, TimeSpan defalutValue = default) {
        return TimeSpan.TryParseExact(s, format, formatProvider, TimeSpanStyles.None, out var ret) ? ret : defalutValue;
    }
    
    /// <summary>
    /// Multi-format exact parse; the first matching entry wins.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan(string s, [NotNullWhen(true)] string?[] formats, IFormatProvider formatProvider, TimeSpan defalutValue = default) {
        return TimeSpan.TryParseExact(s, formats, formatProvider, TimeSpanStyles.None, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span text with a string array of formats.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan(ReadOnlySpan<char> s, string[] formats, IFormatProvider formatProvider, TimeSpan defalutValue = default) {
        return TimeSpan.TryParseExact(s, formats, formatProvider, TimeSpanStyles.None, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Caller-chosen styles; AssumeNegative negates matches of formats with no sign.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan([NotNullWhen(true)] string? s, [NotNullWhen(true)] string? format, IFormatProvider formatProvider, TimeSpanStyles styles, TimeSpan defalutValue = default) {
        return TimeSpan.TryParseExact(s, format, formatProvider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span text and span format with caller-chosen styles.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan(ReadOnlySpan<char> s, ReadOnlySpan<char> format, IFormatProvider formatProvider, TimeSpanStyles styles, TimeSpan defalutValue = default) {
        return TimeSpan.TryParseExact(s, format, formatProvider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Multi-format exact parse with caller-chosen styles.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan([NotNullWhen(true)] string? s, [NotNullWhen(true)] string?[] formats, IFormatProvider formatProvider, TimeSpanStyles styles, TimeSpan defalutValue = default) {
        return TimeSpan.TryParseExact(s, formats, formatProvider, styles, out var ret) ? ret : defalutValue;
    }
    /// <summary>
    /// Span form of the multi-format exact parse with styles.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSpan ParseTimeSpan(ReadOnlySpan<char> s, [NotNullWhen(true)] string?[] formats, IFormatProvider formatProvider, TimeSpanStyles styles, TimeSpan defalutValue = default) {
        return TimeSpan.TryParseExact(s, formats, formatProvider, styles, out var ret) ? ret : defalutValue;
    }
}
