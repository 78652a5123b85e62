using FluentValidation;
using AlveRen.GarveDor.Domain.Types.Email;

namespace AlveRen.GarveDor.Services.Validators.Services.EmailOut
{
    /// <summary>
    /// Classe responsabile della validazione di un EmailMessage.
    /// </summary>
    public class EmailMessageValidator : AbstractValidator<EmailMessage>
    {
        /// <summary>
        /// Declares no rules, so every EmailMessage passes this validator.
        /// </summary>
        public EmailMessageValidator()
        {
        }
    }
}
