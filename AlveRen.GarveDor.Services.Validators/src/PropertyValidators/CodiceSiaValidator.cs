using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор кода SIA.<br />
    /// SIA = Società Interbancaria per l'Automazione
    /// Validator - CodiceSia
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class CodiceSiaValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>Паттерн RegEx проверки</summary>
        public const string RegExPattern = "[A-NP-Z0-9]{5}";

        /// <summary>Конструктор</summary>
        public CodiceSiaValidator()
        {
        }

        /// <summary>Имя валидатора</summary>
        public override string Name => nameof(CodiceSiaValidator<T>);

        /// <summary>Валидация</summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            // Five characters, each an uppercase letter other than 'O' or a digit.
            return value != null && Regex.IsMatch(value, "^(?:" + RegExPattern + ")\\z");
        }
    }
}
