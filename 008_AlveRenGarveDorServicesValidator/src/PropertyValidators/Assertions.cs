using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Утверждения для проверки класса на корректность содержимого
    /// Assertions
    /// </summary>
    internal static class Assertions
    {
        /// <summary> Проверяет, действительный ли символ ASCII. </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static bool IsAscii(char c) => c <= '\u007F';

        /// <summary> Checks that the character is a printable ASCII character (between " " and "z"). </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static bool IsAsciiPrintable(char c) => !(c < ' ' | c > 'z');

        /// <summary> Checks that all characters are ASCII characters. </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static bool IsAscii([NotNullWhen(true)] string? value)
        {
            // Null and empty both count as invalid, so this never returns true for an empty value.
            // NotNullWhen(true) relies on this.
            if (string.IsNullOrEmpty(value))
                return false;

            // Stops at the first character above U+007F. For example, "caffè" fails on 'è'.
            for (int index = 0, last = value.Length - 1; index <= last; index++)
            {
                if (!IsAscii(value[index]))
                    return false;
            }

            return true;
        }

        /// <summary>Checks that all characters are printable ASCII characters.</summary>
        /// <param name="value">
        /// The value to verify.
        /// </param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static bool IsAsciiPrintable([NotNullWhen(true)] string? value)
        {
            // Null and empty are rejected here as well, matching IsAscii(string).
            if (string.IsNullOrEmpty(value))
                return false;

            // Every character must lie between ' ' (0x20) and 'z' (0x7A). Control characters fail,
            // and so do '{', '|', '}' and '~'.
            for (int index = 0, last = value.Length - 1; index <= last; index++)
            {
                if (!IsAsciiPrintable(value[index]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Checks a partita IVA: eleven digits, the last being the check digit of the first ten
        /// (digits in even places doubled, less 9 when over 9).
        /// </summary>
        internal static bool IsPartitaIva([NotNullWhen(true)] string? value)
        {
            if (value == null || value.Length != 11)
                return false;

            var sum = 0;
            for (int index = 0; index < 11; index++)
            {
                if (value[index] < '0' || value[index] > '9')
                    return false;

                var digit = value[index] - '0';
                if (index == 10)
                    return (10 - sum % 10) % 10 == digit;

                if (index % 2 == 1)
                    digit = digit * 2 > 9 ? digit * 2 - 9 : digit * 2;

                sum += digit;
            }

            return false;
        }
    }
}
