/*
 * Validates offset-paged get requests by joining the get request rules with the Offset and Limit
 * bounds checks.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IGetOffsetBasedSubsetRequestValidator<TSource> : AbstractValidator<IGetOffsetBasedSubsetRequest<TSource>>
    {
        public IGetOffsetBasedSubsetRequestValidator()
        {
            Include(new IGetRequestValidator<TSource>());
            Include(new IOffsetBasedSubsetRequestValidator());
        }
    }
}
