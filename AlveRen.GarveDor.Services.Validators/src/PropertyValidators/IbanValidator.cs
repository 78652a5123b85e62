using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор IBAN.
    /// <br />
    /// Validator - Iban
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class IbanValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>Паттерн RegEx проверки</summary>
        public const string RegExPattern = "[a-zA-Z]{2}[0-9]{2}[a-zA-Z0-9]{11,30}";

        /// <summary>Конструктор</summary>
        public IbanValidator()
        {
        }

        /// <summary>Имя валидатора</summary>
        public override string Name => nameof(IbanValidator<T>);

        /// <summary>Валидация</summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            // Two letters, two digits, then 11 to 30 letters or digits, so 15 to 34 characters in
            // total. Letters may be either case.
            return value != null && Regex.IsMatch(value, $"^(?:{RegExPattern})\\z");
        }
    }
}
