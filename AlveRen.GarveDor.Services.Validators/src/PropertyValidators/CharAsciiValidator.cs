using FluentValidation.Validators;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор символа ASCII.<br />
    /// Validator - CharAscii
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class CharAsciiValidator<T> : PropertyValidator<T, char>
    {
        /// <summary>Конструктор</summary>
        public CharAsciiValidator()
        {
        }

        /// <summary>Имя валидатора</summary>
        public override string Name => nameof(CharAsciiValidator<T>);

        /// <summary>Валидация</summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, char value)
        {
            // Passes for any char up to U+007F, including control characters.
            return Assertions.IsAscii(value);
        }
    }
}
