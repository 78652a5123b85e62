/*
 * Requires a login request to carry an email, a password and a device id, and reports each missing
 * one with the shared required-field message built around that property's display path.
 */
using FluentValidation;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using AlveRen.Domain.SeedWork.Resources;
using AlveRen.ReflectionHelpers;

namespace AlveRen.GarveDor.Services.Validators.Services.Authentication
{
    /// <summary>
    /// Classe responsabile della validazione di un LoginRequest.
    /// </summary>
    public class LoginRequestValidator : AbstractValidator<LoginRequest>
    {
        public LoginRequestValidator()
        {
            // Stop cascade ends a property's checks at its first failure, which only matters if
            // more rules follow NotEmpty; the message text is formatted once, when the validator
            // is constructed.
            RuleFor(x => x.Email).Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(StringResources.format_validation_error_campo_obbligatorio, ReflectionHelper.DataAnnotations.GetPropertyDisplayPath<LoginRequest>(x => x.Email)));

            RuleFor(x => x.Password).Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(StringResources.format_validation_error_campo_obbligatorio, ReflectionHelper.DataAnnotations.GetPropertyDisplayPath<LoginRequest>(x => x.Password)));

            RuleFor(x => x.DeviceId).Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(StringResources.format_validation_error_campo_obbligatorio, ReflectionHelper.DataAnnotations.GetPropertyDisplayPath<LoginRequest>(x => x.DeviceId)));
        }
    }
}
