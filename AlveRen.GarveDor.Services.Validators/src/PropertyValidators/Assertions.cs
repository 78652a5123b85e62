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
    }
}
