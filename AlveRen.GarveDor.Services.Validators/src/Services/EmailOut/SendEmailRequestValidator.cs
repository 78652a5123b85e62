/*
 * Defines no rules, so every SendEmailRequest passes validation, even one with empty fields.
 */
using FluentValidation;
using AlveRen.GarveDor.Services.Dtos.Services.EmailOut;

namespace AlveRen.GarveDor.Services.Validators.Services.EmailOut
{
    public class SendEmailRequestValidator : AbstractValidator<SendEmailRequest>
    {
        public SendEmailRequestValidator()
        {
        }
    }
}
