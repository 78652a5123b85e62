using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Validator - CodiceFiscale: a person's sixteen-character code with its check character, or
    /// the eleven-digit code of a company (a valid partita IVA).
    /// </summary>
    /// <typeparam name="T">Type of the object validated</typeparam>
    /// <example><![CDATA[RSSMRA85T10A562S]]></example>
    public class CodiceFiscaleValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>
        /// Surname and name, year, month letter, day, place and check character; the digits may
        /// be replaced by the letters L-V (omocodia).
        /// </summary>
        public const string RegExPattern = "^[A-Z]{6}[0-9LMNP-V]{2}[ABCDEHLMPRST][0-9LMNP-V]{2}[A-Z][0-9LMNP-V]{3}[A-Z]$";

        // Values of the characters in odd places (1st, 3rd, ...): 0-9 weigh as A-J.
        private static readonly int[] OddValues = { 1, 0, 5, 7, 9, 13, 15, 17, 19, 21, 2, 4, 18, 20, 11, 3, 6, 8, 12, 14, 16, 10, 22, 25, 24, 23 };

        public CodiceFiscaleValidator()
        {
        }

        public override string Name => nameof(CodiceFiscaleValidator<T>);

        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            if (value == null)
                return false;

            if (IsPartitaIva(value))
                return true;

            return Regex.IsMatch(value, RegExPattern) && value[15] == CheckCharacter(value);
        }

        /// <summary>
        /// A company's code: eleven digits, the last being the check digit of the first ten
        /// (digits in even places doubled, less 9 when over 9).
        /// </summary>
        internal static bool IsPartitaIva(string value)
        {
            if (value.Length != 11 || !value.All(char.IsAsciiDigit))
                return false;

            var sum = 0;
            for (int index = 0; index < 10; index++)
            {
                var digit = value[index] - '0';
                sum += index % 2 == 0 ? digit : digit * 2 > 9 ? digit * 2 - 9 : digit * 2;
            }

            return (10 - sum % 10) % 10 == value[10] - '0';
        }

        /// <summary>
        /// The sum of the first fifteen characters' values (odd places by the table, even places
        /// as 0-25), modulo 26, as a letter.
        /// </summary>
        private static char CheckCharacter(string value)
        {
            var sum = 0;
            for (int index = 0; index < 15; index++)
            {
                var c = value[index];
                var n = char.IsDigit(c) ? c - '0' : c - 'A';
                sum += index % 2 == 0 ? OddValues[n] : n;
            }

            return (char)('A' + sum % 26);
        }
    }
}
