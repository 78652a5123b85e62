using FluentValidation.Validators;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор строки из символов ASCII.<br />
    /// Validator - StringAscii
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class StringAsciiValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>Конструктор</summary>
        public StringAsciiValidator()
        {
        }

        /// <summary>Имя валидатора</summary>
        public override string Name => nameof(StringAsciiValidator<T>);

        /// <summary>Валидация</summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            // Fails for null, for empty strings and for any character above U+007F.
            return Assertions.IsAscii(value);
        }
    }
}
