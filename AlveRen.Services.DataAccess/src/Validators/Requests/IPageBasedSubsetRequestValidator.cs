/*
 * Bounds page-based paging: PageIndex may be 0 or more, while PageSize must be at least 1, so a
 * page size of 0 fails.
 */
using FluentValidation;

using AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased;
using AlveRen.Services.DataAccess.Resources;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IPageBasedSubsetRequestValidator : AbstractValidator<IPageBasedSubsetRequest>
    {
        public IPageBasedSubsetRequestValidator()
        {
            RuleFor(x => x.PageIndex)
                .GreaterThanOrEqualTo(0)
                .WithMessage(
                    string.Format(
                        StringResources.format_validation_error_value_must_be_greater_than_or_equal_to,
                        "PageIndex",
                        "0"));
            // The bound here is 1. The "1" in the message is written out separately from the
            // GreaterThanOrEqualTo argument, so the two must be kept equal by hand.
            RuleFor(x => x.PageSize)
                .GreaterThanOrEqualTo(1)
                .WithMessage(
                    string.Format(
                        StringResources.format_validation_error_value_must_be_greater_than_or_equal_to,
                        "PageSize",
                        "1"));
        }
    }
}
