using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор кода провинции.
    /// <br />
    /// Validator - CodiceProvincia
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class CodiceProvinciaValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>Паттерн RegEx проверки</summary>
        public const string RegExPattern = "[A-Z]{2}";

        /// <summary>Конструктор</summary>
        public CodiceProvinciaValidator()
        {
        }

        /// <summary>Имя валидатора</summary>
        public override string Name => nameof(CodiceProvinciaValidator<T>);

        /// <summary>Валидация</summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            // Two uppercase letters, the same pattern as CodicePaeseAlpha2Validator.
            return value != null && Regex.IsMatch(value, "^(?:" + RegExPattern + ")\\z");
        }
    }
}
