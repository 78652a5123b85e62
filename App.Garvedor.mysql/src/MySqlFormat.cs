/*
 * Formatting constants and helpers for MySQL literals. They cover date and date-time patterns and
 * number formats with a dot decimal separator and no group separator (2 and 10 decimal digits).
 * FormatBlobValue renders bytes as an uppercase hexadecimal literal prefixed with 0x, using the
 * branch-free ToCharsBuffer.
 */
using System;
using System.Buffers;
using System.Buffers.Text;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace App.Garvedor.mysql
{
    public static class MySqlFormat
    {
        public const string Date = "yyyy-MM-dd";
        public const string DateTime = "yyyy-MM-dd HH:mm:ss";

        public static string FormatBlobValue(byte[] bytes)
        {
            // An empty array gives an empty string rather than a bare 0x.
            if (bytes.Length == 0)
                return string.Empty;

            // Up to 16 bytes (32 chars) the buffer lives on the stack; longer inputs use a heap
            // array.
            Span<char> destination = bytes.Length <= 16 ? stackalloc char[bytes.Length * 2] : new char[bytes.Length * 2];
            int destinationIndex = 0;
            foreach (byte value in bytes)
            {
                ToCharsBuffer(value, destination, destinationIndex);
                destinationIndex += 2;
            }

            string encodedHexadecimal = destination.ToString();
            return encodedHexadecimal.Length > 0 ? $"0x{encodedHexadecimal}" : string.Empty;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void ToCharsBuffer(byte value, Span<char> buffer, int startingIndex = 0)
        {
            // Spreads the two nibbles into separate bytes and maps each one to its ASCII digit or
            // uppercase letter without branching. For 0xA5, difference wraps to 0xFFFF807C and
            // packedResult comes out as 0x4135, written as 'A' then '5'.
            var difference = ((value & 0xF0U) << 4) + (value & 0x0FU) - 0x8989U;
            var packedResult =
                (((0U - difference) & 0x7070U) >> 4) + difference + 0xB9B9U;

            buffer[0 + startingIndex + 1] = (char)(packedResult & 0xFF);
            buffer[0 + startingIndex] = (char)(packedResult >> 8);
        }

        public static readonly NumberFormatInfo DoubleFormatInfo = new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
            NumberDecimalDigits = 2,
            NumberGroupSeparator = string.Empty
        };

        public static readonly NumberFormatInfo GeoCoordinateFormatInfo = new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
            NumberDecimalDigits = 10,
            NumberGroupSeparator = string.Empty
        };
    }
}
