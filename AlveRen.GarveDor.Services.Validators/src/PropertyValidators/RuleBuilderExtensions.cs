/*
 * Extension methods that let a FluentValidation rule chain attach this project's property
 * validators by name, as in RuleFor(x => x.Cap).Cap(). Each method builds a fresh validator
 * instance for that rule, passes it to SetValidator and returns the resulting options object, so
 * calls such as WithMessage can follow. The string methods extend IRuleBuilder<T, string> and the
 * two Char methods extend IRuleBuilder<T, char>, so each one is only offered on a property of the
 * matching type.
 */
using FluentValidation;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    public static class RuleBuilderExtensions
    {
        /// <summary>
        /// Accepts exactly five digits, the same pattern Cap and Cab use; a null value fails
        /// instead of reaching the regex.
        /// </summary>
        public static IRuleBuilderOptions<T, string> Abi<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new AbiValidator<T>());
        }

        public static IRuleBuilderOptions<T, string> Cap<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CapValidator<T>());
        }

        public static IRuleBuilderOptions<T, string> Cab<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CabValidator<T>());
        }
        
        /// <summary>
        /// Passes any char up to U+007F; the printable variant below passes only ' ' through 'z',
        /// so '{' or '~' fails there.
        /// </summary>
        public static IRuleBuilderOptions<T, char> CharAscii<T>(this IRuleBuilder<T, char> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CharAsciiValidator<T>());
        }

        public static IRuleBuilderOptions<T, char> CharAsciiPrintable<T>(this IRuleBuilder<T, char> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CharAsciiPrintableValidator<T>());
        }

        public static IRuleBuilderOptions<T, string> CodiceLotteriaScontrini<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CodiceLotteriaScontriniValidator<T>());
        }

        public static IRuleBuilderOptions<T, string> CodiceFiscale<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CodiceFiscaleValidator<T>());
        }

        public static IRuleBuilderOptions<T, string> CodicePaeseAlpha2<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CodicePaeseAlpha2Validator<T>());
        }

        public static IRuleBuilderOptions<T, string> CodiceProvincia<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CodiceProvinciaValidator<T>());
        }

        public static IRuleBuilderOptions<T, string> CodiceSia<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CodiceSiaValidator<T>());
        }

        public static IRuleBuilderOptions<T, string> CodiceValutaAlpha3<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CodiceValutaAlpha3Validator<T>());
        }

        /// <summary>
        /// Needs two letters, two digits and then 11 to 30 letters or digits, in either case, so
        /// only lengths 15 to 34 can pass; no check digits are computed.
        /// </summary>
        public static IRuleBuilderOptions<T, string> Iban<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new IbanValidator<T>());
        }

        public static IRuleBuilderOptions<T, string> PartitaIva<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new PartitaIvaValidator<T>());
        }
        
        /// <summary>
        /// Fails on a null or empty string, then needs every char to be ASCII, so a single char
        /// above U+007F fails the whole value.
        /// </summary>
        public static IRuleBuilderOptions<T, string> StringAscii<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new StringAsciiValidator<T>());
        }

        public static IRuleBuilderOptions<T, string> StringAsciiPrintable<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new StringAsciiPrintableValidator<T>());
        }
    }
}
