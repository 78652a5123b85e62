/*
 * Rejects negative Offset and Limit values. Zero passes for both, so a Limit of 0 is accepted.
 */
using FluentValidation;

using AlveRen.Domain.SeedWork.DataQuerying.Paging.OffsetBased;
using AlveRen.Services.DataAccess.Resources;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IOffsetBasedSubsetRequestValidator : AbstractValidator<IOffsetBasedSubsetRequest>
    {
        public IOffsetBasedSubsetRequestValidator()
        {
            // The message text is formatted once, when the validator is constructed, so the
            // resource string is read at that time and not on each validation.
            RuleFor(x => x.Offset)
                .GreaterThanOrEqualTo(0)
                .WithMessage(
                    string.Format(
                        StringResources.format_validation_error_value_must_be_greater_than_or_equal_to,
                        "Offset",
                        "0"));
            RuleFor(x => x.Limit)
                .GreaterThanOrEqualTo(0)
                .WithMessage(
                    string.Format(
                        StringResources.format_validation_error_value_must_be_greater_than_or_equal_to,
                        "Limit",
                        "0"));
        }
    }
}
